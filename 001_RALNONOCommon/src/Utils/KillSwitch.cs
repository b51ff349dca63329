/*
 * Lets a process be shut down by a UDP datagram sent to loopback port 3434. Listen binds the
 * socket and chains HandleSignal onto an asynchronous receive. HandleSignal compares the payload
 * with the ASCII machine name and either stops the supplied services or exits the process;
 * otherwise it arms the next receive.
 */
using log4net;
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.ServiceProcess;

namespace RALNONO.Common.Utils
{
    public static class KillSwitch
    {
        private static UdpClient _client;
        private static bool _exit = false;
        private static readonly ILog _logger = LogManager.GetLogger(typeof(KillSwitch));
        /// <summary>
        /// The exact byte sequence a datagram must carry to trigger the shutdown.
        /// </summary>
        private static byte[] _machineID = Encoding.ASCII.GetBytes(Environment.MachineName);

        private static Task<UdpReceiveResult> _res;

        static ServiceBase[] ServicesToRun { get; set; }

        public static void Listen(ServiceBase[] servicesToRun = null)
        {
            ServicesToRun = servicesToRun;
            _logger.Debug("Listen to kill switch");
            var localEp = new IPEndPoint(IPAddress.Loopback, 3434);

            _client = new UdpClient();

            _client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            _client.Client.Bind(localEp);

            _res = _client.ReceiveAsync();
            _res.ContinueWith(new Action<Task<UdpReceiveResult>>(HandleSignal));
        }

        public static void ListenToKillSwitch(ServiceBase[] ServicesToRun = null)
        {
            // Listen runs on a thread-pool task, so this returns before the socket is bound.
            Task.Run(() => Listen(ServicesToRun));
        }

        private static void HandleSignal(Task<UdpReceiveResult> s)
        {
            // If the receive failed, Result throws here and no further receive is armed.
            var data = s.Result.Buffer;

            if (data.SequenceEqual(_machineID))
            {
                _logger.Warn("Kill switch called!!! ");
                Thread.Sleep(1000);
                // With services, each is stopped; without them, the process exits with code 0.
                if (ServicesToRun != null)
                {
                    foreach (ServiceBase serviceBase in ServicesToRun)
                    {
                        serviceBase.Stop();
                    }
                }
                else
                {
                    _logger.Warn("Kill switch called!!! ");
                    Thread.Sleep(1000);
                    Environment.Exit(0);
                }
                
            }
            else
            {
                // Other payloads are ignored and the receive loop continues.
                _res = _client.ReceiveAsync();
                _res.ContinueWith(new Action<Task<UdpReceiveResult>>(HandleSignal));
            }
        }
    }
}
