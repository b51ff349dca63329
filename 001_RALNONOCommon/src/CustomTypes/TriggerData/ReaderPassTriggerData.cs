/*
 * Records a cardholder's last pass: time, optional reader-pass identifier, reader name and escort
 * flag, all set by the public constructor.
 */
using System;
using static RALNONO.Common.Collective.Enums.ReaderEnums;

namespace RALNONO.Common.CustomTypes.TriggerData
{
    public class ReaderPassTriggerData
    {
        public ReaderPassTriggerData(DateTime lastPassDate, Guid? lastReaderPassUID, string readerName, Guid cardholderUID,
            EscortingFlagForEntranceType escortingFlag)
        {
            LastPassDate = lastPassDate;
            // Nullable, so callers may pass null when no reader-pass identifier is known.
            LastReaderPassUID = lastReaderPassUID;
            ReaderName = readerName;
            CardholderUID = cardholderUID;
            EscortType = escortingFlag;
        }

        /// <summary>
        /// Leaves every property at its default and can be called only from derived types.
        /// </summary>
        protected ReaderPassTriggerData()
        {
        }

        public Guid CardholderUID { get; set; }

        public EscortingFlagForEntranceType EscortType { get; set; }

        public DateTime LastPassDate { get; set; }

        public Guid? LastReaderPassUID { get; set; }

        public string ReaderName { get; set; }
    }
}
