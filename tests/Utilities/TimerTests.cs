/*
 * Checks that GlobalTimers runs tick handlers added for UI_TIMER until they are removed, and that
 * it returns false for both add and remove on MAP_PAINT_TIMER.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Brimeto.TELMELIX.Framework.Utilities;
using Xunit;

namespace Brimeto.TELMELIX.Tests.Utilities
{
    public class TimerTests
    {
        /// <summary>
        /// Pumps Windows messages with DoEvents every 10 ms, so handlers driven through the message
        /// loop can run on this thread, until done returns true or the given milliseconds pass. A
        /// timeout returns without failing.
        /// </summary>
        private static void PumpUntil(Func<bool> done, int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        [Fact]
        public void GlobalUiTimer_TicksAddedHandlers_UntilRemoved()
        {
            int ticks = 0;
            EventHandler handler = (s, e) => ticks++;

            Assert.True(GlobalTimers.Instance.AddTickHandler(TimerType.UI_TIMER, handler));
            PumpUntil(() => ticks >= 1, 5000);
            Assert.True(GlobalTimers.Instance.RemoveTickHandler(TimerType.UI_TIMER, handler));
            Assert.True(ticks >= 1);

            int after = ticks;
            // 1.3 seconds of pumping with the handler removed must leave the count unchanged.
            PumpUntil(() => false, 1300);
            Assert.Equal(after, ticks);
        }

        [Fact]
        public void GlobalTimers_RefuseTypesThatHaveNoTimer()
        {
            EventHandler handler = (s, e) => { };

            Assert.False(GlobalTimers.Instance.AddTickHandler(TimerType.MAP_PAINT_TIMER, handler));
            Assert.False(GlobalTimers.Instance.RemoveTickHandler(TimerType.MAP_PAINT_TIMER, handler));
        }
    }
}
