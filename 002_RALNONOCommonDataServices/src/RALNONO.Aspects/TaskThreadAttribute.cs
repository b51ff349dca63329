using System;
using System.Threading.Tasks;
using log4net;
using PostSharp.Aspects;

namespace RALNONO.Aspects
{
    /// <summary>
    /// Runs the method on a background task, so the caller does not wait for it; a failure is
    /// logged.
    /// </summary>
    [Serializable]
    public class TaskThreadAttribute : MethodInterceptionAspect
    {
        [NonSerialized]
        private static readonly ILog _logger = LogManager.GetLogger(typeof(TaskThreadAttribute));

        public override void OnInvoke(MethodInterceptionArgs args)
        {
            Task.Run(() =>
            {
                try
                {
                    args.Proceed();
                }
                catch (Exception ex)
                {
                    _logger.Error($"{args.Method.DeclaringType?.Name}.{args.Method.Name} failed in the background", ex);
                }
            });
        }
    }
}
