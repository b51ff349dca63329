using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq.Expressions;
using RALNONO.Server.API.Interface.Entities.Enums;
using RALNONO.Server.API.Interface.Helpers;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace RALNONO.Server.API.Interface.Dto
{
    [Table("CardholderPersonalDetails")]
    public class API_CardholderPersonalDetail
    {
        /// <summary>
        /// These are the same reserved ids as in API_Cardholder, because this record's UID is the
        /// cardholder's UID.
        /// </summary>
        private static readonly Guid _blueSkyGuid = Guid.Parse("00000000-0000-0000-0000-000000000000");
        private static readonly Guid _adminGuid = Guid.Parse("11111111-1111-1111-1111-111111111111");

        /// <summary>
        ///     Expression for same as <see cref="API_Cardholder.IsUIDAllowed" />
        /// </summary>
        public static Expression<Func<API_CardholderPersonalDetail, bool>> IsUIDAllowedExpression => ch =>
            ch.UID != Guid.Empty
            && ch.UID != _blueSkyGuid
            && ch.UID != _adminGuid;

        /// <summary>
        /// The string limits below are enforced when the cardholder is validated, because the
        /// cardholder marks this property with ValidateComplexType.
        /// </summary>
        public API_CardholderPersonalDetail()
        {
        }

        /// <summary>
        ///     Primary Key , Foreingn key to <see cref="Cardholder" />
        /// </summary>
        [NonEditable]
        [Key]
        public Guid UID { get; set; }

        /// <summary>
        ///     The Cardholder office phone number
        /// </summary>
        [StringLength(15)]
        public string OfficePhone { get; set; }

        /// <summary>
        ///     Cardholder city or village
        /// </summary>
        [StringLength(50)]
        public string CityOrDistrict { get; set; }

        /// <summary>
        ///     Cardholder Street Or Apartment
        /// </summary>
        [StringLength(80)]
        public string StreetOrApartment { get; set; }

        /// <summary>
        ///     Post Code
        /// </summary>
        [StringLength(15)]
        public string PostCode { get; set; }

        /// <summary>
        ///     Cardholder private phone or fax
        /// </summary>
        [StringLength(15)]
        public string PrivatePhoneOrFax { get; set; }

        /// <summary>
        ///     Cardholder Mobile
        /// </summary>
        [StringLength(15)]
        public string Mobile { get; set; }

        /// <summary>
        ///     Cardholder email address
        /// </summary>
        [StringLength(50)]
        public string Email { get; set; }

        /// <summary>
        ///     The cardholder car registration number
        /// </summary>
        [StringLength(25)]
        public string CarRegistrationNum { get; set; }


        /// <summary>
        ///     Work place
        /// </summary>
        [StringLength(50)]
        public string Company { get; set; }

        /// <summary>
        ///     In case of freetext choice in <see cref="IDType" /> , this field will hold the free test
        /// </summary>
        [StringLength(50)]
        public string IDFreeText { get; set; }

        /// <summary>
        ///     Represnt the id type
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public API_IdType IDType { get; set; }

        /// <summary>
        ///     Foreign key for <see cref="Cardholder" />
        /// </summary>
        [ForeignKey(nameof(UID))]
        public virtual API_Cardholder Cardholder { get; set; }
    }
}
