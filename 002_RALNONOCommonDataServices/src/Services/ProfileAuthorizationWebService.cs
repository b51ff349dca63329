using RALNONO.Common.Collective.Services;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Data.Services.Bases;
using RALNONO.Common.Dal;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Logs;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using log4net;
using WcfHelper.Common;
using System.ComponentModel.Composition;

namespace RALNONO.Common.Data.Services.Services
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [Export(typeof(IProfileAuthorizationWebService))]
    public class ProfileAuthorizationWebService : LiteBaseWebService, IProfileAuthorizationWebService
    {
        /// <summary>
        /// The logger is kept per type; unlike the process service, it is not passed to the base
        /// class.
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(typeof(ProfileAuthorizationWebService));

        public ProfileAuthorizationWebService()
        {
            // The factory and repository are created here, and both stay public settable
            // properties so they can be replaced after construction.
            Factory = new RepositoryFactory();
            Repository = Factory.CreateProfile_ScreenAuthorizationRepository();
        }

        /// <summary>
        /// The instance of <see cref="RepositoryFactory"/>.
        /// </summary>
        public RepositoryFactory Factory { get; set; }

        /// <summary>
        /// The instance of <see cref="IProfile_ScreenAuthorizationRepository"/>.
        /// </summary>
        public IProfile_ScreenAuthorizationRepository Repository { get; set; }

        /// <summary>
        /// Deletes <see cref="Profiles_ScreensAuthorization"/> collection from the repository.
        /// </summary>
        /// <param name="authorizations">The collection of <see cref="Profiles_ScreensAuthorization"/> entities.</param>
        /// <returns>The <see cref="ServiceResponse"/> object.</returns>
        public ServiceResponse DeleteAutherizations(IEnumerable<Profiles_ScreensAuthorization> authorizations)
        {
            // The collection is materialized before deleting, but the cache update below
            // enumerates the original sequence again, so a lazy sequence runs twice.
            Repository.DeleteAll(authorizations.ToArray());
            SendClientCacheUpdate(authorizations, RefreshElementType.Delete);
            // A new empty response is returned, so repository failures reach the caller as
            // exceptions rather than as errors in the response.
            return new ServiceResponse();
        }

        /// <summary>
        /// Inserts <see cref="Profiles_ScreensAuthorization"/> collection into the repository.
        /// </summary>
        /// <param name="authorizations">The collection of <see cref="Profiles_ScreensAuthorization"/> entities.</param>
        /// <returns>The <see cref="ServiceResponse"/> object.</returns>
        public ServiceResponse InsertAuthorizations(IEnumerable<Profiles_ScreensAuthorization> authorizations)
        {
            Repository.InsertAll(authorizations);
            SendClientCacheUpdate(authorizations, RefreshElementType.New);
            return new ServiceResponse();
        }

        /// <summary>
        /// Updates <see cref="Profiles_ScreensAuthorization"/> collection in the repository.
        /// </summary>
        /// <param name="authorizations">The collection of <see cref="Profiles_ScreensAuthorization"/> entities.</param>
        /// <returns>The <see cref="ServiceResponse"/> object.</returns>
        public ServiceResponse UpdateAuthorizations(IEnumerable<Profiles_ScreensAuthorization> authorizations)
        {
            Repository.UpdateAll(authorizations);
            // Updated authorizations are sent to clients with the same refresh type as new ones.
            SendClientCacheUpdate(authorizations, RefreshElementType.New);
            return new ServiceResponse();
        }
    }
}
