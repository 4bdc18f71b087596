using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace Brimeto.TELMELIX.Tests.Map
{
    /// <summary>
    /// A fake of a large host interface: the calls named in the test are answered by their
    /// handlers (which may fill the out arguments), every other call returns the default value.
    /// </summary>
    internal class InterfaceFake<T> : RealProxy where T : class
    {
        private readonly Dictionary<string, Func<object[], object>> m_handlers = new Dictionary<string, Func<object[], object>>();

        public InterfaceFake() : base(typeof(T))
        {
        }

        public InterfaceFake<T> On(string methodName, Func<object[], object> handler)
        {
            m_handlers[methodName] = handler;
            return this;
        }

        public T Object
        {
            get { return (T)GetTransparentProxy(); }
        }

        public override IMessage Invoke(IMessage msg)
        {
            IMethodCallMessage call = (IMethodCallMessage)msg;
            object[] args = call.Args;
            object result = null;
            Func<object[], object> handler;
            if (m_handlers.TryGetValue(call.MethodName, out handler))
                result = handler(args);

            Type returnType = ((System.Reflection.MethodInfo)call.MethodBase).ReturnType;
            if (result == null && returnType.IsValueType && returnType != typeof(void))
                result = Activator.CreateInstance(returnType);
            return new ReturnMessage(result, args, args.Length, call.LogicalCallContext, call);
        }
    }
}
