/*
 * Exposes cardholder, card, badge-template and area queries for a service exported under
 * ICardholderWebService, plus checks that return ServiceResponse errors before badge and
 * badge-group operations run. Repositories are created once in the constructor and shared by the
 * methods, while areas, controllers and templates use short-lived repositories or contexts
 * disposed per call. Redownloading splits cardholder UIDs into pages of 500, updates a lone
 * cardholder directly, and for larger pages registers a completion subscription keyed by a new
 * task UID before sending the action and the job. Validity checks flip cardholders between Valid
 * and Invalid by their start and end dates, running the Invalid pass before the Valid pass.
 */
using System;
using static RALNONO.Common.Collective.Enums.CardEnums;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Reactive.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Threading.Tasks;
using RALNONO.Common.Collective;
using static RALNONO.Common.Collective.Constants;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Helpers;
using RALNONO.Common.Collective.OptionClasses;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Collective.WebServices;
using RALNONO.Common.CustomTypes.TriggerData;
using RALNONO.Common.Data.Services.Composition;
using RALNONO.Common.Data.Services.EntityProxies;
using RALNONO.Common.Data.Services.Managers;
using RALNONO.Common.Data.Services.OperationServices.Cardholders;
using RALNONO.Common.Entities;
using RALNONO.Common.Entities.DTO;
using RALNONO.Common.Entities.Filter;
using RALNONO.Common.Entities.Helpers;
using RALNONO.Common.Entities.PseudoEntities;
using RALNONO.Common.Entities.Templates;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Interfaces.WebServices.Biometrics;
using RALNONO.Common.Triggers;
using RALNONO.NetworksAgent.API.Entities;
using RALNONO.NetworksAgent.API.Entities.Jobs;
using RALNONO.NetworksAgent.API.Entities.Jobs.Cardholders;
using RALNONO.NetworksAgent.API.Interfaces;
using AutoMapper;
using log4net;
using LogicNP.CryptoLicensing;
using RxTriggers.SignalR.Common;
using RxTriggers.SignalR.Common.Entities;
using RxTriggers.SignalR.Common.Triggers;
using RxTriggers.SignalR.Common.Triggers.EventTriggers;
using WcfHelper.Common;
using Area = RALNONO.Common.Entities.Area;

namespace RALNONO.Common.Data.Services.Services
{
    [Export(typeof(ICardholderWebService))]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public partial class CardholderWebService : BaseWebService<Cardholder>, ICardholderWebService
    {
        public ICardholdersRepository CardholdersRepository { get; set; }

        public ICardsRepository CardsRepository { get; set; }

        /// <summary>
        /// Resolved through the service locator on every access rather than cached in a field.
        /// </summary>
        protected IApbManagerService ApbProxy => RalnonoServiceLocator.GetProxy<IApbManagerService>("NM");

        /// <summary>
        /// Both triggers are fetched by type from TriggersCenter once, at construction, and kept
        /// for the lifetime of the instance.
        /// </summary>
        private readonly ITrigger _lockCardTrigger;
        private readonly ITrigger _serviceResponseTrigger;

        public CardholderWebService() : base(_logger)
        {
            // These repositories are created once here and reused by every method of the instance,
            // unlike the area and controller repositories, which are disposed per call.
            CardholdersRepository = _repositoryFactory.CreateCardholdersRepository();
            CardsRepository = _repositoryFactory.CreateCardRepository();
            _lockCardTrigger = TriggersCenter.GetTriggerByType(typeof(CardLockTrigger), true);
            _serviceResponseTrigger = TriggersCenter.GetTriggerByType(typeof(ServiceResponseTrigger), true);
        }

        public IEnumerable<Area> GetAllGabpAreas()
        {
            using (var areasRepository = _repositoryFactory.CreateAreaRepository())
            {
                // Keeps areas with a non-empty UID whose antipassback is enabled; the unlocated
                // area is kept even when its antipassback level is Disable.
                var result = areasRepository.Query(p => p.UID != Guid.Empty
                                              && (p.AntipassbackLevel != AntipassbackLevelType.Disable || p.UID == Constants.Guids.UnlocatedAreaUID)).ToList();
                return result;
            }
        }

        /// <inheritdoc />
        public List<string> GetAllBadgeTemplates(string templateType)
        {
            using (var db = new RALNONODataEntities())
            {
                // Matching is by exact TemplateType; only template names are loaded, not their
                // content.
                var result = db.ReportsTemplates.Where(p => p.UID != Guid.Empty && p.TemplateType == templateType).Select(s => s.Name).ToList();
                return result;
            }
        }

        /// <inheritdoc />
        public string GetBadgeTemplate(string templateName)
        {
            using (var db = new RALNONODataEntities())
            {
                // Several templates with the same name may match; the first one's content is
                // returned, or null when none does.
                var result = db.ReportsTemplates.Where(p => p.UID != Guid.Empty && p.Name == templateName).Select(s => s.Template).ToList();
                return result.FirstOrDefault();
            }
        }

        /// <inheritdoc />
        public void RedownloadCardholders(IEnumerable<Guid> cardholderUIDs)
        {
            // Materialized once so GetRange can slice it and the input is not enumerated again.
            var cardholdersList = cardholderUIDs.ToList();
            var count = cardholdersList.Count();

            const int pageSize = 500;

            // Ceiling division: for 1201 UIDs, (1201 + 499) / 500 = 3 pages holding 500, 500 and
            // 201 UIDs; for an empty input it is 0 and nothing is sent.
            var iterationCount = (count + pageSize - 1) / pageSize;

            var chunkList = new ConcurrentDictionary<int, List<Guid>>();

            for (var i = 0; i < iterationCount; i++)
            {
                var diff = count - (i * pageSize);
                // Only the final page can be shorter than pageSize, so rc is 500 except on the
                // last iteration.
                var rc = diff < pageSize ? diff : pageSize;
                var range = cardholdersList.GetRange(i * pageSize, rc);
                chunkList.TryAdd(i, range);
            }

            _logger.InfoFormat("Sending <{0}> iterations of tasks", iterationCount);

            for (var i = 0; i < iterationCount; i++)
            {
                var hasRange = chunkList.TryGetValue(i, out var range);

                if (hasRange)
                {
                    // A one-element page can only be the last page (or the only one), so the
                    // returns below end the method after it without skipping any other page.
                    if (range.Count == 1)
                    {
                        var cardholderUID = range.First();
                        // Cards and personal details are loaded with the cardholder so
                        // UpdateCardholders gets the full record.
                        var cardholder = CardholdersRepository.Query(p => p.UID == cardholderUID,
                            new[] { Cardholder.CardsName, Cardholder.CardholderPersonalDetailName }).FirstOrDefault();

                        if (cardholder == null)
                        {
                            _logger.Warn($"Cardholder {range.First()} was not found");
                            return;
                        }

                        UpdateCardholders(new[] { cardholder }, true);
                        return;
                    }
                    else
                    {
                        var taskUID = Guid.NewGuid();

                        var pseudoEntities = PseudoEntityHelper.CreateList(range);

                        // The subscription is set up before the action and job are sent, so a
                        // completion published for this taskUID can be matched to this page's
                        // pseudo-entities; each page gets its own task UID and subscription.
                        var completeTasksObservable = _completeTaskTrigger
                            .Where(p => (p.Data as CompleteTaskTriggerData).TaskUID == taskUID)
                            .Subscribe(
                                z => CompleteDownloadingEntities(pseudoEntities, z.Data as CompleteTaskTriggerData));

                        // Stored under the task UID so the subscription can later be found and
                        // disposed for that task.
                        _disposables.Add(taskUID, completeTasksObservable);

                        ActionTaskManager.SendNewAction(taskUID, pseudoEntities, ActionTaskType.DownloadCardholder);
                        _logger.DebugFormat("!@!@TASK for downloads cardholders- {0} ", taskUID);
                        // The page is passed with the same task UID so the completion it produces
                        // reaches the subscription above.
                        SendBuildJobByChunks(range, taskUID);
                    }
                }
                else
                {
                    _logger.Error($"Unable to send Job from the Chunk List");
                }
            }
        }

        /// <inheritdoc />
        public void UpdateBiometricInfoForCardholder(Cardholder cardholder)
        {
            var biometricService = MefServiceLocator.GetInstance<IBiometricWebService>();

            // Only data that is present is saved; a null fingerprint or a null or empty face list
            // leaves the stored biometric data untouched.
            if (cardholder.FingerprintData != null)
            {
                biometricService.SaveFingerprintData(cardholder.FingerprintData);
            }

            if (cardholder.Faces != null && cardholder.Faces.Any())
            {
                biometricService.SaveFacesForCardholder(cardholder.Faces, cardholder.UID);
            }
        }

        /// <inheritdoc />
        public List<string> GetAllCompanies()
        {
            return CardholdersRepository.GetAllCompanies();
        }

        public bool AreCardsConnectedToCardholder(IList<Guid> cardUIDs, Guid cardholderUID)
        {
            // True if at least one of the given cards belongs to the cardholder, not only when all
            // do; an empty cardUIDs list gives false.
            var result = CardsRepository.Query(p => cardUIDs.Contains(p.UID) && p.CardholderUID == cardholderUID).Any();
            return result;
        }

        public bool AreThereArchivedCardholders()
        {
            var cardholders = CardholdersRepository.Query(p => p.Status == (byte)CardholderStatus.Archived);

            return cardholders.Any();
        }

        public bool AreThereCardholdersWithoutBadge()
        {
            // The Cards navigation is included so the "no cards" condition can be evaluated;
            // archived cardholders are ignored.
            var cardholders = CardholdersRepository.Query(p => p.Status != (byte)CardholderStatus.Archived && !p.Cards.Any(), new[] { Cardholder.CardsName });

            return cardholders.Any();
        }

        /// <inheritdoc />
        public ServiceResponse CheckAllowCreateBadgeGroupOperation(bool alsoCardholders)
        {
            var response = new ServiceResponse();
            response.PrepareStandardServiceResponse("NewGroupOfBadges");

            // The controller check only runs when cardholders are involved; otherwise the prepared
            // response carries no error.
            if (alsoCardholders)
            {
                using (var controllerRepository = _repositoryFactory.CreateControllerRepository())
                {
                    // Any controller whose UpdateStatus is not NotRequired counts as busy.
                    var controllersUpdating = controllerRepository.Query(p => p.UpdateStatus != ControllerUpdateStatus.NotRequired).ToList();

                    if (controllersUpdating.Any())
                    {
                        var message = "TheController_0_IsUnderOperationANewGroupCannotBeCreatedForNow";
                        var controller1 = controllersUpdating.First();
                        var controllerName = controller1.Name;

                        // With one busy controller its name fills the message parameter; with,
                        // say, 3 busy controllers the parameter becomes "3" and the plural message
                        // key is used, while SenderUid stays the first controller's UID.
                        if (controllersUpdating.Count > 1)
                        {
                            controllerName = controllersUpdating.Count.ToString();
                            message = "_0_ControllersAreUnderOperationANewGroupCannotBeCreatedForNow";
                        }

                        response.Add(new ErrorData
                        {
                            SenderUid = controller1.UID,
                            Message = message,
                            ErrorParams = new[] { controllerName }
                        });
                    }
                }
            }

            return response;
        }

        /// <inheritdoc />
        public ServiceResponse CheckAllowDeleteBadgeGroupOperation()
        {
            var response = new ServiceResponse();
            response.PrepareStandardServiceResponse("DeleteSeriesOfBadges");
            // Unlike the create check, this one always queries controllers, using the same
            // one-versus-many message rule.
            using (var controllerRepository = _repositoryFactory.CreateControllerRepository())
            {
                var controllersUpdating = controllerRepository.Query(p => p.UpdateStatus != ControllerUpdateStatus.NotRequired).ToList();
                if (controllersUpdating.Any())
                {
                    var message = "TheController_0_IsUnderOperationABadgeGroupCannotBeDeletedFoNow";
                    var controller1 = controllersUpdating.First();
                    var controllerName = controller1.Name;

                    if (controllersUpdating.Count > 1)
                    {
                        controllerName = controllersUpdating.Count.ToString();
                        message = "_0_ControllersAreUnderOperationABadgeGroupCannotBeDeletedForNow";
                    }

                    response.Add(new ErrorData
                    {
                        SenderUid = controller1.UID,
                        Message = message,
                        ErrorParams = new[] { controllerName }
                    });
                }
            }

            return response;
        }

        /// <inheritdoc />
        public ServiceResponse CheckCardholderIntegrityForDatabase(IEnumerable<Cardholder> cardholders, ReaderTechnology readerTechnology,
            out IDictionary<Guid, Guid> cardholdersToBeUpdatedDictionary)
        {
            // Maps each incoming cardholder UID to the UID of an existing database cardholder it
            // matches; Dictionary.Add throws if the input repeats a cardholder UID that matches.
            cardholdersToBeUpdatedDictionary = new Dictionary<Guid, Guid>();
            var response = new ServiceResponse();
            var invalidCardholderDataList = new List<Cardholder>();

            foreach (var cardholder in cardholders)
            {
                var existingCardholder = CheckForExistingCardholder(cardholder);

                if (existingCardholder != null)
                {
                    cardholdersToBeUpdatedDictionary.Add(cardholder.UID, existingCardholder.UID);
                }

                // Cardholders without a card code skip the card check but still go on to the ID
                // number check below.
                if (string.IsNullOrEmpty(cardholder.ChCardCode))
                {
                    continue;
                }
                // The owner being compared is the matched existing cardholder, or Guid.Empty for a
                // new one, so a code already held by that same existing cardholder is not
                // reported.
                var uid = cardholdersToBeUpdatedDictionary.ContainsKey(cardholder.UID) ? cardholdersToBeUpdatedDictionary[cardholder.UID] : Guid.Empty;
                var cardsWithCardholders = CardsRepository.Query(p => p.CardholderUID == uid).ToList();

                var existingCard = CardsRepository.Query(p => p.CardCode == cardholder.ChCardCode && p.CardholderUID != uid).ToList().FirstOrDefault();

                // A clashing card in New status is tolerated; for example code 1234 on an Active
                // card owned by someone else yields the "already in use" error for this
                // cardholder.
                if (existingCard != null && existingCard.Status != (byte)CardStatus.New)
                {
                    response.Add(new ErrorData
                    {
                        SenderUid = cardholder.UID,
                        Message = "TheCode_0_IsAlreadyInUseInTheDatabase",
                        ErrorParams = new[] { cardholder.ChCardCode }
                    });
                    // Cardholders that already failed on card code are excluded from the ID number
                    // check so they get one error.
                    invalidCardholderDataList.Add(cardholder);
                    continue;
                }
            }

            // The remaining cardholders are passed to the ID number check, which receives the same
            // response instance.
            var enumerable = CheckCardholderIdNumbers(cardholders.Except(invalidCardholderDataList), response);

            return response;
        }

        /// <summary>
        /// Matches an existing cardholder by case-insensitive first and last name; LastName must
        /// not be null because ToLower is called on it.
        /// </summary>
        private Cardholder CheckForExistingCardholder(Cardholder cardholder)
        {
            Cardholder existing;
            var lastName = cardholder.LastName.ToLower();

            if (cardholder.FirstName != null)
            {
                var firstName = cardholder.FirstName.ToLower();

                // When duplicate names are allowed, a name match alone is not enough and the ID
                // number must also be equal, so two people with the same name but different IDs
                // stay separate.
                if (UsedOptionClasses.GeneralDefinitionGroup.Instance.AllowDuplicateName.Value)
                {
                    existing = CardholdersRepository.Query(p => p.FirstName != null &&
                                                                firstName == p.FirstName.ToLower() &&
                                                                lastName == p.LastName.ToLower() && p.CardholderIdNumber == cardholder.CardholderIdNumber).FirstOrDefault();
                }
                else
                {
                    existing = CardholdersRepository.Query(p => p.FirstName != null &&
                                                                firstName == p.FirstName.ToLower() &&
                                                                lastName == p.LastName.ToLower()).FirstOrDefault();
                }
            }
            else
            {
                // A cardholder without a first name only matches stored cardholders whose first
                // name is also null.
                if (UsedOptionClasses.GeneralDefinitionGroup.Instance.AllowDuplicateName.Value)
                {
                    existing = CardholdersRepository.Query(p => p.FirstName == null &&
                                                                lastName == p.LastName.ToLower() && p.CardholderIdNumber == cardholder.CardholderIdNumber).FirstOrDefault();
                }
                else
                {
                    existing = CardholdersRepository.Query(p => p.FirstName == null &&
                                                                lastName == p.LastName.ToLower()).FirstOrDefault();
                }
            }

            return existing;
        }

        public void CheckCardholderValidity()
        {
            // Runs in the background and returns at once, so callers get no result or exception
            // from the checks.
            Task.Run(() =>
            {
                // The Invalid pass runs first; a cardholder it marks Invalid has a start date at
                // or after now, so the Valid pass, which needs a start date before now, cannot
                // flip it back.
                CheckInvalidCardholders();
                CheckValidCardholders();
            });
        }

        public void CheckInvalidCardholders()
        {
            // Valid cardholders whose active start date has not yet come are marked Invalid; an
            // end date is not considered here.
            var cardholders = CardholdersRepository.Query(p => p.Status == (byte)CardholderStatus.Valid
                                                                               && p.IsFromDateActive
                                                                               && p.FromDateValid != null
                                                                               && p.FromDateValid.Value >= DateTime.Now).ToList();

            foreach (var c in cardholders)
            {
                c.Status = (byte)CardholderStatus.Invalid;
            }

            // All matched cardholders are saved in one call; an empty list is still passed when
            // nothing matched.
            CardholdersRepository.UpdateAll(cardholders, false);
        }

        /// <inheritdoc />
        public ServiceResponse CheckSaveCardOperation(IEnumerable<Card> cards)
        {
            var response = new ServiceResponse();

            // For an empty card list the response is returned without being prepared for the
            // "BadgeOperation" key.
            if (!cards.Any())
            {
                return response;
            }
            response.PrepareStandardServiceResponse("BadgeOperation");

            var systemWebService = MefServiceLocator.GetInstance<ISystemWebService>();

            var runningOperation = systemWebService.IsSystemOperationRunning();

            // Only the moving and reindexing security-group operations block saving cards; any
            // other running operation lets the save go ahead.
            if (runningOperation == WaitingOperationType.MovingSecurityGroup || runningOperation == WaitingOperationType.ReindexingSecurityGroup)
            {
                response.Add(new ErrorData
                {
                    Message = "DownloadingBadgeToControllersIsNotAllowedWhileAnotherCardGroupOperationIsRunning",
                    ErrorParams = new string[0],
                    ErrorType = ErrorType.Unexpected,
                    SenderType = typeof(SecurityGroup).AssemblyQualifiedName,
                    SenderUid = cards.First().UID
                });
            }

            return response;
        }

        public void CheckValidCardholders()
        {
            // Invalid cardholders become Valid once an active start date has passed, unless an
            // active end date has also passed, so a cardholder already past an active end date
            // stays Invalid.
            var cardholders = CardholdersRepository.Query(p => p.Status == (byte)CardholderStatus.Invalid
                                                                               && p.IsFromDateActive
                                                                               && p.FromDateValid != null
                                                                               && p.FromDateValid.Value < DateTime.Now
                                                                               && !(p.IsToDateActive
                                                                                    && p.ToDateValid != null
                                                                                    && p.ToDateValid.Value < DateTime.Now)).ToList();

            foreach (var c in cardholders)
            {
                c.Status = (byte)CardholderStatus.Valid;
            }

            CardholdersRepository.UpdateAll(cardholders, false);
        }
    }
}
