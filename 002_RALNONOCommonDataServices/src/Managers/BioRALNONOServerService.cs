/*
 * Fronts the biometric reader functions by forwarding calls to a remote IBioService proxy named
 * "NM" and by reading and updating reader rows through repositories. Each remote call takes a
 * fresh proxy from NmService, awaits it and then hands that same instance to ReleaseProxy. Reset
 * and memory-clear report their progress through ActionTaskManager under one generated task Guid:
 * first InQueue, then Succeed or Fail. After that they push a Reader refresh to all clients.
 * Detected devices returned by the remote side are matched by serial number against stored readers
 * so that they carry the stored reader name.
 */
namespace RALNONO.Common.Data.Services.Managers;

using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using RALNONO.Common.Aspects;
using static RALNONO.Common.Collective.Constants;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.Dal;
using RALNONO.Common.Data.Services.Helpers;
using RALNONO.Common.Data.Services.Services;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.Repositories.Biometrics;
using RALNONO.Common.Interfaces.WebServices.Biometrics;
using RALNONO.NetworksAgent.API.Configuration;
using System.ComponentModel.Composition;
using System.ServiceModel;
using WcfHelper.Common;
using System.Linq.Expressions;
using System.Linq;
using RALNONO.Common.Data.Services.Services.Biometrics;
using System.Collections.Concurrent;
using BioErrorCode = RALNONO.Common.Collective.Enums.BioEnums.BioErrorCode;

[Export(typeof(IBioRALNONOServerService))]
public class BioRALNONOServerService : IBioRALNONOServerService
{
    #region Properties
    private readonly IRepositoryFactory _repositoryFactory;
    /// <summary>
    /// Each read calls GetProxy again, so callers keep the result in a local variable to release
    /// the same instance they used.
    /// </summary>
    protected IBioService NmService => RalnonoServiceLocator.GetProxy<IBioService>("NM");

    private static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(BioRALNONOServerService));
    #endregion

    #region Constructors
    public BioRALNONOServerService()
    {
        // Only the factory is held; each method creates its own repository and disposes it at the
        // end of its using block.
        _repositoryFactory = new RepositoryFactory();
    }
    #endregion

    #region Methods

    #region Reset
    public async Task<string> ResetDevice(BioDevReader bioDevReader)
    {
        // The same Guid is sent with the InQueue step and with the final step so both refer to one
        // task.
        var taskUID = Guid.NewGuid();
        ActionTaskManager.SendNewAction(taskUID, new List<IEntityWithName> { bioDevReader }, ActionTaskType.ResetDevice, ActionTypeStep.InQueue);

        using (IBioDevReaderRepository rep = _repositoryFactory.CreateBioDevReaderRepository())
        {
            // The mode and scan quality are written to storage before the remote reset is
            // attempted, so they stay reset even when the remote call fails.
            bioDevReader.ModeOfOperation = 0;
            bioDevReader.ScanQuality = Biometric.DefaultScanQuality;
            rep.UpdateAll(new List<BioDevReader> { bioDevReader });
        }

        IBioService proxy = null;
        try
        {
            proxy = NmService;
            var resetResult = await proxy.ResetDevice(bioDevReader);
            ActionTaskManager.SendNewAction(taskUID, new List<IEntityWithName> { bioDevReader }, ActionTaskType.ResetDevice, resetResult == "Ok" ? ActionTypeStep.Succeed : ActionTypeStep.Fail);
            WebServiceHelper.SendUpdateToAllClients(new List<Reader> { bioDevReader.Reader }, RefreshElementType.Reader);
            return resetResult;
        }
        catch (TimeoutException ex)
        {
            // After a timeout the reset may still be running remotely, so the code waits ten
            // seconds and then asks a second proxy for the outcome. Only an exact "Ok" counts as
            // success; anything else returns the timeout's message.
            Thread.Sleep(10000);
            string homeZero = null;
            IBioService resultProxy = null;
            try
            {
                resultProxy = NmService;
                homeZero = resultProxy.GetResetResult();
            }
            catch (Exception resultEx)
            {
                _logger.Warn("Error in ResetDevice ", resultEx);
            }
            finally
            {
                // The release is skipped when getting the proxy itself threw.
                if (resultProxy != null) RalnonoServiceLocator.ReleaseProxy(resultProxy);
            }
            ActionTaskManager.SendNewAction(taskUID, new List<IEntityWithName> { bioDevReader }, ActionTaskType.ResetDevice, homeZero == "Ok" ? ActionTypeStep.Succeed : ActionTypeStep.Fail);
            WebServiceHelper.SendUpdateToAllClients(new List<Reader> { bioDevReader.Reader }, RefreshElementType.Reader);
            return homeZero == "Ok" ? "Ok" : $"Error : {ex.Message}";
        }   
        catch (Exception ex)
        {
            // On this path no Succeed or Fail step and no client refresh are sent.
            _logger.Warn("Error in ResetDevice ", ex);
            return $"Error : {ex.Message}";
        }
        finally
        {
            // This runs on every path, including the timeout path, which released its own second
            // proxy separately.
            if (proxy != null) RalnonoServiceLocator.ReleaseProxy(proxy);
        }
    }
    #endregion

    #region Connectivity
    public async Task<Tuple<string, List<BioDevReader>>> GetDetectedDeviceListAsync()
    {
        try
        {
            var proxy = NmService;
            var res = await proxy.GetDetectedDeviceListAsync();
            RalnonoServiceLocator.ReleaseProxy(proxy);

            if (res.Item1 == "Ok")
            {
                // The serials are collected first so that all stored readers are fetched in one
                // query.
                var serials = res.Item2.Select(p => p.SerialNumber).ToList();
                Dictionary<string, string> existing;

                using (var rep = _repositoryFactory.CreateBioDevReaderRepository())
                {
                    // The result maps each stored serial to its reader's name; ToDictionary throws
                    // if two stored rows share a serial, and the outer catch then turns that into
                    // an error tuple.
                    existing = rep.Query(p => serials.Contains(p.SerialNumber), BioDevReader.ReaderName)
                    .ToDictionary(p => p.SerialNumber, q => q.Reader.Name);
                }

                foreach (var unit in existing)
                {
                    // If the detected list holds the same serial twice, First fills in only the
                    // earlier entry; for example, with A, B, A only the first A receives the name.
                    var bioReader = res.Item2.First(p => p.SerialNumber == unit.Key);
                    bioReader.RealReaderName = unit.Value;
                }
            }

            return res;

        }
        catch (Exception ex)
        {
            _logger.Warn("Error in GetDetectedDeviceListAsync", ex);
            // The list is null here, so callers must check Item1 before reading Item2.
            return new Tuple<string, List<BioDevReader>>($"Error: {ex.Message}", null);
        }
    }

    public async Task<int> GetPlannedCardholderNumberUsedByReader(Guid readerUID)
    {
        // This uses the service configured as this process's own definition, not the "NM"
        // biometric proxy.
        var service = RalnonoServiceLocator.GetProxy<RALNONO.Common.Interfaces.WebServices.IReaderWebService>(XmlServicesConfiguration.Instance.SelfDefinition);
        // The synchronous call runs on the thread pool, and the proxy is released inside the
        // lambda once the result is in hand.
        var res = await Task.Run(() => 
        {
            var result = service.GetPlannedNumberOfCardholdersForReaderAndController(readerUID);
            RalnonoServiceLocator.ReleaseProxy(service);
            return result;
        });
        return res;
    }

    public void ForceRefreshReadersIfNeeded()
    {
        var _proxy = NmService;
        _proxy.ForceRefreshReadersIfNeeded();
        RalnonoServiceLocator.ReleaseProxy(_proxy);
    }

    public Dictionary<string, bool> GetConnectivityDictionary()
    {
        // Answered from the singleton helper's state without a remote call.
        return BiometricHelper.Instance.GetConnectivityDictionary();
    }

    public async Task<Tuple<string, string, string>> GetFirmwareAndModelVersionAsync(BioDevReader reader)
    {

        var _proxy = NmService;
        var ret = await _proxy.GetFirmwareAndModelVersionAsync(reader);
        RalnonoServiceLocator.ReleaseProxy(_proxy);
        return ret;

    }
    #endregion

    public BioDevReader GetBioDevReaderByUID(Guid uid)
    {
        using (IBioDevReaderRepository rep = _repositoryFactory.CreateBioDevReaderRepository())
        {
            // Returns null when no reader has this UID.
            var res = rep.Query(p => p.UID == uid).FirstOrDefault();
            return res;
        }
    }

    [BioCatchExceptionAspect]
    public async Task<Tuple<BioErrorCode, BioDevFingerprint>> ScanFingerprintAsync(BioDevReader reader, byte index)
    {
        var _proxy = NmService;
        var res = await _proxy.ScanFingerprintAsync(reader, index);
        RalnonoServiceLocator.ReleaseProxy(_proxy);

        return res;
    }

    [BioCatchExceptionAspect]
    public async Task<Tuple<BioErrorCode, BioDevFace>> ScanFaceAsync(BioDevReader reader, byte index)
    {
        var _proxy = NmService;
        var res = await _proxy.ScanFaceAsync(reader, index);
        RalnonoServiceLocator.ReleaseProxy(_proxy);

        return res;
    }

    public async Task<string> ConnectToReaderAsync(BioDevReader reader)
    {
        try
        {
            var _proxy = NmService;
            var res = await _proxy.ConnectToReaderAsync(reader);
            RalnonoServiceLocator.ReleaseProxy(_proxy);

            return res;
        }
        catch(Exception ex)
        {
            _logger.Error($"Error in ConnectToReaderAsync", ex);
            // Failures come back as a string starting with "Error: ", while ResetDevice uses
            // "Error : ".
            return $"Error: {ex.Message}";
        }
    }

    [BioCatchExceptionAspect]
    public async Task<Tuple<BioErrorCode, uint>> GetTotalNumberOfCardholdersAsync(BioDevReader bioDevReader)
    {
        var _proxy = NmService;
        var res = await _proxy.GetTotalNumberOfCardholdersAsync(bioDevReader);
        RalnonoServiceLocator.ReleaseProxy(_proxy);

        return res;

    }

    [BioCatchExceptionAspect]
    public async Task<string> ClearReaderMemoryAsync(BioDevReader bioReader, bool sendTask = false)
    {
        var taskUID = Guid.NewGuid();
        // With sendTask false no task messages are sent, but the client refresh further down still
        // happens.
        if (sendTask) ActionTaskManager.SendNewAction(taskUID, new List<BioDevReader> { bioReader }, ActionTaskType.ClearUntrackedCardholderData, ActionTypeStep.InQueue);

        // The proxy is copied to a local so the same instance is passed to ReleaseProxy.
        var _proxy = NmService;
        string res;
        try
        {
            // The finally block releases the proxy even when the call throws; the exception then
            // propagates, skipping the task step and the refresh.
            res = await _proxy.ClearReaderMemoryAsync(bioReader);
        }
        finally
        {
            RalnonoServiceLocator.ReleaseProxy(_proxy);
        }

        if(sendTask)
        {
            // Only the exact string "Ok" is treated as success.
            var task_type = res == "Ok" ? ActionTypeStep.Succeed : ActionTypeStep.Fail;
            ActionTaskManager.SendNewAction(taskUID, new List<BioDevReader> { bioReader }, ActionTaskType.ClearUntrackedCardholderData, task_type);

        }

        // Sent whatever the result and whether or not sendTask is set.
        WebServiceHelper.SendUpdateToAllClients(new List<Reader> { bioReader.Reader }, RefreshElementType.Reader);

        return res;
    }

    public string GetNextAvailableBioID()
    {
        // The value comes straight from the helper, without any repository lookup here.
        return BioWebServiceHelper.GetRandomBioSerialNumber();
    }

    public BioDevReader GetReaderByBioID(string bioSerialNumber)
    {
        using (IBioDevReaderRepository rep = _repositoryFactory.CreateBioDevReaderRepository())
        {
            // Returns null when no stored reader has this serial.
            var res = rep.Query(p => p.SerialNumber == bioSerialNumber,BioDevReader.ReaderName).FirstOrDefault();
            return res;
        }
    }
    #endregion

}
