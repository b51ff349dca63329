// A plain stand-in of the RALNONO server's web services for the Server API's Bridge: the start, hosting each service where the Bridge looks for it.
using System;
using System.Configuration;
using System.IO;
using System.ServiceModel;
using System.Threading;
using System.Xml;

namespace RalnonoServer
{
    public static class Program
    {
        // Each contract with the transfer mode of the Bridge's NetTcpBinding for it; the Bridge
        // reaches each one at baseServerUrl + the contract's name.
        private static readonly Tuple<Type, TransferMode>[] Services =
        {
            Tuple.Create(typeof(ICardholderWebService), TransferMode.Streamed),
            Tuple.Create(typeof(ICardWebService), TransferMode.Buffered),
            Tuple.Create(typeof(IControllerWebService), TransferMode.Streamed),
            Tuple.Create(typeof(ICustomizedFieldWebService), TransferMode.Streamed),
            Tuple.Create(typeof(IDiagnosticWebService), TransferMode.Streamed),
            Tuple.Create(typeof(IDiagnosticScreenWebService), TransferMode.Streamed),
            Tuple.Create(typeof(IAlarmZoneWebService), TransferMode.Streamed),
            Tuple.Create(typeof(IAlarmStateWebService), TransferMode.Streamed),
            Tuple.Create(typeof(IInputWebService), TransferMode.Buffered),
            Tuple.Create(typeof(IScheduledAdditionalReaderWebService), TransferMode.Streamed),
            Tuple.Create(typeof(IScheduledMagWebService), TransferMode.Streamed),
            Tuple.Create(typeof(ISiteWebService), TransferMode.Streamed),
            Tuple.Create(typeof(ISoftwareWebService), TransferMode.Streamed),
            Tuple.Create(typeof(IManualEventWebService), TransferMode.Streamed),
            Tuple.Create(typeof(ILicenseService), TransferMode.Streamed),
        };

        /// <summary>
        /// Settings come from App.config's appSettings (baseAddress, logFile, and connectionString:
        /// the API's database); an argument key=value replaces one of them.
        /// </summary>
        public static void Main(string[] args)
        {
            var baseAddress = Setting(args, "baseAddress");
            if (!baseAddress.EndsWith("/"))
            {
                baseAddress += "/";
            }
            // Relative paths are taken from the program's folder.
            CallLog.FilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Setting(args, "logFile"));
            Database.ConnectionString = Setting(args, "connectionString");

            // Every endpoint keeps the public address that the Bridge calls (and writes in the
            // messages' To header), and listens on the local port of its transfer mode.
            var baseUri = new Uri(baseAddress);
            var front = new FrontPort(baseUri.Port);
            var host = new ServiceHost(new RalnonoServices(), baseUri);
            foreach (var mode in new[] { TransferMode.Streamed, TransferMode.Buffered })
            {
                var binding = Binding(mode);
                var listenUri = new UriBuilder(baseUri) { Host = "localhost", Port = front.LocalPort(mode) }.Uri;
                foreach (var service in Services)
                {
                    if (service.Item2 == mode)
                    {
                        host.AddServiceEndpoint(service.Item1, binding, baseAddress + service.Item1.Name, listenUri);
                    }
                }
            }
            host.Open();
            front.Start();

            CallLog.Append($"RALNONO server stand-in listening at {baseAddress} ({Services.Length} services); log {CallLog.FilePath}");
            Thread.Sleep(Timeout.Infinite);
        }

        private static string Setting(string[] args, string key)
        {
            foreach (var arg in args)
            {
                if (arg.StartsWith(key + "=", StringComparison.OrdinalIgnoreCase))
                {
                    return arg.Substring(key.Length + 1);
                }
            }
            return ConfigurationManager.AppSettings[key];
        }

        // As the Bridge's clients: NetTcpBinding without security, with the largest messages.
        private static NetTcpBinding Binding(TransferMode transferMode)
        {
            return new NetTcpBinding(SecurityMode.None)
            {
                TransferMode = transferMode,
                MaxReceivedMessageSize = int.MaxValue,
                MaxBufferSize = int.MaxValue,
                ReaderQuotas = XmlDictionaryReaderQuotas.Max,
            };
        }
    }
}
