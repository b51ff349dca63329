/*
 * One row of the AlarmEventsLog table, recording an alarm raised from an input together with its
 * acknowledge and confirm state, the user involved and the owning and additional sites. Names of
 * inputs, users and sites are stored as text beside their GUIDs, so rows can be listed without
 * joining other tables.
 */
using RALNONO.Server.API.Interface.Entities.Enums.LogEvents;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNONO.Server.API.Interface.Dto.Journal
{
    [Table("AlarmEventsLog")]
    public class API_AlarmEventLog
    {
        [Key]
        public Guid UID { get; set; }
        [Column(TypeName = "datetime")]
        public DateTime DateTime { get; set; }
        public Guid InputUID { get; set; }
        [StringLength(100)]
        public string InputName { get; set; }
        public API_LogEventTypeAlarm Type { get; set; }
        /// <summary>
        /// Nullable, so a row can record "not set" as distinct from false.
        /// </summary>
        public bool? IsAcknowledged { get; set; }
        public bool? IsConfirmed { get; set; }
        [StringLength(100)]
        public string UserLastName { get; set; }
        /// <summary>
        /// Nullable, so an alarm row may carry no user; the name fields are then free to be empty.
        /// </summary>
        public Guid? UserUID { get; set; }
        [StringLength(100)]
        public string UserFirstName { get; set; }
        [StringLength(50)]
        public string UserName { get; set; }
        [Column(TypeName = "datetime")]
        public DateTime JournalUpdateDateTime { get; set; }
        public bool IsPastEvent { get; set; }
        public string ConfirmationComments { get; set; }
        public Guid AlarmUID { get; set; }
        public Guid OwnerSiteUID { get; set; }
        /// <summary>
        /// Plain text column with no length limit, stored next to AdditionalSitesNames; this class
        /// gives it no format.
        /// </summary>
        public string AdditionalSites { get; set; }
        [StringLength(100)]
        public string OwnerSiteName { get; set; }
        public string AdditionalSitesNames { get; set; }
    }
}
