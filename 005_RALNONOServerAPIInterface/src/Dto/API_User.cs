/*
 * Maps the Users table: a user name, a profile, a password that is excluded from JSON, and API
 * access settings.
 */
using RALNONO.Server.API.Interface.Helpers;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNONO.Server.API.Interface.Dto
{
    [Table("Users")]
    public class API_User
    {
        [Key]
        public Guid UID { get; set; }

        [Required, StringLength(50)]
        public string UserName { get; set; }

        public Guid ProfileUID { get; set; }

        /// <summary>
        /// JsonIgnore keeps this property out of Newtonsoft.Json serialization and deserialization.
        /// </summary>
        [JsonIgnore]
        public string Password { get; set; } //security!

        /// <summary>
        /// API access is off and ApiKey is Guid.Empty until they are set.
        /// </summary>
        public bool EnableApi { get; set; } = false;

        public Guid ApiKey { get; set; } = Guid.Empty;
    }
}
