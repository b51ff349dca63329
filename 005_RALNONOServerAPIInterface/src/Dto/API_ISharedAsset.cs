/*
 * Implemented by assets that can be shared with several sites through SharedSites.
 */
using System.Collections.Generic;

namespace RALNONO.Server.API.Interface.Dto
{
    public interface API_ISharedAsset
    {
        ICollection<API_Site> SharedSites { get; set; }
    }
}
