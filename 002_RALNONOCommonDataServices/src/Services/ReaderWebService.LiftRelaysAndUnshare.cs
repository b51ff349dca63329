/*
 * Manages the internal lift relay and lift access group membership for readers, and cleans up
 * after a reader stops being shared with sites. It also offers reader lookups by name, owner-side
 * detail views, per-controller download jobs for an area's readers and refresh notifications.
 * Relay numbers are derived from reader numbers plus a fixed internal offset, and
 * ManageMlagForReader relies on that same mapping to find the relay that ManageElsgwRelay creates.
 * Access group changes are made in memory and then handed to the access group web service,
 * sometimes on a background task.
 */
using System;
using RALNONO.Common.Enums;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.Composition;
using System.ServiceModel.Activation;
using System.Threading.Tasks;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Entities;
using RALNONO.Common.GlobalReflex;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.Repositories.PropertiesChangingPresets;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Data.Services.DindingExtentions;
using RALNONO.Common.Helpers;
using RALNONO.Common.Interfaces.Repositories.SpecificRepositories;
using RALNONO.Contracts;
using RALNONO.Common.CustomTypes.Components;
using RALNONO.NetworksAgent.API;
using RALNONO.NetworksAgent.API.DTO;
using RALNONO.NetworksAgent.API.DTO.Biometrics;
using RALNONO.Common.Validation.EntityValidation;
using RALNONO.NetworksAgent.API.DTO.Cards;
using log4net;
using RxTriggers.SignalR.Common.Entities;
using RALNONO.Common.Data.Services.Composition;
using RALNONO.Common.Entities.Extentions;
using RALNONO.Common.Entities.Journal;
using RALNONO.Common.Entities.DTO;
using Reader = RALNONO.Common.Entities.Reader;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective;
using RALNONO.Common.Collective.Util;
using RALNONO.Common.Collective.Validation;
using RALNONO.Common.Dal.Journal;
using RALNONO.Common.CustomTypes.Components.BuildingProcess;
using RALNONO.Common.CustomTypes.TriggerData;
using RALNONO.Common.Data.Services.ThreadedLoadingService;
using RALNONO.Common.Interfaces.DataServices;
using RALNONO.Common.Interfaces.Localization;
using RALNONO.Common.Interfaces.Workstation;
using RALNONO.Journal.Dal;
using RALNONO.Common.Database.QueryBuilders.AdvancedQueryBuilder;
using RALNONO.Common.GlobalReflex.ListExtentions;
using RALNONO.Common.Entities.Enums;
using static RALNONO.Common.Collective.Enums.BioEnums;
using RALNONO.Common.Data.ReaderExtentions;
using RALNONO.Common.Entities.StateObjects;
using WcfHelper.Common;

namespace RALNONO.Common.Data.Services.Services
{
    public partial class ReaderWebService : BaseWebService<Reader>, IReaderWebService, ICompleteDeleteOperation, IRegisterService
    {
        /// <summary>
        /// One static logger shared by every instance; it carries the missing-relay warning and the
        /// unshare cleanup traces.
        /// </summary>
        internal static ILog _logger = LogManager.GetLogger(typeof(ReaderWebService));

        /// <summary>
        /// Creates, renames or releases the internal relay tied to a reader, returning its UID, or
        /// Guid.Empty when nothing was created or updated.
        /// </summary>
        public Guid ManageElsgwRelay(Guid controllerUID, bool remove, int readerNumber)
        {
            // The relay number is the reader number shifted by the internal relay offset, so
            // reader 3 maps to relay 3 plus that offset on the same controller.
            var relayNumber = (short)(readerNumber + Constants.ELSGW.InternalRelayNumber);
            var relayUid = Guid.Empty;

            using (var repo = _repositoryFactory.CreateOutputRepository())
            {
                var relay = repo.Query(s => s.ControllerUID == controllerUID && s.Number == relayNumber).FirstOrDefault();
                var newRelay = relay == null;

                // When adding, an existing relay is reused and only renamed, so calling this twice
                // inserts no second row.
                if (!remove)
                {
                    relay = relay ?? new Output
                    {
                        ControllerUID = controllerUID,
                        Number = relayNumber,
                        ConstantType = RelayConstantType.None,
                    };

                    // This localized name marks the relay as reserved; the remove branch below
                    // matches on it.
                    relay.Name = LanguageManager.LanguageContainer["MitsubishiLiftRelay_Don_tDelete"];

                    if (newRelay)
                        repo.InsertAll(new[] { relay }, false);
                    else
                        repo.UpdateAll(new[] { relay }, false);

                    relayUid = relay.UID;
                }
                else if (relay != null && relay.Name == LanguageManager.LanguageContainer["MitsubishiLiftRelay_Don_tDelete"])
                {
                    string controllerName;
                    // First throws if the controller no longer exists, aborting the rename.
                    using (var controllerRepo = _repositoryFactory.CreateControllerRepository())
                        controllerName = controllerRepo.Query(c => c.UID == controllerUID).First().Name;

                    relay.Name = LanguageManager.LanguageContainer
                                                .TranslateComplex("_0_Relay_1_",
                                                    new[]
                                            {
                                                    controllerName,
                                                    relayNumber.ToString()
                                            });

                    repo.UpdateAll(new[] { relay }, false);

                    relayUid = relay.UID;
                }
            }

            return relayUid;
        }

        /// <summary>
        /// Adds the reader to every lift access group, or removes it from the lift groups that
        /// already contain it, and sends the result to the access group service.
        /// </summary>
        private void ManageMlagForReader(Reader reader, bool remove)
        {
            var readerUID = reader.UID;
            var uids = new List<Guid>();
            List<AccessGroup> ags;
            using (var agRepo = _repositoryFactory.CreateAccessGroupUnitRepository())
            {
                // Collects the distinct lift access groups that hold a unit for this reader; the
                // list is used only by the remove branch.
                uids = (agRepo.Query(p => p.ReaderUID == reader.UID && p.AccessGroup.AccessGroupType == (int)AccessGroupType.LiftAG, AccessGroupUnit.AccessGroupName).Select(p => p.AccessGroupUID).Distinct()).ToList();
            }

            using (var repo = _repositoryFactory.CreateAccessGroupRepository())
            {
                // Removing loads just those groups; adding loads every lift group with units,
                // their outputs and security groups.
                ags = remove ? repo.Query(p => uids.Contains(p.UID) && p.AccessGroupType == (int)AccessGroupType.LiftAG, AccessGroup.AccessGroupUnitsName).ToList() : repo.Query(p => p.AccessGroupType == (int)AccessGroupType.LiftAG, AccessGroup.AccessGroupUnitsName + "." + AccessGroupUnit.OutputName, AccessGroup.AccessGroups_SecurityGroupsName).ToList();
            }

            var relayUid = Guid.Empty;
            // Uses the same reader-to-relay mapping as ManageElsgwRelay, so the relay is expected
            // to have been created there first.
            var relayNumber = Constants.ELSGW.InternalRelayNumber + reader.Number;

            using (var repo = _repositoryFactory.CreateOutputRepository())
            {
                var relay = repo.Query(p => p.Number == relayNumber && p.ControllerUID == reader.ControllerUID).FirstOrDefault();
                if (relay == null)
                {
                    // When the relay is missing only a warning is logged and relayUid stays
                    // Guid.Empty, which added units then carry as RelayUID.
                    _logger.Warn(String.Format("RELAY {0} not FOUND!", relayNumber));
                }
                else
                {
                    relayUid = relay.UID;
                }
            }

            foreach (var accessGroup in ags)
            {
                // Every loaded group is marked modified, including groups where the remove branch
                // finds no matching unit.
                accessGroup.MarkAsModified();
                if (remove)
                {
                    var agUnitToRemove = accessGroup.AccessGroupUnits.Where(p => p.ReaderUID == readerUID)
                        .ToList();

                    agUnitToRemove.ForEach(p => accessGroup.AccessGroupUnits.Remove(p));
                }
                else
                {
                    // New units use the always-active weekly program, so the lift relay is not
                    // limited by a schedule.
                    var agUnit = new AccessGroupUnit
                    {
                        AccessGroupUID = accessGroup.UID,
                        ReaderUID = readerUID,
                        RelayUID = relayUid,
                        WeeklyProgramUID = WeeklyProgram.AlwaysWpGuid
                    };

                    accessGroup.AccessGroupUnits.Add(agUnit);
                }
            }

            var tf = new TaskFactory();
            // The update runs on a background task with remove passed as task state; this method
            // returns before the groups are saved, and exceptions inside the task are not observed
            // here.
            tf.StartNew(removeObject =>
            {
                var isRemove = (bool)(removeObject);
                var agWebService = MefServiceLocator.GetInstance<IAccessGroupWebService>();
                agWebService.UpdateAccessGroups(ags, isRemove, forceDownload: false);
            }, remove);
        }

        /// <summary>
        /// Matches the name exactly; when several readers share it, the first UID the query returns
        /// is used, and null means no match.
        /// </summary>
        public Guid? GetReaderUidByName(string name)
        {
            var uids = _repository.Query(r => r.Name == name).Select(t => t.UID).ToList();
            if (uids.NotAny())
            {
                return null;
            }
            return uids.First();
        }

        public ThinReaderDetails GetThinReaderDetails(Guid readerUID)
        {
            var ctx = new RALNONODataEntities();
            // The view holds one row for the owning site and others for sites it is shared with;
            // taking the non-shared row gives the owner's site, network and controller. First
            // throws if the reader has no owner row.
            var reader = ctx.View_SiteReaders_OwnedByAndShareds.First(p => p.ReaderUID == readerUID && !p.IsShared);

            var signal = new ThinReaderDetails(reader.ReaderName, readerUID)
            {
                SiteName = reader.SiteName,
                NetworkName = reader.NetworkName,
                ControllerName = reader.ControllerName,
                ControllerUID = reader.ControllerUID,
                ControllerPurpose = reader.ControllerPurpose,
            };

            return signal;
        }

        /// <summary>
        /// Selects readers whose in or out area is the given area and sends one update job per
        /// controller.
        /// </summary>
        public void DownloadReadersFromArea(Guid areaUID)
        {
            var jobs = new List<ReadersJob>();

            var readers = _repository.Query(p => p.OutAreaUID == areaUID || p.InAreaUID == areaUID, Reader.SecurityLevel1Name, Reader.SecurityLevel2Name).ToList();
            // Grouping by controller: five readers spread over two controllers give two jobs, each
            // holding only its controller's readers.
            foreach (var group in readers.GroupBy(p => p.ControllerUID))
            {
                var g = group.ToList();
                var job = new ReadersJob { Readers = g, JobActionType = JobActionType.Update };
                jobs.Add(job);
            }

            StartTaskForEntitiesAndSendJobs(jobs, ActionTaskType.DownloadReadersFromArea, readers.ToList());
        }

        /// <summary>
        /// Notifies listeners that one reader changed, tagged with this workstation's name and the
        /// reader type, without waiting for the trigger to finish.
        /// </summary>
        private void FireSpecificRefreshTrigger(Guid entityUID)
        {
            Task.Run(() =>
            {

                var trigger = _specificRefreshTrigger;
                trigger.Fire(new TriggerData
                    {
                        Data = new SpecificRefreshTriggerData
                            {
                                WorstationName = WcfWorkstationName,
                                EntityTypeName = typeof(Reader).AssemblyQualifiedName,
                                EntityUID = entityUID
                            }
                    });
            });
        }

        /// <summary>
        /// After a reader is unshared, removes its units from access groups owned by the sites that
        /// lost it, then saves those groups with the remove flag.
        /// </summary>
        private void RemoveReaderFromAccessGroupsAfterUnshare2(Guid readerUID, List<Guid> removedSites)
        {
            _logger.Info($"RemoveReaderFromAccessGroupsAfterUnshare({readerUID} - {removedSites.Count} Sites");
            var agWebService = MefServiceLocator.GetInstance<IAccessGroupWebService>();

            List<AccessGroup> agsToUpdate;
            using (var repo = _repositoryFactory.CreateAccessGroupRepository())
            {
                // Only groups owned by removed sites and holding a unit for this reader are
                // loaded, so groups of the owning site keep their units.
                agsToUpdate = repo.Query(p => removedSites.Contains(p.OwnerSiteUID) && p.AccessGroupUnits.Any(q => q.ReaderUID == readerUID), AccessGroup.AccessGroupUnitsName).ToList();
            }

            if (agsToUpdate.Any())
            {
                agsToUpdate.ForEach(p =>
                {
                    var agUnitToRemove = p.AccessGroupUnits.Where(a => a.ReaderUID == readerUID)
                        .ToList();

                    agUnitToRemove.ForEach(q => p.AccessGroupUnits.Remove(q));
                });
                // Called synchronously, and skipped entirely when no group matched.
                agWebService.UpdateAccessGroups(agsToUpdate, true, false);
            }
        }

        /// <summary>
        /// After an unshare, deletes scheduled additional reader entries for this reader that
        /// belong to the sites that lost it.
        /// </summary>
        private void RemoveScheduledReadersAfterUnshare2(Guid readerUID, List<Guid> oldSiteUIDs)
        {
            _logger.Info($"RemoveScheduledReadersAfterUnshare({readerUID} - {oldSiteUIDs.Count} Sites");

            List<ScheduledAdditionalReader> scheduledReadersToRemove;
            using (var repo = _repositoryFactory.CreateScheduledAdditionalReaderRepository())
            {
                scheduledReadersToRemove = repo.Query(p => p.ReaderUID == readerUID && oldSiteUIDs.Contains(p.OwnerSiteUID), ScheduledAdditionalReader.ReaderName).ToList();
            }

            if (scheduledReadersToRemove.Any())
            {
                var schWebService = MefServiceLocator.GetInstance<IScheduledAdditionalReaderWebService>();
                // Deletion is done per cardholder: entries for three cardholders give three
                // DeleteScheduledReaders calls.
                foreach (var group in scheduledReadersToRemove.GroupBy(p => p.CardholderUID))
                {
                    schWebService.DeleteScheduledReaders(group);
                }
            }
        }
    }
}
