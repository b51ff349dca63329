/*
 * Maps the ScheduledMags table. Each row links a cardholder to two security groups, the scheduled
 * one and the origin one, over an optional date window, with a status and an owner site.
 */
using RALNONO.Server.API.Interface.Entities.Enums;
using RALNONO.Server.API.Interface.Helpers;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNONO.Server.API.Interface.Dto
{

    [Table("ScheduledMags")]
    public class API_ScheduledMAG
    {
        [Key]
        [NonEditable]
        public Guid UID { get; set; }
        public Guid CardholderUID { get; set; }
        public Guid ScheduledSecurityGroupUID { get; set; }
        public Guid OriginSecurityGroupUID { get; set; }
        [Column(TypeName = "datetime")]
        public DateTime? FromDateValid { get; set; }
        [Column(TypeName = "datetime")]
        public DateTime? ToDateValid { get; set; }
        [NonEditable]
        public API_ScheduledEntityStatus Status { get; set; }

        /// <summary>
        /// No ForeignKey attribute here, so EF matches it to CardholderUID by naming convention.
        /// </summary>
        public virtual API_Cardholder Cardholder { get; set; }
        /// <summary>
        /// Two navigations target API_SecurityGroup, each pinned to its own key: SecurityGroup to
        /// the scheduled group and SecurityGroup1 to the origin group.
        /// </summary>
        [ForeignKey("ScheduledSecurityGroupUID")]
        public virtual API_SecurityGroup SecurityGroup { get; set; }
        [ForeignKey("OriginSecurityGroupUID")]
        public virtual API_SecurityGroup SecurityGroup1 { get; set; }

        public Guid OwnerSiteUID { get; set; }

        /// <summary>
        /// Not persisted; it carries the group's API key alongside the row.
        /// </summary>
        [NotMapped]
        public string SecurityGroupAPIKey { get; set; }
    }
}
