/*
 * Gathers hardware facts about the local machine and records which minimum requirements fail. It
 * uses WMI queries, the current process's module path, DiskDetector and the Windows Forms screen
 * size. Each check writes its measured values into static properties, and on failure adds an entry
 * to PrerequisiteFailedDic, keyed by a title, holding an explanation key and string parameters.
 * CheckIsPrerequisitesFailed must set MachineName before CheckInstalledMemory runs, because that
 * check builds its WMI scope path from it. The dictionary is never cleared, so a failure recorded
 * by an earlier call still counts in later ones.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Management;
using RALNONO.Common.Collective;
using DiskDetector;
using DiskDetector.Models;
namespace RALNONO.Common.Utils
{
    public static class HardwarePrerequisiteUtil
    {
        private static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(HardwarePrerequisiteUtil));

        public static string MachineName {get;set;}
        public static String CPU {get;set;}
        public static Int32  InstalledRAM {get;set;}
        public static int PrimaryMonitorHeight {get;set;}
        public static int PrimaryMonitorWidth {get;set;}
        public static string Drive {get;set;}
        public static bool IsDriveSSD {get;set;}
        public static int PhysicalProcessorsNum {get;set;}
        public static int LogicalProcessorsNum {get;set;}
        public static int CoresNum {get;set;}

        /// <summary>
        /// True as soon as any check has added an entry, in this call or in an earlier one.
        /// </summary>
        public static bool IsPrerequisiteFailed { get => PrerequisiteFailedDic.Any(); }

        /// <summary>
        /// The tuple holds the explanation key and the measured values as strings; for example, 4
        /// GB of RAM gives ("_0_MinimumRequired8GB", ["4"]).
        /// </summary>
        public static Dictionary<string, Tuple<string, string[]>> PrerequisiteFailedDic { get; set;} = new Dictionary<string, Tuple<string, string[]>>();

        public static bool CheckIsPrerequisitesFailed() {
            // Set first, because CheckInstalledMemory uses it for the WMI scope path.
            MachineName = Environment.MachineName;
            CheckCPU();
            CheckInstalledMemory();
            CheckResolution();
            CheckHasSSD();
            _logger.Info($"HardwareDefinitionsUtil: MachineName=<{MachineName}>, CPU=<{CPU}>, InstalledRAM=<{InstalledRAM}GB>, Resolution=<{PrimaryMonitorWidth} x {PrimaryMonitorHeight}>, Drive=<{Drive}>, IsSSD=<{IsDriveSSD}>, " +
                    $"CPU Cores=<{CoresNum}>, Logigal Processors=<{LogicalProcessorsNum}>, Physical Processors=<{PhysicalProcessorsNum}>");
            return IsPrerequisiteFailed;
        }
        private static void CheckHasSSD() {
            Process curProc = System.Diagnostics.Process.GetCurrentProcess();
            // Drive is the first character of the executable's path, such as "C" for a path
            // starting C:\, and is null if MainModule is null.
            Drive = curProc?.MainModule?.FileName.Substring(0, 1);
            curProc.Dispose();

            List<DriveInfoExtended> drives = Detector.DetectFixedDrives(QueryType.SeekPenalty, true);
            // A drive only counts as SSD if its letter matches and it reports HardwareType.Ssd;
            // any other or unknown type records a failure.
            DriveInfoExtended driveDetails = drives.FirstOrDefault(p => p.DriveLetter.ToString() == Drive && p.HardwareType == HardwareType.Ssd);
            if (driveDetails != null)
            {
                IsDriveSSD = true;
            }
            else
            {
                IsDriveSSD = false;
                AddFailedParamToPrerequisiteDic("SSD", "Drive_0_IsNotSSD", new string[]{Drive});
            }
        }
        private static void CheckResolution() {
            // The size is read before the interactive check, so the logged values exist even when
            // the process is not interactive, where no resolution failure is recorded.
            PrimaryMonitorHeight = System.Windows.Forms.SystemInformation.PrimaryMonitorSize.Height;
            PrimaryMonitorWidth = System.Windows.Forms.SystemInformation.PrimaryMonitorSize.Width;
            if(Environment.UserInteractive == false) {
                return;
            }
            // Either dimension alone can fail the check: 1366x768 fails with ["1366","768"], while
            // 1920x1200 passes.
            if(PrimaryMonitorHeight < 1080 || PrimaryMonitorWidth < 1920) {
                AddFailedParamToPrerequisiteDic("Resolution", "_0_X_1_MinimumRequired1920X1080", new string[]{PrimaryMonitorWidth.ToString(), PrimaryMonitorHeight.ToString()});
            }
        }
        private static void AddFailedParamToPrerequisiteDic(string paramTitle, string explanationKey, string[] explanationParameters) {
            // The first failure for a title is kept and later ones are only logged, so repeated
            // calls do not throw from Dictionary.Add.
            if(PrerequisiteFailedDic.ContainsKey(paramTitle)) {
                _logger.Info($"PrerequisiteFailedDic already contains <{paramTitle}> parameter.");
            } else PrerequisiteFailedDic.Add(paramTitle, new Tuple<string, string[]>(explanationKey, explanationParameters));
        }
        private static void CheckInstalledMemory() {
            double totalMemory = 0;

            // Leaving Username null makes WMI connect with the current process credentials; the
            // scope path is \\<MachineName>\root\CIMV2.
            ConnectionOptions connection = new ConnectionOptions() { Username = null };
            var scope = new ManagementScope(@"\\" + MachineName + @"\root\CIMV2", connection);
            var searchQuery = new ObjectQuery("Select TotalPhysicalMemory from Win32_ComputerSystem");
            var searcher = new ManagementObjectSearcher(scope, searchQuery);
            var searchResults = searcher.Get();
            _logger.Info($"TotalPhysicalMemory result = {searchResults.Count}");
            foreach (var obj in searchResults)
            {
                // Values from all returned rows are summed, and parsing uses the invariant culture
                // so it does not depend on the machine's locale.
                totalMemory += Convert.ToDouble(obj["TotalPhysicalMemory"], System.Globalization.CultureInfo.InvariantCulture);
            }
            _logger.Info($"TotalPhysicalMemory = {totalMemory}");            
            // Convert.ToInt32 rounds to the nearest integer, with ties going to even: a total of
            // 7.6 times the divisor gives 8 and passes, while 7.4 gives 7 and fails.
            InstalledRAM = Convert.ToInt32(totalMemory / 1073730824d);
            if(InstalledRAM < 8) {
                AddFailedParamToPrerequisiteDic("InstalledRAM", "_0_MinimumRequired8GB", new string[]{InstalledRAM.ToString()});
            }
        }
        private static void CheckCPU() {
            ManagementObjectSearcher mos2 = new ManagementObjectSearcher("Select NumberOfProcessors,NumberOfLogicalProcessors from Win32_ComputerSystem");           

            var results = mos2.Get();

            _logger.Info($"NumberOfProcessors,NumberOfLogicalProcessors results = {results.Count}");

            foreach (var result in results)
            {
                // If several rows come back, the last one wins; if none come back, the counts stay
                // as they were (0 at first), so the check below fails. A missing property throws
                // on ToString.
                PhysicalProcessorsNum = int.Parse(result["NumberOfProcessors"].ToString());
                LogicalProcessorsNum = int.Parse(result["NumberOfLogicalProcessors"].ToString());
            }
                        
            if(LogicalProcessorsNum < 8) {
                AddFailedParamToPrerequisiteDic("CPULogicalCores", "_0_Required8", new string[]{LogicalProcessorsNum.ToString()});
            }
            int tmpCoresNum = 0;

            // Cores are summed over all Win32_Processor rows, so a machine with several sockets
            // reports the total. CPU keeps the name from the last row, and no threshold is applied
            // to the core count.
            ManagementObjectSearcher mos = new ManagementObjectSearcher("Select Name,NumberOfCores from Win32_Processor");
            var results2 = mos.Get();
            _logger.Info($"Name,NumberOfCores results = {results2.Count}");

            foreach (var result in results2)
            {
                tmpCoresNum += int.Parse(result["NumberOfCores"].ToString());
                CPU = result["Name"].ToString();
            }
            CoresNum = tmpCoresNum;
        }
    }
}
