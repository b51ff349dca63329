/*
 * One row of the UserManualEventsLog table, recording an event a user entered by hand, with an
 * optional comment up to 100 characters and the owning and additional sites. Here the user's last
 * name is required and the user GUID is not nullable.
 */
using RALNONO.Server.API.Interface.Entities.Enums.LogEvents;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNONO.Server.API.Interface.Dto.Journal
{
    [Table("UserManualEventsLog")]
    public class API_UserManualEventLog
    {
        [Key]
        public Guid UID { get; set; }
        [Column(TypeName = "datetime")]
        public DateTime DateTime { get; set; }
        public Guid UserUID { get; set; }
        [StringLength(100)]
        public string UserFirstName { get; set; }
        [Required]
        [StringLength(100)]
        public string UserLastName { get; set; }
        public API_LogEventTypeUserManual Type { get; set; }
        /// <summary>
        /// Limited to 100 characters, so longer comments fail validation.
        /// </summary>
        [StringLength(100)]
        public string UserComments { get; set; }
        [Column(TypeName = "datetime")]
        public DateTime JournalUpdateDateTime { get; set; }
        public bool IsPastEvent { get; set; }
        public Guid OwnerSiteUID { get; set; }
        public string AdditionalSites { get; set; }
        [StringLength(100)]
        public string OwnerSiteName { get; set; }
        public string AdditionalSitesNames { get; set; }
    }
}
