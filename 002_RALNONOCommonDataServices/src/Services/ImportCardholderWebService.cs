/*
 * Decides which imported cardholders that match existing database cardholders must be flagged as
 * additional, judging by the cards already linked to the matched database cardholder. The
 * constructor builds the card and cardholder repositories through a RepositoryFactory.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using RALNONO.Common.Audit;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Data.Services.Bases;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.WebServices;
using log4net;
using RALNONO.Common.Dal;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Data.Services.Services
{
    [Export(typeof(IImportCardholderWebService))]
    public class ImportCardholderWebService : LiteBaseWebService, IImportCardholderWebService
    {
        private static readonly ILog _logger =
            LogManager.GetLogger(typeof(ImportCardholderWebService));

        private readonly ICardsRepository _cardsRepository;
        private ICardholdersRepository _repository;

        private readonly IRepositoryFactory _repositoryFactory = new RepositoryFactory();

        public ImportCardholderWebService()
        {
            _repository = _repositoryFactory.CreateCardholdersRepository();

            _cardsRepository = _repositoryFactory.CreateCardRepository();
        }

        /// <summary>
        /// Keys of updateDictionary are imported cardholder UIDs and values are the matched
        /// database cardholder UIDs. Sets ImportIsAdditionnal on the passed objects and returns
        /// entries only for those flagged true. Example: a match with two cards gets true; one LPR
        /// card gets true; one other card gets no entry.
        /// </summary>
        public Dictionary<Guid, bool> CheckCardholderIsAdditionalFlag(List<Cardholder> cardholders, IDictionary<Guid, Guid> updateDictionary)
        {
            var isAdditionalDictionary = new Dictionary<Guid, bool>();

            var intoDatabaseUIDs = updateDictionary.Values.ToList();
            var updatedUIDs = updateDictionary.Keys.ToList();
            var existingCardholders = cardholders.Where(p => updatedUIDs.Contains(p.UID)).ToList();
            // One query loads the cards of every matched database cardholder; they are split per
            // cardholder in memory below.
            var associatedCards = _cardsRepository.Query(p => intoDatabaseUIDs.Contains(p.CardholderUID.Value)).ToList();


            foreach (var item in existingCardholders)
            {
                // The lookup by item.UID cannot miss because existingCardholders was filtered on
                // the dictionary keys.
                var cardsLinkedToCardholder = associatedCards.Where(p => p.CardholderUID == updateDictionary[item.UID]).ToList();
                if (cardsLinkedToCardholder.NotAny())
                    continue;
                // Cardholders already flagged are left alone and get no entry.
                if(item.ImportIsAdditionnal == false)
                {
                    if(cardsLinkedToCardholder.Count > 1)
                    {
                        item.ImportIsAdditionnal = true;
                        _logger.InfoFormat("More than one card connected to {0} - IsAdditional => 1", item.Name);
                        // Dictionary.Add throws on a duplicate key, so the input cardholders must
                        // have distinct UIDs.
                        isAdditionalDictionary.Add(item.UID, true);
                        continue;
                    }

                    // A single card counts only when its reader function is biometric or LPR.
                    if(cardsLinkedToCardholder.Any(p => p.ReaderFunctionUID == ReaderFunction.BiometricUID || p.ReaderFunctionUID == ReaderFunction.LprUID))
                    {
                        isAdditionalDictionary.Add(item.UID, true);
                        item.ImportIsAdditionnal = true;
                        _logger.InfoFormat("Existing LPR or {0} - IsAdditional => 1", item.Name);
                    }
                }
            }
            return isAdditionalDictionary;
        }
    }
}
