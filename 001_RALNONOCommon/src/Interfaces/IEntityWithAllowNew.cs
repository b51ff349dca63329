/*
 * Decides whether a new element may go under a parent, given a service response.
 */
using System;
using RALNONO.Common.Collective.Services;

namespace RALNONO.Common.Interfaces {
    public interface IEntityWithAllowNew {

        bool CanAddNewElement(Guid parentUID, ServiceResponse response);
    }
}
