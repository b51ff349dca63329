/*
 * Manages master/slave reader pairs, where a slave is the reader on the same controller whose
 * number is the master's plus two. Saving a master finds its existing slave and copies the
 * master's door, alarm and output settings onto it. If no valid slave exists, a new one is
 * created, and a name clash stops the save. Deleting one side of a pair handles the other: masters
 * pull their slaves into deletion, while slaves detach their masters, which are then re-saved
 * through UpdateMasterReadersForDeletedSlave. SendUpdateToNM queues the resulting reader job on a
 * background task and returns its UID at once.
 */
using RALNONO.Common.Collective;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Database;
using RALNONO.Common.Database.Biometrics;
using RALNONO.Common.Dal;
using RALNONO.Common.Dal.DTO;
using RALNONO.Common.Dal.Repositories;
using RALNONO.Common.Entities;
using RALNONO.Common.Entities.DTO;
using Reader = RALNONO.Common.Entities.Reader;
using RALNONO.Common.Interfaces.ExtendedAPI;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.G6.Contracts.DTO;
using RALNONO.NetworksAgent.API.DTO;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data.Linq.SqlClient;
using System.Linq;
using System.ServiceModel.Activation;
using System.Threading.Tasks;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.POCOsModelG6;
using PostSharp.Patterns.Caching;
using RALNONO.G6.Contracts.DTO.Readers;

namespace RALNONO.Common.Data.Services.Services
{
    public partial class ReaderWebService : BaseWebService<Reader>, IReaderWebService
	{
		#region Methods

		

		private Reader GetSlaveConnectedReader(Reader reader)
		{
            // Uses the stored number, not the incoming one, so a master renumbered from 1 to 5
            // still finds its old slave at 3. First() throws if the reader's UID is not in the
            // repository.
            short oldReaderNumber = _repository.Query(p => p.UID == reader.UID).First().Number;

            var slave = _repository.Query(r => r.ControllerUID == reader.ControllerUID && r.Number == (oldReaderNumber + 2), Reader.CardFormatName, Reader.BioDevReaderName).FirstOrDefault();
            if (slave == null)
                return null;

		    // A reader found at number+2 that is not flagged as a slave is logged and rejected.
		    // GetSlaveReaderIfNameIsValid then falls back to creating a new slave.
		    if (!slave.IsSlaveReader)
		    {
                _logger.ErrorFormat("The saved reader <{0}> is not defined as Slave!", slave.Name);
		        return null;
		    }

		    ManageSlaveEntranceFlag(reader, slave);

			// Keeps the +2 rule after a master renumbering: with a master now at 5 and a slave
			// found at 3, the slave moves to 7.
			if (reader.Number != slave.Number -2)
			{
				_logger.Warn($"Reader <{reader.Name}> and {slave} HAS NOT COMPATIBLE Numbers. Updating Slave");
				slave.Number = (short)(reader.Number + 2);
			}
            
            // The card format is copied member by member only when both readers carry one.
            // Otherwise the slave keeps its own format and the gap is only logged.
            if (reader.CardFormat != null && slave.CardFormat != null)
				slave.CardFormat.CopyMemberFromAnother(reader.CardFormat);  
			else
                _logger.Error("MISSING CARD FORMAT FOR " + reader.Name + " or " + slave.Name);

			// The slave mirrors the master's door, input, output, alarm-zone and weekly-program
			// settings, so both readers drive the same door.
			slave.FirstOutputUID = reader.FirstOutputUID;
			slave.SecondOutputUID = reader.SecondOutputUID;
			slave.DoorType = reader.DoorType;
			slave.DoorAlarmInputUID = reader.DoorAlarmInputUID;
			slave.DoorControlInput1UID = reader.DoorControlInput1UID;
			slave.DoorControlInput2UID = reader.DoorControlInput2UID;
			slave.EntranceExitDelayOrF2 = reader.EntranceExitDelayOrF2;
			slave.AlarmZoneSeconds = reader.AlarmZoneSeconds;
			slave.AlarmZoneMinutes = reader.AlarmZoneMinutes;
			slave.IsAlarmZoneDelayInMinutes = reader.IsAlarmZoneDelayInMinutes;
			slave.IsByPassRelay = reader.IsByPassRelay;
			slave.IsDoorFeedBackRequested = reader.IsDoorFeedBackRequested;
			slave.IsDoorRelayStayActivated = reader.IsDoorRelayStayActivated;
			slave.WeeklyProgramUID = reader.WeeklyProgramUID;
			slave.NumOfTrialsBeforeAlarm = reader.NumOfTrialsBeforeAlarm;
			slave.IsPinCodeWithoutHash = reader.IsPinCodeWithoutHash;
			slave.CheckReaderConnection = reader.CheckReaderConnection;
            slave.DefaultTransactionCode = reader.DefaultTransactionCode;
            slave.TechnologyType = reader.TechnologyType;
            slave.AlarmZoneUID = reader.AlarmZoneUID;
            slave.DoorRemoteInputUID = reader.DoorRemoteInputUID;

            return slave;
		}

		private Reader GetSlaveReaderIfNameIsValid(Reader reader, ServiceResponse response)
		{
			// A null here means there is no slave at number+2, or the reader there is not flagged
			// as a slave. In both cases a fresh slave is built from the master.
			Reader slave = GetSlaveConnectedReader(reader);

			if (slave == null)
				slave = CreateNewSlaveReader(reader);

			// The check receives the slave's own UID and owner site. On a clash the error uses the
			// master's name as its parameter and null is returned, so the caller must treat null
			// as failure.
			var existReadersWithThisName = CheckNameIntoExistingReaders(slave.Name, slave.UID, slave.OwnerSiteUID);
			if (existReadersWithThisName)
			{
				response.Add(new ErrorData
				{
					ErrorType = ErrorType.Error,
					Message = "TheSlaveName_0_IsAlreadyInUse",
					ErrorParams = new[] { reader.Name },
					SenderType = typeof(Reader).AssemblyQualifiedName,
					SenderUid = reader.UID
				});
				return null;
			}

		    return slave;
		}

		private void GetSlaveUID(Reader slave)
		{
            // Takes over the UID of any reader already at this controller and number and marks it
            // modified. Only when that slot is empty is a new Guid issued and the reader marked
            // added.
            var readerMarkedToRemove = _repository.Query(r => r.ControllerUID == slave.ControllerUID && r.Number == slave.Number).FirstOrDefault();
			if (readerMarkedToRemove != null)
			{
				slave.UID = readerMarkedToRemove.UID;
				slave.MarkAsModified();
			}
            else
			{
				slave.UID = Guid.NewGuid();
				slave.MarkAsAdded();
			}
		}

		private bool GotRealReaders(IEnumerable<Reader> readers)
		{
			// True only if at least one element is non-null; an empty or all-null sequence gives
			// false.
			readers = readers.Where(r => r != null);
			return readers.Any();
		}

		/// <summary>
		/// For each master, finds the reader at number+2 and marks it and its card format deleted.
		/// Readers already in readerUIDs are skipped because they are being deleted directly. The
		/// access group UIDs are read before DeleteAll removes the readers. The result is an empty
		/// list when no paired reader is found.
		/// </summary>
		private IList<Guid> PrepareMasterReadersToDelete(List<Reader> areMasterReaders, List<Guid> readerUIDs, ICardFormatRepository rep)
		{
            var masterToDelete = new List<Reader>();
			var accessGroupUIDs = new List<Guid>();
			foreach (var reader in areMasterReaders)
			{
				var slaveReader = _repository.Query(p => p.ControllerUID == reader.ControllerUID && p.Number == reader.Number + 2).FirstOrDefault();
				if (slaveReader != null && !readerUIDs.Contains(slaveReader.UID))
				{
					// Loads the card format when needed so it can be marked deleted together with
					// the reader.
					slaveReader.ConnectCardFormatIfNeeded(rep);

					masterToDelete.Add(slaveReader);
					slaveReader.CardFormat.MarkAsDeleted();
					slaveReader.MarkAsDeleted();
				}
			}
            if (masterToDelete.Any())
            {
                accessGroupUIDs = GetAccessGroupUIDsFromReaders(masterToDelete.Select(p => p.UID).ToList());
                _repository.DeleteAll(masterToDelete, false);
            }
			return accessGroupUIDs;
		}

		/// <summary>
		/// For each slave, looks up the reader at number-2. A slave with no such master is logged,
		/// marked deleted with its card format and added to freedSlavesToDelete. Otherwise the
		/// master is detached (HasSlavedReader false, SlaveName null) and appended to masterReaders
		/// for a later update. Its card format is loaded only if the master is not itself in
		/// readerUIDs.
		/// </summary>
		private void PrepareSlaveReadersToDelete(List<Reader> slaveReaders, ICardFormatRepository rep, List<Reader> freedSlavesToDelete, List<Guid> readerUIDs, List<Reader> masterReaders)
		{
			foreach (var slaveReader in slaveReaders)
			{
				var masterReader = _repository.Query(p => p.ControllerUID == slaveReader.ControllerUID && p.Number == slaveReader.Number - 2, Reader.SecurityLevel1Name, Reader.SecurityLevel2Name, Reader.CardFormatName, Reader.BioDevReaderName).FirstOrDefault();
				if (masterReader == null)
				{
                    _logger.ErrorFormat("No Master Reader found for slave {0}", slaveReader.Name);
					slaveReader.ConnectCardFormatIfNeeded(rep);
					slaveReader.CardFormat.MarkAsDeleted();
					slaveReader.MarkAsDeleted();
					freedSlavesToDelete.Add(slaveReader);
				}
				else
				{
					if (!readerUIDs.Contains(masterReader.UID)) masterReader.ConnectCardFormatIfNeeded(rep);
					masterReader.HasSlavedReader = false;
					masterReader.SlaveName = null;
					masterReaders.Add(masterReader);
				}
			}
		}

		/// <summary>
		/// Resolves cardholders in two steps: access groups to distinct security groups through the
		/// relation repository, then one cardholder query per security group. The results are
		/// merged without duplicates. No matching security groups yields an empty sequence.
		/// </summary>
		private IEnumerable<Guid> GetCardholderUIDsConnectedToAGs(IEnumerable<Guid> accessGroupUIDs)
		{
			List<Guid> securityGroupUIDs;
			var cardholderUIDs = new List<Guid>();
			using (var securityAccessGroupsRelatioRepository = _repositoryFactory.CreateAccessGroupSecurityGroupRepository())
				securityGroupUIDs = securityAccessGroupsRelatioRepository.Query(p => accessGroupUIDs.Contains(p.AccessGroupUID)).Select(q => q.SecurityGroupUID).Distinct().ToList();
			using (var cardholdersRepository = _repositoryFactory.CreateCardholdersRepository())
				foreach (var magUID in securityGroupUIDs)
				{
					var cardholderSelection = cardholdersRepository.Query(p => p.SecurityGroupUID == magUID).Select(q => q.UID);
					cardholderUIDs = cardholderUIDs.Union(cardholderSelection).Distinct().ToList();
				}
			return cardholderUIDs;
		}

		private IList<Controller> GetControllersConnectedToReaders(IEnumerable<Reader> readers)
		{
			// The Distinct sequence is deferred and is enumerated inside the controller query.
			IEnumerable<Guid> controllerUIDs = readers.Select(p => p.ControllerUID).Distinct();
			IList<Controller> ret = null;
			using (var repository = _repositoryFactory.CreateControllerRepository())
			{
				ret = repository.Query(p => controllerUIDs.Contains(p.UID)).ToList();
			}

			return ret;
		}

		/// <summary>
		/// Returns the job UID before any work is done. With no readers it returns Guid.Empty and
		/// the background task does nothing. Because the task is not awaited, failures inside it
		/// never reach the caller.
		/// </summary>
		private Guid SendUpdateToNM(IEnumerable<Reader> readers, JobActionType actionType = JobActionType.Add, bool downloadAlsoCrisisLevel = false, string serialNumberReaderToClear = null, string childSerialNumberReaderToClear = null, BioEnums.BioReaderInitMode bioReaderInitMode = BioEnums.BioReaderInitMode.None, IEnumerable<Guid> agUidsToBeDownloadedInReader = null, IList<Guid> readerUIDsWithChangedFunction = null)
		{
			var jobUID = Guid.Empty;

			// Materialised once so the background task works on a fixed list.
			var readerList = readers as IList<Reader> ?? readers.ToList();
			if (readerList.Any())
				jobUID = Guid.NewGuid();

			Task.Run(() =>
			{
				if (readerList.Any())
				{
					// Write maps to ReadersWrite; every other action type maps to ReadersRead.
					var actionTaskType = actionType == JobActionType.Write ? ActionTaskType.ReadersWrite : ActionTaskType.ReadersRead;
					agUidsToBeDownloadedInReader = agUidsToBeDownloadedInReader ?? new List<Guid>();
					var job = new ReadersJob { Readers = readerList, JobActionType = actionType, JobUID = jobUID, AccessGroupUIDs = agUidsToBeDownloadedInReader.Distinct().ToList(), ReaderUidsWithFunctionChanged = readerUIDsWithChangedFunction?.ToList() ?? new List<Guid>()};
					if (!string.IsNullOrEmpty(serialNumberReaderToClear))
						job.SerialNumberReaderToClear = serialNumberReaderToClear;
					if (!string.IsNullOrEmpty(childSerialNumberReaderToClear))
						job.ChildSerialNumberReaderToClear = childSerialNumberReaderToClear;

					// Crisis levels start from the active-scenario view. Any reader with a
					// non-zero ReaderCrisisLevel that is absent from the view is added with level
					// 0. The crisis job depends on the main job's UID.
					if (downloadAlsoCrisisLevel)
					{
						var dictionary = new Dictionary<Guid, byte>();
						var uids = readerList.Select(p => p.UID);
						using (var viewActiveRepository = _repositoryFactory.CreateViewActiveScenarioReadersRepository())
							dictionary = viewActiveRepository.Query(p => uids.Contains(p.ReaderUID)).ToDictionary(p => p.ReaderUID, q => q.CrisisLevel);

						readerList.Where(p => p.ReaderCrisisLevel != 0).ForEach(q =>
						{
							if (!dictionary.ContainsKey(q.UID))
								dictionary.Add(q.UID, 0);
						});

						if (dictionary.Any())
						{
							var crisisLevelJob = new CrisisLevelJob() { ReaderLevelDictionary = dictionary, DependOn = job.JobUID };
							WebServiceHelper.ProcessJobWithoutTask(crisisLevelJob);
						}
					}

					job.SendBioReaderInit = bioReaderInitMode;

					// Only a single-reader update whose biometric device has data marks that
					// reader as pending configuration.
					if (readers.Count() == 1)
					{
						var r = readers.First();
						if (r.BioDevReader != null && !r.BioDevReader.NoData)
							BiometricJobHelper.SetReaderPending(r.UID, BioEnums.BioReaderPendingType.Configuration);
					}

					// Alarm-zone refresh flags are added to the job before it is sent.
					ManageJobForAlarmZonesIfNeeded(readerList, job);

					StartTaskForEntitiesAndSendJob(job, actionTaskType, readerList);
				}
			});

			return jobUID;
		}

		private void ManageJobForAlarmZonesIfNeeded(IEnumerable<Reader> readers, ReadersJob job)
		{
			// Only readers that belong to an alarm zone and have a zero entrance/exit delay get a
			// refresh entry set to true.
			var alarmZoneReaders = readers.Where(p => p.AlarmZoneUID.HasValue && p.EntranceExitDelayOrF2 == 0).ToList();
			alarmZoneReaders.ForEach(p => job.RefreshReaderDictionary.Add(p.UID, true));
		}

		/// <summary>
		/// Sets IgnoreSlave and DontCopyParamToRdr34 on every detached master before UpdateReaders,
		/// and merges the outcome into the given response with +=. An empty list returns the
		/// response unchanged.
		/// </summary>
		private ServiceResponse UpdateMasterReadersForDeletedSlave(List<Reader> masterReaders, ServiceResponse serviceResponse)
		{
			if (masterReaders.Any())
			{
				masterReaders.ForEach(p => { p.IgnoreSlave = true; p.DontCopyParamToRdr34 = true; });
				serviceResponse += UpdateReaders(masterReaders, false, false);
			}

			return serviceResponse;
		}
		#endregion Methods
	}
}
