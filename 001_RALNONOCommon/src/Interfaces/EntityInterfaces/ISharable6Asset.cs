/*
 * A shareable asset with a tracked collection of sites, its change tracker and its owning site,
 * all settable.
 */
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.EntityInterfaces
{
    public interface ISharable6Asset: IShareable
    {
        TrackableCollection<Site> Sites { get; set; }
        ObjectChangeTracker ChangeTracker { get; set; }
        System.Guid OwnerSiteUID { get; set; }
    }
}
