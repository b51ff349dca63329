using System;
using System.Runtime.Serialization;
using RALNONO.Common.Interfaces.EntityInterfaces;

namespace RALNONO.Common.Entities
{
    /// <summary>
    /// A row of the view View_SiteControllers_Sharings: a controller shared with a site (ControllerUID with SiteUID), and the site
    /// that owns it.
    /// </summary>
    [DataContract(IsReference = true)]
    public class View_SiteControllers_Sharings : ISharedAssetView
    {
        public Guid AssetUID
        {
            get { return ControllerUID; }
        }

        [DataMember]
        public Guid SiteUID { get; set; }

        [DataMember]
        public Guid ControllerUID { get; set; }

        [DataMember]
        public Guid OwnerSiteUID { get; set; }
    }
}
