using System;

namespace RALNONO.Common.Entities.DTO
{
    /// <summary>A row of the main database's NetwokAgent table, as the code-first context reads and writes it.</summary>
    public class NetwokAgent
    {
        public Guid UID { get; set; }

        public int ID { get; set; }

        public int? CurrentMngByGroupID { get; set; }

        public int? CurrentPCID { get; set; }

        public string PC_Name { get; set; }
    }
}
