/*
 * A PostSharp method-boundary aspect that records the target method's name and declaring type in
 * its fields; it overrides no advice that runs when the method is called.
 */
using RALNONO.Common.Collective.Objects;
using log4net;
using PostSharp.Aspects;
using System;
using System.Collections.Concurrent;
using System.Reflection;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.CustomTypes;
using RALNONO.Common.CustomTypes.Enums;

namespace RALNONO.Common.Aspects
{
    public class AuditAspect : OnMethodBoundaryAspect
    {
        private Type _className;

        private string _methodName;

        /// <summary>
        /// PostSharp calls this once for each target method during the build, so the two fields
        /// describe that method.
        /// </summary>
        public override void CompileTimeInitialize(MethodBase method, AspectInfo aspectInfo)
        {
            _methodName = method.Name;
            _className = method.DeclaringType;

            // Parameter 0 is read only when the method has parameters; otherwise it is null.
            var parameterInfo = method.GetParameters().Length > 0 ? method.GetParameters()[0] : null;
        }
    }
}
