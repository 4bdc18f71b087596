/*
 * Event arguments carrying two pointer-sized values, set once in the constructor and readable
 * through WParam and LParam.
 */
using System;

namespace Brimeto.TELMELIX.Framework.Messaging
{
	public class EventNotifierArgs : EventArgs
	{
		private IntPtr m_wParam;
		private IntPtr m_lParam;

		public IntPtr WParam { get { return m_wParam; } }
		public IntPtr LParam { get { return m_lParam; } }

		public EventNotifierArgs(IntPtr wParam, IntPtr lParam) 
		{ 
			m_wParam = wParam;
			m_lParam = lParam;
		}
	}
}
