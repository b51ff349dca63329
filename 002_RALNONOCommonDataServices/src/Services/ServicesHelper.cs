/*
 * Helpers for data services: one gets a configuration-jobs proxy registered under "NM", and the
 * other resolves network UIDs to entities through a single repository.
 */
namespace RALNONO.Common.Data.Services.Services;

using System;
using System.Collections.Generic;
using System.Linq;

using RALNONO.Common.Entities;
using RALNONO.NetworksAgent.API.Configuration;
using WcfHelper.Common;
using RALNONO.Common.Interfaces.Repositories;

internal static class ServicesHelper
{
    private static IRepositoryFactory RepositoryFactory { get; set; }

    public static IConfigurationJobs GetNMProxy()
    {
        return RalnonoServiceLocator.GetProxy<IConfigurationJobs>("NM");
    }

    public static IEnumerable<Network> GetNetworksByUid(IEnumerable<Guid> networksUids)
    {
        var networks = new List<Network>();

        Network result;
        // The repository is disposed after the loop, so matches are gathered into a list first.
        using (var repo = RepositoryFactory.CreateNetworkRepository.Invoke())
        {
            foreach (var networkUid in networksUids)
            {
                result = repo.Query(n => n.UID == networkUid).FirstOrDefault();
                // Unmatched UIDs are skipped, and duplicate UIDs repeat their network, in input
                // order.
                if (result != null)
                {
                    networks.Add(result);
                }
            }
        }

        return networks;
    }
}
