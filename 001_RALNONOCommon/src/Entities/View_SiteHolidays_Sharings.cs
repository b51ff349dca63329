using System;
using System.Runtime.Serialization;
using RALNONO.Common.Interfaces.EntityInterfaces;

namespace RALNONO.Common.Entities
{
    /// <summary>
    /// A row of the view View_SiteHolidays_Sharings: a holiday shared with a site (HolidayUID with SiteUID), and the site
    /// that owns it.
    /// </summary>
    [DataContract(IsReference = true)]
    public class View_SiteHolidays_Sharings : ISharedAssetView
    {
        public Guid AssetUID
        {
            get { return HolidayUID; }
        }

        [DataMember]
        public Guid SiteUID { get; set; }

        [DataMember]
        public Guid HolidayUID { get; set; }

        [DataMember]
        public Guid OwnerSiteUID { get; set; }
    }
}
