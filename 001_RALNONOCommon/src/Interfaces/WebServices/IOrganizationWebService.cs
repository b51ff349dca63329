using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes.Components;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.WebServices;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace RALNONO.Common.Interfaces.WebServices
{
    /// <summary>
    /// Departments, including their bulk insert for imports.
    /// </summary>
    [ServiceContract]
    public interface IOrganizationWebService
    {
        /// <summary>
        /// Despite the singular name, this takes a collection of Department objects.
        /// </summary>
        [OperationContract]
        ServiceResponse InsertOrganization(IEnumerable<Department> organization);

        /// <summary>
        /// Deletes by whole Department objects, not by UID.
        /// </summary>
        [OperationContract]
        ServiceResponse DeleteOrganization(IEnumerable<Department> organization);

        /// <summary>
        /// Unlike the other update operations, this has no forceDownload switch.
        /// </summary>
        [OperationContract]
        ServiceResponse UpdateOrganization(IEnumerable<Department> organization);

        /// <summary>
        /// Single-department read by UID.
        /// </summary>
        [OperationContract]
        Department GetDepartmentByUID(Guid uid);

        /// <summary>
        /// Insert departments for import.
        /// </summary>
        /// <param name="departments">The departments.</param>
        [OperationContract]
        void InsertDepartmentsForImport(IEnumerable<Department> departments);

        /// <summary>
        /// Gets all departments.
        /// </summary>
        /// <returns>List&lt;Department&gt;.</returns>
        [OperationContract]
        List<Department> GetAllDepartments();

        /// <summary>
        /// Searches for departments by the given department uids
        /// </summary>
        /// <param name="departmentUIDs">The department u ids.</param>            
        /// <returns>Returns department ids for the given department uids in a list</returns>
        [OperationContract]
        List<ItemId> GetDepartmentItemIds(List<Guid> departmentUIDs);
    }
}
