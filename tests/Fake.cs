/*
 * Builds interface test doubles on the remoting RealProxy. Of wraps a handler in a proxy and hands
 * back its transparent proxy, so each interface call arrives at Invoke. Invoke sends event
 * accessors to the event table, answers GetHashCode and Equals itself, and passes every other call
 * to the handler. Raise and Subscribers recover the proxy from the fake through
 * RemotingServices.GetRealProxy to reach that table.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace Brimeto.TELMELIX.Tests
{
    /// <summary>
    /// A small fake of a host interface: every call goes to one handler (method name, arguments);
    /// a null answer becomes the default value of the return type, and what the handler puts into
    /// the arguments array comes back as the out arguments. Events are kept: add_X/remove_X store
    /// the handlers, <see cref="Raise"/> calls them.
    /// </summary>
    internal sealed class Fake<T> : RealProxy where T : class
    {
        private readonly Func<string, object[], object> m_handler;
        /// <summary>
        /// Keyed by event name without the accessor prefix; each value is the combined delegate of
        /// the current subscribers.
        /// </summary>
        private readonly Dictionary<string, Delegate> m_events = new Dictionary<string, Delegate>();

        private Fake(Func<string, object[], object> handler)
            : base(typeof(T))
        {
            m_handler = handler;
        }

        public static T Of(Func<string, object[], object> handler)
        {
            return (T)new Fake<T>(handler).GetTransparentProxy();
        }

        public static void Raise(T fake, string eventName, params object[] args)
        {
            Fake<T> proxy = (Fake<T>)RemotingServices.GetRealProxy(fake);
            Delegate handlers;
            // An entry can be present but null once its last handler has been removed, so both
            // checks are needed before invoking.
            if (proxy.m_events.TryGetValue(eventName, out handlers) && handlers != null)
                handlers.DynamicInvoke(args);
        }

        public static int Subscribers(T fake, string eventName)
        {
            Fake<T> proxy = (Fake<T>)RemotingServices.GetRealProxy(fake);
            Delegate handlers;
            // Gives 0 both for an event never subscribed and for one whose handlers have all been
            // removed.
            return proxy.m_events.TryGetValue(eventName, out handlers) && handlers != null ? handlers.GetInvocationList().Length : 0;
        }

        public override IMessage Invoke(IMessage msg)
        {
            IMethodCallMessage call = (IMethodCallMessage)msg;
            MethodInfo method = (MethodInfo)call.MethodBase;
            object result;
            if (method.Name.StartsWith("add_") || method.Name.StartsWith("remove_"))
            {
                // "add_Changed" and "remove_Changed" both map to the key "Changed".
                string name = method.Name.Substring(method.Name.IndexOf('_') + 1);
                Delegate current;
                // A missing key leaves current null; Delegate.Combine(null, d) gives d, so the
                // first subscription needs no special case.
                m_events.TryGetValue(name, out current);
                m_events[name] = method.Name.StartsWith("add_")
                    ? Delegate.Combine(current, (Delegate)call.Args[0])
                    : Delegate.Remove(current, (Delegate)call.Args[0]);
                result = null;
            }
            else if (method.Name == "GetHashCode")
                result = 0;
            else if (method.Name == "Equals")
                result = ReferenceEquals(GetTransparentProxy(), call.Args[0]);
            else
                result = m_handler(method.Name, call.Args);
            // A handler that answers null for a bool or int method yields false or 0; void and
            // reference return types keep null.
            if (result == null && method.ReturnType.IsValueType && method.ReturnType != typeof(void))
                result = Activator.CreateInstance(method.ReturnType);
            // Passing call.Args back as the out arguments lets a handler fill an out parameter by
            // writing into its arguments array.
            return new ReturnMessage(result, call.Args, call.ArgCount, call.LogicalCallContext, call);
        }
    }
}
