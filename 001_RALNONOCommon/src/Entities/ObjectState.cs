/*
 * Tracked object states as bit flags; New aliases Added, both 2.
 */
using System;

namespace RALNONO.Common.Entities
{
    [Flags]
    public enum ObjectState
    {
        Unchanged = 1,
        Added = 2,
        Modified = 4,
        Deleted = 8,
        New = Added
    }
}
