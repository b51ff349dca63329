/*
 * Provides service operations that create, rename, delete and read departments (organizations).
 * Each write operation takes a batch and checks every item, adding per-item warnings or errors to
 * the returned ServiceResponse. It then writes only the accepted items in one repository call and
 * sends a client cache refresh for those items. Checks run through short-lived repositories made
 * by RepositoryFactory, while writes and reads go through the Repository built in the constructor.
 * Insert and update first pass the batch to IsAnyNameNotValid, which can stop the whole batch
 * before any per-item work.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.ServiceModel.Activation;
using RALNONO.Aspects;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes.Components;
using RALNONO.Common.Dal;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using log4net;

namespace RALNONO.Common.Data.Services.Services
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [Export(typeof(IOrganizationWebService))]
    public class OrganizationWebService : BaseWebService<Department>, IOrganizationWebService
    {
        internal static readonly ILog _logger = LogManager.GetLogger(typeof(OrganizationWebService));

        /// <summary>
        /// Builds its own factory and the organization repository used for the writes and queries
        /// below; both are settable, so they can be replaced after construction.
        /// </summary>
        public OrganizationWebService() : base(_logger)
        {
            RepositoryFactory = new RepositoryFactory();
            Repository = RepositoryFactory.CreateOrganizationRepository();
        }

        public IOrganizationRepository Repository { get; set; }

        public RepositoryFactory RepositoryFactory { get; set; }

        [ResponseCatchAspect]
        public ServiceResponse DeleteOrganization(IEnumerable<Department> organizations)
        {
            ServiceResponse response = Response;
            WebServiceHelper.PrepareServiceResponse(response, organizations, "DeleteOrganization_0_", "Delete_0_Organization");

            // Finds which requested departments still have at least one cardholder; a cardholder
            // with no department is compared as Guid.Empty, so it matches only a department whose
            // UID is Guid.Empty.
            var usedDepartmentUids = new List<Guid?>();
            List<Guid> orgUids = organizations.Select(p => p.UID).ToList();
            using (ICardholdersRepository cardholdersRepository = RepositoryFactory.CreateCardholdersRepository())
            {
                usedDepartmentUids = cardholdersRepository
                    .Query(p => orgUids.Contains(p.DepartmentUID ?? Guid.Empty))
                    .Select(q => q.DepartmentUID)
                    .Distinct()
                    .ToList();
            }

            var departmentsToDelete = new List<Department>();
            // Example: deleting A and B where only A has cardholders adds one warning naming A and
            // deletes only B, and the response still reports ErrorOccurred although part of the
            // batch succeeded.
            foreach (Department department in organizations)
            {
                if (usedDepartmentUids.Contains(department.UID))
                {
                    response.ErrorType = ServiceResponseErrorType.Warning;
                    var errorData = new ErrorData();
                    errorData.SenderUid = department.UID;
                    errorData.Message = "TheOrganization_0_CannotBeDeletedItIsStillConnectedWithCardholders";
                    errorData.ErrorParams = new[] { department.Name };
                    response.ErrorMessages.Add(errorData);
                    response.ErrorOccurred = true;
                }
                else
                {
                    department.MarkAsDeleted();
                    departmentsToDelete.Add(department);
                }
            }

            // Nothing is written or broadcast when every item was refused; deleted items are
            // announced to clients with the Deleted refresh type.
            if (departmentsToDelete.Any())
            {
                Repository.DeleteAll(departmentsToDelete, false);
                SendClientCacheUpdate(departmentsToDelete, RefreshElementType.Deleted, false, false, false, null);
            }

            return response;
        }

        [ResponseCatchAspect]
        public ServiceResponse InsertOrganization(IEnumerable<Department> organizations)
        {
            ServiceResponse response = Response;
            var departmentsToInsert = new List<Department>();
            // The whole batch stops with no changes if any name is null, empty or whitespace.
            if (IsAnyNameNotValid(organizations, response))
            {
                return response;
            }

            // Lookups use a separate repository that is disposed after the loop; accepted items
            // are written afterwards through Repository.
            using (IOrganizationRepository organizationRepository = RepositoryFactory.CreateOrganizationRepository())
            {
                foreach (Department org in organizations)
                {
                    // The name is trimmed in place on the caller's object, so both the check and
                    // the stored value use the trimmed form. Example: with "Sales" stored for site
                    // S, an incoming " sales " for S becomes "sales", matches case-insensitively
                    // and gets the AlreadyExists warning, while the same name for another site is
                    // accepted.
                    org.Name = org.Name.Trim();
                    Department existing = organizationRepository
                        .Query(p => p.Name.ToLower() == org.Name.ToLower() && p.OwnerSiteUID == org.OwnerSiteUID)
                        .FirstOrDefault();
                    if (existing == null)
                    {
                        if (org.Name.Length == 0)
                        {
                            response.ErrorType = ServiceResponseErrorType.Error;
                            var emptyNameError = new ErrorData { SenderUid = org.UID, Message = "IllegalEmptyOrganizationName" };
                            response.ErrorMessages.Add(emptyNameError);
                            response.ErrorOccurred = true;
                        }
                        else
                        {
                            departmentsToInsert.Add(org);
                            org.MarkAsAdded();
                        }
                    }
                    else
                    {
                        // ErrorType is overwritten by every refused item, so it reflects the last
                        // problem found rather than the most severe.
                        response.ErrorType = ServiceResponseErrorType.Warning;
                        var existsError = new ErrorData();
                        existsError.SenderUid = org.UID;
                        existsError.Message = "TheOrganization_0_AlreadyExists";
                        existsError.ErrorParams = new[] { org.Name };
                        response.ErrorMessages.Add(existsError);
                        response.ErrorOccurred = true;
                    }
                }
            }

            if (departmentsToInsert.Any())
            {
                Repository.InsertAll(departmentsToInsert, false);
                // Inserted items are announced with the Updated refresh type, the same as updates.
                SendClientCacheUpdate(departmentsToInsert, RefreshElementType.Updated, false, false, false, null);
            }

            return response;
        }

        [ResponseCatchAspect]
        public ServiceResponse UpdateOrganization(IEnumerable<Department> organizations)
        {
            ServiceResponse response = Response;
            // Same all-or-nothing name check as InsertOrganization.
            if (IsAnyNameNotValid(organizations, response))
            {
                return response;
            }

            var departmentsToUpdate = new List<Department>();
            using (IOrganizationRepository organizationRepository = RepositoryFactory.CreateOrganizationRepository())
            {
                foreach (Department org in organizations)
                {
                    org.Name = org.Name.Trim();
                    Department existing = organizationRepository
                        .Query(p => p.Name.ToLower() == org.Name.ToLower() && org.OwnerSiteUID == p.OwnerSiteUID)
                        .FirstOrDefault();
                    // A name match is accepted when it is the item itself, so a department can
                    // keep its name or change only its letter case or surrounding spaces; a match
                    // on another department of the same site gets a warning.
                    if (existing == null || existing.UID == org.UID)
                    {
                        if (org.Name.Length == 0)
                        {
                            response.ErrorType = ServiceResponseErrorType.Error;
                            var emptyNameError = new ErrorData { SenderUid = org.UID, Message = "IllegalEmptyOrganizationName" };
                            response.ErrorMessages.Add(emptyNameError);
                            response.ErrorOccurred = true;
                        }
                        else
                        {
                            departmentsToUpdate.Add(org);
                            org.MarkAsModified();
                        }
                    }
                    else
                    {
                        response.ErrorType = ServiceResponseErrorType.Warning;
                        var existsError = new ErrorData();
                        existsError.SenderUid = org.UID;
                        existsError.Message = "TheOrganization_0_AlreadyExists";
                        existsError.ErrorParams = new[] { org.Name };
                        response.ErrorMessages.Add(existsError);
                        response.ErrorOccurred = true;
                    }
                }
            }

            if (departmentsToUpdate.Any())
            {
                Repository.UpdateAll(departmentsToUpdate, false, null, null);
                SendClientCacheUpdate(departmentsToUpdate, RefreshElementType.Updated, false, false, false, null);
            }

            return response;
        }

        public Department GetDepartmentByUID(Guid uid)
        {
            // Returns null when no department has this UID.
            return Repository.Query(p => uid == p.UID).FirstOrDefault();
        }

        public List<Department> GetAllDepartments()
        {
            // Loads every department with no site or user filter, unlike
            // Organization8WebService.GetOrganizations.
            return Repository.Query(p => true).ToList();
        }

        public List<ItemId> GetDepartmentItemIds(List<Guid> departmentUIDs)
        {
            var list = new List<ItemId>();
            // Only UID and Name are read from the store; UIDs with no department are simply
            // absent, and the order follows the query, not the input list.
            List<Tuple<Guid, string>> departments = Repository
                .Query(p => departmentUIDs.Contains(p.UID))
                .Select(q => new Tuple<Guid, string>(q.UID, q.Name))
                .ToList();
            // ItemId takes the name first and the UID second.
            departments.ForEach(p => list.Add(new ItemId(p.Item2, p.Item1)));
            return list;
        }

        public void InsertDepartmentsForImport(IEnumerable<Department> departments)
        {
            // Imports skip the name and duplicate checks that InsertOrganization does; any failure
            // is logged by message only and not rethrown, so the caller is not told, and the cache
            // update is skipped when the insert throws.
            try
            {
                Repository.InsertAll(departments, false);
                SendClientCacheUpdate(departments, RefreshElementType.Updated, false, false, false, null);
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message);
            }
        }

        protected override IEnumerable<Department> GetEntitiesFromUIDs(IEnumerable<Guid> uids)
        {
            // Materializes the departments for the given UIDs; UIDs with no match are left out.
            return Repository.Query(p => uids.Contains(p.UID)).ToList();
        }

        private bool IsAnyNameNotValid(IEnumerable<Department> departments, ServiceResponse response)
        {
            // An empty batch passes; otherwise one error is added for the whole batch, with its
            // SenderUid taken from the first department in the batch.
            if (departments.Any(p => string.IsNullOrWhiteSpace(p.Name)))
            {
                response.CaptionFormatString = "SavingDepartment";
                var errorData = new ErrorData();
                errorData.SenderType = typeof(Department).AssemblyQualifiedName;
                errorData.Message = "DepartmentNameIsRequired";
                errorData.SenderUid = departments.First().UID;
                response.Add(errorData);
                return true;
            }

            return false;
        }
    }
}
