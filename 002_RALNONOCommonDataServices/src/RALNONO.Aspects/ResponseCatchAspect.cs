using System;
using System.Reflection;
using log4net;
using PostSharp.Aspects;
using RALNONO.Common.Collective.Services;

namespace RALNONO.Aspects
{
    /// <summary>
    /// Turns an exception of a web-service method into its answer: a method that returns a
    /// ServiceResponse answers the failed response of that exception, any other method its
    /// return type's default. The exception is logged, not thrown.
    /// </summary>
    [Serializable]
    public class ResponseCatchAspect : OnMethodBoundaryAspect
    {
        [NonSerialized]
        private static readonly ILog _logger = LogManager.GetLogger(typeof(ResponseCatchAspect));

        public override void OnException(MethodExecutionArgs args)
        {
            _logger.Error($"{args.Method?.DeclaringType?.Name}.{args.Method?.Name} failed", args.Exception);

            var returnType = (args.Method as MethodInfo)?.ReturnType ?? typeof(void);
            args.ReturnValue = CreateFailedResult(returnType, args.Exception);
            args.FlowBehavior = FlowBehavior.Return;
        }

        private static object CreateFailedResult(Type returnType, Exception exception)
        {
            if (typeof(ServiceResponse).IsAssignableFrom(returnType))
            {
                if (returnType.GetConstructor(new[] { typeof(Exception) }) != null)
                {
                    return Activator.CreateInstance(returnType, exception);
                }

                var response = (ServiceResponse)Activator.CreateInstance(returnType);
                var failed = new ServiceResponse(exception);
                response.ErrorType = failed.ErrorType;
                foreach (var error in failed.ErrorMessages)
                {
                    response.Add(error);
                }
                return response;
            }

            if (returnType == typeof(void) || !returnType.IsValueType)
            {
                return null;
            }

            return Activator.CreateInstance(returnType);
        }
    }

    /// <summary>The same aspect under its short name.</summary>
    [Serializable]
    public class ResponseCatchAttribute : ResponseCatchAspect
    {
    }

    /// <summary>The same aspect under its shortest name.</summary>
    [Serializable]
    public class CatchAttribute : ResponseCatchAspect
    {
    }
}
