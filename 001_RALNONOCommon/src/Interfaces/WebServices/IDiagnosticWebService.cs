using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes;
using RALNONO.Common.ExtentedEntities;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using RALNONO.Common.CustomTypes.Components;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.WebServices
{
    /// <summary>
    /// The known-type list lets the serializer send these derived input, output and controller
    /// types where a base type is declared. A new derived type passed through this contract must be
    /// added here too, or calls carrying it fail to serialize.
    /// </summary>
    [ServiceContract]
    [ServiceKnownType(typeof(ExtendedInputInfo))]
    [ServiceKnownType(typeof(ExtendedOutputInfo))]
    [ServiceKnownType(typeof(FullControllerInfo))]
    [ServiceKnownType(typeof(LiteControllerInfo))]
    public interface IDiagnosticWebService
    {
        /// <summary>
        /// Every controller command in this contract takes a collection. An empty collection is
        /// sent as it is, and the result depends on the server.
        /// </summary>
        [OperationContract]
        ServiceResponse ActivateControllers(IEnumerable<Guid> controllerUIDs, bool initialize, bool getPastEvents);

        /// <summary>
        /// clearControllers is an extra choice on deactivation. Controllers can also be cleared on
        /// their own through ClearControllers.
        /// </summary>
        [OperationContract]
        ServiceResponse DeactivateControllers(IEnumerable<Guid> controllerUIDs, bool clearControllers);

        /// <summary>
        /// This is not one-way. The caller still waits for the server to finish, even though
        /// nothing is returned.
        /// </summary>
        [OperationContract]
        void ReturnAllRelaysToNormal(IEnumerable<Site> sites);

        /// <summary>
        /// Default values such as time = 0 are not part of the service contract. Generated client
        /// proxies may not carry them, so callers should pass every argument.
        /// </summary>
        [OperationContract]
        ServiceResponse SendRelaysActions(IEnumerable<Output> outputs, RelayControlType relayControlType, int time = 0, bool separateOutputs = false);

        [OperationContract]
        ServiceResponse ResetControllers(IEnumerable<Controller> controllers);

        [OperationContract]
        ServiceResponse SendDateTime(IEnumerable<Controller> controllers, DateTime dateTime);

        /// <summary>
        /// hexaString is sent on as given. This contract does not check its format.
        /// </summary>
        [OperationContract]
        ServiceResponse SendFreeCommand(IEnumerable<Controller> controllers, string hexaString);

        /// <summary>
        /// This is request-reply, so the caller blocks until the simulated transactions have been
        /// created.
        /// </summary>
        [OperationContract]
        void CreateSimulatedTransactions(IEnumerable<Controller> controllers, int simulationNumber);

        [OperationContract]
        ServiceResponse SendDailyAndWeeklyPrograms(IEnumerable<Controller> controllers);

        [OperationContract]
        ServiceResponse SendAllCardholders(IEnumerable<Controller> controllers);

        [OperationContract]
        ServiceResponse SendReaders(IEnumerable<Controller> controllers);

        [OperationContract]
        ServiceResponse SendControllerDefinitions(IEnumerable<Controller> controllers);

        /// <summary>
        /// Sends everything except the cardholders; SendAllCardholders covers those.
        /// </summary>
        [OperationContract]
        ServiceResponse InitializeExceptCardholders(IEnumerable<Controller> controllers);

        [OperationContract]
        ServiceResponse SendTextMessage(IEnumerable<Controller> controllers, string message);

        /// <summary>
        /// This works by UID, unlike the other send operations, which take whole Controller
        /// objects.
        /// </summary>
        [OperationContract]
        ServiceResponse ClearControllers(IEnumerable<Guid> controllerUIDs, ClearMemoryType memoryType);

        /// <summary>
        /// The ref response goes to the server and comes back in the reply. Whatever the server
        /// writes into it replaces the caller's instance.
        /// </summary>
        [OperationContract]
        IEnumerable<Guid> CanClearControllers(IEnumerable<Guid> controllerUIDs, ref ServiceResponse response);

        /// <summary>
        /// Returns a single flag for the whole set, not one per controller.
        /// </summary>
        [OperationContract]
        bool AreControllersAccessible(IEnumerable<Guid> controllerUIDs);

        [OperationContract]
        ServiceResponse CheckUnlockControllers(IEnumerable<Guid> controllerUIDs);

        /// <summary>
        /// Takes no arguments and returns nothing, so any result is visible only on the server
        /// side.
        /// </summary>
        [OperationContract]
        void CheckAllControllerFullness();

        /// <summary>
        /// The out response is created on the server and sent back with the returned inputs.
        /// </summary>
        [OperationContract]
        IEnumerable<Input> GetWorkingInputs(IList<Guid> inputUIDs, out ServiceResponse response);

        /// <summary>
        /// (De)activates the given inputs, does not update database - the given inputs need to be complete
        /// </summary>
        /// <param name="inputs">Complete input objects to (de)activate</param>
        /// <param name="activate">Switch that selects (de)activation (only functions with inputs of readers)</param>
        [OperationContract]
        void ActivateInputs(IEnumerable<Input> inputs, bool activate);

        /// <summary>
        /// Unlike GetWorkingInputs, this reports no ServiceResponse.
        /// </summary>
        [OperationContract]
        IEnumerable<Input> GetInputs(IList<Guid> inputUIDs);

        /// <summary>
        /// Returns only the door outputs of the given controllers.
        /// </summary>
        [OperationContract]
        IEnumerable<Output> GetControllerDoorOutputs(IEnumerable<Guid> controllerUIDs);

        /// <summary>
        /// Send Relays Actions for specific outputs (relays) from their UIDs
        /// </summary>
        [OperationContract]
        ServiceResponse SendRelaysActionsFromUIDs(IEnumerable<Guid> uids, RelayControlType relayControlType,
            int time = 0, bool separateRelaysInMessage = false);

        /// <summary>
        /// delayInMs is in milliseconds.
        /// </summary>
        [OperationContract]
        ServiceResponse SimulateInputs(IEnumerable<Guid> inputUIDs, int delayInMs);

        /// <summary>
        /// Get whether the controllers with given UIDs can be activated.
        /// </summary>
        /// <param name="controllerUIDs">UIDs to check.</param>
        [OperationContract]
        bool CanAnyControllersBeActivated(IEnumerable<Guid> controllerUIDs);

        /// <summary>
        /// Get whether the controllers with given UIDs can be deactivated.
        /// </summary>
        /// <param name="controllerUIDs">UIDs to check.</param>
        [OperationContract]
        bool CanAnyControllersBeDeactivated(IEnumerable<Guid> controllerUIDs);

        /// <summary>
        /// Gets the server date and time.
        /// The service is ment to be used as a timing source! It is created to asure, that all the diagnostic applications
        /// are using the same timestamp. Also as all the controllers and computers in the system can have various 
        /// time and date, I assume that this source will be much more reliable!
        /// </summary>
        /// <returns>System.DateTime.</returns>
        [OperationContract]
        DateTime GetTheServerDateAndTime();

        /// <summary>
        /// Restart the networking manager's activity.
        /// This will clear all threading information on control networks restart them,
        /// re-read socket and at the end it will put NM in a fresh state, like the server
        /// was restarted.
        /// </summary>
        [OperationContract]
        void ResetNmActivity(bool purgePendings);

        /// <summary>
        /// Same as SendFreeCommand, but the controllers are picked by UID instead of by object.
        /// </summary>
        [OperationContract]
        ServiceResponse SendFreeCommandByUids(IEnumerable<Guid> controllersUids, string hexaString);

        /// <summary>
        /// relayActionType and delay are applied to all relays under ownerSiteUID, not to a chosen
        /// list.
        /// </summary>
        [OperationContract]
        ServiceResponse ActivateAllRelays(RelayControlType relayActionType, int delay, Guid ownerSiteUID);
    }
}
