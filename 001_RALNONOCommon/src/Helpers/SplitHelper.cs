/*
 * Finds and edits the configuration of a separate communication service. ChangeValueInSplitConfig
 * rewrites one appSettings entry in an XML config below the current directory. The path helpers
 * build folders under the common application data directory. VerifyProtocol keeps the protocol key
 * in an INI file there in line with the protocol chosen in the software.
 */
using RALNONO.Aspects.Helpers;
using static RALNONO.Common.Collective.Constants;
using log4net;
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using IniParser;
using IniParser.Model;

namespace RALNONO.Common.Helpers
{
    public class SplitHelper
    {
        internal static ILog _logger = LogManager.GetLogger(typeof(SplitHelper));
        public static string GetSplitConfigFile()
        {
            // The path is resolved against Environment.CurrentDirectory, so the result depends on
            // the working directory at call time.
            return Path.Combine(Environment.CurrentDirectory, Split.SecComService, Split.SecComServiceConfigFile);
        }

        public static void ChangeValueInSplitConfig(string key, string newVal)
        {
            var configFile = GetSplitConfigFile();
            try
            {
                XDocument doc = XDocument.Load(configFile);
                // Takes the first add element whose key attribute equals key; if none matches or
                // an element on the path is missing, the resulting exception is only logged by the
                // catch below and the file is left unchanged.
                var val = doc.
                    Element(Split.configuration).
                    Element(Split.appSettings).Elements(Split.add).FirstOrDefault(t => t.Attribute(Split.key).Value == key);
                var existing = val.Attribute(Split.value).Value;
                // The file is written only when the value actually changes.
                if (existing != newVal)
                {
                    val.Attribute(Split.value).Value = newVal;
                    XDocument newDoc = new XDocument(doc);
                    newDoc.Save(configFile);
                }
            }
            catch (Exception e)
            {
                _logger.Error(string.Format("error loading {0} , exception: {1}", configFile, e));
            }
        }

        public static string GetSplitfolderFromProgramData()
        {
            // Gives CommonApplicationData\<default company name>\NM\Split; the log helpers below
            // append Log and then secComService1.
            var ret = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), LiteConstants.DefaultBrandNames.DefaultCompanyName, "NM", "Split");
            return ret;
        }

        public static string GetSplitLogsFolder()
        {
            var ret = Path.Combine(GetSplitfolderFromProgramData(), "Log");
            return ret;
        }
        public static string GetSplitCommunicationLogsFolder()
        {
            var ret = Path.Combine(GetSplitLogsFolder(), "secComService1");
            return ret;
        }

        public static string GetSplitIniFile()
        {
            var ret = Path.Combine(GetSplitfolderFromProgramData(), Split.SecComServiceIniFile);
            return ret;
        }

        /// <summary>
        /// there are 2 options to use protocol - based on software current run. DDSProtocol =1 , OnguardProtocol= 2. So we need to subtract 1 purew to match the options in software
        /// </summary>
        /// <param name="protocolNumber"></param>
        /// <returns></returns>
        public static bool VerifyProtocol(int protocolNumber)
        {
            // The stored value is one less than the software's number, so protocolNumber 2 is
            // written as "1". The method returns true only when it rewrites the INI file.
            var protocol = (protocolNumber-1).ToString();
            var parser = new FileIniDataParser();

            string path = GetSplitIniFile();
            IniData data = parser.ReadFile(path);
            var containsKey = data[Split.communicationSection].ContainsKey(Split.protocolKey);
            if (containsKey)
            {
                var readValue = data[Split.communicationSection][Split.protocolKey];
                if (readValue != protocol) // write only changes
                {
                    // Choosing Split.DDSProtocol removes the key instead of writing a value, so a
                    // missing key stands for that protocol.
                    if (protocolNumber == Split.DDSProtocol)       // delete the key if DDS DDSProtocol selected !!!!!
                    {
                        data[Split.communicationSection].RemoveKey(Split.protocolKey);
                        parser.WriteFile(path, data);
                        return true;
                    }
                    else
                    {
                        data[Split.communicationSection][Split.protocolKey] = protocol;
                        parser.WriteFile(path, data);
                        return true;
                    }
                }
            }
            else
            {
                // With no key present, nothing is written for DDSProtocol, since a missing key
                // already means it; any other protocol gets the key added.
                if (protocolNumber != Split.DDSProtocol)
                {
                    data[Split.communicationSection].AddKey(Split.protocolKey, protocol);
                    parser.WriteFile(path, data);
                    return true;
                }
            }
            return false;
        }
    }
}
