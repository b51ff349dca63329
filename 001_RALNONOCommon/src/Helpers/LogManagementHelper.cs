/*
 * Points log4net's database appender at a new connection string, both in the running configuration
 * and in LogSettings.xml in the work directory. SetConnectionString loads and watches that file,
 * overrides the "DBAppender" appender in memory, then writes the same value into every appender
 * connectionString element in the file. SetAttribute performs the attribute write for each
 * element.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.XPath;
using RALNONO.Aspects.Helpers;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Repository.Hierarchy;

namespace RALNONO.Common.Helpers
{
    public class LogManagementHelper
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(LogManagementHelper));
        private static string DatabaseAppenderName = @"DBAppender";
        private static string LogSettingsFileName = @"LogSettings.xml";

        /// <summary>
        /// Sets the attribute's value when it exists and moves back to the element; otherwise it
        /// creates the attribute on the current element. Does nothing when the navigator cannot
        /// edit.
        /// </summary>
        public static void SetAttribute(XPathNavigator navigator, string prefix, string localName,
            string namespaceURI, string value)
        {
            if (navigator.CanEdit)
            {
                if (navigator.MoveToAttribute(localName, namespaceURI))
                {
                    navigator.SetValue(value);
                    navigator.MoveToParent();
                }
                else
                {
                    navigator.CreateAttribute(prefix, localName, namespaceURI, value);
                }
            }
        }

        public static void SetConnectionString(string str)
        {
            var ad = log4net.LogManager.GetRepository() as Hierarchy;
            var wp = WorkDirectoryHelper.Instance.WritePath;

            var DatabaseLogFile = wp + "\\" + LogSettingsFileName;
            var newConString = str;

            // The file is loaded first, so the in-memory change below applies to the freshly
            // loaded appenders instead of being overwritten by this load.
            XmlConfigurator.ConfigureAndWatch(new FileInfo(DatabaseLogFile));

            if (ad != null)
            {
                var adoAppenders = ad.GetAppenders().OfType<AdoNetAppender>();

                foreach (var adoNetAppender in adoAppenders)
                {
                    if (adoNetAppender.Name != DatabaseAppenderName) continue;
                    adoNetAppender.ConnectionString = newConString;
                    // ActivateOptions makes the appender rebuild its connection with the new
                    // string; setting the property alone is not enough.
                    adoNetAppender.ActivateOptions();
                }
            }

            // Errors while rewriting the file are only logged, and the in-memory change above is
            // kept either way. Errors from ConfigureAndWatch are not caught here.
            try
            {
                var loadedDoc = new XmlDocument();
                loadedDoc.Load(DatabaseLogFile);

                var navigator = loadedDoc.CreateNavigator();
                var exp = navigator.Compile("/configuration/log4net/appender/connectionString");
                var it = navigator.Select(exp);

                while (it.MoveNext())
                {
                    var nav2 = it.Current.Clone();
                    SetAttribute(nav2, string.Empty, "value", navigator.NamespaceURI, newConString);
                }

                // The file is being watched, so saving it can make log4net reload it. The saved
                // value matches the one just set in memory.
                loadedDoc.Save(DatabaseLogFile);
            }
            catch (Exception ex)
            {
                _logger.Warn("Unable to UPDATE LOG SETTINGS FILE!!", ex);
            }

        }

    }
}
