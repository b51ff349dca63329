/*
 * Binds the generic job-result registrator to CompleteTaskTriggerData documents and
 * CompleteTaskTrigger. This class therefore shares the static task state and triggers of that
 * closed generic type.
 */
using RALNONO.Aspects.Helpers;
using RALNONO.Common.Entities;
using log4net;
using RxTriggers.SignalR.Common;
using RxTriggers.SignalR.Common.Entities;
using RxTriggers.SignalR.Common.Extentions;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Triggers;
using RALNONO.Common.CustomTypes.ActionTasks;
using System.Collections.Concurrent;
using RALNONO.Common.CustomTypes.TriggerData;

namespace RALNONO.Common.Data.Services.Managers
{
    public class ActionTaskRegistrator : JobResultRegistrator<CompleteTaskTriggerData, CompleteTaskTrigger>
    { }
}
