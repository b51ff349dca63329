/*
 * Declares the WCF contract for setting up biometric readers: initializing one by UID, deciding on
 * a full initialization or downloading missing cardholders by serial number, locating a reader by
 * IP address and port, and resolving a reader's name from its serial number.
 */
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Entities;
using System;
using System.ServiceModel;

namespace RALNONO.Common.Interfaces.WebServices.Biometrics
{
    [ServiceContract]
    public interface IBioReaderWebService 
    {
        [OperationContract]
        ServiceResponse InitializeReader(Guid readerUID);

        [OperationContract]
        bool ManageFullInitIfNeeded(string readerSerialNumber);

        [OperationContract]
        void DownloadMissingCardholdersIfNeeded(DateTime now, string readerSerialNumber);

        [OperationContract]
        Tuple<string, BioDevReader> GetReaderByIP(Guid readerUID, string bioReaderIPAddress, int bioReaderPort);

        [OperationContract]
        string GetBioReaderNameBySerialNumber(string serialNumber);
    }
}
