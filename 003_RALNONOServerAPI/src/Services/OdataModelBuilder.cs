/*
 * Builds the OData entity data model that describes the API's $metadata and decides which URLs,
 * query options and operations the routing layer accepts. GetEdmModel first registers entity sets
 * and enables model-bound query options on their types, then calls the Define* helpers to attach
 * actions and functions. It then adjusts individual properties (explicit inclusion, enum mapping,
 * exclusion) and finally materializes the model from the builder. The helpers share nothing but
 * the builder passed to them, and each call to GetEdmModel starts from a fresh builder, so every
 * call yields an independent model.
 */
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Builder;
using System;
using System.Collections.Generic;
using System.Linq;
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Data;
using RALNONO.Server.API.Interface.Dto.CustomizedFields;
using RALNONO.Server.API.Interface.Entities;
using RALNONO.Server.API.Interface.Entities.Enums;
using RALNONO.Server.API.Interface.Dto.Journal;

namespace RALNONO.Server.API.Services
{
    /// <summary>
    /// Holds no state; all configuration lives in the builder created inside GetEdmModel.
    /// </summary>
    public class OdataModelBuilder
    {
        /// <summary>
        /// The service provider is handed to the convention builder, which discovers keys and
        /// properties from the CLR types by reflection. The returned model is built once from all
        /// sets, operations and property tweaks configured below.
        /// </summary>
        public Microsoft.OData.Edm.IEdmModel GetEdmModel(IServiceProvider serviceProvider)
        {
            var builder = new ODataConventionModelBuilder(serviceProvider);
            // Namespace qualifies every type and operation in $metadata, so bound operations are
            // addressed as RALNONO.API.<name>, e.g. API_AlarmStates/RALNONO.API.ConfirmAll.
            builder.Namespace = "RALNONO.API";
            builder.ContainerName = "RALNONOApiContainer";

            // Property names become lower camel case in the model, e.g. IsUnderAlarm is exposed as
            // isUnderAlarm; entity set names, operation names and parameter names are given as
            // literal strings below and are not renamed by this call.
            builder.EnableLowerCamelCase();

            // Besides registering the set, this declares API_AssetEntity as the base type of
            // API_Cardholder. The chained calls enable $filter, $count, $expand, $orderby,
            // $top/$skip and $select on the type; Page() with no arguments sets no maximum $top
            // and no server page size.
            builder.EntitySet<API_Cardholder>("API_Cardholders").EntityType
                .DerivesFrom<API_AssetEntity>().Filter()
                .Count().Expand().OrderBy().Page().Select();

            builder.EntitySet<API_Department>("API_Departments").EntityType
                .Filter()
                .Count().Expand().OrderBy().Page().Select();

            builder.EntitySet<API_Area>("API_Areas").EntityType
                .Filter()
                .Count().Expand().OrderBy().Page().Select();

            builder.EntitySet<API_SecurityGroup>("API_SecurityGroups").EntityType
                .Filter()
                .Count().Expand().OrderBy().Page().Select();

            builder.EntitySet<API_AccessGroup>("API_AccessGroups").EntityType
                .Filter()
                .Count().Expand().OrderBy().Page().Select();

            builder.EntitySet<API_Card>("API_Cards").EntityType
                .Filter()
                .Count().Expand().OrderBy().Page().Select();

            // Single-line registrations below use the same full set of query options as the
            // multi-line ones above.
            builder.EntitySet<API_CardholderType>("API_CardholderTypes").EntityType.Filter().Count().Expand().OrderBy().Page().Select();

            builder.EntitySet<API_ScheduledAdditionalReader>("API_ScheduledAdditionalReaders").EntityType.Filter().Count().Expand().OrderBy().Page().Select();
            builder.EntitySet<API_ScheduledMAG>("API_ScheduledMAGs").EntityType.Filter().Count().Expand().OrderBy().Page().Select();
            builder.EntitySet<API_Site>("API_Sites").EntityType.Filter().Count().Expand().OrderBy().Page().Select();
            builder.EntitySet<API_Network>("API_Networks").EntityType.Filter().Count().Expand().OrderBy().Page().Select();
            builder.EntitySet<API_Controller>("API_Controllers").EntityType.Filter().Count().Expand().OrderBy().Page().Select();
            builder.EntitySet<API_CardholderPersonalDetail>("API_CardholderPersonalDetails").EntityType.Filter().Count().Expand().OrderBy().Page().Select();
            builder.EntitySet<API_CardholderCustomizedField>("API_CardholderCustomizedFields").EntityType.Filter().Count().Expand().OrderBy().Page().Select();
            builder.EntitySet<API_Reader>("API_Readers").EntityType.Filter().Count().Expand().OrderBy().Page().Select();
            builder.EntitySet<API_Output>("API_Outputs").EntityType.Filter().Count().Expand().OrderBy().Page().Select();
            builder.EntitySet<API_Workstation>("API_Workstations").EntityType.Filter().Count().Expand().OrderBy().Page().Select();
            builder.EntitySet<API_Input>("API_Inputs").EntityType.Filter().Count().Expand().OrderBy().Page().Select();
            builder.EntitySet<API_AlarmZone>("API_AlarmZones").EntityType.Filter().Count().Expand().OrderBy().Page().Select();
            builder.EntitySet<API_WeeklyProgram>("API_WeeklyPrograms").EntityType.Filter().Count().Expand().OrderBy().Page().Select();
            // Registered with no query options at all, so none of $filter, $orderby and the rest
            // are enabled on this set; the type also serves as the windowData parameter of the
            // workstation OpenWindow action.
            builder.EntitySet<API_OpenWindowData>("API_OpenWindowDatas");
            builder.EntitySet<API_ManualEvent>("API_ManualEvents").EntityType.Filter().Count().Expand().OrderBy().Page().Select();
            builder.EntitySet<API_CustomizedField>("API_CustomizedFields").EntityType.Filter().Count().Expand().OrderBy().Page().Select();
            builder.EntitySet<API_AlarmState>("API_AlarmStates").EntityType.Filter().Count().Expand().OrderBy().Page().Select();
            builder.EntitySet<API_GenericInformation>("API_GenericInformations").EntityType.Filter().Count().Expand().OrderBy().Page().Select();
            
            // Event log sets leave out Expand(), so $expand is not enabled on them. Page(50, 50)
            // caps $top at 50 and makes the server return at most 50 rows per response, with a
            // next link for the remainder; a request with $top=100 exceeds the cap.
            builder.EntitySet<API_AccessEventLog>("API_AccessEventLogs").EntityType
                .Filter()
                .Count().OrderBy().Page(50, 50).Select();
            builder.EntitySet<API_AlarmEventLog>("API_AlarmEventLogs").EntityType
                .Filter()
                .Count().OrderBy().Page(50, 50).Select();
            builder.EntitySet<API_AuditEventLog>("API_AuditEventLogs").EntityType
                .Filter()
                .Count().OrderBy().Page(50, 50).Select();
            builder.EntitySet<API_CommEventLog>("API_CommEventLogs").EntityType
                .Filter()
                .Count().OrderBy().Page(50, 50).Select();
            builder.EntitySet<API_GeneralEventLog>("API_GeneralEventLogs").EntityType
                .Filter()
                .Count().OrderBy().Page(50, 50).Select();
            builder.EntitySet<API_TechnicalEventLog>("API_TechnicalEventLogs").EntityType
                .Filter()
                .Count().OrderBy().Page(50, 50).Select();
            builder.EntitySet<API_UserManualEventLog>("API_UserManualEventLogs").EntityType
                .Filter()
                .Count().OrderBy().Page(50, 50).Select();
            builder.EntitySet<API_ExtendedUnionEvent>("API_ExtendedUnionEvents").EntityType
                .Filter()
                .Count().OrderBy().Page(50, 50).Select();

            // Operations are attached after all sets exist; EntityType<T>() returns the
            // configuration already created for a type, so bindings land on the same types the
            // sets use.
            DefineAPI_CardholdersActions(builder);
            DefineAPI_OutputActionsAndFunctions(builder);
            DefineAPI_ControllerActions(builder);
            DefineAPI_SiteActions(builder);
            DefineAPI_WorkstationsActions(builder);
            DefineAPI_AlarmZoneActions(builder);
            DefineAPI_ReadersActionsAndFunctions(builder);
            DefineAPI_InputsActions(builder);
            DefineAPI_AlarmStateActions(builder);
            DefineAPI_ManualEventsActions(builder);
            DefineApiOptionsActions(builder);
            DefineAPI_GetNonEditableProperties(builder);

            // Explicitly declares these properties on the model types so they are part of the
            // structural type; EnumProperty maps the member as an enum-typed property.
            builder.EntityType<API_Output>().EnumProperty(u => u.DigitalOutputStatus);
            builder.EntityType<API_Controller>().Property(u => u.IsActivated);
            builder.EntityType<API_Card>().EnumProperty(u => u.CardType);
            builder.EntityType<API_Input>().EnumProperty(u => u.InputPhysicalState);
            builder.EntityType<API_Input>().EnumProperty(u => u.LogicalStatus);
            builder.EntityType<API_Input>().Property(u => u.IsUnderAlarm);

            // The cardholder's reference keys are declared here, including the collection-valued
            // AccessGroupApiKeys and LiftAccessGroupApiKeys.
            builder.EntityType<API_Cardholder>().Property(u => u.SecurityGroupApiKey);
            builder.EntityType<API_Cardholder>().Property(u => u.OwnerSiteApiKey);
            builder.EntityType<API_Cardholder>().Property(u => u.AccessGroupApiKeys);
            builder.EntityType<API_Cardholder>().Property(u => u.LiftAccessGroupApiKeys);
            builder.EntityType<API_CustomizedField>().EnumProperty(u => u.CustomizedFieldType);
            builder.EntityType<API_ScheduledAdditionalReader>().Property(u => u.Reader_APIKey);
            builder.EntityType<API_ScheduledAdditionalReader>().Property(u => u.WP_APIKey);
            builder.EntityType<API_ScheduledMAG>().Property(u => u.SecurityGroupAPIKey);

            // Ignored members are removed from the model, so they are neither serialized nor
            // usable in query options; ignoring comes last, after all other configuration of these
            // types.
            builder.EntityType<API_Controller>().Ignore(t => t.UpdateStatus);
            builder.EntityType<API_CustomizedField>().Ignore(t => t.Discriminator);
            builder.EntityType<API_ScheduledAdditionalReader>().Ignore(u => u.OwnerSiteUID);
            builder.EntityType<API_ScheduledMAG>().Ignore(u => u.OwnerSiteUID);
            builder.EntityType<API_ScheduledMAG>().Ignore(u => u.OriginSecurityGroupUID);
            builder.EntityType<API_ScheduledMAG>().Ignore(u => u.SecurityGroup1);
            builder.EntityType<API_OpenWindowData>().Ignore(u => u.Readonly);

            // Builds the immutable IEdmModel from everything configured above, including the lower
            // camel case naming convention.
            return builder.GetEdmModel();
        }

        /// <summary>
        /// Both actions are unbound, so they become action imports invoked at the service root
        /// rather than on an entity set.
        /// </summary>
        private void DefineApiOptionsActions(ODataConventionModelBuilder builder)
        {
            builder.Action("GetLiteOptions").Returns<Dictionary<string, object>>();
            // keys is a collection of strings; the result is a string-to-object dictionary just as
            // with GetLiteOptions.
            builder.Action("GetOptionsByKeys").Returns<Dictionary<string, object>>()
                .CollectionParameter<string>("keys");
        }

        /// <summary>
        /// All actions here bind to the API_AlarmState collection, so they are invoked on the set
        /// (POST API_AlarmStates/RALNONO.API.&lt;name&gt;) rather than on a single keyed entity.
        /// </summary>
        private void DefineAPI_AlarmStateActions(ODataConventionModelBuilder builder)
        {
            var acknowledgeAlarm = builder.EntityType<API_AlarmState>().Collection.Action("AcknowledgeAlarm");
            // uid is a non-nullable Guid marked Required, unlike the input actions, which accept
            // either a nullable uid or an apiKey.
            acknowledgeAlarm.Parameter<Guid>("uid").Required();
            var confirmAlarm = builder.EntityType<API_AlarmState>().Collection.Action("ConfirmAlarm");
            confirmAlarm.Parameter<Guid>("uid").Required();
            // description is optional, so ConfirmAlarm may be called with uid alone.
            confirmAlarm.Parameter<string>("description").Optional();

            // The alarm-state set's own ConfirmAll and AcknowledgeAll; DefineAPI_InputsActions
            // binds the inputs set's.
            builder.EntityType<API_AlarmState>().Collection.Action("ConfirmAll");
            builder.EntityType<API_AlarmState>().Collection.Action("AcknowledgeAll");
        }

        /// <summary>
        /// Each type gets its own collection-bound function with the same name; OData tells them
        /// apart by binding type, so API_Areas/RALNONO.API.GetNonEditableProperties and
        /// API_Cards/RALNONO.API.GetNonEditableProperties are separate operations. Being functions,
        /// they are invoked with GET and return a collection of strings.
        /// </summary>
        private void DefineAPI_GetNonEditableProperties(ODataConventionModelBuilder builder)
        {
            builder.EntityType<API_AlarmZone>().Collection.Function("GetNonEditableProperties")
                .Returns<IEnumerable<string>>();
            builder.EntityType<API_Area>().Collection.Function("GetNonEditableProperties")
                .Returns<IEnumerable<string>>();
            builder.EntityType<API_CardholderPersonalDetail>().Collection.Function("GetNonEditableProperties")
                .Returns<IEnumerable<string>>();
            builder.EntityType<API_CardholderCustomizedField>().Collection.Function("GetNonEditableProperties")
                .Returns<IEnumerable<string>>();
            builder.EntityType<API_Cardholder>().Collection.Function("GetNonEditableProperties")
                .Returns<IEnumerable<string>>();
            builder.EntityType<API_CardholderType>().Collection.Function("GetNonEditableProperties")
                .Returns<IEnumerable<string>>();
            builder.EntityType<API_Card>().Collection.Function("GetNonEditableProperties")
                .Returns<IEnumerable<string>>();
            builder.EntityType<API_Controller>().Collection.Function("GetNonEditableProperties")
                .Returns<IEnumerable<string>>();
            builder.EntityType<API_Department>().Collection.Function("GetNonEditableProperties")
                .Returns<IEnumerable<string>>();
            builder.EntityType<API_Input>().Collection.Function("GetNonEditableProperties")
                .Returns<IEnumerable<string>>();
            builder.EntityType<API_ManualEvent>().Collection.Function("GetNonEditableProperties")
                .Returns<IEnumerable<string>>();
            builder.EntityType<API_Output>().Collection.Function("GetNonEditableProperties")
                .Returns<IEnumerable<string>>();
            builder.EntityType<API_Reader>().Collection.Function("GetNonEditableProperties")
                .Returns<IEnumerable<string>>();
            builder.EntityType<API_SecurityGroup>().Collection.Function("GetNonEditableProperties")
                .Returns<IEnumerable<string>>();
            builder.EntityType<API_AccessGroup>().Collection.Function("GetNonEditableProperties")
                .Returns<IEnumerable<string>>();
            builder.EntityType<API_Site>().Collection.Function("GetNonEditableProperties")
                .Returns<IEnumerable<string>>();
            builder.EntityType<API_WeeklyProgram>().Collection.Function("GetNonEditableProperties")
                .Returns<IEnumerable<string>>();
            builder.EntityType<API_Workstation>().Collection.Function("GetNonEditableProperties")
                .Returns<IEnumerable<string>>();
            builder.EntityType<API_ScheduledAdditionalReader>().Collection.Function("GetNonEditableProperties")
                .Returns<IEnumerable<string>>();
            builder.EntityType<API_ScheduledMAG>().Collection.Function("GetNonEditableProperties")
                .Returns<IEnumerable<string>>();
        }

        /// <summary>
        /// uid is a nullable Guid and both parameters are optional, so the model itself requires
        /// neither of them in a call.
        /// </summary>
        private void DefineAPI_ManualEventsActions(ODataConventionModelBuilder builder)
        {
            var activateManualEvent = builder.EntityType<API_ManualEvent>().Collection.Action("ActivateManualEvent");
            activateManualEvent.Parameter<Guid?>("uid").Optional();
            activateManualEvent.Parameter<string>("apiKey").Optional();
        }

        
        /// <summary>
        /// The first function binds to a single reader and is invoked on a keyed entity, e.g.
        /// API_Readers(key)/RALNONO.API.GetReaderLastDetails(); the second binds to the reader
        /// collection and takes the key string instead.
        /// </summary>
        void DefineAPI_ReadersActionsAndFunctions(ODataConventionModelBuilder builder)
        {
            builder.EntityType<API_Reader>().Function("GetReaderLastDetails")
                .Returns<API_ReaderLastDetails>();
            builder.EntityType<API_Reader>().Collection.Action("GetReaderLastDetailsByApiKey")
                .Returns<API_ReaderLastDetails>()
                .Parameter<string>("apiKey");
        }

        /// <summary>
        /// Every input action takes an optional nullable uid and an optional apiKey; the model does
        /// not require either to be present.
        /// </summary>
        void DefineAPI_InputsActions(ODataConventionModelBuilder builder)
        {
            var acknowledgeInput = builder.EntityType<API_Input>().Collection.Action("AcknowledgeInput");
            acknowledgeInput.Parameter<Guid?>("uid").Optional();
            acknowledgeInput.Parameter<string>("apiKey").Optional();
            var confirmInput = builder.EntityType<API_Input>().Collection.Action("ConfirmInput");
            confirmInput.Parameter<Guid?>("uid").Optional();
            confirmInput.Parameter<string>("apiKey").Optional();
            confirmInput.Parameter<string>("description").Optional();
            var bypassInput = builder.EntityType<API_Input>().Collection.Action("BypassInput");
            bypassInput.Parameter<Guid?>("uid").Optional();
            bypassInput.Parameter<string>("apiKey").Optional();
            // bypass is a non-nullable bool and is not marked optional, so unlike uid and apiKey
            // it is expected in every BypassInput call.
            bypassInput.Parameter<bool>("bypass");
            // The inputs set's ConfirmAll and AcknowledgeAll; DefineAPI_AlarmStateActions binds the
            // alarm-state set's.
            builder.EntityType<API_Input>().Collection.Action("ConfirmAll");
            builder.EntityType<API_Input>().Collection.Action("AcknowledgeAll");
        }

        /// <summary>
        /// These alarm zone actions take a plain Guid uid with no Optional or Required call, and no
        /// apiKey alternative.
        /// </summary>
        private void DefineAPI_AlarmZoneActions(ODataConventionModelBuilder builder)
        {
            builder.EntityType<API_AlarmZone>().Collection.Action("AcknowledgeAlarmZone")
                .Parameter<Guid>("uid");
            var disarmAlarmZone = builder.EntityType<API_AlarmZone>().Collection.Action("DisarmAlarmZone");
            disarmAlarmZone.Parameter<Guid>("uid");
            // Disarm and arm share the period and isMinute pair; only the enum parameter type
            // differs between them.
            disarmAlarmZone.Parameter<API_AlarmZoneDisarmType>("disarmType");
            disarmAlarmZone.Parameter<short>("period");
            disarmAlarmZone.Parameter<bool>("isMinute");
            var armAlarmZone = builder.EntityType<API_AlarmZone>().Collection.Action("ArmAlarmZone");
            armAlarmZone.Parameter<Guid>("uid");
            armAlarmZone.Parameter<API_AlarmZoneArmType>("armType");
            armAlarmZone.Parameter<short>("period");
            armAlarmZone.Parameter<bool>("isMinute");
            builder.EntityType<API_AlarmZone>().Collection.Action("ReturnAlarmZoneToWeeklyProgram")
                .Parameter<Guid>("uid");
        }

        /// <summary>
        /// Apart from GetAvailableSounds, each workstation action carries a workstations collection
        /// of strings naming its targets, so one call can address several workstations.
        /// </summary>
        private void DefineAPI_WorkstationsActions(ODataConventionModelBuilder builder)
        {
            // A function (GET) returning a map from string to byte; PlaySound takes a byte
            // soundCode of the same value type.
            builder.EntityType<API_Workstation>().Collection.Function("GetAvailableSounds")
                .Returns<Dictionary<string, byte>>();
            builder.EntityType<API_Workstation>().Collection.Action("Logout")
                .CollectionParameter<string>("workstations");

            builder.EntityType<API_Workstation>().Collection.Action("BringToFront")
                .CollectionParameter<string>("workstations");

            var close = builder.EntityType<API_Workstation>().Collection.Action("Close");
            close.Parameter<int>("period");
            // period is an int paired with an API_PeriodType enum; the two together are the
            // duration arguments of Close.
            close.Parameter<API_PeriodType>("periodType");
            close.CollectionParameter<string>("workstations");

            var login = builder.EntityType<API_Workstation>().Collection.Action("Login");
            login.Parameter<string>("username");
            // As action parameters, username and password travel in the JSON body of the POST
            // request.
            login.Parameter<string>("password");
            login.CollectionParameter<string>("workstations");

            var displayMessage = builder.EntityType<API_Workstation>().Collection.Action("DisplayMessage");
            displayMessage.Parameter<string>("message");
            displayMessage.Parameter<string>("title");
            displayMessage.CollectionParameter<string>("workstations");

            var playSound = builder.EntityType<API_Workstation>().Collection.Action("PlaySound");
            playSound.Parameter<byte>("soundCode");
            playSound.CollectionParameter<string>("workstations");

            var openWindow = builder.EntityType<API_Workstation>().Collection.Action("OpenWindow");
            openWindow.CollectionParameter<string>("workstations");
            // windowData is typed as the API_OpenWindowData entity, the type whose Readonly member
            // is ignored near the end of GetEdmModel.
            openWindow.Parameter<API_OpenWindowData>("windowData");


            var logIntoEventsLog = builder.EntityType<API_Workstation>().Collection.Action("LogIntoEventsLog");
            logIntoEventsLog.CollectionParameter<string>("workstations");
            logIntoEventsLog.Parameter<string>("logData");
            // logType is an enum parameter; logData is a free string.
            logIntoEventsLog.Parameter<API_LogEventType>("logType");
        }

        /// <summary>
        /// Both polling actions bind to the site collection and identify the site by a Guid uid
        /// parameter, not by the entity key in the URL.
        /// </summary>
        private void DefineAPI_SiteActions(ODataConventionModelBuilder builder)
        {
            builder.EntityType<API_Site>().Collection.Action("StartAllPolling")
                .Parameter<Guid>("uid");
            builder.EntityType<API_Site>().Collection.Action("StopAllPolling")
                .Parameter<Guid>("uid");
        }

        void DefineAPI_ControllerActions(ODataConventionModelBuilder builder)
        {
            var initializeController = builder.EntityType<API_Controller>().Collection.Action("InitializeController");
            // Optional() returns the parameter configuration, so Nullable can be set on the same
            // line; this lets a non-nullable Guid parameter accept null, reaching the same effect
            // as Guid? in the input actions.
            initializeController.Parameter<Guid>("uid").Optional().Nullable = true;
            initializeController.Parameter<string>("apiKey").Optional();
        }

        void DefineAPI_CardholdersActions(ODataConventionModelBuilder builder)
        {
            // These three are unbound functions (function imports) invoked at the service root;
            // GetAGsForCardholder takes the cardholder uid and returns access group entities.
            builder.Function("GetAGsForCardholder").Returns<List<API_AccessGroup>>().Parameter<Guid>("uid");
            builder.Function("GetAllCompanies").Returns<List<string>>();
            builder.Function("GetCardholdersCount").Returns<List<string>>();
            // UpdateFullCardholder takes the whole cardholder as an entity-typed parameter plus a
            // separate uid, and returns a ResponseObject.
            var updateFullCardholder = builder.EntityType<API_Cardholder>().Collection.Action("UpdateFullCardholder").Returns<ResponseObject>();
            updateFullCardholder.Parameter<API_Cardholder>("cardholder");
            updateFullCardholder.Parameter<Guid>("uid");
            // CreateFullCardholder takes only the cardholder entity and has no uid parameter.
            builder.EntityType<API_Cardholder>().Collection.Action("CreateFullCardholder").Returns<ResponseObject>()
                .Parameter<API_Cardholder>("cardholder");
        }

        /// <summary>
        /// Every output action returns a dictionary keyed by Guid with string values.
        /// </summary>
        void DefineAPI_OutputActionsAndFunctions(ODataConventionModelBuilder builder)
        {
            var activate = builder.EntityType<API_Output>().Collection.Action("Activate").Returns<Dictionary<Guid, string>>();
            // uids and apiKeys are both optional, so a call may name outputs by either list; the
            // uids collection is made nullable through the configuration returned by Optional().
            activate.CollectionParameter<Guid>("uids").Optional().Nullable = true;
            // period is an optional nullable int on Activate only; Deactivate and ReturnToNormal
            // take no period.
            activate.Parameter<Int32>("period").Optional().Nullable = true;
            activate.CollectionParameter<string>("apiKeys").Optional();

            var deactivate = builder.EntityType<API_Output>().Collection.Action("Deactivate")
                .Returns<Dictionary<Guid, string>>();
            deactivate.CollectionParameter<Guid>("uids").Optional().Nullable = true;
            deactivate.CollectionParameter<string>("apiKeys").Optional();

            var returnToNormal = builder.EntityType<API_Output>().Collection.Action("ReturnToNormal")
                .Returns<Dictionary<Guid, string>>();
            returnToNormal.CollectionParameter<Guid>("uids").Optional().Nullable = true;
            returnToNormal.CollectionParameter<string>("apiKeys").Optional();

            // The all-readers and all-door-relay actions take no parameters; only the WithPeriod
            // variant takes an int period.
            builder.EntityType<API_Output>().Collection.Action("ActivateAllReaders").Returns<Dictionary<Guid, string>>();
            builder.EntityType<API_Output>().Collection.Action("DeactivateAllReaders").Returns<Dictionary<Guid, string>>();
            builder.EntityType<API_Output>().Collection.Action("ReturnToNormalAllReaders").Returns<Dictionary<Guid, string>>();
            builder.EntityType<API_Output>().Collection.Action("OpenAllDoorRelays").Returns<Dictionary<Guid, string>>();
            builder.EntityType<API_Output>().Collection.Action("CloseAllDoorRelays").Returns<Dictionary<Guid, string>>();
            builder.EntityType<API_Output>().Collection.Action("ReturnToNormalAllDoorRelays").Returns<Dictionary<Guid, string>>();
            builder.EntityType<API_Output>().Collection.Action("OpenAllDoorRelaysWithPeriod").Returns<Dictionary<Guid, string>>().Parameter<int>("period");

            // Bound to a single output and declared to return entities of the API_Readers set; the
            // set is named by string, so the name must match the set registered in GetEdmModel.
            builder.EntityType<API_Output>().Function("Readers").ReturnsCollectionFromEntitySet<API_Reader>("API_Readers");
        }
    }
}
