using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNONO.Server.API.Interface.Dto
{
    [Table("CardholderTypes")]
    public class API_CardholderType
    {
        /// <summary>
        /// This is the same id that API_Cardholder uses as its default CardholderTypeUID.
        /// </summary>
        public static readonly Guid CardholderEmployee = new Guid("11111111-1111-1111-1111-111111111111");

        /// <summary>
        ///     Primery Key
        /// </summary>
        [Key]
        public Guid UID { get; set; }

        /// <summary>
        ///     Name of the cardholder type
        /// </summary>
        [Required]
        [StringLength(50)]
        public string TypeName { get; set; }

        /// <summary>
        ///     file full path of the default template
        /// </summary>
        [StringLength(100)]
        public string DefaultBPTemplate { get; set; }
    }
}
