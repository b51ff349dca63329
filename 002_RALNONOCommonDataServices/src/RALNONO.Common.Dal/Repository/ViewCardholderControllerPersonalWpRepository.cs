/*
 * Returns the View_CardholderControllerPersonalWP rows of a set of cardholders, matched by UID,
 * read untracked and materialized.
 */
using System.Data.Entity;
using System.Linq;
using System.Collections.Generic;
using System;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class ViewCardholderControllerPersonalWpRepository : RepositoryBase<View_CardholderControllerPersonalWP>, IViewCardholderControllerPersonalWpRepository
    {

        public IEnumerable<View_CardholderControllerPersonalWP> GetPersonalConnectedCardholders(IEnumerable<Cardholder> cardholders)
        {
            // Only the UIDs are sent to the query, so an empty set returns an empty list.
            var uids = cardholders.Select(p => p.UID).ToList();
            return Set.AsNoTracking().Where(p => uids.Contains(p.CardholderUID)).ToList();
        }
    }
}
