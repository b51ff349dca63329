/*
 * One row of the CommEventsLog table, recording a communication event for a controller. It may
 * also name a network, a reader and a satellite number with its error byte. Only ControllerName is
 * required; the reader, controller and network GUIDs are all nullable, so a row may name a
 * controller without linking to it.
 */
using RALNONO.Server.API.Interface.Entities.Enums.LogEvents;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNONO.Server.API.Interface.Dto.Journal
{
    [Table("CommEventsLog")]
    public class API_CommEventLog
    {
        [Key]
        public Guid UID { get; set; }
        [Column(TypeName = "datetime")]
        public DateTime DateTime { get; set; }
        [Required]
        [StringLength(50)]
        public string ControllerName { get; set; }
        public API_LogEventTypeComm Type { get; set; }
        public Guid? ReaderUID { get; set; }
        public Guid? ControllerUID { get; set; }
        [StringLength(50)]
        public string NetworkName { get; set; }
        public Guid? NetworkUID { get; set; }
        [StringLength(100)]
        public string ReaderName { get; set; }
        /// <summary>
        /// Both satellite fields are nullable bytes, so they are empty for events that do not
        /// involve a satellite.
        /// </summary>
        public byte? SatelliteNumber { get; set; }
        public byte? SatelliteError { get; set; }
        /// <summary>
        /// Second timestamp kept apart from DateTime; both use the datetime column type.
        /// </summary>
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
