using System;
using System.Collections.Generic;
using System.Linq;
using RALNONO.Server.API.Interface.Helpers;
using Microsoft.AspNet.OData;

namespace RALNONO.Server.API.Helpers
{
    public static class PatchExtensions
    {
        /// <summary>
        /// Names of the properties of the type marked [NonEditable].
        /// </summary>
        public static IList<string> NonEditableProperties(Type type)
        {
            return type.GetProperties()
                .Where(p => p.HasAttribute<NonEditableAttribute>())
                .Select(p => p.Name)
                .ToList();
        }

        /// <summary>
        /// Names of the [NonEditable] properties that the patch changes.
        /// </summary>
        public static IEnumerable<string> NonEditableChanges<T>(Delta<T> delta) where T : class
        {
            var nonEditable = NonEditableProperties(typeof(T));
            return delta.GetChangedPropertyNames().Where(nonEditable.Contains).ToList();
        }

        /// <summary>
        /// The patch without its changes of [NonEditable] properties.
        /// </summary>
        public static Delta<T> ExcludeNonEditable<T>(this Delta<T> delta) where T : class
        {
            var nonEditable = NonEditableProperties(typeof(T));
            var result = new Delta<T>();
            foreach (var name in delta.GetChangedPropertyNames().Where(n => !nonEditable.Contains(n)))
            {
                delta.TryGetPropertyValue(name, out var value);
                result.TrySetPropertyValue(name, value);
            }
            return result;
        }

        /// <summary>
        /// True when the value is the default of the type: null, or the zero value of a value type.
        /// </summary>
        public static bool IsDefaultValue(this Type type, object value)
        {
            if (value == null)
                return true;
            return type.IsValueType && value.Equals(Activator.CreateInstance(type));
        }
    }
}
