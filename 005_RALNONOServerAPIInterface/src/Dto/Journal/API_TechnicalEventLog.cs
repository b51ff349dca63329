/*
 * One row of the TechnicalEventsLog table, recording a technical or system alarm event tied to a
 * required controller. It can also name a reader or an input and carry a table error number.
 * ControllerUID is not nullable, while the reader and input GUIDs are, so only the controller link
 * is always present.
 */
using RALNONO.Server.API.Interface.Entities.Enums.LogEvents;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNONO.Server.API.Interface.Dto.Journal
{
    [Table("TechnicalEventsLog")]
    public class API_TechnicalEventLog
    {
        [Key]
        public Guid UID { get; set; }
        [Column(TypeName = "datetime")]
        public DateTime DateTime { get; set; }
        public Guid ControllerUID { get; set; }
        [Required]
        [StringLength(50)]
        public string ControllerName { get; set; }
        public API_LogEventTypeSystemAlarm Type { get; set; }
        [StringLength(100)]
        public string ReaderName { get; set; }
        [StringLength(100)]
        public string InputName { get; set; }
        public Guid? ReaderUID { get; set; }
        public Guid? InputUID { get; set; }
        /// <summary>
        /// Nullable short, left empty when the event carries no table error.
        /// </summary>
        public short? TableErrorNumber { get; set; }
        [Column(TypeName = "datetime")]
        public DateTime JournalUpdateDateTime { get; set; }
        /// <summary>
        /// A plain bool, so rows default to false when it is not set.
        /// </summary>
        public bool IsPastEvent { get; set; }
        public Guid OwnerSiteUID { get; set; }
        public string AdditionalSites { get; set; }
        [StringLength(100)]
        public string OwnerSiteName { get; set; }
        public string AdditionalSitesNames { get; set; }
    }
}
