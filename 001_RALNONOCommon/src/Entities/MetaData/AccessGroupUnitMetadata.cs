/*
 * Attaches download, validation and mapping attributes to access group unit properties, matched by
 * name; units are the collection elements that the access group metadata marks as children.
 */
using RALNONO.Common.Attributes.PropertyData;
using RALNONO.Common.Attributes.Validation;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNONO.Common.Entities.MetaData
{
    public class AccessGroupUnitMetadata
    {
        /// <summary>
        /// Checked under the AccessGroupUnitCombination key together with AccessGroupUID and UID;
        /// its error key reports one reader linked twice to the same access group.
        /// </summary>
        [UniqueCombination("AccessGroupUnitCombination", nameof(AccessGroupUID), nameof(UID), false, ErrorMessage = "TheSameReaderIsConnectedMoreThanOnceToTheSameAccessGroup")]
        [Downloadable]
        public object ReaderUID { get; set; }
        [Downloadable]
        public object RelayUID { get; set; }
        [Downloadable]
        public object WeeklyProgramUID { get; set; }
        [Downloadable]
        public object AccessGroupUID { get; set; }
        [Downloadable]
        public object UID { get; set; }
        [Downloadable]
        public object CrisisLevel { get; set; }
        /// <summary>
        /// NotMapped keeps IsNew out of the Entity Framework mapping.
        /// </summary>
        [NotMapped]
        public bool IsNew { get; set; }
    }
}
