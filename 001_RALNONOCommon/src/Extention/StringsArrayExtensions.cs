/*
 * Joins a string array into one string with a single-character separator.
 */
using System;
using System.Linq;
using System.Text;

namespace RALNONO.Common.Extention
{
    public static class StringsArrayExtensions
    {
        public static string ToChainedString(this String[] self, char separator)
        {
            // A null array yields an empty string rather than throwing.
            if (self == null)
            {
                return String.Empty;
            }

            var builder = new StringBuilder();
            for (int i = 0; i < self.Count(); i++)
            {
                // The separator precedes each element but the first: {"a","b"} with ',' yields
                // "a,b".
                if (i != 0)
                {
                    builder.Append(separator);
                }
                builder.Append(self[i]);
            }

            return builder.ToString();
        }
    }
}
