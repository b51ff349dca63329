using System;

namespace RALNONO.Common.Entities.DTO
{
    /// <summary>A row of the main database's ManualEvent table, as the code-first context reads and writes it.</summary>
    public class ManualEvent
    {
        public Guid UID { get; set; }

        public string Name { get; set; }

        public Guid OwnerSiteUID { get; set; }

        public bool ShowOnDashboard { get; set; }
    }
}
