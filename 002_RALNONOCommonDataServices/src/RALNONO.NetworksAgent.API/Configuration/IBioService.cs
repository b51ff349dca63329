// Stand-in for the network agent's service contract (the agent and the controllers it commands are not rebuilt here): the members the server calls.
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading.Tasks;
using RALNONO.Common.Collective.Enums;
using static RALNONO.Common.Collective.Enums.BioEnums;
using RALNONO.Common.Entities;

namespace RALNONO.NetworksAgent.API.Configuration
{
    /// <summary>
    /// Marked as a WCF service contract, so each [OperationContract] member below is an operation a
    /// client proxy can call; the method names and parameter and return types form the wire
    /// contract, so renaming or retyping one breaks clients built against it.
    /// </summary>
    [ServiceContract]
    public interface IBioService
    {
        [OperationContract] Task<string> ClearReaderMemoryAsync(BioDevReader reader);
        [OperationContract] Task<string> ConnectToReaderAsync(BioDevReader reader);
        [OperationContract] void ForceRefreshReadersIfNeeded();
        [OperationContract] Dictionary<string, bool> GetConnectivityDictionary();
        /// <summary>
        /// A WCF operation has one return value, so the string and the detected reader list come
        /// back together as a Tuple.
        /// </summary>
        [OperationContract] Task<Tuple<string, List<BioDevReader>>> GetDetectedDeviceListAsync();
        [OperationContract] Task<Tuple<string, string, string>> GetFirmwareAndModelVersionAsync(BioDevReader reader);
        [OperationContract] Tuple<string, BioDevReader> GetReaderByIP(string ipAddress, int port);
        [OperationContract] string GetResetResult();
        /// <summary>
        /// Pairs a BioErrorCode with the uint cardholder count in one reply.
        /// </summary>
        [OperationContract] Task<Tuple<BioErrorCode, uint>> GetTotalNumberOfCardholdersAsync(BioDevReader reader);
        [OperationContract] Task<string> ResetDevice(BioDevReader reader);
        /// <summary>
        /// Both scan operations take the reader and a byte index, and return a BioErrorCode paired
        /// with the captured item.
        /// </summary>
        [OperationContract] Task<Tuple<BioErrorCode, BioDevFace>> ScanFaceAsync(BioDevReader reader, byte index);
        [OperationContract] Task<Tuple<BioErrorCode, BioDevFingerprint>> ScanFingerprintAsync(BioDevReader reader, byte index);
        [OperationContract] Task<string> SetModeOfOperationAsync(BioDevReader reader);
    }
}
