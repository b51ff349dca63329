/*
 * Refreshes stored cards from cardholder graphs, renames companies across personal details,
 * assigns BP templates to cardholders or cardholder types, and resolves each cardholder's
 * effective BP template. Most methods follow one pattern: query a repository, change the loaded
 * entities, mark them modified, save them with UpdateAll, then push the changed entities to
 * clients through SendClientCacheUpdate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Entities;
using RALNONO.Common.Entities.Extensions;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Collective;
using RALNONO.Common.Collective.Extensions;
using RALNONO.Common.Collective.Enums;
using System.ComponentModel.Composition;
using System.ServiceModel.Activation;
using System.Linq.Expressions;
using RALNONO.Aspects;
using PostSharp.Patterns.Caching;

namespace RALNONO.Common.Data.Services.Services
{
    public partial class CardholderWebService : BaseWebService<Cardholder>, ICardholderWebService
    {
        //taking cardholder cards, 
        //check existing ones in database and updating them with new data
        private void UpdateExistingCardsFromAPI(IEnumerable<Cardholder> cardholders)
        {
            // The incoming card instances are saved, not the stored ones, so their API values
            // replace the database copy. Cards whose UID has no stored match are skipped, and each
            // card costs one repository query.
            List<Card> cardsToUpdate = new List<Card>();
            foreach (Cardholder cardholder in cardholders)
            {
                //update existing cards
                foreach (Card cardholderCard in cardholder.Cards)
                {
                    var existingCard = CardsRepository.Query(p => p.UID == cardholderCard.UID).FirstOrDefault();
                    if (existingCard != null)
                    {
                        // The stored card is only used as an existence check, so the incoming
                        // instance has to carry the modified flag itself.
                        cardholderCard.MarkAsModified();
                        cardholderCard.MakeAsUsedIfFree();
                        cardsToUpdate.Add(cardholderCard);
                    }
                }
            }

            // An empty batch skips both the save and the client notification.
            if (cardsToUpdate.Any())
            {
                CardsRepository.UpdateAll(cardsToUpdate, false);
                SendClientCacheUpdate(cardsToUpdate, RefreshElementType.All);
            }
        }

        //taking cardholder cards, 
        //check existing ones in database and updating them with new data
        private void UpdateExistingCards(IEnumerable<Cardholder> cardholders)
        {
            //process only cards from cardholder graph
            var cardsToUpdate = cardholders.Where(p => p.Cards != null && p.Cards.Any()).SelectMany(p => p.Cards).ToList();
            // Unlike the API variant, this saves the stored card entity with only its used state
            // possibly changed. Other data on the incoming card is not copied over.
            List<Card> updatedCards = new List<Card>();
            foreach (Card card in cardsToUpdate)
            {
                var existingCard = CardsRepository.Query(p => p.UID == card.UID).FirstOrDefault();
                if (existingCard != null)
                {
                    updatedCards.Add(existingCard);

                    existingCard.MakeAsUsedIfFree();
                }
            }
            if (updatedCards.Any())
            {
                CardsRepository.UpdateAll(updatedCards);
                SendClientCacheUpdate(updatedCards, RefreshElementType.All);
            }
        }

        public Boolean IsOthersHasSameCompany(string companyName, Guid checkedId)
        {
            // checkedId is excluded so that a cardholder does not count as sharing a company with
            // itself. The result is true only when some other cardholder has exactly this company
            // name.
            var alreadyHasSameCompany = CardholdersRepository.Query(c => c.UID != checkedId && c.CardholderPersonalDetail.Company == companyName).Any();

            return alreadyHasSameCompany;
        }

        public void ChangeAllCompanies(string oldCompanyName, string newCompanyName)
        {
            var cardholderPersonalDetailRepository = _repositoryFactory.CreateCardholderPersonalDetailRepository();

            // Every personal detail with the old name is renamed in one batch. No client cache
            // update is sent here, unlike the template methods.
            var personalDetails = cardholderPersonalDetailRepository.Query(pd => pd.Company == oldCompanyName).ToList();
            personalDetails.ForEach(d =>
            {
                d.Company = newCompanyName;
                d.MarkAsModified();
            });
            cardholderPersonalDetailRepository.UpdateAll(personalDetails);
        }

        public void UpdateBPTemplateForCardholders(IEnumerable<Guid> cardholderUIDs, string template)
        {
            List<Cardholder> cardholders;
            using (var cardholderRepository = _repositoryFactory.CreateCardholdersRepository())
            {
                // The personal detail is included in the query because the loop writes the
                // template onto it. UIDs that match no cardholder are silently ignored.
                cardholders = cardholderRepository.Query(p => cardholderUIDs.Contains(p.UID), Cardholder.CardholderPersonalDetailName).ToList();
                cardholders.ForEach(p =>
                {
                    //save individual cardholder BP profile
                    p.UpdateRelatedUIDsForSites();
                    p.CardholderPersonalDetail.DefaultBPTemplate = template;

                    p.CardholderPersonalDetail.MarkAsModified();
                    p.MarkAsModified();
                });
                cardholderRepository.UpdateAll(cardholders);
            }
            // This runs after the repository is disposed, using the already loaded list.
            SendClientCacheUpdate(cardholders, RefreshElementType.All);
        }

        public void UpdateBPTemplateForCardholderTypes(IEnumerable<Guid> typeUIDs, string templateName)
        {
            List<CardholderType> cardholderTypes;
            using (var cardholderRepository = _repositoryFactory.CreateCardholderTypeRepository())
            {
                // Only the type's own template changes; cardholders of these types keep any
                // personal template they have.
                cardholderTypes = cardholderRepository.Query(p => typeUIDs.Contains(p.UID)).ToList();
                cardholderTypes.ForEach(p =>
                {
                    p.DefaultBPTemplate = templateName;
                    p.MarkAsModified();
                });
                cardholderRepository.UpdateAll(cardholderTypes);
            }
            SendClientCacheUpdate(cardholderTypes, RefreshElementType.All);
        }

        //--[UID],[DefaultBPTemplate] from cardholder +   [cardholder type]::[DefaultBPTemplate]
        public Dictionary<Guid, String> GetBPTemplatesForCardholders(IEnumerable<Guid> cardholderUIDs)
        {
            var dic = new Dictionary<Guid, string>();
            List<Cardholder> cardholders;
            using (var cardholderRepository = _repositoryFactory.CreateCardholdersRepository())
            {
                cardholders = cardholderRepository.Query(p => cardholderUIDs.Contains(p.UID), Cardholder.CardholderPersonalDetailName, Cardholder.CardholderTypeName).ToList();
                cardholders.ForEach(p =>
                {
                    // A personal template takes precedence, and the type's template is used only
                    // when the personal one is null or empty. For example, personal "" with type
                    // "B" gives "B", while personal "A" with type "B" gives "A".
                    string bpTemplate = String.IsNullOrEmpty(p.CardholderPersonalDetail.DefaultBPTemplate) ? p.CardholderType.DefaultBPTemplate : p.CardholderPersonalDetail.DefaultBPTemplate;
                    // The value can still be null or empty when both sources are unset. Requested
                    // UIDs with no cardholder get no entry.
                    dic.Add(p.UID, bpTemplate);
                });
            }
            return dic;
        }

        private void CheckLprCardsIfExists(IEnumerable<Cardholder> cardholders, ServiceResponse response)
        {
        }
    }
}
