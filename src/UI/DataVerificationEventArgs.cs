/*
 * Carries the result of a data verification and any key event behind it. Success starts as true,
 * and handlers may set it to false.
 */
using System;
using System.Windows.Forms;

namespace Brimeto.TELMELIX.UI
{
	/// <summary>
	/// Event args for the after data verification event.
	/// </summary>
	public class DataVerificationEventArgs : EventArgs
	{
		public KeyEventArgs KeyEvent { get { return m_eKeyEvent; } }
		public bool IsSucceeded { get { return m_bSucceeded; } set { m_bSucceeded = value; } }

		public DataVerificationEventArgs()
		{
			// KeyEvent is null when the parameterless constructor is used.
			m_eKeyEvent = null;
            IsSucceeded = true;
		}

		public DataVerificationEventArgs(KeyEventArgs eKeyEvent)
		{
			m_eKeyEvent = eKeyEvent;
            IsSucceeded = true;
        }

		private readonly KeyEventArgs m_eKeyEvent;
		private bool m_bSucceeded;
	}
}
