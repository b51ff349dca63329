/*
 * One row of the ExtendedUnionEvents table, which holds events of several kinds in a single shape.
 * Almost every column is nullable because each kind fills only its own fields: card and cardholder
 * data, alarm and input data, reader and network data, or audit, communication and technical type
 * codes. Acknowledge and confirm permissions are kept in memory only.
 */
using RALNONO.Server.API.Interface.Entities.Enums.LogEvents;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNONO.Server.API.Interface.Dto.Journal
{
    [Table("ExtendedUnionEvents")]
    public class API_ExtendedUnionEvent
    {
        [Key]
        public Guid UID { get; set; }
        [Column(TypeName = "datetime")]
        public DateTime DateTime { get; set; }
        /// <summary>
        /// Capped at 9 characters; a longer event type label fails validation.
        /// </summary>
        [StringLength(9)]
        public string EventType { get; set; }
        [StringLength(50)]
        public string CardCode { get; set; }
        public Guid? AlarmUID { get; set; }
        /// <summary>
        /// The alarm, audit, communication and technical types are plain nullable ints, while
        /// GenType is typed as API_LogEventTypeGeneral, so only the general type is bound to an
        /// enum here.
        /// </summary>
        public int? AlarmType { get; set; }
        public Guid? ControllerUID { get; set; }
        public string ControllerName { get; set; }
        public Guid? InputUID { get; set; }
        [StringLength(100)]
        public string InputName { get; set; }
        public Guid? ReaderUID { get; set; }
        [StringLength(50)]
        public string ReaderName { get; set; }
        /// <summary>
        /// Separate from ReaderName, and both are limited to 50 characters.
        /// </summary>
        [StringLength(50)]
        public string Access_ReaderName { get; set; }
        public Guid? NetworkUID { get; set; }
        public API_LogEventTypeGeneral? GenType { get; set; }
        public int? AuditType { get; set; }
        public int? CommType { get; set; }
        public int? TechnicalType { get; set; }
        public string ObjectName { get; set; }
        [StringLength(50)]
        public string NetworkName { get; set; }
        /// <summary>
        /// Not stored, so every row read starts with both CanAcknowledge and CanConfirm true until
        /// code sets them.
        /// </summary>
        [NotMapped]
        public bool CanAcknowledge { get; set; } = true;
        [NotMapped]
        public bool CanConfirm { get; set; } = true;
        public string ConfirmationComments { get; set; }
        [StringLength(50)]
        public string Data { get; set; }
        public Guid? CardholderUID { get; set; }
        [StringLength(50)]
        public string CardholderFirstName { get; set; }
        [StringLength(50)]
        public string CardholderLastName { get; set; }
        public int? AccessDeniedCode { get; set; }
        public string GenUserOrGlobalReflexName { get; set; }
        [StringLength(50)]
        public string UserName { get; set; }
        public bool? IsAcknowledged { get; set; }
        public bool? IsConfirmed { get; set; }
        public string GenAdditionalInformation { get; set; }
    }
}
