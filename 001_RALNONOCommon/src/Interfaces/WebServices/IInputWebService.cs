using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes.Components;
using RALNONO.Common.Entities;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace RALNONO.Common.Interfaces.WebServices
{
    /// <summary>
    /// Besides the operations below, this contract includes the members of ICompleteDeleteOperation
    /// and IBaseWebService&lt;Input&gt;.
    /// </summary>
    [ServiceContract]
    public interface IInputWebService : ICompleteDeleteOperation, IBaseWebService<Input>
    {
        /// <summary>
        /// Deletes by whole Input objects. Deleting by UID goes through the inherited contracts.
        /// </summary>
        [OperationContract]
        ServiceResponse DeleteInputs(IEnumerable<Input> inputs);

        /// <summary>
        /// Returns a short, so input numbers must fit in its range.
        /// </summary>
        [OperationContract]
        short GetNextAvailableInput(Guid controllerUID);

        [OperationContract]
        ServiceResponse InsertInputs(IEnumerable<Input> inputs);

        /// <summary>
        /// forceDownload defaults to false only in C#. Callers of the generated proxy may have to
        /// pass it.
        /// </summary>
        [OperationContract]
        ServiceResponse UpdateInputs(IEnumerable<Input> inputs, bool forceDownload = false);

        /// <summary>
        /// The response is passed by value, so the server's changes to it do not reach the caller.
        /// Only the returned ServiceResponse carries the result.
        /// </summary>
        [OperationContract]
        ServiceResponse CanAddNewElement(Guid parentUID, ServiceResponse response);

        /// <summary>
        /// elementType is a free string matched on the server and is not checked by the contract.
        /// </summary>
        [OperationContract]
        IEnumerable<Input> GetInputsByElement(string elementType, Guid elementUID, Guid ownerSiteUID);

        /// <summary>
        /// Searches for inputs by the given input uids
        /// </summary>
        /// <param name="InputUIDs">The input u ids.</param>            
        /// <returns>Returns input ids for the given input uids in a list</returns>
        [OperationContract]
        List<ItemId> GetInputItemIds(List<Guid> InputUIDs);

        /// <summary>
        /// Gets the input filtered by given controller UIDs
        /// </summary>
        /// <param name="controllerUIDs">The controller UI ds.</param>
        /// <returns>IEnumerable&lt;Input&gt;.</returns>
        [OperationContract]
        IEnumerable<Guid> GetInputUIDsFromControllerUIDs(IEnumerable<Guid> controllerUIDs);

        /// <summary>
        /// Gets the extended inputs by uids.
        /// </summary>
        /// <param name="inputsUids">The inputs uids.</param>
        /// <returns>List&lt;Input&gt;.</returns>
        [OperationContract]
        List<Input> GetExtendedInputsByUids(List<Guid> inputsUids);

        /// <summary>
        /// Does site has available inputs.
        /// </summary>
        /// <param name="siteUid">The site uid.</param>
        /// <param name="notAvailableGuids">The not available GUIDS.</param>
        /// <returns><c>true</c> if [has available inputs] [the specified site uid]; otherwise, <c>false</c>.</returns>
        [OperationContract]
        bool DoesSiteHasAvailableInputs(Guid siteUid, List<Guid> notAvailableGuids);

        /// <summary>
        /// Does network has available inputs.
        /// </summary>
        /// <param name="netwrokUid">The netwrok uid.</param>
        /// <param name="notAvailableGuids">The not available GUIDS.</param>
        /// <returns><c>true</c> if [has available inputs] [the specified netwrox uid]; otherwise, <c>false</c>.</returns>
        [OperationContract]
        bool DoesNetworkHasAvailableInputs(Guid netwrokUid, List<Guid> notAvailableGuids);

        /// <summary>
        /// Does controller has available inputs.
        /// </summary>
        /// <param name="controllerUid">The controller uid.</param>
        /// <param name="notAvailableGuids">The not available GUIDS.</param>
        /// <returns><c>true</c> if [has available inputs] [the specified controller uid]; otherwise, <c>false</c>.</returns>
        [OperationContract]
        bool DoesControllerHasAvailableInputs(Guid controllerUid, List<Guid> notAvailableGuids);

        /// <summary>
        /// Gets the input structure by term.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>List&lt;ThinSite&gt;.</returns>
        [OperationContract]
        List<ThinSite> GetInputsStructureByTerm(string searchTerm);

        /// <summary>
        /// Gets all input item ids that could be selected as near
        /// </summary>
        /// <param name="controllerUID"></param>
        /// <param name="ownerSiteUID">Optional site filter</param>
        /// <returns>ItemIDs of all the input</returns>
        [OperationContract]
        List<ItemId> GetControllerInputItemIDs(Guid controllerUID, Guid? ownerSiteUID);

        /// <summary>
        /// Needs both the input UID and the UID of its controller.
        /// </summary>
        [OperationContract]
        ThinInputDetails GetThinInputDetails(Guid inputUID, Guid controllerUID);

        /// <summary>
        /// Gets the amount of inputs on the devices
        /// </summary>
        /// <param name="controllerUID"></param>
        /// <returns></returns>
        [OperationContract]
        int GetMaxNumberOfInputs(Guid controllerUID);

        /// <summary>
        /// Gets all input numbers that are already used on a given controller
        /// </summary>
        /// <param name="controllerUID"></param>
        /// <returns></returns>
        [OperationContract]
        IEnumerable<int> GetControllerInputNumbers(Guid controllerUID);

        /// <summary>
        /// Bypasses the input. The input must be downloaded to successfully call the function!
        /// </summary>
        /// <param name="inputUID">The input UID.</param>
        /// <param name="bypass">if set to <c>true</c> the input will me switched to bypass.</param>
        /// <returns>ServiceResponse.</returns>
        [OperationContract]
        ServiceResponse BypassInput(Guid inputUID, bool bypass);

        /// <summary>
        /// Gets the inputs by UIDs.
        /// </summary>
        /// <param name="inputsUids">The inputs uids.</param>
        /// <returns>List&lt;Input&gt;.</returns>
        [OperationContract]
        List<Input> GetInputsByUids(IEnumerable<Guid> inputsUids);

        /// <summary>
        /// Single-item form of GetInputsByUids.
        /// </summary>
        [OperationContract]
        Input GetInputByUID(Guid uid);

        /// <summary>
        /// The grid form may return different fields than GetInputsByUids.
        /// </summary>
        [OperationContract]
        IEnumerable<Input> GetInputsForGridByUIDs(List<Guid> uids);

        /// <summary>
        /// The allowed set depends on the current user as well as on the controller.
        /// </summary>
        [OperationContract]
        IEnumerable<Guid> GetAllowedInputUIDs(Guid currentUserUID, Guid controllerUID);
    }
}
