using System;
using System.Runtime.Serialization;
using RALNONO.Common.Interfaces.EntityInterfaces;

namespace RALNONO.Common.Entities
{
    /// <summary>
    /// A row of the view View_SiteAreas_Sharings: a area shared with a site (AreaUID with SiteUID), and the site
    /// that owns it.
    /// </summary>
    [DataContract(IsReference = true)]
    public class View_SiteAreas_Sharings : ISharedAssetView
    {
        public Guid AssetUID
        {
            get { return AreaUID; }
        }

        [DataMember]
        public Guid SiteUID { get; set; }

        [DataMember]
        public Guid AreaUID { get; set; }

        [DataMember]
        public Guid OwnerSiteUID { get; set; }
    }
}
