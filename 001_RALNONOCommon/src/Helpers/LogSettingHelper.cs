/*
 * Reads and rewrites the root log4net level in a LogSettings.xml file, either in the process's
 * write directory from WorkDirectoryHelper or in a named child subdirectory beneath it. Both the
 * getters and the updaters go through ExtractLevelXml, which loads the file and walks
 * configuration, log4net and root, then takes the first level element. The shared dictionary maps
 * each LogLevelType to the attribute text that is written or matched. A missing element is logged;
 * reads then fall back to ERROR and writes do nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

using RALNONO.Aspects.Helpers;

using RALNONO.Common.Collective.Enums;

using log4net;

namespace RALNONO.Common.Helpers
{
    public static class LogSettingHelper
    {
        internal static ILog _logger = LogManager.GetLogger(typeof(LogSettingHelper));
        /// <summary>
        /// Two-way map between enum values and the exact, case-sensitive level text in the XML; the
        /// lookup by value in GetCurrentLogLevel depends on each text appearing only once.
        /// </summary>
        private static readonly Dictionary<LogLevelType, string> _dictionary = new Dictionary<LogLevelType, string>()
        {
            {LogLevelType.DEBUG,"DEBUG"},
            {LogLevelType.INFO,"INFO"},
            {LogLevelType.WARN,"WARN"},
            {LogLevelType.ERROR,"ERROR" },
        };
        /// <summary>
        /// Retrive the current Log Level for the current Process
        /// </summary>
        /// <returns></returns>
        public static LogLevelType GetLogLevel()
        {
            var directory = WorkDirectoryHelper.Instance.WritePath;
            return GetCurrentLogLevel(directory);
        }

        /// <summary>
        /// Retrive the current Log Level for a chaild process
        /// </summary>
        /// <returns></returns>
        public static LogLevelType GetLogLevelForChild(string childDirectory)
        {
            // Child paths are joined with a backslash, so a child of "Worker" gives
            // WritePath\Worker.
            var directory = WorkDirectoryHelper.Instance.WritePath + "\\" + childDirectory;
            return GetCurrentLogLevel(directory);
        }

        public static void UpdateLevel(LogLevelType logSeverityType)
        {
            try
            {
                var directory = WorkDirectoryHelper.Instance.WritePath;
                ApplyLevelToDirectory(logSeverityType, directory);
            }
            catch (Exception e)
            {

                throw;
            }
        }

        public static void UpdateLevelToChildProcess(string childDirectory, LogLevelType logSeverityType)
        {
            var directory = WorkDirectoryHelper.Instance.WritePath + "\\" + childDirectory;
            ApplyLevelToDirectory(logSeverityType, directory);

        }

        private static void ApplyLevelToDirectory(LogLevelType logSeverityType, string directory)
        {
            string file;
            XDocument doc;
            XElement level;
            // ExtractLevelXml returns true when the element chain is incomplete, so this branch is
            // the failure case and leaves the file untouched.
            if (ExtractLevelXml(directory, out file, out doc, out level))
            {
                return;
            }
            else
            {
                // Writes the mapped text, so LogLevelType.WARN becomes value="WARN", then saves
                // the whole document back to the same path.
                level.SetAttributeValue("value", _dictionary[logSeverityType]);
                doc.Save(file);
                LogSettingHelper._logger.InfoFormat("LOG LEVEL({0}) successufully updated for {1}", _dictionary[logSeverityType], file);
            }
        }

        /// <summary>
        /// Returns true on failure and false when level holds the element; file and doc are set
        /// before the XML is walked, while level stays null on every failure path.
        /// </summary>
        private static bool ExtractLevelXml(string directory, out string file, out XDocument doc, out XElement level)
        {
            level = null;
            file = directory + "\\LogSettings.xml";


            var b = System.IO.File.Exists(file);

            // XDocument.Load throws if the file is missing or malformed, and that exception is not
            // caught here, so it reaches the caller.
            doc = XDocument.Load(file);
            var config = doc.Elements().FirstOrDefault(p => p.Name == "configuration");
            if (config == null)
            {
                _logger.ErrorFormat("configuration NOT FOUND in LogSettings");
                return true;
            }
            var log = config.Elements().FirstOrDefault(p => p.Name == "log4net");
            if (log == null)
            {
                _logger.ErrorFormat("lognet NOT FOUND in LogSettings");
                return true;
            }
            var root = log.Elements().FirstOrDefault(p => p.Name == "root");
            if (root == null)
            {
                _logger.ErrorFormat("root NOT FOUND in LogSettings");
                return true;
            }
            // Descendants searches at any depth under root and takes the first element named
            // level.
            level = root.Descendants().FirstOrDefault(p => p.Name == "level");
            if (level == null)
            {
                _logger.ErrorFormat("Level NOT FOUND in LogSettings");
                return true;
            }

            return false;
        }

        private static LogLevelType GetCurrentLogLevel(string directory)
        {
            string file;
            XDocument doc;
            XElement level;
            if (ExtractLevelXml(directory, out file, out doc, out level))
            {
                return LogLevelType.ERROR;
            }
            else
            {
                // Saves the loaded document back to the same file before the level is read.
                doc.Save(file);
                // The level text comes from the element's first attribute, not from an attribute
                // looked up by name.
                string stringValue = level.FirstAttribute.Value;
                // Text matching no mapped level is logged and reported as ERROR; matching is
                // exact, so "Debug" in mixed case ends here.
                if (!_dictionary.Any(p => p.Value == stringValue) && stringValue.ToLower() !="verbos")
                {
                    _logger.ErrorFormat("WRONG INFO<{0}> in {1}", stringValue, file);
                    return LogLevelType.ERROR;
                }

                var enumType = _dictionary.First(p => p.Value == stringValue).Key;
                return enumType;
            }
        }
    }
}
