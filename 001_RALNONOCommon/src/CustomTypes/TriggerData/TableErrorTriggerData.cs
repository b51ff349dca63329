/*
 * Pairs a controller identifier with a table error type.
 */
using System;
using RALNONO.Common.Collective.Enums.AlarmEnums;

namespace RALNONO.Common.CustomTypes.TriggerData
{
    public class TableErrorTriggerData
    {
        public Guid ControllerUID { get; set; }

        public TableErrorType TableErrorType { get; set; }
    }
}
