using System;
using System.Runtime.Serialization;
using RALNONO.Common.Interfaces.EntityInterfaces;

namespace RALNONO.Common.Entities
{
    /// <summary>
    /// A row of the view View_SiteInputGroups_Sharings: a input group shared with a site (InputGroupUID with SiteUID), and the site
    /// that owns it.
    /// </summary>
    [DataContract(IsReference = true)]
    public class View_SiteInputGroups_Sharings : ISharedAssetView
    {
        public Guid AssetUID
        {
            get { return InputGroupUID; }
        }

        [DataMember]
        public Guid SiteUID { get; set; }

        [DataMember]
        public Guid InputGroupUID { get; set; }

        [DataMember]
        public Guid OwnerSiteUID { get; set; }
    }
}
