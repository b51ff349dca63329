using System.Collections.Generic;
using RALNONO.Common.Collective.Interfaces;

namespace RALNONO.NetworksAgent.API.Interfaces.Jobs
{
    /// <summary>A job that carries the named entities it works on, for the callback that runs when the network agent cannot be reached.</summary>
    public interface IJobWithNamedEntities
    {
        IEnumerable<IEntityWithNameAndUID> NamedEntities { get; }
    }
}
