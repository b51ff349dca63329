/*
 * Saves a batch of edited readers: it validates them, enforces license and controller rules,
 * creates, updates or deletes the slave readers tied to masters, and writes readers, security
 * levels and card formats. Errors are added to one ServiceResponse, and many checks return it
 * early. The saved entities are cloned before writing. The method then notifies clients, refreshes
 * the network reader cache, and either closes the save action or sends a job update carrying
 * download and init flags.
 */
using RALNONO.G6.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.ServiceModel.Activation;
using RALNONO.Common.Collective.Collections;
using RALNONO.Common.Collective.Reflection;
using RALNONO.Common.Collective.Enums;
using static RALNONO.Common.Collective.Enums.ReaderEnums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes.Core;
using RALNONO.Common.CustomTypes.Editable;
using RALNONO.Common.Data.Services.Composition;
using RALNONO.Common.Data.Services.Framework;
using RALNONO.Common.Data.Services.JobScheduleHelper;
using RALNONO.Common.Data.Services.Managers;
using RALNONO.Common.Entities;
using RALNONO.Common.Entities.Creators;
using RALNONO.Common.Extention;
using RALNONO.Common.Extentions;
using RALNONO.Common.GlobalReflex.Log;
using RALNONO.Common.Helpers;
using RALNONO.Common.Interfaces;
using RALNONO.Common.Interfaces.Properties;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.Repositories.Biometrics;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Interfaces.WebServices.Biometrics;
using RALNONO.Common.NetworkTasks;
using RALNONO.Contracts;
using RALNONO.Licensing.Crypto;
using RALNONO.NetworksAgent.API.Monitor;
using RALNONO.Aspects;
using WcfHelper.Common;
using WcfHelper.Common.Client;

using static RALNONO.Common.Collective.Enums.BioEnums;

namespace RALNONO.Common.Data.Services.Services
{
  public partial class ReaderWebService : BaseWebService<Reader>, IReaderWebService, ICompleteDeleteOperation, IRegisterService
    {
    private ServiceResponse UpdateReadersWithTasks(IEnumerable<Reader> gotReaders, bool useTask, bool forceDownload, bool propagateReaderTechnology)
    {
      // The response is prepared from the full input, so an empty batch returns it at once; null
      // entries are only dropped after that check.
      var response = new ServiceResponse();
      var readers = gotReaders.ToList();
      WebServiceHelper.PrepareServiceResponse(response, readers, "SavingReader", "Save_0_Readers");
      if (!readers.Any()) return response;
      var readersPlusSlaves = new List<Reader>();
      var nonNullReaders = readers.Where(r => r != null).ToList();
      readers = nonNullReaders;
      var readerUIDs = readers.Select(p => p.UID).ToList();
      try
      {
        if (IsAnyNameNotValid(readers, response)) return response;
        readers.ForEach(p => p.UpdateDoorRelaysFromToggle());
        // Stored readers are keyed by UID so each incoming reader can be compared with its saved
        // state below.
        var oldReaders = _repository.Query(p => readerUIDs.Contains(p.UID), Reader.SitesName).ToDictionary(p => p.UID, q => q);
        var readersToInit = readers.Where(p => p.IsBioReader);
        // Only readers that are bio now but were stored as non-bio count against the bio license.
        // For example, two readers switching to bio ask CanSaveBioReaders(2); on refusal only the
        // first is named in the error.
        var newReaders = readersToInit.Where(p => oldReaders.ContainsKey(p.UID) && !oldReaders[p.UID].IsBioReader);
        if (newReaders.Any())
        {
          var canAddNewReader = ((LocalFileLicenseProvider)LocalFileLicenseProvider.CurrentProvider).CanSaveBioReaders(newReaders.Count());
          if (!canAddNewReader)
          {
            var reader = newReaders.First();
            response.Add(new ErrorData { SenderUid = reader.UID, ErrorParams = new[] { reader.Name }, Message = "CannotUpdate_0_BecauseOfABioReaderLicenseLimitation", SenderType = typeof(Reader).AssemblyQualifiedName });
            return response;
          }
        }


        ManageReadersForSitesSharing(readers, oldReaders.Select(p => p.Value).ToList());


        // UIDs of readers whose function IDs changed against the stored copy are collected here
        // and passed to the final job update.
        var readersToDownload = new List<Guid>();
        foreach (var reader in readers)
        {
          if (oldReaders[reader.UID].ReaderFunctionIDs != reader.ReaderFunctionIDs)
          {
            // A reader flagged DontDownloadCardAfterJob is only logged and never queued for
            // download.
            if (!reader.DontDownloadCardAfterJob)
            {
              readersToDownload.Add(reader.UID);
            }
            else
            {

              _logger.Info("The reader <" +reader.Name+ "> WAS MARKED AS NO INIT JOB!");
            }
          }
        }

        // The first reader's controller is used for the whole batch: the parking-reader check, the
        // lift flag and the slave lookup all rely on it.
        var controllerUID = readers.First().ControllerUID;
        var parkingReaders = readers.Where(p => p.CardFormat !=null && p.TechnologyType != 3).ToList();
        if (parkingReaders.Any())
        {
          // The rule applies only when this controller already has a stored parking reader. Any
          // batch reader with a card format and technology type other than 3 that is not one of
          // those stored parking readers aborts the save.
          var lprReaders = _repository.Query(p => p.ControllerUID == controllerUID && p.IsParkingReader).ToList();
          if (lprReaders.Any())
          {
            var uids = lprReaders.Select(q => q.UID);
            var intersect = parkingReaders.Where(p => uids.Contains(p.UID));
            var errors = parkingReaders.Except(intersect);
            if (errors.Any())
            {
              response.Add(new ErrorData { Message = "OnlyThe_Weigand_ReaderTypeIsAllowedForAControllerThatIsConnectedToSomeLPRReader", ErrorType = ErrorType.Error, SenderType = AssemblyNameHelper.Reader, SenderUid = parkingReaders.First().UID });
              return response;
            }
          }
        }
        bool isLift;
        // The lift flag decides below whether new slave readers get AG units.
        using (var controllerRepository = _repositoryFactory.CreateControllerRepository())
        {
          isLift = controllerRepository.Query(p => controllerUID == p.UID).First().IsLift;
        }

        nonNullReaders.ForEach(ObjectPreparer.PrepareObject);


        // Each filter may add errors to the response and returns only the readers that passed, so
        // the later steps work on a shrinking subset.
        var allowedReaders =
          CheckReadersForSlaveFeature(CheckReadersForName(nonNullReaders, response), response).ToList();

        allowedReaders = CheckRelayOutputsForWP(allowedReaders, response).ToList();

        var existentSlaves = _repository
          .Query(p => p.IsSlaveReader && p.ControllerUID == controllerUID, Reader.BioDevReaderName).ToList();

        var readerNotMasters = allowedReaders.Where(p => p.IsSlaveReader).ToList();

        // Slave readers sent directly are handled against the controller's existing slaves and
        // then removed from the master list.
        var readersNotMasterToUpdate = CheckSlavesReadersToUpdate(readerNotMasters, existentSlaves, response);

        allowedReaders = allowedReaders.Except(readersNotMasterToUpdate).ToList();

        var readersToDelete = new List<Reader>();

        // Fills readersPlusSlaves and readersToDelete; the returned text later forces the job
        // update when it is not empty.
        var ex = ManageSlavesFromMasters(allowedReaders, response, readersPlusSlaves, existentSlaves, readersToDelete);

        var allow = WebServiceHelper.CheckEntitiesIfChangesAreAllowed(readers, response, false);
        if (!allow)
        {
          _logger.Debug("Cannot update readers when MAG is working");
          return response;
        }

        var readersWithRelays = CheckOutputsForReaders(allowedReaders, response);

        // If no reader passes the output check, nothing has been written yet and the response is
        // returned with its errors.
        if (readersWithRelays.NotAny())
          return response;

        var slaves = readersPlusSlaves.Where(p => p.ChangeTracker.State == ObjectState.Added).ToList();

        // UIDs of both new and removed slaves are used to find access groups; this lookup runs
        // before the deletion below.
        var addedUids = slaves.Union(readersToDelete).Select(p => p.UID).ToList();
        if (slaves.Any())
        {
          // The license is asked for room for one reader, whatever the number of new slaves.
          allow = ((LocalFileLicenseProvider)LocalFileLicenseProvider.CurrentProvider).CanWeAddReaders(1);
          if (!allow)
          {
            var reader = readersWithRelays.First();
            response.ErrorMessages.Add(new ErrorData { SenderType = typeof(Reader).AssemblyQualifiedName, SenderUid = reader.UID, ErrorParams = new[] { reader.Name }, Message = "TheReaderLicenseLimitationHasBeenReached_CannotCreateSlaveReaderForReader_0_" });
            return response;
          }
          //INSERISCO LO SLAVE NEI READER
          _repository.InsertAll(slaves, false);

          var connectedMasters = new List<Reader>();
          // A slave's master is the allowed reader whose Number is two lower, for example slave 7
          // maps to master 5; First requires that master to be present.
          slaves.ForEach(p => connectedMasters.Add(allowedReaders.First(q => q.Number == p.Number - 2)));
          if (!isLift)
          {
            AddAgUnitsForSlaveReaders(connectedMasters, slaves);
          }
        }

        var accessGroupUIDs = GetAccessGroupUIDsFromReaders(addedUids);

        if (readersToDelete.Any())
        {
          _repository.DeleteAll(readersToDelete, false);
          WebServiceHelper.SendUpdateToAllClients(readersToDelete, RefreshElementType.Delete, true);
        }

        // Its results are merged into the readers saved at the validation step further down.
        var saveResults = ManageReadersToPropagate(readers, propagateReaderTechnology, slaves);

        // Slaves that already existed are synced here: each copies its master's card format and is
        // marked modified so UpdateAll writes it.
        var another = readersPlusSlaves.Except(slaves).ToList();
        if (another.Any())
        {
          foreach (var reader in another)
          {
            // FirstOrDefault is used here, so a missing master is logged and that slave is skipped
            // instead of failing the save.
            var master = readers.FirstOrDefault(p => p.Number == reader.Number - 2);
            if (master == null)
            {
              _logger.WarnFormat("MASTER of SLAVE NOT FOUND!!! {0}", reader.Number);
              continue;
            }
            reader.CardFormat.CopyMemberFromAnother(master.CardFormat);
            reader.CardFormat.MarkAsModified();
            reader.MarkAsModified();
          }

          _repository.UpdateAll(another, false);
        }


        readersWithRelays = readersWithRelays.Validate(response).Union(saveResults).ToList();
        readersWithRelays.ForEach(ManageElsgwReader);

        var needToDownloadCard = DoTheNewEntitiesNeedToDownload(readersWithRelays);

        ManageDoorAlarmInputs(readersWithRelays);

        // The filter is deferred, so the Modified state is read when the ForEach below runs, after
        // the steps in between.
        var fakeSaves = readersWithRelays.Where(p => p.ChangeTracker.State == ObjectState.Modified);

        var clonedReaders = new List<Reader>();
        var clonedFormats = new List<CardFormat>();
        var clonedSecurity = new List<SecurityLevel>();
        var reqReaderInit = BioReaderInitMode.NONE;
        var firstReader = readers.First();
        var readerIniFileData = string.Empty;
        // The biometric service is consulted only for a single-reader save; with more readers no
        // init mode or ini data is requested.
        if (readers.Count == 1)
        {
          var biometricWebService = MefServiceLocator.GetInstance<IBiometricWebService>();
          var response2 = biometricWebService.ManageSaveReaderAndCheckNeedForInitialize(firstReader);
          reqReaderInit = response2.Item1;
          readerIniFileData = response2.Item2;
          _logger.InfoFormat(reqReaderInit != BioReaderInitMode.NONE ? "BIO: Save READER {0} - FULL INIT REQUEST" : "BIO:SAve  READER {0} - NO FULL INIT REQUEST", firstReader.Name);
        }

        var reqReaderInitRequest = reqReaderInit != BioReaderInitMode.NONE;

        // A forced download of a job-schedule reader asks for a full init when the biometric check
        // requested none.
        if (forceDownload && reqReaderInit == BioReaderInitMode.NONE && readers.Any(p => p.ReaderFunctionTypes.HasFlag(ReaderFunctionType.JobSchedule)))
        {
          reqReaderInit = BioReaderInitMode.FULL;
        }




        // Each modified reader is cloned with its sites, bio device, both security levels and card
        // format, and the repositories receive these copies instead of the originals.
        fakeSaves.ForEach(p =>
        {
          var allSites = p.Sites.ToList();
          var change = p.ChangeTracker;

          var cloned = Cloner.Clone(p, (o, n) =>
          {
            o.Sites.ForEach(
              s =>
              {
                // Tracking is stopped on the clone and on each cloned site before adding, so the
                // additions are not recorded as new site links.
                n.StopTracking();
                var clonedSite = Cloner.Clone(s);
                clonedSite.StopTracking();
                n.Sites.Add(clonedSite);
              });
          });
          cloned.BioDevReader = p.BioDevReader == null ? null : Cloner.Clone(p.BioDevReader);
          EntityCloner.CloneSharableEntityRelationships(cloned, allSites, change);
          clonedReaders.Add(cloned);
          clonedSecurity.Add(Cloner.Clone(p.SecurityLevel1));
          clonedSecurity.Add(Cloner.Clone(p.SecurityLevel2));
          clonedFormats.Add(Cloner.Clone(p.CardFormat));
        });


        var newBioUIds = clonedReaders.Where(p => p.BioDevReader != null && p.BioDevReader.ChangeTracker.State == ObjectState.Added).Select(q => q.UID).ToList();
        if (newBioUIds.Any())
        {
          using (var bioRepo = _repositoryFactory.CreateBioDevReaderRepository())
          {
            var oldBios = bioRepo.Query(p => newBioUIds.Contains(p.UID)).ToList();
            oldBios.ForEach(p => p.MarkAsModified());

          }
        }

        // Readers sharing a security level would update it twice; only the first non-null clone
        // for each UID is kept, so two readers using level A cause one update.
        var securityLevelsUids = clonedSecurity.Where(t => t != null).Select(p => p.UID).Distinct();
        var clonedSecurityUpdated = new List<SecurityLevel>();
        securityLevelsUids.ForEach(p => clonedSecurityUpdated.Add(clonedSecurity.First(q => q != null && q.UID == p)));

        using (var securityLevelRepository = _repositoryFactory.CreateSecurityLevelRepository())
        {
          securityLevelRepository.UpdateAll(clonedSecurityUpdated, false);
        }

        using (var cardFormatRepository = _repositoryFactory.CreateCardFormatRepository())
        {
          cardFormatRepository.UpdateAll(clonedFormats.Where(s => s != null), false);
        }

        _repository.UpdateAll(clonedReaders, false);

        var sites = readersWithRelays.SelectMany(i => i.Sites);

        // Clients are refreshed about the readers' sites in the background; the method does not
        // wait for this task.
        var task = System.Threading.Tasks.Task.Run(
                        () => WebServiceHelper.SendUpdateToAllClients(sites, RefreshElementType.Edit));

        // The proxy is taken once, used to refresh the cached readers by UID, and released right
        // after.
        var networkProxy = NetworkProxy;
        networkProxy.UpdateReaderCache(clonedReaders.Select(r => r.UID).ToList());
        RalnonoServiceLocator.ReleaseProxy(networkProxy);

        var allReadersForSend = new List<Reader>(readersWithRelays);
        allReadersForSend.AddRange(readersPlusSlaves);

        // The always-on MAG refresh is only needed when slave readers were added or deleted.
        if (slaves.Any() || readersToDelete.Any())
        {
          SendRefreshToAlwaysMAG();
        }
        
        // With no card download, forced download, init request, ini data or slave message, the
        // save is closed as a successful action. Any one of them sends a job update instead,
        // carrying those values.
        if ( !(needToDownloadCard || forceDownload || reqReaderInitRequest) && string.IsNullOrEmpty(readerIniFileData) && string.IsNullOrEmpty(ex))
        {
          ActionTaskManager.SendNewAction(Guid.NewGuid(), readers, ActionTaskType.SaveReader, ActionTypeStep.End, SystemTaskProgressType.Success, "", null, null, null, false);
        }
        else
          SendUpdateToNM(allReadersForSend, JobActionType.Modify, forceDownload, readerIniFileData, ex, reqReaderInit, accessGroupUIDs, readersToDownload);
      }
      catch (Exception ex)
      {
        // Every failure inside the try block ends in the same generic error after being logged,
        // and the response is still returned.
        _logger.Warn("Exception into UpdateReadersWithTasks ", ex);
        response.Add(new ErrorData { ErrorType = ErrorType.Error, Message = "~~~Another workstation / screen prevent the saving a reader. Close this window without saving and try again." });
      }
      return response;
    }
  }
}
