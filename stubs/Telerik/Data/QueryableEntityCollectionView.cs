// Stand-in for the Telerik UI toolkit: plain types only, no UI.
namespace Telerik.Windows.Data
{
    /// <summary>A grid's view over the entities of type T; the server only names the type.</summary>
    public class QueryableEntityCollectionView<T>
    {
    }
}
