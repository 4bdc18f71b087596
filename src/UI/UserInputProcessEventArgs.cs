/*
 * Event data through which handlers of user input report two flags: whether processing is needed
 * and whether it succeeded.
 */
using System;

namespace Brimeto.TELMELIX.UI
{
    public class UserInputProcessEventArgs : EventArgs
    {
        bool m_bProcessRequired;
        bool m_bProcessSucceeded;

        public bool ProcessRequired
        {
            set
            {
                m_bProcessRequired = value;
            }
            get
            {
                return m_bProcessRequired;
            }
        }

        public bool ProcessSucceeded
        {
            set
            {
                m_bProcessSucceeded = value;
            }
            get
            {
                return m_bProcessSucceeded;
            }
        }

        /// <summary>
        /// The defaults mean no processing is required and nothing failed, so a handler that leaves
        /// both flags untouched reports no work and no failure.
        /// </summary>
        public UserInputProcessEventArgs()
        {
            m_bProcessRequired = false;
            m_bProcessSucceeded = true;
        }
    }
}
