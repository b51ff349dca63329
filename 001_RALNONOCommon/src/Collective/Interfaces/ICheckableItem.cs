// An item of a check tree: its state and how it works the state out from its children.
namespace RALNONO.Common.Collective.Interfaces
{
    public interface ICheckableItem
    {
        bool? IsChecked { get; set; }

        bool? DetermineCheckState();
    }
}
