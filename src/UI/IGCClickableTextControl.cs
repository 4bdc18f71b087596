using System;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Interface of click button control.
    /// </summary>
    public interface IGCClickableTextControl : IGCUIControl
    {
        /// <summary>
        /// Gets or sets the heading label text.
        /// </summary>
        /// <value>The heading label text.</value>
        NLSmartString LabelText { get; set; }

        /// <summary>
        /// Gets or sets the value text.
        /// </summary>
        /// <value>The value text.</value>
        NLSmartString ValueText { get; set; }

        /// <summary>
        /// Gets or sets the width size of value control.
        /// </summary>
        /// <value>The width size of value control.</value>
        UIControlWidthType ValueWidthType { get; set; }

        /// <summary>
        /// Occurs when button clicked.
        /// </summary>
        event EventHandler ButtonClicked;
    }
}
