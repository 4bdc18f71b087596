namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Interface of GPS soft panel.
    /// </summary>
    public interface IGCGpsBrimetoSoftPanelControl : IGCUIControl
    {
        /// <summary>
        /// Sets the soft panel image.
        /// </summary>
        /// <param name="image">The image.</param>
        /// <param name="cursorPos">The cursor pos.</param>
        void SetSoftPanelImage(char[] image, uint cursorPos);

        /// <summary>
        /// Occurs when soft panel key pressed.
        /// </summary>
        event SoftPanelKeyPressedEvent SoftPanelKeyPressed;
    }
}
