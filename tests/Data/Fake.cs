using System;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace Brimeto.TELMELIX.Tests.Data
{
    /// <summary>
    /// A small fake of a host interface: every call goes to one handler (method name, arguments);
    /// a null answer becomes the default value of the return type.
    /// </summary>
    internal sealed class Fake<T> : RealProxy where T : class
    {
        private readonly Func<string, object[], object> m_handler;

        private Fake(Func<string, object[], object> handler)
            : base(typeof(T))
        {
            m_handler = handler;
        }

        public static T Of(Func<string, object[], object> handler)
        {
            return (T)new Fake<T>(handler).GetTransparentProxy();
        }

        public override IMessage Invoke(IMessage msg)
        {
            IMethodCallMessage call = (IMethodCallMessage)msg;
            MethodInfo method = (MethodInfo)call.MethodBase;
            object result = method.Name == "GetHashCode" ? (object)0 : m_handler(method.Name, call.Args);
            if (result == null && method.ReturnType.IsValueType && method.ReturnType != typeof(void))
                result = Activator.CreateInstance(method.ReturnType);
            return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
        }
    }
}
