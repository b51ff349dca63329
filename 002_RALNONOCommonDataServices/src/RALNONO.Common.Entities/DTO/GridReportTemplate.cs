using System;

namespace RALNONO.Common.Entities.DTO
{
    /// <summary>A row of the main database's GridReportTemplate table, as the code-first context reads and writes it.</summary>
    public class GridReportTemplate
    {
        public Guid UID { get; set; }

        public string Name { get; set; }

        public Guid OwnerSiteUID { get; set; }

        public byte ScreenType { get; set; }

        public byte ReportType { get; set; }

        public string Description { get; set; }

        public string SerializedReport { get; set; }

        public string AdditionnalData { get; set; }
    }
}
