/*
 * One row of the AuditEventsLog table, recording an operation a user performed on a named object,
 * with a short data string and the owning and additional sites. The user GUID is not nullable
 * here, and ObjectName and UserName are required, so an audit row always names both its object and
 * its user.
 */
using RALNONO.Server.API.Interface.Entities.Enums.LogEvents;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNONO.Server.API.Interface.Dto.Journal
{
    [Table("AuditEventsLog")]
    public class API_AuditEventLog
    {
        [Key]
        public Guid UID { get; set; }
        [Column(TypeName = "datetime")]
        public DateTime DateTime { get; set; }
        public Guid UserUID { get; set; }
        [Required]
        [StringLength(50)]
        public string ObjectName { get; set; }
        public API_LogEventTypeAudit Type { get; set; }
        [StringLength(100)]
        public string UserFirstName { get; set; }
        [StringLength(50)]
        public string OperationName { get; set; }
        [StringLength(100)]
        public string UserLastName { get; set; }
        [Column(TypeName = "datetime")]
        public DateTime JournalUpdateDateTime { get; set; }
        /// <summary>
        /// Limited to 50 characters, so longer audit data needs trimming before saving or it fails
        /// validation.
        /// </summary>
        [StringLength(50)]
        public string Data { get; set; }
        [Required]
        [StringLength(50)]
        public string UserName { get; set; }
        /// <summary>
        /// Not nullable; a row left unset carries Guid.Empty rather than null.
        /// </summary>
        public Guid OwnerSiteUID { get; set; }
        public string AdditionalSites { get; set; }
        [StringLength(100)]
        public string OwnerSiteName { get; set; }
        public string AdditionalSitesNames { get; set; }
    }
}
