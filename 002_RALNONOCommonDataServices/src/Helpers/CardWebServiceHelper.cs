/*
 * Static helper behind the card web service that creates and checks card codes, runs cardholder
 * delete and card download work as background tasks, and pushes refresh and lock triggers to
 * connected clients. Repositories and triggers are created once in static fields and shared by
 * every call. Long operations follow one pattern: a task UID is created, jobs are registered under
 * it with JobResultRegistrator, and a subscription to the complete-task trigger filtered on that
 * UID is stored in a dictionary of disposables. When the task completes, a completion handler
 * releases that subscription, reports progress, refreshes clients and, for deletes, unlocks client
 * screens. AddLockOnSystemOperation is meant to be paired with ReleaseScreensAndSystemOperation,
 * which removes the system operation and sends the unlock trigger.
 */
using RALNONO.Common.Audit;
using RALNONO.Common.Collective;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes;
using RALNONO.Common.CustomTypes.TriggerData;
using RALNONO.Common.CustomTypes.TriggerData.Area;
using RALNONO.Common.Data.Services.Composition;
using RALNONO.Common.Data.Services.Managers;
using RALNONO.Common.Data.Services.Services;
using RALNONO.Common.Data.Services.Validators;
using RALNONO.Common.Entities;
using RALNONO.Common.Helpers;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Triggers;
using RALNONO.Common.Triggers.ToClient;
using RALNONO.Common.Utils;
using RALNONO.NetworksAgent.API.Configuration;
using RALNONO.NetworksAgent.API.DTO;
using RALNONO.NetworksAgent.API.DTO.Cards;
using log4net;
using RxTriggers.SignalR.Common;
using RxTriggers.SignalR.Common.Entities;
using RxTriggers.SignalR.Common.Triggers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using WcfHelper.Common;

namespace RALNONO.Common.Data.Services.Helpers
{
    public static class CardWebServiceHelper
    {
        #region Fields

        private static readonly ITrigger _completeTaskTrigger = TriggersCenter.GetTriggerByType(typeof(CompleteTaskTrigger));
        private static readonly ITrigger _lockCardTrigger = TriggersCenter.GetTriggerByType(typeof(CardLockTrigger));
        private static readonly DisposableDictionnary _disposables = new DisposableDictionnary();
        /// <summary>
        /// The logger is keyed on the CardWebService type, so messages from this helper appear
        /// under that service's logger name.
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(typeof(Services.CardWebService));
        /// <summary>
        /// Fired with lists of RefreshData so that clients reload or drop the listed entities.
        /// </summary>
        private static readonly ITrigger _refreshClientTrigger = TriggersCenter.GetTriggerByType(typeof(RefreshClientTrigger));
        /// <summary>
        /// One factory is shared by the static constructor and by every method that opens a
        /// short-lived repository in a using block.
        /// </summary>
        private static readonly IRepositoryFactory _repositoryFactory = new Dal.RepositoryFactory();
        /// <summary>
        /// Not readonly, unlike the other triggers, because it is assigned in the static
        /// constructor.
        /// </summary>
        private static ITrigger _cardholderAreaTrigger;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Runs once, before first use of the class, and creates the two long-lived repositories
        /// that all callers share.
        /// </summary>
        static CardWebServiceHelper()
        {
            CardholdersRepository = _repositoryFactory.CreateCardholdersRepository();
            CardsRepository = _repositoryFactory.CreateCardRepository();

            _cardholderAreaTrigger = TriggersCenter.GetTriggerByType(typeof(CardholderAreaTrigger));
        }
        #endregion Constructors

        #region Properties

        /// <summary>
        /// Setters are internal, so code in the same assembly can replace these repositories, which
        /// then affects every later call.
        /// </summary>
        internal static ICardholdersRepository CardholdersRepository { get; set; }
        internal static ICardsRepository CardsRepository { get; set; }
        /// <summary>
        /// Resolved through the service locator on every read, so each access performs a fresh
        /// proxy lookup.
        /// </summary>
        internal static IConfigurationJobs Proxy => RalnonoServiceLocator.GetProxy<IConfigurationJobs>("NM", true, true);

        #endregion Properties

        #region Methods

        /// <summary>
        /// Removes from the list every code that already exists for the given reader technology and
        /// adds one warning per existing card to the response. For example, with codes A, B, C
        /// where A and C exist, the result is [B], two warnings are added and the caption becomes
        /// "_0_ExistingCardsOrCardholders" with parameter "2".
        /// </summary>
        public static IEnumerable<string> CheckCardCodeList(IEnumerable<string> cardCodes, ReaderTechnology readerTechnology, ServiceResponse response)
        {
            // Working copy that loses existing codes, while the loop iterates the original
            // sequence, so removal never changes the collection being enumerated.
            var enumerable = cardCodes.ToList();
            var existingCardsCount = 0;
            foreach (string cardCode in cardCodes)
            {
                // One database query per code, matched on both the code and the technology byte;
                // the same code under another technology does not count as existing.
                var card = CardsRepository.Query(p => p.CardCode == cardCode && p.TechnologyType == (byte)readerTechnology).FirstOrDefault();
                if (card != null)
                {
                    enumerable.Remove(cardCode);
                    response.Add(new ErrorData
                    {
                        ErrorType = ErrorType.Warning,
                        SenderType = typeof(RALNONO.Common.Entities.Card).AssemblyQualifiedName,
                        SenderUid = card.UID,
                        Message = "CardCode_0_AlreadyExists",
                        ErrorParams = new[] { cardCode }
                    });

                    existingCardsCount += 1;
                }
            }

            // The caption is set only when at least one duplicate was found, and singular and
            // plural text are chosen by the count.
            if (existingCardsCount > 0)
            {
                if (existingCardsCount == 1)
                {
                    response.CaptionFormatString = "_0_ExistingCardOrCardholder";
                }
                else
                {
                    response.CaptionFormatString = "_0_ExistingCardsOrCardholders";
                }
                response.CaptionParameters = new[] { existingCardsCount.ToString() };
            }

            return enumerable;
        }

        /// <summary>
        /// Generates quantity consecutive codes from firstCardCode, drops any that already exist,
        /// inserts the remaining cards with status NotDefined, then audits them under the user's
        /// sites and records the count in the response.
        /// </summary>
        public static IEnumerable<Card> CreateCardList(string firstCardCode, int quantity, int position, ReaderTechnology technology, ReaderEnums.ReaderFunctionType readerFunc, Guid userUID, string userName, ServiceResponse response)
        {
            List<Card> newCards = new List<Card>();
            // The first position characters must parse as an int, otherwise int.Parse throws, and
            // position may not exceed the code length, otherwise Substring throws. Leading zeros
            // are lost here: "00001234AB" with position 8 gives 1234 and tail "AB".
            int cardCodeValue = int.Parse(firstCardCode.Substring(0, position));
            var cutEndString = firstCardCode.Substring(position);
            var cardCodes = new List<string>();
            // The width passed to CompleteAndArrangeCardCode is at least 8; a position of 10 gives
            // 10, while 3 or 8 gives 8.
            var max = position <= 8 ? 8 : position;
            for (int i = 0; i < quantity; i++)
            {
                // Only the numeric prefix is incremented, and the tail is kept: with 1234 and
                // "AB", the loop builds "1235AB", "1236AB" and so on before each is arranged to
                // width max.
                string cardCode = ControllerHelper.CompleteAndArrangeCardCode(string.Concat(cardCodeValue.ToString(), cutEndString), max);
                cardCodes.Add(cardCode);
                cardCodeValue++;
            }
            // Codes that already exist are removed here, so newCards may hold fewer than quantity
            // cards, and response.AffectedEntityNumber reflects only the cards actually inserted.
            cardCodes = CheckCardCodeList(cardCodes, technology, response).ToList();
            foreach (var cardCode in cardCodes)
            {
                // Maps the reader function enum back to its GUID key; First throws if the
                // dictionary holds no entry for readerFunc.
                var readerFunctionUid = ReaderFunction.GuidToReaderFunctionDictionary.First(v => v.Value == readerFunc).Key;

                Card card = new Card
                {
                    UID = Guid.NewGuid(),
                    TechnologyType = (byte)technology,
                    ReaderFunctionUID = readerFunctionUid,
                    Status = (byte)CardStatus.NotDefined,
                    CardCode = cardCode,
                };
                newCards.Add(card);
            }

            CardsRepository.InsertAll(newCards, true);

            // The first site of the user is the primary audit site and every other site is joined
            // into separator-terminated strings of UIDs and names.
            var sites = UserHelper.GetSiteUIDsForUserUid(userUID);
            string additionalSites = null;
            string additionalSitesNames = null;
            // With a single site both additional strings stay null; with sites S1, S2, S3 they
            // become "S2" plus separator, then "S3" plus separator.
            if (sites.Count() > 1)
            {
                sites.Skip(1).ForEach(s =>
                {
                    additionalSites += s + Constants.MultiSite.AdditionalSitesSeparator;
                    additionalSitesNames += UserHelper.GetSiteName(s) + Constants.MultiSite.AdditionalSitesSeparator;
                });
            }

            // Audit entries are labelled through GetCardName; sites.First() throws if the user has
            // no sites.
            AuditHelper.AuditCollectionForUser(newCards, GetCardName, AuditOperations.DownloadToController, userUID.ToString(), userName,
                sites.First(), UserHelper.GetSiteName(sites.First()), additionalSites, additionalSitesNames);
            response.AffectedEntityNumber = newCards.Count;

            return newCards;
        }

        public static string GetCardName(Card card)
        {
            return card.Name;
        }

        /// <summary>
        /// Host visits are checked for every cardholder; the two visitor checks run only when at
        /// least one cardholder is a visitor. The first failing validator stops the chain and its
        /// result is returned, and each validator receives the response.
        /// </summary>
        public static bool CheckVisitorRules(IEnumerable<Cardholder> cardholders, ServiceResponse response)
        {
            var checkResult = CardholderWebServiceValidator.CheckVisitsForHostCardholders(cardholders, response);
            if (!checkResult)
            {
                return false;
            }
            if (!cardholders.Any(p => p.CardholderTypeUID == CardholderType.Visitor))
            {
                return true;
            }

            checkResult = CardholderWebServiceValidator.CheckVisitsVisitorsCardholdersVisitNotStarted(cardholders, response);
            if (!checkResult)
            {
                return false;
            }

            checkResult = CardholderWebServiceValidator.CheckVisitThatNotCompleted(cardholders, response);
            return checkResult;
        }

        /// <summary>
        /// Loads all visit-visitor links for the given cardholders, marks each as deleted and
        /// removes them in one DeleteAll call inside a repository that is disposed at the end.
        /// </summary>
        public static void DeleteVisitsFromCardholders(IEnumerable<Cardholder> cardholders)
        {
            var uids = cardholders.Select(p => p.UID).ToList();
            using (var visitRepository1 = _repositoryFactory.CreateVisit_VisitorRepository())
            {
                var visits_Visitors = visitRepository1.Query(p => uids.Contains(p.CardholderUID)).ToList();
                visits_Visitors.ForEach(p => p.MarkAsDeleted());
                visitRepository1.DeleteAll(visits_Visitors, false);
            }
        }

        /// <summary>
        /// Reports all distinct cardholder UIDs as located in the unlocated area at the current
        /// local time.
        /// </summary>
        public static void SendTriggerForCardholders(List<Cardholder> cardholders)
        {
            var uids = cardholders.Select(p => p.UID).Distinct().ToList();
            _cardholderAreaTrigger.Fire(new TriggerData
            {
                Data = new CardholderAreaTriggerData(Area.UnlocatedUID, uids, DateTime.Now, string.Empty, false)
            });

            // The trigger is fired even for an empty list, but the area counter timer is started
            // only when there is at least one cardholder.
            if (cardholders.Any())
            {
                AreaCounterManager.Instance.ActivateTimerForCount();
            }
        }

        /// <summary>
        /// Returns the cardholders that are not linked to a user account and adds one warning for
        /// those that are: for one linked cardholder it names that cardholder, and for several it
        /// gives their count. The delete or archive wording is chosen by isDeletingPermanently.
        /// </summary>
        private static IEnumerable<Cardholder> CheckIfDeleteIsAllowedOnCardholders(IEnumerable<Cardholder> cardholders, ServiceResponse response, bool isDeletingPermanently)
        {
            var deletedCardholders = new List<Cardholder>();
            var cardholderUIDs = cardholders.Select(p => p.UID);
            List<Guid> uidsFromUsers;
            using (var userRepository = _repositoryFactory.CreateUserRepository())
            {
                // Collects the cardholder UIDs referenced by users; an empty result means every
                // cardholder may be deleted.
                uidsFromUsers = userRepository.Query(p => cardholderUIDs.Contains(p.CardholderUID))
                    .Select(q => q.CardholderUID).ToList();
            }

            if (uidsFromUsers.Any())
            {
                // The warning is attached to the first linked cardholder, whichever is first in
                // the query result.
                var firstUserCardholder = cardholders.First(p => p.UID == uidsFromUsers.First());
                if (uidsFromUsers.Count > 1)
                {
                    var message = isDeletingPermanently ? "CannotDelete_0_CardholdersThatDefinedAsUsers" : "CannotArchive_0_CardholdersThatDefinedAsUsers";
                    response.Add(new ErrorData
                    {
                        Message = message,
                        ErrorType = ErrorType.Warning,
                        ErrorParams = new[] { uidsFromUsers.Count.ToString() },
                        SenderType = typeof(SecurityGroup).AssemblyQualifiedName,
                        SenderUid = firstUserCardholder.UID
                    });
                }
                else
                {
                    var message = isDeletingPermanently ? "CannotDelete_0_BecauseItsDefinedAsAnUser" : "CannotArchive_0_BecauseItsDefinedAsAnUser";
                    response.Add(new ErrorData
                    {
                        Message = message,
                        ErrorType = ErrorType.Warning,
                        ErrorParams = new[] { firstUserCardholder.Name },
                        SenderType = typeof(SecurityGroup).AssemblyQualifiedName,
                        SenderUid = firstUserCardholder.UID
                    });
                }
            }

            // Cardholders linked to users are taken out of the input, and the remaining ones are
            // what the method returns.
            var cardholderToDelete = cardholders.Where(p => uidsFromUsers.Contains(p.UID)).ToList();
            deletedCardholders = cardholders.Except(cardholderToDelete).ToList();
            return deletedCardholders;
        }

        /// <summary>
        /// Subscribes CompleteDeleteCardholders to the completion of this one task and stores the
        /// subscription under the task UID; CompleteDeleteCardholders later releases it through the
        /// same key.
        /// </summary>
        public static void ConnectDeleteTaskToCompletion(Guid taskUID)
        {
            var subscription = _completeTaskTrigger.Where(p => (p.Data as CompleteTaskTriggerData).TaskUID == taskUID).Subscribe(z => CompleteDeleteCardholders(z.Data as CompleteTaskTriggerData));
            _disposables.Add(taskUID, subscription);
        }

        /// <summary>
        /// Produces the same code sequence as CreateCardList without checking or saving anything.
        /// For example, "0012AB" with position 4 and quantity 2 builds "12AB" and "13AB" before
        /// each is arranged to width 8.
        /// </summary>
        public static IEnumerable<string> GetCardCodeGroup(string firstCardCode, int quantity, int position)
        {
            int firstCardCodeAsInt = int.Parse(firstCardCode.Substring(0, position));
            var cutEndString = firstCardCode.Substring(position);
            var cardCodes = new List<string>();
            var max = position >= 8 ? position : 8;
            for (int i = 0; i < quantity; i++)
            {
                string cardCode = ControllerHelper.CompleteAndArrangeCardCode(firstCardCodeAsInt.ToString() + cutEndString, max);
                cardCodes.Add(cardCode);
                firstCardCodeAsInt++;
            }
            return cardCodes;
        }

        /// <summary>
        /// Sends cache or delete refreshes for at most the first 50 entities and leaves out clients
        /// matched by workstationName. Nothing is sent for an empty sequence.
        /// </summary>
        public static void SendClientCacheUpdate(IEnumerable<IEntity> entities, RefreshElementType refreshType = RefreshElementType.Cache, string workstationName = "")
        {
            var data = new List<RefreshData>();
            if (!entities.Any())
            {
                return;
            }
            var entityAny = entities.First();
            // Only the first entity's type is tested; if it is a cardholder or card and a card
            // group operation is running, the whole refresh is dropped.
            if (entityAny is Cardholder || entityAny is Card)
            {
                var systemService = MefServiceLocator.GetInstance<ISystemWebService>();
                WaitingOperationType operation = systemService.IsSystemOperationRunning();
                if (operation == WaitingOperationType.CardGroup)
                {
                    _logger.Debug(@"--DISCARDING REFRESH - Card Group Operation!! ---");
                    return;
                }
            }

            // Entities past the 50th receive no refresh from this call.
            var refreshEntities = entities.Take(50).ToList();
            foreach (var item in refreshEntities)
            {
                var refreshData = new RefreshData
                {
                    SenderType = item.GetType().AssemblyQualifiedName,
                    SenderUid = item.GetUID(),
                    RefreshType = refreshType,
                    AutomaticRefresh = true
                };
                data.Add(refreshData);
            }

            _refreshClientTrigger.Fire(new TriggerData
            {
                Data = data,
                ExcludeClientsRaw = workstationName
            });
        }

        /// <summary>
        /// Unlike SendClientCacheUpdate, this sends every entity, skips the card group check and
        /// excludes no client.
        /// </summary>
        public static void SendClientCacheUpdateList(IEnumerable<IEntity> entities, RefreshElementType refreshType = RefreshElementType.Cache)
        {
            var data = new List<RefreshData>();
            foreach (var item in entities)
            {
                var refreshData = new RefreshData
                {
                    SenderType = item.GetType().AssemblyQualifiedName,
                    SenderUid = item.GetUID(),
                    RefreshType = refreshType,
                    AutomaticRefresh = true
                };

                data.Add(refreshData);
            }

            _refreshClientTrigger.Fire(new TriggerData
            {
                Data = data
            });
        }

        /// <summary>
        /// Splits the cardholders into chunks of Constants.MaximumCardGroupForWebService and queues
        /// one DeleteCardholdersJob per chunk under the same task, each depending on dependJobUID.
        /// RefreshCardsAfterDelete is registered as the task's special complete function first.
        /// </summary>
        private static void SendDeleteCardholderJobByChunks(Guid taskUID, IEnumerable<Cardholder> entities, Guid dependJobUID, bool removeCardholders)
        {
            var entityList = entities.ToList();

            var count = entities.Count();
            var serviceResponse = new ServiceResponse();
            JobResultRegistrator<CompleteTaskTriggerData, CompleteTaskTrigger>.SetSpecialCompleteFunction(taskUID, RefreshCardsAfterDelete);

            var chunkSize = Constants.MaximumCardGroupForWebService;

            // Ceiling division: with a chunk size of 100, 250 cardholders give (250 + 99) / 100 =
            // 3 chunks.
            var numberOfExecution = (count + chunkSize - 1) / chunkSize;

            var chunkList = new System.Collections.Concurrent.ConcurrentDictionary<int, List<Cardholder>>();

            for (int i = 0; i < numberOfExecution; i++)
            {
                // The last chunk takes only what remains; for the 250 example the ranges are 0 to
                // 99, 100 to 199 and 200 to 249.
                var leftToAdd = count - (i * chunkSize);
                var sizeToTake = leftToAdd < chunkSize ? leftToAdd : chunkSize;
                var listToEnqueue = entityList.GetRange(i * chunkSize, sizeToTake);

                chunkList.TryAdd(i, listToEnqueue);
            }

            // Chunks are read back in index order, so jobs are queued in the original cardholder
            // order.
            for (int i = 0; i < numberOfExecution; i++)
            {
                bool sucess = chunkList.TryGetValue(i, out List<Cardholder> cardholderToSend);
                if (sucess)
                {
                    var jobUID = Guid.NewGuid();
                    // Each chunk job is registered under the task before it is processed, so the
                    // task counts it among its jobs.
                    JobResultRegistrator<CompleteTaskTriggerData, CompleteTaskTrigger>.AddTaskJob(taskUID, jobUID, string.Empty);
                    var delCards = new DeleteCardholdersJob
                    {
                        JobUID = jobUID,
                        Cardholders = cardholderToSend,
                        DependOn = dependJobUID,
                        RemoveCardholders = removeCardholders
                    };
                    WebServiceHelper.ProcessJobWithoutTask(delCards);
                }
                else
                {
                    _logger.Error("Unable to send Job from the Chunk List");
                }
            }
        }


        /// <summary>
        /// Sends a one-element list holding a newly created Card to every client.
        /// </summary>
        private static void RefreshCardsAfterDelete()
        {
            var cardsTemplate = new List<Card> { new Card(Guid.NewGuid()) };
            WebServiceHelper.SendUpdateToAllClients(cardsTemplate);
        }

        /// <summary>
        /// Handles completion of a delete task: releases its subscription, reports how many
        /// distinct cards were deleted from controllers, sends delete refreshes and always ends by
        /// unlocking screens, including after an exception.
        /// </summary>
        private static void CompleteDeleteCardholders(CompleteTaskTriggerData completeTaskTriggerData)
        {
            _logger.Debug("Entering CompleteDeleteCardholders");

            Guid taskUID;
            try
            {
                taskUID = completeTaskTriggerData.TaskUID;
            }
            catch (Exception ex)
            {
                // Without a task UID the system operation cannot be removed, so only the screens
                // are released.
                _logger.Error(ex);
                ReleaseScreens();
                return;
            }
            try
            {
                // Only results produced by a delete-card job are counted; Cast throws if any
                // result is not a DeleteCardholderJobResult, and that case goes to the catch
                // below.
                var jobResults = completeTaskTriggerData.Results.Cast<DeleteCardholderJobResult>().Where(p => p.FromDeleteCardJob).ToList();
                var cardUIDs = jobResults.SelectMany(p => p.JobEntries).Distinct().ToList();
                var CardCount = cardUIDs.Count();
                _disposables.Release(taskUID);
                ActionTaskManager.SendMessageTask(taskUID, new TranslatableData("Deleting_0_CardsFromControllers", new[] { CardCount.ToString() }),
                    SystemTaskProgressType.ProgressReport);

                if (CardCount > 0)
                {
                    var cardholdercardUIDs = jobResults.SelectMany(p => p.CardholderUIDs);
                    // More than 10 deleted cards sends a single delete refresh per type, holding
                    // only the first card UID and the first cardholder UID; 10 or fewer sends
                    // every UID.
                    if (CardCount > 10)
                    {
                        WebServiceHelper.SendRefreshEntities(new List<Guid> { cardUIDs.First() }, typeof(Card),
                            RefreshElementType.Delete);
                        WebServiceHelper.SendRefreshEntities(new List<Guid> { cardholdercardUIDs.First() }, typeof(Cardholder), RefreshElementType.Delete);
                    }
                    else
                    {
                        WebServiceHelper.SendRefreshEntities(cardUIDs, typeof(Card), RefreshElementType.Delete, string.Empty, false);
                        WebServiceHelper.SendRefreshEntities(cardholdercardUIDs.ToList(), typeof(Cardholder), RefreshElementType.Delete, string.Empty, false);
                    }
                }

                ReleaseScreensAndSystemOperation(taskUID);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                ReleaseScreensAndSystemOperation(taskUID);
            }
        }

        /// <summary>
        /// Registers a cardholder system operation under the task and tells clients to lock their
        /// card screens; ReleaseScreensAndSystemOperation undoes both.
        /// </summary>
        public static void AddLockOnSystemOperation(Guid taskUID)
        {
            var systemService = MefServiceLocator.GetInstance<ISystemWebService>();
            systemService.AddSystemOperation(typeof(Cardholder), taskUID);
            _lockCardTrigger.Fire(new TriggerData
            {
                Data = new LockData
                {
                    Lock = true
                }
            });
        }

        public static void UnlockCardGroupOperation()
        {
            var systemService = MefServiceLocator.GetInstance<ISystemWebService>();
            systemService.UnlockCardGroupOperation();
        }

        /// <summary>
        /// Removes both the Cardholder and SecurityGroup system operations for the task before
        /// sending the unlock trigger.
        /// </summary>
        public static void ReleaseScreensAndSystemOperation(Guid taskUID)
        {
            var systemService = MefServiceLocator.GetInstance<ISystemWebService>();
            systemService.RemoveSystemOperation(typeof(Cardholder), taskUID);
            systemService.RemoveSystemOperation(typeof(SecurityGroup), taskUID);
            ReleaseScreens();
        }

        [Measure]
        private static void ReleaseScreens()
        {
            _logger.Debug("Release Screens - Send Trigger");
            // Waits 200 ms on the calling thread before sending the unlock trigger.
            System.Threading.Thread.Sleep(200);
            _lockCardTrigger.Fire(new TriggerData
            {
                Data = new LockData
                {
                    Lock = false
                }
            });
        }

        /// <summary>
        /// Gathers the distinct entry UIDs from all job results and loads those cardholders
        /// together with the navigation named by Cardholder.CardsName.
        /// </summary>
        public static IEnumerable<Cardholder> RetrieveCardholdersFromTaskTriggerData(CompleteTaskTriggerData data)
        {
            var uids = data.Results.SelectMany(p => p.JobEntries).Distinct().ToList();
            var cardholders = CardholdersRepository.Query(p => uids.Contains(p.UID), Cardholder.CardsName).ToList();
            return cardholders;
        }

        /// <summary>
        /// Picks out the entities whose UID appears as the sender of any error in the response and
        /// refreshes only those on clients.
        /// </summary>
        public static void SendDiscardErrorEntities(IEnumerable<IEntity> entities, ServiceResponse response, bool delete = false)
        {
            var entityList = entities.ToList();

            var errorUIDs = response.ErrorMessages.Select(p => p.SenderUid).ToList();

            var discardedEntities = entityList.Where(p => errorUIDs.Contains(p.GetUID())).ToList();

            SendDiscardErrorEntities(discardedEntities, delete);
        }

        /// <summary>
        /// Goes through SendClientCacheUpdate, so the 50-entity limit and the card group
        /// suppression apply here too; delete switches the refresh type from Cache to Delete.
        /// </summary>
        public static void SendDiscardErrorEntities(IEnumerable<IEntity> discardedEntities, bool delete = false, bool logErrors = false)
        {
            if (logErrors)
            {
                _logger.ErrorFormat("Discarding {0} entities: {1}", discardedEntities.Count(), string.Join(", ", discardedEntities.Select(p => p.GetUID())));
            }
            var refreshType = RefreshElementType.Cache;
            if (delete)
            {
                refreshType = RefreshElementType.Delete;
            }

            SendClientCacheUpdate(discardedEntities, refreshType);
        }

        /// <summary>
        /// Reloads each cardholder's cards from the given repository, keeps only cardholders that
        /// have a security group, and starts one task per card status group. The group is chosen
        /// only by the status of the first card: Activated, Deactivated, Lost or Stolen.
        /// </summary>
        [Measure]
        public static void SendUpdateCardholderMessageToNM(IEnumerable<Cardholder> entities, ICardsRepository cardRepository, Guid jobUID = new Guid())
        {
            Cardholder[] entitiesArr = entities as Cardholder[] ?? entities.ToArray();
            // Check if there are cardholders in entities list
            if (!entitiesArr.Any())
            {
                return;
            }

            var cardholdersToSend = new List<Cardholder>();
            // For each cardholders, store the cards and check for security groups
            foreach (var cardholder in entitiesArr.ToList())
            {
                // Clears the cards already on the cardholder so that only cards currently stored
                // for it are sent.
                cardholder.Cards.Clear();
                foreach (Card crd in cardRepository.Query(c => c.CardholderUID == cardholder.UID))
                {
                    cardholder.Cards.Add(crd);
                }

                if (cardholder.SecurityGroupUID != null)
                {
                    cardholdersToSend.Add(cardholder);
                }
                else
                {
                    _logger.WarnFormat("Cardhodler <{0}> has no Security group", cardholder.Name);
                }
            }

            // Logging for compare Entities with Only CardHolders with Security groups
            if (cardholdersToSend.Count() != entitiesArr.Count())
            {
                _logger.InfoFormat("Only {0}/{1} cardholders will be send to NM (Security Group = null)",
                    cardholdersToSend.Count(),
                    entitiesArr.Count());
            }

            // Check if there are cardholders left after security group verification
            if (!cardholdersToSend.Any())
            {
                return;
            }

            // cas 1 car activate = repass en courant
            var cardholdersToSendFiltered = cardholdersToSend.Where(c => (c.Cards != null && c.Cards.Any() && c.Cards.First().Status == (int)CardStatus.Activated));
            if (cardholdersToSendFiltered.Any())
            {
                GenerateTaskAndJob(cardholdersToSendFiltered.ToList(), ActionTaskType.BodyDownload, jobUID);
                // The client cache refresh is sent only in the activated case, and it covers every
                // cardholder that has a security group, not just the activated ones.
                SendClientCacheUpdate(cardholdersToSend);
            }

            // cas 2 car deactivate = unpass
            cardholdersToSendFiltered = cardholdersToSend.Where(c => (c.Cards != null && c.Cards.Any() && c.Cards.First().Status == (int)CardStatus.Deactivated));
            if (cardholdersToSendFiltered.Any())
            {
                GenerateTaskAndJob(cardholdersToSendFiltered.ToList(), ActionTaskType.BodyUnpass, jobUID);
            }

            // cas 3 car lost = lost
            cardholdersToSendFiltered = cardholdersToSend.Where(c => (c.Cards != null && c.Cards.Any() && c.Cards.First().Status == (int)CardStatus.Lost));
            if (cardholdersToSendFiltered.Any())
            {
                GenerateTaskAndJob(cardholdersToSendFiltered.ToList(), ActionTaskType.BodyLost, jobUID);
            }

            // cas 4 car stolen = stolen
            cardholdersToSendFiltered = cardholdersToSend.Where(c => (c.Cards != null && c.Cards.Any() && c.Cards.First().Status == (int)CardStatus.Stolen));
            if (cardholdersToSendFiltered.Any())
            {
                GenerateTaskAndJob(cardholdersToSendFiltered.ToList(), ActionTaskType.BodyStolen, jobUID);
            }
        }

        /// <summary>
        /// Finds the controllers connected to the given MAGs through the security group repository,
        /// then asks a new fullness analyzer for their statuses.
        /// </summary>
        public static IEnumerable<ControllerTableAnalysis> GetControllerCapacityFromMags(IEnumerable<Guid> mags)
        {
            List<Guid> controllerUIDs;
            using (var securityGroupRepository = _repositoryFactory.CreateSecurityGroupRepository())
            {
                controllerUIDs = securityGroupRepository.GetControllerUIDsConnectedToMags(mags).ToList();
            }

            var analysher = new ControllerFullnessAnalyzer(new Dal.RepositoryFactory());

            var statuses = analysher.GetControllerStatusesAndUpdateDatabaseIfNeeded(controllerUIDs);

            return statuses;
        }

        /// <summary>
        /// Same analysis as GetControllerCapacityFromMags, but for controller UIDs the caller
        /// already has.
        /// </summary>
        public static IEnumerable<ControllerTableAnalysis> GetControllerStatuses(IEnumerable<Guid> controllerUIDs)
        {
            var analysher = new ControllerFullnessAnalyzer(new Dal.RepositoryFactory());

            var statuses = analysher.GetControllerStatusesAndUpdateDatabaseIfNeeded(controllerUIDs);

            return statuses;
        }

        /// <summary>
        /// A controller counts as full when CanAddCards(numberOfCards) is false; the full ones are
        /// returned through the out parameter and described in the response.
        /// </summary>
        public static void AnalyzeStatusBeforeAddingCardsToControllers(IEnumerable<ControllerTableAnalysis> statuses,
            int numberOfCards, ref ServiceResponse response, out List<ControllerTableAnalysis> fullControllerStatuses)
        {
            fullControllerStatuses = statuses.Where(p => !p.CanAddCards(numberOfCards)).ToList();

            // Every full controller is mapped to the same numberOfCards; a controller UID repeated
            // in statuses would make ToDictionary throw.
            var addingCardDic = fullControllerStatuses.ToDictionary(
                controllerTableAnalysis =>
                    controllerTableAnalysis.ControllerUID,
                controllerTableAnalysis => numberOfCards);

            ManageMessagesForFullStatuses(fullControllerStatuses, addingCardDic, ref response);
        }

        /// <summary>
        /// Adds a single error built from the first full controller, and its count decides between
        /// the single and multiple controller messages.
        /// </summary>
        private static void ManageMessagesForFullStatuses(IEnumerable<ControllerTableAnalysis> fullControllerStatuses,
            Dictionary<Guid, int> addingCardDic, ref ServiceResponse response)
        {
            if (fullControllerStatuses.Any())
            {
                response.CaptionFormatString = "WarningControllerCapacityLimitation";
                string message;

                // Parameters 0 to 3 come from the first controller; parameter 4 is filled only
                // when several controllers are full. For example, one controller "C1" holding 990
                // of 1000 cards with 20 to add gives "C1", "990", "1000", "20" and a null fifth
                // entry.
                var parameter = new string[5];
                var firstStatus = fullControllerStatuses.First();
                var addingCardNumber = addingCardDic[firstStatus.ControllerUID];

                parameter[0] = firstStatus.ControllerName;
                parameter[1] = firstStatus.TotalNumberOfCards.ToString();
                parameter[2] = firstStatus.MaximumCapacity.ToString();
                parameter[3] = addingCardNumber.ToString();
                if (fullControllerStatuses.Count() == 1)
                {
                    message = "TheController_0_IsTooFull_1_3_2_ToCompleteThisOperationChooseAnotherMAGDeleteSomeCardsOrUpgradeYourPhysicalController";
                }
                else
                {
                    message =
                        "TheOperationIsCanceledDueTo_4_ControllerCapacityLimitationEg_0_1_3_2_ChooseAnotherMAGDeleteSomeCardsOrUpgradeYourPhysicalControllers";
                    parameter[4] = fullControllerStatuses.Count().ToString();
                }
                response.ErrorMessages.Add(new ErrorData
                {
                    Message = message,
                    ErrorParams = parameter,
                    SenderType = AssemblyNameHelper.Controller,
                    SenderUid = firstStatus.ControllerUID
                });
            }
        }

        /// <summary>
        /// Starts an action task for one status group, subscribes CompleteDownloadingCards to that
        /// task's completion, and queues a build cardholder job wrapped in a list job that depends
        /// on jobUID.
        /// </summary>
        private static void GenerateTaskAndJob(IEnumerable<Cardholder> cardholderToSend, ActionTaskType taskType, Guid jobUID)
        {
            Guid taskUID = Guid.NewGuid();
            Guid cardholderJobID = Guid.NewGuid();
            // The card code shown with the task is taken from the first cardholder's first card,
            // or null when that cardholder has no cards.
            var cardsHolders = cardholderToSend.First().Cards;
            var cardCode = cardsHolders.Count > 0 ? cardsHolders.First().CardCode : null;

            // Launch task
            ActionTaskManager.SendNewAction(taskUID, cardholderToSend, taskType,
                addParameter1: cardCode);

            // Complete job
            JobResultRegistrator<CompleteTaskTriggerData, CompleteTaskTrigger>.AddTaskJob(taskUID, cardholderJobID, string.Empty);
            // The subscription is stored under the new task UID and released by
            // CompleteDownloadingCards when the task completes.
            var subscriptionCardholder =
                _completeTaskTrigger.Where(
                    p => (p.Data as CompleteTaskTriggerData).TaskUID == taskUID)
                    .Subscribe(
                        z =>
                            CompleteDownloadingCards(taskType, cardCode, z.Data as CompleteTaskTriggerData));
            _disposables.Add(taskUID, subscriptionCardholder);

            var buildCardholderJob = new BuildCardholderJob
            {
                Cardholders = cardholderToSend,
                DependOn = jobUID,
                Info = string.Format("CardWebServiceHelper task={0}", taskType)
            };
            // All four task types sent by SendUpdateCardholderMessageToNM set DeleteLowTable.
            if (taskType == ActionTaskType.BodyUnpass || taskType == ActionTaskType.BodyLost || taskType == ActionTaskType.BodyStolen
                || taskType == ActionTaskType.BodyDownload)
            {
                buildCardholderJob.DeleteLowTable = true;
            }
            var buildListCardholderJobX = new BuildListCardholderJob
            {
                BuildCardholderJobs = new List<BuildCardholderJob> { buildCardholderJob },
                CheckAnyController = true,
                JobUID = cardholderJobID
            };
            WebServiceHelper.ProcessJobWithoutTask(buildListCardholderJobX);
        }

        /// <summary>
        /// Releases the task's subscription, reloads the cardholders named in the results, marks
        /// the task step as End with the same card code, and pushes their cards to all clients;
        /// exceptions are only logged.
        /// </summary>
        private static void CompleteDownloadingCards(ActionTaskType taskType, string addParam1, CompleteTaskTriggerData completeTaskTriggerData)
        {
            try
            {
                _logger.Debug("Entering CompleteDownloadingCards");

                var taskUID = completeTaskTriggerData.TaskUID;
                _disposables.Release(taskUID);
                var cardholders = RetrieveCardholdersFromTaskTriggerData(completeTaskTriggerData).ToArray();
                ActionTaskManager.SendNewAction(taskUID, cardholders, taskType, ActionTypeStep.End, addParameter1: addParam1);

                var cards = cardholders.SelectMany(p => p.Cards).ToList();
                WebServiceHelper.SendUpdateToAllClients(cards, forceCacheSend: true);
            }
            catch (Exception ex)
            {
                _logger.Error("CompleteDownloadingCards", ex);
            }
        }

        /// <summary>
        /// Sends a refresh for one card UID to all clients, by default as a cache refresh.
        /// </summary>
        public static void RefreshCardDataToClient(Guid uid, RefreshElementType elementType = RefreshElementType.Cache)
        {
            RefreshData refreshData = new RefreshData
            {
                AutomaticRefresh = true,
                RefreshType = elementType,
                SenderUid = uid,
                SenderType = typeof(Card).AssemblyQualifiedName,
            };
            _refreshClientTrigger.Fire(new TriggerData
            {
                Data = new List<RefreshData> { refreshData }
            });
        }

        #endregion Methods
    }
}
