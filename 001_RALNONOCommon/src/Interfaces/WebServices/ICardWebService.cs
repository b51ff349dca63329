/*
 * WCF contract for cards. It covers batch insert, update, delete, discard and removal returning
 * ServiceResponse, and bulk cleanup of unallocated or deleted cards. Card groups are created or
 * deleted from a first code, a quantity and a position. Code lookups and duplicate checks are
 * keyed by reader function type.
 */
using  RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Entities;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Xml.Serialization;

namespace RALNONO.Common.Interfaces.WebServices
{
    [ServiceContract]
    public interface ICardWebService
    {
        /// <summary>
        /// The three flags separately decide whether cardholders are included and whether cards and
        /// cardholders are removed.
        /// </summary>
        [OperationContract]
        ServiceResponse DeleteCardGroup(Guid taskUID, IEnumerable<Card> cards, bool alsoCardholders, bool removeCards, bool removeCardholders);

        [OperationContract]
        ServiceResponse DeleteCards(IEnumerable<Card> entities);

        [OperationContract]
        ServiceResponse DiscardCards(IEnumerable<Card> cards);

        /// <summary>
        /// Codes are matched together with the reader function, so the same code under another
        /// function is a different lookup.
        /// </summary>
        [OperationContract]
        IEnumerable<Card> GetCardsByCodes(IEnumerable<string> cardCodes, ReaderEnums.ReaderFunctionType readerFunction);

        /// <summary>
        /// The filter is a plain string and the result is an int count.
        /// </summary>
        [OperationContract]
        int GetTotalNumberOfRecords(string filter);

        [OperationContract]
        ServiceResponse InsertCards(IEnumerable<Card> entities);

        [OperationContract]
        ServiceResponse RemoveCards(IEnumerable<Card> cards);

        /// <summary>
        /// Both flags default to false, so an ordinary update is audited and not treated as LPR.
        /// </summary>
        [OperationContract]
        ServiceResponse UpdateCards(IEnumerable<Card> entities, bool areLprCards = false, bool dontAudit = false);

        [OperationContract]
        ServiceResponse RemoveAllUnallocatedCards();

        [OperationContract]
        ServiceResponse RemoveAllDeletedCards();

        /// <summary>
        /// Builds quantity cards starting at firstCardCode. position is an int whose role is not
        /// visible here.
        /// </summary>
        [OperationContract]
        void CreateCardGroup(string firstCardCode, int quantity, int position, ReaderTechnology technology, ReaderEnums.ReaderFunctionType readerFunc);

        /// <summary>
        /// Mirrors CreateCardGroup's code, quantity and position arguments, plus the same three
        /// removal flags as DeleteCardGroup.
        /// </summary>
        [OperationContract]
        void DeleteGroupOfCards(string firstCardCode, int quantity, int position, bool alsoCardholders, ReaderEnums.ReaderFunctionType readerFunction, bool removeCards, bool removeCardholders);

        /// <summary>
        /// Takes the whole Card, so fields besides the code can influence the check.
        /// </summary>
        [OperationContract]
        bool DoesCardCodeAlreadyExists(Card card);

        [OperationContract]
        bool AreThereDeletedBadges();
        [OperationContract]
        bool AreThereUnallocatedBadges();

        /// <summary>
        /// Takes and returns pairs of code and reader function.
        /// </summary>
        [OperationContract]
        IList<Tuple<string, ReaderEnums.ReaderFunctionType>> CheckEnrolledCardCodes(List<Tuple<string, ReaderEnums.ReaderFunctionType>> cardCodes);

        #region "API"
        /// <summary>
        /// Updates a single card, unlike the batch UpdateCards.
        /// </summary>
        [OperationContract]
        ServiceResponse UpdateOneCardForAPI(Card card);
        #endregion
    }
}
