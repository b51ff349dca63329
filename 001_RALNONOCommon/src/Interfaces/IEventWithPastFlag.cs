/*
 * An event with a read-only timestamp and a settable past flag.
 */
using System;

namespace RALNONO.Common.Interfaces {
    public interface IEventWithPastFlag {
        DateTime DateTime { get; }
        bool IsPastEvent { get; set; }
    }
}
