using System;
using System.Runtime.Serialization;
using RALNONO.Common.Interfaces.EntityInterfaces;

namespace RALNONO.Common.Entities
{
    /// <summary>
    /// A row of the view View_SiteReaders_Sharings: a reader shared with a site (ReaderUID with SiteUID), and the site
    /// that owns it.
    /// </summary>
    [DataContract(IsReference = true)]
    public class View_SiteReaders_Sharings : ISharedAssetView
    {
        public Guid AssetUID
        {
            get { return ReaderUID; }
        }

        [DataMember]
        public Guid SiteUID { get; set; }

        [DataMember]
        public Guid ReaderUID { get; set; }

        [DataMember]
        public Guid OwnerSiteUID { get; set; }
    }
}
