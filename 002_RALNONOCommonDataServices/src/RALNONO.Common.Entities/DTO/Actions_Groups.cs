using System;

namespace RALNONO.Common.Entities.DTO
{
    /// <summary>A row of the main database's Actions_Groups table, as the code-first context reads and writes it.</summary>
    public class Actions_Groups
    {
        public Guid UID { get; set; }

        public Guid ActionUID { get; set; }

        public Guid GroupUID { get; set; }
    }
}
