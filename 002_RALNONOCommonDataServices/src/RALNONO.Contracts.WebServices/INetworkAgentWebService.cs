/*
 * WCF service contract for NetwokAgent entities: batch insert, update and delete, a full listing,
 * a UDP test of one agent, and a single delete by entity.
 */
using PostSharp.Patterns.Model;
using RALNONO.Aspects.CommonAspects;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Dal;
using RALNONO.Common.Data.Services.Bases;
using RALNONO.Common.Entities.DTO;
using RALNONO.Contracts.WebServices;
using RALNONO.NetworksAgent.API.Monitor;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data.Entity.Migrations;
using System.Data.Entity;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel.Activation;
using System.ServiceModel;
using System.Threading.Tasks;
using System;
using WcfHelper.Common;

namespace RALNONO.Contracts.WebServices
{
    [ServiceContract]
    public interface INetworkAgentWebService
    {
        [OperationContract]
        bool InsertNetworkAgents(IEnumerable<NetwokAgent> entities);

        [OperationContract]
        ServiceResponse UpdateNetworkAgents(IEnumerable<NetwokAgent> entities);

        [OperationContract]
        bool DeleteNetworkAgents(IEnumerable<Guid> entityUIDs);

        [OperationContract]
        IEnumerable<NetwokAgent> GetAllNetworkAgents();

        /// <summary>
        /// The operation takes only the agent's UID and answers with a bool, so a client learns
        /// pass or fail but no detail of the test.
        /// </summary>
        [OperationContract]
        bool TestUDP(Guid networkAgentUID);

        /// <summary>
        /// Unlike DeleteNetworkAgents, it returns nothing, so the client gets no result beyond a
        /// fault.
        /// </summary>
        [OperationContract]
        void DeleteNetworkAgent(NetwokAgent cf);
    }
}
