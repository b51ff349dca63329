/*
 * Exposes GUI workstation operations, sound codes, general event logging and option lookups as an
 * exported service. Workstations are the server entries with role "GUI" in
 * XmlServicesConfiguration. ExecuteGuiOperation builds a GUIOperationsTrigger payload whose
 * exclude list names every other known workstation. SendTriggerWithResult then checks the
 * requested names, fires the trigger and blocks until each workstation has called back or a
 * one-minute wait runs out. AddGeneralEvent fires a general event owned by the multi-site root
 * site. Errors from individual workstations are collected in ServiceResponse.ErrorMessages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Helpers;
using RALNONO.Common.Entities;
using RALNONO.Common.CustomTypes.GlobalSettings;
using RALNONO.Common.Interfaces.WebServices;
using log4net;
using RxTriggers.SignalR.Common;
using RxTriggers.SignalR.Common.Entities;
using RxTriggers.SignalR.Common.Triggers;
using RALNONO.Common.CustomTypes.TriggerData;
using RALNONO.Common.Collective.OptionClasses;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Enums.LogEvents;
using RALNONO.Common.Collective;
using RALNONO.Common.CustomTypes.Software;
using RALNONO.Common.Triggers.FromControllers;
using RALNONO.Common.Helpers;
using RALNONO.Common.Extention;
using RALNONO.Common.Utils;
using System.Linq.Expressions;
using RALNONO.Common.Triggers;
using StringExtensions = RALNONO.Common.Extention.StringExtensions;
using static RALNONO.Common.Collective.Constants;
using WcfHelper.Common;

namespace RALNONO.Common.Data.Services.Services
{
    /// <summary>
    /// CreationPolicy.Shared makes MEF hand out one shared instance; the triggers and logger are
    /// static in any case.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [Export(typeof(ISoftwareWebService)), PartCreationPolicy(CreationPolicy.Shared)]
    public class SoftwareWebService : ISoftwareWebService
    {
        /// <summary>
        /// Each trigger is looked up once by type from TriggersCenter and reused for every call.
        /// </summary>
        private static readonly ITrigger _guiOperationsTrigger = TriggersCenter.GetTriggerByType(typeof(GUIOperationsTrigger), true);
        private static readonly ILog _logger = LogManager.GetLogger(typeof(SoftwareWebService));
        private static readonly ITrigger _generalEventTrigger = TriggersCenter.GetTriggerByType(typeof(GeneralEventTrigger), true);

        #region Implementation of SoftwareWebService

        public List<string> GetWorkstations()
        {
            // Only entries whose Role equals "GUI" exactly count, since the string comparison is
            // ordinal and case-sensitive.
            return WcfHelper.Common.XmlServicesConfiguration.Instance.Servers.
                        Where(w => w.Role == "GUI").Select(a => a.Name).ToList();
        }

        public ServiceResponse ExecuteGuiOperation(GuiOperationType operationType, List<string> workstations, GuiOperationData operationData)
        {
            _logger.Debug($"Excecute {nameof(GuiOperationType)} {operationType} for workstations: {workstations}");
            // The payload excludes every configured workstation not in the list, so only the
            // requested ones should handle the operation.
            var triggerData = FillTriggerData(operationType, workstations, operationData);

            return SendTriggerWithResult(workstations, triggerData, _guiOperationsTrigger);
        }

        public Dictionary<string, byte> GetAllAvailableSoundsCodes()
        {
            return Sounds.GetAllAvailableSoundsCode();
        }

        public ServiceResponse AddGeneralEvent(string logData, int eventType)
        {
            TriggerData triggerData = new TriggerData();
            // The event type is fixed to GlobalAntiPassbackPolicyActivated; the caller's eventType
            // goes only into OwnerType, and logData goes into AdditionalInformation.
            GeneralEventsLog data = new GeneralEventsLog(Collective.Enums.LogEvents.LogEventTypeGeneral.GlobalAntiPassbackPolicyActivated, null, LogEventGeneralSubType.None, "") { AdditionalInformation = logData, OwnerType = eventType, OwnerSiteUID = Guids.MultiSiteRootSiteUID, OwnerSiteName = UserHelper.GetSiteName(Guids.MultiSiteRootSiteUID) };
            data.RelatedUIDs = new System.Collections.ObjectModel.ObservableCollection<string> { Guids.MultiSiteRootSiteUID.ToString() };
            triggerData.Data = data;
            triggerData.RelatedUIDs = new List<string> { Guids.MultiSiteRootSiteUID.ToString() };

            _generalEventTrigger.Fire(triggerData);

            // An empty response comes back right after firing, because this path never waits for a
            // callback.
            var response = new ServiceResponse();
            return response;
        }

        private ServiceResponse SendTriggerWithResult(List<string> workstations, TriggerData triggerData, ITrigger trigger, bool waitForWS = true)
        {
            ServiceResponse response = new ServiceResponse();
            // Released by the callback that brings the remaining count to zero.
            System.Threading.ManualResetEventSlim manualResetEvent = new System.Threading.ManualResetEventSlim(false);
            // Unknown names are removed from the caller's own list and reported as errors; if none
            // remain, the trigger is not fired at all.
            List<string> fireWorkstations = GetValidatedWorkstations(workstations, response);
            if (!fireWorkstations.Any())
            {
                return response;
            }
            else if (!waitForWS)
            {
                // With waitForWS false the trigger is fired without attaching a callback, and the
                // response holds only validation errors.
                trigger.Fire(triggerData);
                return response;
            }
            // One decrement per callback; for example, three valid workstations need three
            // callbacks before the wait ends early.
            int workstationsCount = fireWorkstations.Count;

            triggerData.Callback += (result, subscriber, exception) =>
            {
                if (!result)
                {
                    // A failed result is recorded with the subscriber as SenderType and the
                    // exception's message.
                    response.ErrorMessages.Add(new ErrorData() { ErrorType = ErrorType.General, SenderType = subscriber, Message = exception.Message });
                }

                _logger.Debug($"Excecute {((object)trigger).GetType()}, Succeded:{result}, Workstation:{subscriber}, Exception:{exception}");
                workstationsCount--;
                if (workstationsCount == 0)
                {
                    manualResetEvent.Set();
                }
            };
            trigger.Fire(triggerData);

            //wait until all workstations operation is finished
            manualResetEvent.Wait(new TimeSpan(0, 1, 0));

            // The callback is cleared after the wait, whether the wait ended because every
            // workstation answered or because the minute ran out; a timeout adds no error message
            // of its own.
            triggerData.Callback = null;
            manualResetEvent.Dispose();
            return response;
        }

        private List<string> GetValidatedWorkstations(List<string> workstations, ServiceResponse response)
        {
            // Except matches names exactly and returns distinct values; for example, requesting
            // WS1 and WS9 when only WS1 is configured reports WS9 and keeps WS1. The returned list
            // is the same instance that was passed in, now modified.
            var wrongWorkstations = workstations.Except(GetWorkstations()).ToList();
            wrongWorkstations.ForEach(w =>
            {
                response.ErrorMessages.Add(new ErrorData() { ErrorType = ErrorType.General, SenderType = w, Message = "Workstation not found" });
                workstations.Remove(w);
            });
            return workstations;
        }

        private TriggerData FillTriggerData(GuiOperationType operationType, List<string> workstations, GuiOperationData operationData)
        {
            // ExcludeClientsRaw carries the complement of the requested workstations, not the
            // requested ones.
            return new TriggerData()
            {
                ExcludeClientsRaw = PrepareWorkstationsToSend(workstations),
                Data = new GUIOperationsTriggerData()
                {
                    OperationType = operationType,
                    OperationData = operationData
                }
            };
        }

        /// <summary>
        /// Exclude workstation unmentioned in workstations list
        /// </summary>
        /// <param name="workstations"> workstations to be included</param>
        /// <returns></returns>
        private string PrepareWorkstationsToSend(List<string> workstations)
        {
            string result = string.Empty;
            // For example, configured A, B and C with B requested leaves A and C, which are then
            // joined with ";". If every configured workstation is requested, the result stays an
            // empty string.
            IEnumerable<string> exceptedWorksations = GetWorkstations().Except(workstations);
            if (exceptedWorksations.Any())
            {
                result = exceptedWorksations.ToFormattedString(";");
            }
            return result;
        }

        /// <summary>
        /// Only the key UniqueCardholderNumberRequired maps to a value, its FinalValue; any other
        /// key is returned with null. A repeated key makes Dictionary.Add throw ArgumentException.
        /// </summary>
        public Dictionary<string, object> GetOptionsValues(string[] keys)
        {
            Dictionary<string, object> result = new Dictionary<string, object>();
            foreach (string key in keys)
            {
                switch(key)
                {
                    case "UniqueCardholderNumberRequired":
                        result.Add(key, UsedOptionClasses.GeneralDefinitionGroup.Instance.UniqueCardholderNumberRequired.FinalValue);
                        break;
                    default: 
                        result.Add(key, null); 
                        break;
                }
            }
            return result;
        }
        #endregion

    }
}
