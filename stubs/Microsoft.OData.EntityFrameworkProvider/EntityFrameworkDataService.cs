// Stand-in for Microsoft.OData.EntityFrameworkProvider's EntityFrameworkDataService<T>: a WCF data service whose data source is an Entity Framework 6 context.
namespace System.Data.Services.Providers
{
    /// <summary>
    /// A WCF data service over the context T that CreateDataSource returns; it serves the
    /// context's sets as the framework's DataService does.
    /// </summary>
    public class EntityFrameworkDataService<T> : DataService<T>
    {
    }
}
