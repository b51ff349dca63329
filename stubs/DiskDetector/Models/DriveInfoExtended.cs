// Stand-in for DiskDetector's models: a drive, its hardware type and the query kinds.
namespace DiskDetector.Models
{
    public class DriveInfoExtended
    {
        public char DriveLetter { get; set; }
        public string Name { get; set; }
        public HardwareType HardwareType { get; set; }
    }

    public enum HardwareType
    {
        Unknown,
        Hdd,
        Ssd
    }

    public enum QueryType
    {
        SeekPenalty,
        RotationRate
    }
}
