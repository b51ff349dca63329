/*
 * Answers read-side questions about readers: lookups by UID, name term or controller, availability
 * checks, and site, network, controller and reader trees built for search results. The
 * availability checks chain downward from site to networks to controllers to readers, each level
 * querying its children through a repository from _repositoryFactory and stopping at the first
 * child that reports availability. The tree builders load readers or outputs with their
 * controller, network and site chain, keep one thin node per UID in dictionaries, then link the
 * nodes by UID and return only the sites. Several methods set each entity's tree name and then
 * clear its Controller reference before returning it. Deleting a slave reader is handed on to the
 * controllers web service.
 */
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes.Components;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using System;
using System.Collections.Generic;
using System.Linq;
using WcfHelper.Common;
using RALNONO.Common.Database;

namespace RALNONO.Common.Data.Services.Services
{
	public partial class ReaderWebService : BaseWebService<Reader>, IReaderWebService, ICompleteDeleteOperation, IRegisterService
	{
		/// <summary>
		/// Gets the readers owned by or shared with the site, sets each one's tree name, then
		/// clears Controller so the returned readers carry no controller graph.
		/// </summary>
		private List<Entities.Reader> GetReadersForSite(Guid siteUID, Guid ownerSiteUID, bool excludeLift)
		{
			var readers = GetOwnedByAndSharedReadersForSite(siteUID, ownerSiteUID, excludeLift).Result;
			readers.ForEach(r =>
			{
				r.SetTreeName();
				r.Controller = null;
			});
			return readers;
		}

		/// <summary>
		/// Returns true as soon as one network of the site reports available readers, and false
		/// when the site has no networks or none of them does.
		/// </summary>
		public bool DoesSiteHasAvailableReaders(Guid siteUid, List<Guid> notAvailableGuids, bool excludeLift = false)
		{
			INetworksRepository networkRepository = _repositoryFactory.CreateNetworkRepository();
			var nets = networkRepository.Query(n => n.SiteUID == siteUid).Select(n => n.UID);
			networkRepository.Dispose();
			foreach (var netUid in nets)
			{
				if (DoesNetworkHasAvailableReaders(netUid, notAvailableGuids, excludeLift))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// With excludeLift, controllers whose Purpose equals 2 are dropped before their readers
		/// are checked, and the same flag is passed down so the reader query filters the same way.
		/// </summary>
		public bool DoesNetworkHasAvailableReaders(Guid netwrokUid, List<Guid> notAvailableGuids, bool excludeLift = false)
		{
			IControllersRepository controllerRepository = _repositoryFactory.CreateControllerRepository();
			List<Guid> controllerGuids = new List<Guid>();
			if (excludeLift)
			{
				controllerGuids = controllerRepository.Query(c => c.NetworkUID == netwrokUid && c.Purpose != 2).Select(c => c.UID).ToList();
			}
			else
			{
                controllerGuids = controllerRepository.Query(c => c.NetworkUID == netwrokUid).Select(c => c.UID).ToList();
			}
			controllerRepository.Dispose();
			foreach (var ctlUid in controllerGuids)
			{
				if (DoesControllerHasAvailableReaders(ctlUid, notAvailableGuids, excludeLift))
				{
					return true;
				}
			}
			return false;
		}

		public bool DoesControllerHasAvailableReaders(Guid controllerUid, List<Guid> notAvailableGuids, bool excludeLift = false)
		{
			List<Reader> readers;
			if (excludeLift)
			{
				// This query also requires a non-null Controller, so readers without a linked
				// controller are not counted when excludeLift is set.
				readers = _repository.Query(r => r.ControllerUID == controllerUid && r.Controller != null && r.Controller.Purpose != 2).ToList();
			}
			else
			{
				readers = _repository.Query(r => r.ControllerUID == controllerUid).ToList();
			}
			return readers.Count == 0 ? true : readers.Any(r => !notAvailableGuids.Contains(r.UID));
		}

		public List<ItemId> GetReaderItemIds(List<Guid> ReaderUIDs)
		{
			List<Reader> readers;
			using (IReaderRepository repo = _repositoryFactory.CreateReaderRepository())
			{
				// UIDs with no matching reader are simply absent, so the result can be shorter
				// than ReaderUIDs; the pairs come back sorted by reader name.
				readers = repo.Query(p => ReaderUIDs.Contains(p.UID)).OrderBy(r => r.Name).ToList();
			}
			List<ItemId> itemIds = new List<ItemId>();
			readers.ForEach(o => itemIds.Add(new ItemId(o.Name, o.UID)));
			return itemIds;
		}

		public Tuple<Guid, byte, int, string> GetDoorAlarmedInput(Guid readerUID, Guid doorAlarmUID)
		{
			// Returns null when the reader is missing or its door alarm input is already
			// doorAlarmUID; otherwise it goes on to look up the given input.
			Reader reader = _repository.Query(r => r.UID == readerUID, Reader.DoorAlarmInputName).FirstOrDefault();
            if (reader == null || (reader.DoorAlarmInputUID.HasValue && reader.DoorAlarmInputUID.Value == doorAlarmUID))
            {
                return null;
            }
			Input input;
			using (IInputRepository repo = _repositoryFactory.CreateInputRepository())
			{
				input = repo.Query(p => p.UID == doorAlarmUID).FirstOrDefault();
			}
			// The input must exist and have both a delay time and a delay type, and the delay type
			// must not be MomentarilyActivation; the result is then the input's UID, delay type,
			// delay time and name.
			if (input == null || !input.DelayTime.HasValue || !input.DelayType.HasValue || input.DelayType.Value == (byte)Collective.Enums.DelayTypes.MomentarilyActivation)
			{
				return null;
			}
			return new Tuple<Guid, byte, int, string>(input.UID, input.DelayType.Value, input.DelayTime.Value, input.Name);
		}

		public List<Reader> GetReadersByUids(List<Guid> readersUIDs)
		{
			List<Reader> readers;
			using (IReaderRepository repo = _repositoryFactory.CreateReaderRepository())
			{
				// The dotted path names the controller, network and site chain to load with each
				// reader, so SetTreeName can run before Controller is cleared.
				readers = repo.Query(p => readersUIDs.Contains(p.UID), Reader.ControllerName + "." + Controller.NetworkName + "." + Network.SiteName).ToList();
			}
			readers.ForEach(r =>
			{
				r.SetTreeName();
				r.Controller = null;
			});
			return readers;
		}

		public List<ThinSite> GetReadersStructureByTerm(string term, bool excludeLift = false)
		{
			List<Reader> readers;
			using (IReaderRepository repo = _repositoryFactory.CreateReaderRepository())
			{
				if (excludeLift)
				{
					// Matches on a name substring; with excludeLift, readers whose controller has
					// Purpose 2 are left out.
					readers = repo.Query(p => p.Name.Contains(term) && p.Controller.Purpose != 2, Reader.ControllerName + "." + Controller.NetworkName + "." + Network.SiteName).ToList();
				}
				else
				{
					readers = repo.Query(p => p.Name.Contains(term), Reader.ControllerName + "." + Controller.NetworkName + "." + Network.SiteName).ToList();
				}
			}
			Dictionary<Guid, ThinController> thinControllers = new Dictionary<Guid, ThinController>();
			Dictionary<Guid, ThinNetwork> thinNetworks = new Dictionary<Guid, ThinNetwork>();
			Dictionary<Guid, ThinSite> thinSites = new Dictionary<Guid, ThinSite>();
			readers.ForEach(r =>
			{
				// Each controller, network and site gets exactly one thin node keyed by its UID,
				// however many readers share it.
				if (!thinControllers.ContainsKey(r.ControllerUID))
				{
					thinControllers.Add(r.ControllerUID, new ThinController(r.Controller));
				}
				if (!thinNetworks.ContainsKey(r.Controller.NetworkUID))
				{
					thinNetworks.Add(r.Controller.NetworkUID, new ThinNetwork(r.Controller.Network));
				}
				// A site node is made only when the network has a SiteUID, so readers under a
				// network without a site never appear in the returned tree.
				if (r.Controller.Network.SiteUID.HasValue && !thinSites.ContainsKey(r.Controller.Network.SiteUID.Value))
				{
					thinSites.Add(r.Controller.Network.SiteUID.Value, new ThinSite(r.Controller.Network.Site));
				}
				r.SetTreeName();
				// Cleared only after the thin nodes above were built from this reader's controller
				// chain.
				r.Controller = null;
			});
			//Fill in the dependencies
			thinControllers.Values.ForEach(c => c.Readers = readers.Where(r => r.ControllerUID == c.UID).ToList());
			// Linking happens once all nodes exist; for example, two matching readers on one
			// controller give that controller two readers, one network, and one site holding that
			// network.
			thinNetworks.Values.ForEach(n => n.Controllers = thinControllers.Values.Where(c => c.NetworkUid == n.UID).ToList());
			thinSites.Values.ForEach(s => s.Networks = thinNetworks.Values.Where(n => n.SiteUid == s.UID).ToList());
			return thinSites.Values.ToList();
		}

		public List<ThinSite> GetAvailableOutputsStructureByTerm(string term, Guid defaultReaderGuid)
		{
			// An empty GUID means no reader was chosen, so outputs are searched across all
			// readers.
			if (defaultReaderGuid != Guid.Empty)
			{
				return SearchAvailableOutputsOfReader(term, defaultReaderGuid);
			}
			return SearchAvailableOutputsForAllReaders(term);
		}

		private List<ThinSite> SearchAvailableOutputsOfReader(string term, Guid readerGuid)
		{
			// First throws when no reader has this UID, so the caller must pass an existing
			// reader.
			Reader reader = _repository.Query(r => r.UID == readerGuid, Reader.ControllerName + "." + Controller.NetworkName + "." + Network.SiteName).First();
			List<Output> availableOutputs;
			using (IOutputRepository repo = _repositoryFactory.CreateOutputRepository())
			{
				// Only outputs on the reader's own controller whose name contains the term are
				// kept.
				availableOutputs = repo.Query(o => o.ControllerUID == reader.ControllerUID && o.Name.Contains(term), Reader.ControllerName + "." + Controller.NetworkName + "." + Network.SiteName).ToList();
			}
			availableOutputs.ForEach(o =>
			{
				o.SetTreeName(false);
				o.Controller = null;
			});
			reader.AvailableOutputs = availableOutputs;
			// Builds one chain of site, network, controller and reader, with the matching outputs
			// attached to the reader.
			ThinController controller = new ThinController(reader.Controller);
			ThinNetwork network = new ThinNetwork(reader.Controller.Network);
			ThinSite site = new ThinSite(reader.Controller.Network.Site);
			controller.Readers.Add(reader);
			network.Controllers.Add(controller);
			site.Networks.Add(network);
			return new List<ThinSite>() { site };
		}

		private List<ThinSite> SearchAvailableOutputsForAllReaders(string term)
		{
			List<Reader> readers = new List<Reader>();
			List<Output> availableOutputs;
			Dictionary<Guid, ThinController> thinControllers = new Dictionary<Guid, ThinController>();
			Dictionary<Guid, ThinNetwork> thinNetworks = new Dictionary<Guid, ThinNetwork>();
			Dictionary<Guid, ThinSite> thinSites = new Dictionary<Guid, ThinSite>();
			using (IOutputRepository repo = _repositoryFactory.CreateOutputRepository())
			{
				// Only outputs whose name contains the term and whose controller has Purpose 2 are
				// considered.
				availableOutputs = repo.Query(o => o.Name.Contains(term) && o.Controller.Purpose == 2, Output.ControllerName + "." + Controller.NetworkName + "." + Network.SiteName).ToList();
			}
			foreach (var o in availableOutputs)
			{
				if (!thinControllers.ContainsKey(o.ControllerUID))
				{
					thinControllers.Add(o.ControllerUID, new ThinController(o.Controller));
					// A network is looked at only when its controller is first seen, and a site
					// only when its network is first seen, because an already seen controller has
					// brought in its network and site.
					if (!thinNetworks.ContainsKey(o.Controller.NetworkUID))
					{
						thinNetworks.Add(o.Controller.NetworkUID, new ThinNetwork(o.Controller.Network));
						if (o.Controller.Network.SiteUID.HasValue && !thinSites.ContainsKey(o.Controller.Network.SiteUID.Value))
						{
							thinSites.Add(o.Controller.Network.SiteUID.Value, new ThinSite(o.Controller.Network.Site));
						}
					}
				}
				o.SetTreeName(false);
				o.Controller = null;
			}
			var controllerUIDs = thinControllers.Keys;
			// Loads every reader on a controller that has a matching output; each then gets the
			// outputs of its own controller.
			readers.AddRange(_repository.Query(r => controllerUIDs.Contains(r.ControllerUID)));
			foreach (Reader r in readers)
			{
				r.AvailableOutputs = availableOutputs.Where(o => o.ControllerUID == r.ControllerUID).ToList();
			}
			foreach (ThinController c in thinControllers.Values)
			{
				c.Readers = readers.Where(r => r.ControllerUID == c.UID).ToList();
			}
			foreach (ThinNetwork n in thinNetworks.Values)
			{
				n.Controllers = thinControllers.Values.Where(c => c.NetworkUid == n.UID).ToList();
			}
			foreach (ThinSite s in thinSites.Values)
			{
				s.Networks = thinNetworks.Values.Where(n => n.SiteUid == s.UID).ToList();
			}
			return thinSites.Values.ToList();
		}

		public IEnumerable<Reader> GetFullReaderInfo(Guid controllerUID, Guid ownerSiteUID)
		{
			// Readers on the controller that belong to the owner site, loaded with the related
			// entities named by DoorAlarmInputName, FirstOutputName, WeeklyProgramName and
			// BioDevReaderName.
			List<Reader> readers = _repository.Query(p => p.ControllerUID == controllerUID && p.OwnerSiteUID == ownerSiteUID, Reader.DoorAlarmInputName,
													 Reader.FirstOutputName, Reader.WeeklyProgramName, Reader.BioDevReaderName).ToList();
			return readers;
		}

		public IEnumerable<Reader> GetFullReadersInfoByUIDs(IEnumerable<Guid> readerUIDs)
		{
			// Same related entities as GetFullReaderInfo, but selected by UID; unknown UIDs are
			// skipped.
			List<Reader> readers = _repository.Query(p => readerUIDs.Contains(p.UID),
													 Reader.DoorAlarmInputName, Reader.FirstOutputName, Reader.WeeklyProgramName, Reader.BioDevReaderName).ToList();
			return readers;
		}

		[PostDeletionDatabaseConsistecyRule]
		[PostDeletionEntityRule(ExecutionCallOrder.Third)]
		public ServiceResponse DeleteReader(Reader reader)
		{
			ServiceResponse serviceResponse = new ServiceResponse();
			// The response is first prepared for a one-reader list with the two message keys, and
			// it is what gets returned for a reader that is not a slave.
			WebServiceHelper.PrepareServiceResponse(serviceResponse, new List<Reader>()
			{
				reader
			}, "DeleteReader_0_", "Delete_0_Readers");
			// A slave reader's deletion is sent to the controllers web service, with the
			// ControllerWebService type name as the first argument.
			if (reader.IsSlaveReader)
			{
				try
				{
                    // On success this response replaces the one prepared above. Any exception is
                    // passed on to the caller.
                    serviceResponse = ClientFactory
													.GetControllersWebService()
													.DeleteEntity ( typeof ( ControllerWebService ).Name, reader);
				}
				catch
				{
					throw;
				}
			}
			return serviceResponse;
		}
	}
}
