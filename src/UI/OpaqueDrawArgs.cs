/*
 * Event data holding a graphics target, a source bitmap, its destination rectangle and an alpha
 * byte from 0 to 255, stored in public fields.
 */
using System;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.UI
{
	public class OpaqueDrawArgs : EventArgs
	{
		public System.Drawing.Graphics g;

		public NLSmartBitmap source;

		public int X;

		public int Y;

		public int width;

		public int height;

		public byte alpha;

		public OpaqueDrawArgs(System.Drawing.Graphics g, NLSmartBitmap source, int X, int Y, int width, int height, byte alpha)
		{
			this.g = g;
			this.source = source;
			this.X = X;
			this.Y = Y;
			this.width = width;
			this.height = height;
			this.alpha = alpha;
		}
	}
}
