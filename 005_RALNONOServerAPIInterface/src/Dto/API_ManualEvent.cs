/*
 * Maps the ManualEvents table: a keyed, named event with an optional description and API key.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNONO.Server.API.Interface.Dto
{
    [Table("ManualEvents")]
    public class API_ManualEvent
    {
        [Key]
        public Guid UID { get; set; }

        /// <summary>
        /// Required and capped at 50 characters. On overflow, validation reports the message key
        /// given in ErrorMessage.
        /// </summary>
        [Required]
        [StringLength(50, ErrorMessage = "ManualEventNameMaxLength_50_Exceeded")]
        public string Name { get; set; }

        [StringLength(200)]
        public string Description { get; set; }

        [StringLength(200)]
        public string ApiKey { get; set; }
    }
}
