/*
 * Loads, checks and rebuilds the links between security groups and their access groups, and
 * creates a per-site pair of an "AnytimeAnywhere" access group and security group. The link
 * objects in AccessGroups_SecurityGroups are the shared data: AttachTree and CheckAccessUnits fill
 * in missing AccessGroup references from repositories, and CheckAccessUnits then validates each
 * security group's groups for duplicates. UnifyAgsIntoMags rewires the links so that every
 * security group points at one shared access group instance per UID, and keeps each group's change
 * state as it was.
 */
using System;
using RALNONO.Common.Enums;
using System.Collections.Generic;
using System.Linq;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Dal;
using RALNONO.Common.Data.Services.Services;
using RALNONO.Common.Entities;
using RALNONO.Common.Helpers;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Validation;

namespace RALNONO.Common.Data.Services.Helpers
{
	public static class AccessGroupSectionHelper
	{
        /// <summary>
        /// Created once and shared by CheckAccessUnits and AddAnytimeAnywhereDagAndMag. AttachTree
        /// uses its own parameter of the same name, which hides this field.
        /// </summary>
        private static readonly IRepositoryFactory _repositoryFactory = new RepositoryFactory();

        public static void AttachTree(SecurityGroup sg, IRepositoryFactory _repositoryFactory)
		{
            sg.AccessGroups_SecurityGroups.ForEach(asg =>
                {
                    if (asg.AccessGroup == null)
                    {
                        using (var rep = _repositoryFactory.CreateAccessGroupRepository())
                        {
                            // First throws if no access group with that UID exists. The group is
                            // loaded with its units included.
                            var group = rep.Query(a => a.UID == asg.AccessGroupUID, AccessGroup.AccessGroupUnitsName).First();
                            asg.AccessGroup = group;                            
                        }
                    }
                });
		}

		public static void CheckAccessUnits(IEnumerable<SecurityGroup> entities, ServiceResponse response, AccessGroup additionalGroupToCheck = null, bool keepAccessGroupsWithoutReload = false, AccessGroup myAccessGroup = null)
		{
		    using (var accessGroupsRepository = _repositoryFactory.CreateAccessGroupRepository())
		    using (var rep = _repositoryFactory.CreateAccessGroupUnitRepository())
		    {
                var sgs = entities.ToList();
                sgs.ForEach(
                    mag =>
		            {
		                foreach (AccessGroups_SecurityGroups relation in mag.AccessGroups_SecurityGroups.ToList())
		                {
                            // Tracking is paused so that attaching or reloading the access group
                            // is not recorded as a change to the link.
                            relation.StopTracking();
		                    if (relation.AccessGroup != null)
		                    {
                                if (!keepAccessGroupsWithoutReload)
                                {
                                    relation.AccessGroup.LoadUnits(rep);
                                }
                            }
                            else
                            {
                                // FirstOrDefault leaves AccessGroup null when no group matches,
                                // and no error is reported here.
                                relation.AccessGroup = accessGroupsRepository.Query(a => a.UID == relation.AccessGroupUID, AccessGroup.AccessGroupUnitsName).FirstOrDefault();

                            }
                            relation.StartTracking();
                        }

                        // This return leaves only the lambda, so the current security group is
                        // skipped and the loop moves on to the next one.
                        if (!mag.AllAccessGroups.Any())
		                    return;
		                var accessGroupsToCheck = mag.AllAccessGroups.ToList();
		                // The extra group is checked together with each security group's own
		                // groups, so it can be reported as a duplicate of any of them.
		                if (additionalGroupToCheck != null)
		                    accessGroupsToCheck.Add(additionalGroupToCheck);
		                var errorMessages = SecurityGroupValidator.ValidateSecurityGroupDuplicates(mag.UID, mag.Name, myAccessGroup,
		                    accessGroupsToCheck.ToArray());
		                if (errorMessages.ErrorMessages.Any())
		                    errorMessages.ErrorMessages.ForEach(response.Add);
		            });
		    }
		}

	    public static void UnifyAgsIntoMags(IEnumerable<SecurityGroup> mags)
	    {
	        // Union removes repeated instances, so the first instance for each UID becomes the one
	        // shared by all security groups.
	        var allAgs =
	            mags.SelectMany(p => p.AccessGroups)
	                .Union(mags.SelectMany(p => p.LiftAccessGroups))
	                .ToList();
	                        

            foreach (var mag in mags)
	        {
	            var currentAccessGroups = mag.AccessGroups.Union(mag.LiftAccessGroups).ToList();
	            // The state is saved before the rebuild, because replacing the tracker loses it
	            // and it is put back twice below.
	            var state = mag.ChangeTracker.State;
                // clear the current relations
                foreach (var relation in mag.AccessGroups_SecurityGroups.ToList())
	            {
	                mag.AccessGroups_SecurityGroups.Remove(relation);
	            }
                // this will flush the pending changes no need to track anything
                mag.StopTracking();                
                mag.AccessGroups_SecurityGroups.Clear();
	            mag.AccessGroups.Clear();
	            mag.LiftAccessGroups.Clear();
	            // A new tracker drops the recorded removals. Only Added, Deleted and Modified are
	            // put back; any other state keeps the default of the new tracker.
	            mag.ChangeTracker = new ObjectChangeTracker();

                switch (state)
	            {
	                case ObjectState.Added:
	                    mag.MarkAsAdded();
	                    break;
	                case ObjectState.Deleted:
                        mag.MarkAsDeleted();
	                    break;
	                case ObjectState.Modified:
	                    mag.MarkAsModified();
	                    break;
	            }
                mag.StartTracking();
                foreach (var ag in currentAccessGroups)
	            {
	                // If several instances share a UID, the one found first in allAgs is used.
	                // Clearing its own links keeps old back-references off the shared instance.
	                var discAg = allAgs.First(p => p.UID == ag.UID);
	                discAg.AccessGroups_SecurityGroups.Clear();
	                mag.AccessGroups_SecurityGroups.Add(new AccessGroups_SecurityGroups()
	                {
	                    AccessGroup = discAg,
	                    AccessGroupUID = discAg.UID,
	                    SecurityGroup = mag,
	                    SecurityGroupUID = mag.UID
	                });
	            }
	            // change the state here
	            mag.StopTracking();
                // The link additions made while tracking are dropped here the same way, so the
                // only change the group keeps is its saved state.
                mag.ChangeTracker = new ObjectChangeTracker();
                switch (state)
                {
                    case ObjectState.Added:
                        mag.MarkAsAdded();
                        break;
                    case ObjectState.Deleted:
                        mag.MarkAsDeleted();
                        break;
                    case ObjectState.Modified:
                        mag.MarkAsModified();
                        break;
                }
                mag.StartTracking();
            }
	    }

	    public static Tuple<Guid, Guid> AddAnytimeAnywhereDagAndMag(IEnumerable<Site> sites)
		{
			var mags = new List<SecurityGroup>();
			var ags = new List<AccessGroup>();
			foreach (var site in sites)
			{
			    // For a site named "North" this gives "North_" followed by the localized
			    // "AnytimeAnywhere" text. The access group and the security group get the same
			    // name.
			    string magName = site.Name + "_" + LanguageManager.LanguageContainer["AnytimeAnywhere"];
				var ag = new AccessGroup { OwnerSiteUID = site.UID, Name = magName,  IsAnyTimeAnyWhere = true, AccessGroupType = (byte)AccessGroupType.Door };
				// AccessGroupsOrder and the link use the UIDs the new objects hold right after
				// construction, before anything is saved.
				var mag = new SecurityGroup { OwnerSiteUID = site.UID, Name = magName, IsAnyTimeAnyWhere = true, AccessGroupsOrder = ag.UID +";" };
				mag.AccessGroups_SecurityGroups.Add(new AccessGroups_SecurityGroups
				    {
                        AccessGroupUID = ag.UID,
                        SecurityGroupUID = mag.UID
				    });
                mag.AccessGroups_SecurityGroups.First().AccessGroup = ag;
				ags.Add(ag);
				mags.Add(mag);
			}

		    using (var repository = _repositoryFactory.CreateSecurityGroupRepository())
		    {
                // The access groups are not inserted on their own; they reach the repository only
                // through each security group's link.
                repository.InsertAll(mags, true);
		    }

            // Clients are told about the new security groups and access groups only after the
            // insert has finished.
            WebServiceHelper.SendRefreshEntities(mags.Select(mag => mag.UID).ToList(), typeof(SecurityGroup), RefreshElementType.Add, "", false);
			WebServiceHelper.SendRefreshEntities(ags.Select(ag => ag.UID).ToList(), typeof(AccessGroup), RefreshElementType.Add, "", false);
            // First throws when sites is empty. With several sites, only the UIDs of the first
            // site's pair are returned.
            return new Tuple<Guid, Guid>(ags.First().UID, mags.First().UID);
		}
	}
}
