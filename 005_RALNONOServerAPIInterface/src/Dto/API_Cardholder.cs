using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq.Expressions;
using RALNONO.Server.API.Interface.Dto.CustomizedFields;
using RALNONO.Server.API.Interface.Entities.Enums;
using RALNONO.Server.API.Interface.Helpers;
using RALNONO.Server.API.Interface.Validation;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace RALNONO.Server.API.Interface.Dto
{
    [Table("Cardholders")]
    public class API_Cardholder : API_AssetEntity, IValidatableObject
    {
        /// <summary>
        /// _blueSkyGuid equals Guid.Empty and _adminGuid equals CardholderEmployee, so a
        /// cardholder's UID can never equal the employee type id and still pass IsUIDAllowed.
        /// </summary>
        private static readonly Guid _blueSkyGuid = Guid.Parse("00000000-0000-0000-0000-000000000000");
        private static readonly Guid _adminGuid = Guid.Parse("11111111-1111-1111-1111-111111111111");

        private static readonly Guid CardholderEmployee = new Guid("11111111-1111-1111-1111-111111111111");

        /// <summary>
        /// New cardholders default to the employee type, and PinCode is limited to 4 characters.
        /// </summary>
        public Guid CardholderTypeUID { get; set; } = CardholderEmployee;

        [StringLength(4)] public string PinCode { get; set; } = string.Empty;
      
        /// <summary>
        /// The access group lists start as empty strings rather than null, and the inside area
        /// starts as the unlocated area.
        /// </summary>
        public API_Cardholder()
        {
            AccessGroupUIDs = string.Empty;
            LiftAccessGroupUIDs = string.Empty;
            InsideAreaUID = API_Area.UnlocatedUID;
        }

        /// <summary>
        ///     Expression for same as <see cref="IsUIDAllowed" />
        /// </summary>
        public static Expression<Func<API_Cardholder, bool>> IsUIDAllowedExpression => ch =>
            ch.UID != Guid.Empty
            && ch.UID != _blueSkyGuid
            && ch.UID != _adminGuid;

        /// <summary>
        ///     Gets a value indicating whether the api cardholder can be changed, edtied or deleted by user
        /// </summary>
        public static bool IsUIDAllowed(Guid uid)
        {
            // IsUIDAllowedExpression repeats this check for query use, so any change here must be
            // made there too.
            return uid != Guid.Empty
                   && uid != _blueSkyGuid
                   && uid != _adminGuid;
        }

        /// <summary>
        ///     Load the customized field values to <see cref="CustomizedFields" />
        /// </summary>
        /// <param name="customizedFields"></param>
        public void FillCustomizedFieldsDict(List<API_CustomizedField> customizedFields)
        {
            // Any previous dictionary is replaced. A null customizedFields list throws here.
            CustomizedFields = new Dictionary<string, object>();
            customizedFields.ForEach(c =>
            {
                // A null CardholderCustomizedField, or a CardholderCFName that names no property,
                // gives a null value rather than an error.
                object value = CardholderCustomizedField?.GetType().GetProperty(c.CardholderCFName)
                    ?.GetValue(CardholderCustomizedField);

                // Dictionary.Add throws if two custom fields share the same Name.
                CustomizedFields.Add(c.Name, value);
            });
        }

        /// <summary>
        ///     Last Name of cardholder
        /// </summary>
        [Required]
        [StringLength(100)]
        public string LastName { get; set; }

        /// <summary>
        ///     The id number of the cardholder , in Israel The ID Number
        /// </summary>
        [StringLength(50)]
        public string CardholderIdNumber { get; set; }

        /// <summary>
        ///     Foreign Key <see cref="Department" />
        /// </summary>
        [NonEditable]
        [ForeignKey("DepartmentUID")]
        public virtual API_Department Department { get; set; }

        /// <summary>
        ///     Foreign Key <see cref="Department" />
        /// </summary>
        public Guid? DepartmentUID { get; set; }

        /// <summary>
        ///     Description for cardholder
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        ///     First Name of cardholder.
        /// </summary>
        [StringLength(100)]
        public string FirstName { get; set; }

        /// <summary>
        ///     If true Allow cardholder access off line
        /// </summary>
        public bool GrantAccessForSupervisor { get; set; }

        /// <summary>
        ///     Cardholder will be granted access since this time
        /// </summary>
        [Column(TypeName = "datetime")]
        public DateTime? FromDateValid { get; set; }

        /// <summary>
        ///     Indicate if FromDateValid is active
        /// </summary>
        public bool IsFromDateActive { get; set; }

        /// <summary>
        ///     Cardholder will be granted access until this time
        /// </summary>
        [Column(TypeName = "datetime")]
        [DateCompareFieldValidation(OtherPropertyName = nameof(FromDateValid),
            ErrorMessage = "'To' Date must be later than 'From' Date")]
        public DateTime? ToDateValid { get; set; }

        /// <summary>
        ///     Indicate if ToDateValid is active
        /// </summary>
        public bool IsToDateActive { get; set; }

        /// <summary>
        ///     Set true for cardholder to be a supervisor
        /// </summary>
        public bool IsSupervisor { get; set; }

        /// <summary>
        ///     If true, this cardHolder needs to be escroted when Area Escort rule is ON
        /// </summary>
        public bool NeedEscort { get; set; }

        /// <summary>
        ///     Select personal Weekly Program for the cardholder
        /// </summary>
        public Guid? PersonalWeeklyProgramUID { get; set; }

        /// <summary>
        ///     Photo of the cardholder
        /// </summary>
        public byte[] Photo { get; set; }

        /// <summary>
        ///     The shared status of the cardholder
        /// </summary>
        public string SharedStatus { get; set; }

        /// <summary>
        ///     Full name <see cref="FirstName" />  <see cref="LastName" />
        /// </summary>
        [NotMapped]
        public string Name => string.IsNullOrEmpty(FirstName)
            ? LastName
            : $"{LastName} {FirstName}";

        /// <summary>
        ///     Foreign Key <see cref="SecurityGroup" />, If null Admin Group is in use
        /// </summary>
        [ForeignKey("SecurityGroup")]
        public Guid? SecurityGroupUID { get; set; }

        /// <summary>
        ///     <para>
        ///         Foreign Key <see cref="API_SecurityGroup" />  for operator.
        ///         If null Admin Group is in use
        ///     </para>
        /// </summary>
        [NotMapped]
        [StringLength(200)]
        public string SecurityGroupApiKey { get; set; }

        /// <summary>
        ///     <para>
        ///         Foreign Key <see cref="Sites" />
        ///     </para>
        /// </summary>
        [NotMapped]
        [StringLength(200)]
        public string OwnerSiteApiKey { get; set; }

        /// <summary>
        ///     A string seperated with , of apiKeys of <see cref="AccessGroup" />
        /// </summary>
        [NotMapped] public string AccessGroupApiKeys { get; set; }

        /// <summary>
        ///     A string seperated with , of apiKeys of <see cref="AccessGroup" />
        /// </summary>
        [NotMapped] public string LiftAccessGroupApiKeys { get; set; }

        /// <summary>
        ///     A Comma seperated Guids for <see cref="AccessGroup" /> , the access groups can be only Reader and elevator access
        /// </summary>
        public string AccessGroupUIDs { get; set; }

        /// <summary>
        ///     A Comma seperated Guids for <see cref="AccessGroup" />  , the access groups can be only Reader and elevator access
        /// </summary>
        public string LiftAccessGroupUIDs { get; set; }

        /// <summary>
        ///     Has Personal Details
        /// </summary>
        [InverseProperty(nameof(API_CardholderPersonalDetail.Cardholder))]
        [ValidateComplexType]
        public virtual API_CardholderPersonalDetail CardholderPersonalDetail { get; set; }

        /// <summary>
        /// This record shares the cardholder's UID as its key. Its property names are looked up by
        /// string in FillCustomizedFieldsDict, so renaming a CF_ property breaks that lookup.
        /// </summary>
        [InverseProperty(nameof(API_CardholderCustomizedField.Cardholder))]
        public virtual API_CardholderCustomizedField CardholderCustomizedField { get; set; }

        /// <summary>
        ///     A List of Cards for cardholder
        /// </summary>
        [InverseProperty(nameof(API_Card.Cardholder))]
        public virtual ICollection<API_Card> Cards { get; set; }

        /// <summary>
        ///     A Deconary for komposting the customized key name and the value
        /// </summary>
        [NotMapped]
        public Dictionary<string, object> CustomizedFields { get; set; }
        /// <summary>
        /// IdNumberRequired is not stored. It only drives the check in Validate and must be set
        /// before validation runs.
        /// </summary>
        [NotMapped]
        public bool IdNumberRequired { get; set; }

        /// <summary>
        ///     Foreign Key <see cref="CardholderType" />
        /// </summary>
        [NonEditable]
        [ForeignKey(nameof(CardholderTypeUID))]
        public virtual API_CardholderType CardholderType { get; set; }

        /// <summary>
        ///     Last time that cardholder was downloaded to the reader
        /// </summary>
        [NonEditable]
        [Column(TypeName = "datetime")]
        public DateTime? LastDownloadTime { get; set; }

        /// <summary>
        ///     Last In Out Area , if true in if false 
        /// </summary>
        [NonEditable]
        [JsonConverter(typeof(StringEnumConverter))]
        public API_InOutAreaType LastInOutArea { get; set; }

        /// <summary>
        ///     Last In Out Area ,  <see cref="API_Reader"/>
        /// </summary>
        [NonEditable]
        public Guid? LastInOutReaderUID { get; set; }

        /// <summary>
        ///     Last time cardholder pass reader
        /// </summary>
        [NonEditable]
        [Column(TypeName = "datetime")]
        public DateTime? LastInOutDate { get; set; }

        /// <summary>
        ///     Last time cardholder pass an area reader
        /// </summary>
        [NonEditable]
        [Column(TypeName = "datetime")]
        public DateTime? LastAreaReaderDate { get; set; }

        /// <summary>
        ///     Last Area Reader ,  <see cref="API_Reader"/>
        /// </summary>
        [NonEditable]
        public Guid? LastAreaReaderUID { get; set; }

        /// <summary>
        ///     Last time cardholder pass reader
        /// </summary>
        [NonEditable]
        [Column(TypeName = "datetime")]
        public DateTime? LastPassDate { get; set; }
        /// <summary>
        /// LastReaderPassUID is filled by the system and is marked non-editable like the other
        /// last-pass fields.
        /// </summary>
        [NonEditable]
        public Guid? LastReaderPassUID { get; set; }

        /// <summary>
        ///     The inside area that the cardholder in , defualts : Unlocated Area
        /// </summary>
        public Guid InsideAreaUID { get; set; }

        /// <summary>
        ///     Navigation for property <see cref="API_Area" />
        /// </summary>
        [NonEditable]
        [ForeignKey(nameof(InsideAreaUID))]
        public virtual API_Area InsideArea { get; set; }

        /// <summary>
        ///     Navigation for property <see cref="API_WeeklyProgram" />
        /// </summary>
        [NonEditable]
        [ForeignKey(nameof(PersonalWeeklyProgramUID))]
        public virtual API_WeeklyProgram PersonalWeeklyProgram { get; set; }

        /// <summary>
        ///     Navigation for property <see cref="API_SecurityGroup" />
        /// </summary>
        [NonEditable]
        public virtual API_SecurityGroup SecurityGroup { get; set; }

        /// <summary>
        ///     Cardholder Status , Enabled , disabled , deleted
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public API_CardholderStatus Status { get; set; }

        /// <summary>
        ///     Primery Key
        /// </summary>
        [NonEditable]
        [Key]
        public Guid UID { get; set; }

      
        /// <summary>
        ///     Custom Validation , if <see cref="IdNumberRequired" /> is true , <see cref="CardholderIdNumber" /> cannot be
        ///     empty
        /// </summary>
        /// <returns></returns>
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            // An empty string counts as missing here, the same as null. The error is attached to
            // CardholderIdNumber so it shows against that field.
            if (IdNumberRequired && String.IsNullOrEmpty(CardholderIdNumber))
            {
                yield return new ValidationResult("Cardholder Number Cannot Be Empty When Unique Cardholder Number Is Required" , new [] { nameof(CardholderIdNumber)});
            }
        }
    }
}
