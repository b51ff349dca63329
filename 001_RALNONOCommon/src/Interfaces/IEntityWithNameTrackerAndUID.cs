/*
 * Named, identified entity that raises property-change events and can reset its tracked state to
 * unchanged.
 */
using System.ComponentModel;
using RALNONO.Common.Collective.Interfaces;

namespace RALNONO.Common.Interfaces
{
    public interface IEntityWithNameTrackerAndUID : IEntityWithNameAndUID, INotifyPropertyChanged
    {
        void MarkAsUnchanged();
     }
}
