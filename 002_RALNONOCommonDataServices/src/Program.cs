using System;
using System.Threading;
using log4net;
using log4net.Config;

namespace RALNONO.Common.Data.Services
{
    /// <summary>
    /// The RALNONO server's start: it runs RALNONOServerRunner until the process is asked to end
    /// (Ctrl+C or a stop signal), then stops it. A start that fails is logged and stopped the same way.
    /// </summary>
    public static class Program
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(Program));

        public static int Main(string[] args)
        {
            XmlConfigurator.Configure();

            var exit = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) =>
            {
                e.Cancel = true;
                exit.Set();
            };

            var runner = new RALNONOServerRunner();
            try
            {
                runner.Run();
            }
            catch (Exception ex)
            {
                _logger.Fatal("RALNONOServer could not start", ex);
                runner.Stop();
                return 1;
            }

            exit.WaitOne();
            runner.Stop();
            return 0;
        }
    }
}
