/*
 * Resolves access groups into the distinct controllers and cardholders linked to them. Each lookup
 * opens its own repository from the factory and disposes it before returning. The shared instance
 * is null until Start has run.
 */
using RALNONO.Common.Interfaces. Repositories;
using RALNONO. Common. Dal;
using log4net;
using System;
using System. Collections.Generic;
using RALNONO.Common. Entities;
using System. Linq;
using RALNONO.Common.Interfaces.Services;

namespace RALNONO.Common.Data.Services.Services
{
    public class MagHelper
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(MagHelper));

        private readonly IRepositoryFactory _repositoryFactory = new RepositoryFactory();

        public static MagHelper Instance { get; private set; }

        public static void Start()
        {
            // Calling Start again replaces the shared instance with a new one.
            Instance = new MagHelper();
        }

        public List<Guid> GetControllerUIDsFromAGs(IEnumerable<Guid> accessGroupUIDs)
        {
            using (var agurep = _repositoryFactory.CreateAccessGroupUnitRepository())
            {
                // Every matching unit's Reader is dereferenced, so each must have one, and
                // Distinct collapses controllers reached through several readers.
                var controllerUIDs = agurep.Query(p => accessGroupUIDs.Contains(p.AccessGroupUID), AccessGroupUnit.ReaderName).Select(q => q.Reader.ControllerUID).Distinct().ToList();
                return controllerUIDs;
            }
        }

        private IEnumerable<Controller> GetControllers(IEnumerable<Guid> controllerUIDs)
        {
            using (var mcRepository = _repositoryFactory.CreateControllerRepository())
            {
                // ToList runs the query before the using block disposes the repository.
                var MCs = mcRepository.Query(p => controllerUIDs.Contains(p.UID)).ToList();
                return MCs;
            }
        }

        public List<Guid> GetCardholderUIDsFromAGs(List<Guid> accessGroupUIDs)
        {
            var cardholderUIDs = new List<Guid>();
            using (var agRepository = _repositoryFactory.CreateAccessGroupRepository())
            {
                // An empty group list skips the loop and returns an empty list.
                foreach (Guid accessGroupUID in accessGroupUIDs)
                {
                    var cardholders = agRepository.GetAllCardholderUIDsConnectedToAG(accessGroupUID);
                    cardholderUIDs.AddRange(cardholders);
                    // Removing duplicates after each group means a cardholder found in two groups
                    // appears once.
                    cardholderUIDs = cardholderUIDs.Distinct().ToList();
                }
            }

            return cardholderUIDs;
        }
    }
}
