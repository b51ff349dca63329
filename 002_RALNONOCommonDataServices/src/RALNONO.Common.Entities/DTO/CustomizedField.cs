using System;

namespace RALNONO.Common.Entities.DTO
{
    /// <summary>A row of the main database's CustomizedField table, as the code-first context reads and writes it.</summary>
    public class CustomizedField
    {
        public Guid UID { get; set; }

        public string Name { get; set; }

        public string CardholderCFName { get; set; }
    }
}
