using System;
using System.Collections.Generic;
using RALNONO.Common.Entities;

namespace RALNONO.Common.CustomTypes.TriggerData
{
    /// <summary>
    /// ControllerUIDs has no default and may be null when no controllers are attached.
    /// </summary>
    public class JobMonitorTriggerData
    {
        /// <summary>
        /// Job object unique identifier
        /// </summary>
        public Guid JobUID { get; set; }

        /// <summary>
        /// Job type
        /// </summary>
        public string JobType { get; set; }

        /// <summary>
        /// Job status
        /// </summary>
        public JobStatus Status { get; set; }

        /// <summary>
        /// Controllers related with current job
        /// </summary>
        public List<Guid> ControllerUIDs { get; set; }
    }
}
