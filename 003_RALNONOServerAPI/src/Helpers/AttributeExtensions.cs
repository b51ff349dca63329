/*
 * Reflection helpers for OData controllers, grouped into three concerns. The two
 * InvalidSetNotEditableProperties overloads reject create or patch requests that touch properties
 * marked NonEditable, returning an ErrorMessage or null. HasAttribute is a small reflection test.
 * GetQueryWithValidFilter uses HasAttribute to decide whether OData query options can be applied
 * to a query at all.
 */
using RALNONO.Server.API.Interface;
using RALNONO.Server.API.Interface.Entities;
using RALNONO.Server.API.Interface.Helpers;
using RALNONO.Server.API.Interface.Services;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Query;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Internal;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Reflection;

namespace RALNONO.Server.API.Helpers
{
    public static class AttributeExtensions
    {
        public static ErrorMessage InvalidSetNotEditableProperties<T>(this T entity) where T : class
        {
            // Collects names of properties carrying NonEditableAttribute whose value in the entity
            // is not the type's default, as judged by IsDefaultValue.
            var nonEditableProperties = typeof(T)
                .GetProperties()
                .Select(p => new { p, attr = p.GetCustomAttribute<NonEditableAttribute>() })
                .Where(a => a.attr != null && !a.p.PropertyType.IsDefaultValue(a.p.GetValue(entity)))
                .Select(a => a.p.Name);

            // Null means nothing forbidden was set, so callers can continue.
            if (!nonEditableProperties.Any())
                return null;

            // Other holds the offending names as a JSON array, for example ["UID","PartitionId"],
            // so the client sees which fields to drop.
            var error = new ErrorMessage(ErrorMessageCodes.CantEditNonEditableProperties, "") { Other = JsonConvert.SerializeObject(nonEditableProperties) };

            return error;
        }

        public static ErrorMessage InvalidSetNotEditableProperties<T>(this Delta<T> delta) where T : class
        {
            // For PATCH, the changed property set comes from PatchExtensions.NonEditableChanges
            // rather than from default-value checks.
            var nonEditableProperties = PatchExtensions.NonEditableChanges(delta);
            if (!nonEditableProperties.Any())
                return null;
            var error = new ErrorMessage(ErrorMessageCodes.CantEditNonEditableProperties, "") { Other = JsonConvert.SerializeObject(nonEditableProperties) };
            return error;
        }

        public static bool HasAttribute<T>(this ICustomAttributeProvider provider)
             where T : System.Attribute
        {
            // Passing true also requests attributes from base declarations; any match, including
            // subclasses of T, counts.
            var objCustomAttributes = provider.GetCustomAttributes(typeof(T), true);
            return objCustomAttributes.Length > 0;
        }
        public static IQueryable<T> GetQueryWithValidFilter<T>(this ODataQueryOptions<T> queryOptions, IQueryable<T> query)
        {
            // Properties marked NotMapped have no database column, so a filter on them cannot be
            // translated into the database query.
            var notMappedProperties = typeof(T)
                    .GetProperties().Where(p => p.HasAttribute<NotMappedAttribute>());
            IQueryable<T> res;
            // The options are applied only when a $filter exists and it does not begin with a
            // NotMapped property name. For example, with a NotMapped property FullName, "fullname
            // eq 'x'" matches case-insensitively and the query is returned untouched. With no
            // $filter at all, none of the options are applied either.
            var needDoTryCatch =
                 queryOptions.RawValues.Filter != null &&
                 !notMappedProperties.Any(p => queryOptions.RawValues.Filter.StartsWith(p.Name, StringComparison.CurrentCultureIgnoreCase));
            if (needDoTryCatch)
            {
                // If ApplyTo returns a shape that is not IQueryable<T>, the unfiltered query is
                // used instead.
                res = queryOptions.ApplyTo(query) as IQueryable<T>;
                if (res == null)
                    res = query;
            }
            else
                res = query;

            return res;
        }
    }
}
