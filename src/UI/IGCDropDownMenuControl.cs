using System.Drawing;

using Brimeto.Notelib;
using Brimeto.TELMELIX.Testing.API;

namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Interface of drop down menu control.
    /// </summary>
    public interface IGCDropDownMenuControl : IGCComboBoxControl
    {
        /// <summary>
        /// Gets or sets the position of the text display.
        /// </summary>
        /// <value>The text display position.</value>
        TextDisplayPositionType TextDisplayPositionType { get; set; }

        /// <summary>
        /// Gets or sets the current selected value text.
        /// </summary>
        /// <value>The current selected value text.</value>
        NLSmartString ValueText { get; set; }

        /// <summary>
        /// Gets or sets the color of the back.
        /// </summary>
        /// <value>The color of the back.</value>
        Color BackColor { get; set; }
    }
}
