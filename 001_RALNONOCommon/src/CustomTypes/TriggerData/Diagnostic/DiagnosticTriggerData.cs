/*
 * Carries a controller identifier, a diagnostic data type, and a cardholder number and card number
 * as ints.
 */
using System;
using RALNONO.Common.Enums;

namespace RALNONO.Common.CustomTypes.TriggerData.Diagnostic
{
    public class DiagnosticTriggerData
    {
        public Guid ControllerUID { get; set; }

        public DiagnosticTriggerDataType DataType { get; set; }

        public int CardholderNumber { get; set; }

        public int CardNumber { get; set; }
    }
}
