/*
 * Carries an option set, a session identifier and a silent-update flag.
 */
using RALNONO.Common.Collective.OptionClasses;
using System;

namespace RALNONO.Common.CustomTypes.TriggerData
{
    public class OptionUpdatedTriggerData
    {
        public OptionBox Options { get; set; }

        public Guid SessionUID { get; set; }

        public bool SilentUpdate { get; set; }
    }
}
