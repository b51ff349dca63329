// Stand-in for the network agent's job constructor (the agent and the controllers it commands are not rebuilt here): the database side of the members the server calls.
using System;
using System.Linq;
using log4net;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.NetworksAgent.API.DTO;

namespace RALNONO.NetworksAgent.API.Managers
{
    public static class JobConstructor
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(JobConstructor));

        private static IRepositoryFactory _repositoryFactory;

        public static void Start(IRepositoryFactory repositoryFactory)
        {
            _repositoryFactory = repositoryFactory;
        }

        /// <summary>Frees the controller memory places that the deleted lift reflexes held.</summary>
        public static void ManageReflexLocationsDeleteInDatabase(LiftJobResult jobResult)
        {
            var local = jobResult.ReflexesToDeleteUIDs.ToList();
            var network = jobResult.NetworkReflexesToDeleteUIDs.ToList();
            using (var repository = _repositoryFactory.CreateControllersReflexRepository())
            {
                var places = repository.Query(p => (p.LiftLocalReflexUID != null && local.Contains(p.LiftLocalReflexUID.Value))
                                                   || (p.LiftNetworkReflexUID != null && network.Contains(p.LiftNetworkReflexUID.Value))).ToList();
                repository.DeleteAll(places, true);
            }
        }

        /// <summary>
        /// The controllers lose the reflexes when the network agent runs the job; here the deleted
        /// reflexes are only reported.
        /// </summary>
        public static void DeleteReflexesInController(LiftJobResult jobResult)
        {
            _logger.InfoFormat("Lift job {0}: {1} local and {2} network reflexes to remove from the controllers",
                jobResult.JobUID, jobResult.ReflexesToDeleteUIDs.Count, jobResult.NetworkReflexesToDeleteUIDs.Count);
        }
    }
}
