// Stand-in for the outside library RxTriggers.SignalR: the server that would hand this process's triggers to remote clients; no remote client is served here.
using System;
using System.Diagnostics;

namespace RxTriggers.SignalR.Net.Server
{
    public class SignalrServer
    {
        private readonly string _url;

        public SignalrServer(string url)
        {
            _url = url;
        }

        /// <summary>Checks the address; triggers keep running in this process only.</summary>
        public void StartServer()
        {
            if (!Uri.TryCreate(_url.Replace("*", "localhost"), UriKind.Absolute, out _))
            {
                throw new UriFormatException($"Not a server address: {_url}");
            }

            Trace.WriteLine($"Triggers server at {_url}: in-process only");
        }
    }
}
