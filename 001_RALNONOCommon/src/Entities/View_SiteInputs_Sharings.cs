using System;
using System.Runtime.Serialization;
using RALNONO.Common.Interfaces.EntityInterfaces;

namespace RALNONO.Common.Entities
{
    /// <summary>
    /// A row of the view View_SiteInputs_Sharings: a input shared with a site (InputUID with SiteUID), and the site
    /// that owns it.
    /// </summary>
    [DataContract(IsReference = true)]
    public class View_SiteInputs_Sharings : ISharedAssetView
    {
        public Guid AssetUID
        {
            get { return InputUID; }
        }

        [DataMember]
        public Guid SiteUID { get; set; }

        [DataMember]
        public Guid InputUID { get; set; }

        [DataMember]
        public Guid OwnerSiteUID { get; set; }
    }
}
