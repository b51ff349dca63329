/*
 * Declares the WCF service contract for outputs: batch insert, update and delete that return a
 * ServiceResponse, lookups by controller, element or UID list, availability checks at site,
 * network and controller scope, and searches that return ThinSite trees for selection. Every
 * method carries [OperationContract], so each one can be called through a WCF proxy. Inheriting
 * ICompleteDeleteOperation adds that interface's members to this C# type.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes.Components;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.WebServices
{
    [ServiceContract]
    public interface IOutputWebService : ICompleteDeleteOperation
    {
        [OperationContract]
        ServiceResponse DeleteOutputs(IEnumerable<Output> outputs);

        [OperationContract]
        short GetNextAvailableOutput(Guid controllerUID);

        [OperationContract]
        ServiceResponse InsertOutputs(IEnumerable<Output> outputs);

        /// <summary>
        /// forceDownload is an optional parameter, so the C# compiler fills in false at each call
        /// site that omits it; callers built from a generated proxy supply the value themselves.
        /// </summary>
        [OperationContract]
        ServiceResponse UpdateOutputs(IEnumerable<Output> outputs, bool forceDownload = false);

        [OperationContract]
        bool IsOutputWeeklyProgramInUse(Guid uid);

        /// <summary>
        /// The ServiceResponse goes in as an ordinary parameter, not ref or out, so through a WCF
        /// proxy it is serialized to the service and changes made there do not come back to the
        /// caller's object; only the bool is returned.
        /// </summary>
        [OperationContract]
        bool CheckOutputForWP(IEntityWithNameAndUID entity, Guid outputUID, ServiceResponse response);

        [OperationContract]
        ServiceResponse CanAddNewElement(Guid parentUID, ServiceResponse response);

        [OperationContract]
        IEnumerable<Output> GetOutputsByElement(string elementType, Guid elementUID);

        [OperationContract]
        IEnumerable<Output> GetEntities(IEnumerable<Guid> uids);

        [OperationContract]
        IEnumerable<Output> GetOutputsFromController(Guid controllerUID);

        [OperationContract] List<ItemId> GetOutputItemIds(List<Guid> OutputUIDs);

        [OperationContract]
        List<Output> GetOutputsWithIncludesByUids(List<Guid> outputsUids, bool loadReaders = false);

        /// <summary>
        /// The three Does...Has...AvailableOutputs methods share one shape: a scope UID plus a list
        /// of UIDs that the caller marks as not available.
        /// </summary>
        [OperationContract]
        bool DoesSiteHasAvailableOutputs(Guid siteUid, List<Guid> notAvailableGuids);

        [OperationContract]
        bool DoesNetworkHasAvailableOutputs(Guid netwrokUid, List<Guid> notAvailableGuids);

        [OperationContract]
        bool DoesControllerHasAvailableOutputs(Guid controllerUid, List<Guid> notAvailableGuids);

        [OperationContract]
        List<ThinSite> GetOutputsStructureByTerm(string searchTerm);

        /// <summary>
        /// ownerSiteUID is nullable, so a caller can ask for a controller's output item ids without
        /// naming an owner site.
        /// </summary>
        [OperationContract]
        List<ItemId> GetControllerOutputItemIDs(Guid controllerUID, Guid? ownerSiteUID);

        [OperationContract]
        ThinOutputDetails GetThinOutputDetails(Guid outputUID, Guid controllerUID);

        [OperationContract]
        List<Output> GetOutputsByUids(List<Guid> outputsUids);
    }
}
