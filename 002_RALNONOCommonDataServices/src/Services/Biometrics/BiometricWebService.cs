/*
 * Keeps a cardholder's biometric data and its virtual biometric card in step with the database,
 * and checks biometric reader settings. Cardholder methods decide whether a virtual card should be
 * added or dropped, based on whether fingerprints or faces are present. Save methods replace the
 * stored fingerprint or face rows under a BioDevCardholder record, creating that record first if
 * none exists. Reader methods check connected card codes against the reader's decimal or
 * hexadecimal format and report problems as message keys in a ServiceResponse. They also compare
 * stored and incoming BioDevReader settings to choose an initialization mode. All database work
 * goes through repositories made by one factory field; device calls go to the BiometricHelper
 * singleton.
 */
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes.Structs;
using RALNONO.Common.Data.Services.Bases;
using RALNONO.Common.Data.Services.Helpers;
using RALNONO.Common.Database.Biometrics;
using RALNONO.Common.Database.QueryObjects.Biometrics;
using RALNONO.Common.Dal;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices.Biometrics;
using log4net;
using PostSharp.Patterns.Contracts;
using PostSharp.Patterns.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.ServiceModel.Activation;
using System.Threading.Tasks;
using static RALNONO.Common.Collective.Enums.BioEnums;
using static RALNONO.Common.Collective.Enums.CardholderEnums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.CustomTypes.Editable;

namespace RALNONO.Common.Data.Services.Services.Biometrics
{
  /// <summary>
  /// Exported through MEF as IBiometricWebService, so consumers obtain it from a composition
  /// container rather than constructing it directly.
  /// </summary>
  [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
  [Export(typeof(IBiometricWebService))]
  public class BiometricWebService : LiteBaseWebService, IBiometricWebService
  {
    // ReSharper disable once InconsistentNaming
    private static readonly ILog _logger = LogManager.GetLogger(typeof(BiometricWebService));

    /// <summary>
    /// Every repository is created from this factory inside a using block, so each one is disposed
    /// when the call that needed it ends.
    /// </summary>
    private readonly IRepositoryFactory _repositoryFactory = new RepositoryFactory();

    public BiometricWebService()
    {}

    /// <summary>
    /// Check if cardholder has finger and attach Virtual card.
    /// </summary>
    public bool AttachOrRemoveVirtualCardIfNeeded(Cardholder cardholderToSave, bool noMoreCard = false)
    {
      // Only the add path sets this flag to true; the detach path still returns false.
      var isVirtualCardChanged = false;
      var fingerGroup = cardholderToSave.FingerprintData;
      var realVirtualCard = cardholderToSave.VirtualCard;
      //if we have fingerPrint info - we should have virtual card, if not - we should remove virtual card

      if (((fingerGroup != null && fingerGroup.FingerprintPlaceholders.Any(p => p.Fingerprint != null)) ||
          (cardholderToSave.Faces != null && cardholderToSave.Faces.Any())) &&
          cardholderToSave.Status != (byte) CardholderStatusOptions.Deleted &&
          realVirtualCard == null)
      {
        // The new card is only added to the in-memory Cards collection here; saving it is left to
        // whoever saves the cardholder.
        var virtualCard = GetNewVirtualCard(cardholderToSave);
        cardholderToSave.Cards.Add(virtualCard);
        isVirtualCardChanged = true;
      }
      else if (realVirtualCard != null)
      {
        // A fingerprint group with no templates ends the method here, and the existing virtual
        // card is kept. Faces are not checked on this path, while a null group falls through to
        // the card check.
        if (fingerGroup != null && fingerGroup.FingerprintPlaceholders.All(p => p.Fingerprint == null))
        {
          return false;
        }
          if (cardholderToSave.Cards != null)
        {
          var cards = cardholderToSave.Cards.ToList();
          // Only a card that is neither virtual nor an LPR card counts as a real card that makes
          // the virtual one redundant. Example: a cardholder with a virtual card and one ordinary
          // badge has the virtual card detached and removed.
          if (cards.Any(p => !p.IsVirtual && !(p.IsLprCard())))
          {
            DetachVirtualCardFromCardholder(cardholderToSave, realVirtualCard);
            //remove any virtual card if exists because others exist
            if (cards.Any(p => p.IsVirtual))
            {
              // The ToList snapshot means cards are removed from Cards only after the filtered
              // query over it has finished.
              foreach (var card in
                cardholderToSave.Cards.Where(p => p.IsVirtual).ToList())
                cardholderToSave.Cards.Remove(card);
            }
          }
        }
      }
      return isVirtualCardChanged;
    }

    /// <summary>
    /// Stricter than AttachOrRemoveVirtualCardIfNeeded: Cards must be non-null and must not already
    /// hold a card with the biometric reader function. The card is also inserted into the database
    /// at once instead of being left for a later save.
    /// </summary>
    public void AttachVirtualIfNeeded(Cardholder cardholder)
    {
      //attaching
      var fingerGroup = cardholder.FingerprintData;
      var virtualCard = cardholder.VirtualCard;
      if (((fingerGroup != null) && (fingerGroup.FingerprintPlaceholders.Any(p => p.Fingerprint != null))
          || (cardholder.Faces != null && cardholder.Faces.Any()))
          && (cardholder.Cards != null) && (cardholder.Cards.Count(p => p.ReaderFunctionUID == ReaderFunction.BiometricUID) == 0)
          && (cardholder.Status != (byte)CardholderStatusOptions.Deleted)
          && (virtualCard == null))
      {
        var virtualFingerPrintCard = GetNewVirtualCard(cardholder);
        // we also attach this card to cardholder
        cardholder.Cards.Add(virtualFingerPrintCard);
        // we can't save this card until we save cardholder independently, so we'll do that in separate operation
        var cardCopyNotAttachedToCardholder = virtualFingerPrintCard.Clone();
        // The stored copy is a free card, unbound and with status New, the same shape
        // GetNewVirtualFreeCard builds.
        cardCopyNotAttachedToCardholder.CardholderUID = null;
        cardCopyNotAttachedToCardholder.Status = (byte)CardStatusOptions.New;
        using (var cardRepo = _repositoryFactory.CreateCardRepository())
        {
          cardRepo.InsertAll(new List<Card>() { cardCopyNotAttachedToCardholder });

        }
        // A copy has already been inserted, so the attached instance is marked unchanged rather
        // than left in the state a new card gets.
        virtualFingerPrintCard.MarkAsUnchanged();
      }
    }

    /// <summary>
    /// Builds an active coded card bound to the cardholder's UID, with a random code from
    /// BioWebServiceHelper. Nothing is saved here.
    /// </summary>
    public Card GetNewVirtualCard(Cardholder cardholderToSave)
    {
      var virtualFingerPrintCard = new Card
      {
        CardholderUID = cardholderToSave.UID,
        Status = (byte)CardStatusOptions.Active,
        TechnologyType = (byte)CardTypeOptions.CodedCard,
        CardCode = BioWebServiceHelper.GetRandomCardCode(),
        Description = "BIOMETRIC",
        IsVirtual = true,
        ReaderFunctionUID = ReaderFunction.BiometricUID
      };
      return virtualFingerPrintCard;
    }

    /// <summary>
    /// Same as GetNewVirtualCard, but with no cardholder and status New, so the card is free for
    /// later assignment.
    /// </summary>
    public Card GetNewVirtualFreeCard()
    {
      var virtualFingerPrintCard = new Card
      {
        CardholderUID = null,
        Status = (byte)CardStatusOptions.New,
        TechnologyType = (byte)CardTypeOptions.CodedCard,
        CardCode = BioWebServiceHelper.GetRandomCardCode(),
        Description = "BIOMETRIC",
        IsVirtual = true,
        ReaderFunctionUID = ReaderFunction.BiometricUID
      };
      return virtualFingerPrintCard;
    }

    /// <summary>
    /// The PostSharp [Required] contracts reject null arguments before the body runs.
    /// </summary>
    private void DetachVirtualCardFromCardholder([Required] Cardholder cardholderToSave, [Required] Card virtualCard)
    {
      virtualCard.DetachFromCardholder();
      try
      {
        using (var cardRepo = _repositoryFactory.CreateCardRepository())
        {
          // A failed update is only logged as two warnings. VirtualCard is still cleared below, so
          // the in-memory cardholder can differ from the database.
          cardRepo.UpdateAll(new List<Card>() { virtualCard }, false, null, null);
        }
      }
      catch (Exception ex)
      {
        _logger.WarnFormat("Cannot Update virtual card for {0}", cardholderToSave.Name);
        _logger.Warn(ex);
      }

      cardholderToSave.VirtualCard = null;
    }

    /// <summary>
    /// Always returns true; any failure surfaces as an exception from the save methods. When
    /// saveFingers is true, FingerprintData must be non-null, because SaveFingerprintData
    /// enumerates it directly.
    /// </summary>
    public bool SaveBioDataForCardholder(Cardholder cardholderToSave, bool saveFingers, bool saveFaces)
    {
      var fingerGroup = cardholderToSave.FingerprintData;

      if (saveFingers)
        SaveFingerprintData(fingerGroup);
      if (saveFaces)
        SaveFacesForCardholder(cardholderToSave.Faces, cardholderToSave.UID);

      return true;
    }

    public void SaveFacesForCardholder(IEnumerable<BioDevFace> faces, System.Guid cardholderUID)
    {
      //save bioDevCardholder info! this is needed because we need to link fingers and faces to bioDevCardholder
      BioDevCardholder bioDevCardholder;
      using (var bioCardholderRepo = _repositoryFactory.CreateBioCardholderRepository())
      {
        // The BioDevCardholder row shares the cardholder's UID; when it is missing, one is
        // inserted with a random bio serial number before any face is saved.
        bioDevCardholder = bioCardholderRepo
          .Query(p => p.UID == cardholderUID, BioDevCardholder.BioDevFacesName)
          .FirstOrDefault();
        if (bioDevCardholder == null)
        {
          bioDevCardholder = new BioDevCardholder(cardholderUID) { BioUID = BioWebServiceHelper.GetRandomBioSerialNumber() };
          bioCardholderRepo.InsertAll(new[] { bioDevCardholder }, false);
        }
      }

      using (var repo = _repositoryFactory.CreateBioFaceRepository())
      {
        //save delete all the faces
        var oldFaces = repo.Query(s => s.CardholderUID == cardholderUID).ToArray();
        // This is a full replace: every stored face for the cardholder is deleted, then the given
        // faces are inserted. An empty sequence therefore leaves the cardholder with no faces.
        oldFaces.ForEach(s => s.MarkAsDeleted());
        repo.DeleteAll(oldFaces, false);

        //save futher faces
        faces.ForEach(d => d.MarkAsAdded());
        repo.InsertAll(faces, false);
      }
    }

    public void SaveFingerprintData(FingerprintGroup fingerprintData)
    {
      var isNewBioCardholder = false;
      // Only placeholders that actually hold a template are kept. Example: ten placeholders with
      // two filled produce two fingerprints to insert.
      var fingerprints = fingerprintData.Where(p => p.Fingerprint != null)
                                        .Select(q => q.Fingerprint)
                                        .ToList();
      // Both insert routes below need the templates flagged as new, so the flags are set before
      // the branch.
      fingerprints.ForEach(p => p.MarkAsAdded());

      using (var bioCardholderRepo = _repositoryFactory.CreateBioCardholderRepository())
      {
        var existingCardholder = bioCardholderRepo.Query(p => p.UID == fingerprintData.CardholderUID).FirstOrDefault();
        if (existingCardholder == null)
        {
          // For a new BioDevCardholder, the fingerprints are attached to it and saved together in
          // its insert.
          existingCardholder = new BioDevCardholder(fingerprintData.CardholderUID)
          {
            BioUID = BioWebServiceHelper.GetRandomBioSerialNumber()
          };
          fingerprints
            .ForEach(existingCardholder.BioDevFingerprints.Add);
          bioCardholderRepo.InsertAll(new List<BioDevCardholder>() { existingCardholder }, false);
          isNewBioCardholder = true;
        }
      }


      // The delete-and-insert replacement runs only for an existing BioDevCardholder. Its
      // fingerprints were not saved above, and its old ones must go.
      if (!isNewBioCardholder)
      {
        using (var repo = _repositoryFactory.CreateBioFingerprintRepository())
        {
          //save delete all the fingers
          var oldFingerprints = repo.Query(p => p.CardholderUID == fingerprintData.CardholderUID).ToList();
          oldFingerprints.ForEach(p => p.MarkAsDeleted());
          repo.DeleteAll(oldFingerprints, false);
          repo.InsertAll(fingerprints, false);
        }
      }
    }

    /// <summary>
    /// Looks only at fingerprints; faces play no part in the result.
    /// </summary>
    public bool HasFingerprintInfo(Cardholder cardholder)
    {
      return cardholder.FingerprintData != null &&
             cardholder.FingerprintData.FingerprintPlaceholders.Any(p => p.Fingerprint != null);
    }

    /// <summary>
    /// An empty response means either that every connected card is compatible or that the reader
    /// could not be used. Callers cannot tell these apart from the response. With beforeCreation,
    /// the plain Readers table is read; otherwise the BioDevReader is loaded with its Reader and
    /// card format.
    /// </summary>
    public ServiceResponse CheckBioReaderForCardLegalityFormat(Guid bioDevReaderUID, bool beforeCreation = false, CardholderEnums.CardCodePositionOptions? cardCodePostion = null)
    {
      var serviceResponse = new ServiceResponse();

      Reader reader;

      if (beforeCreation)
      {
        //check in the readers table
        using (var repo = _repositoryFactory.CreateReaderRepository())
        {
          reader = repo.Query(p => p.UID == bioDevReaderUID, Reader.CardFormatName).FirstOrDefault();
          if (reader == null)
          {
            //TOO BAD, THE READER IS NOT FOUND
            _logger.ErrorFormat("The FATHER READER {0} WAS NOT FOUND", bioDevReaderUID);
            return serviceResponse;
          }
        }
      }
      else
      {
        //check in the BioDevReaders table
        using (var repo = _repositoryFactory.CreateBioDevReaderRepository())
        {
          var bioDevReader = repo.Query(p => p.UID == bioDevReaderUID,
            BioDevReader.ReaderName + "." + Reader.CardFormatName
                        ).FirstOrDefault();
          if (bioDevReader == null)
          {
            //TOO BAD, THE READER IS NOT FOUND
            _logger.InfoFormat("The Bio READER {0} WAS NOT FOUND", bioDevReaderUID);
            return serviceResponse;
          }

          // A port of 0 is treated as a biometric reader with no data, and no check is made.
          if (bioDevReader.Port == 0)
          {
            _logger.InfoFormat("NO DATA FOR BIO READER {0}", bioDevReader.Reader.Name);
            return serviceResponse;
          }

          reader = bioDevReader.Reader;

        }
      }

      // An explicit cardCodePostion overrides the reader's stored format. Example: with no
      // argument and a card format whose CardCodePosition equals Decimal, codes are checked as
      // decimal and the decimal warning is used.
      var needTranslateFromDecimal = cardCodePostion.HasValue ?
        (cardCodePostion.Value == CardholderEnums.CardCodePositionOptions.Decimal) :
        (reader.CardFormat.CardCodePosition == (int)CardholderEnums.CardCodePositionOptions.Decimal);
      // This label only appears in the log line below.
      var formatString = needTranslateFromDecimal ? "DECIMAL26" : "HEXADECIMAL";

      _logger.InfoFormat("TESTING DOWNLOAD FOR READER {0}, Format = {1}", reader.Name, formatString);
      //make sure we know the current reader format



      //all cards that are connected to this bio reader
      var cards = BiometricJobHelper.FindConnectedCards(bioDevReaderUID);
      //find connected cards in db and filter bad cards in memory 
      var bad = cards.Where(p => !p.IsCardCodeCompatibleToFormat(needTranslateFromDecimal)).ToList();
      // A format mismatch produces three entries in order: the format warning naming the reader,
      // the list of bad codes, and a question asking whether to continue.
      if (bad.NotAny())
      {
        //all cards are good - we're done
        return serviceResponse;
      }

      const string message24YesNo = "TheReader_0_IsDefinedAsBiometricDecimal24_SomeOfTheExistingBadgesWillNotBeDownloadedBecauseTheirCodeIsHexadecimal_";
      serviceResponse.CaptionFormatString = "IncompatibleBiometricBadgeCodes";
      const string message6YesNo = "TheReader_0_IsDefinedAsBiometricHexadecimal_6Digits__SomeOfTheExistingBadgesWillNotBeDownloadedBecauseTheirCodeHasMoreThan6Digits_";

      serviceResponse.Add(new ErrorData
      {
        ErrorParams = new[] { reader.Name },
        SenderUid = bioDevReaderUID,
        SenderType = typeof(BioDevReader).AssemblyQualifiedName,
        Message = needTranslateFromDecimal ? message24YesNo : message6YesNo
      });

      // The singular or plural key follows the count of bad cards. Example: bad codes 100 and 200
      // use the plural key with the single parameter "100, 200".
      var messageBadgesList = bad.Count == 1 ? "IncompatibleBadgeCode__0_" : "IncompatibleBadgeCodes__0_";
      var delimitedBadgeCodes = string.Join(", ", bad.Select(p => p.CardCode));
      var DBIDBadgeCodes = new[] {delimitedBadgeCodes};
      
      serviceResponse.Add(new ErrorData
      {
        Message = messageBadgesList,
        SenderUid = bioDevReaderUID,
        SenderType = typeof(BioDevReader).AssemblyQualifiedName,
        ErrorParams = DBIDBadgeCodes,
      });

      serviceResponse.Add(new ErrorData
      {
        Message = "Bio_DoYouWantToContinue",
        SenderUid = bioDevReaderUID,
        SenderType = typeof(BioDevReader).AssemblyQualifiedName,
      });

      return serviceResponse;
    }

    /// <summary>
    /// Returns the init mode plus, in some cases, the old device's serial number. The old
    /// BioDevReader is looked up by the reader's own UID.
    /// </summary>
    public Tuple<BioReaderInitMode, string> ManageSaveReaderAndCheckNeedForInitialize(Reader reader)
    {
      var newBioDevReader = reader.BioDevReader;
      BioDevReader oldBioDevReader;
      using (var bioDevReaderRepo = _repositoryFactory.CreateBioDevReaderRepository())
      {
        oldBioDevReader =
          bioDevReaderRepo.Query(p => p.UID == reader.UID, BioDevReader.ReaderName).FirstOrDefault();
      }

      // IF ONE OR THE OTHER IS NULL : RE-INIT
      // also remove wrong biodev reader!
      if (oldBioDevReader != null && !reader.IsBioReader)
      {
        //remove old bioReader
        oldBioDevReader.MarkAsDeleted();
        // If the reader is no longer biometric, its stored BioDevReader is deleted. The local
        // newBioDevReader still holds the value read before reader.BioDevReader was cleared.
        using (var bioDevReaderRepo = _repositoryFactory.CreateBioDevReaderRepository())
        {
          bioDevReaderRepo.DeleteAll(new List<BioDevReader> { oldBioDevReader }, false);
        }
        reader.BioDevReader = null;
      }
      // With no usable old data, new data on a biometric reader means a full send, and no new data
      // means nothing to do. New data on a non-biometric reader falls through to the next check.
      if (oldBioDevReader == null || oldBioDevReader.NoData)
      {
        if (newBioDevReader != null && !newBioDevReader.NoData && reader.IsBioReader)
        {
          return new Tuple<BioReaderInitMode, string>(BioReaderInitMode.SendNewData, String.Empty);
        }
        if (newBioDevReader == null || newBioDevReader.NoData)
        {
          return new Tuple<BioReaderInitMode, string>(BioReaderInitMode.NoInit, String.Empty);
        }
      }
      // After this check, newBioDevReader is non-null, has data and belongs to a biometric reader,
      // which the later comparisons rely on.
      if ((newBioDevReader == null || !reader.IsBioReader) || newBioDevReader.NoData)
      {
        return oldBioDevReader != null
          ? new Tuple<BioReaderInitMode, string>(BioReaderInitMode.NoInit, oldBioDevReader.SerialNumber)
          : new Tuple<BioReaderInitMode, string>(BioReaderInitMode.NoInit, String.Empty);
      }
      // A changed serial number means a different device. The old serial is returned with the
      // mode; the ternary always yields SendNewData here, given the earlier check.
      if (oldBioDevReader != null && !oldBioDevReader.NoData && newBioDevReader != null 
          && ( // IF NEW Reader is different : RE-INIT from scratch
             oldBioDevReader.SerialNumber != newBioDevReader.SerialNumber
            )
          )
      {
        _logger.InfoFormat("BIO: The reader has been changed from {0} to {1}", oldBioDevReader.SerialNumber, newBioDevReader.SerialNumber);
        return new Tuple<BioReaderInitMode, string>((reader.IsBioReader && (!newBioDevReader.NoData)) ? BioReaderInitMode.SendNewData: BioReaderInitMode.NoInit, oldBioDevReader.SerialNumber);
      }

      if (oldBioDevReader != null && !oldBioDevReader.NoData && !newBioDevReader.NoData)
      {
        // An IP address change needs a full send and skips the mode and format comparison.
        if (oldBioDevReader.IPAddress != newBioDevReader.IPAddress)
          return new Tuple<BioReaderInitMode, string>(BioReaderInitMode.SendNewData, String.Empty);
        
        if ((oldBioDevReader.ModeOfOperation != newBioDevReader.ModeOfOperation) 
        || (!(oldBioDevReader.WiegandFormat == newBioDevReader.WiegandFormat)))
        {
          UpdateReaderFormat(reader, newBioDevReader.Reader.CardFormatUID, newBioDevReader.WiegandFormat);
          // Result blocks the calling thread until the device answers; a fault surfaces wrapped in
          // an AggregateException. Only the exact string "Ok" counts as success, and a success
          // ends in NoInit.
          var result = BiometricHelper.Instance.SetModeOfOperationAsync(newBioDevReader).Result;
          if (result == "Ok")
          {
            _logger.InfoFormat("BIO: The Bio reader <{0}> Mode of operation has been successfuly changed", reader.Name);
          }
          else
          {
            _logger.WarnFormat("BIO: The Bio reader <{0}> Mode of operation could not be changed", reader.Name);
            return new Tuple<BioReaderInitMode, string>(BioReaderInitMode.SendNewData, String.Empty);
          }
        }
      }
      return new Tuple<BioReaderInitMode, string>(BioReaderInitMode.NoInit, String.Empty);
    }

    private void UpdateReaderFormat(Reader reader, System.Guid CardFormatUID, int WiegandFormat)
    {
    }

    /// <summary>
    /// Awaits the device call and passes its result through unchanged.
    /// </summary>
    public async Task<bool> SetBypassModeAsync(bool bypass)
    {
      var res = await BiometricHelper.Instance.SetBypassModeAsync(bypass);
      return res;
    }
 }
}
