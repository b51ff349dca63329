/*
 * Extends NetworkMetadata with a serial number that must be present and lie in range. It inherits
 * every member that the base class declares.
 */
namespace RALNONO.Common.Entities.MetaData
{
    using RALNONO.Common.Attributes.PropertyData;
    using RALNONO.Common.Attributes.Validation;
    using System;
    using System.ComponentModel.DataAnnotations;

    public class ComNetworkMetadata : NetworkMetadata
    {
        /// <summary>
        /// Range accepts 1 to 2147483647 and rejects 0 and negatives. Required is needed because
        /// Range lets null through.
        /// </summary>
        [Downloadable]
        [Required(ErrorMessage = "SerialNumberIsRequired")]
        [Range(1, Int32.MaxValue, ErrorMessage = "SerialNumberIsOutOfTheRange")]
        [UniqueCombination("ComNetworkComparer", "SiteUID", "UID", false)]
        public object SerialNumber { get; set; }

    }
}
