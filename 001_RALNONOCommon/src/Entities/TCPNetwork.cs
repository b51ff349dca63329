/*
 * Describes a network reached over TCP by adding an IP address string and a port to the shared
 * Network fields. Port and IPAdress raise OnPropertyChanged only when the value actually differs.
 * IPAddressProp is a parsed view over the same IPAdress string, so both names refer to one stored
 * value. Clone builds a full TCPNetwork copy including Port and IPAdress, whereas CopyBase copies
 * only the Network-level fields into an existing instance. Unit runs the base reset and then stops
 * and restarts tracking.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Services.Common;
using System.Net;
using System.Runtime.Serialization;
using static RALNONO.Common.Collective.Constants;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Extensions;
using RALNONO.Common.CustomTypes;
using RALNONO.Common.Entities.MetaData;
using log4net;

namespace RALNONO.Common.Entities
{
        /// <summary>
        /// The metadata, entity set and key attributes map this type to the TCPNetworks set keyed
        /// by UID, and IsReference keeps shared references intact when the object is serialized.
        /// </summary>
        [MetadataType(typeof(TcpNetworkMetadata))]
        [EntitySet("TCPNetworks")]
        [DataServiceKey("UID")]
        [DataContract(IsReference = true)]
        public class TCPNetwork : Network, IObjectWithChangeTracker, INotifyPropertyChanged, ICloneable
        {
            /// <summary>
            /// Delegates to the Guid constructor with a fresh Guid, so every parameterless instance
            /// gets a distinct UID.
            /// </summary>
            public TCPNetwork()
                : this(Guid.NewGuid())
            {
            }

            public TCPNetwork(Guid uid)
            {
                UID = uid;
                // Type starts at 0 and the owner is the multi-site root site; Clone and CopyBase
                // overwrite both afterwards.
                Type = 0;
                OwnerSiteUID = Guids.MultiSiteRootSiteUID;
            }

            public IPAddress IPAddressProp
            {
                get
                {
                    if (this.IPAdress == null || string.IsNullOrEmpty(this.IPAdress))
                        return IPAddress.Parse("0.0.0.0");

                    return IPAddress.Parse(this.IPAdress);
                }
                set
                {
                    // Compares the address text with the stored string, so setting an equal
                    // address raises nothing. The event names IPAddressProp, while the IPAdress
                    // setter called here also raises its own IPAdress notification.
                    if (value.ToString() != this.IPAdress)
                    {
                        this.IPAdress = value.ToString();
                        OnPropertyChanged("IPAddressProp");
                    }
                }
            }

            public override bool IsSameAddress(Network network)
            {
                // Any network that is not a TCPNetwork, including null, never matches.
                var tcpNetwork = network as TCPNetwork;
                if (tcpNetwork == null)
                    return false;

                return this.IPAdress == tcpNetwork.IPAdress && this.Port == tcpNetwork.Port;
            }

        public override void SetToDefault()
        {
            base.SetToDefault();
            // Runs after the base defaults, so the TCP port default of 1001 is applied last.
            Port = 1001;
        }

        private int _port;
        [DataMemberAttribute()]
        public int Port
        {
            get
            {
                return _port;
            }
            set
            {
                // Assigning the current value is a no-op, with no OnPropertyChanged call.
                if (_port != value)
                {
                    _port = value;
                    OnPropertyChanged("Port");
                }
            }
        }
        private string _iPAdress;
        [DataMemberAttribute()]
        public string IPAdress
        {
            get
            {
                return _iPAdress;
            }
            set
            {
                // Same equality guard as Port: an unchanged string raises no notification.
                if (_iPAdress != value)
                {
                    _iPAdress = value;
                    OnPropertyChanged("IPAdress");
                }
            }
        }

        public override void Unit()
        {
            base.Unit();

            // Stop then start resets tracking after the base Unit has run, and start comes last so
            // the object ends up tracked.
            this.StopTracking();
            this.StartTracking();
        }

        public override object Clone()
        {
            // The new instance first gets a fresh Guid, which the next line replaces with this UID
            // so the copy shares the key.
            var instance = new TCPNetwork();
            instance.UID = this.UID;
            instance.Name = this.Name;
            instance.Type = this.Type;
            instance.Baudrate = this.Baudrate;
            instance.WaitingDelay = this.WaitingDelay;
            instance.IsDynamicMemoryLoaction = this.IsDynamicMemoryLoaction;
            instance.NetworkAgentUID = this.NetworkAgentUID;
            instance.IsPolling = this.IsPolling;
            instance.SiteUID = this.SiteUID;
            instance.TimeoutDelay = this.TimeoutDelay;
            instance.TimeoutPolling = this.TimeoutPolling;
            instance.ConnectionState = this.ConnectionState;
            instance.UpdateStatus = this.UpdateStatus;
            instance.Description = this.Description;
            instance.IsGalaxy = this.IsGalaxy;
            instance.ApiKey = this.ApiKey;
            instance.ID = this.ID;
            instance.Active = this.Active;
            instance.Bus2ID = this.Bus2ID;
            instance.BusNumber = this.BusNumber;
            instance.PollOrder = this.PollOrder;
            instance.Redundant = this.Redundant;
            instance.AlarmBus = this.AlarmBus;
            instance.NetworkReflex = this.NetworkReflex;
            instance.sendCommandInterval = this.sendCommandInterval;
            instance.pollCountBeforeSendCommand = this.pollCountBeforeSendCommand;
            instance.sendCommandCountBeforePoll = this.sendCommandCountBeforePoll;
            instance.commShortTimeOut = this.commShortTimeOut;
            instance.commOpenConnTimeout = this.commOpenConnTimeout;
            instance.doCleanBuffBeforeWriting = this.doCleanBuffBeforeWriting;
            instance.comToTcpType = this.comToTcpType;
            instance.doSendCommand = this.doSendCommand;
            instance.doPolling = this.doPolling;
            instance.OwnerSiteUID = this.OwnerSiteUID;
            // Port and IPAdress are copied here, though CopyBase does not copy them.
            instance.Port = this.Port;
            instance.IPAdress = this.IPAdress;
            
            // Runs once every field is set, so the accepted state covers all the copied values.
            instance.AcceptChanges();
            return instance;
        }

        /// <summary>
        /// Copies only fields declared on Network, including UID, into this instance. Port and
        /// IPAdress keep their current values, so a caller that needs them must set them
        /// separately.
        /// </summary>
        public virtual void CopyBase(Network entity)
        {
            this.UID = entity.UID;
            this.Name = entity.Name;
            this.Type = entity.Type;
            this.Baudrate = entity.Baudrate;
            this.WaitingDelay = entity.WaitingDelay;
            this.IsDynamicMemoryLoaction = entity.IsDynamicMemoryLoaction;
            this.NetworkAgentUID = entity.NetworkAgentUID;
            this.IsPolling = entity.IsPolling;
            this.SiteUID = entity.SiteUID;
            this.TimeoutDelay = entity.TimeoutDelay;
            this.TimeoutPolling = entity.TimeoutPolling;
            this.ConnectionState = entity.ConnectionState;
            this.UpdateStatus = entity.UpdateStatus;
            this.Description = entity.Description;
            this.IsGalaxy = entity.IsGalaxy;
            this.ApiKey = entity.ApiKey;
            this.ID = entity.ID;
            this.Active = entity.Active;
            this.Bus2ID = entity.Bus2ID;
            this.BusNumber = entity.BusNumber;
            this.PollOrder = entity.PollOrder;
            this.Redundant = entity.Redundant;
            this.AlarmBus = entity.AlarmBus;
            this.NetworkReflex = entity.NetworkReflex;
            this.sendCommandInterval = entity.sendCommandInterval;
            this.pollCountBeforeSendCommand = entity.pollCountBeforeSendCommand;
            this.sendCommandCountBeforePoll = entity.sendCommandCountBeforePoll;
            this.commShortTimeOut = entity.commShortTimeOut;
            this.commOpenConnTimeout = entity.commOpenConnTimeout;
            this.doCleanBuffBeforeWriting = entity.doCleanBuffBeforeWriting;
            this.comToTcpType = entity.comToTcpType;
            this.doSendCommand = entity.doSendCommand;
            this.doPolling = entity.doPolling;
            this.OwnerSiteUID = entity.OwnerSiteUID;
        }

        /// <summary>
        /// Adds nothing to the base clearing and serves as an override point.
        /// </summary>
        protected override void ClearNavigationProperties()
        {
            base.ClearNavigationProperties();
        }
    }
}
