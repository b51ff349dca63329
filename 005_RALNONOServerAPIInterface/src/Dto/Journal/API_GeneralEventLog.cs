/*
 * One row of the GeneralEventsLog table, recording a general event with an owner type, additional
 * and technical information, and an optional user or global reflex name. The user GUID is
 * nullable, so an event need not come from a user. The owning site is always a GUID, while
 * additional sites are kept as unbounded text with their names alongside.
 */
using RALNONO.Server.API.Interface.Entities.Enums.LogEvents;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNONO.Server.API.Interface.Dto.Journal
{
    [Table("GeneralEventsLog")]
    public class API_GeneralEventLog
    {
        public API_LogEventTypeGeneralOwner OwnerType { get; set; }
        [StringLength(100)]
        public string AdditionalInformation { get; set; }
        [Column(TypeName = "datetime")]
        public DateTime DateTime { get; set; }
        public bool IsPastEvent { get; set; }
        [Column(TypeName = "datetime")]
        public DateTime JournalUpdateDateTime { get; set; }
        /// <summary>
        /// Allows up to 5000 characters, much more room than the other text columns in this class.
        /// </summary>
        [StringLength(5000)]
        public string TechnicalInformation { get; set; }
        public API_LogEventTypeGeneral Type { get; set; }
        [Key]
        public Guid UID { get; set; }
        [StringLength(100)]
        public string UserFirstName { get; set; }
        [StringLength(100)]
        public string UserLastName { get; set; }
        /// <summary>
        /// Holds either a user's name or a global reflex name in one 200-character column.
        /// </summary>
        [StringLength(200)]
        public string UserOrGlobalReflexName { get; set; }
        public Guid? UserUID { get; set; }
        public Guid OwnerSiteUID { get; set; }
        public string AdditionalSites { get; set; }
        [StringLength(100)]
        public string OwnerSiteName { get; set; }
        public string AdditionalSitesNames { get; set; }
    }
}
