/*
 * Lists BioDevReader property names for the entity's metadata; unlike the access group and card
 * format metadata, nothing here is marked Downloadable or ChildsField.
 */
using System.ComponentModel.DataAnnotations.Schema;
using RALNONO.Common.Attributes.PropertyData;

namespace RALNONO.Common.Entities.MetaData
{
    public class BioDevReaderMetadata
    {
        public object DisconnectTime { get; set; }
        public object IPAddress { get; set; }
        /// <summary>
        /// IPAddressProp, PlannedCardholdersNumber and WrongDataInfo carry NotMapped, so Entity
        /// Framework leaves them out of the table mapping while IPAddress and the other properties
        /// stay mapped.
        /// </summary>
        [NotMapped]
        public object IPAddressProp { get; set; }
        public object IsCardSupported { get; set; }
        public object IsEnrollmentReader { get; set; }
        public object IsFingerprintSupported { get; set; }
        public object IsKeypadSupported { get; set; }
        public object ManufacturerCode { get; set; }
        public object ModeOfOperation { get; set; }
        public object Pendings { get; set; }
        [NotMapped]
        public object PlannedCardholdersNumber { get; set; }
        public object Port { get; set; }
        public object ReaderModel { get; set; }
        public object ScanQuality { get; set; }
        public object SerialNumber { get; set; }
        public object Status { get; set; }
        public object UID { get; set; }
        public object UserCapacity { get; set; }
        [NotMapped]
        public object WrongDataInfo { get; set; }
    }
}
