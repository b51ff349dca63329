/*
 * Access-group queries and audits over the inherited Context. Cardholders reach a group through
 * their MAG's AccessGroups_SecurityGroups link rows, and controllers reach it through the readers
 * of the group's AccessGroupUnit rows. The cardholder and controller lookups combine these two
 * paths; the audit methods hand groups or units to AuditHelper.
 */
using static RALNONO.Common.Collective.Constants;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Audit;
using System.Linq;
using System.Collections.Generic;
using System;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class AccessGroupRepository : RepositoryBase<AccessGroup>, IAccessGroupRepository
    {

        public int GetRelationCount(List<Guid> agUiDs)
        {
            // Counts link rows, not distinct groups: a group linked to three MAGs adds three; an
            // empty list gives zero.
            return Context.Set<AccessGroups_SecurityGroups>().Count(p => agUiDs.Contains(p.AccessGroupUID));
        }

        public void AuditAccessGroupUnits(IEnumerable<AccessGroup> entities)
        {
            var units = entities.SelectMany(p => p.AccessGroupUnits).ToList();
            // The first group's owner site stands for all units, so the sequence must not be
            // empty; First throws on an empty one.
            AuditHelper.AuditCollection(units, p => p.SelfReaderName, AuditOperations.Save, entities.First().OwnerSiteUID, null);
        }

        public void AuditAccessGroups(IEnumerable<AccessGroup> accessGroups)
        {
            var list = accessGroups.ToList();
            // An empty input audits nothing.
            if (list.Count > 0)
            {
                AuditHelper.AuditCollection(list, GetName, AuditOperations.Save, list[0].OwnerSiteUID, null);
            }
        }

        /// <summary>Cardholders whose MAG holds the access group.</summary>
        public IEnumerable<Guid> GetAllCardholderUIDsConnectedToAG(Guid accessGroupUID)
        {
            // Still a query here; it becomes a subquery of the next statement, so both run as one
            // round trip.
            var magUIDs = Context.Set<AccessGroups_SecurityGroups>().Where(p => p.AccessGroupUID == accessGroupUID).Select(p => p.SecurityGroupUID);
            return Context.Cardholders.Where(p => p.SecurityGroupUID != null && magUIDs.Contains(p.SecurityGroupUID.Value)).Select(p => p.UID).ToList();
        }

        /// <summary>
        /// The personal weekly programs of the access group's cardholders, when one of its units
        /// follows the cardholder's personal weekly program.
        /// </summary>
        public IEnumerable<Guid> GetAllPwpFromAG(Guid accessGroupUID)
        {
            var personal = Guids.UsePersonalWeeklyProgram;
            // Unless some unit of the group carries the personal-weekly-program marker UID, the
            // cardholders aren't read at all.
            if (!Context.Set<AccessGroupUnit>().Any(p => p.AccessGroupUID == accessGroupUID && p.WeeklyProgramUID == personal))
            {
                return new List<Guid>();
            }

            // Materialized so Contains becomes an IN list; Distinct below merges cardholders
            // sharing one personal program.
            var cardholderUIDs = GetAllCardholderUIDsConnectedToAG(accessGroupUID).ToList();
            return Context.Cardholders.Where(p => cardholderUIDs.Contains(p.UID) && p.PersonalWeeklyProgramUID != null)
                .Select(p => p.PersonalWeeklyProgramUID.Value).Distinct().ToList();
        }

        /// <summary>(cardholder, controller, access group) for each of the cardholders' access groups that reaches one of the controllers.</summary>
        public List<Tuple<Guid, Guid, Guid>> GetControllersForCardholders(IEnumerable<Guid> cardholderUIDs, IEnumerable<Guid> controllerUIDs)
        {
            // Inner joins drop cardholders without a MAG, groups without units and units whose
            // reader is missing. Example: cardholder C in MAG M, whose group G has units on
            // readers R1 and R2 of controller K, gives one row (C, K, G) after Distinct.
            var rows = (from c in Context.Cardholders
                        where cardholderUIDs.Contains(c.UID) && c.SecurityGroupUID != null
                        join ags in Context.Set<AccessGroups_SecurityGroups>() on c.SecurityGroupUID.Value equals ags.SecurityGroupUID
                        join u in Context.Set<AccessGroupUnit>() on ags.AccessGroupUID equals u.AccessGroupUID
                        join r in Context.Readers on u.ReaderUID equals r.UID
                        where controllerUIDs.Contains(r.ControllerUID)
                        select new { Cardholder = c.UID, Controller = r.ControllerUID, AccessGroup = ags.AccessGroupUID }).Distinct().ToList();
            // Tuples are built in memory, since LINQ to Entities cannot call Tuple.Create.
            return rows.Select(p => Tuple.Create(p.Cardholder, p.Controller, p.AccessGroup)).ToList();
        }

        public List<Guid> GetControllerUIDsFromAGs(IEnumerable<Guid> accessGroupUIDs)
        {
            return (from u in Context.Set<AccessGroupUnit>()
                    where accessGroupUIDs.Contains(u.AccessGroupUID)
                    join r in Context.Readers on u.ReaderUID equals r.UID
                    select r.ControllerUID).Distinct().ToList();
        }

        public List<Guid> GetCardholderUIDsFromAGs(List<Guid> accessGroupUIDs)
        {
            // Runs one lookup per group; Distinct merges cardholders whose MAG holds several of
            // the groups.
            return accessGroupUIDs.SelectMany(GetAllCardholderUIDsConnectedToAG).Distinct().ToList();
        }
    }
}
