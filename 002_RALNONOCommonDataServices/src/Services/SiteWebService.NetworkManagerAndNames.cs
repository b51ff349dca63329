/*
 * Sends site and network configuration to a network manager in the background, and keeps site
 * polling flags and site names up to date for the partial SiteWebService. SendUpdateToNM filters
 * the given sites through NMSendHelper and walks each remaining site's networks, controllers,
 * readers, access group units, inputs and outputs, calling AcceptChanges on each. It then wraps
 * the collected networks in a single NetworksJob that it hands to WebServiceHelper.
 * UpdateSitePollingRepository writes one polling mode onto the sites UserHelper lists and saves
 * them in one repository update. PropagateSiteName refreshes a site's name in both UserHelper and
 * the shared _repository.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Diagnostics.Contracts;
using System.Linq;
using System.ServiceModel.Activation;
using System.Threading.Tasks;
using RALNONO.Common.Collective;
using static RALNONO.Common.Collective.Constants;
using RALNONO.Common.Collective.Enums.Assets;
using RALNONO.Common.Collective.Enums.CommonCompetencies;
using RALNONO.Common.Collective.Enums.LogEvents;
using RALNONO.Common.Collective.Hub.ACServerCommands.Commands;
using RALNONO.Common.Collective.Hub.ACServerCommands.Events;
using RALNONO.Common.Collective.Hub.PersistentDataServer;
using RALNONO.Common.Collective.Linq;
using RALNONO.Common.Collective.SerializableObjects;
using RALNONO.Common.Collective.Services.GuiCommunication;
using RALNONO.Common.Collective.Steps;
using RALNONO.Common.CustomTypes.BuildInformation;
using RALNONO.Common.CustomTypes.Components;
using RALNONO.Common.CustomTypes.TriggerData;
using RALNONO.Common.Entities;
using RALNONO.Common.Extention;
using RALNONO.Common.GlobalReflex;
using RALNONO.Common.Helpers;
using RALNONO.Common.Interfaces.Exceptions;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Mapping;
using RALNONO.Common.Triggers.FromAnyClient;
using RALNONO.Common.Triggers.ToClient;
using RALNONO.Common.Triggers.ToServer;
using RALNONO.Common.Utils;
using RALNONO.Common.Utils.DiagnosticOperations.StepData.Network.IOModules;
using RALNONO.Hub.PersistentDataServer.Source;
using RALNONO.NetworksAgent.API.DTO;
using AutoMapper;
using log4net;
using RxTriggers.SignalR.Common;
using RxTriggers.SignalR.Common.Entities;
using RxTriggers.SignalR.Common.Triggers;
using InputGroup = RALNONO.Common.Entities.InputGroup;

namespace RALNONO.Common.Data.Services.Services
{
    public partial class SiteWebService : BaseWebService<Site>, ISiteWebService
    {
        #region Methods

        private static readonly ILog _logger = LogManager.GetLogger(typeof(SiteWebService));

        // ReSharper disable once EventExceptionNotDocumented
        private void SendUpdateToNM(IEnumerable<Site> sites)
        {
            // The null check runs on the caller's thread before the work is queued; the task is
            // not awaited, so the method returns before any site is filtered or any job is sent.
            Contract.Assert(sites != null);

            Task.Run(() =>
            {
                // Sites are removed from this copy while the original sequence is enumerated,
                // because removing items from the list being iterated would throw.
                List<Site> sitesToSend = new List<Site>(sites);
                foreach (Site site in sites)
                {
                    if (NMSendHelper.IsSendSingleSiteToNMNeeded(site) == false)
                    {
                        sitesToSend.Remove(site);
                    }
                }
                // When the helper judges the filtered set as a whole not worth sending, the task
                // ends with nothing accepted and no job built.
                if (NMSendHelper.IsSendSitesToNMNeeded(sitesToSend) == false)
                {
                    return;
                }
                List<Network> networks = new List<Network>();
                foreach (Site site in sitesToSend)
                {
                    // Changes are accepted top-down, from the site through every nested entity, so
                    // the tree queued for sending is left in an unchanged state.
                    site.AcceptChanges();
                    networks.AddRange(site.Networks);
                    foreach (Network network in site.Networks)
                    {
                        network.AcceptChanges();
                        foreach (Controller c in network.Controllers)
                        {
                            c.AcceptChanges();
                            foreach (Reader r in c.Readers)
                            {
                                r.AcceptChanges();
                                // Update readers access control
                                Readers.Add(r);
                                foreach (AccessGroupUnit unit in r.AccessGroupUnits)
                                {
                                    unit.AcceptChanges();
                                }
                            }
                            foreach (Input input in c.Inputs)
                            {
                                input.AcceptChanges();
                            }
                            foreach (Output output in c.Outputs)
                            {
                                output.AcceptChanges();
                            }
                        }
                    }
                }
                // Controllers are gathered from every input site; when none of them has a
                // controller, no job is built even though changes were already accepted above.
                List<Controller> controllers = sites.SelectMany(s => s.Networks).SelectMany(n => n.Controllers).ToList();
                if (!controllers.Any())
                {
                    return;
                }

                Guid jobUID = Guid.NewGuid();
                // Each call gets a fresh job UID, and InitializeControllers is set on every job
                // built here.
                NetworksJob networksJob = new NetworksJob()
                {
                    JobUID = jobUID,
                    Networks = networks.ToArray(),
                    InitializeControllers = true
                };

                // Send networks to NM
                WebServiceHelper.ProcessJobWithoutTask(networksJob);
            });
        }

        /// <summary>
        /// Updates site poling repository
        /// </summary>
        /// <param name="siteUID"></param>
        /// <param name="pollingMode"></param>
        private void UpdateSitePollingRepository(Guid siteUID, bool pollingMode)
        {
            // The site set comes from UserHelper.GetAllSites, so every site it returns receives
            // the same pollingMode.
            List<Guid> siteUIDs = UserHelper.GetAllSites().Select(p => p.UID).ToList();
            using (ISiteRepository repository = _repositoryFactory.CreateSiteRepository.Invoke())
            {
                List<Site> sites = repository.Query(p => siteUIDs.Any(s => s == p.UID)).ToList();
                foreach (Site site in sites)
                {
                    site.IsPolling = pollingMode;
                    // MarkAsModified flags each site so that UpdateAll writes it; the repository
                    // is disposed when the using block ends, after the update.
                    site.MarkAsModified();
                }
                repository.UpdateAll(sites);
            }            
        }

        private string GetName(Site site)
        {
            return site.Name;
        }

        #endregion Methods

        #region soft dependency

        /// <summary>
        /// Fetched once from TriggersCenter by trigger type and shared by all instances.
        /// </summary>
        private static readonly ITrigger _reRegisterGuiTrigger = TriggersCenter.GetTriggerByType(typeof(ReRegisterGuiTrigger), true);

        /// <summary>
        /// UserHelper is updated before the repository, and both are keyed by the site UID rather
        /// than by the name on the passed entity.
        /// </summary>
        private void PropagateSiteName(Site site)
        {
            UserHelper.UpdateSiteName(site.UID);
            _repository.UpdateSiteName(site.UID);
        }
        #endregion     
    }
}
