/*
 * Adds attributes for a TCP network's address and port on top of those declared in
 * NetworkMetadata, which it extends. Both properties are marked Downloadable.
 */
using System.ComponentModel.DataAnnotations;
using RALNONO.Common.Attributes.PropertyData;
using RALNONO.Common.Attributes.Validation;
using RALNONO.Common.Validation.Data;

namespace RALNONO.Common.Entities.MetaData
{
    public class TcpNetworkMetadata : NetworkMetadata
    {
        /// <summary>
        /// IPAdress must be present and not blank, and it must not equal the string 0.0.0.0. It is
        /// also checked as a combination with Port and UID through IpAdressComparer. No
        /// ErrorMessage is given for that last check.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "IPAddress_0_0_0_0_IsNotSupported")]
        [StringCompare(StringCompareOptions.IsNotEqual, new string[] { "0.0.0.0" }, ErrorMessage = "IPAddress_0_0_0_0_IsNotSupported")]
        [UniqueCombination("IpAdressComparer", "Port", "UID", false)]
        [Downloadable]
        public object IPAdress { get; set; }

        /// <summary>
        /// The range is inclusive, so 1 and 65535 pass, while 0 or 65536 fail with the message key
        /// PortOutOfTheRange.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "PortIsRequired")]
        [Range(1, 65535, ErrorMessage = "PortOutOfTheRange")]
        [Downloadable]
        public object Port { get; set; }
    }
}
