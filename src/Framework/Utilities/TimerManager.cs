/*
 * Returns Windows Forms timers from one static factory method; each call constructs and returns a
 * new Timer.
 */
using System.Windows.Forms;

namespace Brimeto.TELMELIX.Framework.Utilities
{
    public class TimerManager
    {
        #region Static Methods

        public static Timer CreateTimer(TimerType eTimerType)
        {
            Timer newTimer = null;

            newTimer = new Timer();

            return newTimer;
        }
        #endregion
    }
}
