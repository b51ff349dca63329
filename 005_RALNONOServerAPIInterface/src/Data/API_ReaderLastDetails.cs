/*
 * Last passage seen at a reader: cardholder name, reader identity and an optional pass time.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNONO.Server.API.Interface.Data
{
    public class API_ReaderLastDetails
    {
        public string CardholderFirstName { get; set; }
        public string CardholderLastName { get; set; }
        /// <summary>
        /// Null when no passage time is recorded.
        /// </summary>
        [Column(TypeName = "datetime")]
        public DateTime? PassedDateTime { get; set; }
        public Guid ReaderUID { get; set; }
        public string ReaderName { get; set; }
    }
}
