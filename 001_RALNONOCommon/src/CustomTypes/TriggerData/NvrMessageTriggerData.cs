/*
 * Pairs a message text with an NVR identifier; the empty constructor leaves both at their
 * defaults.
 */
using System;

namespace RALNONO.Common.CustomTypes.TriggerData
{
    public class NvrMessageTriggerData
    {
        public NvrMessageTriggerData() { }

        public NvrMessageTriggerData(string messageText, System.Guid nvrUID)
        {
            MessageText = messageText;
            NvrUID = nvrUID;
        }

        public string MessageText { get; set; }

        public Guid NvrUID { get; set; }
    }
}
