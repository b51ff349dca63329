/*
 * Holds a snapshot of one entrance or exit event, copied from trigger data so it can be passed on
 * as a message.
 */
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.CustomTypes.TriggerData;
using System;

namespace RALNONO.Common.Messages
{
    public class EntranceExitMessage
    {
        /// <summary>
        /// Copies five values from triggerData, mapping its AcessDateTime to AccessDateTime. A null
        /// triggerData throws NullReferenceException.
        /// </summary>
        public EntranceExitMessage(EntranceExitTriggerData triggerData)
        {
            InOutType = triggerData.InOutType;
            AccessDateTime = triggerData.AcessDateTime;
            CardholderUID = triggerData.CardholderUID;
            ReaderUID = triggerData.ReaderUID;
            InOutArea = triggerData.InOutArea;
        }
        public DateTime AccessDateTime { get; set; }
        public Guid CardholderUID { get; set; }
        public Guid ReaderUID { get; set; }
        public ReaderEnums.EntranceExitType InOutType { get; set; }
        public byte InOutArea { get; set; }
    }
}
