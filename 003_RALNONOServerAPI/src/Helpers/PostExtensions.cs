/*
 * Copies an object's readable and writable public properties into a fresh instance and leaves out
 * named ones. ExcludeNonEditable does this with the list from
 * PatchExtensions.NonEditableProperties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALNONO.Server.API.Controllers;
using Microsoft.AspNetCore.Http;
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Entities.Enums;

namespace RALNONO.Server.API.Helpers
{
    public static class PostExtensions
    {
        /// <summary>
        /// The copy is shallow, so reference-typed values are shared with the source. Excluded and
        /// read-only properties keep whatever new T() gives them.
        /// </summary>
        public static T Exclude<T>(this T entity, IList<string> excluded) where T : class, new()
        {
            T result = new T();
            // Names come from the runtime type of entity but are looked up on T. The match against
            // excluded is exact and case-sensitive.
            var propertiesNames =
                entity.GetType()
                    .GetProperties()
                    .Select(p => p.Name)
                    .Where(x => !excluded.Contains(x));

            foreach (var name in propertiesNames)
            {
                var prop = typeof(T).GetProperty(name);
                // Getter-only properties are skipped because SetValue would throw on them.
                if (!prop.CanWrite)
                {
                    continue;
                }

                var value = prop.GetValue(entity);
                prop.SetValue(result, value);
            }
            return result;
        }

        public static T ExcludeNonEditable<T>(this T entity) where T : class, new()
        {
            var excluded = PatchExtensions.NonEditableProperties(typeof(T));

            return entity.Exclude(excluded);
        }
    }
}
