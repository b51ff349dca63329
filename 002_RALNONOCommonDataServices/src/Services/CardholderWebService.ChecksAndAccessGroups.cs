/*
 * Runs checks on cardholders and their cards before they are saved, and reads and writes each
 * cardholder's access group list, which is stored as one semicolon-separated string of GUIDs. It
 * also archives cardholders, skipping any that are linked to a user account. Most methods collect
 * errors in a ServiceResponse, either returned or passed in by the caller, instead of throwing.
 * The validators narrow the set of cardholders that go on to be saved, by removing entries from
 * the list they are given or by returning a filtered list. Long-lived repositories
 * (CardholdersRepository, CardsRepository) are used directly, while other lookups use short-lived
 * repositories from _repositoryFactory inside using blocks.
 */
using RALNONO.Common.CustomTypes;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.CustomTypes.Interfaces;
using RALNONO.Common.CustomTypes.Validation;
using RALNONO.Common.Data.Services.Managers;
using RALNONO.Common.Entities;
using RALNONO.Common.Entities.Search;
using RALNONO.Common.Entities.SearchEntities;
using RALNONO.Common.Entities.Search.SpecialEntities;
using RALNONO.Common.Interfaces;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Contracts;
using RALNONO.Common.Validation;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Linq.Expressions;
using System.ServiceModel.Web;
using log4net;
using System.Data;
using RALNONO.Common.Collective.OptionClasses;
using static RALNONO.Common.Collective.OptionClasses.UsedOptionClasses;
using RALNONO.Common.Entities.SearchStuffs.BaseClasses;
using RALNONO.Common.Entities.SiteBase;
using RALNONO.Common.Helpers;
using RALNONO.Common.Entities.SearchStuffs.FilterClasses;
using RALNONO.Common.Entities.SearchStuffs.FilterClasses.BaseClasses;
using RALNONO.Common.CustomTypes.DataTransfer;
using RALNONO.Contracts.Contracts;
using RALNONO.Common.CustomTypes.DataTransfer.ServiceDataTypes;
using RALNONO.Common.Enums;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Entities.DTO;
using Random = System.Random;
using RALNONO.Common.Collective;
using System.ServiceModel.Activation;
using RALNONO.Common.Entities.Messaging;
using RALNONO.Common.Collective.Extention;
using RALNONO.AccessControlSystem.Common.Filters;
using RALNONO.Common.Entities.Series;
using RALNONO.Common.Entities.Reports.CustomReports;
using WcfHelper.Common;
using Area = RALNONO.Common.Entities.Area;

namespace RALNONO.Common.Data.Services.Services
{
    public partial class CardholderWebService : BaseWebService<Cardholder>, ICardholderWebService, IRegisterService
    {
        /// <summary>
        /// Checks the cardholder groups compatibility with card readers
        /// </summary>
        public ServiceResponse CheckCardholderCompatibleWithCardForLimitedMag(Card card, Cardholder cardholder) 
        {
            // An empty response means the cardholder passed the check. The card is used only to
            // fill the error text.
            var response = new ServiceResponse();

            SecurityGroup securityGroup;

            // First() needs a security group whose UID matches the cardholder's SecurityGroupUID,
            // so a cardholder with no matching group makes this throw instead of returning an
            // error.
            using (var repository = _repositoryFactory.CreateSecurityGroupRepository())
                securityGroup = repository.Query(p => p.UID == cardholder.SecurityGroupUID).First();

            response.CaptionFormatString = "Saving_0_";
            response.CaptionParameters = new[] { cardholder.Name };

            // The first failing check adds one error and returns at once, so the response never
            // holds more than one error.
            if (securityGroup.IsAppliedToVisitor)
            {
                response.Add(new ErrorData
                {
                    Message = "TheCardholder_0_CannotBeSavedWithTheCardCode_1__BecauseItsMultipleAccessGroup__2__IsConnectedToLimitedSizeControllers",
                    ErrorParams = new[] { cardholder.Name, card.CardCode, securityGroup.Name },
                    SenderType = AssemblyNameHelper.Cardholder,
                    SenderUid = cardholder.UID
                });

                return response;
            }

            List<ScheduledMAG> scheduledMags;

            // Any scheduled MAG row for this cardholder, whatever its content, is enough to reject
            // the cardholder.
            using (var repository = _repositoryFactory.CreateScheduledMagRepository())
                scheduledMags = repository.Query(p => p.CardholderUID == cardholder.UID).ToList();

            if (scheduledMags.Any())
            {
                response.Add(new ErrorData
                {
                    Message = "TheCardholder_0_CannotBeSavedWithTheCardCode_1__BecauseItHasSomeTemporaryMultipleAccessGroup__2__IsConnectedToLimitedSizeControllers_",
                    ErrorParams = new[] { cardholder.Name, card.CardCode, securityGroup.Name },
                    SenderType = AssemblyNameHelper.Cardholder,
                    SenderUid = cardholder.UID
                });

                return response;
            }

            return response;
        }

        /// <summary>
        /// Archives the given cardholders except those that are users, then removes them in Archive
        /// mode and fills the response caption.
        /// </summary>
        public ServiceResponse ArchiveCardholders(IEnumerable<Guid> cardholderUIDs)
        {
            var response = new ServiceResponse();
            // Cards are loaded along with the cardholders because the later remove step and the
            // response preparation work on the full entities.
            var cardholders = CardholdersRepository.Query(p => cardholderUIDs.Contains(p.UID), Cardholder.CardsName).ToList();
            // Keeps the full selection, because cardholders is replaced below by the set without
            // users, and the caption must still count every requested cardholder.
            var theCardholders = cardholders.ToList();
            List<Guid> cardholderUserUIDs;

            // Loads the CardholderUID of every user, not just the requested ones; membership is
            // then tested in memory.
            using (var repository = _repositoryFactory.CreateUserRepository())
                cardholderUserUIDs = repository.Query(p => true).Select(q => q.CardholderUID).ToList();

            var cardholdersThatAreUsers = cardholders.Where(p => cardholderUserUIDs.Contains(p.UID)).ToList();

            if (cardholdersThatAreUsers.Any())
            {
                cardholders = cardholders.Except(cardholdersThatAreUsers).ToList();
                string errorMessage;
                string errorParam;

                // Picks the message by how many users were found and whether anything is left to
                // archive. For example, 3 selected with 1 user gives the
                // "AllOtherCardholdersWereArchived" text with that user's name, and 2 selected
                // that are both users gives "CannotArchive_0_CardholdersThatDefinedAsUsers" with
                // "2".
                if (cardholdersThatAreUsers.Count == 1)
                {
                    errorMessage = cardholders.Any()
                        ? "CannotArchive_0_BecauseItsDefinedAsAnUserAllOtherCardholdersWereArchived"
                        : "CannotArchive_0_BecauseItsDefinedAsAnUser";
                    errorParam = cardholdersThatAreUsers[0].Name;
                }
                else
                {
                    errorMessage = cardholders.Any()
                        ? "CannotArchive_0_CardholdersThatDefinedAsUsersAllOtherCardholdersWereArchived"
                        : "CannotArchive_0_CardholdersThatDefinedAsUsers";
                    errorParam = cardholdersThatAreUsers.Count.ToString();
                }

                // The error is Minor when some cardholders are still archived and Fatal when none
                // are. It points at the first user only.
                response.Add(new ErrorData
                {
                    Message = errorMessage,
                    ErrorParams = new[] { errorParam },
                    SenderType = AssemblyNameHelper.Cardholder,
                    SenderUid = cardholdersThatAreUsers[0].UID,
                    ErrorType = cardholders.Any() ? ErrorType.Minor : ErrorType.Fatal
                });

                // The same text is also sent as a system task message under a new task id, apart
                // from the returned response.
                ActionTaskManager.SendMessageTask(Guid.NewGuid(),
                    new TranslatableData(errorMessage, errorParam),
                    SystemTaskProgressType.MinorError);
            }

            foreach (var cardholder in cardholders)
            {
                // Archived cardholders are also moved to the unlocated area, so the area head
                // counts updated below no longer include them.
                cardholder.Status = (byte)CardEnums.CardholderStatus.Archived;
                cardholder.InsideAreaUID = Area.UnlocatedUID;
            }

            CardholdersRepository.UpdateAll(cardholders, false);
            UpdateCardholdersCountInAreas();

            // Only the non-user cardholders go to the removal step, and its response is merged
            // into this one.
            response += RemoveAndDeleteCardholders(Guid.NewGuid(), (from a in cardholders select a.UID).ToList(), null, CardEnums.CardholderDeleteMode.Archive);

            WebServiceHelper.PrepareServiceResponse(response, theCardholders, "Archiving_0_", "Archiving_0_Cardholders");
            return response;
        }

        internal bool ShouldBeDeletedFromController(Cardholder cardholder)
        {
            // Always returns false.
            return false;
        }

        protected override bool CheckDownloadable(Cardholder newEntity, Cardholder oldEntity)
        {
            return EntityDownloadableValidator.CheckShouldBeDownloaded(newEntity, oldEntity);
        }

        protected override IEnumerable<Cardholder> GetEntitiesFromUIDs(IEnumerable<Guid> uids)
        {
            // Cards are loaded along with the cardholders so that the base class gets the full
            // entities for these UIDs.
            var entities = CardholdersRepository.Query(p => uids.Contains(p.UID), Cardholder.CardsName).ToList();
            return entities;
        }

        private void AddCardholdersToLock(IEnumerable<Cardholder> cardholders)
        {
            foreach (var cardholder in cardholders)
            {
                // TryAdd leaves an existing key unchanged, so locking a cardholder twice has no
                // further effect.
                _lockedCardholders.TryAdd(cardholder.UID, true);
            }
        }

        /// <summary>
        /// Returns true when no conflicting cardholder exists. The last name comes from
        /// ValidatedData, the first name from CombinedValue, and the ID number from ThirdValue.
        /// Both branches count a match only on a different owner site and with a different UID.
        /// </summary>
        private bool CardholderNameComparer(ValidationData validationData)
        {
            string lastName = validationData.ValidatedData.ToString();
            string firstName = validationData.CombinedValue.ToString();
            IEnumerable<Cardholder> dupChecks;
            // With duplicate names allowed, a clash also needs the same ID number, so two people
            // with the same name but different numbers both pass.
            if (GeneralDefinitionGroup.Instance.AllowDuplicateName.Value)
            {
                var ownerSitedUid = validationData.OwnerSiteUID;
                // ThirdValue may be null, which leaves the number null in the comparison.
                var cardholderIdNumber = validationData.ThirdValue?.ToString();
                dupChecks = CardholdersRepository.Query(c => c.LastName == lastName && c.OwnerSiteUID != ownerSitedUid && c.FirstName == firstName &&
                c.CardholderIdNumber == cardholderIdNumber && c.UID != validationData.UID);
            }
            else
            {
                dupChecks = CardholdersRepository.Query(c => c.LastName == lastName && c.FirstName == firstName && c.UID != validationData.UID && c.OwnerSiteUID!=validationData.OwnerSiteUID);
            }


            return dupChecks.NotAny();
        }

        private void ChangeCardStatus(Card card)
        {
            // Sets the card's change-tracking state: Modified if a card with the same code and
            // technology type already exists, otherwise Added.
            var cardsRepository = _repositoryFactory.CreateCardRepository();
            bool cardInDatabase = cardsRepository.Query(c => c.CardCode == card.CardCode && c.TechnologyType == card.TechnologyType).Any();

            if (cardInDatabase)
            {
                card.MarkAsModified();
            }
            else
            {
                card.MarkAsAdded();
            }
        }

        /// <summary>
        /// Validates every card of every cardholder. It drops empty-coded cards, swaps in a
        /// matching free stored card, marks Free cards as Used, and removes any cardholder whose
        /// card code is taken by someone else. It returns the latest outcome: true after a Free
        /// card is marked Used, false after a conflict, so a later Free card can set it back to
        /// true.
        /// </summary>
        private bool CheckCardholderCards(List<Cardholder> cardholders, ServiceResponse response)
        {
            bool result = false;
            // The outer and inner loops go over copies because cards and cardholders are removed
            // from the original collections during the loop.
            foreach (var cardholder in cardholders.ToList())
            {
                if (cardholder.Cards.Count > 0)
                {
                    foreach (var oldCard in cardholder.Cards.ToList())
                    {
                        // Works on a clone, so changes to status or tracking apply to the clone or
                        // the swapped-in card and not to the loaded instance.
                        var card = oldCard.Clone();

                        if (string.IsNullOrEmpty(card.CardCode))
                        {
                            _logger.ErrorFormat("CARD NULL FOR {0}", cardholder.Name);
                            cardholder.Cards.Remove(oldCard);
                            continue;
                        }

                        // Looks for another stored card with the same code and reader function
                        // that no cardholder owns yet. If one is found, it replaces the card so
                        // the checks below use the stored record.
                        var cardToChange = CardsRepository.Query(c =>
                                                                      c.CardCode == card.CardCode &&
                                                                      c.ReaderFunctionUID == card.ReaderFunctionUID
                                                                      && c.UID != card.UID && c.CardholderUID == null).FirstOrDefault();

                        if (cardToChange != null)
                        {
                            cardholder.Cards.Remove(card);
                            cardholder.Cards.Add(cardToChange);
                            card = cardToChange;
                        }

                        // Lost, canceled and stolen statuses are checked only for cards that are
                        // not new. How each case is reported is left to ManageIllegalCard.
                        if (card.ChangeTracker.State != ObjectState.Added)
                        {
                            if (card.Status == (byte)CardEnums.CardStatus.Lost)
                            {
                                ManageIllegalCard("TheCard_0_IsMarkedAsLostAndCannotBeAttachedTo_1", cardholder, cardholders, response, card);
                            }

                            if (card.Status == (byte)CardEnums.CardStatus.Canceled)
                            {
                                ManageIllegalCard("TheCard_0_IsMarkedAs_Canceled_AndCannotBeAttachedTo_1_", cardholder, cardholders,
                                                response, card);
                            }

                            if (card.Status == (byte)CardEnums.CardStatus.Stolen)
                            {
                                ManageIllegalCard("TheCard_0_IsMarkedAsStolenAndCannotBeAttachedTo_1", cardholder, cardholders,
                                                response, card);
                            }
                        }

                        if (card.Status == (byte)CardEnums.CardStatus.Free)
                        {
                            _logger.InfoFormat("Card {0} was Free and now is set to 'Used' for cardholder {1}", card.CardCode, cardholder.Name);

                            card.Status = (byte)CardEnums.CardStatus.Used;
                            result = true;
                        }

                        // Looks for a card with the same code and reader function that belongs to
                        // a different cardholder. CardholderName is included so the error can show
                        // the owner's name.
                        var existedCardInDatabase = CardsRepository.Query(c => c.CardCode == card.CardCode && c.ReaderFunctionUID == card.ReaderFunctionUID
                                && c.CardholderUID != null && c.CardholderUID != cardholder.UID, new[] { Card.CardholderName }).FirstOrDefault();


                        if (existedCardInDatabase != null)
                        {
                            // License-plate cards are reported by their description and owner, and
                            // other cards by their code.
                            if (card.IsLprCard())
                            {
                                response.Add(new ErrorData
                                {
                                    Message = "TheLicensePlate_0_IsAlreadyInUseBy_1__",
                                    ErrorParams = new[] { existedCardInDatabase.Description, existedCardInDatabase.Cardholder.Name },
                                    SenderType = typeof(Card).AssemblyQualifiedName,
                                    SenderUid = card.UID
                                });
                            }
                            else
                            {
                                response.ErrorMessages.Add(new ErrorData
                                {
                                    SenderType = cardholder.GetType().AssemblyQualifiedName,
                                    SenderUid = cardholder.UID,
                                    Message = "CardCode_0_IsAlreadyDefined",
                                    ErrorParams = new[] { card.CardCode }
                                });
                            }
                            cardholder.Cards.Remove(card);
                            // Removing the cardholder from the caller's list keeps it out of the
                            // save that follows.
                            cardholders.Remove(cardholder);
                            result = false;
                        }
                        else
                        {
                            ChangeCardStatus(card);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the cardholders that may be saved under the unique-number rule and records an
        /// error for each one that is rejected. When the rule is off, every cardholder is returned
        /// unchanged.
        /// </summary>
        private IEnumerable<Cardholder> CheckCardholderIdNumbers(IEnumerable<Cardholder> cardholders, ServiceResponse response)
        {
            var result = new List<Cardholder>();

            if (!GeneralDefinitionGroup.Instance.UniqueCardholderNumberRequired.Value)
            {
                result.AddRange(cardholders);
                return result;
            }

            foreach (var cardholder in cardholders)
            {
                // A blank or whitespace-only number is rejected only when uniqueness is required.
                if (string.IsNullOrWhiteSpace(cardholder.CardholderIdNumber))
                {
                    var errorMessage = "TheCardholder_0_CannotHaveAnEmptyNumber";
                    response.Add(new ErrorData
                    {
                        SenderUid = cardholder.UID,
                        Message = errorMessage,
                        ErrorParams = new[] { cardholder.Name }
                    });

                    continue;
                }

                Cardholder sameNameExisitedCardholder;

                // Looks for a record with the same name (case-insensitive) and the same number.
                // When the first name is null, only records with a null first name match.
                if (cardholder.FirstName != null)
                    sameNameExisitedCardholder = CardholdersRepository.Query(
                        p => p.FirstName != null && p.FirstName.ToLower() == cardholder.FirstName.ToLower() && p.LastName.ToLower() == cardholder.LastName.ToLower() && p.CardholderIdNumber == cardholder.CardholderIdNumber).FirstOrDefault();
                else
                {
                    sameNameExisitedCardholder = CardholdersRepository.Query(
                        p => p.FirstName == null && p.LastName.ToLower() == cardholder.LastName.ToLower() && p.CardholderIdNumber == cardholder.CardholderIdNumber).FirstOrDefault();
                }

                // Any other record holding the same number.
                var existedCardholder = CardholdersRepository.Query(p => p.UID != cardholder.UID && p.CardholderIdNumber == cardholder.CardholderIdNumber).FirstOrDefault();

                // Example: saving "Ann Lee" with number 77 passes if the only other 77 is "ann
                // lee", but fails if it belongs to "Bob Ray". A cardholder with no other holder of
                // the number always passes.
                if (existedCardholder != null)
                {
                    // A same-name match is added to the result without an error message.
                    if (sameNameExisitedCardholder == null ||
                        sameNameExisitedCardholder.UID != existedCardholder.UID)
                    {
                        var errorMessage = "ThereIsAlreadyACardholderWithNumber_0_InTheDatabaseChooseANewCardholderNumber";
                        response.Add(new ErrorData
                        {
                            SenderUid = cardholder.UID,
                            Message = errorMessage,
                            ErrorParams = new[] { cardholder.CardholderIdNumber }
                        });
                    }
                    else
                    {
                        result.Add(cardholder);
                    }
                }
                else
                {
                    result.Add(cardholder);
                }
            }

            return result;
        }

        public ServiceResponse CheckUserName(Cardholder cardholder)
        {
            ServiceResponse response = new ServiceResponse();
            // The single cardholder is wrapped in an array so the batch name check can be reused;
            // its errors go into the new response.
            CheckCardholderNames(new Cardholder[] { cardholder }, response);
            return response;
        }

        /// <summary>
        /// Returns the shared AccessGroupUIDs string when every found cardholder has the same one,
        /// and an empty string when none are found or any string differs. The comparison is
        /// ordinal, so "a;b" and "b;a" count as different.
        /// </summary>
        public string GetAGsByCardholderUIDsIfEqual(IList<Guid> cardholderUIDs)
        {
            var allAccessGroups = CardholdersRepository.Query(p => cardholderUIDs.Contains(p.UID)).ToList();

            if (allAccessGroups.NotAny())
                return String.Empty;

            var first = allAccessGroups.First();
            if (allAccessGroups.Count() > 1)
            {
                return allAccessGroups.Skip(1).Any(p => p.AccessGroupUIDs != first.AccessGroupUIDs) ? String.Empty : first.AccessGroupUIDs;
            }
            else
                return first.AccessGroupUIDs;
        }

        /// <summary>
        /// Item1 holds the access groups shared by all the cardholders, and Item2 is false only
        /// when no cardholder is found or every string is null or empty. If the strings differ, the
        /// result is an empty list with Item2 still true.
        /// </summary>
        public Tuple<List<AccessGroup>, bool> GetAGsOfCardholderUIDsIfEqual(IList<Guid> cardholderUIDs, bool lift)
        {
            var accessGroups = new List<AccessGroup>();

            // The lift flag picks the LiftAccessGroupUIDs column instead of AccessGroupUIDs.
            var allAccessGroups = lift ?
                CardholdersRepository.Query(p => cardholderUIDs.Contains(p.UID)).Select(q => q.LiftAccessGroupUIDs) :
                CardholdersRepository.Query(p => cardholderUIDs.Contains(p.UID)).Select(q => q.AccessGroupUIDs);
            if (allAccessGroups.NotAny() || allAccessGroups.All(string.IsNullOrEmpty))
            {
                return new Tuple<List<AccessGroup>, bool>(accessGroups, false);
            }
            var firstAGs = allAccessGroups.First();
            bool result = false;
            if (allAccessGroups.Count() > 1)
            {
                result = allAccessGroups.Skip(1).All((ags) => ags == firstAGs);
            }

            // After the empty check above, firstAGs is not empty in this branch, so Split does not
            // get a null.
            if (result || allAccessGroups.Count() == 1)
            {
                // Tokens that are not GUIDs are skipped, such as the empty token left by a
                // trailing ';'. Example: "g1;g2;" gives g1 and g2. GUIDs with no stored group are
                // logged and left out.
                var agUIDs = firstAGs.Split(new[] { ';' });

                using (var accessGroupRepository = _repositoryFactory.CreateAccessGroupRepository())
                {
                    foreach (var agUid in agUIDs)
                    {
                        Guid uid;
                        if (Guid.TryParse(agUid, out uid))
                        {
                            var accessGroup = accessGroupRepository.Query(p => p.UID == uid).FirstOrDefault();
                            if (accessGroup == null)
                            {
                                _logger.Warn(string.Format("AG [{0}] doesn't exist!", uid));
                            }
                            else
                            {
                                accessGroups.Add(accessGroup);
                            }
                        }
                    }
                }
            }

            return new Tuple<List<AccessGroup>, bool>(accessGroups, true);
        }

        /// <summary>
        /// With override, every cardholder's list becomes order. Otherwise order is placed first
        /// and the cardholder's remaining UIDs follow in their old sequence.
        /// </summary>
        public void UpdateCardholdersAGs(List<Guid> cardholderUIDs, string order, bool @override)
        {
            var cardholders = CardholdersRepository.Query(p => cardholderUIDs.Contains(p.UID), Cardholder.CardsName, Cardholder.CardholderPersonalDetailName).ToList();
            if (@override)
            {
                cardholders.ForEach((p) => p.AccessGroupUIDs = order);
            }
            else
            {
                foreach (var cardholder in cardholders)
                {

                    var cardholderAG = cardholder.AccessGroupUIDs.Split(new[] { ';' });
                    // The filter tests for a substring of the order string, which drops UIDs that
                    // order already contains. An empty token is always dropped.
                    cardholderAG = cardholderAG.Where((ag) => !order.Contains(ag)).ToArray();
                    var theOrder = string.Empty;
                    if (cardholderAG.Any())
                    {
                        theOrder = cardholderAG.Aggregate((a, b) => a + ";" + b);
                    }
                    // No separator is added between order and the kept UIDs, so order must end
                    // with ';'. Example: existing "A;B;C" with order "C;D;" gives "C;D;A;B".
                    cardholder.AccessGroupUIDs = order + theOrder;
                }
            }

            UpdateCardholders(cardholders, false);
        }
    }
}
