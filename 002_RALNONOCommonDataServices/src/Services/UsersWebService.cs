/*
 * Stores, updates and deletes users, checks sign-ins either by user name and password hash or by
 * directory account and SID, changes passwords, and hands the root site's assets and users to a
 * new site when the system becomes multi-site. Each method opens its own repository from the
 * factory and disposes it before returning. The insert, update and delete paths then send a
 * refresh notice naming the affected UIDs. Deletion runs CheckUsersForDelete first and stops on
 * any error. ManageSystemChangedToMS creates the new site before moving users, because the move
 * needs that site's UID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.ServiceModel.Activation;
using log4net;
using RALNONO.Common.Collective;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Dal;
using RALNONO.Common.Data.Services.Bases;
using RALNONO.Common.Data.Services.Composition;
using RALNONO.Common.Entities;
using RALNONO.Common.Helpers;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;

namespace RALNONO.Common.Data.Services.Services
{
    /// <summary>
    /// The users of the system: their records, the check of a sign-in (the client sends the
    /// password already hashed), password changes and the users' sites when the system becomes
    /// multi-site.
    /// </summary>
    [Export(typeof(IUserWebService))]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class UsersWebService : LiteBaseWebService, IUserWebService
    {
        /// <summary>
        /// One logger is shared by every instance of the service.
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(typeof(UsersWebService));

        /// <summary>
        /// The factory belongs to the service instance, but each call gets a fresh repository from
        /// it.
        /// </summary>
        private readonly IRepositoryFactory _repositoryFactory = new RepositoryFactory();

        /// <summary>
        /// The version is read from this assembly on every access and returned with each sign-in
        /// result.
        /// </summary>
        private static Version ServerVersion => typeof(UsersWebService).Assembly.GetName().Version;

        public ServiceResponse InsertUsers(IEnumerable<User> users)
        {
            // The sequence is materialised once, so the repository and the refresh notice see the
            // same items and a lazy sequence is enumerated only once.
            var list = users.ToList();
            using (var repository = _repositoryFactory.CreateUserRepository())
            {
                repository.InsertAll(list);
            }

            // The notice is sent only after InsertAll returns and the repository is disposed. If
            // the insert throws, no notice goes out.
            SendRefreshEntities(list.Select(p => p.UID).ToList(), typeof(User), RefreshElementType.Insert);
            return new ServiceResponse();
        }

        public ServiceResponse UpdateUsers(IEnumerable<User> users)
        {
            var list = users.ToList();
            using (var repository = _repositoryFactory.CreateUserRepository())
            {
                repository.UpdateAll(list);
            }

            SendRefreshEntities(list.Select(p => p.UID).ToList(), typeof(User), RefreshElementType.Update);
            return new ServiceResponse();
        }

        public ServiceResponse DeleteUsers(IEnumerable<User> users)
        {
            var list = users.ToList();
            // The check runs before any write. A batch that contains the administrator deletes
            // none of its users.
            var response = CheckUsersForDelete(list);
            if (response.ErrorOccurred)
            {
                return response;
            }

            using (var repository = _repositoryFactory.CreateUserRepository())
            {
                repository.DeleteAll(list);
            }

            SendRefreshEntities(list.Select(p => p.UID).ToList(), typeof(User), RefreshElementType.Deleting);
            // Returning the check's response here passes back an error-free response.
            return response;
        }

        /// <summary>The administrator user cannot be deleted.</summary>
        public ServiceResponse CheckUsersForDelete(IEnumerable<User> users)
        {
            var response = new ServiceResponse();
            // Each administrator entry adds its own blocking error, so a list that holds it twice
            // gets two errors.
            foreach (var user in users.Where(p => p.UID == User.AdminUser))
            {
                response.Add(new ErrorData
                {
                    Message = "TheUser_0_CannotBeDeleted",
                    ErrorParams = new[] { user.UserName },
                    ErrorType = ErrorType.Blocking,
                    SenderUid = user.UID
                });
            }

            return response;
        }

        /// <summary>The server's version and the user whose name and hashed password match; no user when they do not.</summary>
        public Tuple<Version, User> CheckAuthentication(string userName, string hashPassword, Version version)
        {
            using (var repository = _repositoryFactory.CreateUserRepository())
            {
                // When several users share the name, only the first returned row is checked.
                var user = repository.Query(p => p.UserName == userName, User.ProfileName).FirstOrDefault();
                // The ordinal comparison requires an exact, case-sensitive match. A missing user
                // and a wrong hash both produce a null user, so the caller cannot tell them apart.
                var authenticated = user != null && string.Equals(user.Password, hashPassword, StringComparison.Ordinal);
                // Only the name, the client version and the outcome are logged, never the hash.
                _logger.InfoFormat("Sign-in of {0} (client {1}): {2}", userName, version, authenticated ? "accepted" : "refused");
                return Tuple.Create(ServerVersion, authenticated ? user : null);
            }
        }

        /// <summary>The server's version and the user known under the directory account and SID; no user when there is none.</summary>
        public Tuple<Version, User> CheckADAuthentication(string userName, string sID, Version version)
        {
            using (var repository = _repositoryFactory.CreateUserRepository())
            {
                // The account name and the SID must both match the same row, otherwise the user is
                // null.
                var user = repository.Query(p => p.AD_Username == userName && p.Sid == sID, User.ProfileName).FirstOrDefault();
                _logger.InfoFormat("Directory sign-in of {0} (client {1}): {2}", userName, version, user != null ? "accepted" : "refused");
                return Tuple.Create(ServerVersion, user);
            }
        }

        /// <summary>The system's language follows the administrator user's language.</summary>
        public void UpdateOptionLanguageFromAdminUser()
        {
            string cultureName;
            using (var repository = _repositoryFactory.CreateUserRepository())
            {
                // First throws when no administrator row exists, so the language is left unchanged
                // in that case.
                cultureName = repository.Query(p => p.UID == User.AdminUser).First().CultureName;
            }

            // The option service is resolved through MEF after the repository has been disposed.
            MefServiceLocator.GetInstance<IOptionWebService>().SetSystemUserCultureLanguage(cultureName);
        }

        public User GetUserWithProfile(Guid uid)
        {
            using (var repository = _repositoryFactory.CreateUserRepository())
            {
                return repository.Query(p => p.UID == uid, User.ProfileName).FirstOrDefault();
            }
        }

        /// <summary>The users that are not super users and belong to the root site move to the given site.</summary>
        public void ReplaceRootSiteForNotSuperUsers(Guid siteUID)
        {
            var root = Constants.Guids.MultiSiteRootSiteUID;
            using (var repository = _repositoryFactory.CreateUserRepository())
            {
                // Super users stay at the root. Example: two ordinary users and one super user at
                // the root gives two users moved.
                var users = repository.Query(p => !p.IsSuperUser && p.OwnerSiteUID == root).ToList();
                users.ForEach(p => p.OwnerSiteUID = siteUID);
                repository.UpdateAll(users);
            }
        }

        /// <summary>Makes a site under the root, named as the root, to own the assets that the root owned; returns its UID.</summary>
        public Guid CreateSubSiteForRootAssets()
        {
            Site root;
            using (var repository = _repositoryFactory.CreateSiteRepository())
            {
                // First throws when the root site is missing, so no site gets created.
                root = repository.Query(p => p.UID == Constants.Guids.MultiSiteRootSiteUID).First();
            }

            // The new site gets a fresh UID and copies the root's name, and it is inserted through
            // the site web service.
            var site = new Site { UID = Guid.NewGuid(), Name = root.Name };
            MefServiceLocator.GetInstance<ISiteWebService>().InsertSites(new[] { site });
            return site.UID;
        }

        /// <summary>When the system becomes multi-site, a new site can take over the root's assets and its users.</summary>
        public void ManageSystemChangedToMS(bool createNewSite)
        {
            // With false nothing is created and no user is moved.
            if (!createNewSite)
            {
                return;
            }

            var siteUID = CreateSubSiteForRootAssets();
            ReplaceRootSiteForNotSuperUsers(siteUID);
        }

        /// <summary>
        /// Changes the user's password after checking the current one; the new password must
        /// meet the complexity rules. resetNeedReplace clears the demand to replace the password.
        /// </summary>
        public ServiceResponse ChangeUserPassword(Guid userUID, string currentPassword, string newPassword, bool resetNeedReplace = false)
        {
            var response = new ServiceResponse();
            using (var repository = _repositoryFactory.CreateUserRepository())
            {
                var user = repository.Query(p => p.UID == userUID).FirstOrDefault();
                // A missing user and a wrong current password give the same message. The stored
                // value must be in the form the helper returns for the comparison to succeed.
                if (user == null || user.Password != PasswordHashHelper.EncryptSHA512Managed(currentPassword))
                {
                    response.Add(new ErrorData { Message = "TheCurrentPasswordIsNotCorrect", ErrorType = ErrorType.Blocking, SenderUid = userUID });
                    return response;
                }

                // Every complexity error is collected before returning, so the caller sees all of
                // them at once.
                foreach (var error in PasswordHashHelper.ValidateNewPasswordComplexity(newPassword, newPassword))
                {
                    response.Add(new ErrorData { Message = error, ErrorType = ErrorType.Blocking, SenderUid = userUID });
                }

                if (response.ErrorOccurred)
                {
                    return response;
                }

                user.Password = PasswordHashHelper.EncryptSHA512Managed(newPassword);
                // The time stamp uses the server's local clock.
                user.PasswordLastUpdate = DateTime.Now;
                // When the flag is false, the stored demand is left as it was rather than set.
                if (resetNeedReplace)
                {
                    user.ShouldPasswordBeReplaced = false;
                }

                // The save happens inside the using block, while the repository is still open.
                repository.UpdateAll(new[] { user });
            }

            return response;
        }

        public string GetAdminUserName()
        {
            using (var repository = _repositoryFactory.CreateUserRepository())
            {
                // First throws when the administrator row is absent, instead of returning null.
                return repository.Query(p => p.UID == User.AdminUser).First().UserName;
            }
        }
    }
}
