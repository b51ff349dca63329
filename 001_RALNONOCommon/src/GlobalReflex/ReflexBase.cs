// Stand-in for the global reflex engine (the rule engine that runs reflexes is not rebuilt here): the members the server calls.
using System;
using log4net;
using RALNONO.Common.Entities;

namespace RALNONO.Common.GlobalReflex.LiteGR.Model.ReflexTypes
{
    /// <summary>A stored global reflex, read back from its record.</summary>
    public class ReflexBase
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(ReflexBase));

        public Guid UID { get; set; }

        public string Name { get; set; }

        public static ReflexBase Deserialize(GR_Reflex reflex)
        {
            return new ReflexBase { UID = reflex.UID, Name = reflex.Name };
        }

        /// <summary>Runs the reflex once as a test; the engine that runs its actions is not here, so the test is logged.</summary>
        public void Test(RunOn runOn, Guid? testObjectUID = null)
        {
            _logger.InfoFormat("Test of global reflex {0} ({1}) on {2}, object {3}", Name, UID, runOn, testObjectUID);
        }
    }
}
