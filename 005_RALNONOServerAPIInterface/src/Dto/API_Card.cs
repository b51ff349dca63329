using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq.Expressions;
using RALNONO.Server.API.Interface.Data;
using RALNONO.Server.API.Interface.Entities.Enums;
using RALNONO.Server.API.Interface.Helpers;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace RALNONO.Server.API.Interface.Dto
{
    [Table("Cards")]
    public class API_Card
    {
        /// <summary>
        /// This equals Guid.Empty, so the second check in IsUIDAllowed repeats the first.
        /// </summary>
        private static readonly Guid _defualtCardUID = Guid.Parse("00000000-0000-0000-0000-000000000000");

        /// <summary>
        /// The expression below must stay in step with this method so that database queries and
        /// in-memory checks agree.
        /// </summary>
        public static bool IsUIDAllowed(Guid cardholderUID)
        {
            return cardholderUID != Guid.Empty
                   && cardholderUID != _defualtCardUID;
        }

        /// <summary>
        ///     Expression for same as <see cref="IsUIDAllowed" />
        /// </summary>
        public static Expression<Func<API_Card, bool>> IsUIDAllowedExpression =>
            c => c.UID != Guid.Empty
                 && c.UID != _defualtCardUID;

        /// <summary>
        ///     Extra info for specifing the card type (credential)
        /// </summary>
        public Guid ReaderFunctionUID { get; set; } = Guid.Parse("00000001-0000-0000-0000-000000000000");

        /// <summary>
        ///     Returns the card status of a card. 
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public API_CardStatusType Status { get; set; } = API_CardStatusType.Free;

        /// <summary>
        /// CardType is derived from the ReaderFunctionUID default at construction time. Setting
        /// ReaderFunctionUID later does not refresh CardType, and CardType is not stored.
        /// </summary>
        public API_Card()
        {
            CardType = API_CardReaderFunctionTypes
                .GetReaderCardTypeByReaderFunctionGuid(ReaderFunctionUID);
        }

        /// <summary>
        ///     The number on the card
        /// </summary>
        [Required]
        [StringLength(50)]
        public string CardCode { get; set; }

        /// <summary>
        ///     Foreign Key <see cref="Cardholder" />
        /// </summary>
        [NonEditable]
        [ForeignKey("CardholderUID")]
        public virtual API_Cardholder Cardholder { get; set; }

        /// <summary>
        ///     Foreign Key <see cref="Cardholder" />
        /// </summary>
        public Guid? CardholderUID { get; set; }

        /// <summary>
        ///     Description for the card
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// TechnologyType is a raw byte with no range check here.
        /// </summary>
        public byte TechnologyType { get; set; }

        /// <summary>
        ///     Primery Key
        /// </summary>
        [NonEditable]
        [Key]
        public Guid UID { get; set; }

        /// <summary>
        ///     To map credential type. If a card is defined with Anti Passback, the type is set in the card
        /// </summary>
        [NotMapped]
        [JsonConverter(typeof(StringEnumConverter))]
        public API_ReaderCardType CardType { get; set; }
    }
}
