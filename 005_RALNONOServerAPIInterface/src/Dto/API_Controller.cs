/*
 * Describes one row of the Controllers table. Each controller is tied to one network through
 * NetworkUID and the Network navigation property. It carries its address, connection state, update
 * status, script and firmware and hardware versions.
 */
using RALNONO.Server.API.Interface.Entities.Enums;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNONO.Server.API.Interface.Dto
{
    [Table("Controllers")]
    public class API_Controller
    {
        public API_Controller()
        {
        }

        [Key]
        public Guid UID { get; set; }

        public short Address { get; set; }

        public Guid NetworkUID { get; set; }

        [Required]
        [StringLength(50)]
        public string Name { get; set; }

        public bool IsPooling { get; set; }

        /// <summary>
        /// Computed from Status on every read and marked NotMapped, so it has no column. It is true
        /// only when Status equals Activate.
        /// </summary>
        [NotMapped]
        public bool IsActivated => Status == API_ControllerStatus.Activate;

        public API_ControllerStatus Status { get; set; }

        public API_ControllerPurpose Purpose { get; set; }

        public bool IsConnected { get; set; }

        /// <summary>
        /// Stored as a SQL datetime column and nullable, so a controller can have no disconnect
        /// time.
        /// </summary>
        [Column(TypeName = "datetime")]
        public DateTime? DisconnectTime { get; set; }

        public API_UpdateStatusType UpdateStatus { get; set; }

        public string Description { get; set; }

        public string Script { get; set; }

        [StringLength(50)]
        public string FirmwareVersion { get; set; }

        [StringLength(50)]
        public string HardwareVersion { get; set; }

        /// <summary>
        /// Navigation to the network whose key NetworkUID holds. NetworkUID is a non-nullable Guid,
        /// so EF treats this relationship as required.
        /// </summary>
        [ForeignKey("NetworkUID")]
        public virtual API_Network Network { get; set; }

        [StringLength(200)]
        public string ApiKey { get; set; }
    }
}
