/*
 * Connects the server's biometric-reader features to a remote service looked up by the name "NM"
 * and to the trigger system. Start creates the single instance, and its constructor subscribes to
 * the reader-connectivity and biometric-event triggers. Connectivity is cached in a dictionary
 * from reader serial number to a connected flag. The service can replace that dictionary whole, or
 * trigger data updates it entry by entry under a lock. A reconnect can start a full init or a
 * download of missing cardholders, and every valid update is forwarded to clients. The async
 * wrappers turn service failures into error return values instead of exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RALNONO.Aspects.Helpers;
using RALNONO.Common.Collective;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.CustomTypes.TriggerData;
using RALNONO.Common.Data.Services.Composition;
using RALNONO.Common.Data.Services.Services;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.WebServices.Biometrics;
using RALNONO.Net.Common;
using RALNONO.NetworksAgent.API.Configuration;
using RALNONO.NetworksAgent.API.Monitor;
using log4net;
using RxTriggers.SignalR.Common;
using RxTriggers.SignalR.Common.Entities;
using RxTriggers.SignalR.Common.Triggers;
using WcfHelper.Common;

namespace RALNONO.Common.Data.Services.Helpers
{
    public class BiometricHelper
    {
        #region METHODS
        public static void Start()
        {
            _instance = new BiometricHelper();
        }

        /// <summary>
        /// Expression-bodied, so the proxy is fetched from the service locator on every access.
        /// </summary>
        protected IBioService NmService => RalnonoServiceLocator.GetProxy<IBioService>("NM");
        protected INetworkMonitor NmMonitorService => RalnonoServiceLocator.GetProxy<INetworkMonitor>("NM");

        /// <summary>
        /// Returns the service's string, or "Error: " plus the exception message on failure, so
        /// callers must check the text.
        /// </summary>
        public async Task<string> SetModeOfOperationAsync(BioDevReader reader)
        {
            try
            {
                var res=await NmService.SetModeOfOperationAsync(reader);
                return res;
            }
            catch (Exception ex)
            {
                _logger.Warn("Error SetModeOfOperationAsync", ex);
                return "Error: "+ex.Message;
            }
        }

        /// <summary>
        /// On failure the first item carries "Error: " plus the message, and the other two items
        /// are empty strings.
        /// </summary>
        public async Task<Tuple<string,string,string>> GetFirmwareAndModelVersionAsync(BioDevReader reader)
        {
            try
            {
                var res=await NmService.GetFirmwareAndModelVersionAsync(reader);
                return res;
            }
            catch (Exception ex)
            {
                _logger.Warn("Error GetFirmwareVersion", ex);
                return new Tuple<string, string, string>("Error: " + ex.Message,string.Empty,string.Empty);
            }
        }

        /// <summary>
        /// Returns false on any failure, and callers cannot tell that apart from a false result
        /// from the monitor service.
        /// </summary>
        public async Task<bool> SetBypassModeAsync(bool bypass)
        {
            try
            {
                var res = await NmMonitorService.SetBypassModeAsync(bypass);
                return res;
            }
            catch (Exception ex)
            {
                _logger.Warn("Error GetFirmwareVersion", ex);
                return false;
            }
        }

        /// <summary>
        /// Fetches a fresh dictionary from the service and returns a copy, so callers cannot change
        /// the cached one. If the refresh fails, the previous cache is copied instead.
        /// </summary>
        public Dictionary<string, bool> GetConnectivityDictionary()
        {
            RefreshConnectivity();
            return _connectivityDictionary.ToDictionary(p => p.Key, p => p.Value);
        }

        /// <summary>
        /// Replaces the whole cached dictionary with the service's. Errors are only logged, which
        /// leaves the old cache in place.
        /// </summary>
        private void RefreshConnectivity()
        {
            try
            {
                _connectivityDictionary = NmService.GetConnectivityDictionary();
            }
            catch (Exception ex)
            {
                _logger.Warn("Error RefreshConnectivity", ex);
            }
        }

        /// <summary>
        /// Update the _connectivityDictionary and check if needed to full-init or missing-cardholders
        /// Send data to Client
        /// </summary>
        private void ManageBioReaderConnectivity(TriggerData data)
        {
            if (data == null)
            {
                _logger.Warn("BioReaderConnectivityTrigger Trigger DAta is NULL");
                return;
            }

            var readerData = data.Data as BioReaderConnectivityTriggerData;
            if (readerData == null)
            {
                _logger.Warn("BioReaderConnectivityTriggerData Arrived Update data in Trigger DATA");
                return;
            }
            
            #region update Connectivity-Dictionary

            // Defaults to true, so a serial seen for the first time is added but never treated as
            // a reconnect.
            bool wasConnected= true;

            // The previous state is read and the new state written under the static lock, so
            // concurrent updates cannot interleave between those two steps.
            lock (connectLock)
            {
                if (_connectivityDictionary.ContainsKey(readerData.BioReaderSerialNumber))
                {
                    wasConnected=_connectivityDictionary[readerData.BioReaderSerialNumber];
                    _connectivityDictionary[readerData.BioReaderSerialNumber]=readerData.IsConnected;
                }
                else
                {
                    _connectivityDictionary.Add(readerData.BioReaderSerialNumber,readerData.IsConnected);
                }
            }

            #endregion

            //Manage Full Init or Missing Cardholder
            if (readerData.IsConnected && !wasConnected)
            {
                // Reached only on a disconnected-to-connected transition, for example a stored
                // false followed by an incoming true.
                var readerWebService = MefServiceLocator.GetInstance<IBioReaderWebService>();
                // When ManageFullInitIfNeeded returns false, cardholders missing since the
                // recorded disconnect time are downloaded instead, but only when that time is
                // known.
                if (!readerWebService.ManageFullInitIfNeeded(readerData.BioReaderSerialNumber))
                {
                    #region DownloadMissingCardholderToReaderIfNeeded

                    if (readerData.DisconnectTimeWhenReconnect != null)
                    {
                        readerWebService.DownloadMissingCardholdersIfNeeded(readerData.DisconnectTimeWhenReconnect.Value,readerData.BioReaderSerialNumber);
                    }

                    #endregion
                }
               
            }

            //Send to clients
            _clientConnectivityTrigger.Fire(new TriggerData
            {
                Data = new BioReaderConnectivityTriggerData(readerData.BioReaderSerialNumber,readerData.IsConnected,readerData.DisconnectTimeWhenReconnect,readerData.FirstTime)
            });
        }

        /// <summary>
        /// Checks the trigger data and refreshes the connectivity cache from the service when a
        /// reader has disconnected. It then forwards only the event type to clients in a new
        /// BioEventTriggerData.
        /// </summary>
        private void ManageBiometricEvent(TriggerData data)
        {
            if (data == null)
            {
                _logger.Warn("ManageBiometricEvent Trigger DAta is NULL");
                return;
            }

            var receivedData = data.Data as BioEventTriggerData;
            if (receivedData == null)
            {
                _logger.Warn("ManageBiometricEvent Arrived Update data in Trigger DATA");
                return;
            }
            _logger.Warn("RALNONOServer: ManageBiometricEvent Arrived - OK");
            if (receivedData.EventType == Common.Collective.Enums.BioEnums.BioEventType.BioReaderDisconnected)
            {
                RefreshConnectivity(); //first
            }

            _clientEventTrigger.Fire(new TriggerData
            {
                Data = new BioEventTriggerData(receivedData.EventType)
            });
        }

        /// <summary>
        /// Returns at once for a disconnected reader. For a connected reader with no disconnect
        /// time it only logs, and otherwise it does nothing.
        /// </summary>
        private void DownloadMissingCardholderToReaderIfNeeded(BioReaderConnectivityTriggerData readerData)
        {
            if (!readerData.IsConnected)
            {
                return; //we just disconnected
            }
            if (readerData.DisconnectTimeWhenReconnect == null)
            {
                _logger.InfoFormat("No Disconnect Time for reader {0} - (new connection?)", readerData.BioReaderSerialNumber);
            }
        }

        #endregion


        #region FIELDS
        private static readonly ILog _logger = LogManager.GetLogger(typeof (BiometricHelper));
        /// <summary>
        /// Static, so it serializes dictionary updates across all instances.
        /// </summary>
        private static readonly object connectLock = new object();
        private static BiometricHelper _instance;

        /// <summary>
        /// These trigger lookups run for each instance when it is constructed, before the
        /// constructor body subscribes to them.
        /// </summary>
        private readonly ITrigger _clientConnectivityTrigger = TriggersCenter.GetTriggerByType(typeof(Common.Triggers.ToClient.ClientBioReaderConnectivityTrigger));
        private readonly ITrigger _connectivityTrigger = TriggersCenter.GetTriggerByType(typeof(Common.Triggers.BioReaderConnectivityTrigger));
        private readonly ITrigger _eventTrigger = TriggersCenter.GetTriggerByType(typeof(Common.Triggers.BioEventTrigger));
        private readonly ITrigger _clientEventTrigger = TriggersCenter.GetTriggerByType(typeof(Common.Triggers.ToClient.ClientBioEventTrigger));

        /// <summary>
        /// Maps a reader serial number to whether that reader is connected.
        /// </summary>
        private Dictionary<string, bool> _connectivityDictionary = new Dictionary<string, bool>();

        #endregion


    
        
        /// <summary>
        /// Subscribes the connectivity and event handlers, and instances normally come from Start.
        /// </summary>
        protected BiometricHelper()
        {
          _connectivityTrigger.Subscribe(ManageBioReaderConnectivity);
          _eventTrigger.Subscribe(ManageBiometricEvent);
        }

        #region PROPERTIES
        
        /// <summary>
        /// Null until Start has run.
        /// </summary>
        public static BiometricHelper Instance
        {
            get
            {
                return _instance;
            }
        }

        #endregion        
    }
}
