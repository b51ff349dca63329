/*
 * Stores one customized field definition in the CustomizedFields table, where subclasses for
 * string, number, date-time and boolean fields share the same columns. Setting Discriminator also
 * derives CustomizedFieldType from it, so the unmapped type always follows the last discriminator
 * assigned. Default values and limits for every kind live side by side as nullable columns, and
 * only those matching the field's kind are meaningful.
 */
using RALNONO.Server.API.Interface.Entities.Enums;
using RALNONO.Server.API.Interface.Helpers;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNONO.Server.API.Interface.Dto.CustomizedFields
{
    [Table("CustomizedFields")]
    public class API_CustomizedField
    {
        /// <summary>
        /// Backing store for Discriminator, so its setter can update CustomizedFieldType.
        /// </summary>
        private string _discriminator;

        [StringLength(200)]
        public string Description { get; set; }

        public string CardholderCFName { get; set; }

        [StringLength(50, ErrorMessage = "CustomizedFieldNameMaxLength_50_Exceeded")]
        [Required]
        public string Name { get; set; }

        [NonEditable]
        [Key]
        public Guid UID { get; set; }

        [DependencyProp]
        public bool? BooleanDefaultValue { get; set; }

        [DependencyProp]
        [Column(TypeName = "datetime")]
        public DateTime? DateTimeDefaultValue { get; set; }

        [DependencyProp]
        [Column(TypeName = "datetime")]
        public DateTime? FromValue { get; set; }

        [DependencyProp]
        [Column(TypeName = "datetime")]
        public DateTime? ToValue { get; set; }

        [DependencyProp]
        public int? NumberDefaultValue { get; set; }

        [DependencyProp]
        public int? MinValue { get; set; }

        [DependencyProp]
        public int? MaxValue { get; set; }

        [DependencyProp]
        public string StringDefaultValue { get; set; }

        /// <summary>
        /// Assigning this recomputes CustomizedFieldType. Setting CustomizedFieldType directly does
        /// not change the discriminator.
        /// </summary>
        public string Discriminator
        {
            get => _discriminator;
            set
            {
                _discriminator = value;
                CustomizedFieldType = GetTypeByDiscriminator();
            }
        }

        [DependencyProp]
        public bool? IsMultiLine { get; set; }

        /// <summary>
        /// Not stored; it only changes when Discriminator is set or when code assigns it.
        /// </summary>
        [NotMapped]
        public API_CustomizedFieldType CustomizedFieldType { get; set; }

        /// <summary>
        /// Exact, case-sensitive string match; null, empty or unknown discriminators default to
        /// String. For example, "NumberCustomizedField" gives Number and "numbercustomizedfield"
        /// gives String.
        /// </summary>
        public API_CustomizedFieldType GetTypeByDiscriminator()
        {
            if (Discriminator == "StringCustomizedField")
                return API_CustomizedFieldType.String;

            if (Discriminator == "NumberCustomizedField")
                return API_CustomizedFieldType.Number;

            if (Discriminator == "DateTimeCustomizedField")
                return API_CustomizedFieldType.DateTime;

            if (Discriminator == "BooleanCustomizedField")
                return API_CustomizedFieldType.Bool;

            return API_CustomizedFieldType.String;
        }
    }
}
