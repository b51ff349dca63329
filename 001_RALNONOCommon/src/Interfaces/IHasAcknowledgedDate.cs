/*
 * An optional acknowledgement date that can be set.
 */
using System;

namespace RALNONO.Common.Interfaces {
    public interface IHasAcknowledgedDate
    {
        DateTime? AcknowledgedDate { get; set; }
    }
}
