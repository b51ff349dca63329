/*
 * Lists area property names with no attributes at all, so EntitiesComparer finds no child or
 * machine fields here and compares an area only through its readable, writable value-type and
 * string properties.
 */
using RALNONO.Common.Attributes;
using RALNONO.Common.Attributes.PropertyData;
using RALNONO.Common.Validation.Data;
using RALNONO.Common.Attributes.Validation;
using RALNONO.Common.Entities.Tools;
using System.ComponentModel.DataAnnotations;

namespace RALNONO.Common.Entities.MetaData
{
    public class AreaMetadata
    {
        public object Capacity { get; set; }
        public object CurrentCount { get; set; }
        public object Description { get; set; }
        public object LastUpdatedOn { get; set; }
        public object Name { get; set; }
        public object ParentAreaUID { get; set; }
        public object Path { get; set; }
        public object State { get; set; }
        public object UID { get; set; }
    }
}
