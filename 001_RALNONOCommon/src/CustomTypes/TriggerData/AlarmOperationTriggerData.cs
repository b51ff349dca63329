/*
 * Carries a list of alarm UIDs and the operation to apply to all of them.
 */
using System;
using System.Collections.Generic;

namespace RALNONO.Common.CustomTypes.TriggerData
{
    public class AlarmOperationTriggerData
    {
        /// <summary>
        /// Desactivate shares value 0 with Acknowledge, so the two compare equal and cannot be told
        /// apart once stored.
        /// </summary>
        public enum Operation
        {
            Acknowledge,
            Confirm,
            ConfirmAll,
            /// <summary>The name the events service fires an acknowledgement under.</summary>
            Desactivate = Acknowledge
        }

        public List<Guid> AlarmUIDs { get;set; }        
        public Operation OperationMode { get;set; }           
    }
}
