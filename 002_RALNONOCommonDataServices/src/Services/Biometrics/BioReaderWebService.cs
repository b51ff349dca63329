/*
 * MEF-exported web service for BioDevReader entities, built on BaseWebService. Reader rows are
 * read through a repository with the linked Reader included, and the Reader name is copied onto
 * the BioDevReader before it leaves the service. Initialization flows through BioWebServiceHelper:
 * a reader is validated, marked PendingManage in the database, and a job is started as a task.
 * SpecialCompleteTask then refreshes clients for the readers named in the result. Entry points
 * keyed by serial number start a full init or a pending-cardholder download, and GetReaderByIP
 * checks local records before asking the NM service.
 */
using static RALNONO.Common.Collective.Constants;
using RALNONO.Common.Collective.Enums;
using static RALNONO.Common.Collective.Enums.BioEnums;
using RALNONO.Common.Collective.Helpers;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes.TriggerData;
using RALNONO.Common.Data.Services.Helpers;
using RALNONO.Common.Database;
using RALNONO.Common.Database.Biometrics;
using RALNONO.Common.Entities;
using RALNONO.Common.Entities.DTO;
using Reader = RALNONO.Common.Entities.Reader;
using RALNONO.Common.Helpers;
using RALNONO.Common.Helpers.NetworkManager;
using RALNONO.Common.Interfaces.Controllers;
using RALNONO.Common.Interfaces.Repositories.Biometrics;
using RALNONO.Common.Interfaces.WebServices.Biometrics;
using RALNONO.NetworksAgent.API.Configuration;
using RALNONO.NetworksAgent.API.DTO.Biometrics;
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using WcfHelper.Common;

namespace RALNONO.Common.Data.Services.Services.Biometrics
{
    [Export(typeof(IBioReaderWebService))]
    public class BioReaderWebService : BaseWebService<BioDevReader>, IBioReaderWebService
    {
        /// <summary>
        /// Created once in the constructor and kept for the service's lifetime. GetReaderByIP and
        /// GetBioReaderNameBySerialNumber open their own repositories in using blocks instead.
        /// </summary>
        private readonly IBioDevReaderRepository _repository;

        /// <summary>
        /// Resolved through the service locator under the key NM on each access.
        /// </summary>
        protected IBioService NmService => RalnonoServiceLocator.GetProxy<IBioService>("NM");


        private static readonly ILog _logger = LogManager.GetLogger(typeof(BioReaderWebService));

        public BioReaderWebService()
            : base(_logger)
        {
            _repository = _repositoryFactory.CreateBioDevReaderRepository();
        }


        /// <summary>
        /// Loads all requested readers in one query; a reader whose Reader link is null keeps its
        /// stored Name.
        /// </summary>
        protected override IEnumerable<BioDevReader> GetEntitiesFromUIDs(IEnumerable<Guid> uids)
        {
            var entities = _repository
                .Query(p => uids.Contains(p.UID)
                                                , BioDevReader.ReaderName)
                .ToList();

            foreach (BioDevReader bioDevReader in entities)
            {
                if (bioDevReader.Reader != null)
                {
                    bioDevReader.Name = bioDevReader.Reader.Name;
                }
            }

            return entities;

        }

        /// <summary>
        /// A null or invalid entity returns the error response from PrepareAndCheckReader before
        /// anything is marked or sent.
        /// </summary>
        public ServiceResponse InitializeReader(Guid readerUID)
        {
            var entity = _repository.Query(p => p.UID == readerUID, BioDevReader.ReaderName).FirstOrDefault();
            var output = BioWebServiceHelper.PrepareAndCheckReader(entity);
            if (!output.IsSuccessfullyCompleted)
                return output;

            var job = BioWebServiceHelper.GetInitJobAndMarkDatabase(readerUID);

            StartTaskForEntitiesAndSendJob(job, ActionTaskType.BioInitReader, new List<BioDevReader> { entity });
            // Sent right after the job starts, so clients see the reader's pending state before
            // the result arrives.
            WebServiceHelper.SendRefreshEntities(new List<Guid> { readerUID }, typeof(Reader), RefreshElementType.Full);
            
            return output;
        }


        [CompleteWebServiceAspect]
        public override void SpecialCompleteTask(ActionTaskType type, CompleteTaskTriggerData completeTaskTriggerData)
        {
            base.SpecialCompleteTask(type, completeTaskTriggerData);

            // Only BioInitReader completions trigger a refresh here; BioFullInitReader tasks
            // started by ManageFullInitIfNeeded get only the base handling.
            if (type == ActionTaskType.BioInitReader)
            {
                // Only the first result is read, and First throws when Results is empty. Its
                // JobEntries are used as the reader UIDs to refresh.
                var resultFromNm = completeTaskTriggerData.Results.First();
                var readerUids = resultFromNm.JobEntries.ToList();
                WebServiceHelper.SendRefreshEntities(readerUids, typeof(Reader), RefreshElementType.Full);
            }


        }


        /// <summary>
        /// Returns true only for a reader in PendingInitialization, PendingErrors or InError. Such
        /// a reader is marked PendingManage and a BioFullInitReader task is started, without the
        /// PrepareAndCheckReader checks or a refresh. An unknown serial logs a warning and returns
        /// false.
        /// </summary>
        public bool ManageFullInitIfNeeded(string readerSerialNumber)
        {

            var bioReader = _repository.Query(p => p.SerialNumber == readerSerialNumber, BioDevReader.ReaderName)
                .FirstOrDefault();
            if (bioReader == null)
            {
                _logger.WarnFormat(
                    "BIO: NO DATABASE INFO to Full Init BioReader {0} ", readerSerialNumber);
                return false;
            }


            if (bioReader.Pendings == (int)BioReaderPendingType.PendingInitialization || bioReader.Pendings == (int)BioReaderPendingType.PendingErrors || bioReader.Pendings== (int)BioReaderPendingType.InError)
            {
                var job = BioWebServiceHelper.GetInitJobAndMarkDatabase(bioReader.UID);
                StartTaskForEntitiesAndSendJob(job, ActionTaskType.BioFullInitReader, new List<BioDevReader> { bioReader });

                return true;
            }
            return false;
        }

        public void DownloadMissingCardholdersIfNeeded(DateTime now, string serialNumber)
        {

            var bioReader = _repository.Query(p => p.SerialNumber == serialNumber, BioDevReader.ReaderName)
                .FirstOrDefault();
            if (bioReader == null)
            {
                _logger.ErrorFormat("Bio: Not found reader {0}", serialNumber);
                return;
            }


            // PendingManage works as a busy flag: a reader already marked is skipped, so a
            // repeated call does not send another download job.
            if (bioReader.Pendings == (int)BioReaderPendingType.PendingManage)
            {
                // Reader is dereferenced here without a null check, so a BioDevReader
                // with no linked Reader throws.
                _logger.InfoFormat("Bio: the Reader {0} is already under initializing...", bioReader.Reader.Name);
                return;
            }

            // Marked before the job is sent, so a call arriving while the job runs hits the check
            // above.
            BiometricJobHelper.SetReaderPending(bioReader.UID, BioReaderPendingType.PendingManage);

            var job = new BioManagePendingJob
            {
                ReaderUID = bioReader.UID,
                ConnectTime = now
            };
            // Name follows the linked Reader when there is one; the job itself carries only the
            // UID and the connect time.
            bioReader.Name = bioReader.Reader?.Name ?? bioReader.Name;
            WebServiceHelper.ProcessJobWithoutTask(job);
        }


        /// <summary>
        /// Returns "Ok" with the reader when the address and port belong to readerUID, and "Used"
        /// with the other reader when they belong to a different one. Otherwise it returns the NM
        /// service's answer.
        /// </summary>
        public Tuple<string, BioDevReader> GetReaderByIP(Guid readerUID, string bioReaderIPAddress, int bioReaderPort)
        {
            using (var readerRepo = _repositoryFactory.CreateBioDevReaderRepository())
            {
                var bioReader = readerRepo.Query(p => p.Port == bioReaderPort && p.IPAddress == bioReaderIPAddress,
                    BioDevReader.ReaderName).FirstOrDefault();

                if (bioReader != null)
                {
                    if (bioReader.UID == readerUID)
                    {
                        var rdrsConnected =
                            RALNONO.Common.Data.Services.Helpers.BiometricHelper.Instance.GetConnectivityDictionary();
                        // Status is only overwritten for serials present in the connectivity
                        // dictionary: true maps to Connected and false to Disconnected. Readers
                        // whose serials are absent keep their stored status.
                        if (rdrsConnected.ContainsKey(bioReader.SerialNumber))
                        {
                            bioReader.StatusType = rdrsConnected[bioReader.SerialNumber]
                                ? BioReaderStatusType.Connected
                                : BioReaderStatusType.Disconnected;
                        }

                        return new Tuple<string, BioDevReader>("Ok", bioReader);
                    }

                    return new Tuple<string, BioDevReader>("Used", bioReader);
                }
            }

            var result = NmService.GetReaderByIP(bioReaderIPAddress, bioReaderPort);

            return result;
        }


        /// <summary>
        /// Searches Reader rows through their BioDevReader link. With no match it logs an error and
        /// returns an empty string rather than null.
        /// </summary>
        public string GetBioReaderNameBySerialNumber(string serialNumber)
        {
            using (var readerDal = _repositoryFactory.CreateReaderRepository())
            {
                var reader = readerDal.Query(p => p.BioDevReader != null && p.BioDevReader.SerialNumber == serialNumber)
                    .FirstOrDefault();
                if (reader == null)
                {
                    _logger.ErrorFormat("NO READER FOUND WITH SERIAL {0}", serialNumber);
                    return string.Empty;
                }

                return reader.Name;
            }

        }
    }
}
