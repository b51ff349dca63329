/*
 * Creates readers after a chain of validation and license checks, stores them together with any
 * generated slave readers, and pushes refresh notifications to workstations and the network
 * manager; it also reacts when reader action tasks finish. In InsertReaders every check writes its
 * errors into one shared ServiceResponse and passes only the readers that survived to the next
 * check, so a bad reader is dropped while the rest of the batch goes on. GetAlwaysAgUidsToConnect
 * adds access group units to the readers before they are inserted. SpecialCompleteTask sends task
 * results down three paths: the PDB add type, entity deletion, and ordinary reader jobs with
 * biometric init results and per-reader refresh triggers. PreSendingMessageEndTask lets
 * ManageCompleteBioIFailed send the end action itself and then set SkipNormalMessaging.
 */
namespace RALNONO.Common.Data.Services.Services
{
    using RALNONO.Aspects;
    using RALNONO.Common.Attributes;
    using RALNONO.Common.Attributes.Validation;
    using RALNONO.Common.Collective.Enums;
    using static RALNONO.Common.Collective.Enums.BioEnums;
    using RALNONO.Common.Collective.Extention;
    using RALNONO.Common.Collective.Interfaces;
    using RALNONO.Common.Collective.Services;
    using RALNONO.Common.CustomTypes.TriggerData;
    using RALNONO.Common.CustomTypes.Validation;
    using RALNONO.Common.CustomTypes.Wash;
    using RALNONO.Common.Data.Services.Factories;
    using RALNONO.Common.Data.Services.Helpers;
    using RALNONO.Common.Data.Services.Managers;
    using RALNONO.Common.Data.Services.Validators;
    using RALNONO.Common.Database.Biometrics;
    using RALNONO.Common.Definitions.Enums;
    using RALNONO.Common.Entities;
    using RALNONO.Common.Extention;
    using RALNONO.Common.Interfaces.Repositories;
    using RALNONO.Common.Interfaces.Repositories.Biometrics;
    using RALNONO.Common.Interfaces.WebServices;
    using RALNONO.Common.Validation;
    using RALNONO.Common.WebServices;
    using RALNONO.Contracts.CustomService;
    using RALNONO.Licensing.Crypto;
    using RALNONO.NetworksAgent.API.DTO;
    using RALNONO.NetworksAgent.API.DTO.Biometrics;
    using RALNONO.NetworksAgent.API.DTO.Cards;
    using RxTriggers.SignalR.Common.Entities;
    using RxTriggers.SignalR.Common.Triggers;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.Data.Entity;
    using System.Diagnostics.Contracts;
    using System.Linq;
    using System.Linq.Expressions;
    using System.ServiceModel.Activation;
    using System.Threading.Tasks;
    using WcfHelper.Common;

    using log4net;

    public partial class ReaderWebService : BaseWebService<Reader>, IReaderWebService, ICompleteDeleteOperation, IRegisterService
    {
        /// <summary>
        /// Returns one ServiceResponse that holds every validation, license and exception error, so
        /// callers inspect the response instead of catching exceptions; an empty response means the
        /// batch was inserted and notifications were started.
        /// </summary>
        public ServiceResponse InsertReaders(IEnumerable<Reader> readers)
        {
            // Every validation stage below adds its ErrorData to this same instance, so errors
            // from earlier stages are kept when a later stage returns early.
            var response = new ServiceResponse();

            // Check if the list is empty
            WebServiceHelper.PrepareServiceResponse(response, readers, "SavingReader", "Create_0_Readers");

            // Slave readers are gathered during validation but inserted only after their master
            // readers have been inserted.
            List<Reader> slaveReaders = new List<Reader>();

            // Null entries are dropped here; for example {A, null, B} becomes {A, B}, and an
            // all-null or empty input gives an empty list.
            List<Reader> readersToSave = readers.Where(r => r != null).ToList();

            // Om alla readers är null, skicka tillbaka ServiceResponse direkt och stoppa funktionen.
            if (!readersToSave.Any())
            {
                // Nothing is validated or saved, and the response holds only what
                // PrepareServiceResponse put into it.
                return response;
            }

            // Check if the Names are valid
            if (IsAnyNameNotValid(readers, response))
            {
                // The name check receives the unfiltered readers sequence rather than
                // readersToSave.
                return response;
            }

            /*********
            * Validations
            * NOTE: Should be done in the cliend side, but for consistency is added here.
            * Note2: CheckSlaveReaderFeature Has to be done before CheckRelayOutputsForWP because it may change the underlying reader.
            * *******/
            try
            {
                // Each Check* stage returns the readers that passed it and records an error for
                // each reader it rejects, so the stages form a narrowing pipeline.
                IEnumerable<Reader> checkedReadersName = CheckReadersForName(readersToSave, response);

                var checkedSlavedFeatureList = CheckReadersForSlaveFeature(checkedReadersName, response).ToList();

                // Check output with weekly program assigned per Reader
                var checkedBadList = CheckRelayOutputsForWP(checkedSlavedFeatureList, response).ToList();

                // This runs before the output validity check below, so that check sees relay
                // settings already derived from each reader's toggle state.
                checkedBadList.ForEach(p => p.UpdateDoorRelaysFromToggle());

                var checkedReadersForName = new List<Reader>();

                foreach (var checkedReaderName in checkedBadList)
                {
                    // Happens when the readers have an invalid output configuration
                    if (!ReaderValidator.CheckReaderOutputsValidity(checkedReaderName))
                    {
                        // A reader with an invalid output configuration gets a Critical error that
                        // names it and is left out of the save, while the other readers continue.
                        response.Add(new ErrorData { ErrorType = ErrorType.Critical, Message = "NotSupportedAttachingOutputWithWeeklyProgramFor_0_", ErrorParams = new[] { checkedReaderName.Name }, SenderType = typeof(Reader).AssemblyQualifiedName, SenderUid = checkedReaderName.UID });
                    }
                    else
                    {
                        checkedReadersForName.Add(checkedReaderName);
                    }
                }

                // Check validations with data ann
                checkedReadersForName = checkedReadersForName.Validate(response).ToList();

                // The loop walks a copy, and only readers that survived every check so far get a
                // slave reader.
                foreach (var checkedReaderName in checkedReadersForName.ToList())
                {
                    if (checkedReaderName.HasSlavedReader)
                    {
                        // A slave reader is built only for readers that passed the output validity
                        // and annotation checks.
                        slaveReaders.Add(CreateNewSlaveReader(checkedReaderName));
                    }
                }

                // If every reader was rejected, the method returns before any license check or
                // repository write, so nothing is persisted.
                if (checkedReadersForName.NotAny())
                {
                    return response;
                }

                // Verify if always guids are allowed in controllers
                var alwaysAgUIDsToConnect = this.GetAlwaysAgUidsToConnect(checkedReadersForName);

                // Check to see if we are allowed to save biometric readers
                if (checkedReadersForName.Any(p => p.IsBioReader))
                {
                    // Only the biometric readers of this batch are counted against the bio
                    // license, and a failure rejects the whole batch.
                    var bioReaders = checkedReadersForName.Where(p => p.IsBioReader);
                    var total = bioReaders.Count();
                    var canSaveBioReaders = LocalFileLicenseProvider.CurrentProvider.CanSaveBioReaders(total);
                    if (!canSaveBioReaders)
                    {
                        // The license error is attached to the first biometric reader even though
                        // the limit applies to the batch as a whole.
                        var reader = bioReaders.First();
                        response.Add(new ErrorData
                        {
                            SenderUid = reader.UID,
                            ErrorParams = new [] { reader.Name },
                            Message = "CannotCreate_0_BecauseOfABioReaderLicenseLimitation",
                            SenderType = typeof (Reader).AssemblyQualifiedName
                        });
                        return response;
                    }
                }

                // Slave readers count toward the reader license; for example three valid readers,
                // two of them with a slaved reader, ask for room for 5.
                var canAddReaders = LocalFileLicenseProvider.CurrentProvider.CanWeAddReaders(checkedReadersForName.Count + slaveReaders.Count);

                if (!canAddReaders)
                {
                    // The batch-wide license error is reported against the first valid reader
                    // only.
                    var reader = checkedReadersForName.First();
                    response.Add(new ErrorData()
                    {
                        SenderUid = reader.UID,
                        ErrorParams = new[] { reader.Name },
                        Message = "CannotCreate_0_BecauseOfAReaderLicenseLimitation",
                        SenderType = typeof(Reader).AssemblyQualifiedName
                    });
                    return response;
                }

                // Alarm inputs and per-reader adjustments are applied to the in-memory readers so
                // they are part of what the repository inserts next.
                ManageDoorAlarmInputs(checkedReadersForName);

                checkedReadersForName.ForEach(this.ManageElsgwReader);

                // Master readers are inserted before their slave readers.
                this._repository.InsertAll(checkedReadersForName, false);

                if (slaveReaders.Any())
                {
                    this._repository.InsertAll(slaveReaders, false);
                }

                // Send Refresh to all Workstations
                var sites = checkedReadersForName.SelectMany(i => i.Sites);
                // Runs on the thread pool without being awaited, so InsertReaders returns without
                // waiting for workstation refreshes, and exceptions thrown inside the task do not
                // reach the catch block below.
                Task.Run(() => WebServiceHelper.SendUpdateToAllClients(sites, RefreshElementType.New));

                // The first reader's DontDownloadCardAfterJob flag decides for the whole batch;
                // when it is set, no access groups are passed on for download.
                List<Guid> agUidsToBeDownloadedInReader = checkedReadersForName.First().DontDownloadCardAfterJob ? new List<Guid>() : alwaysAgUIDsToConnect;

                // Send the refresh
                SendClientCacheUpdate(checkedReadersForName, RefreshElementType.New);
                SendRefreshToAlwaysMAG();

                // Listcopy for leavint the original object intact
                var checkedBadListCopyForNM = new List<Reader>(checkedReadersForName);

                // One reader with biometric data is enough to send the whole batch in PendingMode;
                // otherwise the batch goes in Normal mode.
                var isInBioMode = checkedBadListCopyForNM.Any(p => p.BioDevReader != null && !p.BioDevReader.NoData);

                SendUpdateToNM(checkedBadListCopyForNM, agUidsToBeDownloadedInReader: agUidsToBeDownloadedInReader, bioReaderInitMode: isInBioMode ? BioReaderInitMode.PendingMode : BioReaderInitMode.Normal);
            }
            catch (Exception ex)
            {
                // Any exception from validation, license checks, persistence or notification is
                // logged as a warning and turned into one generic Critical error, and the method
                // still returns the response.
                _logger.Warn("Exception into InsertReaders ", ex);
                response.Add(
                    new ErrorData
                    {
                        ErrorType = ErrorType.Critical,
                        Message =
                            "~~~Another workstation / screen prevent the server from creating the reader. Close this window without saving and try again."
                    }
                    );
            }

            return response;
        }

        #region Private Methods

        /// <summary>
        /// Returns the distinct always access groups that the network manager should connect, and
        /// as a side effect adds matching AccessGroupUnits to each reader. For example, a reader
        /// owned by site A and assigned to site B gives [AnyTimeAnyWhere, always(A), always(B)].
        /// </summary>
        private List<Guid> GetAlwaysAgUidsToConnect(List<Reader> trueReadersToSave)
        {
            // AnyTimeAnyWhere is seeded first, so the result is never empty, even for an empty
            // reader list.
            var alwaysAgUIDsToConnect = new List<Guid> { AccessGroup.AnyTimeAnyWhere };

            foreach (var reader in trueReadersToSave)
            {
                // The default AnyTimeAnyWhere unit is added only to readers that have no access
                // group units yet.
                if (reader.AccessGroupUnits.NotAny())
                {
                    reader.AccessGroupUnits.Add(new AccessGroupUnit
                    {
                        AccessGroupUID = AccessGroup.AnyTimeAnyWhere,
                        WeeklyProgramUID = WeeklyProgram.AlwaysWpGuid
                    });
                }

                // The multi-site root site is skipped here, so no owner always group is added for
                // readers owned by the root.
                if (reader.OwnerSiteUID != Collective.Constants.Guids.MultiSiteRootSiteUID)
                {
                    // Add to the list the always access group of the Owner Controller
                    var ownerAlwaysAgUid = UserHelper.GetAlwaysAgUid(reader.OwnerSiteUID);
                    // This list gets one entry per reader and per site, so duplicates are expected
                    // until the Distinct call below.
                    alwaysAgUIDsToConnect.Add(ownerAlwaysAgUid);

                    // Add the Owner Always group
                    reader.AccessGroupUnits.Add(new AccessGroupUnit
                    {
                        ReaderUID = reader.UID,
                        AccessGroupUID = ownerAlwaysAgUid,
                        WeeklyProgramUID = WeeklyProgram.AlwaysWpGuid
                    });
                }

                if (reader.Sites.Any())
                {
                    // Each assigned site adds its own always group, both to the returned list and
                    // as a unit on the reader.
                    foreach (var controllerSite in reader.Sites)
                    {
                        // Add to the list the always access group of the each site assigned
                        var siteAlwaysAgUid = UserHelper.GetAlwaysAgUid(controllerSite.UID);
                        alwaysAgUIDsToConnect.Add(siteAlwaysAgUid);

                        // Add the assigned site Always group
                        reader.AccessGroupUnits.Add(new AccessGroupUnit
                        {
                            ReaderUID = reader.UID,
                            AccessGroupUID = siteAlwaysAgUid,
                            WeeklyProgramUID = WeeklyProgram.AlwaysWpGuid
                        });
                    }
                }
            }

            // Removes duplicates from readers that share owners or sites, keeping the order in
            // which groups were first seen.
            alwaysAgUIDsToConnect = alwaysAgUIDsToConnect.Distinct().ToList();

            return alwaysAgUIDsToConnect;
        }

        /// <summary>
        /// Registers ValidateReaderNumber under the "ReaderNumberComparer" key, so a
        /// UniqueCombinationAttribute using that key applies it; it has effect only once Register
        /// has been called.
        /// </summary>
        public void Register()
        {
            UniqueCombinationAttribute.AddPredicate("ReaderNumberComparer", v => ValidateReaderNumber(v));
        }

        #endregion

        #region Triggers

        /// <summary>
        /// The base handling runs first, and then the reader-specific handling is chosen by task
        /// type.
        /// </summary>
        public override void SpecialCompleteTask(ActionTaskType type, CompleteTaskTriggerData completeTaskTriggerData)
        {
            base.SpecialCompleteTask(type, completeTaskTriggerData);

            if (type == ActionTaskType.ReaderSchindlerPdbAdd)
            {
                var actionTaskUID = completeTaskTriggerData.TaskUID;
                // Picks the first BuildListCardholderJobResult and, inside it, the first
                // cardholder result that carries a deleted reader; that reader is sent as the End
                // step of the same task.
                var listCardholderJobResult = completeTaskTriggerData.Results.FirstOrDefault(p => p is BuildListCardholderJobResult) as BuildListCardholderJobResult;
                if (listCardholderJobResult != null)
                {
                    var b = listCardholderJobResult.ChildsResults.Where(p => p is BuildCardholderResult).Cast<BuildCardholderResult>().FirstOrDefault(q => q.ReaderThatWasDeleted != null);
                    if (b != null)
                        ActionTaskManager.SendNewAction(actionTaskUID, new List<Reader> { b.ReaderThatWasDeleted }, type, ActionTypeStep.End);
                    else
                        _logger.Error("Missing information in SpecialCompleteTask");
                }
                else
                    _logger.Error("Missing information in SpecialCompleteTask");
            }
            else
            {
                // Assumes Results is not empty, because First throws on an empty sequence; the job
                // entries hold the UIDs of the readers the task touched.
                var jobEntriesList = completeTaskTriggerData.Results.First().JobEntries.ToList();
                // Loads the touched readers from the repository, so later steps use stored state
                // rather than the trigger payload.
                var trans = GetEntitiesFromUIDs(jobEntriesList).ToList();

                if (type == ActionTaskType.DeleteEntities)
                {
                    // This handles the case where a reader get deleted: Case 2: User made change -> Case 1: ServerGetsStatusUpdate
                    this.CompleteDeleteOperation(completeTaskTriggerData, jobEntriesList, WcfWorkstationName);
                }
                else
                {
                    // The `as` cast yields null when the first result is not a ReaderJobResult,
                    // and the next line reads from it, so this branch expects a ReaderJobResult
                    // first.
                    var readerJobResult = completeTaskTriggerData.Results.First() as ReaderJobResult;

                    var refreshReaderDictionary = readerJobResult.RefreshReaderDictionary;

                    var listRefreshReaders = refreshReaderDictionary.Keys.ToList();

                    //Handles initialization of Bio Readers.
                    var bioInitReaderJobResult = readerJobResult.ChildsResults.FirstOrDefault(p => p is BioInitReaderJobResult) as BioInitReaderJobResult;
                    
                    // Any init result other than the two communication errors counts as finished,
                    // so every reader in the job leaves biometric pending mode.
                    if (bioInitReaderJobResult != null
                            && bioInitReaderJobResult.ErrorCode != BioErrorCode.CommunicationErrorContinuing
                                && bioInitReaderJobResult.ErrorCode != BioErrorCode.CommunicationErrorTermination)
                    {
                        foreach (var reader in trans)
                        {
                            BiometricJobHelper.SetReaderPending(reader.UID, BioReaderPendingType.NotInPendingMode);
                        }
                    }
                    // On a communication error only the first touched reader is checked, and a
                    // message is fired only if its stored biometric status is ConnectionError.
                    if (bioInitReaderJobResult != null
                            && (bioInitReaderJobResult.ErrorCode == BioErrorCode.CommunicationErrorContinuing
                                || bioInitReaderJobResult.ErrorCode == BioErrorCode.CommunicationErrorTermination))
                    {
                        var reader = trans.First();
                        // check if a biometric reader
                        using (var repo = _repositoryFactory.CreateBioDevReaderRepository())
                        {
                            // Returns null when the reader has no biometric device row, and then
                            // no message is sent.
                            var readerEntity = repo.Query(p => p.UID == reader.UID).FirstOrDefault();
                            if (readerEntity != null && readerEntity.StatusType == BioReaderStatusType.ConnectionError)
                            {
                                var relatedUIDs = new List<string>();
                                relatedUIDs.Add(reader.OwnerSiteUID.ToString());
                                var sites = reader.Sites;
                                // Union removes duplicates between the owner site and the assigned
                                // sites; a null Sites collection counts as no extra sites.
                                relatedUIDs = relatedUIDs.Union(sites?.Select(s => s.UID.ToString()) ?? Enumerable.Empty<string>()).ToList();
                                _serviceResponseTrigger.Fire(
                                    new TriggerData
                                    {
                                        Data = new ServiceResponse() {CaptionFormatString = "BiometricReader", ErrorMessages = new List<ErrorData> {new ErrorData() {Message = "ThereWasAProblemWhileAccessingTheBiometricReader_0__GoToTheDiagnosticScreen_AndPressInitializeOnThe_0_ReaderPart", ErrorParams = new[] {reader.Name} } }},
                                        RelatedUIDs = relatedUIDs
                                    }
                                );
                            }
                        }
                    }

                    // Readers missing from RefreshReaderDictionary get no specific refresh; each
                    // listed UID gets its own unawaited task that fires the trigger for this
                    // workstation.
                    if (listRefreshReaders.Any())
                    {
                        // Only for the ones that are in the dictionary, else don't perform the refresh
                        listRefreshReaders.ForEach(p => Task.Run(
                        () =>
                        {
                            {
                                _specificRefreshTrigger.Fire(
                                    new TriggerData
                                    {
                                        Data = new SpecificRefreshTriggerData
                                        {
                                            WorstationName = WcfWorkstationName,
                                            EntityTypeName = typeof(Reader).AssemblyQualifiedName,
                                            EntityUID = p,
                                        }
                                    });
                            }
                        }
                            )
                        );
                    }
                }

                // Handle the OWS-11337 case
                ControllerWebServiceHelper.SendRefreshToControllersOfEntities(trans);
            }
        }

        //OWS-8994
        protected override void PreSendingMessageEndTask(ActionTaskType type, CompleteTaskTriggerData completeTaskTriggerData, IEnumerable<Reader> entities, ref ActionTypeStep endOfAction)
        {
            // Check if we have errors into JobResult and then send them
            ManageCompleteBioIFailed(type, completeTaskTriggerData);
        }


        /// <summary>
        /// OWS-10255: The Error Messages that reaches the BeforeVerification phase should be shown as Warning messages
        /// instead of Critical, as they will not be blocking errors.
        /// </summary>
        private void ManageCompleteBioIFailed(ActionTaskType type, CompleteTaskTriggerData completeTaskTriggerData)
        {
            // Uses the first ReaderJobResult among the results and ignores results of other types.
            var readerJobResult = completeTaskTriggerData.Results.Where(p => p is ReaderJobResult)
                .Cast<ReaderJobResult>().FirstOrDefault();

            // Fatal results, whether their own or inherited from an ancestor, are left to the
            // normal end-of-task messaging.
            if (readerJobResult == null || readerJobResult.HasFatalAncestor || readerJobResult.IsFatalError)
            {
                return;
            }

            if (readerJobResult.BioReaderErrorCodes.NotAny())
            {
                return;
            }

            // Goes on only if at least one code is neither OK nor Empty; for example {OK, Empty}
            // returns here, while {OK, some error} sends the action.
            if (!readerJobResult.BioReaderErrorCodes.Any(
                p => p.Value != BioErrorCode.OK && p.Value != BioErrorCode.Empty))
            {
                return;
            }

            // The entities are reloaded from the job entries so the End action reports the readers
            // the job actually processed.
            var entities = GetEntitiesFromUIDs(readerJobResult.JobEntries);

            var actionTaskUID = completeTaskTriggerData.TaskUID;

            var detailInfo = GetDetailData(type, completeTaskTriggerData);

            // The End step is sent here with TaskCompleted status, and the detail data carries the
            // biometric errors.
            ActionTaskManager.SendNewAction(
                actionTaskUID,
                entities,
                type,
                ActionTypeStep.End,
                SystemTaskProgressType.TaskCompleted, // Changing from CompleteWithErrors to TaskCompleted because in the GUI is perceived as redundant, and related to OWS-11483
                completeTaskTriggerData.AdditionalParameter1,
                detailInfo,
                completeTaskTriggerData.DetailInfo
            );

            // OWS-9563 - Additionally all rows that may have error are handled here
            this.SkipNormalMessaging = true;
        }

        #endregion

        /// <summary>
        /// Updates the readers.
        /// </summary>
        /// <param name="readers">The readers.</param>
        /// <param name="forceDownload">if set to <c>true</c> [force download].</param>
        /// <param name="propagateReaderTechnology">if set to <c>true</c> , when passing biometric readers the driver will try to reload the finger print readers associated to the controller.</param>
        /// <returns></returns>
        public ServiceResponse UpdateReaders(IEnumerable<Reader> readers, bool forceDownload = false, bool propagateReaderTechnology = false)
        {
            // Delegate to a method that allows to handle Tasks¡
            return UpdateReadersWithTasks(readers, true, forceDownload, propagateReaderTechnology);
        }

        /// <summary>
        /// Item1 is true if any reader on the same controller has a different technology type;
        /// Item2 is true if any of those differing readers is biometric. For example, a card reader
        /// on a controller that also holds a card reader and a biometric reader of another type
        /// gives (true, true).
        /// </summary>
        public Tuple<bool, bool> NeedUpdateOtherReadersTechnology(Reader reader)
        {
            Contract.Assume(reader != null);
            Controller controller;
            List<Reader> relevantReaders;
            using (IControllersRepository repo = _repositoryFactory.CreateControllerRepository())
            {
                // The readers are loaded along with the controller, so controller.Readers can
                // still be read after the repository is disposed.
                controller = repo.Query(p => reader.ControllerUID == p.UID, Controller.ReadersName).FirstOrDefault();
                if (controller == null)
                {
                    _logger.WarnFormat("Controller not found for reader {0}", reader.Name);
                    // An unknown controller is logged and reported as (false, false), meaning no
                    // other reader needs updating.
                    return new Tuple<bool, bool>(false, false);
                }
            }            
            relevantReaders = controller.Readers.ToList();
            // The reader itself, if it is in the list, has the same technology type and so never
            // counts as different.
            var othersHaveBioReaders = relevantReaders.Any(r => r.IsBioReader && r.TechnologyType != reader.TechnologyType);            
            var someReadersAreNotOfTheSameTechnology = relevantReaders.Any(p => p.TechnologyType != reader.TechnologyType);
            return new Tuple<bool, bool>(someReadersAreNotOfTheSameTechnology, othersHaveBioReaders);
        }
        

        protected override bool CheckDownloadable(Reader newEntity, Reader oldEntity)
        {
            // Whether a changed reader has to be downloaded is decided only by
            // EntityDownloadableValidator comparing the new and old versions.
            return EntityDownloadableValidator.CheckShouldBeDownloaded(newEntity, oldEntity);
        }

        /// <summary>
        /// Gets the entities from UI ds.
        /// </summary>
        /// <param name="uids">The uids.</param>
        /// <returns>An iIEnumerable<Reader/> .</returns>
        protected override IEnumerable<Reader> GetEntitiesFromUIDs(IEnumerable<Guid> uids)
        {
            // Loads the readers with their two security levels and card format; UIDs not found are
            // skipped, and empty input gives an empty list.
            var entities = _repository.Query(p => uids.Contains(p.UID), Reader.SecurityLevel1Name, Reader.SecurityLevel2Name, Reader.CardFormatName).ToList();

            return entities;
        }

        private bool CheckNameIntoExistingReaders(string name, Guid uid, Guid ownerSiteUID)
        {
            // Names must be unique only within one owner site, and the reader's own UID is
            // excluded so an update can keep its name.
            bool res = _repository.Query(p => p.Name == name && p.UID != uid && p.OwnerSiteUID == ownerSiteUID).Any();
            return res;
        }

        private void CheckOuputWP(Reader reader, ICollection<Reader> badList, ServiceResponse response, Guid? outputUID, IOutputWebService outputService)
        {
            // An output that is not assigned (null UID) is not checked.
            if (outputUID == null) return;

            var checkedOutput = outputService.CheckOutputForWP(reader, outputUID.Value, response);
            if (!checkedOutput)
            {
                // The Contains check keeps a reader from being added twice when more than one of
                // its outputs fails the weekly program check.
                if (!badList.Contains(reader))
                    badList.Add(reader);
            }
        }
    }
}
