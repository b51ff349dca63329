// Stand-in for the outside library WcfHelper: the one binding of each transport that hosts and proxies share.
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;

namespace WcfHelper.Common
{
    internal static class Bindings
    {
        /// <param name="transferMode">How net.tcp carries the messages; the other transports buffer them.</param>
        public static Binding Create(BindingType bindingType, TransferMode transferMode = TransferMode.Streamed)
        {
            switch (bindingType)
            {
                case BindingType.NetTcp:
                    return new NetTcpBinding(SecurityMode.None)
                    {
                        TransferMode = transferMode,
                        MaxReceivedMessageSize = int.MaxValue,
                        MaxBufferSize = int.MaxValue,
                        ReaderQuotas = XmlDictionaryReaderQuotas.Max
                    };
                case BindingType.Pipe:
                    return new NetNamedPipeBinding(NetNamedPipeSecurityMode.None)
                    {
                        MaxReceivedMessageSize = int.MaxValue,
                        ReaderQuotas = XmlDictionaryReaderQuotas.Max
                    };
                case BindingType.Http:
                    return new BasicHttpBinding(BasicHttpSecurityMode.None)
                    {
                        MaxReceivedMessageSize = int.MaxValue,
                        ReaderQuotas = XmlDictionaryReaderQuotas.Max
                    };
                default:
                    throw new NotSupportedException($"Binding {bindingType} is not supported");
            }
        }
    }
}
