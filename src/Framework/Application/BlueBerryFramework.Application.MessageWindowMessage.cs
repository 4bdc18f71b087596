/*
 * Holds one window message's identifier, window handle, two parameters and result.
 */
using System;

namespace Brimeto.TELMELIX.Framework.Application
{
	public class MessageWindowMessage
	{
		public int Msg;

		public IntPtr HWnd;

		public IntPtr WParam;

		public IntPtr LParam;

		public IntPtr Result;
	}
}
