namespace Brimeto.TELMELIX.Framework.Utilities
{
    using System;

    /// <summary>
    /// Provides information about he status of BrimetoAssistant
    /// </summary>
    public class BrimetoAssistant
    {
        /// <summary>
        /// Triggered when the running state of BrimetoAssitant changed
        /// </summary>
        public static event Action BrimetoAssistantRunningChanged;

        private static bool _isRunning = false;

        /// <summary>
        /// Gets the current running state of the BrimetoAssistant
        /// </summary>
        public static bool IsRunning
        {
            get
            {
                return _isRunning;
            }

            private set
            {
                // The event fires only on a real change, so setting the same value twice notifies
                // just once.
                if (_isRunning != value)
                {
                    _isRunning = value;
                    // The event is null when there are no subscribers.
                    if (BrimetoAssistantRunningChanged != null)
                    {
                        BrimetoAssistantRunningChanged();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the running state of BrimetoAssistant
        /// </summary>
        /// <returns>true if BrimetoAssistant is running</returns>
        public static bool UpdateRunningState()
        {
            // This returns the stored state only. Because the setter is private, the value can
            // change only from inside this class.
            return IsRunning;
        }
    }
}
