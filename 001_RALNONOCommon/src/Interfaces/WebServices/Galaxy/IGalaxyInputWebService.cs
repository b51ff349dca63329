/*
 * Declares the WCF contract for Galaxy inputs: omitting and un-omitting inputs by entity or by
 * UID, refreshing a controller's inputs and an input's states, updating zones, and checking
 * whether a controller is available. It also inherits ILiteBaseWebService and
 * IWithServiceResponse, so every implementation carries the shared Response and catch-handling
 * members as well.
 */
using RALNONO.Common.Collective.Services;
using System;
using System.ServiceModel;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.WebServices;
using System.Collections.Generic;

namespace RALNONO.Common.Interfaces.WebServices.Galaxy
{
    [ServiceContract]
    public interface IGalaxyInputWebService : ILiteBaseWebService, IWithServiceResponse
    {
        [OperationContract]
        ServiceResponse OmitInputs(IList<Input> inputs);

        [OperationContract]
        ServiceResponse UnOmitOneInput(Input input);

        [OperationContract]
        ServiceResponse OmitOneInputUID(Guid inputUID);

        [OperationContract]
        ServiceResponse UnOmitOneInputUID(Guid inputUID);

        [OperationContract]
        void RefreshControllerInputs(Guid controllerUID);

        [OperationContract]
        void RefreshInputStates(Guid inputUID);

        [OperationContract]
        ServiceResponse UpdateZones(IEnumerable<Input> zones, bool forceDownload = false);

        [OperationContract]
        bool IsControllerAvailable(Guid messageControllerUID);
    }
}
