/*
 * Manages alarm zones, stored as InputGroup rows: loading, inserting, updating and deleting them,
 * arming and disarming them, cancelling temporary modes and acknowledging alarms. Every write goes
 * through the alarm zone repository. UpdateInputsOfAlarmZones then pushes it to the zones' inputs,
 * and WebServiceHelper broadcasts it to clients. It also becomes an action task: SendTaskAndNM
 * starts one on a background thread for zones that have inputs, and
 * ActionTaskManager.SendNewAction records one for zones that have none. When such a task finishes,
 * SpecialCompleteTask receives it and finishes the delete or recomputes the armed state, while
 * galaxy groups take a separate path through NetworkProxy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Threading.Tasks;
using RALNONO.Aspects;
using RALNONO.Common.Attributes.Validation;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes.Editable;
using RALNONO.Common.CustomTypes.TriggerData;
using RALNONO.Common.CustomTypes.TriggerData.ShareTriggerData;
using RALNONO.Common.CustomTypes.Validation;
using RALNONO.Common.Data.Services.Composition;
using RALNONO.Common.Data.Services.Helpers;
using RALNONO.Common.Data.Services.Managers;
using RALNONO.Common.Database.Helpers;
using RALNONO.Common.Entities;
using RALNONO.Common.Entities.Creators;
using RALNONO.Common.Extention;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Triggers.SharingTrigger;
using RALNONO.NetworksAgent.API.DTO;
using RALNONO.NetworksAgent.API.Monitor;
using log4net;
using RxTriggers.SignalR.Common;
using RxTriggers.SignalR.Common.Entities;
using RxTriggers.SignalR.Common.Triggers;
using WcfHelper.Common;
using AlarmZoneActionType = RALNONO.Common.Collective.Enums.AlarmZoneEnums.AlarmZoneActionType;
using ActiveAlarmForInput = RALNONO.Common.Collective.Enums.InputEnums.ActiveAlarmForInput;

namespace RALNONO.Common.Data.Services.Services
{
    /// <summary>
    /// Exported through MEF under IAlarmZoneWebService; it also implements INamesCheckable, and
    /// Register passes this instance to UniqueNameAttribute under the key UserNameComparer.
    /// </summary>
    [Export(typeof(IAlarmZoneWebService))]
    public class AlarmZoneWebService : BaseWebService<InputGroup>, IAlarmZoneWebService, RALNONO.Common.Interfaces.INamesCheckable
    {
        /// <summary>
        /// One static logger shared by all instances; it is handed to the base class and also used
        /// directly for the warnings further down.
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(typeof (AlarmZoneWebService));
        /// <summary>
        /// Created once in the constructor from the base class's repository factory and kept for
        /// the service's lifetime. Every zone query and save in this class goes through it, while
        /// other entity types get short-lived repositories inside using blocks.
        /// </summary>
        internal readonly IAlarmZoneRepository _repository;

        protected INetworkMonitor NetworkProxy
        {
            // The proxy is looked up under the key "NM" on every access rather than cached, so
            // each galaxy call fetches it afresh.
            get { return RalnonoServiceLocator.GetProxy<INetworkMonitor>("NM"); }
        }

        /// <summary>
        /// Looked up once per instance; ManageRemovedSites fires it when sites are taken away from
        /// a zone with shared sites.
        /// </summary>
        private readonly ITrigger _unShareTrigger = TriggersCenter.GetTriggerByType(typeof(ShareAlarmZoneTrigger), true);

        public AlarmZoneWebService() 
            : base(_logger)
        {
            _repository = _repositoryFactory.CreateAlarmZoneRepository();
        }

        public IEnumerable<InputGroup> GetAlarmZonesWithInputs(IEnumerable<Guid> alarmZoneUIDs)
        {
            // Returns the zones whose UID is in the list, with their Inputs_1 collection loaded;
            // an empty list gives an empty result.
            List<InputGroup> alarmZones = _repository.Query(p => alarmZoneUIDs.Contains(p.UID), InputGroup.Inputs_1Name).ToList();

            return alarmZones;
        }

        /// <summary>
        /// Resolves the administrator account by the User.AdminUser UID and sets the WCF user name
        /// and UID under the tag "REFLEX", returning that UID. First throws if the administrator
        /// row is absent.
        /// </summary>
        public Guid PrepareWcfInfoForReflex()
        {
            string userName;
            Guid uid;
            using (var rep = _repositoryFactory.CreateUserRepository())
            {
                var adminUser = rep.Query(p => p.UID == User.AdminUser).First();

                uid = adminUser.UID;
                userName = adminUser.UserName;
            }


            // Runs after the user repository is disposed, using only the two values copied out of
            // it.
            SetWcfUserNameAndUID(userName, "REFLEX", uid);
            return uid;
        }

        public List<InputGroup> GetAlarmZonesWithSharedForSite(Guid ownerSiteUID)
        {
            // UIDs of zones owned elsewhere but shared with this site.
            var sharedAzs = UserHelper.GetSharedAlarmZones(ownerSiteUID).ToList();

            // This query uses a data context created directly instead of the repository. It
            // returns zones the site owns plus the shared ones, without any related collections
            // loaded.
            var ralnonoDataEntities = new RALNONODataEntities();
            var list = ralnonoDataEntities.InputGroups.Where(p => p.OwnerSiteUID == ownerSiteUID || sharedAzs.Contains(p.UID)).ToList();

            return list;
        }

        public IEnumerable<InputGroup> GetAlarmZonesByUIDs(List<Guid> azUiDs)
        {
            // Loads, for each requested zone, its weekly program and the chain user, cardholder
            // personal detail, cardholder name. Each include path is navigation names joined with
            // dots.
            var list = _repository.Query(p => azUiDs.Contains(p.UID), 
                InputGroup.WeeklyProgramName ?? "",
                InputGroup.UserName + "." + User.CardholderPersonalDetailName + "." + CardholderPersonalDetail.CardholderName
                    );

            return list;
        }
        /// <summary>
        /// Walks from one action through its action groups, their reflexes and the reflexes' zone
        /// links to the zone UIDs. Duplicates are kept: if two groups of the action reach the same
        /// zone, its UID appears twice.
        /// </summary>
        public  IList<Guid> GetAlarmZoneUIDsFromAction(Guid actionUID)
        {
            List<Guid> alarmZones;
            using(var rep = _repositoryFactory.CreateGR_ActionRepository())
            {
                 // The include path names the same navigation chain that the SelectMany calls
                 // follow, so each step is loaded before it is read.
                 alarmZones = rep
                .Query(p => p.UID == actionUID, GR_Action.Actions_GroupsName + "." + Actions_Groups.GR_ActionsGroupName + "." +
                                                GR_ActionsGroup.GR_ReflexName + "." + GR_Reflex.AlarmZones_GlobalReflexesName + "." + AlarmZones_GlobalReflexes.InputGroupName)
                .SelectMany(u => u.Actions_Groups).SelectMany(q => q.GR_ActionsGroup.GR_Reflex).SelectMany(r => r.AlarmZones_GlobalReflexes).Select(t => t.InputGroup.UID)
                .ToList();

                return alarmZones;
            }
        }
        /// <summary>
        /// Applies one manual action to a batch of zones. It records which state to come back to,
        /// saves the zones and their inputs, and starts the matching task. CancelTemporaryOperation
        /// and ReturnToWeeklyProgram also go through here. minuteDuration and secondDuration only
        /// matter when at least one is non-zero.
        /// </summary>
        public ServiceResponse ArmDisarmAlarmZones(IEnumerable<Guid> alarmZoneUIDs, AlarmZoneActionType alarmZoneActionType, Guid userUID, short minuteDuration = 0, short secondDuration = 0)
        {
            var response = new ServiceResponse();

            // An empty list returns an empty response before any query, which lets callers pass
            // lists that may be empty.
            if (!alarmZoneUIDs.Any())
            {
                return response;
            }

            // One timestamp is shared by every zone of this call, so their LastOperationDateTime
            // values match.
            var now = DateTime.Now;
            List<InputGroup> alarmZones = _repository.Query(p => alarmZoneUIDs.Contains(p.UID),
                    InputGroup.Inputs_1Name, InputGroup.WeeklyProgramName).ToList();

            // Sets up the response message keys for one zone or many; the keys are resource names
            // used as they stand.
            WebServiceHelper.PrepareServiceResponse(response, alarmZones, 
                "ArmingDisarming_0_",
                "ArmingDisarming_0_Zones");

            // If the action needs a weekly program and any zone lacks one, the whole batch is
            // refused and nothing is saved.
            if (CheckUntilZones(alarmZones, alarmZoneActionType, response))
            {
                return response;
            }

            // With no duration given, both duration fields become 0 for None and the two duration
            // actions, and null for the rest. This keeps them non-null for the .Value reads in
            // GetTaskTypeFromArmedEntities.
            if (minuteDuration == 0 && secondDuration == 0)
            {
                short? val = null;
                if (alarmZoneActionType == AlarmZoneActionType.None ||
                    alarmZoneActionType == AlarmZoneActionType.ArmForDuration ||
                    alarmZoneActionType == AlarmZoneActionType.DisarmForDuration)
                {
                    val = 0;
                }
                alarmZones.ForEach(p => { p.ManualActionDurationMinutes = val; p.ManualActionDurationSeconds = val; });
            }
            else
            {
                // Minutes win over seconds: with 5 minutes and 30 seconds the zone stores 5 and 0,
                // and only with 0 minutes are the 30 seconds kept.
                alarmZones.ForEach(p => { p.ManualActionDurationMinutes = minuteDuration;
                    p.ManualActionDurationSeconds = minuteDuration == 0 ? secondDuration : (short)0; 
                    });
            }

            // Before the new action overwrites ManualActionType, this loop records the state to
            // restore later. WasPastConstantArm becomes true or false for a zone whose ActionType
            // is a constant mode, or null when ManualActionType is 0. WasWPArmWhenManualDefined
            // takes the weekly program's armed state at this moment.
            alarmZones.ForEach(p =>
            {
                bool isWpArmWhenManualDefined = false;
                // isWpArmWhenManualDefined stays false for a zone with no loaded weekly program.
                if (p.WeeklyProgram != null)
                {
                    isWpArmWhenManualDefined = TimeZoneHelper.IsDateDayOrNight(p.WeeklyProgram, DateTime.Now);
                }

                if (p.ActionType == AlarmZoneActionType.ArmConstantly)
                {
                    p.WasPastConstantArm = true;
                    p.WasWPArmWhenManualDefined = null;
                }
                else if (p.ActionType == AlarmZoneActionType.DisarmConstantly)
                {
                    p.WasPastConstantArm = false;
                    p.WasWPArmWhenManualDefined = null;
                }
                else if (p.ManualActionType == 0)
                {
                    // Without a weekly program only the constant flag is cleared;
                    // WasWPArmWhenManualDefined keeps its old value and a warning is logged.
                    if (!p.WeeklyProgramUID.HasValue)
                    {
                        p.WasPastConstantArm = null;
                        _logger.Warn("Return to normal + NO WP == >Activated");
                    }
                    else
                    {
                        p.WasPastConstantArm = null;
                        p.WasWPArmWhenManualDefined = isWpArmWhenManualDefined;
                    }
                }

                // For the two return actions the weekly program snapshot is taken whichever branch
                // ran above, overwriting the null set for constant modes.
                if (alarmZoneActionType == AlarmZoneActionType.ReturnToNormal || alarmZoneActionType == AlarmZoneActionType.UnknownReturnToDefault)
                {
                    p.WasWPArmWhenManualDefined = isWpArmWhenManualDefined;
                }
            });

            // The new action is written only now, after the loop above has read the old state.
            alarmZones.ForEach(p =>
            {
                p.ManualActionType = (byte)alarmZoneActionType;
                p.ManualActionUserUID = userUID;
                p.LastOperationDateTime = now;
            }
                );

            // Inputs are written before the zones are saved. Each input's IsArm is copied from its
            // zone's IsRealTimeStatusArm as it stands; this method does not recompute that value,
            // and CompleteArmOperation recomputes it when the arm task finishes.
            UpdateInputsOfAlarmZones(alarmZones);
            _repository.UpdateAll(alarmZones, false);

            // Zones with inputs go to SendTaskAndNM, whose task type comes from the new
            // ManualActionType; zones without inputs only get an Update action with the
            // SendWithNoNM step.
            var azsWithInputs = alarmZones.Where(p => p.Inputs_1.Any()).ToList();

            var azsWithNoInput = alarmZones.Except(azsWithInputs).ToList();
            if (azsWithInputs.Any())
            {
                SendTaskAndNM(azsWithInputs, AlarmZoneJobType.ArmDisarm);
            }


            if (azsWithNoInput.Any())
            {
                ActionTaskManager.SendNewAction(Guid.NewGuid(), azsWithNoInput, ActionTaskType.Update, ActionTypeStep.SendWithNoNM, SystemTaskProgressType.Default, string.Empty);
            }

            // All clients get the new zone state, whichever path the zones took.
            WebServiceHelper.SendUpdateToAllClients(alarmZones, RefreshElementType.Activate, true);

            return response;
        }

        /// <summary>
        /// Cancels a temporary mode, sending duration and return-mode zones back to their weekly
        /// program or their remembered constant mode. If any requested zone is in a constant mode,
        /// the whole call is refused with one message. An empty list leads through empty filters to
        /// an empty response.
        /// </summary>
        public ServiceResponse CancelTemporaryOperation(Guid userUID, IEnumerable<Guid> alarmZoneUIDs)
        {
            var response = new ServiceResponse();

            var alarmZones = _repository.Query(p => alarmZoneUIDs.Contains(p.UID), InputGroup.Inputs_1Name).ToList();

            WebServiceHelper.PrepareServiceResponse(response, alarmZones,
                "CancelingTemporaryOperation",
                "CancelingTemporaryOperations");


            // The casts compare the stored byte with the enum value of each constant mode.
            var stateAlarmZones = alarmZones.Where(p => p.ManualActionType == (int)AlarmZoneActionType.ArmConstantly ||
                                                        p.ManualActionType == (int)AlarmZoneActionType.DisarmConstantly).ToList();

            if (stateAlarmZones.Any())
            {
                InputGroup azExample = stateAlarmZones.First();
                string message = "_0_IsAlreadyInAConstantMode";
                string name = azExample.Name;
                // One zone gives a message with its name, and several give a message with their
                // count: three zones produce the parameter "3". The first zone is always the
                // sender.
                if (stateAlarmZones.Count() > 1)
                {
                    message = "_0_AZsAreAlreadyInAConstantMode";
                    name = stateAlarmZones.Count().ToString();
                }

                response.ErrorMessages.Add(new ErrorData
                                               {
                                                   SenderUid = azExample.UID,
                                                   SenderType = typeof (InputGroup).AssemblyQualifiedName,
                                                   Message = message,
                                                   ErrorParams =
                                                       new[] {name}
                                               });

            }
            else
            {
                var val = GetTemporaryStateAlarmZones(alarmZones);
                // Temporary zones with no remembered constant mode but with a weekly program
                // snapshot go back to the weekly program through the None action.
                var alarmZonesForCancelToRegularMode = val.Where(p => !p.WasPastConstantArm.HasValue && p.WasWPArmWhenManualDefined.HasValue).ToList();


                if (alarmZonesForCancelToRegularMode.Any())
                {
                    foreach (var alarmZone in alarmZonesForCancelToRegularMode)
                    {
                        // The loaded zones now read as mode 0. Their WasPastConstantArm is null,
                        // so the azsToArmDefault filter below still leaves them out.
                        // ArmDisarmAlarmZones queries the zones again by UID for its own save.
                        alarmZone.LastOperationDateTime = DateTime.Now;
                        alarmZone.ManualActionType = 0;
                    }

                    response += ArmDisarmAlarmZones(alarmZonesForCancelToRegularMode.Select(p => p.UID), AlarmZoneActionType.None, userUID);
                }


                // Temporary zones that remember a constant mode go back to it: true means
                // ArmConstantly and false means DisarmConstantly.
                var alarmZonesForCancelToConstMode = val.Where(p => p.WasPastConstantArm.HasValue).ToList();
                if (alarmZonesForCancelToConstMode.Any())
                {
                    var azsToArmConstantly =
                        alarmZonesForCancelToConstMode.Where(p => p.WasPastConstantArm == true).ToList();

                    if (azsToArmConstantly.Any())
                    {
                        response += ArmDisarmAlarmZones(azsToArmConstantly.Select(p => p.UID), AlarmZoneActionType.ArmConstantly, userUID);
                    }

                    var alarmZonesToDisarmConstantly =
                        alarmZonesForCancelToConstMode.Except(azsToArmConstantly).ToList();
                    if (alarmZonesToDisarmConstantly.Any())
                    {
                        response += ArmDisarmAlarmZones(alarmZonesToDisarmConstantly.Select(p => p.UID), AlarmZoneActionType.DisarmConstantly, userUID);
                    }
                }

                // Zones already in mode 0 that still remember a constant mode are also sent back
                // to it. The query is lazy and runs again at each use below.
                var azsToArmDefault = alarmZones.Where(p => p.ManualActionType == 0 && p.WasPastConstantArm != null);
                if (azsToArmDefault.Any())
                {
                    var alarmZonesToArm = azsToArmDefault.Where(p => p.WasPastConstantArm == true).ToList();

                    // Either subset may be empty; ArmDisarmAlarmZones then returns an empty
                    // response without any query.
                    response += ArmDisarmAlarmZones(alarmZonesToArm.Select(p => p.UID), AlarmZoneActionType.ArmConstantly,
                                                    userUID);

                    var alarmZonesToDisarm =
                            azsToArmDefault.Where(p => p.WasPastConstantArm == false).ToList();

                    response += ArmDisarmAlarmZones(alarmZonesToDisarm.Select(p => p.UID),
                                                        AlarmZoneActionType.DisarmConstantly, userUID);

                }
            }

            return response;
        }

        /// <summary>
        /// Reports which inputs may not be attached to a zone. CheckAllowedInputs removes
        /// conflicting inputs from alarmZone.Inputs_1 itself, so the original UIDs are captured
        /// first. Example: with inputs A, B and C, where B already belongs to another zone,
        /// FailedUidList is [B] and the passed zone is left with A and C.
        /// </summary>
        public ServiceResponse GetAllowedInputsForAlarmZone(InputGroup alarmZone)
        {
            var result = new ServiceResponse();

            var originalInputUids = alarmZone.Inputs_1.Select(p => p.UID).ToList();
            var allowedInputAlarmZones = CheckAllowedInputs(new List<InputGroup>() {alarmZone}, result);

            var allowedInputs = allowedInputAlarmZones.First().Inputs_1.ToList();
            var allowedInputUids = allowedInputs.Select(p => p.UID).ToList();
            result.FailedUidList = originalInputUids.Except(allowedInputUids).ToList();
            return result;
        }
        /// <summary>
        /// Strips from each zone's Inputs_1 every input that the store already assigns to a
        /// different zone, adding one error per affected zone. The zones are returned as they came,
        /// and none are dropped. Every input in Inputs_1 must exist in the store, since the
        /// dictionary lookup throws for an unknown UID.
        /// </summary>
        public IEnumerable<InputGroup> CheckAllowedInputs(IEnumerable<InputGroup> alarmZones, ServiceResponse response)
        {
            Type type = typeof(InputGroup);

            using (IInputRepository inputRepository = _repositoryFactory.CreateInputRepository())
            {
                foreach (var alarmZone in alarmZones)
                {
                    var uids = alarmZone.Inputs_1.Select(p => p.UID).ToList();
                    // Stored copies of the zone's inputs, keyed by UID, with their current zone
                    // loaded for the error text.
                    var oldInputDictionary = inputRepository.Query(p => uids.Contains(p.UID), Input.InputGroupName).ToDictionary(p => p.UID, q => q);

                    // An input is refused when its stored zone is set and differs from the zone
                    // the incoming input names; an input with no stored zone is accepted. The list
                    // is copied first because matching inputs are removed from Inputs_1 next.
                    var invalidInputs = alarmZone.Inputs_1.ToList().Where(
                        p => oldInputDictionary[p.UID].InputGroupUID != null &&
                        oldInputDictionary[p.UID].InputGroupUID != p.InputGroupUID).ToList();

                    if (invalidInputs.Any())
                    {
                        invalidInputs.ForEach(p => alarmZone.Inputs_1.Remove(p));
                        var invalidInput = invalidInputs.First();
                        var prefix = invalidInput.Name;
                        var suffix = alarmZone.Name;
                        string message = "TheInput_0_CannotBeAttachedTo_1_ItsAlreadyInUseBy_2_";
                        string name = oldInputDictionary[invalidInput.UID].InputGroup.Name;

                        // With several invalid inputs the first parameter becomes their count,
                        // such as "2", while the third still names the zone that owns the first
                        // one.
                        if (invalidInputs.Count > 1)
                        {
                            prefix = invalidInputs.Count.ToString();
                            message = "_0_InputsCannotBeAttachedTo_1_TheyAreAlreadyInUseByOtherAZsFirstEqual_2_";
                        }

                        response.Add(new ErrorData
                        {
                            SenderUid = alarmZone.UID,
                            SenderType = type.AssemblyQualifiedName,
                            ErrorType = ErrorType.UserFriendly,
                            Message = message,
                            ErrorParams =
                            new[] { prefix, suffix, name }
                        });

                    }
                }
            }
            return alarmZones;
        }

        

        /// <summary>
        /// Returns only the zones whose name no other zone already uses; each clashing zone is
        /// marked unchanged, reported and left out. Rows with the same UID are ignored, so a zone
        /// may keep its own name. Names are compared exactly, so case matters. Example: saving zone
        /// X as "Lobby" while Y is named "Lobby" rejects X, but saving X under its current name
        /// passes.
        /// </summary>
        public IEnumerable<InputGroup> CheckAllowedNames(IEnumerable<InputGroup> alarmZones, ServiceResponse response)
        {
            List<InputGroup> checkedList = new List<InputGroup>();

            // Loads the name and UID of every zone in one query instead of querying per zone.
            var allNames = _repository.Query(c => true).Select(p => new Tuple<string, Guid>(p.Name, p.UID)).ToList();

            var type = typeof(InputGroup).AssemblyQualifiedName;
            foreach (var alarmZone in alarmZones)
            {
                if (allNames.Any(t => t.Item1 == alarmZone.Name && t.Item2 != alarmZone.UID))
                {
                    alarmZone.MarkAsUnchanged();
                    response.Add(new ErrorData
                    {
                        SenderUid = alarmZone.UID,
                        ErrorType = ErrorType.UserFriendly,
                        SenderType = type,
                        Message = "_0_AlreadyExists",
                        ErrorParams =
                            new[] { alarmZone.Name }
                    });
                }
                else
                {
                    checkedList.Add(alarmZone);
                }
            }

            return checkedList;
        }

        /// <summary>
        /// Zones without inputs are deleted at once. Zones with inputs are handed to SendTaskAndNM,
        /// and their rows are removed later: by CompleteDeleteOperation when the delete task
        /// completes, or by ManageDeleteAlarmZoneOnNoNM through the ManageNoNm callback.
        /// </summary>
        [ServiceLogAspect(UserActionType.Delete, true, "Log_AlarmZone_Delete", null, "alarmZoneUIDs")]
        public ServiceResponse DeleteAlarmZones(IEnumerable<Guid> alarmZoneUIDs)
        {
            var response = Response;
            var alarmZones = _repository.Query(p => alarmZoneUIDs.Contains(p.UID), InputGroup.Inputs_1Name,
                InputGroup.Profiles_InputGroupsName)
                .ToList();
            // When the first loaded zone is a galaxy group, only that zone is handled, through
            // DeleteGalaxyGroup, and the call returns.
            if (alarmZones.Any() && alarmZones.First().IsGalaxy)
            {
                DeleteGalaxyGroup(alarmZones.First());
                return response;

            }


            var azsWithInputs = alarmZones.Where(p => p.Inputs_1.Any()).ToList();
            
            
            var azsToDelete = alarmZones.Except(azsWithInputs).ToList();
            if (azsToDelete.Any())
            {
                // The entities are marked deleted before DeleteAll, and the action goes out as
                // DeleteWithNoNM since these zones have no inputs.
                azsToDelete.ForEach(p => p.MarkAsDeleted());
                _repository.DeleteAll(azsToDelete, false);
                ActionTaskManager.SendNewAction(Guid.NewGuid(), azsToDelete, ActionTaskType.DeleteWithNoNM, ActionTypeStep.SendWithNoNM, SystemTaskProgressType.Default);
            }

            if (azsWithInputs.Any())
            {
                SendTaskAndNM(azsWithInputs, AlarmZoneJobType.Delete);
            }


            return response;
        }

        /// <summary>
        /// Deletes the global reflexes linked to the zones, then the zones, and merges both
        /// responses. Every reflex linked to any of the zones is deleted, including one that is
        /// also linked to other zones; IsAnyGRConnectedToOtherAZs tests for that case.
        /// </summary>
        [ServiceLogAspect(UserActionType.Delete, true, "Log_AlarmZone_Delete", null, "alarmZoneUIDs")]
        public ServiceResponse DeleteAlarmZonesWithGRs(IEnumerable<Guid> alarmZoneUIDs)
        {
            var response = Response;

            
            List<Guid> gr_list = new List<Guid>();
            using (var azgrRepository = _repositoryFactory.CreateAlarmZone_GlobalReflexRepository())
            {
                var azgrList = azgrRepository.Query(p => alarmZoneUIDs.Contains(p.AlarmZoneUID)).ToList();
                azgrList.ForEach(p => gr_list.Add(p.GlobalReflexUID));
                // Distinct keeps one UID for a reflex shared by several of the zones being
                // deleted.
                gr_list = gr_list.Distinct().ToList();
            }

            var deleteReflexService = MefServiceLocator.GetInstance<ILiteGlobalReflexWebService>();

            // The reflex response replaces the Response taken above, and the zone response is then
            // added to it.
            response = deleteReflexService.DeleteReflexes(gr_list.ToArray());
            response += DeleteAlarmZones(alarmZoneUIDs);

            return response;
        }

        /// <summary>
        /// Marks a zone as acknowledged. A missing zone, or one whose AlarmStatus is null,
        /// acknowledged, normal or restored, gets an error and nothing is saved. Otherwise its
        /// qualifying inputs are stamped and the zone is saved with the acknowledged status.
        /// </summary>
        public ServiceResponse AcknowledgeAlarmZone(Guid alarmZoneUID)
        {
            var response = new ServiceResponse();

            DateTime now = DateTime.Now;

            InputGroup alarm = _repository.Query(p => p.UID == alarmZoneUID, InputGroup.Inputs_1Name).FirstOrDefault();

            if (alarm == null)
            {
                response.ErrorMessages.Add(new ErrorData
                                               {
                                                   SenderType = typeof (InputGroup).AssemblyQualifiedName,
                                                   SenderUid = alarmZoneUID,
                                                   Message = "TheAlarmZoneWasNotFoundAndCannotBeAcknowledged"
                                               });
                return response;
            }

            if (alarm.AlarmStatus == null ||
                alarm.AlarmStatus == (int)AlarmStatusType.StatusAcknowledged ||
                alarm.AlarmStatus == (int)AlarmStatusType.StatusNormal ||
                alarm.AlarmStatus == (int)AlarmStatusType.StatusRestored)
            {
                response.ErrorMessages.Add(new ErrorData
                {
                    SenderType = typeof(InputGroup).AssemblyQualifiedName,
                    SenderUid = alarmZoneUID,
                    Message = "TheAlarmZone_0_IsNotUnderAlarmAndCannotBeAcknowledged_"
                    ,
                    ErrorParams = new[] { alarm.Name }
                });
                return response;
            }

            // Only inputs whose ActiveAlarm is NoAlarm are changed here.
            var inputs = alarm.Inputs_1.Where(p => p.ActiveAlarm == ActiveAlarmForInput.NoAlarm).ToList();
            if (inputs.Any())
            {
                var clonedInputs = new List<Input>();

                inputs.ForEach(p =>
                {
                    p.LastEventDate = now;
                    // LastEventDelayed and LastEventType are set to Acknowledged only where they
                    // already hold a value; null fields stay null.
                    if (p.LastEventDelayed.HasValue)
                    {
                        p.LastEventDelayed = Convert.ToInt32(InputEnums.LastEventDelayedForInput.Acknowledged);
                    }
                    if (p.LastEventType.HasValue)
                    {
                        p.LastEventType = Convert.ToInt32(InputEnums.LastEventTypeInput.Acknowledged);
                    }

                }
                    );
                inputs.ForEach(p => clonedInputs.Add(p.Clone<Input>(null)));
                using (var repo = _repositoryFactory.CreateInputRepository())
                {
                    // The changed input entities themselves are saved in one batch.
                    repo.UpdateAll(inputs, false);
                }

                SendClientCacheUpdate(inputs, RefreshElementType.Activate, true);
            }

            // The zone is saved as a clone carrying the new status and time, and clients receive
            // that clone. The action task is sent with the loaded entity instead.
            InputGroup clonedAlarm = alarm.Clone<InputGroup>(null);
            clonedAlarm.LastOperationDateTime = now;
            clonedAlarm.AlarmStatus = (byte)AlarmStatusType.StatusAcknowledged;
            _repository.UpdateAll(new List<InputGroup>() { clonedAlarm }, false);
            ActionTaskManager.SendNewAction(Guid.NewGuid(), new List<InputGroup>() { alarm }, ActionTaskType.AcknowledgeWithNoNM, ActionTypeStep.SendWithNoNM, SystemTaskProgressType.Default);

            SendClientCacheUpdate(new List<InputGroup>() { clonedAlarm }, RefreshElementType.Activate, true);
            return response;
        }

        /// <summary>
        /// Returns the names of all zones except the one with detectUID, so that zone's own name is
        /// not in the list.
        /// </summary>
        public List<string> GetAllNames(Guid detectUID)
        {
            var names = _repository.Query(u => u.UID != detectUID).Select(u => u.Name);
            return names.ToList();
        }

        /// <summary>
        /// Inserts new zones after three filters, each adding its errors to the response: Validate,
        /// name uniqueness, then input conflicts. The last filter removes inputs but keeps the
        /// zones. If the first remaining zone is a galaxy group, only that zone is inserted,
        /// through InsertGalaxyGroup.
        /// </summary>
        [ServiceLogAspect(UserActionType.Insert, true, "Log_AlarmZone_Insert")]
        public ServiceResponse InsertAlarmZones(IEnumerable<InputGroup> alarmZones)
        {
            var response = Response;
            var alarmZoneList = alarmZones as IList<InputGroup> ?? alarmZones.ToList();

            WebServiceHelper.PrepareServiceResponse(response, alarmZoneList,
                                                    "SavingAZ_0_",
                                                    "Saving_0_AZs");

            alarmZoneList = alarmZoneList.Validate(response).ToList();
            alarmZoneList = CheckAllowedNames(alarmZoneList, response).ToList();
            alarmZoneList = CheckAllowedInputs(alarmZoneList, response).ToList();

            if (alarmZoneList.Any())
            {
                if (alarmZoneList.First().IsGalaxy)
                {
                    InsertGalaxyGroup(alarmZoneList.First());
                    return response;
                }

                // Weekly program status must be set before the real-time status, since zones in
                // mode 0 copy IsWPStatusArm into IsRealTimeStatusArm.
                UpdateWpArmStatus(alarmZoneList);
                UpdateAlarmZoneRealTimeStatus(alarmZoneList);
                var clonedAlarmZones = new List<InputGroup>();
                // Each zone is cloned, and its sites are cloned one by one and added with change
                // tracking stopped on both the zone clone and the site clone. The zone clone is
                // then marked added as a whole.
                alarmZoneList.ForEach(p => clonedAlarmZones.Add(p.Clone(
                    (o, n) =>
                    {
                        n.StopTracking();
                        o.Sites.ForEach(s =>
                        {
                            n.StopTracking();
                            var clonedSite = s.Clone<Site>(null);
                            clonedSite.StopTracking();
                            n.Sites.Add(clonedSite);
                        });
                    }) as InputGroup));

                clonedAlarmZones.ForEach(p => p.MarkAsAdded());

                // A zone without a weekly program starts with WasPastConstantArm false, a value
                // that CancelTemporaryOperation maps to DisarmConstantly.
                clonedAlarmZones.Where(p => !p.WeeklyProgramUID.HasValue)
                    .ForEach(q => q.WasPastConstantArm = false);
                _repository.InsertAll(clonedAlarmZones, false);

                // Inputs are updated from the original zones' Inputs_1; UpdateInputsOfAlarmZones
                // reads each input's InputGroup for the armed state and weekly program.
                UpdateInputsOfAlarmZones(alarmZoneList);

                AlarmZoneHelper.Instance.UpdateAlarmZonesAlarmStatusWithInputs(alarmZoneList);

                WebServiceHelper.SendClientCacheUpdate(alarmZoneList, RefreshElementType.Activate);
                // Site updates are broadcast on a background task, so the call does not wait for
                // them. SendTaskAndNM then starts the Initialize task for the zones.
                var sites = alarmZoneList.SelectMany(i => i.Sites );
                Task.Run(() =>
                    WebServiceHelper.SendUpdateToAllClients(sites, RefreshElementType.Activate));
                
                SendTaskAndNM(alarmZoneList, AlarmZoneJobType.Insert);
            }

            return response;
        }

        /// <summary>
        /// Inserts a galaxy group. The group is saved as a clone, its inputs are set unarmed and
        /// attached to it, and profiles are added. When a galaxy controller is set, the group and
        /// its zones are sent through NetworkProxy, and the InitializeGalaxy action is recorded
        /// last.
        /// </summary>
        private void InsertGalaxyGroup(InputGroup first)
        {
            var cloned = first.Clone<InputGroup>(null);
            var clonedGroups = new List<InputGroup>() { cloned };
            _repository.InsertAll(clonedGroups, false);

            var inputs = first.Inputs_1.ToList();
            List<Input> clonedInputs = new List<Input>();
            foreach (var input in inputs)
            {
                // The original inputs are changed before cloning, so the clones carry IsArm false
                // and the group's UID.
                input.IsArm = false;
                input.InputGroupUID = first.UID;
                clonedInputs.Add(input.Clone<Input>(null));
            }

            using (var inputRepo = _repositoryFactory.CreateInputRepository())
            {
                inputRepo.UpdateAll(clonedInputs, false);
            }
            ControllerWebServiceHelper.AddProfilesToGalaxyGroup(clonedGroups);
            if (first.GalaxyControllerUID != null)
            {
                NetworkProxy.AddGalaxyGroup(first);
                NetworkProxy.UpdateZonesFromGroup(first);
            }

            WebServiceHelper.SendClientCacheUpdate(clonedInputs, RefreshElementType.Activate);
            WebServiceHelper.SendClientCacheUpdate(clonedGroups, RefreshElementType.Activate);
            var sites = clonedGroups.SelectMany(i => i.Sites);
            Task.Run(() =>
                WebServiceHelper.SendUpdateToAllClients(sites, RefreshElementType.Activate));

            ActionTaskManager.SendNewAction(Guid.NewGuid(), clonedGroups, ActionTaskType.InitializeGalaxy, ActionTypeStep.SendWithNoNM, SystemTaskProgressType.Default);

        }

        /// <summary>
        /// Tells whether any reflex linked to this zone is also linked to a different zone.
        /// Example: zone A linked to R1 and R2, with R2 also linked to zone B, gives true. With no
        /// links the UID list is empty and the result is false.
        /// </summary>
        public bool IsAnyGRConnectedToOtherAZs(Guid azUID)
        {
            var reflexUIDs = _repository.Query(a => a.UID == azUID, InputGroup.AlarmZones_GlobalReflexesName).SelectMany(p => p.AlarmZones_GlobalReflexes).Select(q => q.GlobalReflexUID).ToList();

            bool result;
            using (var alarmZone_GlobalReflexRepository = _repositoryFactory.CreateAlarmZone_GlobalReflexRepository())
            {
                result = alarmZone_GlobalReflexRepository.Query(p => reflexUIDs.Contains(p.GlobalReflexUID) && p.AlarmZoneUID != azUID).Any();
            }

            return result;
        }

        public void Register()
        {
            UniqueNameAttribute.AddRepository("UserNameComparer", this);
        }

        /// <summary>
        /// Detaches inputs from their zone: each loses its zone, weekly program and armed flag, and
        /// clients are refreshed. For a non-galaxy zone a RemoveInput task is started. An empty
        /// list returns at once. Only the first input's zone is refreshed and used for the task,
        /// and First throws when no input matches.
        /// </summary>
        public void RemoveInputsFromAlarmZone(IEnumerable<Guid> inputUIDs)
        {
            if (!inputUIDs.Any())
            {
                return;
            }

            List<Input> inputs;
            InputGroup oldAlarmZone;
            using (var inputRepository = _repositoryFactory.CreateInputRepository())
            {
                inputs = inputRepository.Query(p => inputUIDs.Contains(p.UID),
                    Input.InputGroupName).ToList();

                oldAlarmZone = inputs.First().InputGroup;

                inputs.ForEach(delegate(Input p)
                            {
                                p.Unit();
                                p.InputGroupUID = null;
                                p.WeeklyProgramUID = null;
                                p.IsArm = false;
                            });
                inputRepository.UpdateAll(inputs);

            }
            WebServiceHelper.SendRefreshEntities(inputUIDs.ToList(), typeof(Input), RefreshElementType.Activate);
            WebServiceHelper.SendClientCacheUpdate(new List<InputGroup> { oldAlarmZone }, RefreshElementType.Activate);


            // Galaxy zones get no RemoveInput task; only the store and the clients are updated.
            if (!oldAlarmZone.IsGalaxy)
            {
                SendRemoveInputTasks(inputs, oldAlarmZone);
            }

        }

        /// <summary>
        /// Sends zones back to their weekly programs. Zones with no weekly program get one error,
        /// naming the zone or giving the count. The rest go through ArmDisarmAlarmZones with None,
        /// which GetTaskTypeFromArmedEntities maps to the ReturnToWeeklyProgram task. The response
        /// keys are set only when that error is reported.
        /// </summary>
        public ServiceResponse ReturnToWeeklyProgram(Guid userUID, IEnumerable<Guid> alarmZoneUIDs)
        {
            var response = new ServiceResponse();

            var alarmZones = _repository.Query(p => alarmZoneUIDs.Contains(p.UID), InputGroup.Inputs_1Name).ToList();



            var azsWithoutWp = alarmZones.Where(p => !p.WeeklyProgramUID.HasValue).ToList();
            var azsWithWp = alarmZones.Except(azsWithoutWp).ToList();

            if (azsWithoutWp.Any())
            {
                WebServiceHelper.PrepareServiceResponse(response, alarmZones,
                                                        "ReturningAZ_0_ToItsWP",
                                                        "Returning_0_AZsToTheirWP");


                var azExample = azsWithoutWp.First();
                string message = "_0_HasNoWP";
                string name = azExample.Name;
                if (azsWithoutWp.Count() > 1)
                {
                    message = "_0_AZsHaveNoWP";
                    name = azsWithoutWp.Count().ToString();
                }

                response.ErrorMessages.Add(new ErrorData
                {
                    SenderUid = azExample.UID,
                    SenderType = typeof(InputGroup).AssemblyQualifiedName,
                    Message = message,
                    ErrorParams =
                        new[] { name }
                });

            }

            if (azsWithWp.Any())
            {
                response += ArmDisarmAlarmZones(azsWithWp.Select(p => p.UID), AlarmZoneActionType.None, userUID);
            }

            return response;
        }


        /// <summary>
        /// Finishes work when a task completes, after the base handling. Each case reads the zone
        /// UIDs from the first result's JobEntries. Delete removes the rows, Update and RemoveInput
        /// only refresh clients, and each arm or disarm type recomputes the armed state through
        /// CompleteArmOperation. Other task types get the base handling alone.
        /// </summary>
        public override void SpecialCompleteTask(ActionTaskType type, CompleteTaskTriggerData completeTaskTriggerData)
        {
            base.SpecialCompleteTask(type, completeTaskTriggerData);
            switch (type)
            {
                case ActionTaskType.Delete:
                    var uids = ((CompleteJobResultData)completeTaskTriggerData).Results.First().JobEntries.ToList();
                    CompleteDeleteOperation(uids);
                    break;
                case ActionTaskType.Update:
                case ActionTaskType.RemoveInput:
                    var uidss = ((CompleteJobResultData)completeTaskTriggerData).Results.First().JobEntries.ToList();

                    SendRefreshEntities(uidss, typeof(InputGroup), RefreshElementType.Activate, true);
                    break;
                case ActionTaskType.ArmConstantly:
                case ActionTaskType.DisarmConstantly:
                case ActionTaskType.ArmDurationMin:
                case ActionTaskType.ArmDurationSec:
                case ActionTaskType.DisarmDurationMin:
                case ActionTaskType.DisarmDurationSec:
                case ActionTaskType.ReturnToNormal:
                case ActionTaskType.UnknownReturnToDefault:
                case ActionTaskType.ReturnToWeeklyProgram:
                    CompleteArmOperation(completeTaskTriggerData);
                    break;
            }
        }


        /// <summary>
        /// Sets IsRealTimeStatusArm from the stored ManualActionType byte: 1, 2 and 3 set it true,
        /// 4, 5 and 6 set it false, 0 copies IsWPStatusArm, and any other value leaves it
        /// unchanged. Because of the copy, UpdateWpArmStatus has to run first, as each caller in
        /// this class does.
        /// </summary>
        public void UpdateAlarmZoneRealTimeStatus(IEnumerable<InputGroup> aZones)
        {
            var alarmZones = aZones.ToList();

            var duri = alarmZones.Where(p =>
                p.ManualActionType == 1 ||
                p.ManualActionType == 3 ||
                p.ManualActionType == 2
                ).ToList();
            duri.ForEach(p => p.IsRealTimeStatusArm = true);


            var dard = alarmZones.Where(p =>
                p.ManualActionType == 4 ||
                p.ManualActionType == 6 ||
                p.ManualActionType == 5
                ).ToList();
            dard.ForEach(p => p.IsRealTimeStatusArm = false);


            var ritual = alarmZones.Where(p =>
                p.ManualActionType == 0).ToList();
            ritual.ForEach(p => p.IsRealTimeStatusArm = p.IsWPStatusArm);
        }

        /// <summary>
        /// Saves zones and forces a Download task. UpdateAlarmZonesForDownload keeps only zones
        /// that have inputs in the store; if none remain, an error is reported and nothing is
        /// saved.
        /// </summary>
        [ServiceLogAspect(UserActionType.Update, true, "Log_AlarmZone_Update")]
        private ServiceResponse DownloadAlarmZones(IEnumerable<InputGroup> alarmZones)
        {
            var response = Response;
            var alarmZoneList = alarmZones as IList<InputGroup> ?? alarmZones.ToList();

            WebServiceHelper.PrepareServiceResponse(response, alarmZoneList,
                                                    "DownloadingAZ_0_",
                                                    "Downloading_0_AZs");

            alarmZoneList = UpdateAlarmZonesForDownload(alarmZoneList);

            if (!alarmZoneList.Any())
            {
                response.ErrorMessages.Add(new ErrorData
                {
                    Message = "CurrentlyThereIsNoAZToBeDownloaded",
                    SenderType = typeof(InputGroup).AssemblyQualifiedName
                });
            }
            else
            {
                _repository.UpdateAll(alarmZoneList, false);
                AlarmZoneHelper.Instance.UpdateAlarmZonesAlarmStatusWithInputs(alarmZoneList);
                SendTaskAndNM(alarmZoneList, AlarmZoneJobType.Download);
            }

            return response;
        }

        /// <summary>
        /// Prepares zones for download. It refreshes their weekly program status and lets duration
        /// zones adapt their duration to the current time. It then keeps only the zones that the
        /// store shows with at least one input. ToDictionary throws if the list holds one UID
        /// twice.
        /// </summary>
        private IList<InputGroup> UpdateAlarmZonesForDownload(IList<InputGroup> alarmZoneList)
        {
            var now = DateTime.Now;
            UpdateWpArmStatus(alarmZoneList);

            var durationAlarmZones = alarmZoneList.Where(p =>
                p.ManualActionType == (int)AlarmZoneActionType.ArmForDuration ||
                p.ManualActionType == (int)AlarmZoneActionType.DisarmForDuration).ToList();
            durationAlarmZones.ForEach(p => p.AdaptDurationTimeForDownload(now));

            var alarmZones = alarmZoneList.ToList();
            var alarmZoneDictionary = alarmZones.ToDictionary(p => p.UID, q => q);

            // Reads the UIDs of all stored zones that have any input, not only the requested ones,
            // and then intersects them with the request.
            var alarmZoneWithInputsUIDs = _repository.Query(p => p.Inputs_1.Any(), InputGroup.Inputs_1Name)
                .Select(q => q.UID).ToList();

            alarmZones = alarmZoneDictionary.Where(p => alarmZoneWithInputsUIDs.Contains(p.Key)).Select(q => q.Value).ToList();
            return alarmZones;
        }

        /// <summary>
        /// Saves changes to zones. Input removal, galaxy handling and site changes look only at the
        /// first zone. A download task is started only when DoTheNewEntitiesNeedToDownload finds a
        /// relevant change; otherwise an UpdateWithNoNM or SynchronizeGalaxy action is recorded.
        /// </summary>
        [ServiceLogAspect(UserActionType.Update, true, "Log_AlarmZone_Update")]
        public ServiceResponse UpdateAlarmZones(IEnumerable<InputGroup> alarmZones, bool forceDownload = false)
        {
            if (forceDownload)
            {
                return DownloadAlarmZones(alarmZones);
            }

            var response = Response;
            var alarmZoneList = alarmZones as IList<InputGroup> ?? alarmZones.ToList();
            if (!alarmZoneList.Any())
            {
                return response;
            }

            WebServiceHelper.PrepareServiceResponse(response, alarmZoneList,
                                                    "SavingAZ_0_",
                                                    "Saving_0_AZs");

            var first = alarmZoneList.First();
            // The stored zone and its sites are read before anything is saved, so
            // ManageRemovedSites can compare old and new sites. First throws if the first zone is
            // not stored.
            var oldAlarmZone = _repository.Query(p => p.UID == first.UID, InputGroup.SitesName).First();
            var isGalaxy = first.IsGalaxy;

            alarmZoneList = alarmZoneList.Validate(response).ToList();
            alarmZoneList = CheckAllowedNames(alarmZoneList, response).ToList();
            alarmZoneList = CheckAllowedInputs(alarmZoneList, response).ToList();

            List<Guid> removedInputUIDs;
            using (var inputRepository = _repositoryFactory.CreateInputRepository())
            {
                // Inputs the store attaches to the first zone that the incoming zone no longer
                // lists: stored A, B and C against incoming A give B and C.
                var currentInputUIDs = inputRepository.Query(p => p.InputGroupUID.HasValue && p.InputGroupUID == first.UID)
                    .Select(q => q.UID).ToList();
                removedInputUIDs = currentInputUIDs.Except(first.Inputs_1.Select(p => p.UID)).ToList();
            }

            // When every input was removed, RemoveInputsFromAlarmZone detaches them. For a
            // non-galaxy zone the call then returns before the zone itself is saved.
            if (alarmZoneList.Any() && !first.Inputs_1.Any() && removedInputUIDs.Any())
            {
                RemoveInputsFromAlarmZone(removedInputUIDs);
                if (!isGalaxy)
                {
                    return response;
                }
            }

            if (alarmZoneList.Any())
            {
                // Computed before saving, since it compares the incoming zones with the stored
                // ones.
                var needToDownload = DoTheNewEntitiesNeedToDownload(alarmZoneList);

                if (removedInputUIDs.Any())
                {
                    List<Input> removedInputs;
                    using (var inputRepository = _repositoryFactory.CreateInputRepository())
                    {
                        removedInputs = inputRepository.Query(p => removedInputUIDs.Contains(p.UID), Input.InputGroupName).ToList();
                        // Each removed input's sites and change tracker are captured before Unit
                        // runs and the fields are cleared. The sites are then re-added as
                        // untracked clones, and EntityCloner rebuilds the sharable relationships
                        // from the captured tracker.
                        removedInputs.ForEach(p =>
                        {
                            var inputSites = p.Sites.ToList();
                            var changeTracker = p.ChangeTracker;
                            p.Unit();
                            p.InputGroupUID = null;
                            p.WeeklyProgramUID = null;
                            p.IsArm = false;
                            inputSites.ForEach(s =>
                            {
                                p.StopTracking();
                                var clonedSite = s.Clone<Site>(null);
                                clonedSite.StopTracking();
                                p.Sites.Add(clonedSite);
                            });
                            EntityCloner.CloneSharableEntityRelationships(p, inputSites, changeTracker, true);
                        });
                        inputRepository.UpdateAll(removedInputs, true);
                    }

                    WebServiceHelper.SendRefreshEntities(removedInputUIDs.ToList(), typeof(Input), RefreshElementType.Activate);

                    if (!isGalaxy)
                    {
                        SendRemoveInputTasks(removedInputs, first);
                    }

                    var sites = alarmZoneList.SelectMany(i => i.Sites);
                    Task.Run(() =>
                        WebServiceHelper.SendUpdateToAllClients(sites, RefreshElementType.Activate));
                }

                Guid? galaxyControllerUID = null;
                if (first.IsGalaxy)
                {
                    // Read from the store before the save, so a galaxy group that had no
                    // controller yet is detected and added through NetworkProxy afterwards.
                    galaxyControllerUID = _repository.Query(p => p.UID == first.UID).Select(q => q.GalaxyControllerUID).First();
                }

                UpdateAndSaveAlarmZones(alarmZoneList);

                if (first.IsGalaxy && !galaxyControllerUID.HasValue)
                {
                    NetworkProxy.AddGalaxyGroup(first);
                }

                ManageRemovedSites(first, oldAlarmZone);

                // A download-relevant change sends an Update task through SendTaskAndNM. Otherwise
                // a galaxy group pushes its zones through NetworkProxy, and a SynchronizeGalaxy or
                // UpdateWithNoNM action is recorded.
                if (needToDownload)
                {
                    AlarmZoneHelper.Instance.UpdateAlarmZonesAlarmStatusWithInputs(alarmZoneList);
                    SendTaskAndNM(alarmZoneList, AlarmZoneJobType.Update);
                }
                else
                {
                    if (first.IsGalaxy)
                    {
                        NetworkProxy.UpdateZonesFromGroup(first);
                    }

                    ActionTaskManager.SendNewAction(Guid.NewGuid(), alarmZoneList,
                        isGalaxy ? ActionTaskType.SynchronizeGalaxy : ActionTaskType.UpdateWithNoNM,
                        ActionTypeStep.SendWithNoNM, SystemTaskProgressType.Default);
                }
            }

            return response;
        }

        /// <summary>
        /// Tells whether saved changes must be downloaded. An all-galaxy batch never needs it, and
        /// an empty batch returns false the same way since All is then true. Otherwise a zone needs
        /// it when CheckDownloadable reports a change or its input set differs from the stored one
        /// in either direction: stored {A, B} against new {B, C} gives true.
        /// </summary>
        public override bool DoTheNewEntitiesNeedToDownload(IEnumerable<InputGroup> newEntities)
        {
            if (newEntities.All(p => p.IsGalaxy))
            {
                return false;
            }

            var oldEntities = GetEntitiesFromUIDs(newEntities.Select(p => p.UID)).ToList();

            foreach (var old in oldEntities)
            {
                // First always finds a match because the stored zones were loaded from the new
                // zones' UIDs.
                var newEntity = newEntities.First(e => e.UID == old.UID);
                if (CheckDownloadable(newEntity, old))
                {
                    return true;
                }
            }

            foreach (var alarmZone in oldEntities)
            {
                var newAlarmZone = newEntities.First(p => p.UID == alarmZone.UID);
                var oldInputUids = alarmZone.Inputs_1.ToList().Select(p => p.UID).ToList();
                var newInputUids = newAlarmZone.Inputs_1.ToList().Select(p => p.UID).ToList();

                if (oldInputUids.Except(newInputUids).Any() || newInputUids.Except(oldInputUids).Any())
                {
                    return true;
                }
            }

            return false;
        }

        protected override bool CheckDownloadable(InputGroup newEntity, InputGroup oldEntity)
        {
            return EntityDownloadableValidator.CheckShouldBeDownloaded(newEntity, oldEntity);
        }

        /// <summary>
        /// Recomputes weekly program and real-time status and saves clones of the zones with their
        /// sites. It then pushes the state to the inputs and to clients.
        /// </summary>
        private void UpdateAndSaveAlarmZones(IList<InputGroup> alarmZoneList)
        {
            UpdateWpArmStatus(alarmZoneList);
            UpdateAlarmZoneRealTimeStatus(alarmZoneList);

            var clonedAlarmZones = new List<InputGroup>();
            alarmZoneList.ForEach(p => clonedAlarmZones.Add(p.Clone(
                (o, n) =>
                {
                    o.Sites.ForEach(s =>
                    {
                        n.StopTracking();
                        var clonedSite = s.Clone<Site>(null);
                        clonedSite.StopTracking();
                        n.Sites.Add(clonedSite);
                    });
                }) as InputGroup));

            // Only the first zone's sharable relationships are rebuilt onto the first clone, from
            // its original sites and change tracker.
            var first = alarmZoneList.First();
            var sites = first.Sites.ToList();
            var changeTracker = first.ChangeTracker;
            EntityCloner.CloneSharableEntityRelationships(clonedAlarmZones.First(), sites, changeTracker, false);

            clonedAlarmZones.ForEach(p => p.MarkAsModified());
            _repository.UpdateAll(clonedAlarmZones, false);

            UpdateInputsOfAlarmZones(alarmZoneList);

            SendClientCacheUpdate(clonedAlarmZones, RefreshElementType.Activate, true);
        }

        /// <summary>
        /// Sets IsWPStatusArm from each zone's weekly program at the current time, and false for
        /// zones without one. For zones with a program it also overwrites WasWPArmWhenManualDefined
        /// with the same value. All programs are loaded in one query, and the dictionary lookup
        /// throws if a referenced program is not stored.
        /// </summary>
        public void UpdateWpArmStatus(IEnumerable<InputGroup> alarmZones)
        {
            var alarmZonesWithoutWp = alarmZones.Where(p => !p.WeeklyProgramUID.HasValue).ToList();
            alarmZonesWithoutWp.ForEach(p => p.IsWPStatusArm = false);

            // Except is lazy and runs again for both the UID list and the loop below; it also
            // drops repeated zones.
            var alarmZonesWithWp = alarmZones.Except(alarmZonesWithoutWp);

            Dictionary<Guid, WeeklyProgram> weeklyPrograms;
            var wpUIDs = alarmZonesWithWp.Select(p => p.WeeklyProgramUID.Value).Distinct().ToList();
            using (var weeklyProgramRepository = _repositoryFactory.CreateWeeklyProgramRepository())
            {
                weeklyPrograms = weeklyProgramRepository.Query(p => wpUIDs.Contains(p.UID)).ToDictionary(q => q.UID, q => q);
            }

            var now = DateTime.Now;
            foreach (var alarmZone in alarmZonesWithWp)
            {
                var weeklyProgram = weeklyPrograms[alarmZone.WeeklyProgramUID.Value];
                alarmZone.IsWPStatusArm = TimeZoneHelper.IsDateDayOrNight(weeklyProgram, now);
                alarmZone.WasWPArmWhenManualDefined = alarmZone.IsWPStatusArm;
            }
        }

        /// <summary>
        /// Applies an arm or disarm reported by a controller event. The new values are first set on
        /// the loaded zones. For None, ArmConstantly, ArmForDuration and DisarmConstantly the
        /// method logs and returns, so those changes are never saved. Unknown values throw.
        /// </summary>
        public void UpdateAlarmZoneStatusFromControllerEvent(IEnumerable<Guid> alarmZoneUIDs, string readerName, AlarmZoneActionType alarmZoneActionType, byte delayMinutes, byte delaySeconds)
        {
            var alarmZones = _repository.Query(p => alarmZoneUIDs.Contains(p.UID), InputGroup.Inputs_1Name).ToList();
            if (!alarmZones.Any())
            {
                return;
            }

            alarmZones.ForEach(p => p.ManualActionDurationMinutes = delayMinutes);
            alarmZones.ForEach(p => p.ManualActionDurationSeconds = delaySeconds);
            alarmZones.ForEach(p => p.LastOperationDateTime = DateTime.Now);
            alarmZones.ForEach(p => p.ManualActionType = (byte)alarmZoneActionType);

            ActionTaskType taskType;
            string param1 = readerName;
            // The task parameter is the reader name, except for DisarmForDuration, where seconds
            // win over minutes. 0 minutes and 45 seconds give ControllerDisarmDurationSec with
            // "45"; 10 minutes and 0 seconds give ControllerDisarmDurationMin with "10".
            switch (alarmZoneActionType)
            {
                case AlarmZoneActionType.None:
                    _logger.Warn("Unknown path. AlarmZoneActionType.None -  DOES NOT UPDATE THE DATABASE");
                    return;
                case AlarmZoneActionType.ArmConstantly:
                    _logger.Warn("Unknown path. AlarmZoneActionType.ArmConstantly -  DOES NOT UPDATE THE DATABASE");
                    return;
                case AlarmZoneActionType.ArmForDuration:
                    _logger.Warn("Unknown path. AlarmZoneActionType.ArmForDuration -  DOES NOT UPDATE THE DATABASE");
                    return;
                case AlarmZoneActionType.ReturnToNormal:
                    taskType = ActionTaskType.ControllerReturnToNormal;
                    break;
                case AlarmZoneActionType.DisarmConstantly:
                    _logger.Warn("Unknown path. AlarmZoneActionType.DisarmConstantly -  DOES NOT UPDATE THE DATABASE");
                    return;
                case AlarmZoneActionType.DisarmForDuration:
                    if (delaySeconds != 0)
                    {
                        taskType = ActionTaskType.ControllerDisarmDurationSec;
                        param1 = delaySeconds.ToString();
                    }
                    else
                    {
                        taskType = ActionTaskType.ControllerDisarmDurationMin;
                        param1 = delayMinutes.ToString();
                    }
                    break;
                case AlarmZoneActionType.UnknownReturnToDefault:
                    taskType = ActionTaskType.ControllerUnknownReturnToDefault;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("alarmZoneActionType");
            }

            // The task is started with the WaitForNM step before the zones are saved, and
            // SendTaskAndNM then also starts the ArmDisarm job.
            ActionTaskManager.SendNewAction(Guid.NewGuid(), alarmZones, taskType, ActionTypeStep.WaitForNM, SystemTaskProgressType.ControllerEvent, param1);
            UpdateAndSaveAlarmZones(alarmZones);
            SendTaskAndNM(alarmZones, AlarmZoneJobType.ArmDisarm);
        }

        /// <summary>
        /// Loads one zone with its inputs, reflex links and sites, or returns null when it does not
        /// exist. Each input gets its controller's name and network name, and each reflex link its
        /// reflex name. A controller or reflex missing from the store makes the dictionary lookup
        /// throw.
        /// </summary>
        public InputGroup GetAlarmZone(Guid uid)
        {
            var alarmZone = _repository.Query(p => p.UID == uid, InputGroup.Inputs_1Name,
                InputGroup.AlarmZones_GlobalReflexesName, InputGroup.SitesName).FirstOrDefault();
            if (alarmZone == null)
            {
                return null;
            }

            var controllerUIDs = alarmZone.Inputs_1.Select(p => p.ControllerUID).Distinct().ToList();
            var globalReflexes = alarmZone.AlarmZones_GlobalReflexes.Select(p => p.GlobalReflexUID).ToList();

            using (var controllerRepository = _repositoryFactory.CreateControllerRepository())
            {
                // The tuple holds controller UID, controller name and network name; the dictionary
                // keeps the two names by UID.
                var controllerNames = controllerRepository.Query(p => controllerUIDs.Contains(p.UID), Controller.NetworkName)
                    .Select(p => new Tuple<Guid, string, string>(p.UID, p.Name, p.Network.Name))
                    .ToDictionary(p => p.Item1, p => new Tuple<string, string>(p.Item2, p.Item3));

                foreach (var input in alarmZone.Inputs_1)
                {
                    input.SelfControllerName = controllerNames[input.ControllerUID].Item1;
                    input.SelfNetworkName = controllerNames[input.ControllerUID].Item2;
                }
            }

            using (var reflexRepository = _repositoryFactory.CreateGR_ReflexRepository())
            {
                var reflexNames = reflexRepository.Query(p => globalReflexes.Contains(p.UID))
                    .Select(q => new Tuple<Guid, string>(q.UID, q.Name))
                    .ToDictionary(p => p.Item1, q => q.Item2);

                foreach (var alarmZoneReflex in alarmZone.AlarmZones_GlobalReflexes)
                {
                    alarmZoneReflex.GlobalReflexName = reflexNames[alarmZoneReflex.GlobalReflexUID];
                }
            }

            return alarmZone;
        }

        /// <summary>
        /// Used by DoTheNewEntitiesNeedToDownload to get the stored zones with their inputs for
        /// comparison.
        /// </summary>
        protected override IEnumerable<InputGroup> GetEntitiesFromUIDs(IEnumerable<Guid> uids)
        {
            var alarmZones = _repository.Query(p => uids.Contains(p.UID), InputGroup.Inputs_1Name).ToList();
            return alarmZones;
        }

        /// <summary>
        /// Runs when an arm or disarm task completes. It reloads the zones, recomputes weekly
        /// program and real-time status in that order, copies the result to the inputs, saves, and
        /// informs clients.
        /// </summary>
        private void CompleteArmOperation(CompleteTaskTriggerData completeTaskTriggerData)
        {
            var uids = ((CompleteJobResultData)completeTaskTriggerData).Results.First().JobEntries.ToList();
            var alarmZones = _repository.Query(i => uids.Contains(i.UID), InputGroup.Inputs_1Name).ToList();

            UpdateWpArmStatus(alarmZones);
            UpdateAlarmZoneRealTimeStatus(alarmZones);
            UpdateInputsOfAlarmZones(alarmZones);

            _repository.UpdateAll(alarmZones, false);

            SendClientCacheUpdate(alarmZones, RefreshElementType.Activate, true);
        }

        /// <summary>
        /// Removes the zones of a completed delete task and tells all clients they were deleted.
        /// </summary>
        private void CompleteDeleteOperation(List<Guid> uids)
        {
            var alarmZones = _repository.Query(i => uids.Contains(i.UID)).ToList();
            alarmZones.ForEach(p => p.MarkAsDeleted());
            _repository.DeleteAll(alarmZones, false);

            WebServiceHelper.SendUpdateToAllClients(alarmZones, RefreshElementType.Delete, true);
        }

        private void CompleteUpdateOperation(CompleteTaskTriggerData completeTaskTriggerData)
        {

            var alarmZones = (((CompleteJobResultData)completeTaskTriggerData).Results.First() as AlarmZoneJobResult).AlarmZonesToUpdate;
            
            alarmZones.ForEach(p => p.MarkAsModified());

            _repository.UpdateAll(alarmZones, false);

            WebServiceHelper.SendClientCacheUpdate(alarmZones, RefreshElementType.Activate);
        }

        /// <summary>
        /// Picks one task type for a whole batch from the first zone's ManualActionType. Zones with
        /// IsWrongDuration are first reset with ReturnToNormal and, unless every zone is such, left
        /// out of the choice. Duration actions use seconds when non-zero, else minutes, and return
        /// the count in param1: ArmForDuration with 0 minutes and 30 seconds gives ArmDurationSec
        /// and "30". None maps to ReturnToWeeklyProgram, and unknown values throw.
        /// </summary>
        private ActionTaskType GetTaskTypeFromArmedEntities(IEnumerable<InputGroup> alarmZones, out string param1)
        {
			param1 = string.Empty;

			var entitiesToReturnToNormal = alarmZones.Where(p => p.IsWrongDuration).ToList();
			if (entitiesToReturnToNormal.Any())
			{
				entitiesToReturnToNormal.ForEach(p => p.ReturnToNormal());
				if (entitiesToReturnToNormal.Count == alarmZones.Count())
				{
					alarmZones = entitiesToReturnToNormal;
				}
				else
				{
					alarmZones = alarmZones.Except(entitiesToReturnToNormal);
				}
			}

			var exampleAlarmZone = alarmZones.First();

	    	switch ((AlarmZoneEnums.AlarmZoneActionType)exampleAlarmZone.ManualActionType)
			{
				case AlarmZoneEnums.AlarmZoneActionType.UnknownReturnToDefault:
					{
						return ActionTaskType.UnknownReturnToDefault;
					}
				case AlarmZoneEnums.AlarmZoneActionType.ArmConstantly:
					return ActionTaskType.ArmConstantly;
				case AlarmZoneEnums.AlarmZoneActionType.ArmForDuration:
					// .Value throws if the field is null. ArmDisarmAlarmZones gives both fields a
					// value for duration actions.
					if (exampleAlarmZone.ManualActionDurationSeconds.Value != 0)
					{
						param1 = exampleAlarmZone.ManualActionDurationSeconds.Value.ToString();
						return ActionTaskType.ArmDurationSec;
					}
					else
					{
						param1 = exampleAlarmZone.ManualActionDurationMinutes.Value.ToString();
						return ActionTaskType.ArmDurationMin;
					}

				case AlarmZoneEnums.AlarmZoneActionType.ReturnToNormal:
					return ActionTaskType.ReturnToNormal;
				case AlarmZoneEnums.AlarmZoneActionType.DisarmConstantly:
					return ActionTaskType.DisarmConstantly;
				case AlarmZoneEnums.AlarmZoneActionType.DisarmForDuration:
					if (exampleAlarmZone.ManualActionDurationSeconds.Value != 0)
					{
						param1 = exampleAlarmZone.ManualActionDurationSeconds.Value.ToString();
						return ActionTaskType.DisarmDurationSec;
					}
					else
					{
						param1 = exampleAlarmZone.ManualActionDurationMinutes.Value.ToString();
						return ActionTaskType.DisarmDurationMin;
					}
				case AlarmZoneEnums.AlarmZoneActionType.None:
					return ActionTaskType.ReturnToWeeklyProgram;

				default:
					throw new ArgumentOutOfRangeException();
			}
        }

        /// <summary>
        /// Starts a RemoveInput task on the input service for the given inputs. The job is marked
        /// as a removal from firstAlarmZone, and the zone's name is the task parameter.
        /// </summary>
        [NadOperation(typeof(Input))]
        private void SendRemoveInputTasks(IEnumerable<Input> inputs, InputGroup firstAlarmZone)
        {
            var param1 = firstAlarmZone.Name;
            var inputWebService = MefServiceLocator.GetInstance<IInputWebService>();

            var inputsJob = new InputsJob
            {
                Inputs = inputs.ToList(),
                JobActionType = JobActionType.Update
            };
            inputsJob.IsDescendantOfInit = false;
            inputsJob.RemoveFromAZ = true;
            inputsJob.AlarmZoneToRemoveFrom = firstAlarmZone;

            inputWebService.StartTaskForEntitiesAndSendJob(inputsJob, ActionTaskType.RemoveInput, inputs, param1, null);
        }

		/// <summary>
		/// Starts the task and job for a batch on a background thread and returns the job UID at
		/// once, or Guid.Empty for an empty batch. The task type comes from the job type, except
		/// for ArmDisarm, which derives it from the zones themselves. ManageNoNm is passed as the
		/// callback.
		/// </summary>
		private Guid SendTaskAndNM(IEnumerable<InputGroup> alarmZones, AlarmZoneJobType actionType)
		{
			Guid jobUID = Guid.Empty;
			if (!alarmZones.Any())
			{
				return jobUID;
			}

			jobUID = Guid.NewGuid();

			// Exceptions thrown in here, including those from the switch, stay on the background
			// task and do not reach the caller.
			Task.Run(() =>
				{
                    ActionTaskType task;

                    var uids = new List<Guid>();

			        uids = alarmZones.Select(p => p.UID).ToList();
					string param1 = string.Empty;
					switch(actionType)
					{
						case AlarmZoneJobType.Insert:
							task = ActionTaskType.Initialize;
							break;
						case AlarmZoneJobType.Update:
							task = ActionTaskType.Update;
							break;
						case AlarmZoneJobType.Delete:
							task = ActionTaskType.Delete;
							break;
						case AlarmZoneJobType.Initialize:
							// Initialize is refused here; Insert is the job type that maps to the
							// Initialize task.
							throw new ArgumentOutOfRangeException("Initialize AlarmZoneJobType is not valid here!");
						case AlarmZoneJobType.ArmDisarm:
                            task = GetTaskTypeFromArmedEntities(alarmZones, out param1);
							break;
						case AlarmZoneJobType.Download:
							task = ActionTaskType.Download;
							break;
						default:
							throw new ArgumentOutOfRangeException("actionType");
					}

					var alarmZoneJob = new AlarmZoneJob
					{
						UIDs = uids,
						ActionType = actionType
					};

					alarmZoneJob.JobUID = jobUID;

					StartTaskForEntitiesAndSendJob(alarmZoneJob, task, alarmZones, param1,
						 ManageNoNm);
				});

			return jobUID;
		}

		/// <summary>
		/// Callback given to StartTaskForEntitiesAndSendJob. Only Delete is acted on, by removing
		/// the zones, and each call returns 0.
		/// </summary>
		private int ManageNoNm(Guid taskUID, IEnumerable<IEntityWithName> entityWithNames, ActionTaskType actionTaskType)
		{

			var inputGroups01 = entityWithNames.Cast<InputGroup>().ToList();

			if (actionTaskType == ActionTaskType.Delete)
			{
                ManageDeleteAlarmZoneOnNoNM(inputGroups01);
			}

			return 0;
		}

		/// <summary>
		/// Called from ManageNoNm for Delete tasks. Controllers that still hold inputs of these
		/// zones are flagged pending Delete and JustDetected before the zone rows are removed.
		/// </summary>
		private void ManageDeleteAlarmZoneOnNoNM(List<InputGroup> alarmZones)
    	{
			var uids = alarmZones.Select(p => p.UID).ToList();

			List<Input> inputs;
			using (var repo = _repositoryFactory.CreateInputRepository())
			{
				// Inputs still pointing at any of the zones; only their controllers are collected,
				// and the inputs are not changed.
				inputs = repo.Query(p => p.InputGroupUID != null && uids.Contains(p.InputGroupUID.Value)).ToList();
			}



			if (inputs.Any() )
			{
				var controllerUIDs = inputs.Select(p => p.ControllerUID).Distinct().ToList();

				using (var controllerRepo = _repositoryFactory.CreateControllerRepository())
				{
					var controllers = controllerRepo.Query(p => controllerUIDs.Contains(p.UID)).ToList();
					controllers.ForEach(p => p.AddPendingFlag(Pendings.Delete, false));
					controllers.ForEach(p => p.AddPendingFlag(Pendings.JustDetected, false));
					controllerRepo.UpdateAll(controllers, false);
				}
			}

			alarmZones.ForEach(p => p.MarkAsDeleted());
			try
			{
				_repository.DeleteAll(alarmZones, false);
			}
			catch (Exception e)
			{
				// this happens if response from NM comes twice; e.q. id delete operation failed and then this response returned later or vise versa
				_logger.Info("Unable to delete alarm zone - already deteted?", e);
			}
			
    	}

    	/// <summary>
    	/// Zones in a temporary mode: either duration action or either return action.
    	/// </summary>
    	private IList<InputGroup> GetTemporaryStateAlarmZones(IEnumerable<InputGroup> alarmZones)
        {
            var alarmZonesForCancel = alarmZones.Where(p =>
                                                       p.ManualActionType == (int) AlarmZoneActionType.DisarmForDuration ||
                                                       p.ManualActionType == (int) AlarmZoneActionType.ArmForDuration ||
                                                       p.ManualActionType == (int) AlarmZoneActionType.ReturnToNormal ||
                                                       p.ManualActionType ==
                                                       (int) AlarmZoneActionType.UnknownReturnToDefault
                ).ToList();

            return alarmZonesForCancel;
        }

	    /// <summary>
	    /// Copies each zone's armed state and weekly program onto its inputs and saves the inputs
	    /// as clones. The values come from each input's InputGroup, so that navigation must be set
	    /// and carry the zone's current state. An input listed twice is written from its first
	    /// occurrence.
	    /// </summary>
	    private void UpdateInputsOfAlarmZones(IEnumerable<InputGroup> alarmZones)
        {
            var inputs = alarmZones.SelectMany(p => p.Inputs_1.ToList()).ToList();

            var clonedInputs = new List<Input>();

            inputs.ForEach(p => clonedInputs.Add((Input) p.Clone()));

            clonedInputs.ForEach(p =>
                            {
                                var inputWithUpdatedeAlarmZone = inputs.First(q => q.UID == p.UID);
                                p.IsArm = inputWithUpdatedeAlarmZone.InputGroup.IsRealTimeStatusArm;
                                p.WeeklyProgramUID =
                                    inputWithUpdatedeAlarmZone.InputGroup.WeeklyProgramUID;
                                p.MarkAsModified();

                            });

            using (var inputRepo = _repositoryFactory.CreateInputRepository())
            {
                inputRepo.UpdateAll(clonedInputs, false);
            }
            SendClientCacheUpdate(clonedInputs, RefreshElementType.Activate, true);
        }

        /// <summary>
        /// Deletes a galaxy group. Its inputs are detached and its profile links deleted, then the
        /// group row is deleted through a clone. NetworkProxy is told with another clone, and the
        /// RemoveGalaxy action is recorded. Client refreshes run on a background task.
        /// </summary>
        private void DeleteGalaxyGroup(InputGroup group)
        {
            List<Input> inputs;
            using (var repository = _repositoryFactory.CreateInputRepository())
            {
                inputs = repository.Query(p => p.InputGroupUID == group.UID).ToList();
                inputs.ForEach(p => p.InputGroupUID = null);
                repository.UpdateAll(inputs);
            }
            using (var profilesRepository = _repositoryFactory.CreateProfiles_InputGroupsRepository())
            {
                var profiles = profilesRepository.Query(p => p.InputGroupUID == group.UID).ToList();
                profiles.ForEach(p => p.MarkAsDeleted());
                profilesRepository.DeleteAll(profiles, false);
            }

            var clonedGroup = group.Clone<InputGroup>(null);
            clonedGroup.MarkAsDeleted();
            var clonedGroups = new List<InputGroup>() { clonedGroup };
            _repository.DeleteAll(clonedGroups, false);
            NetworkProxy.DeleteGalaxyGroup(group.Clone<InputGroup>(null));



            ActionTaskManager.SendNewAction(Guid.NewGuid(), clonedGroups, ActionTaskType.RemoveGalaxy, ActionTypeStep.SendWithNoNM, SystemTaskProgressType.Default);

            Task.Run(() =>
                {
                    SendRefreshEntities(clonedGroups.Select(p => p.UID).ToList(), typeof(InputGroup), RefreshElementType.Delete, false);
                    SendClientCacheUpdate(inputs, RefreshElementType.Activate, false);
                });

        }

        /// <summary>
        /// Returns true after adding one error when the action is ReturnToNormal or
        /// UnknownReturnToDefault and any zone has no weekly program; the caller then abandons the
        /// whole batch. Three such zones give the count message with "3". Other actions always
        /// return false.
        /// </summary>
        private bool CheckUntilZones(IEnumerable<InputGroup> alarmZones, AlarmZoneEnums.AlarmZoneActionType alarmZoneActionType,
            ServiceResponse response)
        {
            if (alarmZoneActionType == AlarmZoneEnums.AlarmZoneActionType.ReturnToNormal ||
                alarmZoneActionType == AlarmZoneEnums.AlarmZoneActionType.UnknownReturnToDefault)
            {
                var noWPAlarmZones = alarmZones.Where(p => p.WeeklyProgramUID == null).ToList();

                if (noWPAlarmZones.Any())
                {
                    InputGroup azExample = noWPAlarmZones.First();
                    string message = "AZ_0_HasNoWPsoItCannotBeArmOrDisarmUntilNextTime";
                    string name = azExample.Name;
                    if (noWPAlarmZones.Count() > 1)
                    {
                        message = "_0_AZsCannotBeArmOrDisarmUntilNextTimeBecauseTheyHaveNoWP";
                        name = noWPAlarmZones.Count().ToString();
                    }

                    response.Add(new ErrorData
                                                   {
                                                       SenderType = typeof (InputGroup).AssemblyQualifiedName,
                                                       SenderUid = azExample.UID,
                                                       Message = message,
                                                       ErrorParams =
                                                           new[] {name}
                                                   });

                    return true;
                }
            }
            return false;
        }

	    #region NAD

	    /// <summary>
	    /// When sites are removed from a zone with shared sites, fires the unshare trigger with the
	    /// new, old and removed site UIDs: old S1, S2 and S3 against new S1 give removed S2 and S3.
	    /// Zones without shared sites, or with no site removed, fire nothing.
	    /// </summary>
	    [NadOperation(typeof(InputGroup))]
        private void ManageRemovedSites(InputGroup first, InputGroup old)
        {
			if (!first.WithSharedSites)
			{
				return;
			}

			var oldSites = old.Sites.Select(p => p.UID).ToList();
			var newSites = first.Sites.Select(p => p.UID).ToList();
			var removedSites = oldSites.Except(newSites).ToList();
			if (!removedSites.Any())
			{
				return;
			}

			_unShareTrigger.Fire(new TriggerData
			{
				Data = new ShareTriggerData { UID = first.UID, NewSiteUIDs = newSites, OldSiteUIDs = oldSites, RemovedSiteUIDs = removedSites }
			});
        }

	    #endregion

    }
}
