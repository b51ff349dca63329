/*
 * Manages reader entities for the data service: it checks whether a controller may take another
 * reader, lists the security groups reachable from readers through access group units, counts
 * planned cardholders through a stored procedure, and deletes readers in two phases. DeleteReaders
 * validates the readers, removes their units, handles master and slave partners, saves the readers
 * as modified and sends a DELETE job through SendUpdateToNM. CompleteDeleteOperation then marks
 * readers and their access group units deleted, finishes any lift job, fixes partner readers,
 * deletes the rows and sends cardholder jobs and client refreshes. Master and slave readers are
 * paired on the same controller by reader numbers two apart.
 */
using RALNONO.Common.Attributes;
using RALNONO.Common.Collective;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Collective.SignalRClient;
using RALNONO.Common.CustomTypes.Editable;
using RALNONO.Common.CustomTypes.TriggerData;
using RALNONO.Common.Dal;
using RALNONO.Common.Data.Services.Helpers;
using RALNONO.Common.Entities;
using RALNONO.Common.Helpers;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Triggers;
using RALNONO.Common.Triggers.SharingTrigger;
using RALNONO.Common.Triggers.ToClient;
using RALNONO.Licensing.Crypto;
using RALNONO.NetworksAgent.API;
using RALNONO.NetworksAgent.API.DTO;
using RALNONO.NetworksAgent.API.Monitor;
using log4net;
using PostSharp.Patterns.Caching;
using PostSharp.Patterns.Model;
using RxTriggers.SignalR.Common;
using RxTriggers.SignalR.Common.Triggers;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data.Entity.SqlServer;
using System.Data.SqlClient;
using System.Linq;
using System.ServiceModel.Activation;
using WcfHelper.Common;
using RALNONO.Common.Collective.Helpers;

namespace RALNONO.Common.Data.Services.Services
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [Export(typeof(IReaderWebService))]
    public partial class ReaderWebService : BaseWebService<Reader>, IReaderWebService, ICompleteDeleteOperation, IRegisterService
    {
        #region Private Fields

        /// <summary>
        /// Created from the repository factory in the constructor and shared by every method; it is
        /// disposed only in the finalizer.
        /// </summary>
        private readonly IReaderRepository _repository;

        #endregion Private Fields

        #region Private Properties

        /// <summary>
        /// Resolved from the service locator on every read and not stored in a field.
        /// </summary>
        protected INetworkMonitor NetworkProxy
        {
            get
            {
                return RalnonoServiceLocator.GetProxy<INetworkMonitor>("NM", false);
            }
        }

        // ReSharper disable once InconsistentNaming
        private readonly ITrigger _specificRefreshTrigger = TriggersCenter.GetTriggerByType(typeof(SpecificRefreshTrigger), true);

        // ReSharper disable once InconsistentNaming
        private readonly ITrigger _unShareReaderTrigger = TriggersCenter.GetTriggerByType(typeof(ShareReaderTrigger), true);

        // ReSharper disable once IdentifierTypo
        private ITrigger _serviceResponseTrigger;

        #endregion Private Properties

        #region Constructors

        public ReaderWebService()
            : base(_logger)
        {
            _repository = _repositoryFactory.CreateReaderRepository();
            _serviceResponseTrigger = TriggersCenter.GetTriggerByType(typeof(ServiceResponseTrigger), true);
        }

        #endregion Constructors

        #region Destructors

        /// <summary>
        /// Runs only when the garbage collector finalizes the instance, so the repository stays
        /// open for the whole lifetime of the service object.
        /// </summary>
        ~ReaderWebService()
        {
            _repository.Dispose();
        }

        #endregion Destructors

        #region Public Methods and Operators

        /// <summary>
        /// Runs its checks in order and stops at the first failure, adding one error to the same
        /// response it returns. Order: controller lookup, Galaxy controller, reader capacity, then
        /// license. With no error the response comes back as prepared.
        /// </summary>
        public ServiceResponse CanAddNewElement(Guid parentUID, ServiceResponse response)
        {
            // Loaded before the controller check, so the query runs even when the controller check
            // then fails.
            var readers = _repository.Query(i => i.ControllerUID == parentUID).ToList();
            WebServiceHelper.PrepareStandardServiceResponse(response, "AddANewReader");

            Controller controller;

            // When this check fails, the response is returned at once without the later checks.
            if ( ! CheckControllerForEntity(parentUID, response, out controller))
            {
                return response;
            }

            if (controller.IsGalaxy)
            {
                response.ErrorMessages.Add(new ErrorData
                    {
                        SenderType = AssemblyNameHelper.Controller,
                        SenderUid = parentUID,
                        ErrorParams = new[] { controller.Name },
                        Message =  "The_0_GalaxyControllerDoesNotSupportReaders"
                    });

                return response;
            }

            // Only non-slave readers count toward capacity. Example: if the controller type allows
            // 4 and the controller has 4 real readers plus 2 slaves, the count is 4, 4 >= 4, so
            // the capacity error is added.
            if (readers.Count(p => p.IsSlaveReader == false) >= ControllerHelper.GetMaxNewRealReader(controller.Type))
            {
                response.ErrorMessages.Add(new ErrorData
                {
                    SenderType = AssemblyNameHelper.Controller,
                    SenderUid = parentUID,
                    ErrorParams = new[] { controller.Name },
                    Message = "TheMaximumReaderCapacityHasBeenReachedForController_0_"
                });

                return response;
            }

            // Asks the license whether room remains for one more reader. The cast throws
            // InvalidCastException if the current provider is of another type.
            bool canAddNewReader = ((LocalFileLicenseProvider)LocalFileLicenseProvider.CurrentProvider).CanWeAddReaders(1); 
            if (!canAddNewReader)
            {
                response.ErrorMessages.Add(new ErrorData
                {
                    SenderType = AssemblyNameHelper.Controller,
                    SenderUid = parentUID,
                    ErrorParams = new[] { controller.Name },
                    Message = "TheReaderLicenseLimitationHasBeenReached_CannotAddANewReader_"
                });
                return response;
            }
            return response;
        }

        public IList<SecurityGroup> GetConnectedMagsToReader(Guid readerUID)
        {
            // Follows reader, then access group units, then access groups, then link rows, then
            // security groups. The include path loads that whole chain in one query. Distinct
            // drops security groups reached through more than one access group.
            var downloadedSecurityGroup = this._repository.Query(p => p.UID == readerUID, Reader.AccessGroupUnitsName + "." + AccessGroupUnit.AccessGroupName + "." + AccessGroup.AccessGroups_SecurityGroupsName + "." + AccessGroups_SecurityGroups.SecurityGroupName).SelectMany(q => q.AccessGroupUnits).Select(r => r.AccessGroup).SelectMany(ag => ag.AccessGroups_SecurityGroups).Select(c => c.SecurityGroup).Distinct().ToList();

            IList<SecurityGroup> securityGroupList = new List<SecurityGroup>();

            foreach (SecurityGroup securityGroup in downloadedSecurityGroup)
            {
                // Callers receive clones rather than the entities returned by the query.
                securityGroupList.Add(securityGroup.Clone());
            }

            return securityGroupList;
        }

        public IList<Guid> GetConnectedMagsUIDsToController(Guid controllerUID)
        {
            // Same chain as GetConnectedMagsToReader, but for every reader of a controller. It
            // stops at the link rows because only SecurityGroupUID is needed, so the include path
            // is one level shorter.
            var downloadedSecurityGroup = this._repository.Query(p => p.ControllerUID == controllerUID, Reader.AccessGroupUnitsName + "." + AccessGroupUnit.AccessGroupName + "." + AccessGroup.AccessGroups_SecurityGroupsName).SelectMany(q => q.AccessGroupUnits).Select(r => r.AccessGroup).SelectMany(ag => ag.AccessGroups_SecurityGroups).Select(c => c.SecurityGroupUID).Distinct().ToList();

            return downloadedSecurityGroup;
        }

        public int GetPlannedNumberOfCardholdersForReader(Guid readerUID)
        {
            // The reader UID is passed as a SQL parameter, not concatenated into the command text.
            var readerUidParam = new SqlParameter
            {
                ParameterName = "readerUID",
                Value = readerUID
            };

            using (var context = new RalnonoDatabaseContext())
            {               
               // FirstOrDefault yields 0 when the procedure returns no rows.
               var result = context.Database.SqlQuery<int>("exec dbo.SP_GetCardsCountInReader @readerUID", readerUidParam).FirstOrDefault();

                return result;
            }
        }

        /// <summary>
        /// Ignores the controller and gives exactly the per-reader count.
        /// </summary>
        public int GetPlannedNumberOfCardholdersForReaderAndController(Guid readerUID)
        {
            return GetPlannedNumberOfCardholdersForReader(readerUID);
        }

        /// <summary>
        /// Completes a deletion that no network agent job carried: the same steps, with an empty
        /// reader job result (no lift job to finish, no access groups to send again).
        /// </summary>
        public void CompleteDeleteOperation(IList<Guid> uids, string userName)
        {
            var completeTaskTriggerData = new CompleteTaskTriggerData();
            // This single empty result keeps the First() call and the ReaderJobResult cast in the
            // other overload from failing.
            completeTaskTriggerData.Results.Add(new ReaderJobResult());
            CompleteDeleteOperation(completeTaskTriggerData, uids, userName);
        }

        /// <summary>
        /// Completes the deletion in this order: mark readers and their units deleted, finish a
        /// lift job if one is present, fix partner readers, delete the rows, send cardholder jobs
        /// for the job's access groups, then refresh the deleted readers and their controllers.
        /// </summary>
        public void CompleteDeleteOperation(CompleteTaskTriggerData completeTaskTriggerData, IList<Guid> uids, string userName)
        {
            List<Reader> entities = _repository.Query(p => uids.Contains(p.UID), Reader.SecurityLevel1Name, Reader.SecurityLevel2Name, Reader.CardFormatName, Reader.BioDevReaderName).ToList();
            // Holds only the UIDs that were found. It lets the partner handling skip readers
            // already in this batch.
            var readerUIDs = entities.Select(p => p.UID).ToList();

            using (var accessgroupUnitRepo = _repositoryFactory.CreateAccessGroupUnitRepository())
            {
                foreach (var reader in entities)
                {
                    reader.MarkAsDeleted();

                    // Each unit is marked deleted and attached to its reader, so the units are
                    // part of the reader graph passed to DeleteAll below.
                    accessgroupUnitRepo.Query(agu => agu.ReaderUID == reader.UID).ForEach(agu =>
                    {
                        agu.MarkAsDeleted();
                        reader.AccessGroupUnits.Add(agu);
                    });
                }
            }

            // Requires Results to be non-empty with a ReaderJobResult first. Otherwise First
            // throws or the cast fails.
            var readerJobResult = (ReaderJobResult)completeTaskTriggerData.Results.First();
            // Only a lift child result is acted on here. Other child results are ignored.
            var liftJobResult = (LiftJobResult)completeTaskTriggerData.Results.First().ChildsResults.FirstOrDefault(p => p is LiftJobResult);
            if (liftJobResult != null)
            {
                LiftWebServiceHelper.CompleteLiftJob(liftJobResult);
            }

            // Runs before the readers are deleted.
            ManageSlaveReaderCompleteDelete(entities, readerUIDs);

            // Controller UIDs are captured here for the later controller lookup and cardholder
            // job.
            var controllerUIDForReaders = entities.Select(p => p.ControllerUID).Distinct().ToList();

            _repository.DeleteAll(entities, false);
            List<Controller> controllers;
            using (var controllerRepository = _repositoryFactory.CreateControllerRepository())
            {
                controllers = controllerRepository.Query(p => controllerUIDForReaders.Contains(p.UID)).ToList();
            }

            SendCardholderJobForDeletedOrNewReaders(entities, controllers, readerJobResult.AccessGroupUIDs.ToList());

            SendRefreshEntities(uids, typeof(Reader), RefreshElementType.DeleteOnly);
            var controllerUIDs = new List<Guid>();
            // Builds the same distinct controller list again, keeping first-seen order, for the
            // controller refresh.
            foreach (var entity in entities.Where(entity => !controllerUIDs.Contains(entity.ControllerUID)))
            {
                controllerUIDs.Add(entity.ControllerUID);
            }

            SendRefreshEntities(controllerUIDs, typeof(Controller));
        }

        /// <summary>
        /// Pairs a slave with the reader two numbers below it on the same controller. Example:
        /// deleting slave 3 clears HasSlavedReader on reader 1, unless reader 1 is in the same
        /// batch. Deleting master 1 also deletes reader 3, unless reader 3 is already in the batch.
        /// </summary>
        private void ManageSlaveReaderCompleteDelete(List<Reader> entities, List<Guid> readerUIDs)
        {
            List<Reader> slaveReaderList = entities.Where(p => p.IsSlaveReader).ToList();
            List<Reader> masterReaderList = entities.Where(p => p.HasSlavedReader).ToList();

            if (slaveReaderList.Any())
            {
                List<Reader> masters = new List<Reader>();

                foreach (var slaveReader in slaveReaderList)
                {
                    var masterReader = _repository.Query(p => p.ControllerUID == slaveReader.ControllerUID && p.Number == slaveReader.Number - 2).FirstOrDefault();
                    // A slave without a master is logged and skipped, so the rest of the batch
                    // still proceeds.
                    if (masterReader == null)
                    {
                        _logger.ErrorFormat("No Master Reader found for slave {0}", slaveReader.Name);
                        continue;
                    }

                    // A master deleted in the same batch needs no flag update.
                    if (readerUIDs.Contains(masterReader.UID))
                    {
                        continue;
                    }

                    masterReader.HasSlavedReader = false;
                    masters.Add(masterReader);
                }

                if (masters.Any())
                {
                    _repository.UpdateAll(masters, false);
                }
            }

            //Client is deleting a software master Reader, such as 1, 3, 4.2…. these cannot stand alone in software because they require a slave Reader above – however a slave Reader (let’s say 3) above a deleted master Reader such as #1 should also be deleted
            if (masterReaderList.Any())
            {
                List<Reader> slaves = new List<Reader>();
                foreach (var isMasterReader in masterReaderList)
                {
                    var slaveReader = _repository.Query(p => p.ControllerUID == isMasterReader.ControllerUID && p.Number == isMasterReader.Number + 2).FirstOrDefault();

                    if (slaveReader != null)
                    {
                        //check for second reader reference multiple times
                        if (!readerUIDs.Contains(slaveReader.UID))
                        {
                            slaves.Add(slaveReader);
                            slaveReader.MarkAsDeleted();
                        }
                    }
                }

                if (slaves.Any())
                {
                    _repository.DeleteAll(slaves, true);
                }
            }
        }

        /// <summary>
        /// Validates first and returns early on failure. It then removes units, handles slave and
        /// master partners, saves the readers as modified and sends a DELETE job. Any exception in
        /// the main part becomes one error in the returned response instead of propagating.
        /// </summary>
        public ServiceResponse DeleteReaders(IEnumerable<Reader> readers)
        {
            ServiceResponse response = new ServiceResponse();
            WebServiceHelper.PrepareServiceResponse(response, readers, "DeleteReader_0_", "Delete_0_Readers");
            // Materialized once so the several enumerations below see the same readers.
            readers = readers.ToList();

            // When this check fails, the prepared response is returned and nothing changes.
            if (!GotRealReaders(readers))
            {
                return response;
            }


            List<Reader> readerToDelete = new List<Reader>();

            // Fills readerToDelete with the readers that pass and adds errors for the rest to the
            // response.
            CheckReadersForDelete(readers, readerToDelete, response);

            // Checks all the input readers, not only those selected for deletion.
            bool hasAllSucceeded = WebServiceHelper.CheckEntitiesIfChangesAreAllowed(readers, response, false);

            if ( ! hasAllSucceeded)
            {
                _logger.Debug("Cannot update readers when MAG is working");
                return response;
            }

            // Gathered before DeleteUnitsForReaders runs in the next step.
            List<Guid> agUIDs = GetAccessGroupUIDsFromReaders(readerToDelete.Select(p => p.UID).ToList());

            try
            {
                DeleteUnitsForReaders(readerToDelete);

                var slaveReaderList = readerToDelete.Where(p => p.IsSlaveReader).ToList();
                var masterReaderList = readerToDelete.Where(p => p.HasSlavedReader).ToList();
                var readerUIDs = readerToDelete.Select(p => p.UID).ToList();

                List<Reader> notDeletedReaderSlaves = new List<Reader>();

                using (var cardFormatRepository = _repositoryFactory.CreateCardFormatRepository())
                {
                    if (slaveReaderList.Any())
                    {
                        List<Reader> slaveReadersWithMaster = new List<Reader>();

                        // Splits the slaves into those to delete outright and those whose master
                        // must be updated.
                        PrepareSlaveReadersToDelete(slaveReaderList, cardFormatRepository, notDeletedReaderSlaves, readerUIDs, slaveReadersWithMaster);

                        DeleteFreedSlaves(notDeletedReaderSlaves);

                        response = UpdateMasterReadersForDeletedSlave(slaveReadersWithMaster, response);
                    }

                    //preparing masters ...
                    if (masterReaderList.Any())
                    {
                        //..for deleting with slaves
                        var mastersIdsForDelete = PrepareMasterReadersToDelete(masterReaderList, readerUIDs, cardFormatRepository);

                        //..and slaves reader for update with cleared feild hasslavedReader 
                        agUIDs = agUIDs.Union(mastersIdsForDelete).Distinct().ToList();
                    }
                }

                // Slave readers are left out of this update. Example: deleting master 1 and slave
                // 3 updates only reader 1 here, while reader 3 goes out in the client cache update
                // below.
                var readerForUpdate = readerToDelete.Except(slaveReaderList).ToList();

                // The originals also get Modified status, so later code that reads readerForUpdate
                // sees it too.
                readerForUpdate.ForEach(e => e.UpdateStatus = (byte)UpdateStatusType.Modified);

                List<Reader> rdr = new List<Reader>();

                foreach (Reader reader in readerForUpdate)
                {
                    // The repository saves clones marked modified, not the instances held by the
                    // caller.
                    Reader r = reader.Clone();
                    r.UpdateStatus = (byte)UpdateStatusType.Modified;
                    r.MarkAsModified();
                    rdr.Add(r);
                }

                _repository.UpdateAll(rdr, true);

                if (slaveReaderList.Any())
                {
                    SendClientCacheUpdate(slaveReaderList, RefreshElementType.DeleteOnly);
                }

                SendRefreshToAlwaysMAG();

                // One reader with DontDownloadCardAfterJob empties the access group list for the
                // whole batch.
                if (readers.Any(p => p.DontDownloadCardAfterJob))
                {
                    agUIDs = new List<Guid>();
                }

                // Sends every input reader, not just readerToDelete, with the DELETE action and
                // the collected access group UIDs.
                SendUpdateToNM(readers, JobActionType.DELETE, false, string.Empty, string.Empty, default(BioEnums.BioReaderInitMode), agUIDs);
            }
            catch (Exception e)
            {
                _logger.Warn("Exception into DeleteReaders ", e);
                // The text handles any exception from the try block, whatever its cause.
                response.Add(new ErrorData
                    {
                        ErrorType = Collective.Services.ErrorType.Error,
                        Message = $"~~~Another workstation / screen prevent the server from creating the reader. Close this window without saving and try again."
                    }
                );
            }

            return response;
        }

        /// <summary>
        /// UIDs with no matching reader are skipped without error. The readers are sent as an
        /// UPDATE job with their security levels loaded.
        /// </summary>
        public void DownloadReaders(IEnumerable<Guid> readerUIDs)
        {
            List<Reader> readers = _repository.Query(p => readerUIDs.Contains(p.UID), Reader.SecurityLevel1Name, Reader.SecurityLevel2Name).ToList();
            SendUpdateToNM(readers, JobActionType.UPDATE, false);
        }

        #endregion Public Methods and Operators

        #region Private Methods

        private void SendRefreshToAlwaysMAG()
        {
            // Refreshes the single AnyTimeAnyWhere access group.
            SendRefreshEntities(new List<Guid> { AccessGroup.AnyTimeAnyWhere }, typeof(AccessGroup));
        }

        #endregion Private Methods
        /// <summary>
        /// Chooses the query by the element type string. An unknown type returns an empty list.
        /// </summary>
        public IEnumerable<Reader> GetReadersByElement(string elementType, Guid elementUID, Guid ownerSiteUID, bool excludeLift = false)
        {
            List<Reader> readers = new List<Reader>();
            if (elementType == AssemblyNameHelper.Controller)
            {
                readers = GetReadersForController(elementUID, ownerSiteUID, excludeLift);
            }
            else if (elementType == AssemblyNameHelper.Network)
            {
                readers = GetReadersForNetwork(elementUID, ownerSiteUID, excludeLift);
            }
            else if (elementType == AssemblyNameHelper.Site)
            {
                readers = GetReadersForSite(elementUID, ownerSiteUID, excludeLift);
            }
            return readers;
        }
    }
}
