/*
 * Maps the Sites table. Each site names a required default cardholder security group through
 * DefaultCardholderMagUID. Its default DAG and LAG UIDs are kept as strings.
 */
using RALNONO.Server.API.Interface.Helpers;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNONO.Server.API.Interface.Dto
{
    [Table("Sites")]
    public class API_Site
    {
        public API_Site()
        {
        }

        [Key]
        public Guid UID { get; set; }

        [Required, StringLength(50)]
        public string Name { get; set; }

        public string ApiKey { get; set; }

        [StringLength(250)]
        public string Description { get; set; }

        public bool IsPolling { get; set; }

        /// <summary>
        /// Required and at most 3 characters long.
        /// </summary>
        [Required, StringLength(3)]
        public string FirstWorkDayInWeek { get; set; }

        public bool HasSpecialDays { get; set; }

        public int Baudrate { get; set; }

        /// <summary>
        /// Required key for the DefaultCardholderMag navigation below.
        /// </summary>
        [Required]
        public Guid DefaultCardholderMagUID { get; set; }
        [ForeignKey("DefaultCardholderMagUID")]
        public virtual API_SecurityGroup DefaultCardholderMag { get; set; }

        /// <summary>
        /// AllowEmptyStrings lets an empty string pass validation while null still fails; the same
        /// holds for DefaultCardholderLagUIDs.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        public string DefaultCardholderDagUIDs { get; set; }

        [Required(AllowEmptyStrings = true)]
        public string DefaultCardholderLagUIDs { get; set; }


        /// <summary>
        /// Fixed UID of the root site.
        /// </summary>
        public static readonly Guid RootSiteUID = Guid.Parse("11111111-1111-1111-1111-111111111111");
    }
}
