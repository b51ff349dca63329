/*
 * Bit flags of a connection check's result, starting at 2; no member is 0.
 */
using System;

namespace RALNONO.Common.Entities
{
    [Flags]
    public enum NetworkConnectionStatus
    {
        Fail = 2,
        Success = 4,
        WrongIPAddress = 8,
        NoConnection = 16,
        IllegalNetworkParameters = 32
    }
     
}
