using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using RALNONO.Common.Collective.OptionClasses;

namespace RALNONO.Aspects.Helpers
{
    /// <summary>
    /// The languages the program has: one resource file (culture name + ".resx") per culture in
    /// the language folder.
    /// </summary>
    public class CoreLanguageContainer
    {
        /// <summary>The term whose translation stands for a term without translation.</summary>
        public const string NotDefined = "NotDefined";

        protected DirectoryInfo GetLangDirectory()
        {
            return new DirectoryInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages"));
        }

        /// <summary>The culture names that have a resource file, in name order.</summary>
        public List<string> CulturesAvailable()
        {
            var directory = GetLangDirectory();
            if (!directory.Exists)
            {
                return new List<string>();
            }

            return directory.GetFiles("*.resx")
                .Select(f => Path.GetFileNameWithoutExtension(f.Name))
                .OrderBy(n => n, StringComparer.OrdinalIgnoreCase)
                .ToList();
        }

        public string ConvertCultureNameToEnglishName(string cultureName)
        {
            return new CultureInfo(cultureName).EnglishName;
        }

        public List<string> GetCultureNativeNames(IEnumerable<string> cultureNames)
        {
            return cultureNames.Select(n => new CultureInfo(n).NativeName).ToList();
        }

        /// <summary>
        /// Puts the language of that native name in the options' translation languages, in place
        /// of the plain "English" entry that stands for it when it is an English culture.
        /// </summary>
        public void SetDefaultCultureInOptions(string nativeName, OptionBox optionBox)
        {
            var values = optionBox?.Language?.TranslateTo?.ValuesList;
            if (string.IsNullOrEmpty(nativeName) || values == null)
            {
                return;
            }

            var culture = CultureInfo.GetCultures(CultureTypes.AllCultures).FirstOrDefault(c => c.NativeName == nativeName);
            if (culture != null && culture.TwoLetterISOLanguageName == "en")
            {
                values.RemoveAll(v => v == UsedOptionClasses.LanguageGroup.English);
            }

            if (!values.Contains(nativeName))
            {
                values.Insert(0, nativeName);
            }
        }
    }
}
