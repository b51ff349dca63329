/*
 * Deletes access group units and registers a uniqueness check for them with the validation
 * attribute. The constructor builds one repository, and both the delete call and the registered
 * check use it.
 */
using System;
using System.ComponentModel.Composition;
using System.Linq;
using RALNONO.Common.Attributes.Validation;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Validation;
using RALNONO.Common.Data.Services.Bases;
using RALNONO.Common.Entities;
using RALNONO.Common.Exceptions;
using RALNONO.Common.Interfaces;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Services;
using log4net;
using WcfHelper.Common;

namespace RALNONO.Common.Data.Services.Services
{
    [Export(typeof(IAccessGroupUnitWebService))]
    public partial class AccessGroupUnitWebService : LiteBaseWebService, Interfaces.WebServices.IAccessGroupUnitWebService, IRegisterService
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(AccessGroupUnitWebService));
        private readonly IAccessGroupUnitRepository _repository;
        internal IRepositoryFactory _repositoryFactory;

        public AccessGroupUnitWebService()
        {
            _repositoryFactory = new Dal.RepositoryFactory();
            _repository = _repositoryFactory.CreateAccessGroupUnitRepository();
        }

        /// <summary>
        /// Materializes the input before passing it to the repository, and returns a new empty
        /// ServiceResponse rather than the inherited Response property.
        /// </summary>
        public ServiceResponse DeleteUnits(System.Collections.Generic.IEnumerable<AccessGroupUnit> accessGroupUnits)
        {
            var response = new ServiceResponse();
            _repository.DeleteAll(accessGroupUnits.ToList());
            return response;
        }

        #region IRegisterService Members

        public void Register()
        {
            // The lambda captures this instance, so each later "AccessGroupUnitCombination" check
            // queries this service's repository.
            UniqueCombinationAttribute.AddPredicate("AccessGroupUnitCombination", validationData => CheckAccessGroupUnitUniqueness(validationData));
        }

        private bool CheckAccessGroupUnitUniqueness(ValidationData validationData)
        {
            // Passes only when no unit with a different UID pairs the same reader with the same
            // access group and has no relay; excluding its own UID lets an existing unit be saved
            // unchanged. Both values are cast to Guid.
            return !_repository.Query(agu => agu.ReaderUID == (Guid)validationData.ValidatedData && agu.AccessGroupUID == (Guid)validationData.CombinedValue && agu.UID != validationData.UID
                                                                   && agu.RelayUID==null)
                                .Any();
        }
        #endregion
    }
}
