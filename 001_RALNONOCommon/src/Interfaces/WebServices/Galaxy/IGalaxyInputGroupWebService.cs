/*
 * Declares the WCF contract for Galaxy input groups: sending a GalaxyGroupActions value to a group
 * picked by controller UID and group number, and refreshing all groups of a controller.
 */
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Services;
using System;
using System.ServiceModel;

namespace RALNONO.Common.Interfaces.WebServices.Galaxy
{
    [ServiceContract]
    public interface IGalaxyInputGroupWebService 
    {
        [OperationContract]
        ServiceResponse SendGalaxyGroupAction(Guid controllerUID, int groupNum, GalaxyGroupActions action);

        [OperationContract]
        void RefreshGroupsOfController(Guid controllerUID);
    }
}
