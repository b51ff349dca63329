/*
 * Defines completion results as a small class hierarchy rooted in CompleteJobResultData. The root
 * holds a task identifier, progress type, job results, user channel, detail info and an extra
 * string. CompleteTaskTriggerData adds an action task type, and CompletePollingTriggerData extends
 * it with an operation identifier and a polling flag. CompleteServiceOperationTriggerData adds
 * nothing.
 */
using System;
using System.Collections.Generic;
using RALNONO.Common.Audit;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.CustomTypes.ActionTasks;
using RALNONO.Common.Entities;

namespace RALNONO.Common.CustomTypes.TriggerData
{
    public class CompleteJobResultData
    {
        /// <summary>
        /// Protected, so only derived types can be created. Every constructor in the hierarchy
        /// chains here, so Results is an empty list and AdditionalParameter1 an empty string right
        /// after construction.
        /// </summary>
        protected CompleteJobResultData()
        {
            AdditionalParameter1 = string.Empty;
            Results = new List<JobResult>();
        }

        public string AdditionalParameter1 { get; set; }

        public SystemTaskProgressType ProgressType { get; set; }

        public List<JobResult> Results { get; set; }

        public Guid TaskUID { get; set; }
        public ChannelInfo UserChannelInfo { get; set; }
        public TaskDetailInfo DetailInfo { get; set; }
    }

    public class CompletePollingTriggerData : CompleteTaskTriggerData
    {
        public Guid OperationUID { get; set; }
        public bool Polling { get; set; }
    }

    public class CompleteTaskTriggerData : CompleteJobResultData
    {
        public CompleteTaskTriggerData()
        {
            // Explicitly starts at NoType, so a polling result created without setting ActionTask
            // also reports NoType.
            ActionTask = ActionTaskType.NoType;
        }

        public ActionTaskType ActionTask { get; set; }
    }

    public class CompleteServiceOperationTriggerData : CompleteJobResultData
    {

    }
}
