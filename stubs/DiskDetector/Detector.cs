// Stand-in for DiskDetector's Detector: lists the fixed drives and tells whether each is a solid-state drive.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DiskDetector.Models;

namespace DiskDetector
{
    public static class Detector
    {
        /// <summary>
        /// The fixed drives of this machine. A drive counts as solid-state when its block device
        /// reports no rotation (Linux's /sys/block/*/queue/rotational); where that cannot be read its
        /// type stays Unknown.
        /// </summary>
        public static List<DriveInfoExtended> DetectFixedDrives(QueryType queryType, bool useFallbackQuery)
        {
            var type = DetectHardwareType();
            return DriveInfo.GetDrives()
                .Where(d => d.DriveType == DriveType.Fixed)
                .Select(d => new DriveInfoExtended { DriveLetter = d.Name[0], Name = d.Name, HardwareType = type })
                .ToList();
        }

        private static HardwareType DetectHardwareType()
        {
            const string blockDevices = "/sys/block";
            if (!Directory.Exists(blockDevices))
            {
                return HardwareType.Unknown;
            }
            var flags = Directory.GetDirectories(blockDevices)
                .Where(d => !Path.GetFileName(d).StartsWith("loop") && !Path.GetFileName(d).StartsWith("ram"))
                .Select(d => Path.Combine(d, "queue", "rotational"))
                .Where(File.Exists)
                .Select(f => File.ReadAllText(f).Trim())
                .ToList();
            if (flags.Count == 0)
            {
                return HardwareType.Unknown;
            }
            return flags.All(f => f == "0") ? HardwareType.Ssd : HardwareType.Hdd;
        }
    }
}
