/*
 * Handles card persistence on top of RepositoryBase<Card>, sharing its Context and Set. It
 * detaches cards from cardholders with raw SQL and adds or updates cards in bulk. It reads
 * card-and-controller pairs from the View_CardControllerMessage view and finds the cards a
 * controller stores in Controllers_Cards that the view no longer pairs with it. The temporary
 * message table is reached only through the static CardControllerMessageTable, which these methods
 * pass calls on to.
 */
using System.Data.Entity.Migrations;
using System.Data.Entity;
using System.Linq;
using System.Collections.Generic;
using System;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class CardsRepository : RepositoryBase<Card>, ICardsRepository
    {

        /// <summary>
        /// Runs one UPDATE per card, and each one executes at once, apart from SaveChanges. The
        /// card rows stay and only their cardholder link is nulled. Card entities already tracked
        /// by Context keep their old CardholderUID in memory.
        /// </summary>
        public void RemoveCardFromCardholder(IEnumerable<Card> cards)
        {
            foreach (var card in cards)
            {
                Context.Database.ExecuteSqlCommand("UPDATE [Cards] SET [CardholderUID] = NULL WHERE [UID] = {0}", card.UID);
            }
        }

        /// <summary>Adds the cards that are not stored yet and updates the others.</summary>
        public void SendCardsToDB(IEnumerable<Card> entities)
        {
            // AddOrUpdate matches each card to a stored row by key, inserting it when none
            // matches. ToArray feeds its params array, and nothing is written until SaveChanges.
            Set.AddOrUpdate(entities.ToArray());
            Context.SaveChanges();
        }

        public IList<View_CardControllerMessage> GetMessagesForCardsAndControllers(IList<Guid> controllerUIDs, IList<Guid> cardUIDs)
        {
            // Converted to Guid? so that the list's element type matches the view's ControllerUID
            // in the Contains call that becomes a SQL IN.
            var controllers = controllerUIDs.Cast<Guid?>().ToList();
            var cards = cardUIDs.ToList();
            // Both lists must match, so an empty list returns no rows. AsNoTracking keeps the
            // returned rows out of the context's change tracking.
            return Context.Set<View_CardControllerMessage>().AsNoTracking().Where(p => controllers.Contains(p.ControllerUID) && cards.Contains(p.CardUID)).ToList();
        }

        public IList<View_CardControllerMessage> GetMessagesForScheduledReaders(List<Guid> controllerUIDs, List<Guid> cardUIDs)
        {
            // Same query as GetMessagesForCardsAndControllers, with the same empty-list behaviour.
            return GetMessagesForCardsAndControllers(controllerUIDs, cardUIDs);
        }

        /// <summary>The cards stored in the controller whose cardholder no longer reaches it.</summary>
        public IEnumerable<Guid> GetCardUIDsToDeleteFromController(Guid controllerUID)
        {
            // Still an unexecuted query at this point. The next line folds it into its own query
            // as a subquery, so only one round trip runs.
            var reached = Context.Set<View_CardControllerMessage>().Where(p => p.ControllerUID == controllerUID).Select(p => p.CardUID);
            // Example: the controller stores cards A, B and C, and the view pairs it only with A
            // and B, so the result is C.
            return Context.Set<Controllers_Cards>().Where(p => p.ControllerUID == controllerUID && !reached.Contains(p.CardUID)).Select(p => p.CardUID).ToList();
        }

        public IEnumerable<Guid> GetCardUIDsToDeleteFromController(Guid controllerUID, List<Guid> cardholderUIDs)
        {
            // Cards with no cardholder are skipped. The UIDs are loaded into memory for the filter
            // on the next line.
            var cards = Context.Cards.Where(p => p.CardholderUID != null && cardholderUIDs.Contains(p.CardholderUID.Value)).Select(p => p.UID).ToList();
            // Intersects the controller's cards to delete with the cardholders' cards, in memory,
            // after both lists are loaded.
            return GetCardUIDsToDeleteFromController(controllerUID).Where(cards.Contains).ToList();
        }

        public List<View_CardControllerMessage> GetMessagesFromTempTable(Guid controllerUID)
        {
            // All four temp-table methods pass straight through to CardControllerMessageTable,
            // with no database work here.
            return CardControllerMessageTable.Get(controllerUID);
        }

        public void DeleteMessagesFromTempTable(Guid controllerUID)
        {
            CardControllerMessageTable.Delete(controllerUID);
        }

        public List<Guid> GetControllerListUIDsFromTempTable()
        {
            return CardControllerMessageTable.Controllers();
        }

        public void ClearTempMessageTable()
        {
            CardControllerMessageTable.Clear();
        }
    }
}
