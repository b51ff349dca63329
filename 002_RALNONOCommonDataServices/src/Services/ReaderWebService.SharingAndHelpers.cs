/*
 * Handles helper steps around saving readers. It detects sites removed from a shared reader and
 * fires an unshare trigger, and pairs master and slave readers, where a slave sits at its master's
 * number plus two on the same controller. It also drops readers whose outputs fail validation,
 * copies one technology type to other readers on the same controllers, and adjusts door-alarm
 * inputs and lift relays. Data is read and written through the shared _repository and through
 * repositories made by _repositoryFactory, each disposed by a using block. Several methods fill
 * lists or a ServiceResponse supplied by the caller, so errors and pending changes build up across
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.ServiceModel;
using RALNONO.Common.Collective.Comparers;
using static RALNONO.Common.Collective.Constants;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Dal.Enums;
using RALNONO.Common.Data.Services.Adders.Readers;
using RALNONO.Common.Data.Services.Deleters.Readers;
using RALNONO.Common.Data.Services.Enums;
using RALNONO.Common.Data.Services.Updaters.Readers;
using RALNONO.Common.Data.Services.Validators;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Validation;
using RALNONO.NetworksAgent.API;
using RALNONO.NetworksAgent.API.DTO;
using RALNONO.NetworksAgent.API.DTO.Cards;
using RALNONO.NetworksAgent.API.Interfaces;
using RALNONO.NetworksAgent.API.Messages;
using RALNONO.NetworksAgent.API.Messages.Card;
using RALNONO.NetworksAgent.API.Messages.Schedules.Reader;
using log4net;
using RxTriggers.SignalR.Net.Server.Triggers;
using WcfHelper.Common;
using CTT = RALNONO.Common.CustomTypes.TriggerData;
using DT = RALNONO.Common.Dal.DatabaseTypes;
using WSH = RALNONO.Common.Data.Services.Services.WebServiceHelper;

namespace RALNONO.Common.Data.Services.Services {
    public partial class ReaderWebService : BaseWebService<Reader>, IReaderWebService {
        #region Private Methods
        /// <summary>
        /// Acts only on a single-reader save and expects both lists to be non-empty, since First()
        /// is called on each. Example: old sites {A, B} and new sites {B} give removedAll {A}, so
        /// the trigger fires with both site lists and the reader UID, and the two cleanup calls
        /// receive {A}.
        /// </summary>
        private void ManageReadersForSitesSharing(List<Reader> readers, List<Reader> oldReaders)
        {
            // Returns when several readers are saved or when the stored reader had no sites,
            // because then no site can have been removed.
            if (readers.Count > 1 || oldReaders.First().Sites.NotAny()) return;

            var uidReader = readers.First();

            var newSitesUids = uidReader.Sites.Select(p => p.UID).ToList();
            var oldSitesUids = oldReaders.First().Sites.Select(p => p.UID).ToList();

            // Only sites present before and missing now count; adding sites alone never fires the
            // unshare trigger.
            var removedAll = oldSitesUids.Except(newSitesUids).ToList();

            if (removedAll.Any())
            {
                _unShareReaderTrigger.Fire(new RxTriggers.SignalR.Common.Entities.TriggerData { Data = new CTT.ShareTriggerData.ShareTriggerData { NewSiteUIDs = newSitesUids, OldSiteUIDs = oldSitesUids, UID = uidReader.UID } });
                RemoveReaderFromAccessGroupsAfterUnshare(uidReader.UID, removedAll);
                RemoveScheduledReadersAfterUnshare(uidReader.UID, removedAll);
            }
        }

        private void RemoveReaderFromAccessGroupsAfterUnshare(Guid readerUID, List<Guid> removedSites)
        {

        }
        private void RemoveScheduledReadersAfterUnshare(Guid readerUID, List<Guid> oldSiteUIDs)
        {

        }

        /// <summary>
        /// Builds a new list in the original order, holding only readers that pass the output
        /// check. Each failing reader gets an EntityExistsInWeeklyProgram error, with its name as
        /// the message parameter, and is left out.
        /// </summary>
        private List<Reader> CheckOutputsForReaders(List<Reader> allowedReaders, ServiceResponse response)
        {
            var allowedReadersToReturn = new List<Reader>();
            foreach (var allowedReader in allowedReaders)
            {
                if (!ReaderValidator.CheckReaderOutputsValidity(allowedReader))
                {
                    response.Add(new ErrorData { ErrorType = ErrorType.EntityExistsInWeeklyProgram, Message = "AWeeklyProgramIsAttachedToThisOutputTherforeUsingThisOutputIsNotAllowedFor_0_", ErrorParams = new[] { allowedReader.Name }, SenderType = typeof(Reader).AssemblyQualifiedName, SenderUid = allowedReader.UID });
                    continue;
                }

                allowedReadersToReturn.Add(allowedReader);
            }
            return allowedReadersToReturn;
        }

        /// <summary>
        /// Walks the readers once and sorts each into one of three cases: a master with a slave, a
        /// plain reader whose old slave must go, or a slave whose master must be loaded. New slaves
        /// are appended to slaves, and old slaves are marked deleted and appended to
        /// readersToDelete. Returns the serial number of the last deleted biometric slave that
        /// holds data, or an empty string if there is none.
        /// </summary>
        private string ManageSlavesFromMasters(List<Reader> allowedReaders, ServiceResponse response, List<Reader> slaves, List<Reader> existingSlaves, List<Reader> readersToDelete)
        {
            var oldSerialNumber = string.Empty;
            // Iterates over a snapshot because allowedReaders grows inside the loop; readers
            // appended during the loop are not visited.
            var allowedReadersArray = allowedReaders.ToArray();

            for (var i = 0; i < allowedReadersArray.Length; i++)
            {
                var reader = allowedReadersArray[i];

                if (reader.HasSlavedReader)
                {
                    var slave = GetSlaveReaderIfNameIsValid(reader, response);

                    // A master with no returned slave is skipped and adds nothing to slaves.
                    if (slave == null) continue;

                    slave.Name = reader.SlaveName;

                    // Contains prevents the same reader from being listed twice when the slave was
                    // already among the readers being saved.
                    if (!allowedReaders.Contains(slave))
                        allowedReaders.Add(slave);

                    slaves.Add(slave);

                    continue;
                }

                if (!reader.IsSlaveReader)
                {
                    // The slave slot is the master's number plus two on the same controller, so a
                    // reader numbered 1 looks for an old slave numbered 3.
                    var existingSlave = existingSlaves.FirstOrDefault(p => p.ControllerUID == reader.ControllerUID && p.Number == reader.Number + 2);
                    // IgnoreSlave keeps an existing slave in place even though this reader no
                    // longer declares one.
                    if (existingSlave != null && !reader.IgnoreSlave)
                    {
                        _logger.Debug("Deleting Old Slave reader <" + existingSlave.Name + "> From Database");

                        // Keeps the serial number so the caller can act on the removed biometric
                        // device; if several are deleted, the last one wins.
                        if (existingSlave.IsBioReader && existingSlave.BioDevReader != null && !existingSlave.BioDevReader.NoData)
                            oldSerialNumber = existingSlave.BioDevReader.SerialNumber;

                        existingSlave.MarkAsDeleted();
                        readersToDelete.Add(existingSlave);
                    }

                    continue;
                }

                if (reader.IsSlaveReader)
                {
                    // Looks for the master two numbers below, so a slave numbered 4 finds the
                    // master numbered 2, and loads its card format as well.
                    var master = _repository.Query(r => r.ControllerUID == reader.ControllerUID && r.Number == reader.Number - 2
                        , Reader.CardFormatName).FirstOrDefault();
                    if (master != null)
                    {
                        // Copies the slave's name onto the master so both records agree when they
                        // are saved together.
                        master.SlaveName = reader.Name;
                        if (!allowedReaders.Contains(master))
                            allowedReaders.Add(master);
                    }
                    continue;
                }
            }
            return oldSerialNumber;
        }

        /// <summary>
        /// Method which deletes one reader
        /// </summary>
        /// <param name="reader">reader object to delete</param>
        /// <returns>ServiceResponse</returns>
        public ServiceResponse DeleteOneReader(Reader reader)
        {
            // Response is read once, and that same object is returned on every path.
            var response = Response;

            if (reader.IsSlaveReader)
            {
                return response;
            }

            if (reader.HasSlavedReader)
            {
                return response;
            }

            return response;
        }

        /// <summary>
        ///     Method that updates readers
        /// </summary>
        /// <param name="reader">UI passes for update one reader</param>
        /// <param name="forceDownload">it is sent that is forced to be executed, power is putted back and wants it to keep operating</param>
        /// <param name="propagateReaderTechnology">Reader technology propagation status</param>
        /// <returns>ServiceResponse object.</returns>
        public ServiceResponse UpdateReaderWithTask(Reader reader, bool forceDownload, bool propagateReaderTechnology)
        {
            var response = new ServiceResponse();

            // The response is prepared before validation, so even a rejected call returns a
            // response set up with the save messages.
            WSH.PrepareServiceResponse(response, new List<Reader> { reader }, "SaveReader_0_", "Save_0_Readers");

            // A null reader, or one missing its card format or either security level, is logged
            // and returned without further work.
            if (reader == null || reader.CardFormat == null || reader.SecurityLevel1 == null || reader.SecurityLevel2 == null)
            {
                _logger.Error("Illegal reader update");
                return response;
            }

            var controllerUID = reader.ControllerUID;
            using (var crr = _repositoryFactory.CreateControllerRepository())
            {
                // First() throws if no controller with the reader's ControllerUID exists.
                var isLift = crr.Query(p => controllerUID == p.UID).First().IsLift;
            }

            return response;
        }
        #endregion

        #region Helper Methods

        /// <summary>
        /// Returns the access group UIDs of every unit that references one of the readers; a group
        /// appears once per matching unit. For empty input no repository is opened and an empty
        /// list comes back.
        /// </summary>
        private List<Guid> GetAccessGroupUIDsFromReaders(IList<Guid> someReaderUIDs)
        {
            var accessGroupUnitUids = new List<Guid>();
            if (someReaderUIDs.Any())
                using (var agur = _repositoryFactory.CreateAccessGroupUnitRepository())
                    accessGroupUnitUids = agur.Query(p => someReaderUIDs.Contains(p.ReaderUID)).Select(q => q.AccessGroupUID).ToList();

            return accessGroupUnitUids;
        }

        /// <summary>
        /// Returns an empty list unless propagateReaderTechnology is set. Otherwise it finds every
        /// reader on the controllers of the given readers. Example: saving R1 and R2 on a
        /// controller that also holds R3 and R4 returns R3 and R4, each given R1's technology type.
        /// </summary>
        private IEnumerable<Reader> ManageReadersToPropagate(IEnumerable<Reader> readers, bool propagateReaderTechnology, List<Reader> slavesToInsert)
        {
            var readersToReturn = new List<Reader>();
            if (propagateReaderTechnology)
            {
                var firstReader = readers.First();
                var controllerUIDs = readers.Select(p => p.ControllerUID).Distinct().ToList();
                var readerUIDs = _repository.Query(p => controllerUIDs.Contains(p.ControllerUID)).Select(p => p.UID).ToList();
                var technology = firstReader.TechnologyType;

                // Removes the readers being saved, which already carry the new technology, and
                // adds the slaves about to be inserted.
                readerUIDs = readerUIDs.Except(readers.Select(p => p.UID)).Union(slavesToInsert.Select(p => p.UID)).ToList();

                readersToReturn = _repository.Query(p => readerUIDs.Contains(p.UID), Reader.CardFormatName, Reader.SecurityLevel1Name, Reader.SecurityLevel2Name).ToList();
                // Slaves get the technology directly, since they are changed in memory whether or
                // not the query above found them.
                slavesToInsert.ForEach(p => p.TechnologyType = technology);
                readersToReturn.ForEach(p => p.TechnologyType = technology);

                // A barcode technology with no site code on the first reader also clears the site
                // code length and position of every returned reader's card format, though not of
                // slavesToInsert.
                if (technology == (byte)DT.ReaderTechnologyType.Barcode && firstReader.CardFormat.SiteCodeLength == 0)
                    readersToReturn.ForEach(p =>
                    {
                        p.CardFormat.SiteCodeLength = 0;
                        p.CardFormat.SiteCodePosition = 0;
                    });
            }

            return readersToReturn;
        }

        private IEnumerable<Controller> GetControllersFromReaders(IEnumerable<Reader> readers)
        {
            var controllers = GetControllersConnectedToReaders(readers).ToList();
            return controllers;
        }

        private void SendCardholderJobForDeletedOrNewReaders(IList<Reader> readers, IList<Controller> controllers, IEnumerable<Guid> accessGroupUIDs, Guid dependJobUID = default(Guid))
        {
            // With no affected access groups, no controller needs its cardholders rebuilt, so
            // nothing is sent.
            if (accessGroupUIDs == null || !accessGroupUIDs.Any()) return;

            foreach (var ctrll in controllers)
            {
                var messageToNetworksAgent = new InitCardholderJob { ControllerUID = ctrll.UID };
                // Each controller gets its own InitCardholderJob under a fresh job UID, with the
                // BuildCards action.
                WSH.ProcessJob(Guid.NewGuid(), messageToNetworksAgent, new[] { ctrll }, ActionTaskType.BuildCards, null);
            }
        }

        private Job GenerateJobChunksForCardholders(Reader reader, IEnumerable<Guid> cardholderUIDs, List<Controller> controllers, Guid dependJobUID)
        {
            // Materializes the cardholder UIDs and attaches the deleted reader and the job this
            // one depends on.
            var messageToNetworksAgent = new BuildCardholderJob { CardholderUIDs = cardholderUIDs.ToList(), Controllers = controllers, DependOn = dependJobUID, ReaderThatWasDeleted = reader };
            return messageToNetworksAgent;
        }

        private bool ValidateReaderNumber(ValidationData validationData)
        {
            // True when no other non-deleted reader on the same controller already uses this
            // number. Excluding validationData.UID lets a reader keep its own number when it is
            // saved again.
            return !_repository.Query(r => r.UpdateStatus != (byte)DT.RecordChangeType.Delete
            && r.UID != validationData.UID
            && r.ControllerUID == (Guid)validationData.CombinedValue
            && r.Number == (short)validationData.ValidatedData).Any();
        }

        /// <summary>
        /// Collects the inputs used as door alarms by the saved readers, sets their DelayType to
        /// ForInput and writes them back in one UpdateAll call. Readers without a
        /// DoorAlarmInputUID, or for which GetDoorAlarmedInput returns null, add nothing.
        /// </summary>
        private void ManageDoorAlarmInputs(IEnumerable<Reader> trueReadersToSave)
        {
            var inputUIDs = new List<Guid>();

            foreach (var reader in trueReadersToSave)
                if (reader.DoorAlarmInputUID != null)
                {
                    var doorAlarmInput = GetDoorAlarmedInput(reader.UID, reader.DoorAlarmInputUID.Value);
                    if (doorAlarmInput != null) inputUIDs.Add(doorAlarmInput.Item1);
                }

            if (inputUIDs.Any())
                using (var irepo = _repositoryFactory.CreateInputRepository())
                {
                    var inputsOfDoorAlarm = irepo.Query(i => inputUIDs.Contains(i.UID)).ToList();
                    inputsOfDoorAlarm.ForEach(i => i.DelayType = (byte)DT.DelayType.ForInput);
                    irepo.UpdateAll(inputsOfDoorAlarm);
                }
        }


        /// <summary>
        /// A reader's relay counts as enabled when its VerificationType is not None. The list is
        /// read from the repository, so it reflects the stored state and must be read before the
        /// reader's new value is saved. Enabled before and after, or disabled before and after,
        /// returns without change. Going from enabled to None calls the relay and MLAG helpers with
        /// true. Going from disabled to enabled first removes higher relays and then calls them
        /// with false.
        /// </summary>
        private void ManageElsgwReader(Reader reader)
        {
            var newRelayEnabledStatus = reader.VerificationType != (byte)DT.ReaderVerificationType.None;
            var controllerUID = reader.ControllerUID;

            var existingLiftReaderUidsBefore = _repository.Query(p => p.ControllerUID == reader.ControllerUID && p.VerificationType != (byte) DT.ReaderVerificationType.None)
                .Select(q => q.UID).ToList();

            if (existingLiftReaderUidsBefore.Contains(reader.UID))
            {
                if (newRelayEnabledStatus) return;
                ManageElsgwRelay(controllerUID, true, reader.Number);
                ManageMlagForReader(reader, true);
            }
            else
            {
                if (!newRelayEnabledStatus) return;
                DeleteAllRelaysExcept4(existingLiftReaderUidsBefore, controllerUID);
                ManageElsgwRelay(controllerUID, false, reader.Number);
                ManageMlagForReader(reader, false);
            }
        }

        private void DeleteAllRelaysExcept4(IEnumerable<Guid> existingLiftReaderUidsBefore, Guid controllerUID)
        {
            // Returns when no reader on the controller had verification enabled, so relays are
            // removed only when at least one such reader already existed.
            if (existingLiftReaderUidsBefore.NotAny()) return;

            using (var outputRepository = _repositoryFactory.CreateOutputRepository())
            {
                // Selects outputs numbered from InternalRelayNumber + 5 upward on this controller.
                var relays = outputRepository.Query(p => p.ControllerUID == controllerUID && p.Number > ELSGW.InternalRelayNumber + 4).ToList();

                if (relays.Any())
                {
                    relays.ForEach(p => p.MarkAsDeleted());
                    // Access group units that point at these relays are deleted before the relays
                    // themselves, so no unit is left referencing a removed relay.
                    using (var agur = _repositoryFactory.CreateAccessGroupUnitRepository())
                    {
                        var relayUIDs = relays.Select(p => p.UID);
                        var agus = agur.Query(p => p.RelayUID.HasValue && relayUIDs.Contains(p.RelayUID.Value)).ToList();
                        agus.ForEach(p => p.MarkAsDeleted());
                        agur.DeleteAll(agus, false);
                    }

                    outputRepository.DeleteAll(relays, false);
                }

            }
        }
        #endregion
    }
}
