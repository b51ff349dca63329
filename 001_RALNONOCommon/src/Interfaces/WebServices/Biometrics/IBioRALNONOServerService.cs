/*
 * Declares the WCF contract for biometric readers: listing detected devices, connecting,
 * resetting, clearing memory, scanning fingerprints and faces, and reading cardholder counts and
 * firmware details. Most operations return tasks and take a BioDevReader, so a reader obtained
 * from the listing or lookup operations can be passed back to the others.
 */
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Entities;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading.Tasks;

namespace RALNONO.Common.Interfaces.WebServices.Biometrics
{
    [ServiceContract]
    [ServiceKnownType(typeof(BioDevReader))]

    public interface IBioRALNONOServerService 
    {
        [OperationContract]
        Task<Tuple<string, List<BioDevReader>>> GetDetectedDeviceListAsync();

        [OperationContract]
        Task<int> GetPlannedCardholderNumberUsedByReader(Guid readerUID);

        [OperationContract]
        Task<string> ResetDevice(BioDevReader bioDevReader);

        /// <summary>
        /// The error code and the captured data come back together in one tuple, so the caller
        /// reads the code alongside the data.
        /// </summary>
        [OperationContract]
        Task<Tuple<BioEnums.BioErrorCode, BioDevFingerprint>> ScanFingerprintAsync(BioDevReader reader, byte index);

        [OperationContract]
        Task<Tuple<BioEnums.BioErrorCode, BioDevFace>> ScanFaceAsync(BioDevReader reader, byte index);

        [OperationContract]
        Task<string> ConnectToReaderAsync(BioDevReader reader);

        [OperationContract]
        Dictionary<string, bool> GetConnectivityDictionary();

        [OperationContract]
        BioDevReader GetBioDevReaderByUID(Guid uid);

        [OperationContract]
        Task<Tuple<BioEnums.BioErrorCode, uint>> GetTotalNumberOfCardholdersAsync(BioDevReader bioDevReader);

        /// <summary>
        /// sendTask defaults to false for callers that omit it through this interface.
        /// </summary>
        [OperationContract]
        Task<string> ClearReaderMemoryAsync(BioDevReader bioReader, bool sendTask = false);

        [OperationContract]
        string GetNextAvailableBioID();

        [OperationContract]
        BioDevReader GetReaderByBioID(string bioSerialNumber);

        [OperationContract]
        void ForceRefreshReadersIfNeeded();

        [OperationContract]
        Task<Tuple<string, string, string>> GetFirmwareAndModelVersionAsync(BioDevReader reader);
    }
}
