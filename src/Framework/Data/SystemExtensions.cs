/*
 * Packs and unpacks 32-bit ARGB colours held in plain ints, and sets up named colours with that
 * packing in a static constructor. It also defines small mutable tuple types with a factory, event
 * args for one flag, a wrapper that routes delegates through a UI control, and a list that skips
 * items it already holds. Only the colour fields depend on other code here, namely the packing
 * method.
 */
using System;
using System.Collections.Generic;

namespace Brimeto.TELMELIX.Framework.Data
{
    public class ColorHelper
    {
        public static int Color(int r, int g, int b)
        {
            return Color(r, g, b, 255);
        }

        /// <summary>
        /// Alpha goes in bits 24–31, red in 16–23, green in 8–15 and blue in 0–7, so each component
        /// is expected in 0–255. For example, Color(255, 190, 3) gives 0xFFFFBE03, which is
        /// negative as an int because alpha 255 sets the sign bit.
        /// </summary>
        public static int Color(int r, int g, int b, int a)
        {
            return ((a << 24) | (r << 16) | (g << 8) | (b));
        }
        public static int Red(int color)
        {
            // The mask keeps only one byte, so sign extension from a negative packed value cannot
            // leak in.
            return (int)((color >> 16) & 0xff);
        }
        public static int Green(int color)
        {
            return (int)((color >> 8) & 0xff);
        }
        public static int Blue(int color)
        {
            return (int)((color) & 0xff);
        }
        public static int Alpha(int color)
        {
            // Right shift of an int is arithmetic, so 0xFFFFBE03 >> 24 yields -1. The 0xFF mask
            // turns that back into 255.
            return (int)((color >> 24) & 0xFF);
        }
        public static float RedF(int color)
        {
            // Scales the byte to 0.0–1.0, so 255 gives 1.0 and 128 gives about 0.502.
            return Red(color) / 255F;
        }
        public static float GreenF(int color)
        {
            return Green(color) / 255F;
        }
        public static float BlueF(int color)
        {
            return Blue(color) / 255F;
        }
        public static float AlphaF(int color)
        {
            return Alpha(color) / 255F;
        }
        /// <summary>
        /// These fields are public and writable, so a reassignment changes the colour for every
        /// later reader.
        /// </summary>
        public static int RedColor;
        public static int DarkRedColor;
        public static int GreenColor;
        public static int DarkGreenColor;
        public static int BlueColor;
        public static int WhiteColor;
        public static int BlackColor;
        public static int TransparentColor;
        public static int BrimetoGrey;
        public static int BrimetoGreyTrans;
        public static int LightGrey;
        public static int BrimetoOrange;
        /// <summary>
        /// Runs once before ColorHelper is first used, so the fields are filled before any read.
        /// Colours without an explicit alpha are opaque (255), and the translucent grey uses alpha
        /// 221.
        /// </summary>
        static ColorHelper()
        {
            RedColor = Color(255, 0, 0);
            DarkRedColor = Color(128, 0, 0);
            GreenColor = Color(0, 255, 0);
            DarkGreenColor = Color(0, 128, 0);
            BlueColor = Color(0, 0, 255);
            WhiteColor = Color(255, 255, 255);
            BlackColor = Color(0, 0, 0);
            TransparentColor = Color(0, 0, 0, 0);
            BrimetoGrey = Color(167, 169, 172);
            BrimetoGreyTrans = Color(167, 169, 172, 221);
            LightGrey = Color(211, 211, 211);
            BrimetoOrange = Color(255, 190, 3);
        }
    }
}
namespace Brimeto.TELMELIX.Framework.Data
{
    using System;
    using System.Collections.Generic;

    public class Tuple<T1>
    {
        public Tuple(T1 item1)
        {
            this.Item1 = item1;
        }

        public T1 Item1 { get; set; }
    }

    /// <summary>
    /// Each larger tuple derives from the smaller one, so a Tuple&lt;T1, T2, T3&gt; can be passed
    /// where a Tuple&lt;T1&gt; is expected.
    /// </summary>
    public class Tuple<T1, T2> : Tuple<T1>
    {
        public Tuple(T1 item1, T2 item2) : base(item1)
        {
            this.Item2 = item2;
        }

        public T2 Item2 { get; set; }
    }

    public class Tuple<T1, T2, T3> : Tuple<T1, T2>
    {
        public Tuple(T1 item1, T2 item2, T3 item3) : base(item1, item2)
        {
            this.Item3 = item3;
        }

        public T3 Item3 { get; set; }
    }

    /// <summary>
    /// The Create overloads let the compiler infer the type arguments from the items.
    /// </summary>
    public static class Tuple
    {
        public static Tuple<T1> Create<T1>(T1 item1)
        {
            return new Tuple<T1>(item1);
        }

        public static Tuple<T1, T2> Create<T1, T2>(T1 item1, T2 item2)
        {
            return new Tuple<T1, T2>(item1, item2);
        }

        public static Tuple<T1, T2, T3> Create<T1, T2, T3>(T1 item1, T2 item2, T3 item3)
        {
            return new Tuple<T1, T2, T3>(item1, item2, item3);
        }
    }
}

/// <summary>
/// Event arguments carrying a single boolean value.
/// </summary>
internal class BooleanEventArgs : System.EventArgs
{
    /// <summary>
    /// Set only in the constructor, so the value cannot change after the event is raised.
    /// </summary>
    private readonly bool m_value;

    public bool Value
    {
        get { return m_value; }
    }

    public BooleanEventArgs(bool value)
    {
        m_value = value;
    }
}

namespace Brimeto.TELMELIX.Framework.Workflow
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Brimeto.TELMELIX.UI;

    /// <summary>
    /// Provides a UI safe invoker.
    /// </summary>
    public class UISafeInvoker : ISafeInvoker
    {
        private IGCUIControl m_control;

        /// <summary>
        /// <para>
        /// Determines whether the invoking of this control needs to go through the message
        /// queue on the GUI thread.
        /// </para>
        /// </summary>
        /// <returns>
        /// <para>
        /// bool - true if the calling thread is different from the thread that the
        /// GUI control was created on and so therefore you will need to use invoke
        /// to access the GUI safely.
        /// </para>
        /// </returns>
        public bool InvokeRequired
        {
            get { return m_control.InvokeRequired; }
        }
        public UISafeInvoker(IGCUIControl control)
        {
            m_control = control;
        }
        /// <summary>
        /// Off the control's thread, the handler goes through the control's Invoke. On that thread
        /// it is called directly with a null sender and null event args.
        /// </summary>
        public void Invoke(EventHandler handler)
        {
            if (m_control.InvokeRequired) 
            {
                m_control.Invoke(handler);
                return;
            }
            handler(null, null);
        }

        /// <summary>
        /// This overload always goes through the control's Invoke without checking InvokeRequired,
        /// and it returns what that call returns.
        /// </summary>
        public object Invoke(Delegate method, params object[] args)
        {
            return m_control.Invoke(method, args);
        }

        /// <summary>
        /// Always queues through the control, whatever the calling thread.
        /// </summary>
        public void BeginInvoke(EventHandler handler)
        {
            m_control.BeginInvoke(handler);
        }
    }
}
namespace Brimeto.TELMELIX.Framework.Workflow
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Provides unique list.
    /// </summary>
    public class UniqueList<T> : List<T>
    {
        /// <summary>
        /// Contains uses the default equality comparer and scans the list, so each add costs time
        /// proportional to the count.
        /// </summary>
        public void Add(T item)
        {
            if (this.Contains(item)) return;
            base.Add(item);
        }
        public void AddRange(IEnumerable<T> collection)
        {
            foreach (T item in collection)
            {
                // Going through this Add also drops duplicates inside the supplied collection, not
                // only those already in the list.
                this.Add(item);
            }
        }
    }
}
