/*
 * Maps the AccessEventsLog table, one row per access event. UID is the key, while LogID is a
 * separate number generated by the database. Cardholder, escort, reader and site names are held as
 * plain text next to their UIDs, with no navigation properties.
 */
using RALNONO.Server.API.Interface.Entities.Enums;
using RALNONO.Server.API.Interface.Entities.Enums.LogEvents;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNONO.Server.API.Interface.Dto.Journal
{

    [Table("AccessEventsLog")]
    public class API_AccessEventLog
    {
        /// <summary>
        /// The database fills this on insert. It is not the key; UID is.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public long LogID { get; set; }
        [Key]
        public Guid UID { get; set; }
        public API_AccessDeniedReason AccessDeniedCode { get; set; }
        public string CardCode { get; set; }
        public string CardholderFirstName { get; set; }
        public string CardholderIdNumber { get; set; }
        public string CardholderLastName { get; set; }
        public string CardholderTypeName { get; set; }
        public Guid? CardholderTypeUID { get; set; }
        public Guid CardholderUID { get; set; }
        public string CarRegistrationNum { get; set; }
        /// <summary>
        /// Stored as datetime, like JournalUpdateDateTime below, which is kept as a separate
        /// column.
        /// </summary>
        [Column(TypeName = "datetime")]
        public DateTime DateTime { get; set; }
        public string EscortCardCode { get; set; }
        public string EscortFirstName { get; set; }
        public string EscortLastName { get; set; }
        public Guid? EscortUID { get; set; }
        public API_EntranceExitType InOutType { get; set; }
        public bool IsEscort { get; set; }
        public bool IsPastEvent { get; set; }
        public bool IsSlave { get; set; }
        [Column(TypeName = "datetime")]
        public DateTime JournalUpdateDateTime { get; set; }
        public API_ReaderFunctionType ReaderFunctionCodes { get; set; }
        public string ReaderName { get; set; }
        public Guid ReaderUID { get; set; }
        public byte TransactionCode { get; set; }
        public API_LogEventTypeAccess Type { get; set; }

        public Guid OwnerSiteUID { get; set; }
        /// <summary>
        /// AdditionalSites and AdditionalSitesNames are unbounded strings; their inner format is
        /// not set by this class.
        /// </summary>
        public string AdditionalSites { get; set; }

        /// <summary>
        /// Limited to 100 characters.
        /// </summary>
        [StringLength(100)]
        public string OwnerSiteName { get; set; }
        public string AdditionalSitesNames { get; set; }
    }
}
