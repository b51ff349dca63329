/*
 * Detaches and deletes the data tied to sites that are being removed. Six Remove methods each load
 * one entity kind whose Sites collection references any site in the delete list. They strip those
 * references, save the changed batch and broadcast an update refresh for the changed UIDs.
 * DeleteAllAssetsForSites removes rows owned by the sites with SQL DELETE commands, then the
 * sites' profiles and map data. The cardholder methods count, or delete, cardholders owned by
 * sites; deletion removes linked users first and stops there if that fails.
 */
namespace RALNONO.Common.Data.Services.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using RALNONO.Common.Collective.Enums;
    using RALNONO.Common.Collective.Extention;
    using RALNONO.Common.Collective.Services;
    using RALNONO.Common.Dal;
    using RALNONO.Common.Data.Services.Composition;
    using RALNONO.Common.Data.Services.Services.OData;
    using RALNONO.Common.Entities;
    using RALNONO.Common.Interfaces.Repositories;
    using RALNONO.Common.Interfaces.WebServices;
    using RALNONO.Common.G6;

    using RefreshElementType = RALNONO.Common.Collective.Enums.RefreshElementType;

    public partial class SiteWebService : BaseWebService<Site>, ISiteWebService
    {
        /// <summary>
        /// The Query predicate accepts every reader and loads its Sites collection; the Where then
        /// keeps only readers that share at least one site with the delete list, so unrelated
        /// readers are never saved or refreshed.
        /// </summary>
        private void RemoveSitesFromReaders(List<Site> sitesToDelete)
        {
            using (var readerRepository = _repositoryFactory.CreateReaderRepository())
            {
                var readers = readerRepository.Query(t => true, Reader.SitesName)
                    .Where(t =>
                        t.Sites.Any(s => sitesToDelete.Any(r => r.UID == s.UID)))
                    .ToList();

                // Each reader loses one Sites entry per matching site UID. Example: a reader
                // shared with sites A, B and C, with A and C deleted, keeps only B.
                foreach (var site in sitesToDelete)
                {
                    var siteUid = site.UID;
                    foreach (var input in readers)
                    {
                        var item = input.Sites.FirstOrDefault(t => t.UID == siteUid);
                        if (item != null)
                        {
                            input.Sites.Remove(item);
                        }
                    }
                }

                // When no reader referenced a deleted site, the method returns before the save,
                // log and refresh, so an empty delete list costs only the query.
                if (!readers.Any())
                {
                    return;
                }
                // All changed readers are saved in one UpdateAll call, and the refresh is sent
                // only after that save has run.
                readerRepository.UpdateAll(readers);

                _logger.Info($"UNSHARING {readers.Count} READERS");
                WebServiceHelper.SendRefreshEntities(readers.Select(r => r.UID).ToList(), typeof(Reader), RefreshElementType.Update);
            }
        }

        /// <summary>
        /// Same steps as RemoveSitesFromReaders, applied to outputs: filter to outputs sharing a
        /// deleted site, strip those site entries, save, then send an update refresh.
        /// </summary>
        private void RemoveSitesFromOutputs(List<Site> sitesToDelete)
        {
            using (var outputRepository = _repositoryFactory.CreateOutputRepository())
            {
                var outputs = outputRepository.Query(t => true, Output.SitesName)
                    .Where(t =>
                        t.Sites.Any(s => sitesToDelete.Any(r => r.UID == s.UID)))
                    .ToList();
                
                foreach (var site in sitesToDelete)
                {
                    var siteUid = site.UID;
                    foreach (var output in outputs)
                    {
                        var item = output.Sites.FirstOrDefault(t => t.UID == siteUid);
                        if (item != null)
                        {
                            output.Sites.Remove(item);
                        }
                    }
                }

                if (!outputs.Any())
                {
                    return;
                }
                outputRepository.UpdateAll(outputs);

                _logger.Info($"UNSHARING {outputs.Count} OUTPUTS");
                WebServiceHelper.SendRefreshEntities(outputs.Select(o => o.UID).ToList(), typeof(Output), RefreshElementType.Update);
            }
        }

        /// <summary>
        /// Same steps applied to inputs; inputs with no deleted site in their Sites collection are
        /// left out of the save and the refresh.
        /// </summary>
        private void RemoveSitesFromInputs(List<Site> sitesToDelete)
        {
            using (var inputRepository = _repositoryFactory.CreateInputRepository())
            {
                var inputs = inputRepository.Query(t => true, Input.SitesName)
                    .Where(t =>
                        t.Sites.Any(s => sitesToDelete.Any(r => r.UID == s.UID)))
                    .ToList();

                foreach (var site in sitesToDelete)
                {
                    var siteUid = site.UID;
                    foreach (var input in inputs)
                    {
                        var item = input.Sites.FirstOrDefault(t => t.UID == siteUid);
                        if (item != null)
                        {
                            input.Sites.Remove(item);
                        }
                    }
                }

                if (!inputs.Any())
                {
                    return;
                }
                inputRepository.UpdateAll(inputs);

                _logger.Info($"UNSHARING {inputs.Count} INPUTS");
                WebServiceHelper.SendRefreshEntities(inputs.Select(i => i.UID).ToList(), typeof(Input), RefreshElementType.Update);
            }
        }

        /// <summary>
        /// Same steps applied to controllers, using the controller repository and the Controller
        /// type for the refresh message.
        /// </summary>
        private void RemoveSitesFromControllers(List<Site> sitesToDelete)
        {
            using (var controllersRepository = _repositoryFactory.CreateControllerRepository())
            {
                var controllers = controllersRepository.Query(t => true, Controller.SitesName)
                    .Where(t =>
                        t.Sites.Any(s => sitesToDelete.Any(r => r.UID == s.UID)))
                    .ToList();

                foreach (var site in sitesToDelete)
                {
                    var siteUid = site.UID;
                    foreach (var controller in controllers)
                    {
                        var item = controller.Sites.FirstOrDefault(t => t.UID == siteUid);
                        if (item != null)
                        {
                            controller.Sites.Remove(item);
                        }
                    }
                }

                if (!controllers.Any())
                {
                    return;
                }
                controllersRepository.UpdateAll(controllers);

                _logger.Info($"UNSHARING {controllers.Count} CONTROLLERS");
                WebServiceHelper.SendRefreshEntities(controllers.Select(c => c.UID).ToList(), typeof(Controller), RefreshElementType.Update);
            }
        }

        /// <summary>
        /// Same steps applied to networks; the refresh lists only the networks whose Sites
        /// collection changed.
        /// </summary>
        private void RemoveSitesFromNetworks(List<Site> sitesToDelete)
        {
            using (var networkRepository = _repositoryFactory.CreateNetworkRepository())
            {
                var networks = networkRepository.Query(t => true, Network.SitesName)
                    .Where(t =>
                        t.Sites.Any(s => sitesToDelete.Any(r => r.UID == s.UID)))
                    .ToList();


                foreach (var site in sitesToDelete)
                {
                    var siteUid = site.UID;
                    foreach (var network in networks)
                    {
                        var item = network.Sites.FirstOrDefault(t => t.UID == siteUid);
                        if (item != null)
                        {
                            network.Sites.Remove(item);
                        }
                    }
                }
                if (!networks.Any())
                {
                    return;
                }

                networkRepository.UpdateAll(networks);

                _logger.Info($"UNSHARING {networks.Count} NETWORKS");
                WebServiceHelper.SendRefreshEntities(networks.Select(n => n.UID).ToList(), typeof(Network), RefreshElementType.Update);
            }
        }

        /// <summary>
        /// Same steps applied to users, but the save and refresh sit inside one block, followed by
        /// a per-user cache update.
        /// </summary>
        private void RemoveSitesFromUsers(List<Site> sitesToDelete)
        {
            using (var usersRepository = _repositoryFactory.CreateUserRepository())
            {
                var users = usersRepository.Query(t => true, User.SitesName)
                    .Where(t =>
                        t.Sites.Any(s => sitesToDelete.Any(r => r.UID == s.UID)))
                    .ToList();

                foreach (var site in sitesToDelete)
                {
                    var siteUid = site.UID;
                    foreach (var user in users)
                    {
                        var item = user.Sites.FirstOrDefault(t => t.UID == siteUid);
                        if (item != null)
                        {
                            user.Sites.Remove(item);
                        }
                    }
                }

                // The save, log, refresh and cache updates all run only when NotAny returns false
                // for the matched users.
                if (!users.NotAny())
                {
                    usersRepository.UpdateAll(users);

                    _logger.Info($"UNSHARING {users.Count} USERS");
                    WebServiceHelper.SendRefreshEntities(users.Select(user => user.UID).ToList(), typeof(User), RefreshElementType.Update);

                    // Update users cache.
                    foreach (var user in users)
                    {
                        // Both UserHelper.UpdateUserCache calls run for each changed user, the
                        // second with the extra true argument. They run after the save, so the
                        // cache is rebuilt after the removed sites are stored.
                        UserHelper.UpdateUserCache(user.UID);
                        UserHelper.UpdateUserCache(user.UID, true);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes by OwnerSiteUID in three passes over the sites. Readers and Areas go for every
        /// site first, then GR_Reflex, then Inputs, Outputs, Controllers, Networks and Departments.
        /// Moving a table to another pass changes which rows still exist when each later DELETE
        /// runs.
        /// </summary>
        private void DeleteAllAssetsForSites(IEnumerable<Site> sitesToDelete)
        {
            // GetDB is called again before every command rather than held in a variable.
            var databaseFactory = new DatabaseFactory();
            // sitesToDelete is enumerated by three loops and two Selects. Turning the UIDs into a
            // list here gives DeleteProfilesOfSite the List<Guid> it requires.
            var siteUIDs = sitesToDelete.Select(p => p.UID).ToList();

            foreach (var site in sitesToDelete)
            {
                var currentSiteId = site.UID;

                var query = "DELETE FROM Readers WHERE [OwnerSiteUID] = {0}";
                // The site UID is passed as the argument for the {0} placeholder, not formatted
                // into the command text.
                databaseFactory.GetDB().ExecuteStoreCommand(query, currentSiteId);

                query = "DELETE FROM Areas WHERE [OwnerSiteUID] = {0}";
                databaseFactory.GetDB().ExecuteStoreCommand(query, currentSiteId);
            }

            foreach (var site in sitesToDelete)
            {
                var currentSiteId = site.UID;

                var query = "DELETE FROM GR_Reflex WHERE [OwnerSiteUID] = {0}";
                databaseFactory.GetDB().ExecuteStoreCommand(query, currentSiteId);
            }

            foreach (var site in sitesToDelete)
            {
                var currentSiteId = site.UID;

                var query = "DELETE FROM Inputs WHERE [OwnerSiteUID] = {0}";
                databaseFactory.GetDB().ExecuteStoreCommand(query, currentSiteId);

                query = "DELETE FROM Outputs WHERE [OwnerSiteUID] = {0}";
                databaseFactory.GetDB().ExecuteStoreCommand(query, currentSiteId);

                query = "DELETE FROM Controllers WHERE [OwnerSiteUID] = {0}";
                databaseFactory.GetDB().ExecuteStoreCommand(query, currentSiteId);

                query = "DELETE FROM Networks WHERE [OwnerSiteUID] = {0}";
                databaseFactory.GetDB().ExecuteStoreCommand(query, currentSiteId);

                query = "DELETE FROM Departments WHERE [OwnerSiteUID] = {0}";
                databaseFactory.GetDB().ExecuteStoreCommand(query, currentSiteId);
            }
            
            // Profiles and maps are removed only after every SQL delete above has run for every
            // site.
            DeleteProfilesOfSite(siteUIDs);
            DeleteMapsFromSites(sitesToDelete.Select(p => p.UID));         
        }
        
        /// <summary>
        /// Deletes the profiles from sites.
        /// </summary>
        /// <param name="uids">The uids.</param>
        private void DeleteProfilesOfSite(List<Guid> uids)
        {
            // Declared outside the using block so the loaded profiles can still be read for the
            // refresh after the repository is disposed.
            List<Profile> profilesToDelete;
            using (var profileRepository = _repositoryFactory.CreateProfileRepository())
            {
                // One query matches every profile whose OwnerSiteUID is in the list, loading four
                // related collections before DeleteAll receives the profiles.
                profilesToDelete = profileRepository.Query(p => uids.Contains(p.OwnerSiteUID), Profile.Profiles_ScreensAuthorizationName,
                    Profile.Profiles_SecurityGroupsName, Profile.Profiles_InputGroupsName, Profile.Profiles_AccessGroupsName).ToList();

                profileRepository.DeleteAll(profilesToDelete);
            }
            // A Delete-type refresh is sent for the removed profile UIDs; if no profile matched,
            // it is sent with an empty list.
            WebServiceHelper.SendRefreshEntities(profilesToDelete.Select(ag => ag.UID).ToList(), typeof(Profile), RefreshElementType.Delete);
        }
 
        /// <summary>
        /// Removes the graphical maps data and map widgets from sites.
        /// </summary>
        /// <param name="siteUIDs">The site UIDs.</param>
        private void DeleteMapsFromSites(IEnumerable<Guid> siteUIDs)
        {
            // Gets a proxy for the position service through the locator, using this service's own
            // configured definition.
            var position = WcfHelper.Common.RalnonoServiceLocator.GetProxy<RALNONO.G6.Contracts.Interfaces.IUowPositionService>(WcfHelper.Common.XmlServicesConfiguration.Instance.SelfDefinition);
            foreach (var uid in siteUIDs)
            {
                bool hasMaps = true;
                // DeleteLeafMapsFromOwnerSite is called for the same site until it returns false,
                // so a site can need several calls before its maps are gone. Sites are handled one
                // after another.
                while (hasMaps)
                {
                    hasMaps = position.DeleteLeafMapsFromOwnerSite(uid);
                }
            }
        }

        /// <summary>
        /// Runs one cardholder query per site UID and gathers every owned cardholder UID into one
        /// list. If the list is empty, it returns a new ServiceResponse without calling either
        /// service.
        /// </summary>
        public ServiceResponse DeleteAllCardholdersFromSites(IEnumerable<Guid> siteUIDsToDelete)
        {
            var cardholdersToDeleteUIDs = new List<Guid>();
            var serviceResponse = new ServiceResponse();
            using (var cardholderRepository = _repositoryFactory.CreateCardholdersRepository())
            {
                foreach (var uid in siteUIDsToDelete)
                {
                    // Extract all cardholders UIDs connected to the site
                    var cardholdersToDeleteForSite =
                        cardholderRepository.Query(p => p.OwnerSiteUID == uid).Select(p => p.UID).ToList();

                    cardholdersToDeleteUIDs.AddRange(cardholdersToDeleteForSite);
                }
            }

            // Remove attached users
            if (cardholdersToDeleteUIDs.Any())
            {
                // Users whose CardholderUID points at a collected cardholder are deleted before
                // the cardholders themselves.
                using (var userRepository = _repositoryFactory.CreateUserRepository())
                {
                    var usersToDelete = userRepository.Query(p => cardholdersToDeleteUIDs.Contains(p.CardholderUID)).ToList();
                    if (usersToDelete.Any())
                    {
                        // The user service is resolved through MefServiceLocator and cast to
                        // UsersWebService. PropagateWcfParameters is applied to it before
                        // DeleteUsers is called.
                        var usersService = MefServiceLocator.GetInstance<IUserWebService>() as UsersWebService;
                        PropagateWcfParameters(usersService);
                        var usersDeleteResponse = usersService.DeleteUsers(usersToDelete);
                        if (usersDeleteResponse.ErrorOccurred)
                        {
                            // On a user deletion error, that response is returned as-is and no
                            // cardholder is deleted.
                            return usersDeleteResponse; //return error
                        }
                    }
                }
                // Call cardholder webservice in order to delete cardholder related stuff (anonymous user, photos, etc...)
                var cardholderWebService = MefServiceLocator.GetInstance<ICardholderWebService>() as CardholderWebService;
                PropagateWcfParameters(cardholderWebService);
                // A new Guid is created for each call and passed with the collected UIDs. The
                // cardholder service's response becomes this method's result.
                serviceResponse = cardholderWebService.RemoveAndDeleteCardholdersWithTask(Guid.NewGuid(), cardholdersToDeleteUIDs);
            }

            return serviceResponse;
        }

        /// <summary>
        /// Counts cardholders whose OwnerSiteUID is in the given list in a single query; an empty
        /// list gives zero.
        /// </summary>
        public int GetCardholderNumberConnectedToSites(IEnumerable<Guid> siteUIDsToDelete)
        {
            int count;
            using (var cardholderRepository = _repositoryFactory.CreateCardholdersRepository())
            {
                // Count runs while the repository is still open, so only the number leaves the
                // using block.
                count = cardholderRepository.Query(p => siteUIDsToDelete.Contains(p.OwnerSiteUID)).Count();
            }
            return count;
        }

        public Site GetSiteByUID(Guid ownerSiteUID)
        {
            // Returns the first site whose UID matches, or null when none does.
            var site = _repository.Query(s => s.UID == ownerSiteUID).FirstOrDefault();
            return site;
        }
    }
}
