/*
 * Trims whitespace from every public writable string property of an object, using reflection
 * results cached per type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace RALNONO.Common.CustomTypes.Core
{
    public class ObjectTrimmer
    {
        /// <summary>
        /// Holds the string properties found for each type; an entry is filled on first use and
        /// never removed.
        /// </summary>
        private static readonly Dictionary<Type, List<PropertyInfo>> _properties = new Dictionary<Type, List<PropertyInfo>>();

        public static List<PropertyInfo> GetProperties(Type type)
        {
            if (!_properties.ContainsKey(type))
            {
                var props = type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.SetProperty)
                    .Where(p => p.PropertyType == typeof(string) && p.CanWrite)
                    .ToList();
                _properties.Add(type, props);
            }

            return _properties[type];
        }

        public static void Trim(object item)
        {
            var properties = GetProperties(item.GetType());
            properties.ForEach(p =>
            {
                var value = p.GetValue(item);
                // Null and empty values are left alone, while whitespace-only values become empty.
                // For example, "  ab " becomes "ab" and "   " becomes "".
                if (value != null && value.ToString() != string.Empty)
                    p.SetValue(item, value.ToString().Trim());
            });
        }
    }
}
