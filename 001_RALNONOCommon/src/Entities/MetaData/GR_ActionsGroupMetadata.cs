/*
 * Constrains the actions group name and description through data annotation validation; with no
 * ChildsField or MachineField entries, it does not change how EntitiesComparer treats the entity.
 */
using RALNONO.Common.Attributes.PropertyData;
using RALNONO.Common.Attributes.Validation;
using RALNONO.Common.Attributes;
using RALNONO.Common.Entities.Tools;
using System;
using System.ComponentModel.DataAnnotations;

namespace RALNONO.Common.Entities.MetaData
{
    public class GR_ActionsGroupMetadata
    {
        [Required(AllowEmptyStrings = false, ErrorMessage = "~~~Action Group Name Is Required")]
        [StringLength(200, ErrorMessage = "~~~Action Group Name Is Too Long")]
        [UniqueName(comparerName: "InputNameComparer", ErrorMessage = "~~~Action Group Name Must Be Unique")]
        [TranslatedName("Name")]
        public object Name { get; set; }
        /// <summary>
        /// A description may be empty or null, because only its length, at most 200, is limited.
        /// </summary>
        [StringLength(200, ErrorMessage = "Global Reflex description is too long")]
        public object Description { get; set; }
    }
}
