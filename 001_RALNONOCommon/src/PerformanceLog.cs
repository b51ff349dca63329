/*
 * Samples machine-wide CPU load and free memory through Windows performance counters and writes
 * them as one log4net warning. CpuWarn creates a PerformancesMark, reads the CPU counter once,
 * sleeps one second, then reads CPU and RAM again and logs the formatted line.
 */
using log4net;
using System;
using System.Diagnostics;

namespace RALNONO.Common
{
    /// <summary>
    /// Performance mark is a simple logger to measure CPU and MEMORY while the execution. 
    /// </summary>
    public class PerformancesMark : IDisposable
    {
        private PerformanceCounter _cpuCounter = new PerformanceCounter();
        private readonly PerformanceCounter _ramCounter = new PerformanceCounter("Memory", "Available MBytes");

        public PerformancesMark()
        {

            // The CPU counter is set up property by property to read the "_Total" instance, the
            // combined processor time over all cores.
            _cpuCounter.CategoryName = "Processor";
            _cpuCounter.CounterName = "% Processor Time";
            _cpuCounter.InstanceName = "_Total";
        }


        public string getCurrentCpuUsage()
        {
            return (_cpuCounter.NextValue()).ToString() + "%";
        }

        public string getAvailableRAM()
        {
            // Available MBytes is an instantaneous counter, so a single read gives a usable value.
            return (_ramCounter.NextValue()) + "MB";
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
        }
    }

    public static class PerformanceLogExtensions
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(PerformanceLogExtensions));
        public static void CpuWarn()
        {
            var pm = new PerformancesMark();
            // Take a first sample, then wait so the rate counter has two samples to compare.
            pm.getCurrentCpuUsage();
            System.Threading.Thread.Sleep(1000);
            string s = $"---CPU:<{pm.getCurrentCpuUsage()}>  Available RAM:{pm.getAvailableRAM()}----";
            _logger.Warn(s);
        }
    }
}
