/*
 * Decides whether an object changed in a way that needs a download. It compares the public
 * read-write properties marked with DownloadableAttribute, either directly or through a
 * MetadataType class. Only value-type and string properties take part. Reference-type children are
 * compared by callers such as EntityDownloadableValidator.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using RALNONO.Common.Attributes.PropertyData;
using RALNONO.Common.Entities;

namespace RALNONO.Common.CustomTypes.Validation
{
    public class DownloadableValidator
    {
        static Dictionary<Type, List<PropertyInfo>> _typesPropertiesDictionary=new Dictionary<Type, List<PropertyInfo>>();
        /// <summary>
        /// Two nulls mean no change, and exactly one null means a change. Otherwise the first
        /// differing property returns true, using Equals on boxed values. For example, a count of 3
        /// against 3 is equal, 3 against 4 returns true, and a value going to or from null returns
        /// true.
        /// </summary>
        public static bool CheckShouldBeDownloaded<T>(T newVal, T oldVal)
        {
            if (newVal == null && oldVal == null)
            {
                return false;
            }
            if (newVal == null || oldVal == null)
            {
                return true;
            }
            var propertiesInfo = CreatePropertiesInfo<T>();
            var data = propertiesInfo.Where(p => p.PropertyType.IsValueType || p.PropertyType == typeof(string));
            foreach (var prop in data)
            {
                var oldPropValue = prop.GetValue(oldVal, null);
                var newPropValue = prop.GetValue(newVal, null);
                if (oldPropValue == null && newPropValue == null)
                {
                    continue;
                }
                if (oldPropValue == null || !oldPropValue.Equals(newPropValue))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads properties from the compile-time type T, not the runtime type. Metadata class
        /// properties are matched by name to T's properties, and First throws if T has no property
        /// with that name. The list is rebuilt and stored in the dictionary on every call.
        /// </summary>
        static List<PropertyInfo> CreatePropertiesInfo<T>()
        {
            var allProperties = typeof(T).GetProperties(BindingFlags.Public|BindingFlags.Instance);
            var data = allProperties.Where(p => p.CanRead && p.CanWrite && p.CustomAttributes.Any(a=>a.AttributeType==typeof(DownloadableAttribute))).ToList();
            var metaType = (MetadataTypeAttribute) typeof (T).GetCustomAttributes(typeof(MetadataTypeAttribute), true).FirstOrDefault();
            if (metaType!=null)
            {
                data.AddRange(metaType.MetadataClassType.GetProperties()
                    .Where(p => p.GetCustomAttributes(typeof (DownloadableAttribute), false).Any())
                    .Select(p => allProperties.First(mp => p.Name == mp.Name)));
            }
            _typesPropertiesDictionary[typeof(T)] = data.ToList();
            return data;
        }
    }
}
