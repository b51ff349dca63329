/*
 * Handles server-side create, update and delete of profile entities through a profile repository,
 * and reports problems as ErrorData entries in a ServiceResponse. Exceptions in the three write
 * methods are caught, logged and replaced by a generic Fatal error. Updates run in a fixed order:
 * trim names, validate, sync three link tables (security groups, input groups, access groups),
 * then write the profiles and send a client cache refresh. Each link sync diffs the incoming link
 * UIDs against the stored ones and writes only the differences. The service also registers itself
 * as a source of existing names for unique-name checks, which GetAllNames serves.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Entities;
using RALNONO.Common.Extention;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;

using AutoMapper;
using Profile = RALNONO.Common.Entities.Profile;

using LogicNP.CryptoLicensing;

using log4net;

using WcfHelper.Common;
using System.ServiceModel.Activation;
using RALNONO.Common.Interfaces;
using System.ComponentModel.Composition;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Attributes.Validation;
using System.ServiceModel;

using System.Reflection.Emit;

namespace RALNONO.Common.Data.Services.Services
{
    /// <summary>
    /// Exported through MEF as IProfileWebService; the base class receives this class's logger, and
    /// _repositoryFactory used below comes from that base class.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [Export(typeof(IProfileWebService))]
    public class ProfileWebService : BaseWebService<Profile>, IProfileWebService, IRegisterService, INamesCheckable
    {
        /// <summary>
        /// Static, so it is already set when the constructor passes it to the base constructor.
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(typeof(ProfileWebService));
        /// <summary>
        /// Created once per service instance and shared by every query and write below, including
        /// the three link-sync helpers.
        /// </summary>
        internal readonly IProfileRepository _repository;

        public ProfileWebService(): base(_logger)
        {
            _repository = _repositoryFactory.CreateProfileRepository();
        }

        /// <summary>
        /// Profiles that still have users are skipped with a Fatal error that names the profile;
        /// the rest are deleted in one batch. For example, with three profiles of which one has
        /// users, two are deleted and the response holds one error.
        /// </summary>
        public ServiceResponse DeleteProfiles(IEnumerable<Profile> profiles)
        {
            var response = Response;

            // The user repository is only used for the attachment check and is disposed when the
            // method returns.
            using (var repository = _repositoryFactory.CreateUserRepository())
            {
                try
                {
                    var profilesToRemove = new List<Profile>();

                    foreach (var profile in profiles)
                    {
                        if (repository.Query(u => u.ProfileUID == profile.UID).Any())
                        {
                            response.Add(new ErrorData
                            {
                                ErrorType = ErrorType.Fatal,
                                Message = "Profile_0_GotUsersAttached",
                                ErrorParams = new[] { profile.Name },
                                SenderType = typeof(Profile).AssemblyQualifiedName,
                                SenderUid = profile.UID
                            });
                            // The skipped profile is neither marked deleted nor added to the
                            // batch.
                            continue;
                        }

                        profile.MarkAsDeleted();
                        profilesToRemove.Add(profile);
                    }

                    // When every profile was rejected, or the input was empty, neither the
                    // repository nor the cache update is called.
                    if (profilesToRemove.Any())
                    {
                        _repository.DeleteAll(profilesToRemove, false);
                        // Only the profiles actually deleted are broadcast, with
                        // RefreshElementType.Profile.
                        SendClientCacheUpdate(profilesToRemove, RefreshElementType.Profile);
                    }
                }
                catch (Exception ex)
                {
                    _logger.Warn("Exception into DeleteProfiles ", ex);
                    response.Add(new ErrorData { ErrorType = ErrorType.Fatal, Message = "~~~Another workstation / screen prevent the server from deleting the profile. Close this window without saving and try again." });
                }

                return response;
            }
        }

        /// <summary>
        /// Names are trimmed in place on the caller's objects. A null Name throws inside ForEach,
        /// and the catch below turns that into the generic Fatal error.
        /// </summary>
        public ServiceResponse InsertProfiles(IEnumerable<Profile> profiles)
        {
            var response = new ServiceResponse();

            try
            {
                profiles.ForEach(p => p.Name = p.Name.Trim());
                WebServiceHelper.PrepareServiceResponse(response, profiles, "SavingProfile", "Create_0_Profiles");

                // Only the list returned by Validate is inserted and broadcast, not the full
                // input.
                List<Profile> profilesToModify = profiles.Validate<Profile>(response);
                _repository.InsertAll(profilesToModify, false);
                SendClientCacheUpdate(profilesToModify, RefreshElementType.Create);
            }
            catch (Exception ex)
            {
                _logger.Warn("Exception into InsertProfiles ", ex);
                response.Add(new ErrorData { ErrorType = ErrorType.Fatal, Message = "~~~Another workstation / screen prevent the server from creating the profile. Close this window without saving and try again." });
            }

            return response;
        }

        /// <summary>
        /// The link syncs must run before UpdateAll and before each collection is cleared, because
        /// they read both the incoming links and the stored links.
        /// </summary>
        public ServiceResponse UpdateProfiles(IEnumerable<Profile> profiles)
        {
            var response = new ServiceResponse();

            try
            {
                profiles.ForEach(p => p.Name = p.Name.Trim());
                WebServiceHelper.PrepareServiceResponse(response, profiles, "SavingProfile", "Saving_0_Profiles");

                // The link sync below works only on the profiles that passed validation, the same
                // ones that are passed to UpdateAll.
                List<Profile> profilesToModify = profiles.Validate<Profile>(response);

                # region ModifyProfiles_SecurityGroups

                // Reads profile.Profiles_SecurityGroups, so it has to run before the collection is
                // replaced just below.
                ManageRelatedMags(profilesToModify);
                // Applies to every input profile, including those that failed validation. Tracking
                // is stopped around the swap so that replacing the collection is not itself
                // recorded as a change; the links were already written by the sync.
                profiles.ForEach(p =>
                {
                    p.StopTracking();
                    p.Profiles_SecurityGroups = new TrackableCollection<Profiles_SecurityGroups>();
                    p.StartTracking();
                });

                # endregion ModifyProfiles_SecurityGroups

                # region ModifyProfiles_InputGroups

                // Same pattern as the security groups: sync the input-group links, then replace
                // the collection with an empty one while tracking is paused.
                ManageRelatedGalaxyGroups(profilesToModify);
                profiles.ForEach(p =>
                {
                    p.StopTracking();
                    p.Profiles_InputGroups = new TrackableCollection<Profiles_InputGroups>();
                    p.StartTracking();
                });

                # endregion

                # region ModifyProfiles_AccessGroups
                // Same pattern for access-group links.
                ManageRelatedAGs(profilesToModify);
                profiles.ForEach(p =>
                {
                    p.StopTracking();
                    p.Profiles_AccessGroups = new TrackableCollection<Profiles_AccessGroups>();
                    p.StartTracking();
                });
                # endregion
                // Writes the validated profiles after all three link collections have been
                // emptied.
                _repository.UpdateAll(profilesToModify, false);
                SendClientCacheUpdate(profilesToModify, RefreshElementType.Create);
            }
            catch (Exception ex)
            {
                _logger.Warn("Exception into UpdateProfiles ", ex);
                response.Add(new ErrorData { ErrorType = ErrorType.Fatal, Message = "~~~Another workstation / screen prevent the server from saving the profile. Close this window without saving and try again." });
            }

            return response;
        }


        /// <summary>
        /// Diffs security-group UIDs per profile. For example, stored {A, B} and incoming {B, C}
        /// inserts C and deletes A, while B is left untouched.
        /// </summary>
        private void ManageRelatedMags(IEnumerable<Profile> profiles)
        {
            var securityGroupsUids = profiles.Select(p => p.UID).ToList();

            // Loads the stored profiles with their Profiles_SecurityGroups included, keyed by UID.
            // The incoming objects cannot be used for this because they carry the edited links.
            var dbProfilesDict = _repository.Query(p => 
                                securityGroupsUids.Contains(p.UID),
                                Profile.Profiles_SecurityGroupsName)
                                .ToDictionary(p => p.UID, q => q);

            var relationsToDelete = new List<Profiles_SecurityGroups>();
            var relationsToInsert = new List<Profiles_SecurityGroups>();

            foreach (var profile in profiles)
            {
                // A profile that is not in the database throws KeyNotFoundException here, and
                // UpdateProfiles' catch reports it.
                var dbProfilesWithReference = dbProfilesDict[profile.UID];
                var dbSGs = dbProfilesWithReference.Profiles_SecurityGroups.Select(p => p.SecurityGroupUID).ToList();
                var profileSGs = profile.Profiles_SecurityGroups.Select(p => p.SecurityGroupUID).ToList();
                var profileSGsToInsert = profileSGs.Except(dbSGs).ToList();
                var giSGsToDelete = dbSGs.Except(profileSGs).ToList();

                profileSGsToInsert.ForEach(p =>
                {
                    // New links are created with IsProfileEditsGrantingSecurityGroupAuthorization
                    // set to true.
                    var prfISG = new Profiles_SecurityGroups
                    {
                        ProfileUID = profile.UID,
                        SecurityGroupUID = p,
                        IsProfileEditsGrantingSecurityGroupAuthorization = true
                    };
                    prfISG.MarkAsAdded();
                    relationsToInsert.Add(prfISG);
                });

                giSGsToDelete.ForEach(p =>
                {
                    // Delete entities are built from the two key values only, not taken from the
                    // loaded graph.
                    var prfISG = new Profiles_SecurityGroups
                    {
                        ProfileUID = profile.UID,
                        SecurityGroupUID = p
                    };

                    prfISG.MarkAsDeleted();
                    relationsToDelete.Add(prfISG);
                });
            }

            // All deletions are sent before insertions in one repository that is disposed
            // afterwards. Empty lists are not sent.
            using (var repository = _repositoryFactory.CreateProfiles_SecurityGroupsRepository())
            {
                if (relationsToDelete.Any())
                {
                    repository.DeleteAll(relationsToDelete, false);
                }

                if (relationsToInsert.Any())
                {
                    repository.InsertAll(relationsToInsert, false);
                }
            }
        }


        /// <summary>
        /// Same diff as ManageRelatedMags, applied to access-group links. Here dbSGs holds the
        /// stored AccessGroupUID values.
        /// </summary>
        private void ManageRelatedAGs(IEnumerable<Profile> profiles)
        {
            var accessGroupsUids = profiles.Select(p => p.UID).ToList();

            var dbProfilesDict = _repository.Query(p =>
                accessGroupsUids.Contains(p.UID),
                Profile.Profiles_AccessGroupsName)
                .ToDictionary(p => p.UID, q => q);

            var relationsToDelete = new List<Profiles_AccessGroups>();
            var relationsToInsert = new List<Profiles_AccessGroups>();

            foreach (var profile in profiles)
            {
                var dbProfilesWithReference = dbProfilesDict[profile.UID];
                var dbSGs = dbProfilesWithReference.Profiles_AccessGroups.Select(p => p.AccessGroupUID).ToList();
                var profileAGs = profile.Profiles_AccessGroups.Select(p => p.AccessGroupUID).ToList();
                var profileAGsToInsert = profileAGs.Except(dbSGs).ToList();
                var giAGsToDelete = dbSGs.Except(profileAGs).ToList();

                profileAGsToInsert.ForEach(p =>
                {
                    var prfISG = new Profiles_AccessGroups
                    {
                        ProfileUID = profile.UID,
                        AccessGroupUID = p,
                        AccessGroupType = profile.Profiles_AccessGroups.First(q => q.AccessGroupUID == p).AccessGroupType
                    };

                    prfISG.MarkAsAdded();
                    relationsToInsert.Add(prfISG);
                });

                // Only the key fields are set on removed links. AccessGroupType is not copied.
                giAGsToDelete.ForEach(p =>
                {
                    var prfIg = new Profiles_AccessGroups
                    {
                        ProfileUID = profile.UID,
                        AccessGroupUID = p

                    };
                    prfIg.MarkAsDeleted();
                    relationsToDelete.Add(prfIg);
                });
            }

            using (var repository = _repositoryFactory.CreateProfiles_AccessGroupsRepository())
            {
                if (relationsToDelete.Any())
                {
                    repository.DeleteAll(relationsToDelete, false);
                }

                if (relationsToInsert.Any())
                {
                    repository.InsertAll(relationsToInsert, false);
                }
            }
        }

        /// <summary>
        /// Same diff applied to input-group links. Each added link is created with NotInUse set to
        /// true.
        /// </summary>
        private void ManageRelatedGalaxyGroups(IEnumerable<Profile> profiles)
        {
            var inputGroupsUids = profiles.Select(p => p.UID).ToList();

            // Includes Profiles_InputGroups on the stored profiles so that their current links can
            // be compared.
            var dbProfilesDict = _repository.Query(p =>  inputGroupsUids.Contains(p.UID), Profile.Profiles_InputGroupsName)
                                .ToDictionary(p => p.UID, q => q);

            var relationsToDelete = new List<Profiles_InputGroups>();
            var relationsToInsert = new List<Profiles_InputGroups>();

            foreach (var profile in profiles)
            {
                var dbProfilesWithReference = dbProfilesDict[profile.UID];

                var dbInputGroups = dbProfilesWithReference.Profiles_InputGroups.Select(p => p.InputGroupUID).ToList();
                var profileInputGroups = profile.Profiles_InputGroups.Select(p => p.InputGroupUID).ToList();
                var profileInputGroupsToInsert = profileInputGroups.Except(dbInputGroups).ToList();
                var giInputGroupsToDelete = dbInputGroups.Except(profileInputGroups).ToList();

                profileInputGroupsToInsert.ForEach(p =>
                {
                    var prfISG = new Profiles_InputGroups
                    {
                        ProfileUID = profile.UID,
                        InputGroupUID = p,
                        NotInUse =true
                    };
                    prfISG.MarkAsAdded();
                    relationsToInsert.Add(prfISG);
                });

                giInputGroupsToDelete.ForEach(p =>
                {
                    var prfIg = new Profiles_InputGroups
                    {
                        ProfileUID = profile.UID,
                        InputGroupUID = p
                    };
                    prfIg.MarkAsDeleted();
                    relationsToDelete.Add(prfIg);
                });
            }

            // Deletes are sent before inserts, as in the other two sync helpers.
            using (var repository = _repositoryFactory.CreateProfiles_InputGroupsRepository())
            {
                if (relationsToDelete.Any())
                {
                    repository.DeleteAll(relationsToDelete, false);
                }

                if (relationsToInsert.Any())
                {
                    repository.InsertAll(relationsToInsert, false);
                }
            }
        }


        /// <summary>
        /// Registers this instance under "ProfileNameComparer" with UniqueNameAttribute, which
        /// makes GetAllNames available to that check.
        /// </summary>
        public void Register()
        {
            _logger.Debug("Profile Web service was registered");
            UniqueNameAttribute.AddRepository("ProfileNameComparer", this);
        }

        /// <summary>
        /// Excludes the profile with detectUID, so a profile being edited is not compared with its
        /// own stored name. Names are returned as stored, with duplicates kept.
        /// </summary>
        public List<string> GetAllNames(Guid detectUID)
        {
            var items = _repository.Query(p => p.UID != detectUID)
                                   .Select(p => p.Name);

            return items.ToList();
        }
        /// <summary>
        /// Base-class hook that loads the stored profiles for the given UIDs. The result is
        /// materialized with ToList so that the query runs here; UIDs with no match simply yield
        /// nothing.
        /// </summary>
        protected override IEnumerable<Profile> GetEntitiesFromUIDs(IEnumerable<Guid> uids)
        {
            return _repository.Query(p => uids.Contains(p.UID)).ToList();
        }
    }
}
