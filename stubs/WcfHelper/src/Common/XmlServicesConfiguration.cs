// Stand-in for the outside library WcfHelper: this server's definition and the other servers it knows, kept in an XML file.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Xml.Serialization;

namespace WcfHelper.Common
{
    [XmlRoot("ServicesConfiguration")]
    public class XmlServicesConfiguration
    {
        private static readonly Lazy<XmlServicesConfiguration> _instance = new Lazy<XmlServicesConfiguration>(() =>
        {
            var configuration = new XmlServicesConfiguration();
            configuration.LoadConfiguration();
            return configuration;
        });

        public static XmlServicesConfiguration Instance => _instance.Value;

        /// <summary>The file named by the appSettings key "ServicesConfigurationFile", else ServicesConfiguration.xml beside the program.</summary>
        private static string FilePath =>
            ConfigurationManager.AppSettings["ServicesConfigurationFile"]
            ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ServicesConfiguration.xml");

        public ServerDefinition SelfDefinition { get; set; }

        public List<ServerDefinition> Servers { get; set; } = new List<ServerDefinition>();

        /// <summary>Reads the file again; without a file, this server stands alone on this machine.</summary>
        public void LoadConfiguration()
        {
            XmlServicesConfiguration loaded = null;
            if (File.Exists(FilePath))
            {
                using (var stream = File.OpenRead(FilePath))
                {
                    loaded = (XmlServicesConfiguration)new XmlSerializer(typeof(XmlServicesConfiguration)).Deserialize(stream);
                }
            }

            SelfDefinition = loaded?.SelfDefinition ?? new ServerDefinition
            {
                Name = "RALNONOServer",
                Address = "localhost",
                Role = "Server",
                BindingType = BindingType.NetTcp,
                UseNetTcp = true,
                NetTcpPort = 8765,
                HttpPort = 8766
            };
            Servers = loaded?.Servers ?? new List<ServerDefinition>();
        }

        public void Save()
        {
            using (var stream = File.Create(FilePath))
            {
                new XmlSerializer(typeof(XmlServicesConfiguration)).Serialize(stream, this);
            }
        }
    }
}
