/*
 * Applies none of the OData query options: ApplyQuery returns the incoming queryable unchanged.
 */
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Query;
using System.Linq;

using RALNONO.Server.API.Interface.Services;

namespace RALNONO.Server.API.Helpers
{
    public class InputEnableQueryAttribute : EnableQueryAttribute
    {
        public static IDiagnosticRepository _diagnosticRepository;
        public override IQueryable ApplyQuery(IQueryable queryable, ODataQueryOptions queryOptions)
        {
            return queryable;
        }
    }
}
