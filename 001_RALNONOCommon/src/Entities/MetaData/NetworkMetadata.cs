/*
 * Declares attributes for a network. Name is unique, required and length-capped. Site, type and
 * timing fields are Downloadable, and connection state is MachineField. ComNetworkMetadata derives
 * from this class and adds SerialNumber.
 */
namespace RALNONO.Common.Entities.MetaData
{
    using RALNONO.Common.Attributes.PropertyData;
    using RALNONO.Common.Attributes.Validation;
    using RALNONO.Common.Entities.Tools;
    using System.ComponentModel.DataAnnotations;

    public class NetworkMetadata
    {
        /// <summary>
        /// The UniqueName key is NetworkNameComparer. Required rejects null, empty and
        /// whitespace-only names, and the length limit is 200 characters.
        /// </summary>
        [UniqueName("NetworkNameComparer")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "NetworkNameIsRequired")]
        [StringLength(200, ErrorMessage = "NetworkNameMaxLength_50_Exceeded")]
        public object Name { get; set; }

        [Downloadable]
        public object SiteUID { get; set; }

        [Downloadable]
        public object TimeoutDelay { get; set; }

        [Downloadable]
        public object TimeoutPolling { get; set; }

        [Downloadable]
        public object Type { get; set; }

        /// <summary>
        /// UpdateStatus, ConnectionState, IsPolling and Baudrate carry only MachineField.
        /// </summary>
        [MachineField]
        public object UpdateStatus { get; set; }

        [Downloadable]
        public object WaitingDelay { get; set; }

        [MachineField]
        public object ConnectionState { get; set; }

        [MachineField]
        public object IsPolling { get; set; }

        [MachineField]
        public object Baudrate { get; set; }

        /// <summary>
        /// ApiKey is string-typed and capped at 200 characters. Null passes because it is not
        /// Required.
        /// </summary>
        [TranslatedName("APIKey")]
        [StringLength(200, ErrorMessage = "APIKeyMaxLength_200_Exceeded")]
        public string ApiKey { get; set; }
    }
}
