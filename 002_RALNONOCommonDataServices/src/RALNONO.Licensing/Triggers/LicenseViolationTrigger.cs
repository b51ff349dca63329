using System.Collections.Generic;
using RxTriggers.SignalR.Common.Triggers;

namespace RALNONO.Licensing.Triggers
{
    /// <summary>Fired when the licence is not valid or no longer fits the installation.</summary>
    public class LicenseViolationTrigger : TriggerBase
    {
    }

    public enum ViolationType
    {
        LicenseStatus,
        Incompatible
    }

    public class LicenseViolationTriggerData
    {
        public ViolationType ViolationType { get; set; }

        /// <summary>For a status violation, the licence status.</summary>
        public string Data { get; set; }

        /// <summary>For an incompatibility, the licence entries that the installation exceeds.</summary>
        public List<string> IncompatibleList { get; set; }
    }
}
