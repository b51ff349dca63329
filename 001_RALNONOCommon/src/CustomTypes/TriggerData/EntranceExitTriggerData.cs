/*
 * Records one entrance or exit: cardholder, reader, access time, direction type, area byte and
 * escort flag. The public constructor sets all of these. The protected constructor leaves every
 * property at its default for derived types.
 */
using System;
using static RALNONO.Common.Collective.Enums.ReaderEnums;

namespace RALNONO.Common.CustomTypes.TriggerData
{
    public class EntranceExitTriggerData
    {
        protected EntranceExitTriggerData()
        {
        }

        public EntranceExitTriggerData(Guid cardholderUID, Guid readerUID, DateTime accessDateTime,
            EntranceExitType inOutType, byte inOutArea, EscortingFlagForEntranceType escortingFlag)
        {
            CardholderUID = cardholderUID;
            ReaderUID = readerUID;
            AcessDateTime = accessDateTime;
            InOutType = inOutType;
            InOutArea = inOutArea;
            EscortType = escortingFlag;
        }

        public DateTime AcessDateTime { get; set; }

        public Guid CardholderUID { get; set; }

        public Guid ReaderUID { get; set; }

        public EntranceExitType InOutType { get; set; }

        /// <summary>
        /// A single byte, so the area value is limited to the range 0 through 255.
        /// </summary>
        public byte InOutArea { get; set; }
        
        public EscortingFlagForEntranceType EscortType { get; set; }
    }
}
