/*
 * Turns enum values into display text by reading each member's DescriptionAttribute and looking it
 * up in LanguageManager.LanguageContainer. The array variant splits a flags combination and
 * describes each named member.
 */
using System;
using System.Reflection;
using RALNONO.Common.Helpers;
using log4net;

namespace RALNONO.Common.Extention
{
	public static class EnumLiteMultiLanguageExtensions
	{
		internal static ILog _logger = log4net.LogManager.GetLogger(typeof(EnumLiteMultiLanguageExtensions));

		public static string GetLiteDescriptionML(this Enum enumObj)
		{
			var resultString = enumObj.ToString();

			// A flags combination such as "A, B" has no field of that name. It returns null here,
			// so the raw ToString text comes back.
			var memInfo = enumObj.GetType().GetField(enumObj.ToString());
			if (memInfo == null)
			{
				return resultString;
			}
			var attributes = memInfo.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);
			if (attributes.Length == 0)
			{
				return resultString;
			}
			var desc = attributes[0] as System.ComponentModel.DescriptionAttribute;
			var nonTranslated = desc.Description;
			var translated = LanguageManager.LanguageContainer[nonTranslated];
			// The container's "NotDefined" entry acts as the missing-translation marker. A lookup
			// equal to it falls back to the untranslated description.
			resultString = translated == LanguageManager.LanguageContainer["NotDefined"] ? nonTranslated : translated;
			return resultString;
		}

		public static string[] GetLiteDescriptionArrayML(this Enum enumObj)
		{
			var s = enumObj.ToString();
			// A combined flags value formats as "A, B". Splitting on commas leaves " B" with a
			// leading space, which Enum.Parse accepts. A single value gives a one-element array.
			var subStrs = s.Split(new Char[] { ',' });

			var str = new string[subStrs.GetLength(0)];
			var i = 0;
			foreach (var subs in subStrs)
			{
				var e = (Enum)Enum.Parse(enumObj.GetType(), subs);
				str[i++] = e.GetLiteDescriptionML();
			}
			return str;
		}
	}
}
