/*
 * Manages scheduled additional reader entries for cardholders. It inserts, updates, saves and
 * deletes them through one repository, rejects entries whose time windows overlap on the same
 * reader for the same cardholder, and keeps each cardholder's limited-scheduled-reader flag in
 * step with the active entries. Saving runs a legality check and stores entries whose cardholder
 * has no card as NotPublished. It then rewrites each edited entry as a Deleting row plus a new
 * copy and sends an action task and a client refresh. Deleting only marks rows Deleting and
 * dispatches a task, while CompleteScheduledOperation is the method here that removes rows from
 * the repository.
 */
namespace RALNONO.Common.Data.Services.Services
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.Diagnostics;
    using System.Diagnostics.Contracts;
    using System.Linq;
    using System.ServiceModel.Activation;

    using RALNONO.Common.CustomTypes.Editable;
    using RALNONO.Common.Collective.Enums;
    using RALNONO.Common.Collective.Extention;
    using RALNONO.Common.Collective.Services;
    using RALNONO.Common.CustomTypes.TriggerData;
    using RALNONO.Common.Data.Services.Managers;
    using RALNONO.Common.Entities;
    using RALNONO.Common.Enums;
    using RALNONO.Common.Extention;
    using RALNONO.Common.Interfaces.Repositories;
    using RALNONO.Common.Interfaces.WebServices;

    using log4net;

    /// <summary>
    /// Exported through MEF under its service interface, and allowed to run with ASP.NET
    /// compatibility under WCF.
    /// </summary>
    [Export(typeof(IScheduledAdditionalReaderWebService))]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class ScheduledAdditionalReaderWebService : BaseWebService<ScheduledAdditionalReader>,
                                                        IScheduledAdditionalReaderWebService
    {
        #region Fields

        /// <summary>
        /// One logger shared by every instance; it is also handed to the base class.
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(typeof(ScheduledAdditionalReaderWebService));

        /// <summary>
        /// Created once per instance, whereas card, cardholder and reader repositories are created
        /// per call inside using blocks.
        /// </summary>
        private readonly IScheduledAdditionalReaderRepository _repository;

        #endregion

        #region Constructors and Destructors

        public ScheduledAdditionalReaderWebService()
            : base(_logger)
        {
            // Uses the inherited _repositoryFactory, which is available because the base
            // constructor has already run.
            _repository = _repositoryFactory.CreateScheduledAdditionalReaderRepository();
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        ///     CARDHOLDER CAN HAVE ONLY ONE RECORD PER READER
        /// </summary>
        /// <param name="additionalReaders"></param>
        /// <returns></returns>
        public ServiceResponse InsertScheduledReaders(IEnumerable<ScheduledAdditionalReader> additionalReaders)
        {
            var response = new ServiceResponse();
            // The two strings are message keys, one per entity and one for the batch, passed to
            // the helper that fills the response.
            WebServiceHelper.PrepareServiceResponse(response,
                additionalReaders,
                "InsertingScheduledAdditionalReader_0_",
                "Inserting_0_ScheduledAdditionalReaders");

            // Returns the same response object it was given, with overlap errors added;
            // IsSuccessfullyCompleted then decides whether anything is stored.
            response = CheckLegalityOfReaders(additionalReaders.ToList(), response);

            if (response.IsSuccessfullyCompleted)
            {
                // Rows are stored only when no overlap was found, so a rejected batch leaves the
                // repository untouched.
                _repository.InsertAll(additionalReaders);

                // Runs after the insert so the flag query can see the new rows; each cardholder is
                // recomputed once because of Distinct.
                ManageCardholderStatusesForLimitedScheduled(
                    additionalReaders.Select(p => p.CardholderUID).Distinct());
            }
            else
            {
                // On rejection nothing is stored and clients are sent a cache update with
                // UndefinedAction for the submitted entries.
                WebServiceHelper.SendClientCacheUpdate(additionalReaders, RefreshElementType.UndefinedAction);
            }

            return response;
        }

        /// <summary>
        /// Callback for a schedule manager trigger; Delete is the only supported operation and any
        /// other value throws ArgumentOutOfRangeException.
        /// </summary>
        public void CompleteScheduledOperation(ScheduleManagerTriggerData scheduleManagerTriggerData)
        {
            _logger.DebugFormat("CompleteScheduledOperation - {0}", scheduleManagerTriggerData.Operation);

            // The CardholderName and ReaderName include paths load Cardholder and Reader, which
            // SetNameToEntity reads in the Delete case.
            var readers = _repository.Query(
                p => scheduleManagerTriggerData.EntityUids.Contains(p.UID),
                ScheduledAdditionalReader.CardholderName,
                ScheduledAdditionalReader.ReaderName).ToList();
            {
                switch (scheduleManagerTriggerData.Operation)
                {
                    case ScheduleManagerOperation.Delete:
                        {
                            readers.ForEach(p => p.SetNameToEntity(p.Cardholder, p.Reader));

                            // do not need to check concurrency since we are deleting

                            readers.ForEach(p => p.MarkAsDeleted());

                            // Materialised with ToList before DeleteAll, so the UID list does not
                            // depend on the entities after they are removed.
                            var cardholderUIDs = readers.Select(p => p.CardholderUID).Distinct().ToList();
                            // The cardholder flags are recomputed after the rows are removed from
                            // the repository.
                            _repository.DeleteAll(readers);

                            ManageCardholderStatusesForLimitedScheduled(cardholderUIDs);
                        }
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Unlike insert and save, this path does no overlap check; every entry is written as
        /// modified.
        /// </summary>
        public ServiceResponse UpdateScheduledReaders(
            IEnumerable<ScheduledAdditionalReader> additionalReaders,
            bool forceDownload = false)
        {
            var response = new ServiceResponse();
            WebServiceHelper.PrepareServiceResponse(response,
                additionalReaders,
                "~~~Updating the scheduled additional reader <{0}>",
                "Updating_0_ScheduledAdditionalReaders");

            // Forces a Modified state so UpdateAll writes each entry even if the client sent it as
            // unchanged.
            additionalReaders.ForEach(t => t.MarkAsModified());

            _repository.UpdateAll(additionalReaders);

            // Flags are recomputed after the update, because an edit can move an entry into or out
            // of the active statuses the flag query counts.
            ManageCardholderStatusesForLimitedScheduled(
                    additionalReaders.Select(p => p.CardholderUID).Distinct());
            return response;
        }

        /// <summary>
        ///     Delete a scheduled reader sent from client
        /// </summary>
        /// <param name="additionalReaders"></param>
        /// <returns></returns>
        public ServiceResponse DeleteScheduledReaders(IEnumerable<ScheduledAdditionalReader> additionalReaders)
        {
            // A new task UID ties the action task sent below to this delete request.
            var response = new ServiceResponse();
            var taskUID = Guid.NewGuid();
            // Reuses the array when the caller passed one, so the input is enumerated only once.
            var deletedReaders = additionalReaders as ScheduledAdditionalReader[] ?? additionalReaders.ToArray();
            var uids = deletedReaders.Select(p => p.UID).ToList();
            // Throws InvalidOperationException on empty input; only the first entry's cardholder
            // is used, so all entries are expected to share one cardholder, which
            // DeleteScheduledAdditionalReadersFromApi ensures by grouping.
            var cardholderUID = deletedReaders.First().CardholderUID;

            WebServiceHelper.PrepareServiceResponse(
                response,
                deletedReaders,
                "DeletingTheScheduledAdditionalReader_0_",
                "Deleting_0_ScheduledAdditionalReaders");

            var sendTrackerReaders = new List<ScheduledAdditionalReader>();
            // Selects the cardholder's other rows that are not already Progress, Deleting or
            // Published and are not in the delete set; they are moved to Progress and saved in the
            // same UpdateAll.
            var affectedReaders = _repository.Query(p => p.CardholderUID == cardholderUID
                                             && p.Status != (byte)ScheduledEntityStatus.Progress
                                             && p.Status != (byte)ScheduledEntityStatus.Deleting
                                             && p.Status != (byte)ScheduledEntityStatus.Published
                                             && !uids.Contains(p.UID)).ToList();
            affectedReaders.ForEach(p => p.Status = (byte)ScheduledEntityStatus.Progress);

            deletedReaders.ForEach(
                p =>
                    {
                        // Rows are not removed here, only given status Deleting and saved below.
                        p.Status = (byte)ScheduledEntityStatus.Deleting;
                        p.SetNameToEntity(p.Cardholder, p.Reader);

                        // Deep copy p object state is still tracked before ClearChangeTracker()
                        var tracked = p.Clone();

                        tracked.Unit(); // clear tracker
                        // After the tracker is cleared the clone is marked Modified so UpdateAll
                        // writes its new Deleting status.
                        tracked.MarkAsModified();
                        sendTrackerReaders.Add(tracked);
                    });

            // The UID filter in the query keeps affected rows apart from the deleted ones, so
            // Union adds no row twice.
            var allDeletedAndAffectedReaders = sendTrackerReaders.Union(affectedReaders).ToList();

            _repository.UpdateAll(allDeletedAndAffectedReaders, persistChangeState: true);
            // Audit records are written for the deleted clones only, not for the rows moved to
            // Progress.
            _repository.AuditForDelete(sendTrackerReaders);

            string cardholderName;
            using (var cardholdersRepository = _repositoryFactory.CreateCardholdersRepository())
            {
                // First throws if the cardholder row no longer exists; its name is passed to the
                // action task for display.
                var cardholder = cardholdersRepository.Query(p => p.UID == cardholderUID).First();
                cardholderName = cardholder.Name;
            }

            // The task receives the original entries (now Deleting), not the clones written to the
            // repository.
            ActionTaskManager.SendNewAction(
                taskUID,
                deletedReaders,
                ActionTaskType.DeleteExpirableEntities,
                ActionTypeStep.Send,
                SystemTaskProgressType.Preprocessing,
                cardholderName);

            return response;
        }

        /// <summary>
        ///     Save a scheduled reader sent from client
        /// </summary>
        /// <param name="additionalReaders"></param>
        /// <returns></returns>
        public ServiceResponse SaveScheduledReaders(
            IEnumerable<ScheduledAdditionalReader> additionalReaders,
            bool forceDownload = false)
        {
            var response = new ServiceResponse();

            // Reuses the list if one was passed, avoiding a second enumeration of the input.
            var scheduledReaders = additionalReaders as IList<ScheduledAdditionalReader> ?? additionalReaders.ToList();
            WebServiceHelper.PrepareServiceResponse(response,
                scheduledReaders,
                "SavingTheScheduledAdditionalReader_0_",
                "Saving_0_ScheduledAdditionalReaders");

            // The return value is not needed because the same response object is filled in place.
            CheckLegalityOfReaders(scheduledReaders.ToList(), response);
            _logger.InfoFormat("### additionalReaders = {0}", scheduledReaders.Count());

            // Any overlap error skips all persistence and the task; the response is returned with
            // those errors.
            if (response.IsSuccessfullyCompleted)
            {
                var taskUID = Guid.NewGuid();
                var actionTaskType = ActionTaskType.UpdateScheduledAdditionalReader;

                // we consider only edit in this Use-case
                var editableReaders = scheduledReaders.Where(p => p.Status != (byte)ScheduledEntityStatus.Deleting);
                // Entries of cardholders without any card are stored as NotPublished inside this
                // call and left out; only entries of cardholders with cards continue.
                var readers = PrepareScheduledAndGetOnlyConnectedToCards(editableReaders).ToList();
                // When no entry is left, for example when no cardholder in the batch has a card,
                // each editable entry gets a Conflict error and no action task is sent.
                if (!readers.Any())
                {
                    // 1. Sends all the user and card events
                    WebServiceHelper.SendRefreshEntities(readers.Select(p => p.UID).ToList(), typeof(ScheduledAdditionalReader)); 
                    // 2. update the errors on the incoming user, cancel action
                    editableReaders.ForEach(p => response.Add(new ErrorData { ErrorType = ErrorType.Conflict, SenderUid = p.UID }));
                    return response;
                }

                // update concurrency collisions warning
                readers.Where(p => p.ScheduledStatus == ScheduledEntityStatus.Warning).ForEach(p => { p.Status = (byte)ScheduledEntityStatus.Progress; });

                // for the website activity presentation
                var entity = readers.FirstOrDefault(p => p.Cardholder != null);
                // The name comes from the first entry with a loaded Cardholder; otherwise it is
                // read from the repository using the first entry's CardholderUID.
                string cardholderName;

                if (entity != null)
                {
                    cardholderName = entity.Cardholder.Name;
                }
                else
                {
                    var sample = readers.First();
                    using (var cardholdersRepository = _repositoryFactory.CreateCardholdersRepository())
                    {
                        var cardholder = cardholdersRepository.Query(p => p.UID == sample.CardholderUID).FirstOrDefault();

                        // HOUSTON WE HAVE A PROBLEM !  Reader is dangling
                        if (cardholder == null)
                        {
                            // The response is returned without an error and without an action task
                            // or refresh, although NotPublished entries may already have been
                            // stored.
                            _logger.Warn("Cardholder WAS DELETED");
                            return response;
                        }

                        cardholderName = cardholder.Name;
                    }
                }

                // A forced download skips all repository writes and only sends the task with the
                // ForceUpdate type.
                if (forceDownload)
                {
                    actionTaskType = ActionTaskType.ForceUpdateScheduledAdditionalReader;
                }
                else
                {
                    // clone request object to handle inter process validations without poluting local context
                    var readersToInsert = readers.Where(p => p.ChangeTracker.State == ObjectState.Added).ToList();
                    // Entries still in the Added state go to the insert set; the counts are logged
                    // for diagnosis.
                    _logger.InfoFormat("### readersToInsert = {0}", readersToInsert.Count());
                    // Unchanged entries that are neither Deleting nor Published are forced to
                    // Modified so they are rewritten too, such as stored rows merged in by
                    // UpdateScheduledAdditionalReadersFromApi.
                    var unchanged =
                        readers.Where(
                            p =>
                            p.ChangeTracker.State == ObjectState.Unchanged && p.Status != (byte)ScheduledEntityStatus.Deleting
                            && p.Status != (byte)ScheduledEntityStatus.Published);
                    unchanged.ForEach(p => p.MarkAsModified());
                    var readersToUpdateList = readers.Where(p => p.ChangeTracker.State == ObjectState.Modified)
                        .ToList();
                    _logger.InfoFormat("### readersToUpdate = {0}", readersToUpdateList.Count());
                    // Each modified entry is marked Deleting, and GetNewEntityCopiedEntity then
                    // builds a new entity from it. Because the Select runs only at ToList, the
                    // copies are made after the status change. For example, two modified and one
                    // added entry yield two Deleting rows, two inserted copies, one inserted entry
                    // and two Conflict errors.
                    readersToUpdateList.ForEach(p => p.Status = (byte)ScheduledEntityStatus.Deleting);

                    // adds new Readers to represent errors for the merge conflicts that we found in the update process 
                    var addedUpdatedReaders =
                        readersToUpdateList
                        .Select(
                            scheduledAdditionalReader => scheduledAdditionalReader.GetNewEntityCopiedEntity())
                        .ToList();
                    _logger.InfoFormat("### addedUpdatedReaders = {0}", addedUpdatedReaders.Count());

                    // cloned in case that the Repository fails by change tracker modifications
                    var totalReadersToUpdate = readersToUpdateList.CloneEnumerableWithTracker(ObjectState.Modified).ToList();
                    var totalReadersToInsert = readersToInsert.CloneEnumerableWithTracker(ObjectState.Added).ToList();
                    _logger.InfoFormat(
                        "### totalReadersToInsert = {0}, STATUS = {1}",
                        totalReadersToInsert.Count(),
                        totalReadersToInsert.Any() ? totalReadersToInsert.First().Status.ToString() : "XXXX");
                    _logger.InfoFormat(
                        "### totalReadersToUpdate = {0} - status {1}",
                        totalReadersToUpdate.Count(),
                        totalReadersToUpdate.Any() ? totalReadersToUpdate.First().Status.ToString() : "XXXXX");
                    // Entries changed by the user are updated without persistChangeState and the
                    // rest with persistChangeState set; WasChangedByUser is then reset on the
                    // cloned list.
                    var userChanged = totalReadersToUpdate.Where(p => p.WasChangedByUser).ToList();
                    _repository.UpdateAll(userChanged);
                    _repository.UpdateAll(totalReadersToUpdate.Except(userChanged), persistChangeState: true);
                    userChanged.ForEach(p => p.WasChangedByUser = false);

                    _repository.InsertAll(totalReadersToInsert);

                    // Every inserted copy is reported as a Conflict error carrying its UID, even
                    // when the save itself succeeded.
                    _repository.InsertAll(addedUpdatedReaders, persistChangeState: true);
                    addedUpdatedReaders.ForEach(
                        p => response.Add(new ErrorData { SenderUid = p.UID, ErrorType = ErrorType.Conflict }));
                }

                // Sent for both the forced and the normal path, with the type chosen above and the
                // entries as modified in this method.
                ActionTaskManager.SendNewAction(
                    taskUID,
                    readers,
                    actionTaskType,
                    ActionTypeStep.Send,
                    SystemTaskProgressType.Preprocessing,
                    cardholderName);

                WebServiceHelper.SendRefreshEntities(readers.Select(p => p.UID).ToList(), typeof(ScheduledAdditionalReader));
            }

            return response;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Splits entries by whether their cardholder owns at least one card. Entries of
        /// cardholders without a card get names, status NotPublished and a cleared tracker, and are
        /// inserted or updated at once. The rest are returned for further processing.
        /// </summary>
        private IEnumerable<ScheduledAdditionalReader> PrepareScheduledAndGetOnlyConnectedToCards(IEnumerable<ScheduledAdditionalReader> additionalReaders)
        {
            var scheduledAdditionalReaders = additionalReaders as IList<ScheduledAdditionalReader> ??
                                         additionalReaders.ToList();
            var cardholderUIDs = scheduledAdditionalReaders.Select(p => p.CardholderUID).Distinct().ToList();

            IEnumerable<Card> cards;
            List<Guid> emptyCardholderUIDs;

            using (var cardRepository = _repositoryFactory.CreateCardRepository())
            {
                // The query runs inside the using block because the Except below enumerates it
                // before the repository is disposed.
                cards = cardRepository.Query(p => p.CardholderUID != null && cardholderUIDs.Contains(p.CardholderUID.Value));
                // Example: cardholders {A, B} with cards only for A give emptyCardholderUIDs {B}.
                emptyCardholderUIDs =
                    cardholderUIDs.Except(cards.Select(p => p.CardholderUID.Value).Distinct()).ToList();
            }

            var notConnectedReaders =
                scheduledAdditionalReaders.Where(p => emptyCardholderUIDs.Contains(p.CardholderUID)).ToList();
            notConnectedReaders.ForEach(p => p.SetNameToEntity(p.Cardholder, p.Reader));

            // to show the card (not ready) in client interface
            notConnectedReaders.ForEach(p =>
                {
                    p.Status = (byte)ScheduledEntityStatus.NotPublished;
                    p.Unit(); // clear tracker
                });

            // Entries still in the Added state are inserted and the other unconnected entries
            // updated.
            var insertedToRepo = notConnectedReaders.Where(p => p.ChangeTracker.State == ObjectState.Added).ToList();
            _repository.InsertAll(insertedToRepo);
            _repository.UpdateAll(notConnectedReaders.Except(insertedToRepo));
            // The refresh covers every input entry, connected or not.
            WebServiceHelper.SendRefreshEntities(scheduledAdditionalReaders.Select(p => p.UID).ToList(), typeof(ScheduledAdditionalReader));

            // Deferred Except; the caller's ToList evaluates it after the writes above.
            var readers = scheduledAdditionalReaders.Except(notConnectedReaders);
            return readers;
        }

        /// <summary>
        /// Loads entities for the base class by UID; the query is returned without materialisation.
        /// </summary>
        protected override IEnumerable<ScheduledAdditionalReader> GetEntitiesFromUIDs(IEnumerable<Guid> uids)
        {
            var entities = _repository.Query(p => uids.Contains(p.UID));
            return entities;
        }

        /// <summary>
        ///     Check if the time frame for the cardholder to the same reader was already entered.
        ///     If we found it, it returns an error response containing the SenderUID a the ScheduledAdditionalReader which is conflicting
        /// </summary>
        /// <param name="scheduledReaders"></param>
        /// <param name="response"></param>
        /// <returns></returns>
        public ServiceResponse CheckLegalityOfReaders(IList<ScheduledAdditionalReader> scheduledReaders, ServiceResponse response = null)
        {
            // guard condition: make sure that all cardholders are the same
            var cardholderUIDs = scheduledReaders.Select(p => p.CardholderUID).Distinct();
            // States the assumption that all entries belong to at most one cardholder; only that
            // cardholder's stored rows are compared.
            Contract.Assume(cardholderUIDs.Count() <= 1);

            if (response == null)
            {
                response = new ServiceResponse();
            }

            // Throws InvalidOperationException for an empty list, before any repository access.
            var cardholderUID = cardholderUIDs.First();
            // Entries already Published or Deleting take no part in the overlap test.
            var overlapedReaders = GetConcurrentScheduledReaders(scheduledReaders.Where(q => q.Status != (byte)ScheduledEntityStatus.Published && q.Status != (byte)ScheduledEntityStatus.Deleting).ToList(), cardholderUID);

            if (!overlapedReaders.Any())
            {
                return response;
            }

            // Ordering by SelfReaderName picks a stable entry for SenderUid; its reader is loaded
            // to get the stored reader name for the message.
            var first = overlapedReaders.OrderBy(p => p.SelfReaderName).First();
            var readersNames = overlapedReaders.Select(p => p.SelfReaderName).Distinct().ToList();

            Reader reader;
            using (var readersRepository = _repositoryFactory.CreateReaderRepository())
            {
                reader = readersRepository.Query(p => p.UID == first.ReaderUID).First();
            }

            // One distinct reader name produces the single-reader message with that name as
            // parameter; several names, such as two different doors, produce the list message with
            // all names.
            if (readersNames.Count == 1)
            {
                response.Add(new ErrorData
                {
                    Message = "CardholderDetailsCouldNotBeSavedBecauseTheTemporaryAccessReader_0_HasMultipleEntriesWithOverlappingScheduling_",
                    ErrorParams = new []{ reader.Name},
                    SenderUid = first.UID,
                    SenderType = typeof(ScheduledAdditionalReader).AssemblyQualifiedName
                });
            }
            else
            {
                response.Add(new ErrorData
                {
                    Message = "CardholderDetailsCouldNotBeSavedBecauseTheFollowingTemporaryAccessReadersHaveMultipleEntriesWithOverlappingScheduling_",
                    SenderUid = first.UID,
                    SenderType = typeof(ScheduledAdditionalReader).AssemblyQualifiedName,
                    EnumerationList = readersNames
                });
            }

            return response;
        }

        /// <summary>
        /// Recomputes the limited-scheduled-reader flag for the given cardholders. A cardholder
        /// should have it when at least one of its entries is neither Deleting nor Published and
        /// sits on a reader whose controller is badge-length limited. The result is compared with
        /// the current HasLimitedScheduledReader value.
        /// </summary>
        private void ManageCardholderStatusesForLimitedScheduled(IEnumerable<Guid> cardholderUIDs)
        {
            List<Cardholder> cardholders;
            using (var repoCardholders = _repositoryFactory.CreateCardholdersRepository())
            {
                cardholders = repoCardholders.Query(p => cardholderUIDs.Contains(p.UID)).ToList();
            }

            var cardholdersToModify = cardholders.Where(p => p.HasLimitedScheduledReader).ToList();
            var cardholdersToBeScheduled = _repository.Query(p => p.Status != (byte)ScheduledEntityStatus.Deleting
                                                                  && p.Status != (byte)ScheduledEntityStatus.Published
                                                                  && cardholderUIDs.Contains(p.CardholderUID)
                                                                  && p.Reader.Controller.IsBadgeLengthLimited,
                    ScheduledAdditionalReader.ReaderName+"."+Reader.ControllerName).Select(q => q.CardholderUID).Distinct().ToList();
            var cardholdersCurentlyWithFlag = cardholders.Where(p => cardholdersToBeScheduled.Contains(p.UID)).ToList();
            // Cardholders that have the flag but no qualifying entry lose it; those that qualify
            // but lack it gain it.
            var cardholdersToLose = cardholdersToModify.Except(cardholdersCurentlyWithFlag).ToList();
            var cardholdersToGain = cardholdersCurentlyWithFlag.Except(cardholdersToModify).ToList();
            // When no flag changes, no cardholder is written.
            if (!cardholdersToLose.Any() && !cardholdersToGain.Any())
            {
                return;
            }

            if (cardholdersToGain.Count != 0)
            {
                cardholdersToGain.ForEach(p => p.SetScheduledReaderLimitFlag());
            }

            if (cardholdersToLose.Count != 0)
            {
                cardholdersToLose.ForEach(p => p.ResetScheduledReaderLimitFlag());
            }

            using (var repoCardholders = _repositoryFactory.CreateCardholdersRepository())
            {
                // Only cardholders whose flag changed are written, through a fresh repository.
                repoCardholders.UpdateExtendedStatusForCardholders(cardholdersToLose.Union(cardholdersToGain));
            }
        }

        /// <summary>
        /// Returns the input entries that overlap in time with another entry on the same reader for
        /// this cardholder, each listed once.
        /// </summary>
        private IList<ScheduledAdditionalReader> GetConcurrentScheduledReaders(IList<ScheduledAdditionalReader> scheduledReaders, Guid cardholderUID)
        {
            var existingScheduledInCardholder = _repository.Query(p => p.CardholderUID == cardholderUID
                                                                       && p.Status != (byte)ScheduledEntityStatus.Deleting
                                                                       && p.Status != (byte)ScheduledEntityStatus.Published).ToList();

            // Stored active rows whose UID is in the input are replaced by the input version, so
            // edited windows are tested rather than stored ones.
            var allReaders = existingScheduledInCardholder.Where(p => !scheduledReaders.Select(q => q.UID).Contains(p.UID)).Union(scheduledReaders).OrderBy(r => r.Name);

            var concurrentReaders = new List<ScheduledAdditionalReader>();
            foreach (var readerGroup in scheduledReaders.GroupBy(p => p.ReaderUID))
            {
                var readerUID = readerGroup.Key;
                var sameReaderEntries = allReaders.Where(p => p.ReaderUID == readerUID);
                // A reader with a single entry overall cannot overlap and is skipped.
                if (sameReaderEntries.Count() == 1)
                {
                    continue;
                }

                foreach (var scheduledReader in readerGroup)
                {
                    foreach (var otherReader in sameReaderEntries)
                    {
                        // An entry in Error status on either side is never counted as an overlap.
                        if (scheduledReader.IsTimeConcurrent(otherReader)
                            && scheduledReader.Status != (byte)ScheduledEntityStatus.Error
                            && otherReader.Status != (byte)ScheduledEntityStatus.Error)
                        {
                            concurrentReaders.Add(scheduledReader);
                        }
                    }
                }
            }

            // An entry overlapping several others was added once per match; Distinct leaves one.
            concurrentReaders = concurrentReaders.Distinct().ToList();

            return concurrentReaders;
        }

        /// <summary>
        /// Marks every incoming entry Modified, then merges in the cardholder's other stored rows,
        /// with Reader loaded, so SaveScheduledReaders checks overlaps against the full set. The
        /// cardholder is taken from the first entry, and empty input throws.
        /// </summary>
        public ServiceResponse UpdateScheduledAdditionalReadersFromApi(IList<ScheduledAdditionalReader> additionalReaders, bool forceDownload = false)
        {
            additionalReaders.ForEach(r => r.ChangeTracker.State = ObjectState.Modified);

            var uids = additionalReaders.Select(t => t.UID);
            var cardholderUID = additionalReaders.First().CardholderUID;
            var existingAdditionalReaders = _repository.Query(t => !uids.Contains(t.UID) && t.CardholderUID == cardholderUID, ScheduledAdditionalReader.ReaderName).ToList();
            // Stored rows are filtered by UID, so Union never sees the same entry from both sides.
            var response = SaveScheduledReaders(existingAdditionalReaders.Union(additionalReaders).ToList(), forceDownload);
            return response;
        }

        public ServiceResponse InsertScheduledAdditionalReadersFromApi(IList<ScheduledAdditionalReader> additionalReaders, bool forceDownload = false)
        {
            // Same merge as the update API path, but incoming entries are marked Added, so
            // SaveScheduledReaders inserts them; stored rows are loaded without includes.
            additionalReaders.ForEach(r => r.ChangeTracker.State = ObjectState.Added);
            var uids = additionalReaders.Select(t => t.UID);
            var cardholderUID = additionalReaders.First().CardholderUID;
            var existingAdditionalReaders = _repository.Query(t => !uids.Contains(t.UID) && t.CardholderUID == cardholderUID).ToList();
            var response = SaveScheduledReaders(existingAdditionalReaders.Union(additionalReaders).ToList(), forceDownload);

            return response;
        }

        /// <summary>
        /// Groups entries by cardholder because DeleteScheduledReaders handles a single cardholder
        /// per call; the per-group responses are combined with the += operator, and empty input
        /// returns an empty response.
        /// </summary>
        public ServiceResponse DeleteScheduledAdditionalReadersFromApi(IList<ScheduledAdditionalReader> additionalReaders)
        {
            additionalReaders.ForEach(t => t.ChangeTracker.State = ObjectState.Modified);
            var result = new ServiceResponse();
            var group = additionalReaders.GroupBy(p => p.CardholderUID);
            foreach (var readerRs in group)
            {
                result += DeleteScheduledReaders(readerRs);
            }

            return result;
        }

        /// <summary>
        /// Returns the cardholder's entries that are neither Deleting nor Published and sit on
        /// readers visible to the current user.
        /// </summary>
        public List<ScheduledAdditionalReader> GetScheduledAdditionalReadersForCardholder(Guid cardholderUID)
        {
            // Verify if the user has the right to see this entity
            // User should only be able to get their owned AND shareds or they own

            var userSiteUIDs = UserHelper.GetSiteUIDsForUserUid(CurrentUserUid, false).ToList();
            var db = new RALNONODataEntities();

            var stamp = DateTime.Now;

            // A reader is visible when it is shared into one of the user's sites or owned by one
            // of them; Distinct removes readers reached through both routes.
            var allowedReaderUIDs = db.View_SiteReaders_OwnedByAndShareds.Where(
            p => (userSiteUIDs.Contains(p.SiteUID) && p.IsShared)
                || (userSiteUIDs.Contains(p.ReaderOwnerSiteUID))).Select(q => q.ReaderUID).Distinct().ToList();

            // Elapsed time is measured with DateTime.Now and logged for each of the two queries.
            _logger.Debug($"##After ({(DateTime.Now - stamp).TotalMilliseconds})ms got [{allowedReaderUIDs.Count}] ownedby & shared filtered readers.");
            stamp = DateTime.Now;

            var scheduledAdditionalReaderCloned = new List<ScheduledAdditionalReader>();
            var scheduledAdditionalReaders = _repository.Query(p => p.CardholderUID == cardholderUID
                                                                    && p.Status != (byte)ScheduledEntityStatus.Deleting
                                                                    && p.Status != (byte)ScheduledEntityStatus.Published
                                                                    && allowedReaderUIDs.Contains(p.ReaderUID), ScheduledAdditionalReader.CardholderName, ScheduledAdditionalReader.ReaderName, ScheduledAdditionalReader.WeeklyProgramName).ToList();
            _logger.Debug($"##After ({(DateTime.Now - stamp).TotalMilliseconds})ms got [{scheduledAdditionalReaders.Count}] matching scheduledAdditionalReaders.");

            // Each result is a clone; the Self name fields get null when the navigation property
            // was not loaded.
            scheduledAdditionalReaders.ForEach(p =>
            {
                var temp = p.Clone();
                temp.SelfReaderName = p.Reader?.Name;
                temp.SelfCardholderName = p.Cardholder?.Name;
                temp.SelfWeeklyProgramName = p.WeeklyProgram?.Name;
                temp.SetNameFromSelf();
                // Clones are returned as Unchanged; if one comes back to SaveScheduledReaders
                // unedited, that method's unchanged branch marks it Modified again.
                temp.MarkAsUnchanged();
                scheduledAdditionalReaderCloned.Add(temp);
            });

            return scheduledAdditionalReaderCloned;
        }

        #endregion
    }
}
