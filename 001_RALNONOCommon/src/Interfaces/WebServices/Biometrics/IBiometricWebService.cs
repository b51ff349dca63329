/*
 * Declares the WCF contract that links biometric data to cardholders and readers: saving
 * fingerprint and face data, managing virtual cards attached to cardholders, checking a reader's
 * card format, and switching bypass mode. Saving a reader returns a BioReaderInitMode together
 * with a string, so one call reports both the initialization mode and accompanying text.
 */
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Entities;
using RALNONO.Common.CustomTypes.Structs;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading.Tasks;

namespace RALNONO.Common.Interfaces.WebServices.Biometrics
{
    [ServiceContract]
    public interface IBiometricWebService
    {
        [OperationContract] bool SaveBioDataForCardholder(Cardholder cardholderToSave, bool saveFingers, bool saveFaces);

        [OperationContract] Tuple<BioEnums.BioReaderInitMode, string> ManageSaveReaderAndCheckNeedForInitialize(Reader reader);

        /// <summary>
        /// noMoreCard defaults to false for callers that omit it through this interface.
        /// </summary>
        [OperationContract] bool AttachOrRemoveVirtualCardIfNeeded(Cardholder cardholderToSave, bool noMoreCard = false);

        [OperationContract] Card GetNewVirtualCard(Cardholder cardholder);

        [OperationContract] void AttachVirtualIfNeeded(Cardholder cardholder);

        [OperationContract] Card GetNewVirtualFreeCard();

        [OperationContract] bool HasFingerprintInfo(Cardholder cardholder);

        [OperationContract] ServiceResponse CheckBioReaderForCardLegalityFormat(Guid bioDevReaderUID, bool beforeCreation = false, CardholderEnums.CardCodePositionOptions? cardCodePostion = null);

        [OperationContract] void SaveFingerprintData(FingerprintGroup fingerprintData);

        [OperationContract] void SaveFacesForCardholder(IEnumerable<BioDevFace> faces, Guid CardholderUID);

        [OperationContract] Task<bool> SetBypassModeAsync(bool bypass);
    }
}
