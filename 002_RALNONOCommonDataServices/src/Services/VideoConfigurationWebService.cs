/*
 * Exposes insert, update and delete for arrays of video configurations and tells clients which
 * UIDs changed. Each operation opens its own repository, runs one bulk call and disposes the
 * repository. Only then does it call SendRefreshEntities with the configs' UIDs and the matching
 * RefreshElementType, so a refresh goes out only after the repository call returned without
 * throwing. Every operation answers with a new, empty ServiceResponse.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.ServiceModel.Activation;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Dal;
using RALNONO.Common.Data.Services.Bases;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;

namespace RALNONO.Common.Data.Services.Services
{
    /// <summary>The video recorders' configurations: stored as they come, and refreshed to the clients.</summary>
    [Export(typeof(IVideoConfigurationWebService))]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class VideoConfigurationWebService : LiteBaseWebService, IVideoConfigurationWebService
    {
        /// <summary>
        /// Each service instance builds its own RepositoryFactory in the field initializer instead
        /// of receiving one.
        /// </summary>
        private readonly IRepositoryFactory _repositoryFactory = new RepositoryFactory();

        public ServiceResponse InsertVideoConfigurations(VideoConfiguration[] configs)
        {
            using (var repository = _repositoryFactory.CreateVideoConfigurationRepository())
            {
                repository.InsertAll(configs);
            }

            // If InsertAll throws, the using block still disposes the repository, and the
            // exception skips this refresh.
            SendRefreshEntities(configs.Select(p => p.UID).ToList(), typeof(VideoConfiguration), RefreshElementType.Insert);
            return new ServiceResponse();
        }

        public ServiceResponse UpdateVideoConfigurations(VideoConfiguration[] configs, bool forceDownload = false)
        {
            using (var repository = _repositoryFactory.CreateVideoConfigurationRepository())
            {
                repository.UpdateAll(configs);
            }

            SendRefreshEntities(configs.Select(p => p.UID).ToList(), typeof(VideoConfiguration), RefreshElementType.Update);
            return new ServiceResponse();
        }

        public ServiceResponse DeleteVideoConfigurations(VideoConfiguration[] configs)
        {
            using (var repository = _repositoryFactory.CreateVideoConfigurationRepository())
            {
                repository.DeleteAll(configs);
            }

            // The delete notice uses RefreshElementType.Deleting.
            SendRefreshEntities(configs.Select(p => p.UID).ToList(), typeof(VideoConfiguration), RefreshElementType.Deleting);
            return new ServiceResponse();
        }
    }
}
