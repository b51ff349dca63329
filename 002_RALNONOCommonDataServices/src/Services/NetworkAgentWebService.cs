/*
 * Serves network agent records over a WCF contract, using an Entity Framework context held for the
 * life of each service instance. Updating agents saves them, then gives every stored agent a
 * ComSync{ID} table, a management group and a PC number, and announces the changed UIDs. Deleting
 * an agent first unlinks its networks in a separate context, then removes the agent, drops its
 * ComSync table and sends notices. Network monitor calls go through a proxy fetched from the
 * service locator on each use.
 */
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Dal;
using RALNONO.Common.Data.Services.Bases;
using RALNONO.Common.Entities.DTO;
using RALNONO.Contracts.WebServices;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data.Entity;
using System.Data.Entity.Migrations;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Threading.Tasks;
using System.Runtime.Serialization;

using WcfHelper.Common;
using RALNONO.NetworksAgent.API.Monitor;
using PostSharp.Patterns.Model;
using RALNONO.Aspects.CommonAspects;

namespace RALNONO.Common.Data.Services.Services
{
    /// <summary>
    /// NonShared gives every MEF import its own instance, and so its own _context. KnownType lets
    /// WCF serialize NetwokAgent values in the contract.
    /// </summary>
    [Export(typeof(INetworkAgentWebService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [KnownType(typeof(NetwokAgent))]
    public class NetworkAgentWebService: LiteBaseWebService, INetworkAgentWebService
    {
        /// <summary>
        /// Each read asks RalnonoServiceLocator for a fresh proxy registered under "NM". TestUDP
        /// releases the proxy it takes.
        /// </summary>
        private INetworkMonitor NetworkProxy
        {
            get
            {
                return RalnonoServiceLocator.GetProxy<INetworkMonitor>("NM");
            }

        }
        /// <summary>
        /// The update, read and delete methods share this context, built once per instance. Tracked
        /// entities and changed settings carry over into later calls on the same instance.
        /// </summary>
        private readonly RalnonoDatabaseContext _context;

        public NetworkAgentWebService() : base()
        {
            _context = RALNONODatabaseFactory.GetDB();
        }

        /// <summary>
        /// Always throws. New agents reach the database through UpdateNetworkAgents, since
        /// AddOrUpdate inserts any entity whose key is not yet stored.
        /// </summary>
        public bool InsertNetworkAgents(IEnumerable<NetwokAgent> entities)
        {
            throw new NotSupportedException();
        }

        public ServiceResponse UpdateNetworkAgents(IEnumerable<NetwokAgent> entities)
        {
            var response = new ServiceResponse();
            // Saving first puts the batch's agents in the table before the loop below reads every
            // stored agent.
            _context.NetwokAgents.AddOrUpdate(entities.ToArray());
            _context.SaveChanges();



            using (RalnonoDatabaseContext context = new RalnonoDatabaseContext())
            {
                // Lists user tables (xtype 'U') whose names start with ComSync, such as those made
                // by CreateComSync.
                string sql = "SELECT Name FROM SysObjects WHERE xtype = 'U' AND Name Like 'ComSync%' ORDER BY Name ";
                var tables = context.Database.SqlQuery<String>(sql).ToList();
                // Strips the 7-character "ComSync" prefix, so ComSync12 gives 12. A name whose
                // rest is not a number makes Convert.ToInt32 throw. The Select is deferred, so it
                // runs again at each Any below.
                var tableIDs = tables.Select(s => Convert.ToInt32(s.Substring(7)));
                // Walks every stored agent, not only those passed in, so missing tables and
                // numbers are filled in for all of them.
                foreach (var service in _context.NetwokAgents)
                {
                    if (!tableIDs.Any(r => r == service.ID))
                    {
                        CreateComSync(service.ID);
                    }
                    // Each agent is made to manage its own group, keyed by its own ID.
                    service.CurrentMngByGroupID = service.ID;
                    if(!service.CurrentPCID.HasValue)
                    {
                 
                        // Agents whose PC names match without regard to case share one PC number.
                        // If the first match already has a number, it is reused.
                        NetwokAgent existing=_context.NetwokAgents.FirstOrDefault(s => s.PC_Name.ToLower() == service.PC_Name.ToLower());
                        if (existing != null && existing.CurrentPCID.HasValue)
                            service.CurrentPCID = existing.CurrentPCID;
                        else {
                            // Otherwise it takes one more than the highest number in use, or 1 if
                            // no agent has a number yet. Numbers assigned earlier in this loop are
                            // not saved yet, so the loaded agents are checked as well.
                            var max = _context.NetwokAgents.Max(s => s.CurrentPCID);
                            var localMax = _context.NetwokAgents.Local.Max(s => s.CurrentPCID);
                            if (localMax.HasValue && (!max.HasValue || localMax > max))
                                max = localMax;
                            // Example: a stored maximum of 4 and a loaded maximum of 5 give 6.
                            // With no numbers anywhere, max is null and the agent gets 1.
                            service.CurrentPCID = max == null ? 1 : max + 1;
                        }



                    }
                }
                // One save writes the group and PC numbers for all agents. The ComSync tables were
                // already created in separate contexts.
                _context.SaveChanges();

            }


            // Only the UIDs passed in are announced, even though the loop may have changed other
            // agents.
            WebServiceHelper.SendRefreshEntities(entities.Select(p => p.UID).ToList(), typeof(NetwokAgent), RefreshElementType.UpdateElement);
            return response;

        }
        private void CreateComSync(int id)
        {
            using (RalnonoDatabaseContext context = new RalnonoDatabaseContext())
            {
                // The id fills both {0} and {1}, naming the table ComSync{id} and its key
                // PK_dbo.ComSync{id}. As an int, it adds only digits and a sign to the SQL.
                string sql = string.Format(@"CREATE TABLE [ComSync{0}] (
                                              [ID] [int] IDENTITY(1,1) NOT NULL,
	                                            [DateCreated] [datetime] NULL,
	                                            [LastUpdateDate] [datetime] NULL,
	                                            [NetGroupID] [int] NULL,
	                                            [NetID] [int] NULL,
	                                            [CtlID] [int] NULL,
	                                            [CtlTableNum] [int] NULL,
	                                            [CtlTableIndex] [int] NULL,
	                                            [ObjDBType] [int] NULL,
	                                            [ObjDBID] [int] NULL,
	                                            [CmdType] [int] NULL,
	                                            [CmdValue] [int] NULL,
	                                            [CmdText] [nvarchar](1000) NULL,
	                                            [PendingKey] [nvarchar](255) NULL,
	                                            [ObjStatus] [int] NULL,
	                                            [LastResult] [nvarchar](1000) NULL,
	                                            [Dirty] [int] NULL,
	                                            [UserID] [int] NULL,
	                                            [WSID] [int] NULL,
	                                            [RetryCounter] [int] NULL,
	                                            [Priority] [int] NULL,
	                                            [MsgGUID] [uniqueidentifier] NULL,
	                                            [ExtReference] [nvarchar](3500) NULL,
                                                 CONSTRAINT [PK_dbo.ComSync{1}] PRIMARY KEY CLUSTERED 
                                                (	[ID] ASC)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                                                ) ON [PRIMARY]", id, id);
                context.Database.ExecuteSqlCommand(sql);
            }

        }
        private void DeleteComSync(int id)
        {
            using (RalnonoDatabaseContext context = new RalnonoDatabaseContext())
            {
                // Drops the table that CreateComSync made for the same id. DeleteNetworkAgent
                // calls this after the agent row is deleted.
                string sql = string.Format(@"Drop TABLE [ComSync{0}]", id);
                context.Database.ExecuteSqlCommand(sql);
            }

        }
        public bool DeleteNetworkAgents(IEnumerable<Guid> entityUIDs)
        {
            throw new NotSupportedException();
        }

        public IEnumerable<NetwokAgent> GetAllNetworkAgents()
        {
            // With proxy creation off, the list holds plain NetwokAgent objects rather than
            // lazy-loading proxies. The setting stays off for later queries on this instance's
            // context.
            _context.Configuration.ProxyCreationEnabled = false;
            var entities= _context.NetwokAgents.ToList();
            return entities;
        }

        public bool TestUDP(Guid networkAgentUID)
        {
            var networkProxy= NetworkProxy;
            var res= networkProxy.TestUDP(networkAgentUID);
            RalnonoServiceLocator.ReleaseProxy(networkProxy);
            return res;
        }

         [RetryAspect]
        public void DeleteNetworkAgent(NetwokAgent cf)
        {
            List<Guid> networkUIDs;
            // This local context shadows the field. It unlinks the agent's networks by setting
            // their NetworkAgentUID to Guid.Empty and saves before the agent itself is removed.
            using (RalnonoDatabaseContext _context = new RalnonoDatabaseContext())
            {
                var networks = _context.Networks.Where(p => p.NetworkAgentUID == cf.UID).ToList();
                foreach(var network in networks)
                {
                    network.NetworkAgentUID = Guid.Empty;
                    _context.Networks.AddOrUpdate(network);
                }
                _context.SaveChanges();
                networkUIDs = networks.Select(p => p.UID).ToList();
                // Reloads run in the background after the save, each through its own NetworkProxy
                // fetch. The method does not wait for them.
                Task.Run(() =>
                {
                    foreach(var network in networks)
                    {
                        NetworkProxy.ReloadNetwork(network.UID, false);
                    }
                    
                    
                });
            }
            

            // cf arrives detached, so it is attached to the field context and marked Deleted
            // before the save removes its row.
            _context.NetwokAgents.Attach(cf);
            _context.Entry<NetwokAgent>(cf).State = EntityState.Deleted;
            _context.NetwokAgents.Remove(cf);
            _context.SaveChanges();
            DeleteComSync(cf.ID);
            WebServiceHelper.SendRefreshEntities(new List<Guid> { cf.UID }, typeof(NetwokAgent), RefreshElementType.DeleteElement);
            // A background task sends the networks' update notice 300 milliseconds later, after
            // the agent's delete notice above.
            Task.Run(() => {
                System.Threading.Thread.Sleep(300);

               
                WebServiceHelper.SendRefreshEntities(networkUIDs, typeof(RALNONO.Common.Entities.Network), RefreshElementType.UpdateElement);
                });
        }


    }
}
