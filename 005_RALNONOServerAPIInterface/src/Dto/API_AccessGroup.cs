/*
 * Maps an access group row in the AccessGroups table; through API_AssetEntity each new instance
 * starts with its owner site set to the multi-site root site.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using RALNONO.Server.API.Interface.Entities.Enums;

namespace RALNONO.Server.API.Interface.Dto
{
    [Table("AccessGroups")]
    public class API_AccessGroup : API_AssetEntity
    {
        public static readonly Guid Always = new Guid("11111111-1111-1111-1111-111111111111");
        public static readonly Guid NoAccess = new Guid("22222222-2222-2222-2222-222222222222");

        [Key] public Guid UID { get; set; }

        [Required]
        [StringLength(300)]
        public string Name { get; set; }

        /// <summary>
        /// ApiKey is optional and capped at 300 characters, the same limit as Name.
        /// </summary>
        [StringLength(300)] public string ApiKey { get; set; }

        public API_AccessGroupType AccessGroupType { get; set; }
        public string Description { get; set; }
    }
}
