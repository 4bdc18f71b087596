using System.Drawing;

namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Interface of static text control with an icon.
    /// </summary>
    public interface IGCIconTextControl : IGCStaticTextControl
    {
        /// <summary>
        /// Sets the icon.
        /// </summary>
        /// <param name="icon">The icon.</param>
        void SetIcon(Icon icon);
    }
}
