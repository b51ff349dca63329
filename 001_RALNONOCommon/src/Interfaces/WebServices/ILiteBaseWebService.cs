using RALNONO.Common.Collective.Services;
using System;
using System.ServiceModel;

namespace RALNONO.Common.Interfaces.WebServices
{
    /// <summary>
    /// This has no ServiceContract and its members no OperationContract. They are used on the
    /// server side only and are not exposed as operations.
    /// </summary>
    public interface ILiteBaseWebService : IWithServiceResponse
    {
        /// <summary>
        /// Holds the calling user's name for the service instance.
        /// </summary>
        string WcfUserName { get; set; }

        /// <summary>
        /// Holds the calling user's UID, set together with the name through SetWcfUserNameAndUID.
        /// </summary>
        Guid WcfUserUID { get; set; }

        /// <summary>
        /// Holds the calling workstation's name.
        /// </summary>
        string WcfWorkstationName { get; set; }

        /// <summary>
        /// Propagates the wcf parameters to another service.
        /// </summary>
        /// <param name="service">The service.</param>
        void PropagateWcfParameters(ILiteBaseWebService service);

        /// <summary>
        /// Set the current username and workstation name to all subscribed webservices
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="workstationsName"></param>
        /// <param name="userUID"></param>
        void SetWcfUserNameAndUID(string userName, string workstationsName, Guid userUID);
    }
}
