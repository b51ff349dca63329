// A plain stand-in of the RALNONO server's web services for the Server API's Bridge: the one public port, handing each connection to the listener of its transfer mode.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading.Tasks;

namespace RalnonoServer
{
    /// <summary>
    /// Mono's net.tcp listener holds its port alone and serves one transfer mode, while the Bridge
    /// reaches every service, Streamed or Buffered, at one base address. This port reads the mode
    /// record that opens each .NET Message Framing preamble (version 0x00 1 0, mode 0x01 m) and
    /// joins the connection to the local listener of that mode: duplex (2) to the Buffered one,
    /// the others to the Streamed one.
    /// </summary>
    public class FrontPort
    {
        private const byte DuplexMode = 2;
        private readonly TcpListener _listener;
        private readonly int _streamedPort;
        private readonly int _bufferedPort;

        public FrontPort(int port)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
            // Two free local ports, taken from the system while both probes are open.
            var probes = new[] { new TcpListener(IPAddress.Loopback, 0), new TcpListener(IPAddress.Loopback, 0) };
            Array.ForEach(probes, probe => probe.Start());
            _streamedPort = ((IPEndPoint)probes[0].LocalEndpoint).Port;
            _bufferedPort = ((IPEndPoint)probes[1].LocalEndpoint).Port;
            Array.ForEach(probes, probe => probe.Stop());
        }

        /// <summary>The local port where the listener of this transfer mode is to listen.</summary>
        public int LocalPort(TransferMode mode)
        {
            return mode == TransferMode.Buffered ? _bufferedPort : _streamedPort;
        }

        public void Start()
        {
            _listener.Start();
            Task.Run(AcceptLoop);
        }

        private async Task AcceptLoop()
        {
            while (true)
            {
                var client = await _listener.AcceptTcpClientAsync();
                var _ = Task.Run(() => Join(client));
            }
        }

        private async Task Join(TcpClient client)
        {
            using (client)
            using (var server = new TcpClient())
            {
                try
                {
                    var fromClient = client.GetStream();
                    var preamble = new byte[5];
                    for (int read = 0; read < preamble.Length;)
                    {
                        int count = await fromClient.ReadAsync(preamble, read, preamble.Length - read);
                        if (count == 0)
                        {
                            return;
                        }
                        read += count;
                    }
                    await server.ConnectAsync(IPAddress.Loopback, preamble[4] == DuplexMode ? _bufferedPort : _streamedPort);
                    var toServer = server.GetStream();
                    await toServer.WriteAsync(preamble, 0, preamble.Length);
                    // Whichever side ends first ends the other.
                    await Task.WhenAny(fromClient.CopyToAsync(toServer), toServer.CopyToAsync(fromClient));
                }
                catch (IOException)
                {
                }
                catch (SocketException)
                {
                }
                catch (ObjectDisposedException)
                {
                }
            }
        }
    }
}
