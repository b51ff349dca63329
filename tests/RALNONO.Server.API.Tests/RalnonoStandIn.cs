/*
 * Starts an external server process under mono, waits until its port accepts TCP connections, and
 * offers its address, reads of its call log from a saved offset, and Stop and Dispose. The
 * constructor finds the solution folder by walking up from the test binaries, checks that the
 * executable exists, picks a free loopback port and starts the process; Start can be called again
 * after Stop. Mark and Since are used as a pair: take a mark before an action, then read what the
 * process logged after it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace RALNONO.Server.API.Tests
{
    // The RALNONO server stand-in (stubs/RalnonoServer, built by `dotnet build Backend.sln`) run under Mono
    // on a free localhost port, with its log in a folder of its own, on the database given.
    public sealed class RalnonoStandIn : IDisposable
    {
        private readonly string _exe;
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "ralnono-" + Guid.NewGuid().ToString("N"));
        private readonly int _port;
        private readonly string _connectionString;
        private Process _process;

        public RalnonoStandIn(string connectionString)
        {
            _connectionString = connectionString;
            var root = new DirectoryInfo(AppContext.BaseDirectory);
            // Climbs parent folders until one holds Backend.sln; if none does, root ends as null,
            // the path is built on an empty root, and the existence check reports it missing.
            while (root != null && !File.Exists(Path.Combine(root.FullName, "Backend.sln")))
                root = root.Parent;
            _exe = Path.Combine(root?.FullName ?? "", "stubs", "RalnonoServer", "bin", "Debug", "net48", "RalnonoServer.exe");
            if (!File.Exists(_exe))
                throw new InvalidOperationException(_exe + " is missing: build Backend.sln first");
            Directory.CreateDirectory(_folder);
            // Port 0 makes the OS pick a free port, and the listener is stopped at once so that
            // the process can bind that port itself.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            _port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // Stops the process when the test run exits, even if Dispose is never called.
            AppDomain.CurrentDomain.ProcessExit += (s, e) => Stop();
            Start();
        }

        public string BaseAddress => "net.tcp://localhost:" + _port + "/RALNONOServer/";

        private string LogFile => Path.Combine(_folder, "calls.log");

        public void Start()
        {
            var start = new ProcessStartInfo("mono") { RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false };
            foreach (var arg in new[] { _exe, "baseAddress=" + BaseAddress, "logFile=" + LogFile, "connectionString=" + _connectionString })
                start.ArgumentList.Add(arg);
            _process = Process.Start(start);
            // Both streams are redirected and drained continuously with empty handlers, so a full
            // pipe buffer cannot block the child process.
            _process.OutputDataReceived += (s, e) => { };
            _process.ErrorDataReceived += (s, e) => { };
            _process.BeginOutputReadLine();
            _process.BeginErrorReadLine();
            var deadline = DateTime.UtcNow.AddSeconds(60);
            // Polls every 200 ms for up to 60 seconds. The filter catches only while time remains
            // and the process still runs; past the deadline or after an exit, the SocketException
            // propagates out of Start.
            while (true)
            {
                try
                {
                    using (var client = new TcpClient())
                    {
                        client.Connect(IPAddress.Loopback, _port);
                        return;
                    }
                }
                catch (SocketException) when (DateTime.UtcNow < deadline && !_process.HasExited)
                {
                    Thread.Sleep(200);
                }
            }
        }

        public void Stop()
        {
            if (_process == null || _process.HasExited)
                return;
            // Kill(true) ends the whole process tree, including any children that mono has
            // started.
            _process.Kill(true);
            _process.WaitForExit();
        }

        // Where the log stands now; Since(mark) gives the lines written after it.
        public long Mark() => File.Exists(LogFile) ? new FileInfo(LogFile).Length : 0;

        public string Since(long mark)
        {
            // FileShare.ReadWrite lets the log be read while the running process still has it open
            // for writing; if the log does not exist yet, FileMode.Open throws.
            using (var stream = new FileStream(LogFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                // mark is a byte length taken by Mark, so reading starts right after the bytes
                // that existed then.
                stream.Seek(mark, SeekOrigin.Begin);
                return new StreamReader(stream).ReadToEnd();
            }
        }

        // The factory may dispose its fixture more than once.
        public void Dispose()
        {
            // Stop returns early when the process is gone, and the folder is deleted only if it
            // still exists, so a second Dispose does nothing.
            Stop();
            if (Directory.Exists(_folder))
                Directory.Delete(_folder, true);
        }
    }
}
