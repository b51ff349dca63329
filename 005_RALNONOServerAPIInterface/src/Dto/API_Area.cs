/*
 * Maps an area row in the Areas table; UnlocatedUID is the fixed key that API_Cardholder assigns
 * to InsideAreaUID in its constructor.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNONO.Server.API.Interface.Dto
{
    [Table("Areas")]
    public class API_Area
    {
        public static readonly Guid UnlocatedUID = Guid.Parse("00000000-0000-0000-0000-100000000003");

        [StringLength(50, ErrorMessage = "AreaFieldNameMaxLength_50_Exceeded")]
        [Required]
        public string Name { get; set; }

        [Key] public Guid UID { get; set; }
    }
}
