using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNONO.Common.Entities.DTO
{
    /// <summary>
    /// A row of the main database's Area table, as the code-first context reads and writes it,
    /// with the readers that lead into and out of the area and the sites it is shared with.
    /// </summary>
    public class Area
    {
        /// <summary>The built-in areas: unlocated, out of site, undefined and the site itself.</summary>
        public static readonly Guid UnlocatedUID = RALNONO.Common.Entities.Area.UnlocatedUID;

        public static readonly Guid OutOfSiteUID = RALNONO.Common.Entities.Area.OutOfSiteUID;

        public static readonly Guid UndefinedUID = RALNONO.Common.Entities.Area.UndefinedUID;

        public static readonly Guid SiteUID = RALNONO.Common.Entities.Area.SiteUID;

        public Guid UID { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public int Capacity { get; set; }

        public string Path { get; set; }

        public int CurrentCount { get; set; }

        public DateTime LastUpdatedOn { get; set; }

        public byte State { get; set; }

        public Guid ParentAreaUID { get; set; }

        public int TotalCount { get; set; }

        public Guid OwnerSiteUID { get; set; }

        public byte AntipassbackLevel { get; set; }

        /// <summary>An area with a capacity is full once as many cardholders are inside.</summary>
        [NotMapped]
        public bool IsFull => Capacity > 0 && CurrentCount >= Capacity;

        public virtual ICollection<Reader> InReaders { get; set; } = new List<Reader>();

        public virtual ICollection<Reader> OutReaders { get; set; } = new List<Reader>();

        public virtual ICollection<Site> SharedSites { get; set; } = new List<Site>();
    }
}
