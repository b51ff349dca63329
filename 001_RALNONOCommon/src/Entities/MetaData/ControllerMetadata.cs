/*
 * Declares the attributes for controller fields. Address and Name carry validation. Most hardware
 * and connection state is marked MachineField, and the identity and configuration fields are
 * marked Downloadable. Address combines all of these: uniqueness, download, machine, presence and
 * range attributes. IsWrong is excluded from the mapping.
 */
namespace RALNONO.Common.Entities.MetaData
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using RALNONO.Common.Attributes.PropertyData;
    using RALNONO.Common.Attributes.Validation;
    using RALNONO.Common.Entities.Tools;

    public class ControllerMetadata
    {
        /// <summary>
        /// Range is inclusive, so addresses 1 and 32 pass while 0 and 33 fail with
        /// AddressIsOutOfRange. Required rejects null, which Range alone would accept.
        /// </summary>
        [UniqueControllerAddress]
        [Downloadable]
        [MachineField]
        [Required(ErrorMessage = "AddressIsRequired")]
        [Range(1, 32, ErrorMessage = "AddressIsOutOfRange")]
        public object Address { get; set; }

        /// <summary>
        /// Three checks apply: Required rejects empty and whitespace-only names, the project's
        /// UniqueName uses the ControllerNameComparer key, and StringLength allows up to 200
        /// characters.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "ControllerNameIsRequired")]
        [UniqueName("ControllerNameComparer")]
        [StringLength(200, ErrorMessage = "ControllerNameMaxLength50Exceeded")]
        public object Name { get; set; }

        [MachineField]
        [Downloadable]
        public object NetworkUID { get; set; }

        [MachineField]
        public object Status { get; set; }

        [Downloadable]
        public object Type { get; set; }


        [Downloadable]
        public object UID { get; set; }

        /// <summary>
        /// This field and the seven that follow carry only MachineField, with no validation.
        /// </summary>
        [MachineField]
        public object UpdateStatus { get; set; }

        [MachineField]
        public object DisconnectTime { get; set; }

        [MachineField]
        public object IsConnected { get; set; }

        [MachineField]
        public object IsPooling { get; set; }

        [MachineField]
        public object FullInitRequired { get; set; }

        [MachineField]
        public object PendingMessages { get; set; }

        [MachineField]
        public object LastActivationDataTime { get; set; }

        /// <summary>
        /// Script is both Downloadable and MachineField, like Address and NetworkUID.
        /// </summary>
        [Downloadable]
        [MachineField]
        public object Script { get; set; }

        [MachineField]
        public object HardwareVersion { get; set; }

        [MachineField]
        public object FirmwareVersion { get; set; }

        /// <summary>
        /// NotMapped excludes this flag from the database mapping.
        /// </summary>
        [NotMapped]
        public bool IsWrong { get; set; }

        /// <summary>
        /// Unlike the object-typed placeholders, ApiKey is declared as string. Its value is capped
        /// at 200 characters, and null passes.
        /// </summary>
        [TranslatedName("APIKey")]
        [StringLength(200, ErrorMessage = "APIKeyMaxLength_200_Exceeded")]
        public string ApiKey { get; set; }
    }

}
