/*
 * Declares the WCF contract for software-level operations: listing workstations, running a
 * GuiOperationType with its data on named workstations, reading sound codes and option values, and
 * logging a general event.
 */
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes.Software;
using System.Collections.Generic;
using System.ServiceModel;

namespace RALNONO.Common.Interfaces.WebServices
{
    [ServiceContract]
    public interface ISoftwareWebService
    {
        [OperationContract]
        List<string> GetWorkstations();

        [OperationContract]
        ServiceResponse ExecuteGuiOperation(GuiOperationType operationsType, List<string> workstations, GuiOperationData operationData);

        /// <summary>
        /// Sound codes come back as a name-to-byte dictionary.
        /// </summary>
        [OperationContract]
        Dictionary<string, byte> GetAllAvailableSoundsCodes();

        [OperationContract]
        ServiceResponse AddGeneralEvent(string logData, int eventType);

        /// <summary>
        /// Values are typed as object, so the DataContractSerializer must know each runtime type it
        /// sends back.
        /// </summary>
        [OperationContract]
        Dictionary<string, object> GetOptionsValues(string[] keys);
    }
}
