/*
 * Translation service with separate current and system cultures and a fixed English culture; it
 * looks up terms, fills templates with replacement strings or a date, filters entries and finds
 * culture-specific files with a fallback.
 */
using System.Collections.Generic;
using System.Globalization;

namespace RALNONO.Common.Interfaces {
    public interface ILiteLanguageContainer {
        System.Globalization.CultureInfo CurrentCultureInfo { get; set; }

        System.Globalization.CultureInfo SystemCultureInfo { get; set; }

        CultureInfo EnglishCultureInfo { get; }

        string NotDefinedString { get; set; }

        string this[string term] { get; }

        bool DoesCultureFileExists(string cultureName);

        void ChangeSystemCulture(string cultureName);

        string CurrentCulture();

        string CurrentSystemCulture();

        string TranslateComplex(string key, params string[] replacements);

        string TranslateComplex(string key, System.DateTime dateTime);

        Dictionary<string, string> Filter(string myFilter);

        /// <summary>
        /// fileName defaults to an empty string, so callers may pass only the path; the Ralnono
        /// variant below has the same default.
        /// </summary>
        string FindFileByCultureOrGetFallback(string path, string fileName = "");

        string FindRalnonoFileByCultureOrGetFallback(string path, string fileName = "");

        void ChangeCulture(string cultureName);

        string ConvertCultureNameToEnglishName(string cultureName);

        List<string> CulturesAvailable();
    }
}
