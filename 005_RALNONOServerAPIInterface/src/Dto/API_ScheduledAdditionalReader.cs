/*
 * Maps the ScheduledAdditionalReaders table. Each row links a cardholder to an extra reader,
 * optionally under a weekly program and within a from/to date window, with a status and an owner
 * site. UID and Status carry NonEditable.
 */
using RALNONO.Server.API.Interface.Entities.Enums;
using RALNONO.Server.API.Interface.Helpers;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNONO.Server.API.Interface.Dto
{

    [Table("ScheduledAdditionalReaders")]
    public class API_ScheduledAdditionalReader
    {
        [Key]
        [NonEditable]
        public Guid UID { get; set; }
        public Guid CardholderUID { get; set; }
        public Guid ReaderUID { get; set; }
        /// <summary>
        /// Nullable, so WeeklyProgram may be absent.
        /// </summary>
        public Guid? WPUID { get; set; }
        /// <summary>
        /// Both bounds are nullable datetime columns, so either end of the window may be null.
        /// </summary>
        [Column(TypeName = "datetime")]
        public DateTime? FromDateValid { get; set; }
        [Column(TypeName = "datetime")]
        public DateTime? ToDateValid { get; set; }
        [NonEditable]
        public API_ScheduledEntityStatus Status { get; set; }

        /// <summary>
        /// WP_APIKey and Reader_APIKey have no columns; they travel with the object only.
        /// </summary>
        [NotMapped]
        public string WP_APIKey { get; set; }
        [NotMapped]
        public string Reader_APIKey { get; set; }
        public Guid OwnerSiteUID { get; set; }

        [ForeignKey("CardholderUID")]
        public virtual API_Cardholder Cardholder { get; set; }
        [ForeignKey("ReaderUID")]
        public virtual API_Reader Reader { get; set; }
        [ForeignKey("WPUID")]
        public virtual API_WeeklyProgram WeeklyProgram { get; set; }
    }
}
