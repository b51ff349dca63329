/*
 * A Guid-keyed set with bool values: Add(uid) stores false, and the base is built with throwing
 * off, so failed operations only log.
 */
using RALNONO.Common.Collective;
using log4net;

namespace RALNONO.Common.ToolClasses
{

    public class ConcurrentGuidList : ConcurrentGuidTemplate<bool>
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(ConcurrentGuidList));
        public override bool DefaultValue()
        {
            return false;
        }

        public ConcurrentGuidList() : base(false) { }

    }
}
