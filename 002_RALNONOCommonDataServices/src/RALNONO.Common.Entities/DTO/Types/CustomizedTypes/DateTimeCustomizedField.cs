using System;

namespace RALNONO.Common.Entities.DTO.Types.CustomizedTypes
{
    /// <summary>A customized field holding a date; its rows carry "DateTimeCustomizedField" as their discriminator.</summary>
    public class DateTimeCustomizedField : CustomizedField
    {
        public DateTime? DateTimeDefaultValue { get; set; }
    }
}
