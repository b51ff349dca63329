/*
 * Holds a cardholder's customized field values in the CardholderCustomizedFields table as a fixed
 * set of typed slots: five bools, five ints, five dates and twenty strings. Each row shares its
 * key with its cardholder, one to one. API_Cardholder.FillCustomizedFieldsDict reads these slots
 * by reflection, looking up each property by the CardholderCFName of an API_CustomizedField and
 * storing the value under that field's Name.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq.Expressions;

namespace RALNONO.Server.API.Interface.Dto
{
    [Table("CardholderCustomizedFields")]
    public class API_CardholderCustomizedField
    {
        /// <summary>
        /// These two values match the private ones in API_Cardholder, so the expression below
        /// excludes the same reserved rows as API_Cardholder.IsUIDAllowed.
        /// </summary>
        private static readonly Guid _blueSkyGuid = Guid.Parse("00000000-0000-0000-0000-000000000000");
        private static readonly Guid _adminGuid = Guid.Parse("11111111-1111-1111-1111-111111111111");

        /// <summary>
        /// Expression for same as <see cref="API_Cardholder.IsUIDAllowed"/>
        /// </summary>
        public static Expression<Func<API_CardholderCustomizedField, bool>> IsUIDAllowedForCfExpression => ch =>
            ch.UID != Guid.Empty
            && ch.UID != _blueSkyGuid
            && ch.UID != _adminGuid;

        /// <summary>
        /// The primary key doubles as the foreign key to Cardholder, so a row belongs to at most
        /// one cardholder and carries that cardholder's UID.
        /// </summary>
        [Key]
        [ForeignKey(nameof(Cardholder))]
        public Guid UID { get; set; }

        public virtual API_Cardholder Cardholder { get; set; }


        /// <summary>
        /// Slot names are looked up as strings through reflection, so renaming a slot breaks any
        /// customized field whose CardholderCFName points to it, and that field then yields null.
        /// </summary>
        public bool? CF_BoolField_1 { get; set; }

        public bool? CF_BoolField_2 { get; set; }
        
        public bool? CF_BoolField_3 { get; set; }
        
        public bool? CF_BoolField_4 { get; set; }

        public bool? CF_BoolField_5 { get; set; }

        public int? CF_IntField_1 { get; set; }

        public int? CF_IntField_2 { get; set; }

        public int? CF_IntField_3 { get; set; }

        public int? CF_IntField_4 { get; set; }

        public int? CF_IntField_5 { get; set; }

        [Column(TypeName = "datetime")]
        public DateTime? CF_DateTimeField_1 { get; set; }

        [Column(TypeName = "datetime")]
        public DateTime? CF_DateTimeField_2 { get; set; }

        [Column(TypeName = "datetime")]
        public DateTime? CF_DateTimeField_3 { get; set; }

        [Column(TypeName = "datetime")]
        public DateTime? CF_DateTimeField_4 { get; set; }

        [Column(TypeName = "datetime")]
        public DateTime? CF_DateTimeField_5 { get; set; }


        public string CF_StringField_1 { get; set; }

        public string CF_StringField_2 { get; set; }

        public string CF_StringField_3 { get; set; }

        public string CF_StringField_4 { get; set; }

        public string CF_StringField_5 { get; set; }

        public string CF_StringField_6 { get; set; }

        public string CF_StringField_7 { get; set; }

        public string CF_StringField_8 { get; set; }

        public string CF_StringField_9 { get; set; }

        public string CF_StringField_10 { get; set; }

        public string CF_StringField_11 { get; set; }

        public string CF_StringField_12 { get; set; }

        public string CF_StringField_13 { get; set; }

        public string CF_StringField_14 { get; set; }

        public string CF_StringField_15 { get; set; }

        public string CF_StringField_16 { get; set; }
        
        public string CF_StringField_17 { get; set; }
        
        public string CF_StringField_18 { get; set; }

        public string CF_StringField_19 { get; set; }

        public string CF_StringField_20 { get; set; }
    }
}
