using Brimeto.TELMELIX.Framework.Position;

namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// This delegate defines a soft panel key pressed event.
    /// </summary>
	public delegate void SoftPanelKeyPressedEvent(object sender, SoftPanelButtonPressedArgs args);
}
