/*
 * Parameters holding an instance of any type and raising property-change notifications.
 */
using System.ComponentModel;

namespace RALNONO.Common.Interfaces {
    public interface IBaseParameters : INotifyPropertyChanged{
        object Instance { get; set; }
    }
}
