/*
 * Sends arm, disarm, release, evacuate and stop-evacuate commands to a Galaxy controller group,
 * and asks the network manager to refresh a controller's groups. A group action finds the alarm
 * zones mapped to the controller and group number, then checks the controller in the database. It
 * returns its ServiceResponse without waiting for the command. If no error was added, it audits
 * the zones and starts a background task that reports the action as received, calls the network
 * manager proxy, and reports success or failure under one shared action id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Threading.Tasks;
using RALNONO.Common.Audit;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Dal;
using RALNONO.Common.Data.Services.Bases;
using RALNONO.Common.Data.Services.Managers;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices.Galaxy;
using RALNONO.NetworksAgent.API.Configuration;
using log4net;
using WcfHelper.Common;

namespace RALNONO.Common.Data.Services.Services.Galaxy
{
    [Export(typeof(IGalaxyInputGroupWebService))]
    public class GalaxyInputGroupWebService: LiteBaseWebService, IGalaxyInputGroupWebService
    {
        private readonly IRepositoryFactory _repositoryFactory = new RepositoryFactory();
        /// <summary>
        /// Each read calls the service locator again, so every use gets a proxy from GetProxy
        /// rather than a stored instance.
        /// </summary>
        private IGalaxyNmService _NmService
        {
            get
            {
                return RalnonoServiceLocator.GetProxy<IGalaxyNmService>(false, false); 
            }
        }

        /// <summary>
        /// Maps each group action to the action-task type reported to ActionTaskManager; it holds
        /// the same six actions the audit switch below handles, and a lookup of any other action
        /// would throw inside the background task.
        /// </summary>
        private static readonly Dictionary<GalaxyGroupActions, ActionTaskType> _groupDictionary = new Dictionary<GalaxyGroupActions, ActionTaskType>
        {
            {GalaxyGroupActions.Arm, ActionTaskType.Areas_GalaxyGroupArm},
            {GalaxyGroupActions.Disarm, ActionTaskType.Areas_GalaxyGroupDisArm},
            {GalaxyGroupActions.ReleaseArm, ActionTaskType.Areas_GalaxyGroupReleaseArm},
            {GalaxyGroupActions.ReleaseDisArm, ActionTaskType.Areas_GalaxyGroupReleaseDisArm},
            {GalaxyGroupActions.Evacuate, ActionTaskType.Areas_GalaxyGroupEvacuate},
            {GalaxyGroupActions.StopEvacuate, ActionTaskType.Areas_GalaxyGroupAlarmStopEvacuate},
        };

        private static readonly ILog _logger = LogManager.GetLogger(typeof(GalaxyInputGroupWebService));

        /// <summary>
        /// Passed as the name selector to AuditHelper.AuditCollection when the zones are audited.
        /// </summary>
        public string GetName(InputGroup alarmZone)
        {
            return alarmZone.Name;
        }

        public void RefreshGroupsOfController(Guid controllerUID)
        {
            // Fire-and-forget: the method returns before the refresh runs, and the caller never
            // sees an exception thrown by the proxy call.
            Task.Run(() => _NmService.RefreshGroupsOfController(controllerUID));
        }

        public ServiceResponse SendGalaxyGroupAction(Guid controllerUID, int groupNum, GalaxyGroupActions action)
        {
            var response = new ServiceResponse();
            try
            {
                List<InputGroup> alarmZones;
                // When no zone matches, a warning is logged and the response is returned with no
                // error added and no command sent.
                if (!GetAlarmZones(controllerUID, groupNum, action, out alarmZones))
                {
                    return response;
                }
                if (alarmZones.NotAny())
                    return response;

                using (var controllerRepository = _repositoryFactory.CreateControllerRepository())
                {
                    var controller = controllerRepository
                        .Query(p => p.UID == controllerUID)
                        .FirstOrDefault();
                    if (controller == null)
                    {
                        _logger.Error("Controller not found in db");
                        return response;
                    }

                    // The caption names only the first matching zone; if three zones share group
                    // 4, only the first one returned appears.
                    response.CaptionFormatString = "OperatingTheGroup_0_";
                    response.CaptionParameters = new[] { alarmZones.First().Name };
                    // An inactive controller gets the deactivated message whether or not it is
                    // connected; an active but disconnected one gets the disconnected message.
                    if (!controller.IsActive() || !controller.IsConnected)
                        response.Add(new ErrorData
                        {
                            SenderType = typeof(InputGroup).AssemblyQualifiedName,
                            SenderUid = alarmZones.First().UID,
                            ErrorParams = new []{controller.Name},
                            Message = (controller.IsActive() ? "TheController_0_IsDisconnected_TheGroupOperationIsNotAllowed" : "TheController_0_IsDeactivated_TheGroupOperationIsNotAllowed")
                        });
                }

                // The audit and the command happen only when the controller check added no error.
                if (response.IsSuccessfullyCompleted)
                {
                    var alarmZone = ManageAuditForAlarmZone(alarmZones, action);
                    Task.Run(() =>
                    {
                        // One id ties the Received step to the later completion or failure step
                        // for the same action.
                        var uid = Guid.NewGuid();
                        var actionType = _groupDictionary[action];

                        ActionTaskManager.SendNewAction(uid, new List<InputGroup> { alarmZone }, actionType, ActionTypeStep.Received);

                        var result = false;
                        // A proxy exception is logged and counts as a false result, so a throwing
                        // call still reports UserActionFail.
                        try
                        {
                            result = _NmService.SendGalaxyGroupAction(action, controllerUID, alarmZone);
                        }
                        catch (Exception ex)
                        {
                            _logger.Error(ex);
                        }
                        ActionTaskManager.SendNewAction(uid, new List<InputGroup> { alarmZone }, actionType, result ? ActionTypeStep.UserActionCompleted : ActionTypeStep.UserActionFail);
                    });
                }
            }
            catch (Exception ex)
            {
                // Covers only the synchronous steps; exceptions inside the background task do not
                // reach this handler.
                _logger.Error(ex);
                response.ErrorOccurred = true;
            }
            return response;
        }

        /// <summary>
        /// Matches only zones flagged as Galaxy whose controller UID and group number are both set
        /// and equal to the arguments; returns false and logs a warning when none match.
        /// </summary>
        private bool GetAlarmZones(Guid controllerUID, int groupNum, GalaxyGroupActions action, out List<InputGroup> alarmZones)
        {
            using (var alarmZoneRepository = new RepositoryFactory().CreateAlarmZoneRepository())
            {
                alarmZones = alarmZoneRepository.Query(p => p.IsGalaxy && p.GalaxyControllerUID.HasValue && p.GalaxyControllerUID.Value == controllerUID && p.GalaxyGroupNum.HasValue && p.GalaxyGroupNum.Value == groupNum).ToList();
                if (alarmZones.NotAny())
                {
                    _logger.WarnFormat("GALAXY - AZ NOT FOUND : [{0}], group: [{1}], action: [{2}]", controllerUID, groupNum, action);
                    return false;
                }
            }
            return true;
        }

        private InputGroup ManageAuditForAlarmZone(List<InputGroup> alarmZones, GalaxyGroupActions action)
        {
            AuditOperations auditOperation;
            switch (action)
            {
                case GalaxyGroupActions.Arm:
                    auditOperation = AuditOperations.AlarmZoneGalaxyGroupArm;
                    break;
                case GalaxyGroupActions.Disarm:
                    auditOperation = AuditOperations.AlarmZoneGalaxyGroupDisArm;
                    break;
                case GalaxyGroupActions.ReleaseArm:
                    auditOperation = AuditOperations.AlarmZoneGalaxyGroupReleaseArm;
                    break;
                case GalaxyGroupActions.ReleaseDisArm:
                    auditOperation = AuditOperations.AlarmZoneGalaxyGroupReleaseDisArm;
                    break;
                case GalaxyGroupActions.Evacuate:
                    auditOperation = AuditOperations.AlarmZoneGalaxyGroupEvacuate;
                    break;
                case GalaxyGroupActions.StopEvacuate:
                    auditOperation = AuditOperations.AlarmZoneGalaxyGroupStopEvacuate;
                    break;
                default:
                    // An unlisted action throws here, before any background work;
                    // SendGalaxyGroupAction catches it and sets ErrorOccurred.
                    throw new ArgumentOutOfRangeException("action", action, null);
            }
            // All matching zones are audited in one call, under the first zone's owner site UID
            // and that site's name.
            AuditHelper.AuditCollection(alarmZones, GetName, auditOperation, alarmZones.First().OwnerSiteUID, UserHelper.GetSiteName(alarmZones.First().OwnerSiteUID), false);
            // Only this first zone is passed to the network manager and to the action-task
            // reports.
            return alarmZones.First();
        }
    }
}
