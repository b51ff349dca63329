/*
 * Names a video configuration by identifier and name, together with an NVRMode value.
 */
using System;

namespace RALNONO.Common.CustomTypes.TriggerData
{
    public class VideoConfigurationTriggerData
    {
        public Guid UID { get; set; }

        public NVRMode Mode { get; set; }

        public string Name { get; set; }
    }
}
