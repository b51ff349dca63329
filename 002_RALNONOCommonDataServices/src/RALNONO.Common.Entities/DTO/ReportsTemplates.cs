using System;

namespace RALNONO.Common.Entities.DTO
{
    /// <summary>A row of the ReportsTemplates table: a named report or badge template and its content.</summary>
    public class ReportsTemplates
    {
        public Guid UID { get; set; }

        public string Name { get; set; }

        public string TemplateType { get; set; }

        public string Template { get; set; }
    }
}
