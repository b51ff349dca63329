/*
 * Swallows exceptions from the methods it is applied to: each exception is logged as a warning and
 * the method returns a fallback value instead of throwing. The fallback is err_driver_read for
 * methods returning BioErrorCode and the type's default otherwise, so void and reference-returning
 * methods yield null.
 */
using RALNONO.Common.Collective.Enums;
using log4net;
using PostSharp.Aspects;
using System;

namespace RALNONO.Common.Aspects
{
    [Serializable]
    public class BioCatchExceptionAspect : OnMethodBoundaryAspect, IInstanceScopedAspect
    {
        [NonSerialized]
        private static readonly ILog _logger = LogManager.GetLogger(typeof(BioCatchExceptionAspect));

        public override void OnException(MethodExecutionArgs args)
        {
            var exception = args.Exception;

            _logger.Warn(exception);

            // Defaults are chosen from the return type of the method.
            var methodInfo = args.Method as System.Reflection.MethodInfo;
            var sender = methodInfo != null && methodInfo.ReturnType != typeof(void) ? methodInfo.ReturnType : typeof(object);

            // Methods returning BioErrorCode return err_driver_read instead of a plain default.
            if (sender == typeof(RALNONO.Common.Collective.Enums.BioEnums.BioErrorCode))
            {
                args.ReturnValue = RALNONO.Common.Collective.Enums.BioEnums.BioErrorCode.err_driver_read;
            }
            else
            {
                args.ReturnValue = GetDefault(sender);
            }

            // Return makes PostSharp end the method normally with ReturnValue, so callers never
            // see the exception.
            args.FlowBehavior = FlowBehavior.Return;
        }

        /// <summary>
        /// Instance-scoped, so each target instance gets its own clone of the aspect.
        /// </summary>
        public object CreateInstance(AdviceArgs adviceArgs)
        {
            return MemberwiseClone();
        }

        public void RuntimeInitializeInstance()
        {
        }

        private object GetDefault(Type type)
        {
            if (type.IsByRef)
                return null;

            return type.IsValueType ? Activator.CreateInstance(type) : null;
        }
    }
}
