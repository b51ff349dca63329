/*
 * WCF service contract with one operation: the Department list for an optional owner site UID,
 * which defaults to null.
 */
using RALNONO.Common.Dal;
using RALNONO.Common.Data.Services.Bases;
using RALNONO.Common.Entities.DTO;
using RALNONO.Contracts.WebServices;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System;

namespace RALNONO.Contracts.WebServices
{
    [ServiceContract]
    public interface IOrganization8WebService
    {
        [OperationContract]
        IList<Department> GetOrganizations(Guid? ownerSiteUID = null);
    }
}
