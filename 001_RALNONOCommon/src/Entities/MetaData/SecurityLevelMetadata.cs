/*
 * Marks every property of a security level as Downloadable: the access type, the door delays and
 * mode, the anti-passback and escort flags, the lockout delay and UID. No validation rules or
 * translated labels are declared.
 */
using RALNONO.Common.Attributes.PropertyData;

namespace RALNONO.Common.Entities.MetaData
{
    public class SecurityLevelMetadata
    {
        [Downloadable]
        public object AccessAuthorizationType { get; set; }
        [Downloadable]
        public object DoorCloseDelay { get; set; }
        [Downloadable]
        public object DoorMode { get; set; }
        [Downloadable]
        public object DoorOpenDelay { get; set; }
        [Downloadable]
        public object IsABPCancelledAfter50Sec { get; set; }
        [Downloadable]
        public object IsAntiPassBack { get; set; }
        [Downloadable]
        public object IsDoorLockedifBufferFull { get; set; }
        [Downloadable]
        public object IsFreeAccess { get; set; }
        [Downloadable]
        public object IsNeedEscortActive { get; set; }
        [Downloadable]
        public object LockOutDelay { get; set; }
        /// <summary>
        /// UID is Downloadable here as well, as it is on readers and weekly programs.
        /// </summary>
        [Downloadable]
        public object UID { get; set; }

    }
}
