/*
 * Runs a trigger action by passing each TriggerData to the ExecuteAction delegate, which the
 * constructor sets to write a debug log line with the trigger name, the data's type name and the
 * data.
 */
using RALNONO.Common.CustomTypes.Entities;
using log4net;
using RxTriggers.SignalR.Common.Actions;
using RxTriggers.SignalR.Common.Entities;

namespace RALNONO.Common.Actions
{
    public class LogAction : ActionBase
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(LogAction));

        private readonly string _triggerName;

        public LogAction(string triggerName)
        {
            _triggerName = triggerName;

            ExecuteAction = (data) => _logger.Debug($"Action log for trigger {_triggerName}. data type :{data.DataTypeName}, data: {data}");
        }


        /// <summary>
        /// Replacing this delegate changes what Execute does, and setting it to null makes Execute
        /// throw.
        /// </summary>
        public System.Action<TriggerData> ExecuteAction { get; set; }

        public override void Execute(TriggerData data)
        {
            ExecuteAction(data);
        }

    }
}
