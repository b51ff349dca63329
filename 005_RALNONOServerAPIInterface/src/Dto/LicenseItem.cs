/*
 * Describes one license entry: its name, a yes/no flag, capacity, usage and whether it is used.
 */
namespace RALNONO.Server.API.Interface.Dto
{
  public class LicenseItem
    {
        public string LicenseName { get; set; }
        public bool YesNo { get; set; }
        public int Capacity { get; set; }
        public int Usage { get; set; }
        public bool IsUsed { get; set; }
    }
}
