/*
 * Prepares reader batches for saving and deleting, and handles master/slave reader pairs, where a
 * slave is the reader whose number is the master's plus two. Several validation helpers take a
 * batch and a shared ServiceResponse, append their errors to that response and return a filtered
 * list, so callers can chain them. The slave helpers copy a master's access group units onto its
 * slave, mirror the master's direction and areas onto a new slave, and delete freed slaves with a
 * client cache update. The read helpers collect reader UIDs from the owned-and-shared site readers
 * view, filtered by controller, network or site and optionally without lift controllers, and then
 * load the readers through GetReadersByUids. Repositories are created and disposed inside each
 * call.
 */
using RALNONO.Aspects.Pipeline.Events;
using RALNONO.Common.Caching.Services;
using RALNONO.Common.Collective.Enums;
using static RALNONO.Common.Collective.Enums.ReaderEnums;
using RALNONO.Common.Collective.Helpers;
using RALNONO.Common.Collective.Messages.CommandOutputs;
using RALNONO.Common.Collective.Messages.ServiceInputs;
using RALNONO.Common.Collective.Messages.ServiceOutputs;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Interfaces.PipeService;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Communications.HttpClient;
using RALNONO.Common.Communications.HttpClient.Models;
using RALNONO.Common.CommunicationsTables;
using RALNONO.Common.Dal;
using RALNONO.Common.Database.Repositories;
using RALNONO.Common.Entities;
using RALNONO.Common.Entities.DTO;
using Reader = RALNONO.Common.Entities.Reader;
using RALNONO.Common.Helpers;
using RALNONO.Common.CustomTypes;
using RALNONO.Common.Data.Services.Composition;
using RALNONO.Common.Tasks;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DalDB = RALNONO.Common.Dal.RALNONODatabaseFactory;

namespace RALNONO.Common.Data.Services.Services
{
    public partial class ReaderWebService : BaseWebService<Reader>, IReaderWebService
    {

        #region Private Methods

        /// <summary>
        /// For each master, finds the slave in slaveReaders whose number is two higher (master 5
        /// gives slave 7) and inserts a copy of every access group unit assigned to the master,
        /// re-pointed at the slave's UID. The weekly program, crisis level and personal program
        /// flag are copied, but the unit's own identity is not.
        /// </summary>
        private void AddAgUnitsForSlaveReaders(IEnumerable<Reader> masterReaders, IEnumerable<Reader> slaveReaders)
        {
            foreach (Reader masterReader in masterReaders)
            {
                // Slave reader number is defined as master's number increased by 2
                Reader slaveReader = slaveReaders.FirstOrDefault(p => p.Number == masterReader.Number + 2);
                // A master with no matching slave in the given list is only logged as a warning
                // and skipped; no error reaches the caller.
                if (slaveReader == null)
                {
                    _logger.WarnFormat("ILLEGAL MASTER WITHOUT SLAVE {0}",masterReader.Name);
                    continue;
                }

                List<AccessGroupUnit> aguSlaveList = new List<AccessGroupUnit>();
                using (IAccessGroupUnitRepository agur = _repositoryFactory.CreateAccessGroupUnitRepository())
                {
                    // The units are read by the master's UID before any copies exist, so the new
                    // slave units are never picked up as source rows.
                    List<AccessGroupUnit> assignedAgs = agur.Query(p => p.ReaderUID == masterReader.UID).ToList();
                    // Clone the assigned AGs to its slaves
                    assignedAgs.ForEach(p => aguSlaveList.Add(new AccessGroupUnit
                    {
                        IsPersonalWeeklyProgram = p.IsPersonalWeeklyProgram,
                        AccessGroupUID = p.AccessGroupUID,
                        WeeklyProgramUID = p.WeeklyProgramUID,
                        CrisisLevel = p.CrisisLevel,
                        ReaderUID = slaveReader.UID,
                    }));
                    // The insert runs once per master that has a slave, even when the master has
                    // no units and the list is empty, and it does not ask the repository to save.
                    agur.InsertAll(aguSlaveList, saveChanges: false);
                }
            }
        }

        /// <summary>
        /// Builds a DeleteResponse for the reader's type and UID and runs no checks of its own, so
        /// CanBeDeleted is whatever that constructor sets.
        /// </summary>
        private DeleteResponse CheckReaderToDelete(Reader reader)
        {
            DeleteResponse result = new DeleteResponse(typeof(Reader), reader.UID);
            return result;
        }

        /// <summary>
        /// Appends each deletable reader to the caller's entities list and merges the errors of the
        /// others into serviceResponse. Nothing is deleted here, and the input order is kept.
        /// </summary>
        private void CheckReadersForDelete(IEnumerable<Reader> readers, List<Reader> entities, ServiceResponse serviceResponse)
        {
            foreach (Reader reader in readers)
            {
                DeleteResponse response = CheckReaderToDelete(reader);
                if (response.CanBeDeleted)
                {
                    entities.Add(reader);
                }
                else
                {
                    serviceResponse.ErrorMessages.AddRange(response.ErrorMessages);
                }
            }
        }

        /// <summary>
        /// Returns true when at least one reader has a null, empty or whitespace-only name. It sets
        /// the response caption and adds a single error whose SenderUid is taken from the first
        /// reader in the sequence. When all names are filled, the response is left untouched.
        /// </summary>
        private bool IsAnyNameNotValid(IEnumerable<Reader> readers, ServiceResponse response)
        {
            if (readers.Any(p=>string.IsNullOrWhiteSpace(p.Name)))
            {
                response.CaptionFormatString = nameof(CommonResources.SavingReader);
                response.Add(new ErrorData
                {
                    SenderType = typeof(Reader).AssemblyQualifiedName,
                    Message = nameof(CommonResources.ReaderNameIsRequired),
                    SenderUid = readers.First().UID,
                });
                return true;
            }
            return false;
        }

        private IEnumerable<Reader> CheckReadersForName(IEnumerable<Reader> readers, ServiceResponse response)
        {
            List<Reader> result = new List<Reader>();
            // Loads the name, UID and owner site of every stored reader into memory once, so the
            // loop below makes no further queries. A reader counts as a duplicate only when a
            // stored reader in the same owner site has the same name but a different UID. A reader
            // that matches its own stored row therefore passes. Names are compared with ==, which
            // is ordinal and case-sensitive.
            List<Tuple<string, Guid, Guid>> readerNames = _repository.Query(r => true)
                .Select(r => new Tuple<string, Guid, Guid>(r.Name, r.UID, r.OwnerSiteUID)).ToList();
            foreach (Reader reader in readers)
            {
                if (readerNames.Any(t => t.Item1 == reader.Name && t.Item2 != reader.UID && t.Item3==reader.OwnerSiteUID))
                {
                    // The rejected reader is marked unchanged and left out of the result. Its name
                    // goes into ErrorParams for the message placeholder.
                    reader.MarkAsUnchanged();
                    response.ErrorMessages.Add(new ErrorData
                    {
                        Message = "_0_NameWasAlreadyDefinedAndWillNotBeSaved",
                        ErrorParams = new[] {reader.Name},
                        SenderType = typeof(Reader).AssemblyQualifiedName,
                        SenderUid = reader.UID,
                    });
                    
                }
                else
                {
                    result.Add(reader);
                }
            }

            return result;
        }

        /// <summary>
        /// Readers without HasSlavedReader pass unchecked. A reader with a slave passes only if its
        /// controller's default configuration has AllowSlave set. The result lists the passing
        /// readers without slaves first and then the accepted readers with slaves, each group in
        /// input order.
        /// </summary>
        private IEnumerable<Reader> CheckReadersForSlaveFeature(IEnumerable<Reader> readers, ServiceResponse response)
        {
            List<Reader> slaveReaders = new List<Reader>();
            List<Reader> otherReaders = new List<Reader>();
            foreach (Reader reader in readers)
            {
                if (reader.HasSlavedReader)
                {
                    slaveReaders.Add(reader);
                }
                else
                {
                    otherReaders.Add(reader);
                }
            }

            if (slaveReaders.Any())
            {
                // The controller repository is opened only when at least one reader has a slave.
                using (IControllersRepository controllerRepository = _repositoryFactory.CreateControllerRepository())
                {
                    foreach (Reader reader in slaveReaders)
                    {
                        // First() throws if no controller has the reader's ControllerUID, so every
                        // reader with a slave must reference an existing controller.
                        Controller controller = controllerRepository.Query(p => p.UID == reader.ControllerUID).First();
                        DefaultController defController = ControllerPurposeConfigurator.Instance.GetDefaultDataForController(controller);
                        if (defController.AllowSlave)
                        {
                            // All checks are passed
                            otherReaders.Add(reader);
                        }
                        else
                        {
                            response.Add(new ErrorData{ErrorType = ErrorType.Error,
                                Message = nameof(CommonResources.TheController_0_DoesNotSupportTheSlaveFeature_1_WillNotBeSaved),
                                ErrorParams = new[] {controller.Name, reader.Name},
                                SenderType = typeof (Reader).AssemblyQualifiedName,
                                SenderUid = reader.UID,
                            });
                        }
                    }
                }
            }
            return otherReaders;
        }

        /// <summary>
        /// Validates the readers for including only readers with valid slave names
        /// </summary>
        private IEnumerable<Reader> CheckReadersForSlaveName(IEnumerable<Reader> readers, ServiceResponse response)
        {
            List<Reader> result = new List<Reader>();
            // Loads the name, UID, number and controller of every stored reader once for the
            // comparisons in the loop.
            List<Tuple<string, Guid, int, Guid>> slaveNames = _repository.Query(r => true)
                .Select(r => new Tuple<string, Guid, int, Guid>(r.Name, r.UID, (int)r.Number, r.ControllerUID)).ToList();
            foreach (Reader reader in readers)
            {
                // A reader is rejected when it has a slave and a stored reader on the same
                // controller, numbered two higher, already carries the SlaveName. For example,
                // master number 3 with SlaveName "Door B" is rejected if reader 5 on that
                // controller is named "Door B". Readers without a slave never match.
                Tuple<string, Guid, int, Guid> error = slaveNames.FirstOrDefault(t => t.Item1 == reader.SlaveName
                    && reader.HasSlavedReader && t.Item3 == reader.Number + 2 && t.Item4 == reader.ControllerUID);
                if (error != null)
                {
                    // As in the name check, the rejected reader is marked unchanged. Its error
                    // text is built inline from the reader's name rather than taken from a
                    // resource key.
                    reader.MarkAsUnchanged();
                    response.ErrorMessages.Add(new ErrorData
                    {
                        Message = $"{reader.Name} Name was already defined, {reader.Name} will not be saved",
                        SenderType = typeof (Reader).AssemblyQualifiedName,
                        SenderUid = reader.UID,
                    });
                }
                else
                {
                    result.Add(reader);
                }
            }
            return result;
        }


        /// <summary>
        /// The output service is resolved from the service locator on each call. The second output,
        /// the first output and the motorized reader relay are passed to CheckOuputWP in that
        /// order, together with the shared readersWithError list and response.
        /// </summary>
        private IEnumerable<Reader> CheckRelayOutputsForWP(IEnumerable<Reader> readers, ServiceResponse response)
        {
            IOutputWebService outputWebService = MefServiceLocator.GetInstance<IOutputWebService>();
            List<Reader> readersWithError = new List<Reader>();
            foreach (Reader reader in readers)
            {
                CheckOuputWP(reader, readersWithError, response,reader.SecondOutputUID, outputWebService);
                CheckOuputWP(reader, readersWithError, response,reader.FirstOutputUID, outputWebService);
                CheckOuputWP(reader, readersWithError, response,reader.MotorizedReaderRelayUID, outputWebService);
            }

            // Except compares readers with the Reader type's equality and also returns distinct
            // elements. A reader given twice therefore appears once, and a reader recorded as
            // failing is removed however many times it was added.
            List<Reader> result = readers.ToList().Except(readersWithError).ToList();
            
            return result;
        }

        /// <summary>
        /// Unlike the other checks, this returns the slaves that fail IsUpdatePropertyAllowed
        /// against their stored originals, each with one error. Every updated slave must have an
        /// original with the same UID, because the lookup result is used without a null test.
        /// </summary>
        private IEnumerable<Reader> CheckSlavesReadersToUpdate(IEnumerable<Reader> updatedSlaves, IEnumerable<Reader> originalSlaves, ServiceResponse response)
        {
            List<Reader> result = new List<Reader>();
            foreach (Reader updatedSlave in updatedSlaves)
            {
                Reader originalSlave = originalSlaves.FirstOrDefault(p => p.UID == updatedSlave.UID);
                if (!originalSlave.IsUpdatePropertyAllowed(updatedSlave))
                {
                    response.Add(new ErrorData{ErrorType = ErrorType.Error,
                        ErrorParams = new[] {updatedSlave.Name},
                        SenderType = typeof (Reader).AssemblyQualifiedName,
                        SenderUid = updatedSlave.UID,
                        Message = nameof(CommonResources.ChangingThisParameterForANotAllowedForASlaveReaderAs_0_),
                    });
                    result.Add(updatedSlave);
                }
            }
            return result;
        }

        /// <summary>
        /// The access group unit repository is handed to Reader.CreateNewSlaveReader together with
        /// the master's SlaveName, and it is disposed once the slave exists. Then the direction and
        /// areas are mirrored from the master.
        /// </summary>
        private Reader CreateNewSlaveReader(Reader reader)
        {
            IAccessGroupUnitRepository agUnitRepository = _repositoryFactory.CreateAccessGroupUnitRepository();
            Reader result = reader.CreateNewSlaveReader(reader.SlaveName,agUnitRepository);
            agUnitRepository.Dispose();
            ManageSlaveEntranceFlag(reader, result);
            return result;
        }

        /// <summary>
        /// Entrance on the master becomes Exit on the slave and the reverse; any other direction
        /// value leaves the slave's setting as it was. The areas are always swapped, so a master
        /// going from area A to area B gets a slave going from B to A.
        /// </summary>
        private void ManageSlaveEntranceFlag(Reader reader, Reader slaveReader)
        {
            if (reader.EntranceExit == EntranceExitType.Entrance)
            {
                slaveReader.EntranceExit = EntranceExitType.Exit;
            }
            else if (reader.EntranceExit == EntranceExitType.Exit)
            {
                slaveReader.EntranceExit = EntranceExitType.Entrance;
            }
            slaveReader.FromAreaUID = reader.ToAreaUID;
            slaveReader.ToAreaUID = reader.FromAreaUID;
        }

        /// <summary>
        /// An empty list does nothing. Otherwise the freed slaves are deleted through the
        /// repository, and clients are sent a Deleted cache update for the same readers.
        /// </summary>
        private void DeleteFreedSlaves(List<Reader> freedSlavesToDelete)
        {
            if (freedSlavesToDelete.Any())
            {
                _repository.DeleteAll(freedSlavesToDelete, false);
                SendClientCacheUpdate(freedSlavesToDelete, RefreshElementType.Deleted, true);
            }
        }

        /// <summary>
        /// For each reader, its access group units are queried and deleted only if any exist. The
        /// reader is then set to the Updated status and marked modified, whether or not units were
        /// removed. The repository is disposed after the loop.
        /// </summary>
        private void DeleteUnitsForReaders(List<Reader> entities)
        {
            IAccessGroupUnitRepository agRepo = _repositoryFactory.CreateAccessGroupUnitRepository();
            foreach (Reader entity in entities)
            {
                List<AccessGroupUnit> agus = agRepo.Query(ag => ag.ReaderUID == entity.UID).ToList();
                if (agus.Any())
                {
                    agRepo.DeleteAll(agus, true);
                }

                entity.UpdateStatus = (int)ControllerUpdateStatus.Updated;
                entity.MarkAsModified();
            }
            agRepo.Dispose();
        }

        /// <summary>
        /// Blocks on the asynchronous lookup through .Result, then sets each reader's tree name and
        /// clears its Controller reference before returning the list.
        /// </summary>
        private List<Reader> GetReadersForController(Guid controllerUID, Guid ownerSiteUID, bool excludeLift = false)
        {
            List<Reader> readers = GetOwnedByAndSharedReadersForController(controllerUID, ownerSiteUID, excludeLift).Result;
            readers.ForEach(r =>
            {
                r.SetTreeName();
                r.Controller = null;
            });
            return readers;
        }

        /// <summary>
        /// Same as the controller variant but scoped to a network: it blocks on the lookup, sets
        /// the tree names and clears the Controller references.
        /// </summary>
        private List<Reader> GetReadersForNetwork(Guid networkUID, Guid ownerSiteUID, bool excludeLift = false)
        {
            List<Reader> readers = GetOwnedByAndSharedReadersForNetwork(networkUID, ownerSiteUID, excludeLift).Result;
            readers.ForEach(r =>
            {
                r.SetTreeName();
                r.Controller = null;
            });
            return readers;
        }

        /// <summary>
        /// The view query runs inside Task.Run. Rows are filtered by controller and by the viewing
        /// site (SiteUID), and lift controllers are dropped when excludeLift is true. The collected
        /// UIDs are then resolved to readers by GetReadersByUids on the same thread.
        /// </summary>
        private async Task<List<Reader>> GetOwnedByAndSharedReadersForController(Guid controllerUID, Guid ownerSiteUID, bool excludeLift = false)
        {
            List<Reader> readers = await Task.Run(() =>
            {
                RalnonoDatabaseContext db = DalDB.GetDB();
                List<Guid> readerUids;
                if (excludeLift)
                {
                    readerUids = db.View_SiteReaders_OwnedByAndShareds
                        .Where(p => p.ControllerUID == controllerUID && p.SiteUID == ownerSiteUID &&
                                    p.ControllerPurpose != (short)ControllerPurpose.LiftController)
                        .Select(p => p.ReaderUID).ToList();
                }
                else
                {
                    readerUids = db.View_SiteReaders_OwnedByAndShareds
                        .Where(p => p.ControllerUID == controllerUID && p.SiteUID == ownerSiteUID)
                        .Select(p => p.ReaderUID).ToList();
                }
                return GetReadersByUids(readerUids);
            });
            return readers;
        }

        /// <summary>
        /// Works like the controller variant, but matches the view's NetworkUID, so it returns the
        /// readers from every controller in the network that the site owns or shares.
        /// </summary>
        private async Task<List<Reader>> GetOwnedByAndSharedReadersForNetwork(Guid networkUID, Guid ownerSiteUID,
            bool excludeLift = false)
        {
            List<Reader> readers = await Task.Run(() =>
            {
                RalnonoDatabaseContext db = DalDB.GetDB();
                List<Guid> readerUids;
                if (excludeLift)
                {
                    readerUids = db.View_SiteReaders_OwnedByAndShareds
                        .Where(p => p.NetworkUID == networkUID && p.SiteUID == ownerSiteUID &&
                                    p.ControllerPurpose != (short)ControllerPurpose.LiftController)
                        .Select(p => p.ReaderUID).ToList();
                }
                else
                {
                    readerUids = db.View_SiteReaders_OwnedByAndShareds
                        .Where(p => p.NetworkUID == networkUID && p.SiteUID == ownerSiteUID)
                        .Select(p => p.ReaderUID).ToList();
                }
                return GetReadersByUids(readerUids);
            });
            return readers;
        }

        /// <summary>
        /// Here siteUID filters on the reader's owner site and ownerSiteUID filters on the viewing
        /// site, which is the reverse of what the parameter names suggest. The lift filter and the
        /// loading by UIDs work as in the other two lookups.
        /// </summary>
        private async Task<List<Reader>> GetOwnedByAndSharedReadersForSite(Guid siteUID, Guid ownerSiteUID,
            bool excludeLift = false)
        {
            List<Reader> readers = await Task.Run(() =>
            {
                RalnonoDatabaseContext db = DalDB.GetDB();
                List<Guid> readerUids;
                if (excludeLift)
                {
                    readerUids = db.View_SiteReaders_OwnedByAndShareds
                        .Where(p => p.SiteUID == ownerSiteUID
                                    && p.ReaderOwnerSiteUID == siteUID &&
                                    p.ControllerPurpose != (short)ControllerPurpose.LiftController)
                        .Select(p => p.ReaderUID).ToList();
                }
                else
                {
                    readerUids = db.View_SiteReaders_OwnedByAndShareds
                        .Where(p => p.SiteUID == ownerSiteUID && p.ReaderOwnerSiteUID == siteUID).Select(p => p.ReaderUID).ToList();
                }
                return GetReadersByUids(readerUids);
            });
            return readers;
        }

        #endregion
    }
}
