// Stand-in for the outside library WcfHelper: the one binding of each transport that hosts and proxies share.
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;

namespace WcfHelper.Common
{
    internal static class Bindings
    {
        public static Binding Create(BindingType bindingType)
        {
            switch (bindingType)
            {
                case BindingType.NetTcp:
                    return new NetTcpBinding(SecurityMode.None)
                    {
                        TransferMode = TransferMode.Streamed,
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
