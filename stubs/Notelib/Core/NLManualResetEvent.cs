// Stand-in for the outside Brimeto.Notelib library: only the members that src/ calls.
using System.Threading;

namespace Brimeto.Notelib
{
    /// <summary>
    /// A manual-reset event: once set it stays signalled until reset.
    /// </summary>
    public class NLManualResetEvent
    {
        private readonly ManualResetEvent m_event;

        public NLManualResetEvent(bool initialState)
        {
            m_event = new ManualResetEvent(initialState);
        }

        internal WaitHandle Handle
        {
            get { return m_event; }
        }

        public bool Set()
        {
            return m_event.Set();
        }

        public bool Reset()
        {
            return m_event.Reset();
        }

        public bool WaitOne()
        {
            return m_event.WaitOne();
        }

        /// <summary>Waits at most <paramref name="milliseconds"/>; true when signalled.</summary>
        public bool WaitOne(int milliseconds)
        {
            return m_event.WaitOne(milliseconds);
        }
    }

    /// <summary>
    /// Waits on several <see cref="NLManualResetEvent"/>s.
    /// </summary>
    public static class NLEventWaitHandle
    {
        /// <summary>Waits until one of the events is signalled; returns the lowest signalled index.</summary>
        public static int WaitAny(NLManualResetEvent[] events)
        {
            return WaitAny(events, Timeout.Infinite);
        }

        /// <summary>Waits at most <paramref name="milliseconds"/>; returns the lowest signalled index,
        /// or <see cref="WaitHandle.WaitTimeout"/> when the time ran out.</summary>
        public static int WaitAny(NLManualResetEvent[] events, int milliseconds)
        {
            WaitHandle[] handles = new WaitHandle[events.Length];
            for (int i = 0; i < events.Length; i++)
                handles[i] = events[i].Handle;
            return WaitHandle.WaitAny(handles, milliseconds);
        }
    }
}
