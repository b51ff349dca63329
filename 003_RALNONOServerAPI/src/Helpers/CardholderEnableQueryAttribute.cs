using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Dto.CustomizedFields;
using RALNONO.Server.API.Interface.Helpers;
using RALNONO.Server.API.Interface.Services;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Query;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace RALNONO.Server.API.Helpers
{
    /// <summary>
    /// Runs the normal OData query pipeline, then walks the result and has each cardholder expand
    /// its customized-field data into a dictionary before it is serialized. Both bare cardholders
    /// and OData select/expand wrappers around one are handled.
    /// </summary>
    public class CardholderEnableQueryAttribute : EnableQueryAttribute
    {
        /// <summary>
        /// Customized Fields to fill in cardholders.Almost never changes.
        /// </summary>
        public static List<API_CustomizedField> ApiCustomizedFields { get; set; }

        /// <summary>
        /// Fill customized fields from string to dict. After that get from cardholder will be fast
        /// </summary>
        /// <param name="query"></param>
        private void FillCustomizedFields(IQueryable query)
        {
            // Read once into a local so the whole loop works on a single list even if the static
            // property is reassigned meanwhile.
            var apiCustomizedFields = ApiCustomizedFields;
            // With no customized fields defined, the result is not enumerated at all.
            if (! apiCustomizedFields.Any())
                return;
            foreach(var item in query)
            {
                var cardholder = item as API_Cardholder;
                if(cardholder != null) {
                    cardholder.FillCustomizedFieldsDict(apiCustomizedFields);
                } else if(item.GetType().Name == "SelectAllAndExpand`1") {
                    var propInfo = item.GetType().GetProperty("Instance");
                    var cardholder2 = (API_Cardholder)propInfo.GetValue(item);
                    cardholder2.FillCustomizedFieldsDict(apiCustomizedFields);
                }
            }
        }

        public override IQueryable ApplyQuery(IQueryable queryable, ODataQueryOptions queryOptions)
        {
            var res = base.ApplyQuery(queryable,queryOptions);
            FillCustomizedFields(res);
            return res;
        }
    }
}
