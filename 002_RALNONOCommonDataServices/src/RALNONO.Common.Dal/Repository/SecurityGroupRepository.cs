/*
 * Resolves which controllers a MAG (a SecurityGroup row) reaches, turns a cardholder's own
 * access-group lists into a new MAG, queues card messages for a MAG and manages ghost copies of
 * MAGs. Controller lookups follow the AccessGroups_SecurityGroups links to AccessGroupUnit rows,
 * join those to Readers and take the distinct ControllerUIDs through ControllersOfAccessGroups. A
 * ghost is an ordinary SecurityGroup row marked by the GhostMark prefix in its Description:
 * DuplicateMagForGhost creates one, and DeleteGhostMag removes it, links first. Adds go through
 * SaveChanges, while updates and deletes run as raw SQL that takes effect at once, outside the
 * context's tracking.
 */
using System.Data.Entity;
using System.Linq;
using System.Collections.Generic;
using System;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class SecurityGroupRepository : RepositoryBase<SecurityGroup>, ISecurityGroupRepository
    {

        /// <summary>The description that marks a ghost copy of a MAG, followed by the UID of the MAG it copies.</summary>
        private const string GhostMark = "ghost:";

        /// <summary>
        /// Collects the access groups of all the given MAGs in one query, then maps them to
        /// controllers. An empty input yields an empty list.
        /// </summary>
        public IEnumerable<Guid> GetControllerUIDsConnectedToMags(IEnumerable<Guid> magUIDs)
        {
            // Copied to a list so the caller's sequence is enumerated once and reaches the query
            // as a fixed set of values.
            var mags = magUIDs.ToList();
            var agUIDs = Context.Set<AccessGroups_SecurityGroups>().Where(p => mags.Contains(p.SecurityGroupUID)).Select(p => p.AccessGroupUID).ToList();
            return ControllersOfAccessGroups(agUIDs);
        }

        /// <summary>
        /// Works like GetControllerUIDsConnectedToMags but leaves out every link to accessGroupUID.
        /// A controller reached only through that access group therefore drops out, while one also
        /// reached through another access group of the MAGs stays. Example: MAG M links AG1
        /// (readers on C1) and AG2 (readers on C1 and C2); excluding AG2 gives {C1}.
        /// </summary>
        public IEnumerable<Guid> GetControllerUIDsFromMagsWithoutOneAg(IEnumerable<Guid> magUIDs, Guid accessGroupUID)
        {
            var mags = magUIDs.ToList();
            var agUIDs = Context.Set<AccessGroups_SecurityGroups>().Where(p => mags.Contains(p.SecurityGroupUID) && p.AccessGroupUID != accessGroupUID).Select(p => p.AccessGroupUID).ToList();
            return ControllersOfAccessGroups(agUIDs);
        }

        /// <summary>
        /// Narrows the MAG's controllers to those flagged IsLift. The second query filters by the
        /// UIDs the first one returned.
        /// </summary>
        public List<Guid> GetLiftControllerUIDsFromMag(Guid magUID)
        {
            var controllerUIDs = GetControllerUIDsConnectedToMags(new[] { magUID }).ToList();
            return Context.Controllers.Where(p => controllerUIDs.Contains(p.UID) && p.IsLift).Select(p => p.UID).ToList();
        }

        /// <summary>
        /// Writes only the HasReaderWithLimitedBadge column, one UPDATE per MAG, run at once
        /// without SaveChanges, so no other change to these entities is saved here. An empty
        /// sequence does nothing.
        /// </summary>
        public void SaveLimitReaderForMags(IEnumerable<SecurityGroup> mags)
        {
            foreach (var mag in mags)
            {
                Context.Database.ExecuteSqlCommand("UPDATE [SecurityGroups] SET [HasReaderWithLimitedBadge] = {0} WHERE [UID] = {1}", mag.HasReaderWithLimitedBadge, mag.UID);
            }
        }

        /// <summary>
        /// Makes a MAG of the cardholder's own access groups and gives it to the cardholder (and,
        /// when asked, to every cardholder with the same access groups). Returns the MAG and the
        /// access groups that could be taken over neither for passwords nor for cards (none here).
        /// </summary>
        public Tuple<SecurityGroup, string, string> ConvertAGsToMAG(Guid cardholderUID, bool convertAllSimilarCardholders, string magName)
        {
            // Read without tracking, so the cardholder row changes only through the raw UPDATE
            // below and not through SaveChanges.
            var cardholder = Context.Cardholders.AsNoTracking().FirstOrDefault(p => p.UID == cardholderUID);
            // An unknown cardholder yields a null MAG and two empty strings, and nothing is
            // written.
            if (cardholder == null)
            {
                return Tuple.Create<SecurityGroup, string, string>(null, string.Empty, string.Empty);
            }

            // The MAG keeps the cardholder's list strings verbatim as its order fields; the link
            // rows below are built from the parsed UIDs instead.
            var mag = new SecurityGroup
            {
                UID = Guid.NewGuid(),
                Name = magName,
                OwnerSiteUID = cardholder.OwnerSiteUID,
                AccessGroupsOrder = cardholder.AccessGroupUIDs,
                LiftAccessGroupsOrder = cardholder.LiftAccessGroupUIDs
            };
            Context.Set<SecurityGroup>().Add(mag);
            // Both lists are parsed and merged without duplicates, so an access group found in
            // both gets a single link row. Example: "A;B" and "B" give links A and B.
            var agUIDs = SplitUIDs(cardholder.AccessGroupUIDs).Concat(SplitUIDs(cardholder.LiftAccessGroupUIDs)).Distinct();
            foreach (var agUID in agUIDs)
            {
                Context.Set<AccessGroups_SecurityGroups>().Add(new AccessGroups_SecurityGroups { AccessGroupUID = agUID, SecurityGroupUID = mag.UID });
            }

            // The MAG and its links are saved before any cardholder is pointed at it.
            Context.SaveChanges();

            var ags = cardholder.AccessGroupUIDs;
            var lags = cardholder.LiftAccessGroupUIDs;
            // Moves every cardholder whose two lists equal this cardholder's to the MAG and clears
            // both of its lists. The lists are compared by SQL string equality, and a NULL lift
            // list is compared as an empty one.
            if (convertAllSimilarCardholders)
            {
                Context.Database.ExecuteSqlCommand("UPDATE [Cardholders] SET [SecurityGroupUID] = {0}, [AccessGroupUIDs] = NULL, [LiftAccessGroupUIDs] = NULL WHERE [AccessGroupUIDs] = {1} AND ISNULL([LiftAccessGroupUIDs], '') = {2}",
                    mag.UID, (object)ags ?? DBNull.Value, lags ?? string.Empty);
            }
            else
            {
                // Only this cardholder moves to the MAG, and its own lists are cleared.
                Context.Database.ExecuteSqlCommand("UPDATE [Cardholders] SET [SecurityGroupUID] = {0}, [AccessGroupUIDs] = NULL, [LiftAccessGroupUIDs] = NULL WHERE [UID] = {1}", mag.UID, cardholderUID);
            }

            return Tuple.Create(mag, string.Empty, string.Empty);
        }

        /// <summary>Copies the MAG and its access groups into a ghost MAG, that stands for it while it is being changed; returns the ghost's UID.</summary>
        public Guid DuplicateMagForGhost(Guid magUID)
        {
            // First throws when no MAG has this UID. The source is read untracked, so only the
            // ghost is added to the context.
            var mag = Context.Set<SecurityGroup>().AsNoTracking().First(p => p.UID == magUID);
            // Copies the name, site, order strings and both flags. The Description is not copied
            // but set to GhostMark followed by the source UID, and DeleteAllGhostMags later
            // searches for that prefix.
            var ghost = new SecurityGroup
            {
                UID = Guid.NewGuid(),
                Name = mag.Name,
                Description = GhostMark + magUID,
                OwnerSiteUID = mag.OwnerSiteUID,
                AccessGroupsOrder = mag.AccessGroupsOrder,
                LiftAccessGroupsOrder = mag.LiftAccessGroupsOrder,
                IsAppliedToVisitor = mag.IsAppliedToVisitor,
                HasReaderWithLimitedBadge = mag.HasReaderWithLimitedBadge
            };
            Context.Set<SecurityGroup>().Add(ghost);
            // The source's link rows are materialized before the ghost's links are added, and
            // everything is saved in one SaveChanges.
            foreach (var agUID in Context.Set<AccessGroups_SecurityGroups>().Where(p => p.SecurityGroupUID == magUID).Select(p => p.AccessGroupUID).ToList())
            {
                Context.Set<AccessGroups_SecurityGroups>().Add(new AccessGroups_SecurityGroups { AccessGroupUID = agUID, SecurityGroupUID = ghost.UID });
            }

            Context.SaveChanges();
            return ghost.UID;
        }

        /// <summary>Queues the card messages of the MAG's cardholders for the MAG's controllers.</summary>
        public void FillMessageTableForMag(Guid magUID)
        {
            // Covers only pairs where the controller is reached by the MAG and the cardholder
            // holds the MAG. If either side is empty, an empty list is still passed to
            // CardControllerMessageTable.Add.
            var controllerUIDs = GetControllerUIDsConnectedToMags(new[] { magUID }).Cast<Guid?>().ToList();
            var cardholderUIDs = Context.Cardholders.Where(p => p.SecurityGroupUID == magUID).Select(p => p.UID).ToList();
            var messages = Context.Set<View_CardControllerMessage>().AsNoTracking()
                .Where(p => controllerUIDs.Contains(p.ControllerUID) && cardholderUIDs.Contains(p.CardholderUID)).ToList();
            CardControllerMessageTable.Add(messages);
        }

        /// <summary>
        /// Deletes the link rows before the MAG row, both at once by raw SQL. It accepts any MAG
        /// UID, ghost or not, and leaves cardholders that still point to the MAG unchanged.
        /// </summary>
        public void DeleteGhostMag(Guid magUID)
        {
            Context.Database.ExecuteSqlCommand("DELETE FROM [AccessGroups_SecurityGroups] WHERE [SecurityGroupUID] = {0}", magUID);
            Context.Database.ExecuteSqlCommand("DELETE FROM [SecurityGroups] WHERE [UID] = {0}", magUID);
        }

        public void DeleteAllGhostMags()
        {
            // The GhostMark prefix on Description is the only test, so every MAG whose description
            // starts with it is deleted, each through DeleteGhostMag.
            var ghosts = Context.Set<SecurityGroup>().Where(p => p.Description.StartsWith(GhostMark)).Select(p => p.UID).ToList();
            ghosts.ForEach(DeleteGhostMag);
        }

        public void ChangeMagInAllCardholders(Guid previousMagUID, Guid newMagUID)
        {
            // A single UPDATE moves every cardholder of the previous MAG. The previous MAG itself
            // stays in place.
            Context.Database.ExecuteSqlCommand("UPDATE [Cardholders] SET [SecurityGroupUID] = {0} WHERE [SecurityGroupUID] = {1}", newMagUID, previousMagUID);
        }

        /// <summary>
        /// Joins each AccessGroupUnit of the given access groups to its reader and returns the
        /// readers' distinct controllers. A unit whose reader is missing drops out of the inner
        /// join.
        /// </summary>
        private List<Guid> ControllersOfAccessGroups(List<Guid> agUIDs)
        {
            return (from u in Context.Set<AccessGroupUnit>()
                    where agUIDs.Contains(u.AccessGroupUID)
                    join r in Context.Readers on u.ReaderUID equals r.UID
                    select r.ControllerUID).Distinct().ToList();
        }

        /// <summary>
        /// Splits on ';' or ',', trims each part and drops parts that are not GUIDs or are the
        /// empty GUID; null input yields nothing. Example: " X ;bad," with X a valid GUID yields
        /// only X.
        /// </summary>
        private static IEnumerable<Guid> SplitUIDs(string uids)
        {
            return (uids ?? string.Empty).Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(p => Guid.TryParse(p.Trim(), out var uid) ? uid : Guid.Empty)
                .Where(p => p != Guid.Empty);
        }
    }
}
