/*
 * WCF contract for networks: batch insert, update and delete, network type changes, availability
 * and connection checks, setup start and finish calls, unlocking, and lookups of thin network data
 * and of whether a network has lift or access controllers.
 */
using RALNONO.Common.Collective;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes.Components;
using RALNONO.Common.Entities;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace RALNONO.Common.Interfaces.WebServices
{
    [ServiceContract]
    public interface INetworkWebService : ICompleteDeleteOperation
    {
        /// <summary>
        /// Defaults such as fromSetup, networkTypeChange and replace are not part of the WCF
        /// contract; only C# callers compiling against this interface get them.
        /// </summary>
        [OperationContract]
        ServiceResponse InsertNetworks(IEnumerable<Network> networks, bool fromSetup = false);

        [OperationContract]
        ServiceResponse UpdateNetworks(IEnumerable<Network> networks, bool networkTypeChange = false);

        [OperationContract]
        ServiceResponse DeleteNetworks(IEnumerable<Network> networks, bool replace = false);

        [OperationContract]
        ServiceResponse DeleteNetworksByUid(IEnumerable<Guid> networksUids);

        [OperationContract]
        Network ChangeNetworkType(Guid networkUid, NetworkType type);

        [OperationContract]
        bool IsNetworkAvailable(Network network);

        [OperationContract]
        ThinNetwork GetThinNetwork(Guid networkUID);

        [OperationContract]
        void StartSetup();

        /// <summary>
        /// Takes a network count as a plain int.
        /// </summary>
        [OperationContract]
        void SetupFinished(int numberOfNetworks);

        [OperationContract]
        void UnlockNetwork(IEnumerable<Guid> uids);

        /// <summary>
        /// Returns nothing, so connection results are not reported back through this call.
        /// </summary>
        [OperationContract]
        void CheckNetworksConnection(Guid[] networkIds);

        [OperationContract]
        ServiceResponse UpdateNetworkType(Network newNetwork);

        /// <summary>
        /// Has no [OperationContract], so WCF clients cannot call it; only in-process callers that
        /// hold the interface can.
        /// </summary>
        IEnumerable<Guid> GetControllerUIDsFromNetworks(IEnumerable<Guid> uids);

        [OperationContract]
        bool DoesNetworkHasLift(Guid uid);

        [OperationContract]
        bool DoesNetworkHasAccessControllers(Guid uid);

        [OperationContract]
        IEnumerable<ThinNetwork> GetNetworksByUIDs(List<Guid> networkUIDs);
    }
}
