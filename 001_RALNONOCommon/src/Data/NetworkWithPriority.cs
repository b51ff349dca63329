/*
 * Pairs a GUID with a flag that marks it for the next area.
 */
using System;

namespace RALNONO.Common.Data
{
    public class NetworkWithPriority
    {
        public Guid UID { get; set; }
        public bool ForNextArea { get; set; }
    }
}
