using RALNONO.Aspects.Helpers;

using RALNONO.Common.Interfaces;
using RALNONO.Common.Extention;

using log4net;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;

namespace RALNONO.Common.Helpers
{
    public class LiteLanguageContainer : CoreLanguageContainer, ILiteLanguageContainer
    {
        internal static readonly ILog _logger = LogManager.GetLogger(typeof(LiteLanguageContainer));
        internal Dictionary<string, string> _dictionary;

        private readonly CultureInfo _englishCultureInfo;

        /// <summary>
        /// Init must run before Refresh because the indexer logs CurrentCultureInfo.Name for
        /// missing terms. NotDefinedString is read only after the dictionary is filled.
        /// </summary>
        public LiteLanguageContainer(string cultureName)
        {
            Init(cultureName);
            Refresh(cultureName);
            NotDefinedString = this["NotDefined"];
            _englishCultureInfo = new CultureInfo("en-US");
        }

        /// <summary> The currently active culture </summary>
        public CultureInfo CurrentCultureInfo { get; set; }

        /// <summary> The currently active system culture </summary>
        public CultureInfo SystemCultureInfo { get; set; }



        /// <summary> The translation of <see cref="CoreLanguageContainer.NotDefined"/> for the active culture </summary>
        public string NotDefinedString { get; set; }

        /// <summary> Access the <see cref="EnglishCultureInfo"/> used as the fallback culture </summary>
        public CultureInfo EnglishCultureInfo
        {
            get { return _englishCultureInfo; }
        }

        /// <summary>
        /// Looks up a localized Term for the given term
        /// </summary>
        /// <param name="term">The term for which the translation sought</param>
        /// <returns>The Localized Term</returns>
        public string this[string term]
        {
            get
            {
                // Null or whitespace terms give an empty string. Unknown terms return the term
                // itself, so callers always get displayable text.
                if (string.IsNullOrWhiteSpace(term)) return string.Empty;
                if (_dictionary.ContainsKey(term))
                {
                    return _dictionary[term];
                }
                _logger.Verbose(string.Format(" <{0}> is not defined in the culture <{1}> ", term, CurrentCultureInfo.Name));
                return term;
            }
        }

        /// <summary>
        /// Checks if Culture Files Exists
        /// </summary>
        /// <returns></returns>
        public bool DoesCultureFileExists(string cultureName)
        {
            var fileName = GetResourceFileDirectory();

            // The culture file is expected directly in the language directory as
            // <cultureName>.resx.
            fileName += string.Format("/{0}.resx", cultureName);

            //check if file exists
            if (File.Exists(fileName))
            {
                return true;
            }

            _logger.Error("Culture " + cultureName + " NOT FOUND IN GUI DIRECTORY!!");
            return false;
        }

        /// <summary>
        /// changes the CurrentSystemCultureInfo to culture Defined
        /// Preferably you will call this method before the CurrentCultureInfo cahnges
        /// </summary>
        /// <param name="cultureName"></param>
        public void ChangeSystemCulture(string cultureName)
        {
            SystemCultureInfo = new CultureInfo(cultureName);
            // Only en-US gets the custom short date pattern. Other cultures keep their defaults.
            if (cultureName == "en-US")
            {
                SystemCultureInfo.DateTimeFormat.ShortDatePattern = "dd/MMM/yyyy";
            }

            RefreshSystemCulture(cultureName);
        }
        private void RefreshSystemCulture(string cultureName)
        {
        }

        /// <summary>
        /// Gets a string of the current GUI culture
        /// </summary>
        /// <returns></returns>
        public string CurrentCulture()
        {
            return CurrentCultureInfo.Name;
        }

        /// <summary>
        /// Gets a string of the current System culture
        /// </summary>
        /// <returns></returns>
        public string CurrentSystemCulture()
        {
            return SystemCultureInfo.Name;
        }


        /// <summary>
        /// TranslateComplex is designed to handle translation of strings with dynamic numeric values.
        /// It uses the format args capabilities of string.Format() as its manner of resolving the insertion of different numbers
        /// </summary>
        /// <param name="key">Key for the language</param>
        /// <param name="replacements"> the replacements function  the order in which the replacements were written in the resource file</param>
        /// <returns>
        /// For a replacement at {1} the value of args[1] is returned as text. If args[1] is null, string.Empty is returned.
        /// </returns>
        public string TranslateComplex(string key, params string[] replacements)
        {

            // Keys starting with "$$$" skip the dictionary and are used directly as the format
            // string. With no replacements, the key is returned unformatted.
            if (key.StartsWith("$$$"))
            {
                if (replacements == null || !replacements.Any()) return key;
                try
                {
                    return String.Format(key, replacements);
                }
                catch (Exception)
                {

                    _logger.WarnFormat("Illegal parameters for {0}", key);

                }
                return key;
            }

            var translatedKey = this[key];


            var translatedParse = translatedKey;
            if (replacements != null)
            {
                try
                {
                    // A format failure, such as a placeholder index beyond the replacements, is
                    // logged. The unformatted translation is kept.
                    translatedParse = String.Format(translatedKey, replacements);
                }
                catch (Exception e)
                {
                    _logger.Warn(String.Format("Wrong translated key or replacement error - {0} -- {1} ", translatedKey, replacements.Count()), e);
                    translatedParse = translatedKey;
                }
            }

            // A translation equal to the NotDefined text counts as untranslated. The key itself is
            // then formatted, or returned as is when there are no replacements.
            if (translatedParse == NotDefinedString)
            {
                if (replacements == null || !replacements.Any()) translatedParse = key;
                else
                {
                    try
                    {
                        translatedParse = String.Format(key, replacements);
                    }
                    catch (Exception e)
                    {

                        _logger.WarnFormat("Wrong key or replacement error - {0} -- {1} ", key, replacements.Count());
                        _logger.Warn(e);
                        translatedParse = key;
                    }
                }
            }


            return translatedParse;
        }

        /// <summary>
        /// TranslateComplex is designed to handle translation of strings with dynamic numeric values.
        /// It uses the format args capabilities of string.Format() as its manner of resolving the insertion of different numbers
        /// </summary>
        /// <param name="key">Key for the language</param>
        /// <param name="dateTime"> DateTime function</param>
        /// <returns>
        /// For a replacement at {1} the value of args[1] is returned as text. If args[1] is null, string.Empty is returned.
        /// </returns>
        public string TranslateComplex(string key, DateTime dateTime)
        {



            var translatedKey = this[key];


            var translatedParse = translatedKey;

            try
            {
                translatedParse = String.Format(translatedKey, dateTime);
            }
            catch (Exception e)
            {
                _logger.WarnFormat("Wrong translated key or replacement error - {0} -- {1} ", translatedKey, dateTime);
                _logger.Warn(e);
                translatedParse = translatedKey;
            }

            if (translatedParse == NotDefinedString)
            {

                try
                {
                    translatedParse = String.Format(key, dateTime);
                }
                catch (Exception e)
                {

                    _logger.WarnFormat("Wrong key or replacement error - {0} -- {1} ", key, dateTime);
                    _logger.Warn(e);
                    translatedParse = key;
                }
            }


            return translatedParse;
        }

        #region Initialize Methods

        /// <summary>
        /// fills the Language dictionary with the languages defined for the software.
        /// Called first time processing software starts
        /// </summary>
        /// <param name="cultureName"></param>
        internal void FillLanguageDictionary(string cultureName)
        {
            var fileName = GetResourceFileDirectory();

            fileName += string.Format("/{0}.resx", cultureName);
            //read all files
            ResXResourceReader reader;
            try
            {
                reader = new ResXResourceReader(fileName);
            }
            catch (Exception e)
            {
                // If the culture file cannot be opened, en-US is loaded in its place. A failure
                // there propagates.
                _logger.ErrorFormat("Unable to Open RESOURCE FILE " + fileName + " for CULTURE: " + cultureName, e);
                fileName = GetResourceFileDirectory() + string.Format("/{0}.resx", "en-US");
                reader = new ResXResourceReader(fileName);
            }

            try
            {
                foreach (DictionaryEntry d in reader)
                {
                    // Empty values are skipped so that FillDictionaryWithFallbackValues can supply
                    // the English text for those keys.
                    if (!string.IsNullOrEmpty(d.Value.ToString()))
                    {
                        _dictionary.Add(d.Key.ToString(), d.Value.ToString());
                    }
                }
            }
            catch (IOException e)
            {
                _logger.Error(e);
            }
        }

        /// <summary>
        /// is called from constructor, sets up the current and the SystemCultureInfo 
        /// </summary>
        /// <param name="cultureName"></param>
        internal void Init(string cultureName)
        {
            CurrentCultureInfo = new CultureInfo(cultureName);
            SystemCultureInfo = new CultureInfo(cultureName);
        }

        public Dictionary<string, string> Filter(string myFilter)
        {
            var dict = new Dictionary<string, string>();
            foreach (var pair in _dictionary)
            {
                // The match is a case-insensitive substring on keys only. An empty filter returns
                // every entry.
                if (pair.Key.ToLower().Contains(myFilter.ToLower()))
                {
                    dict.Add(pair.Key, pair.Value);
                }
            }
            return dict;
        }

        /// <summary>
        /// is called from the constructor when initial init - to read all the values of the language dictionary
        /// and from "ChangeCulture" when we want to change the language - in a operational application. 
        /// </summary>
        /// <param name="cultureName"></param>
        protected virtual void Refresh(string cultureName)
        {
            _logger.Info("REFRESING CULTURE - " + cultureName);
            // Each refresh starts from a new dictionary. The order is fixed: culture file first,
            // then English fallback for missing keys, then brand replacement so that fallback
            // values get branded too.
            _dictionary = new Dictionary<string, string>();
            FillLanguageDictionary(cultureName);
            FillDictionaryWithFallbackValues();
            ReplaceBrandValues();
        }

        /// <summary>
        /// Terms with brand values are defined with "{p}" or "{c}.  This method converses those to the custom brand (LPR company) instance
        /// </summary>
        protected void ReplaceBrandValues()
        {
            // The loop walks a copy because assigning into _dictionary while enumerating it would
            // throw.
            foreach (var keyValuePair in _dictionary.ToDictionary(p => p.Key, q => q.Value))
            {
                var aString = keyValuePair.Value.Replace("{p}", BrandCompanyManager.ProductName);
                _dictionary[keyValuePair.Key] = aString.Replace("{c}", BrandCompanyManager.CompanyName);
            }

            // The indexer on Dictionary throws when "RalnonoAboutText" is absent, so every loaded
            // culture must supply it, or the English fallback must.
            var txt = _dictionary["RalnonoAboutText"];
            _logger.DebugFormat("About Text = {0}", txt);
        }

        public string FindFileByCultureOrGetFallback(string path, string fileName = "")
        {
            string ret = Environment.CurrentDirectory + "\\" + path + "\\";

            // For path "Help", this gives CurrentDirectory\Help\<culture>, or
            // CurrentDirectory\Help\en-US when that folder is absent. The en-US folder is not
            // checked. An empty fileName returns the folder without a trailing separator.
            var newPath = ret + CurrentCultureInfo.Name;
            if (Directory.Exists(newPath))
            {
                ret = newPath;
            }
            else
            {
                ret += EnglishCultureInfo.Name;
            }

            if (fileName != string.Empty)
            {
                ret = ret + "\\" + fileName;
            }

            return ret;
        }
        public string FindRalnonoFileByCultureOrGetFallback(string path, string fileName = "")
        {
            string ret = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\RALNONO\\GUI\\" + path + "\\";

            var newPath = ret + CurrentCultureInfo.Name;
            if (Directory.Exists(newPath))
            {
                ret = newPath;
            }
            else
            {
                ret += EnglishCultureInfo.Name;
            }

            if (fileName != string.Empty)
            {
                ret = ret + "\\" + fileName;
            }

            return ret;
        }
        /// <summary>
        /// fills in the fallback values if info not available in specific language
        /// </summary>
        protected void FillDictionaryWithFallbackValues()
        {
            string fileName = GetFallbackFilePath();


            var reader = new ResXResourceReader(fileName);

            try
            {
                foreach (DictionaryEntry d in reader)
                {
                    // Only keys still missing are added, so this must run after
                    // FillLanguageDictionary or English would override the culture.
                    if (!_dictionary.ContainsKey(d.Key.ToString()))
                    {
                        _dictionary.Add(d.Key.ToString(), d.Value.ToString());
                    }
                }
            }
            catch (DirectoryNotFoundException e)
            {

                _logger.Error(e);
            }
        }

        private string GetFallbackFilePath()
        {
            var fileName = GetLangDirectory().FullName;

            fileName += "\\en-US.resx";
            return fileName;
        }

        #endregion

        #region change Methods

        protected virtual string GetResourceFileDirectory()
        {
            //get the target culture resource file name
            var fileName = GetLangDirectory().FullName;
            return fileName;
        }

        /// <summary>
        /// call this method to change culture in the runtime system
        /// </summary>
        /// <param name="cultureName"></param>
        public virtual void ChangeCulture(string cultureName)
        {
            CurrentCultureInfo = new CultureInfo(cultureName);
            if (cultureName == "en-US")
            {
                // For en-US, the short date shows day, abbreviated month name and four-digit year,
                // separated by slashes.
                CurrentCultureInfo.DateTimeFormat.ShortDatePattern = "dd/MMM/yyyy";

            }

            Refresh(cultureName);
        }
        #endregion



    }
}
