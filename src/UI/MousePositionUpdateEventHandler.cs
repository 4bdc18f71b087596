using System;

using Brimeto.TELMELIX.Framework.Position;

namespace Brimeto.TELMELIX.UI
{
	/// <summary>
	/// This delegate represents the signature of an event when the mouse position cursor changes.
	/// </summary>
    public delegate void MousePositionUpdateEventHandler(Object sender, MousePositionUpdateEventArgs args);
}
