using System;
using log4net;
using PostSharp.Aspects;
using RALNONO.Licensing.Crypto;

namespace RALNONO.Aspects
{
    /// <summary>
    /// Marks a method that changes what the licence counts (sites …): once it succeeds, the
    /// installation is checked against the licence again.
    /// </summary>
    [Serializable]
    public class LicenceEffectedAspect : OnMethodBoundaryAspect
    {
        [NonSerialized]
        private static readonly ILog _logger = LogManager.GetLogger(typeof(LicenceEffectedAspect));

        public override void OnSuccess(MethodExecutionArgs args)
        {
            _logger.Info($"{args.Method?.Name} changed licensed elements; checking the licence");
            LocalFileLicenseProvider.CurrentProvider.CheckCompatibility();
        }
    }

    /// <summary>The same aspect under its short name.</summary>
    [Serializable]
    public class LicenceEffectedAttribute : LicenceEffectedAspect
    {
    }
}
