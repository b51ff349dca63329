/*
 * Requests that a set of inputs be simulated, with a delay in milliseconds.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALNONO.Common.Messages
{
    public class SimulateInputMessage
    {
        public SimulateInputMessage(IEnumerable<Guid> inputUIDs, int delayInMs)
        {
            // ToList copies the sequence into a new list, and a null sequence throws
            // ArgumentNullException.
            InputUIDs = inputUIDs.ToList();
            DelayInMs = delayInMs;
        }

        public int DelayInMs { get; set; }
        public List<Guid> InputUIDs { get; set; }
    }
}
