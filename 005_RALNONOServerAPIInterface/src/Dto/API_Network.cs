/*
 * Maps the Networks table. A network may belong to a site through SiteUID, and controllers refer
 * to it through their NetworkUID.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNONO.Server.API.Interface.Dto
{
    [Table("Networks")]
    public class API_Network
    {
        public API_Network()
        {
        }

        [Key]
        public Guid UID { get; set; }
        [Required, StringLength(50)]
        public string Name { get; set; }
        public short Type { get; set; }
        public int Baudrate { get; set; }
        public bool IsDynamicMemoryLoaction { get; set; }
        /// <summary>
        /// Nullable, so a network can exist without an agent.
        /// </summary>
        public Guid? NetworkAgentUID { get; set; }
        public bool IsPolling { get; set; }
        public Guid? SiteUID { get; set; }

        public byte ConnectionState { get; set; }
        public string Description { get; set; }
        public bool IsGalaxy { get; set; }

        /// <summary>
        /// SiteUID is nullable, so this link is optional and Site can be null.
        /// </summary>
        [ForeignKey("SiteUID")]
        public virtual API_Site Site { get; set; }
        
        [StringLength(200)]
        public string ApiKey { get; set; }
    }
}
