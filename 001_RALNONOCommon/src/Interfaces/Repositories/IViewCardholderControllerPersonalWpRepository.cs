/*
 * View_CardholderControllerPersonalWP repository adding one lookup that takes Cardholder entities
 * rather than UIDs.
 */
using System;
using System.Collections.Generic;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories
{
    public interface IViewCardholderControllerPersonalWpRepository : IRepository<View_CardholderControllerPersonalWP>, IDisposable
    {
        IEnumerable<View_CardholderControllerPersonalWP> GetPersonalConnectedCardholders(IEnumerable<Cardholder> cardholders);
    }
}
