// An asset of a site: owned by one site and related to the sites that share it.
using System;

namespace RALNONO.Common.Collective.Interfaces
{
    public interface IAssetEntity : IRelatedUIDs
    {
        Guid OwnerSiteUID { get; }
    }
}
