/*
 * Carries a process name together with a token identifier, as two plain settable properties.
 */
using System;

namespace RALNONO.Common.CustomTypes.TriggerData
{
    public class AnswerPingTriggerData
    {
        public string ProcessName { get; set; }
        
        public Guid TokenUID { get; set; }
    }
}
