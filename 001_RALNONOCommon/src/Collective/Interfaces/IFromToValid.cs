// A temporary entity valid from one moment to another; a missing bound is open.
using System;

namespace RALNONO.Common.Collective.Interfaces
{
    public interface IFromToValid
    {
        DateTime? FromDateValid { get; set; }

        DateTime? ToDateValid { get; set; }
    }
}
