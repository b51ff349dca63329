/*
 * Card storage with controller message views: messages for card and controller sets or for
 * scheduled readers, a temporary message table read and cleared per controller or as a whole, and
 * card identifiers due for deletion from a controller.
 */
using System;
using System.Collections.Generic;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories {
    public interface ICardsRepository : IRepository<Card> {
        void RemoveCardFromCardholder(IEnumerable<Card> cards);
        void SendCardsToDB(IEnumerable<Card> entities);
        IList<View_CardControllerMessage> GetMessagesForCardsAndControllers(IList<Guid> controllerUIDs, IList<Guid> cardUIDs);
        IList<View_CardControllerMessage> GetMessagesForScheduledReaders(List<Guid> controllerUIDs, List<Guid> cardUIDs);
        IEnumerable<Guid> GetCardUIDsToDeleteFromController(Guid controllerUID);
        List<View_CardControllerMessage> GetMessagesFromTempTable(Guid controllerUID);
        void DeleteMessagesFromTempTable(Guid controllerUID);
        List<Guid> GetControllerListUIDsFromTempTable();
        void ClearTempMessageTable();
        /// <summary>
        /// Overload that also takes a list of cardholder identifiers.
        /// </summary>
        IEnumerable<Guid> GetCardUIDsToDeleteFromController(Guid controllerUID, List<Guid> cardholderUIDs);
    }
}
