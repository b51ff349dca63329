/*
 * Partial service members that change cardholders' access-group and lift-access-group lists, push
 * anti-passback levels, validate cardholders before saving, and finish card-download tasks. The
 * validation helpers each take a batch plus a ServiceResponse, append errors or warnings to that
 * response, and return the cardholders allowed to go on. The completion methods share a fixed
 * order: they release the card group operation lock and the screens held by the task, send an
 * end-of-download action, clear the per-cardholder save locks, and notify clients. Every
 * completion path releases the task's entry in _disposables in a finally block, even when an
 * exception is logged.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data;
using System.Data.Entity.Core.Objects;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using log4net;
using RALNONO.Common.Collective;
using RALNONO.Common.Collective.ActionTaskTypes;
using RALNONO.Common.Collective.Collections.Helpers;
using RALNONO.Common.Collective.Comparers;
using RALNONO.Common.Collective.ConvertTypes;
using RALNONO.Common.Collective.CustomTypes;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Helpers;
using RALNONO.Common.Collective.Helpers.TimeZones;
using RALNONO.Common.Collective.OptionClasses;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Contracts.DataContracts;
using RALNONO.Common.Contracts.EventArgs;
using RALNONO.Common.CustomTypes;
using RALNONO.Common.CustomTypes.ActionTasks;
using RALNONO.Common.CustomTypes.EffectiveDate;
using RALNONO.Common.CustomTypes.Matrix;
using RALNONO.Common.CustomTypes.Triggers;
using RALNONO.Common.CustomTypes.TriggerData;
using RALNONO.Common.Data.Services.Helpers;
using RALNONO.Common.Data.Services.Managers;
using RALNONO.Common.DataEntities;
using RALNONO.Common.Dto.WebService;
using RALNONO.Common.Entities;
using RALNONO.Common.Entities.PseudoEntities;
using RALNONO.Common.Exceptions;
using RALNONO.Common.Helpers;
using RALNONO.Common.Helpers.CommonWebServices;
using RALNONO.Common.Helpers.Currency;
using RALNONO.Common.Helpers.DirectoryMapper;
using RALNONO.Common.Helpers.EffectiveDate;
using RALNONO.Common.Helpers.UserPreference;
using RALNONO.Common.Interfaces.GalaxyBackupServices;
using RALNONO.Common.Interfaces.ImageCaptureProvider;
using RALNONO.Common.Interfaces.Matrix;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.StreamOperations;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.G6.Contracts;
using RALNONO.NetworksAgent.API.DTO;
using RALNONO.NetworksAgent.API.Interfaces;
using WcfHelper.Common;

namespace RALNONO.Common.Data.Services.Services
{
    public partial class CardholderWebService : BaseWebService<Cardholder>, ICardholderWebService
    {
        public void UpdateCardholdersLAGs(List<Guid> cardholderUIDs, string order, bool @override)
        {
            var cardholders = CardholdersRepository.Query(p => cardholderUIDs.Contains(p.UID)).ToList();
            // With override, each cardholder's lift access groups are replaced by the order string
            // as given. Otherwise the order is placed first and the cardholder's existing groups
            // follow, minus any already in the order.
            if (@override)
            {
                cardholders.ForEach(p => p.LiftAccessGroupUIDs = order);
            }
            else
            {
                foreach (var cardholder in cardholders)
                {
                    // The split needs LiftAccessGroupUIDs to be non-null. Because order.Contains
                    // tests substrings, an empty entry from a trailing ';' is always dropped,
                    // since every string contains "".
                    var lags = cardholder.LiftAccessGroupUIDs.Split(';');
                    lags = lags.Where(ag => !order.Contains(ag)).ToArray();
                    var lagsStr = string.Empty;
                    if (lags.Any())
                    {
                        lagsStr = lags.Aggregate((a, b) => a + ";" + b);
                    }

                    // Example: existing "a;b;c" and order "b;" gives remaining ["a","c"], so the
                    // joined result is "b;a;c".
                    cardholder.LiftAccessGroupUIDs = order + lagsStr;
                }
            }

            UpdateCardholders(cardholders);
        }

        public void RemoveAllAccessGroupsFromCardholders(IEnumerable<Guid> cardholderUIDs)
        {
            // The cardholders are loaded with their cards and personal details included before
            // both access-group strings are blanked and saved.
            var cardholders = CardholdersRepository.Query(p => cardholderUIDs.Contains(p.UID), Cardholder.CardsName, Cardholder.CardholderPersonalDetailName).ToList();
            cardholders.ForEach(p =>
            {
                p.AccessGroupUIDs = string.Empty;
                p.LiftAccessGroupUIDs = string.Empty;
            });
            UpdateCardholders(cardholders);
        }

        public void UseAGsInsteadOfMagForCardholders(Guid magUID, string magAccessGroupsOrder, string magLagsOrder)
        {
            CardholdersRepository.UseAGsInsteadOfMagForCardholders(magUID, magAccessGroupsOrder, magLagsOrder);
        }

        public string GetBadgeTemplateOfCardholderType(Guid cardholderTypeUID)
        {
            using (var ctRep = _repositoryFactory.CreateCardholderTypeRepository())
            {
                // When no cardholder type has this UID, the method falls through and returns
                // string.Empty rather than null.
                var cardholderType = ctRep.Query(p => cardholderTypeUID == p.UID).FirstOrDefault();
                if (cardholderType != null)
                {
                    return cardholderType.DefaultBPTemplate;
                }
            }

            return string.Empty;
        }

        public IEnumerable<Cardholder> GetMultipleCardholders(IEnumerable<Guid> uids)
        {
            var cardholders = CardholdersRepository.WhereIn(uids, Cardholder.CardholderCustomizedFieldName);
            return cardholders;
        }

        public void ClearApbLevels(IEnumerable<Guid> cardholderUIDs)
        {
            try
            {
                // A null area with reset false sends an empty level to the controllers. Any
                // failure to reach the proxy is logged as a warning and swallowed, so callers
                // never see it.
                ApbProxy.SendApbLevelToCardholders(cardholderUIDs, null, false);
            }
            catch (Exception ex)
            {
                _logger.Warn("Unable to connect to NM",ex);
            }
        }

        public List<Area> GetAllUsedApbAreas()
        {
            List<Area> areas;
            using (var areaRepo = _repositoryFactory.CreateAreaRepository())
            {
                // Only areas with a nonzero anti-passback level count as in use.
                areas = areaRepo.Query(p => p.AntipassbackLevel != 0).ToList();
            }

            return areas;
        }

        public void UpdateGapbLevelInDatabase(IEnumerable<Guid> cardholderUIDs, short level)
        {
            using (var entities = new RALNONODataEntities())
            {
                var str = string.Join("','", cardholderUIDs);
                str = "'" + str + "'";
                var query = $"UPDATE Cardholders SET ActualAntipassbackLevel = {level} WHERE UID IN (@p1)";
                var finalQuery = query.Replace("@p1", str);
                entities.ExecuteStoreCommand(finalQuery);
            }
        }

        public void SendApbLevelToCardholders(IEnumerable<Guid> cardholderUIDs, Guid areaUID, bool reset = false)
        {
            try
            {
                // As in ClearApbLevels, proxy errors are logged and not rethrown, so the caller
                // cannot tell whether the level reached the controllers.
                ApbProxy.SendApbLevelToCardholders(cardholderUIDs, areaUID, reset);
            }
            catch (Exception ex)
            {
                _logger.Warn("Unable to connect to NM",ex);
            }
        }

        /// <summary>
        ///     Checks the cardholder names.
        /// </summary>
        public IEnumerable<Cardholder> CheckCardholderNames(IEnumerable<Cardholder> cardholders, ServiceResponse response)
        {
            // Each cardholder gets at most one error, because every failed check ends with
            // continue. Only cardholders that pass all checks are returned.
            var result = new List<Cardholder>();
            foreach (var cardholder in cardholders)
            {
                if (string.IsNullOrWhiteSpace(cardholder.LastName))
                {
                    // The caption is set only for the missing-last-name error, so a response
                    // holding just duplicate errors keeps its earlier caption.
                    response.CaptionFormatString = "SavingCardholder";
                    response.Add(new ErrorData
                    {
                        SenderUid = cardholder.UID,
                        Message = "CardholderLastNameIsRequired",
                        ErrorParams = new[] { cardholder.NameWithID }
                    });
                    continue;
                }

                // When duplicate names are allowed, a clash is still rejected if the ID number
                // also matches. When they are not allowed, first and last name alone are enough to
                // reject.
                if (UsedOptionClasses.GeneralDefinitionGroup.Instance.AllowDuplicateName.Value)
                {
                    if (GetDuplicateNameCardholders(cardholder, true).Any())
                    {
                        response.Add(new ErrorData
                        {
                            SenderUid = cardholder.UID,
                            Message = "ThereIsAlreadyACardholderName_0_InTheDatabaseInsertANewCardholderNumber",
                            ErrorParams = new[] { cardholder.NameWithID }
                        });
                        continue;
                    }
                }
                else
                {
                    if (GetDuplicateNameCardholders(cardholder).Any())
                    {
                        response.Add(new ErrorData
                        {
                            SenderUid = cardholder.UID,
                            Message = "Cardholder_0_AlreadyExists_",
                            ErrorParams = new[] { cardholder.Name }
                        });
                        continue;
                    }
                }

                result.Add(cardholder);
            }

            return result;
        }

        private IEnumerable<Cardholder> GetDuplicateNameCardholders(Cardholder cardholder, bool withId = false)
        {
            // A match must be a different cardholder (its own UID is excluded) on the same owner
            // site. Names and, when withId is set, the ID number are compared case-insensitively
            // under the current culture.
            return withId
                ? CardholdersRepository.Query(
                    p => p.UID != cardholder.UID && p.OwnerSiteUID == cardholder.OwnerSiteUID && p.FirstName.Equals(cardholder.FirstName, StringComparison.CurrentCultureIgnoreCase) &&
                         p.LastName.Equals(cardholder.LastName, StringComparison.CurrentCultureIgnoreCase) && p.CardholderIdNumber.Equals(cardholder.CardholderIdNumber, StringComparison.CurrentCultureIgnoreCase))
                : CardholdersRepository.Query(p => p.UID != cardholder.UID && p.OwnerSiteUID == cardholder.OwnerSiteUID && p.FirstName.Equals(cardholder.FirstName, StringComparison.CurrentCultureIgnoreCase) &&
                                                p.LastName.Equals(cardholder.LastName, StringComparison.CurrentCultureIgnoreCase));
        }

        private IEnumerable<Cardholder> CheckCardholderPersonalWeeklyPrograms(IList<Cardholder> cardholders,ServiceResponse response)
        {
            var result = new List<Cardholder>();
            // Caches each security group by UID for this call only, so cardholders that share a
            // group trigger a single query.
            var securityGroupByMag = new Dictionary<Guid, SecurityGroup>();
            using (var repSecurityGroup = _repositoryFactory.CreateSecurityGroupRepository())
            {
                foreach (var cardholder in cardholders)
                {
                    // Cardholders without a security group, or that already have a personal weekly
                    // program, need no check and pass straight through.
                    if (!cardholder.SecurityGroupUID.HasValue || cardholder.PersonalWeeklyProgramUID.HasValue)
                    {
                        result.Add(cardholder);
                        continue;
                    }

                    var uid = cardholder.SecurityGroupUID.Value;
                    if (!securityGroupByMag.ContainsKey(uid))
                    {
                        // First throws if the security group UID has no row. The include path
                        // loads access groups and their units so HasPersonnalWeeklyProgram can be
                        // evaluated in memory.
                        var mag = repSecurityGroup.Query(p => p.UID == uid,
                                    SecurityGroup.AccessGroups_SecurityGroupsName + "." +
                                    AccessGroups_SecurityGroups.AccessGroupName + "." +
                                    AccessGroup.AccessGroupUnitsName)
                                .First();
                        securityGroupByMag.Add(uid, mag);
                    }

                    var magByUid = securityGroupByMag[uid];
                    var magContainsNPWP = magByUid.AccessGroupUnits.Any(p => p.HasPersonnalWeeklyProgram());
                    // This is only a warning: the cardholder is added to the result in both
                    // branches, so this check never filters anyone out.
                    if (magContainsNPWP)
                    {
                        response.Add(new ErrorData
                        {
                            Message = "The_Cardholder_0_Should_Have_A_Personal_WP_When_Connected_To_1_",
                            ErrorParams = new[] { cardholder.Name, magByUid.Name },
                            SenderType = cardholder.GetType().AssemblyQualifiedName,
                            SenderUid = cardholder.UID,
                            ErrorType = ErrorType.WarningResult
                        });
                        result.Add(cardholder);
                    }
                    else
                    {
                        result.Add(cardholder);
                    }
                }
            }

            return result;
        }

        private IEnumerable<Cardholder> CheckIfCardholdersAreSaving(IEnumerable<Cardholder> cardholders, ServiceResponse response)
        {
            var nonLockedCardholders = new List<Cardholder>();
            var lockedCardholders = new List<Cardholder>();
            foreach (var cardholder in cardholders)
            {
                // A cardholder whose UID is in _lockedCardholders is mid-save and is held back
                // from this batch.
                if (_lockedCardholders.ContainsKey(cardholder.UID))
                {
                    lockedCardholders.Add(cardholder);
                }
                else
                {
                    nonLockedCardholders.Add(cardholder);
                }
            }
            if (lockedCardholders.Any())
            {
                var cardholder = lockedCardholders[0];
                // A single critical error covers all locked cardholders. With one, the parameter
                // is its name; with several, the same message receives the count instead, and the
                // first locked cardholder is the sender.
                if (lockedCardholders.Count == 1)
                {
                    response.Add(new ErrorData
                    {
                        Message = "TheCardholder_0_CannotBeSavedRightNowTryLatter",
                        ErrorParams = new[] { cardholder.Name },
                        ErrorType = ErrorType.CriticalError,
                        SenderUid = cardholder.UID,
                        SenderType = AssemblyNameHelper.Cardholder
                    });
                }
                else
                {
                    response.Add(new ErrorData
                    {
                        Message = "TheCardholder_0_CannotBeSavedRightNowTryLatter",
                        ErrorParams = new[] { lockedCardholders.Count.ToString() },
                        ErrorType = ErrorType.CriticalError,
                        SenderUid = cardholder.UID,
                        SenderType = AssemblyNameHelper.Cardholder
                    });
                }
            }
            return nonLockedCardholders;
        }

        #region Complete Downloading Cards methods

        private void CompleteSimpleDownloadingCards(List<PseudoSimpleEntity> pseudoEntities, CompleteTaskTriggerData completeTaskTriggerData)
        {
            // Defaults used when ManageEndOfTaskMessage leaves the step unchanged and the task is
            // not an on-demand download.
            var taskUID = completeTaskTriggerData.TaskUID;
            var cardholders = new List<Cardholder>();
            var actionTypestep = ActionTypeStep.EndAction;
            var actionTasktype = SystemTaskProgressType.CompleteAction;

            try
            {
                _logger.Debug("Entering CompleteDownloadingCards");
                cardholders = RetrieveCardholdersFromTaskTriggerData(completeTaskTriggerData).ToList();

                // ManageEndOfTaskMessage may change the step and the progress type, the latter
                // through ref. Both are computed before the locks are released.
                actionTypestep = ManageEndOfTaskMessage(completeTaskTriggerData, actionTypestep, ref actionTasktype);

                // The group operation and the task's screens are released before the action is
                // sent, so clients are unblocked even if there are no cardholders or sending
                // fails.
                CardWebServiceHelper.UnlockCardGroupOperation();
                CardWebServiceHelper.ReleaseScreensAndSystemOperation(taskUID);

                if (cardholders.Any())
                {
                    // An on-demand download finish overrides whatever ManageEndOfTaskMessage chose
                    // with EndAction and DemandTasksCompleteAction.
                    if (completeTaskTriggerData.ProgressType == SystemTaskProgressType.DemandTasksDownloadFinish)
                    {
                        actionTypestep = ActionTypeStep.EndAction;
                        actionTasktype = SystemTaskProgressType.DemandTasksCompleteAction;
                    }

                    ActionTaskManager.SendNewAction(taskUID, cardholders, ActionTaskType.Download, actionTypestep, actionTasktype, "", null, null, null, false);
                    
                    RemoveCardholdersFromLock(cardholders);
                    SendClientCacheUpdate(cardholders, RefreshElementType.Update, true);
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
                CardWebServiceHelper.UnlockCardGroupOperation();
                CardWebServiceHelper.ReleaseScreensAndSystemOperation(taskUID);
                RemoveCardholdersFromLock(cardholders);
            }
            finally
            {
                // Runs on success and on failure, so the task's disposable entry is always
                // released once completion is attempted.
                _disposables.ReleaseIfExists(taskUID);
            }
        }

        private void CompleteDownloadingEntities(IList<PseudoSimpleEntity> pseudoEntities, CompleteTaskTriggerData completeTaskTriggerData)
        {
            var taskUID = completeTaskTriggerData.TaskUID;
            // Unlike the cardholder variants, the release happens before the try block, so it runs
            // even if setting up or sending the action throws.
            CardWebServiceHelper.UnlockCardGroupOperation();
            CardWebServiceHelper.ReleaseScreensAndSystemOperation(taskUID);

            var actionTypestep = ActionTypeStep.EndAction;
            var actionTasktype = SystemTaskProgressType.CompleteAction;
            try
            {
                // On-demand download finishes report DemandTasksCompleteAction. Every other
                // progress type keeps the CompleteAction default.
                if (completeTaskTriggerData.ProgressType == SystemTaskProgressType.DemandTasksDownloadFinish)
                {
                    actionTypestep = ActionTypeStep.EndAction;
                    actionTasktype = SystemTaskProgressType.DemandTasksCompleteAction;
                }

                ActionTaskManager.SendNewAction(taskUID,
                    pseudoEntities,
                    ActionTaskType.Download,
                    actionTypestep,
                    actionTasktype,
                    "", null, null, null, false);
            }
            catch (Exception e)
            {
                _logger.Error(e);
                CardWebServiceHelper.UnlockCardGroupOperation();
                CardWebServiceHelper.ReleaseScreensAndSystemOperation(taskUID);
            }
            finally
            {
                _disposables.ReleaseIfExists(taskUID);
            }
        }

        /// <summary>
        ///     Completes the downloading cards.
        /// </summary>
        /// <param name="cardholdersToSave">The cardholders to save.</param>
        /// <param name="completeTaskTriggerData">The complete task trigger data.</param>
        private void CompleteDownloadingCards(List<Cardholder> cardholdersToSave, CompleteTaskTriggerData completeTaskTriggerData)
        {
            var taskUID = completeTaskTriggerData.TaskUID;
            var cardholders = new List<Cardholder>();
            var actionTypestep = ActionTypeStep.EndAction;
            var actionTasktype = SystemTaskProgressType.CompleteAction;

            try
            {
                _logger.Debug("Entering CompleteDownloadingCards");
                // The cardholders to finish are re-read from the trigger data, and the locks are
                // cleared on that set. The client cache update, by contrast, uses
                // cardholdersToSave.
                cardholders = RetrieveCardholdersFromTaskTriggerData(completeTaskTriggerData).ToList();

                actionTypestep = ManageEndOfTaskMessage(completeTaskTriggerData, actionTypestep, ref actionTasktype);

                CardWebServiceHelper.UnlockCardGroupOperation();
                CardWebServiceHelper.ReleaseScreensAndSystemOperation(taskUID);

                if (cardholders.Any())
                {
                    if (completeTaskTriggerData.ProgressType == SystemTaskProgressType.DemandTasksDownloadFinish)
                    {
                        actionTypestep = ActionTypeStep.EndAction;
                        actionTasktype = SystemTaskProgressType.DemandTasksCompleteAction;
                    }

                    ActionTaskManager.SendNewAction(taskUID, cardholders, ActionTaskType.Download, actionTypestep, actionTasktype, "", null, null, null, false);
                    // Gathers the card UIDs to refresh on clients: cards still attached to the
                    // retrieved cardholders plus cards detached during the build.
                    var notDetachedCards = cardholders.SelectMany(c => c.Cards).ToList();
                    // Only BuildCardholderResult entries not flagged IgnoreJobEntries contribute
                    // detached card UIDs.
                    var detachedCardUIDs = ((IEnumerable<JobResult>)completeTaskTriggerData.Results)
                                           .Where(q => !q.IgnoreJobEntries && q is BuildCardholderResult)
                                           .Cast<BuildCardholderResult>()
                                           .SelectMany(q => q.DetachedCardUIDs)
                                           .ToList();
                    var notDetachedCardUIDs = notDetachedCards.Select(p => p.UID).ToList();
                    if (detachedCardUIDs.Any())
                    {
                        notDetachedCardUIDs.AddRange(detachedCardUIDs);
                        // Appending and then reversing puts the detached UIDs first, so they
                        // survive the later cap. Example: 150 attached and 3 detached give 153
                        // UIDs, reversed to the 3 detached followed by the attached in reverse
                        // order.
                        notDetachedCardUIDs.Reverse();
                    }

                    // Duplicates are removed and the list is capped at 100. In the example above
                    // that keeps the 3 detached cards plus 97 attached ones.
                    notDetachedCardUIDs = notDetachedCardUIDs.Distinct().Take(100).ToList();
                    if (notDetachedCardUIDs.NotAny())
                    {
                        // When no card UIDs remain, Guid.Empty is sent so the refresh call still
                        // receives a non-empty list.
                        notDetachedCardUIDs.Add(Guid.Empty);
                    }

                    WebServiceHelper.SendRefreshEntities(notDetachedCardUIDs, typeof(Card), RefreshElementType.Update);
                    RemoveCardholdersFromLock(cardholders);
                    // The cache update uses the caller's cardholdersToSave rather than the re-read
                    // list, so clients receive the objects that were being saved.
                    SendClientCacheUpdate(cardholdersToSave, RefreshElementType.Update, true);
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
                CardWebServiceHelper.UnlockCardGroupOperation();
                CardWebServiceHelper.ReleaseScreensAndSystemOperation(taskUID);
                // Undoes the save locks for whichever cardholders were retrieved before the
                // exception. If retrieval itself failed, the list is still empty and nothing is
                // removed.
                RemoveCardholdersFromLock(cardholders);
            }
            finally
            {
                _disposables.ReleaseIfExists(taskUID);
            }
        }

        #endregion
    }
}
