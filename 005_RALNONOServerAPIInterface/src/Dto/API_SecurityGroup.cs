/*
 * Maps the SecurityGroups table on top of API_AssetEntity and defines two fixed group keys.
 */
using RALNONO.Server.API.Interface.Entities.Enums.LogEvents;
using RALNONO.Server.API.Interface.Helpers;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNONO.Server.API.Interface.Dto
{
    [Table("SecurityGroups")]
    public class API_SecurityGroup : API_AssetEntity
    {
        [Key]
        public Guid UID { get; set; }

        [Required, StringLength(50)]
        public string Name { get; set; }

        public string ApiKey { get; set; }

        public string Description { get; set; }

        public bool IsAppliedToVisitor { get; set; }

        /// <summary>
        /// Fixed UIDs for the groups named Always and NoAccess. Always has the same value as
        /// RootDepartmentGuid and RootSiteUID, so compare it only against security group keys.
        /// </summary>
        public static readonly Guid Always = Guid.Parse("11111111-1111-1111-1111-111111111111");
        public static readonly Guid NoAccess = Guid.Parse("22222222-2222-2222-2222-222222222222");
    }
}
