/*
 * Cardholder reads and updates for the services. Most updates go straight to SQL through
 * Database.ExecuteSqlCommand, whose {0}-style placeholders become parameters. These updates bypass
 * the change tracker, so Cardholder entities already loaded in the same Context keep their old
 * values. The controller card-table methods work as a pair: PrepareControllersCardsForInit empties
 * a controller's rows and refills them through FillControllers_CardsForController.
 */
using RALNONO.Common.Collective.Enums;
using System.Data.Entity;
using System.Linq;
using System.Collections.Generic;
using System;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class CardholdersRepository : RepositoryBase<Cardholder>, ICardholdersRepository
    {

        public List<string> GetAllCompanies()
        {
            // Null and empty company names are left out; the rest come back once each, sorted by
            // the database.
            return Context.Cardholders.Where(p => p.ChCompany != null && p.ChCompany != "").Select(p => p.ChCompany).Distinct().OrderBy(p => p).ToList();
        }

        public IEnumerable<Cardholder> WhereIn(IEnumerable<Guid> uids, params string[] includes)
        {
            // Materialized so Contains becomes an IN list; includes go on to the inherited Query.
            var list = uids.ToList();
            return Query(p => list.Contains(p.UID), includes);
        }

        public void UpdateExtendedStatusForCardholders(IEnumerable<Cardholder> cardholders)
        {
            // One UPDATE per cardholder, writing only ExtendedStatus.
            foreach (var cardholder in cardholders)
            {
                Context.Database.ExecuteSqlCommand("UPDATE [Cardholders] SET [ExtendedStatus] = {0} WHERE [UID] = {1}", cardholder.ExtendedStatus, cardholder.UID);
            }
        }

        /// <summary>Frees the cardholder's cards: they stay in the database without a cardholder.</summary>
        public void DetachConnectedCardsFromCardholder(Guid cardholderUID)
        {
            // Every card of the cardholder keeps its row; only the link becomes NULL.
            Context.Database.ExecuteSqlCommand("UPDATE [Cards] SET [CardholderUID] = NULL WHERE [CardholderUID] = {0}", cardholderUID);
        }

        /// <summary>Saves the cardholder together with its personal details.</summary>
        public void UpdateCardholderWithPersonal(Cardholder cardholder)
        {
            // Attach throws if another Cardholder with this UID is already tracked; it also
            // attaches the reachable personal detail as Unchanged, hence the second state change.
            Context.Cardholders.Attach(cardholder);
            // Modified marks every scalar column for writing, not only the changed ones.
            Context.Entry(cardholder).State = EntityState.Modified;
            if (cardholder.CardholderPersonalDetail != null)
            {
                Context.Entry(cardholder.CardholderPersonalDetail).State = EntityState.Modified;
            }

            Context.SaveChanges();
        }

        public void ClearLastAreaReaders(IList<Guid> cardholderUIDs)
        {
            // One statement per UID; an empty list does nothing.
            foreach (var uid in cardholderUIDs)
            {
                Context.Database.ExecuteSqlCommand("UPDATE [Cardholders] SET [LastAreaReaderUID] = NULL, [LastAreaReaderDate] = NULL WHERE [UID] = {0}", uid);
            }
        }

        public void UpdateDownloadTime(List<Guid> cardholderUIDs, DateTime now)
        {
            foreach (var uid in cardholderUIDs)
            {
                Context.Database.ExecuteSqlCommand("UPDATE [Cardholders] SET [LastDownloadTime] = {0} WHERE [UID] = {1}", now, uid);
            }
        }

        public void UpdateAntiPassbackLevelInDatabase(Guid cardholderUID, byte newLevel, bool resetFreePass)
        {
            Context.Database.ExecuteSqlCommand("UPDATE [Cardholders] SET [ActualAntipassbackLevel] = {0}, [ResetAPBLevelWhenDownload] = {1} WHERE [UID] = {2}", newLevel, resetFreePass, cardholderUID);
        }

        public void UpdateLastPassParameters(Guid cardholderUID, DateTime lastPastDateTime, Guid? lastPassReaderUID)
        {
            // A null parameter value can't be sent, so DBNull.Value stands in and the column
            // becomes NULL; the same pattern recurs below.
            Context.Database.ExecuteSqlCommand("UPDATE [Cardholders] SET [LastPassDate] = {0}, [LastReaderPassUID] = {1} WHERE [UID] = {2}", lastPastDateTime, (object)lastPassReaderUID ?? DBNull.Value, cardholderUID);
        }

        public void UpdateLastPassInOutParameters(Guid cardholderUID, byte lastInOutAreaType, DateTime? lastInOutDate, Guid? lastPassReaderUID)
        {
            Context.Database.ExecuteSqlCommand("UPDATE [Cardholders] SET [LastInOutAreaType] = {0}, [LastInOutDate] = {1}, [LastInOutReaderUID] = {2} WHERE [UID] = {3}",
                lastInOutAreaType, (object)lastInOutDate ?? DBNull.Value, (object)lastPassReaderUID ?? DBNull.Value, cardholderUID);
        }

        public void UpdateLastPassAreaParameters(Guid cardholderUID, Guid lastAreaUID, Guid lastReaderUID, DateTime? lastAreaDate)
        {
            Context.Database.ExecuteSqlCommand("UPDATE [Cardholders] SET [InsideAreaUID] = {0}, [LastAreaReaderUID] = {1}, [LastAreaReaderDate] = {2} WHERE [UID] = {3}",
                lastAreaUID, lastReaderUID, (object)lastAreaDate ?? DBNull.Value, cardholderUID);
        }

        /// <summary>The access groups of the cardholder's MAG.</summary>
        public IEnumerable<AccessGroup> GetElgswAgs(Guid cardholderUid)
        {
            // Null both for an unknown cardholder and for one without a MAG; either way an empty
            // list returns.
            var magUID = Context.Cardholders.Where(p => p.UID == cardholderUid).Select(p => p.SecurityGroupUID).FirstOrDefault();
            if (magUID == null)
            {
                return new List<AccessGroup>();
            }

            var agUIDs = Context.Set<AccessGroups_SecurityGroups>().Where(p => p.SecurityGroupUID == magUID.Value).Select(p => p.AccessGroupUID);
            // AsNoTracking: changing these groups and saving through this Context writes nothing.
            return Context.AccessGroups.AsNoTracking().Where(p => agUIDs.Contains(p.UID)).ToList();
        }

        /// <summary>
        /// Clears the controller's card rows so that a full initialization writes them again, and
        /// returns how many cards the controller will receive (at most size).
        /// </summary>
        public int PrepareControllersCardsForInit(Guid jobControllerUID, int size)
        {
            // Deleting first leaves no present rows, so the fill inserts a row for every card.
            // Example: 120 cards and size 100 insert 120 rows and return 100.
            Context.Database.ExecuteSqlCommand("DELETE FROM [Controllers_Cards] WHERE [ControllerUID] = {0}", jobControllerUID);
            // The cardholders come from View_Cardholders_Controllers rows of this controller, once
            // each.
            var cardholderUIDs = Context.Set<View_Cardholders_Controllers>().Where(p => p.ControllerUID == jobControllerUID).Select(p => p.CardholderUID).Distinct().ToList();
            return Math.Min(size, FillControllers_CardsForController(jobControllerUID, cardholderUIDs));
        }

        /// <summary>
        /// A MAG that is being removed gives its access groups back to its cardholders: their
        /// own access-group lists take the MAG's order, and they lose the MAG.
        /// </summary>
        public void UseAGsInsteadOfMagForCardholders(Guid magUID, string magAccessGroupsOrder, string magLagsOrder)
        {
            // One statement for every cardholder of the MAG; null orders are written as NULL.
            Context.Database.ExecuteSqlCommand("UPDATE [Cardholders] SET [AccessGroupUIDs] = {0}, [LiftAccessGroupUIDs] = {1}, [SecurityGroupUID] = NULL WHERE [SecurityGroupUID] = {2}",
                (object)magAccessGroupsOrder ?? DBNull.Value, (object)magLagsOrder ?? DBNull.Value, magUID);
        }

        public List<Guid> GetActiveCardholderUIDsConnectedToMags(IList<Guid> magUIDs)
        {
            var mags = magUIDs.ToList();
            // Status is compared as a byte, so the enum value is cast once here.
            var active = (byte)CardEnums.CardholderStatus.Validated;
            return Context.Cardholders.Where(p => p.SecurityGroupUID != null && mags.Contains(p.SecurityGroupUID.Value) && p.Status == active).Select(p => p.UID).ToList();
        }

        /// <summary>Takes the access group out of every cardholder's own access-group list; returns the cardholders changed.</summary>
        public List<Guid> RemoveAgFromCardholders(Guid accessGroupUID)
        {
            var text = accessGroupUID.ToString();
            // The database does a substring test; the split below then matches whole entries. Null
            // lists never match.
            var cardholders = Context.Cardholders.Where(p => p.AccessGroupUIDs.Contains(text)).ToList();
            foreach (var cardholder in cardholders)
            {
                // Entries split on ';' or ',' and compared trimmed, ignoring case, are rejoined
                // with ';'. Example: "a;b,c" without b becomes "a;c".
                var remaining = cardholder.AccessGroupUIDs.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries)
                    .Where(p => !string.Equals(p.Trim(), text, StringComparison.OrdinalIgnoreCase));
                Context.Database.ExecuteSqlCommand("UPDATE [Cardholders] SET [AccessGroupUIDs] = {0} WHERE [UID] = {1}", string.Join(";", remaining), cardholder.UID);
            }

            // Every cardholder found by the substring test is reported, whether or not an entry
            // was removed.
            return cardholders.Select(p => p.UID).ToList();
        }

        public void ClearResetApbFlag(Guid cardholderUID)
        {
            Context.Database.ExecuteSqlCommand("UPDATE [Cardholders] SET [ResetAPBLevelWhenDownload] = 0 WHERE [UID] = {0}", cardholderUID);
        }

        public void ResetAPBLevelForEveryCardholders()
        {
            // No WHERE clause: every cardholder's level goes to zero.
            Context.Database.ExecuteSqlCommand("UPDATE [Cardholders] SET [ActualAntipassbackLevel] = 0");
        }

        /// <summary>Gives each card of the cardholders a row in the controller's card table; returns the rows added.</summary>
        public int FillControllers_CardsForController(Guid controllerUID, IEnumerable<Guid> cardholderUIDs)
        {
            var uids = cardholderUIDs.ToList();
            // Cards without a cardholder are skipped; duplicate cardholder UIDs add nothing extra.
            var cardUIDs = Context.Cards.Where(p => p.CardholderUID != null && uids.Contains(p.CardholderUID.Value)).Select(p => p.UID).ToList();
            // Cards the controller already holds are loaded once and skipped, so a repeated call
            // adds no duplicates.
            var present = new HashSet<Guid>(Context.Set<Controllers_Cards>().Where(p => p.ControllerUID == controllerUID).Select(p => p.CardUID));
            var added = 0;
            foreach (var cardUID in cardUIDs.Where(p => !present.Contains(p)))
            {
                // One INSERT per missing card; the count returned is these inserts.
                Context.Database.ExecuteSqlCommand("INSERT INTO [Controllers_Cards] ([ControllerUID], [CardUID]) VALUES ({0}, {1})", controllerUID, cardUID);
                added++;
            }

            return added;
        }
    }
}
