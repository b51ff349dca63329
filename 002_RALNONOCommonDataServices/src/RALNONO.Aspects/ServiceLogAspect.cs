/*
 * Logs user changes made through web service methods, after each call ends. The attribute's
 * constructor fixes the action, the message key, an optional entity name and the parameter names
 * whose values go into the log. On a return without an exception it logs at info level, then warns
 * with the errors when LogErrors is set and the result is a ServiceResponse that reports an error.
 * A thrown exception is logged at error level and still propagates. The arguments are matched to
 * parameters by name.
 */
using System;
using System.Linq;
using System.Reflection;
using log4net;
using PostSharp.Aspects;
using RALNONO.Common.Collective.Services;

namespace RALNONO.Aspects
{
    /// <summary>The kind of change a user made through a web service.</summary>
    public enum UserActionType
    {
        Insert,
        Update,
        Delete
    }

    /// <summary>
    /// Logs a user's action on a web service when the call ends: the action, its message key and
    /// the values of the named arguments; with logErrors, the errors of a failed response too.
    /// </summary>
    [Serializable]
    public class ServiceLogAspect : OnMethodBoundaryAspect
    {
        [NonSerialized]
        private static readonly ILog _logger = LogManager.GetLogger(typeof(ServiceLogAspect));

        /// <summary>
        /// A null argumentNames becomes an empty array, so DescribeArguments never has to check it.
        /// </summary>
        public ServiceLogAspect(UserActionType actionType, bool logErrors, string messageKey, string entityName = null, params string[] argumentNames)
        {
            ActionType = actionType;
            LogErrors = logErrors;
            MessageKey = messageKey;
            EntityName = entityName;
            ArgumentNames = argumentNames ?? new string[0];
        }

        public UserActionType ActionType { get; private set; }

        public bool LogErrors { get; private set; }

        public string MessageKey { get; private set; }

        public string EntityName { get; private set; }

        public string[] ArgumentNames { get; private set; }

        /// <summary>
        /// The info line is written even when the response reports errors; the warning comes as a
        /// second line.
        /// </summary>
        public override void OnSuccess(MethodExecutionArgs args)
        {
            _logger.Info($"{ActionType} {EntityName ?? args.Method?.Name}: {MessageKey}{DescribeArguments(args)}");

            var response = args.ReturnValue as ServiceResponse;
            if (LogErrors && response != null && response.ErrorOccurred)
            {
                _logger.Warn($"{MessageKey} ended with errors: {string.Join("; ", response.ErrorMessages.Select(e => e.Message))}");
            }
        }

        public override void OnException(MethodExecutionArgs args)
        {
            _logger.Error($"{ActionType} {EntityName ?? args.Method?.Name}: {MessageKey} failed{DescribeArguments(args)}", args.Exception);
        }

        /// <summary>
        /// Each listed name is looked up among the method's parameters, and names that match none
        /// are skipped. Example: ArgumentNames {"id","x"} with parameters (Guid id, string name)
        /// gives " (id = &lt;value&gt;)". With no match it gives an empty string, with no
        /// parentheses.
        /// </summary>
        private string DescribeArguments(MethodExecutionArgs args)
        {
            var parameters = args.Method?.GetParameters() ?? new ParameterInfo[0];
            var values = ArgumentNames
                .Select(name => Array.FindIndex(parameters, p => p.Name == name))
                .Where(index => index >= 0 && index < args.Arguments.Count)
                .Select(index => $"{parameters[index].Name} = {Describe(args.Arguments[index])}");
            var text = string.Join(", ", values);
            return text.Length == 0 ? string.Empty : " (" + text + ")";
        }

        private static string Describe(object value)
        {
            // A string is also IEnumerable, so it is excluded and printed whole rather than char
            // by char; a list holding 1 and 2 prints as "[1, 2]".
            var items = value as System.Collections.IEnumerable;
            if (items != null && !(value is string))
            {
                return "[" + string.Join(", ", items.Cast<object>()) + "]";
            }

            return value?.ToString() ?? "null";
        }
    }
}
