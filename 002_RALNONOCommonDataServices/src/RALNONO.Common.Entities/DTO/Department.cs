using System;

namespace RALNONO.Common.Entities.DTO
{
    /// <summary>A row of the main database's Department table, as the code-first context reads and writes it.</summary>
    public class Department
    {
        public Guid UID { get; set; }

        public string Name { get; set; }

        public Guid OwnerSiteUID { get; set; }
    }
}
