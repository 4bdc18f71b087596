using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace Brimeto.TELMELIX.Tests.UI
{
    /// <summary>
    /// A small fake of a host UI interface: properties keep what is set, events keep their
    /// handlers (raised with <see cref="Raise"/>), every other member does nothing.
    /// </summary>
    internal class InterfaceFake<T> : RealProxy where T : class
    {
        public readonly Dictionary<string, object> Values = new Dictionary<string, object>();
        private readonly Dictionary<string, Delegate> m_handlers = new Dictionary<string, Delegate>();

        public InterfaceFake() : base(typeof(T)) { }

        public T Object { get { return (T)GetTransparentProxy(); } }

        public void Raise(string eventName, params object[] args)
        {
            Delegate d;
            if (m_handlers.TryGetValue(eventName, out d) && d != null)
                d.DynamicInvoke(args);
        }

        public override IMessage Invoke(IMessage msg)
        {
            IMethodCallMessage call = (IMethodCallMessage)msg;
            MethodInfo method = (MethodInfo)call.MethodBase;
            string name = method.Name;
            object result = null;
            Delegate d;
            if (name.StartsWith("set_"))
                Values[name.Substring(4)] = call.InArgs[0];
            else if (name.StartsWith("get_") && Values.TryGetValue(name.Substring(4), out result))
            {
            }
            else if (name.StartsWith("add_"))
            {
                m_handlers.TryGetValue(name.Substring(4), out d);
                m_handlers[name.Substring(4)] = Delegate.Combine(d, (Delegate)call.InArgs[0]);
            }
            else if (name.StartsWith("remove_"))
            {
                m_handlers.TryGetValue(name.Substring(7), out d);
                m_handlers[name.Substring(7)] = Delegate.Remove(d, (Delegate)call.InArgs[0]);
            }
            else if (method.ReturnType.IsValueType && method.ReturnType != typeof(void))
                result = Activator.CreateInstance(method.ReturnType);
            return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
        }
    }
}
