/*
 * Abstract base for site-owned entities: the constructor defaults OwnerSiteUID to the multi-site
 * root site, which the ForeignKey attribute links to OwnerSite.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using RALNONO.Server.API.Interface.Helpers;

namespace RALNONO.Server.API.Interface.Dto
{
    public abstract class API_AssetEntity
    {
        public API_AssetEntity()
        {
            OwnerSiteUID = Constants.Guids.MultiSiteRootSiteUID;
        }

        public Guid OwnerSiteUID { get; set; }

        [ForeignKey(nameof(OwnerSiteUID))]
        public virtual API_Site OwnerSite { get; set; }
    }
}
