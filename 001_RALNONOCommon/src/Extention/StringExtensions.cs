using System;
using System.Collections.Generic;
using System.Linq;

namespace RALNONO.Common.Extention
{
	public static class StringExtensions
	{
		/// <summary>
		/// False for no terms; the comparison is case-sensitive and ordinal.
		/// </summary>
		public static bool ContainsAny(this string self, params string[] terms)
		{
			return terms.Any(term => self.Contains(term));
		}

		/// <summary>
		/// Formats the specified collection of strings as concatenation of anything.
		/// </summary>
		/// <param name="self">The self.</param>
		/// <param name="separator">The separator. Could be empty " "</param>
		/// <param name="fallback">The fallback.</param>
		public static string ToFormattedString(this IEnumerable<string> self, string separator, string fallback = null)
		{
			// The sequence is enumerated once. An empty sequence returns fallback, or an empty
			// string when fallback is null.
			var strings = self.ToList();
			var returnValue = string.Empty;

			if (!strings.Any())
			{
				return fallback ?? returnValue;
			}

			for (var index = 0; index < strings.Count; index++)
			{
				returnValue += strings[index];

				if (index != strings.Count - 1)
				{
					returnValue += separator;
				}
			}

			return returnValue;
		}

		/// <summary>
		/// Make byte array of 16 byte from unsigned long number
		/// </summary>
		/// <param name="key">uint64 key</param>
		/// <returns>Guid for passed key</returns>
		public static Guid CastToGuid(this string key)
		{
			// The key must be a decimal unsigned integer or Convert throws. Its 8 bytes in machine
			// byte order fill the first half of the Guid and the rest stay zero.
			ulong k = Convert.ToUInt64(key);
			var bytes = new byte[16];
			Array.Copy(BitConverter.GetBytes(k), bytes, 8);
			return new Guid(bytes);
		}
	}
}
