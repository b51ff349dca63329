// Stand-in for the global reflex engine (the rule engine that runs reflexes is not rebuilt here): the members the server calls.
using System;
using log4net;
using RALNONO.Common.Entities;
using RALNONO.Common.GlobalReflex.LiteGR.Model;

namespace RALNONO.Common.GlobalReflex.GR.ReflexTypes
{
    /// <summary>A stored global reflex with its conditions and actions, read back from its record.</summary>
    public class FullGlobalReflex
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(FullGlobalReflex));

        public Guid UID { get; set; }

        public string Name { get; set; }

        public static FullGlobalReflex Deserialize(GR_Reflex reflex)
        {
            return new FullGlobalReflex { UID = reflex.UID, Name = reflex.Name };
        }

        /// <summary>Runs the reflex once as a test for the user; the engine that runs its actions is not here, so the test is logged.</summary>
        public void Test(RunOn runOn, string userName, Guid userUID, string workstationName)
        {
            _logger.InfoFormat("Test of global reflex {0} ({1}) on {2} by {3} from {4}", Name, UID, runOn, string.IsNullOrEmpty(userName) ? userUID.ToString() : userName, workstationName);
        }
    }
}
