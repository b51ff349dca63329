using System;
using System.Runtime.Serialization;
using RALNONO.Common.Collective.Enums;

namespace RALNONO.Common.Entities.DTO
{
    /// <summary>A report template's name and kind, without its content, as lists of templates show it.</summary>
    [DataContract]
    public class LiteGridReportTemplate
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public ReportTemplateScreenType ScreenType { get; set; }

        [DataMember]
        public ReportTemplateType ReportType { get; set; }

        [DataMember]
        public string Description { get; set; }
    }
}
