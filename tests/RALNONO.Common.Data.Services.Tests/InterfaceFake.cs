using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace RALNONO.Common.Data.Services.Tests
{
    /// <summary>
    /// A stand-in for an interface (a repository, a factory, a web service) in place of the
    /// database and the other services: each call goes to the answer given for its member name;
    /// Dispose does nothing; any other call throws, naming the member.
    /// </summary>
    internal class InterfaceFake<T> : RealProxy where T : class
    {
        private readonly Dictionary<string, Func<object[], object>> _answers = new Dictionary<string, Func<object[], object>>();

        public InterfaceFake()
            : base(typeof(T))
        {
        }

        public T Object => (T)GetTransparentProxy();

        /// <summary>Answers the calls of a member (a property's getter is get_Name).</summary>
        public InterfaceFake<T> On(string member, Func<object[], object> answer)
        {
            _answers[member] = answer;
            return this;
        }

        /// <summary>Answers Query(filter, includes) from the rows given, as the database would hold them.</summary>
        public InterfaceFake<T> OnQuery<TEntity>(Func<IEnumerable<TEntity>> rows)
        {
            return On("Query", args => rows().Where(((Expression<Func<TEntity, bool>>)args[0]).Compile()).ToList());
        }

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            Func<object[], object> answer;
            if (_answers.TryGetValue(call.MethodName, out answer))
            {
                return new ReturnMessage(answer(call.Args), null, 0, call.LogicalCallContext, call);
            }

            if (call.MethodName == "Dispose")
            {
                return new ReturnMessage(null, null, 0, call.LogicalCallContext, call);
            }

            return new ReturnMessage(new NotSupportedException(typeof(T).Name + "." + call.MethodName), call);
        }
    }

    /// <summary>Thrown by a fake's answer to end a run at the point that a test looks at.</summary>
    [Serializable]
    internal class EndOfTheRun : Exception
    {
    }
}
