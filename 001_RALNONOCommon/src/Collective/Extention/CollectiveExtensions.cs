// Extension methods of RALNONO.Common.Collective.Extention: null checks, strings, flag enums and enum descriptions, as the callers use them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace RALNONO.Common.Collective.Extention
{
    public static class CollectiveExtensions
    {
        public static bool IsNull(this object value)
        {
            return value == null;
        }

        public static bool IsNullOrEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        /// <summary>The string without leading and trailing white space; null stays null.</summary>
        public static string TrimMe(this string value)
        {
            return value?.Trim();
        }

        /// <summary>
        /// Orders two strings by the term: the one that starts with the term comes after the one
        /// that does not; two that both start with it, or both do not, are equal.
        /// </summary>
        public static int CompareByTerm(this string self, string compared, string term)
        {
            var selfStarts = self != null && term != null && self.StartsWith(term);
            var comparedStarts = compared != null && term != null && compared.StartsWith(term);
            if (selfStarts == comparedStarts)
            {
                return 0;
            }
            return selfStarts ? 1 : -1;
        }

        /// <summary>The flags value with the given flag set.</summary>
        public static T PlusFlag<T>(this T value, T flag) where T : struct, Enum
        {
            return (T)Enum.ToObject(typeof(T), Convert.ToInt64(value) | Convert.ToInt64(flag));
        }

        /// <summary>The flags value with the given flag cleared.</summary>
        public static T MinusFlag<T>(this T value, T flag) where T : struct, Enum
        {
            return (T)Enum.ToObject(typeof(T), Convert.ToInt64(value) & ~Convert.ToInt64(flag));
        }

        /// <summary>The Description attribute's text of an enum value, else its name.</summary>
        public static string GetDescription(this Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var attribute = field?.GetCustomAttribute<DescriptionAttribute>();
            return attribute != null ? attribute.Description : value.ToString();
        }
    }
}
