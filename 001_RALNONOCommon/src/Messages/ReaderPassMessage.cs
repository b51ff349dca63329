/*
 * Holds the last reader pass of a cardholder, copied from trigger data so it can be passed on as a
 * message.
 */
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.CustomTypes.TriggerData;
using System;

namespace RALNONO.Common.Messages
{
    public class ReaderPassMessage
    {
        /// <summary>
        /// A null triggerData throws NullReferenceException. The values are copied once and do not
        /// follow later changes to the trigger data.
        /// </summary>
        public ReaderPassMessage(ReaderPassTriggerData triggerData)
        {
            LastPassDate = triggerData.LastPassDate;
            LastReaderPassUID = triggerData.LastReaderPassUID;
            ReaderName = triggerData.ReaderName;
            CardholderUID = triggerData.CardholderUID;
        }
        public DateTime LastPassDate { get; set; }
        /// <summary>
        /// This value is nullable, so it can hold no reader UID.
        /// </summary>
        public Guid? LastReaderPassUID { get; set; }
        public Guid CardholderUID { get; set; }
        public string ReaderName { get; set; }
    }
}
