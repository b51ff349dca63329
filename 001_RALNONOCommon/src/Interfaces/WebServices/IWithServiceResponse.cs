/*
 * Plain interface, not a WCF contract: a ServiceResponse holder plus a flag and a method for
 * handling caught exceptions.
 */
using RALNONO.Common.Collective.Services;
using System;

namespace RALNONO.Common.Interfaces.WebServices
{
    public interface IWithServiceResponse
    {
        ServiceResponse Response { get; set; }

        bool UseReleaseFunctionOnCatch { get; set; }

        void ReleaseAfterCatch(Exception exception);
    }
}
