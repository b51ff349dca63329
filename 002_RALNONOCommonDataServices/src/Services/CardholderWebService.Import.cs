/*
 * Applies a batch of imported cardholders onto existing database cardholders, using a dictionary
 * whose key is each imported cardholder's UID and whose value is the matching database
 * cardholder's UID. UpdateCardholdersFromImport first hands any imports carrying a license plate
 * to ManageLprCardholders, which merges them and drops flagged ones from the list and dictionary
 * it passes back through ref. The main path then frees cards that are no longer imported, merges
 * each cardholder and attaches or creates the imported card. It saves cardholders and cards and
 * finishes with a second UpdateCardholders pass over the reloaded rows. Responses from every step
 * are added into one ServiceResponse.
 */
using RALNONO.Common.Collective;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Helpers;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Collective.Services.Contracts;
using RALNONO.Common.Data.Services.Composition;
using RALNONO.Common.Data.Services.Providers;
using RALNONO.Common.Dal;
using RALNONO.Common.Dal.SqlExtension;
using RALNONO.Common.Entities;
using RALNONO.Common.Entities.CHCard;
using RALNONO.Common.Entities.DTO.AdvancedSearch;
using RALNONO.Common.Interfaces.Helpers;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.Repositories.EntityFramework;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.G6.Data.SqlTableDependency;
using RALNONO.G6.Extention;
using RALNONO.G6.Extention.Helpers;
using RALNONO.G6.Model;
using RALNONO.Journal.Dal;
using RALNONO.Licensing.Collective;
using AutoMapper;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using WcfHelper.Common;
using RALNONO.Common.Entities.Dal;
using PostSharp.Patterns.Caching;
using RALNONO.Common.Collective.Builder;
using System.Web.Http;

namespace RALNONO.Common.Data.Services.Services
{
    public partial class CardholderWebService : BaseWebService<Cardholder>, ICardholderWebService
    {

        #region Methods

        #region Import

        /// <inheritdoc />
        public ServiceResponse UpdateCardholdersFromImport(IList<Cardholder> cardholdersToUpdate, IDictionary<Guid, Guid> cardholdersToBeUpdatedDictionary, ReaderTechnology defaultCardTechnology, List<CustomizedField> customFields)
        {
            // This is the same dictionary object as the parameter until ManageLprCardholders
            // replaces it, so the removals further down act on whichever dictionary it then refers
            // to.
            var clonedCardholderstoBeUpdatedDictionary = cardholdersToBeUpdatedDictionary;
            var serviceResponse = Response;
            var cardsToAdd = new List<Card>();

            //cr√©ation feedback
            WebServiceHelper.PrepareServiceResponse(serviceResponse, cardholdersToUpdate, "ImportingCardholder_0_", "Importing_0_Cardholders");

            //on commence par v√©rifier si on a des import LPR, si c'est le cas, on les merge avant et on les retire du dictionnaire cardToBeUpdatedDictionary si il y en avait 
            serviceResponse += ManageLprCardholders(ref cardholdersToUpdate, ref clonedCardholderstoBeUpdatedDictionary, customFields);

            // Stops early when every import was removed during license plate handling, so nothing
            // below runs on an empty batch.
            if (cardholdersToUpdate.NotAny())
                return serviceResponse;

            // Loads the target cardholders with personal details, custom fields and cards, which
            // the merge and the card lookups below rely on.
            var cardholderToBeUpdatedInDb = CardholdersRepository.Query(p => clonedCardholderstoBeUpdatedDictionary.Values.Contains(p.UID), Cardholder.CardholderPersonalDetailName, Cardholder.CardholderCustomizedFieldName, Cardholder.CardsName);
            // Holds database UIDs, not imported UIDs; the indexer throws if an imported UID has no
            // dictionary entry, so every import must be a key.
            var cardholderImportWithEmptyCardcodes = cardholdersToUpdate.Where(c => string.IsNullOrEmpty(c.ChCardCode)).Select(c => clonedCardholderstoBeUpdatedDictionary[c.UID]).ToList();

            //on r√©cup√®re toutes les cartes qui refl√®tent exactement les cartes que on a tenter d'attribu√©
            var codes = cardholdersToUpdate.Select(c => new Tuple<string, Guid>(c.ChCardCode, c.ChReaderFunctionUID)).ToList();
            // Codes alone are used for the repository queries below, while the pairs are used
            // wherever the reader function must also match.
            var codesToStringList = codes.Select(p => p.Item1).ToList();
            List<Card> unassignedCardsWithImportedCodes;
            List<Card> nonModifiedCards;
            // The card repository lives only inside this block, so the cards it loads are read
            // into local lists that the cardholder loop uses after it is disposed.
            using (var repoCard = _repositoryFactory.CreateCardRepository())
            {
                //r√©cup√®re toutes les cartes qui ont deja un porteur associ√© et qui ont le porteur UID du porteur √† modifier
                //on ne prend pas en compte les porteur √† modifier qui avait une carte associ√©e vide
                var notAdditionalCardholders = cardholdersToUpdate.Where(p => !p.ImportIsAdditionnal).ToList();
                var uids = notAdditionalCardholders.Select(q => q.UID).ToList();
                // Additional imports add a card without taking the old ones away, so only
                // non-additional cardholders are considered for freeing cards.
                var cardholderDicThatWillNotAddAnotherCard = clonedCardholderstoBeUpdatedDictionary.Where(q => uids.Contains(q.Key)).ToDictionary(q => q.Key, q => q.Value);
                // Cardholders whose import has an empty card code keep all their cards.
                var cardsCardholderToRemoveBecauseSameCardCodeAndTechnology = repoCard.Query(p => p.CardholderUID.HasValue && cardholderDicThatWillNotAddAnotherCard.Values.Contains(p.CardholderUID.Value) && !cardholderImportWithEmptyCardcodes.Contains(p.CardholderUID.Value)).ToList();
                foreach (var @card in cardsCardholderToRemoveBecauseSameCardCodeAndTechnology.ToList())
                {
                    // A card survives if its code and reader function match any imported pair, not
                    // only its own cardholder's; for example, with imported pair (A1, F1) and held
                    // cards A1/F1 and B2/F1, A1 is kept and B2 is freed.
                    if (codes.Any(p => p.Item1 == card.CardCode && p.Item2 == card.ReaderFunctionUID))
                    {
                        cardsCardholderToRemoveBecauseSameCardCodeAndTechnology.Remove(card);
                    }
                }

                // Every card still in the list is held by a cardholder being updated but was not
                // re-imported.
                if (cardsCardholderToRemoveBecauseSameCardCodeAndTechnology.Any())
                {
                    //on met toutes les cartes avec modifi√©s pour enlever le porteur
                    cardsCardholderToRemoveBecauseSameCardCodeAndTechnology.ForEach(c =>
                    {
                        c.CardholderUID = null;
                        c.Cardholder = null;
                        // Only status 1 drops to 0 when the card loses its holder; other statuses
                        // are left as they are.
                        if (c.Status == 1)
                            c.Status = 0;
                        c.MarkAsModified();
                    });

                    //on met √† jour cette liste de cartes d'abord avant de mettre √† jour les porteurs
                    var cardWebService = MefServiceLocator.GetInstance<ICardWebService>();
                    // Runs before the cardholders are saved so that freed cards are already
                    // detached when the cardholders are written.
                    serviceResponse += cardWebService.UpdateCards(cardsCardholderToRemoveBecauseSameCardCodeAndTechnology, false, false);
                }

                // free cards whose code is one of the imported codes
                unassignedCardsWithImportedCodes = repoCard.Query(p => codesToStringList.Contains(p.CardCode) && p.CardholderUID == null).ToList();

                // Cards carrying an imported code and already held by some cardholder in this
                // batch; the loop below uses them to skip re-assigning those cards.
                nonModifiedCards = repoCard.Query(p => codesToStringList.Contains(p.CardCode) && p.CardholderUID.HasValue && clonedCardholderstoBeUpdatedDictionary.Values.Contains(p.CardholderUID.Value)).ToList();
                foreach (var notModifiedCard in nonModifiedCards.ToList())
                {
                    if (!codes.Any(p => p.Item1 == notModifiedCard.CardCode && p.Item2 == notModifiedCard.ReaderFunctionUID))
                    {
                        cardsCardholderToRemoveBecauseSameCardCodeAndTechnology.Remove(notModifiedCard);
                    }
                }
            }

            // Passed to MergeOneCardholder for each import and sent to the card web service after
            // all cardholders are saved.
            var cardsOwnersToUpdate = new List<Card>();

            // browse imported cardholder
            foreach (var cardholder in cardholdersToUpdate)
            {
                // First throws if the mapped database cardholder was not loaded, so every
                // dictionary value must exist in the database.
                var cardholderInDb = cardholderToBeUpdatedInDb.First(c => c.UID == clonedCardholderstoBeUpdatedDictionary[cardholder.UID]);

                //Si la carte existe d√©j√† pour un autre porteur alors il ne faut pas faire l'update
                var result = MergeOneCardholder(cardholderInDb, cardholder, customFields, cardsOwnersToUpdate);
                // Card handling only happens after a successful merge and when the import names a
                // card code.
                if (result.IsSuccessfullyCompleted && !string.IsNullOrEmpty(cardholder.ChCardCode))
                {
                    // the imported card is already held by a cardholder being updated
                    if (nonModifiedCards.Any(p => p.CardCode == cardholder.ChCardCode && p.ReaderFunctionUID == cardholder.ChReaderFunctionUID))
                    {
                        // The pair is already held by a cardholder in this batch, so neither a new
                        // card nor a reassignment is made.
                        continue;
                    }

                    // Because a matched card gets its CardholderUID set below, the null test stops
                    // one free card from being handed to two imported cardholders in the same
                    // batch.
                    var cardOwner = unassignedCardsWithImportedCodes.FirstOrDefault(p => p.CardholderUID == null
                                                                                                                && p.CardCode == cardholder.ChCardCode
                                                                                                                && p.ReaderFunctionUID == cardholder.ChReaderFunctionUID);
                    // No free card matches both code and reader function, so a new active card is
                    // created for the cardholder.
                    if (cardOwner is null)
                    {
                        var newCard = new Card()
                        {
                            UID = Guid.NewGuid(),
                            CardCode = cardholder.ChCardCode,
                            CardholderUID = cardholderInDb.UID,
                            Status = 1,
                            ReaderFunctionUID = cardholder.ChReaderFunctionUID,
                        };
                        // Technology is derived from the reader function set just above, so the
                        // function must be assigned first.
                        newCard.UpdateTechnologyFromFunction();
                        newCard.MarkAsAdded();
                        cardsToAdd.Add(newCard);
                    }
                    else
                    {
                        if (cardOwner.CardholderUID is null)
                        {
                            cardOwner.CardholderUID = cardholderInDb.UID;
                            cardOwner.Status = 1;
                            cardOwner.MarkAsModified();
                            // The free card is linked to the cardholder's Cards collection as well
                            // as by its CardholderUID.
                            cardholderInDb.Cards.Add(cardOwner);
                        }
                    }
                }
                else
                {
                    // Successful merges without a card code add nothing to the response; only
                    // failures are reported.
                    if (!result.IsSuccessfullyCompleted)
                        serviceResponse += result;
                }
            }

            //// on update tous les porteurs sans les cartes
            CardholdersRepository.UpdateAll(cardholderToBeUpdatedInDb.Where(p=>!p.IsWrong));
            //on insert les nouvelles cartes
            CardsRepository.InsertAll(cardsToAdd);
            // Card updates run after the cardholder update and card insert, matching the order of
            // the LPR path.
            if (cardsOwnersToUpdate.Any())
            {
                var cardWebService = MefServiceLocator.GetInstance<ICardWebService>();
                serviceResponse += cardWebService.UpdateCards(cardsOwnersToUpdate, false, false);
            }

            // Cardholders flagged IsWrong are excluded here as they were from the save above.
            UpdateScheduledMagsForCardholders(cardholderToBeUpdatedInDb.Where(p => !p.IsWrong));

            // UIDs are collected first because the loop below removes entries from the dictionary
            // being searched.
            var wrongCardholderInDb = cardholderToBeUpdatedInDb.Where(p => p.IsWrong).Select(q => q.UID).ToList();
            foreach (var wrongCardholderUID in wrongCardholderInDb)
            {
                // Entries are found by value because the flag sits on the database cardholder
                // while the key is the imported UID; First throws if no entry holds that value.
                var wrongCardHolder = clonedCardholderstoBeUpdatedDictionary.First(p => p.Value == wrongCardholderUID);
                clonedCardholderstoBeUpdatedDictionary.Remove(wrongCardHolder);
            }

            //on verifie si il manque des informations
            var cardholdersToUpdateInDb = CardholdersRepository.Query(p => clonedCardholderstoBeUpdatedDictionary.Values.Contains(p.UID), Cardholder.CardholderPersonalDetailName, Cardholder.CardholderCustomizedFieldName, Cardholder.BioDevCardholderName, Cardholder.CardsName);
            serviceResponse += UpdateCardholders(cardholdersToUpdateInDb, true);

            return serviceResponse;
        }

        /// <summary>
        /// Manages the LPR cardholders in the provided dictionary by merging existing cardholders with new import data.
        /// </summary>
        /// <param name="cardholdersToUpdate">The cardholders to update.</param>
        /// <param name="cardholdersToBeUpdatedDictionary">The cardholders to be updated dictionary.</param>
        /// <param name="customFields">The custom fields.</param>
        /// <returns>The service response of the merge.</returns>
        private ServiceResponse ManageLprCardholders(ref IList<Cardholder> cardholdersToUpdate, ref IDictionary<Guid, Guid> cardholdersToBeUpdatedDictionary, List<CustomizedField> customFields)
        {
            // Returned unchanged, with the ref arguments left as given, when no import carries a
            // license plate.
            var response = new ServiceResponse();

            var cardholdersWithLprToUpdateInDb = cardholdersToUpdate.Where(p => !p.ImportedLicensePlate.IsNullOrEmpty()).ToList();

            if (cardholdersWithLprToUpdateInDb.NotAny())
                return response;

            var uidLPRs = cardholdersWithLprToUpdateInDb.Select(p => p.UID).ToList();
            // Restricts the lookup to the database UIDs mapped from imports that have a license
            // plate.
            var dicForLprCardholders = cardholdersToBeUpdatedDictionary.Where(p => uidLPRs.Contains(p.Key)).ToDictionary(q => q.Key, r => r.Value);

            var lprCardholders = CardholdersRepository.Query(p => dicForLprCardholders.Values.Contains(p.UID), Cardholder.CardholderPersonalDetailName, Cardholder.CardholderCustomizedFieldName, Cardholder.CardsName);
            // A copy of the whole dictionary, so the removals below do not touch the caller's
            // original object before it is swapped through ref.
            var dic = cardholdersToBeUpdatedDictionary.ToDictionary(p => p.Key, p => p.Value);

            var cardsOwnersToUpdate = new List<Card>();
            var allCardholderResponse = new ServiceResponse();
            var cardResponse = new ServiceResponse();
            foreach (var cardholder in cardholdersWithLprToUpdateInDb)
            {
                // Throws if an import's key is missing or its mapped cardholder was not loaded.
                var cardholderInDb = lprCardholders.First(c => c.UID == dic[cardholder.UID]);
                var result = MergeOneCardholder(cardholderInDb, cardholder, customFields, cardsOwnersToUpdate);
                if (!result.IsSuccessfullyCompleted)
                    allCardholderResponse += result;
            }

            if (cardsOwnersToUpdate.Any())
            {
                var cardWebService = MefServiceLocator.GetInstance<ICardWebService>();
                // Unlike the main path, the first flag passed here is true.
                cardResponse = cardWebService.UpdateCards(cardsOwnersToUpdate, true, false);
            }

            response += allCardholderResponse;
            response += cardResponse;


            // Works on a copy so the list can be filtered without changing the one the caller
            // passed in.
            var option = cardholdersToUpdate.ToList();
            // Only imports flagged IsWrong are dropped; the other license plate imports stay in
            // both collections and go through the caller's main loop again.
            foreach (var cardholder in cardholdersWithLprToUpdateInDb.Where(c => c.IsWrong).ToList())
            {
                option.Remove(cardholder);
                // The imported cardholder's UID is the dictionary key.
                var key = cardholder.UID;
                dic.Remove(key);
            }
            // Reassigning through ref replaces the caller's list and dictionary with the filtered
            // copies.
            cardholdersToUpdate = option;
            cardholdersToBeUpdatedDictionary = dic;
            return response;
        }
        #endregion

        #endregion
    }
}
