using System;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Interface of editable text control.
    /// </summary>
    public interface IGCEditableTextControl : IGCEditableValueControl
    {
        /// <summary>
        /// Gets or sets the value text.
        /// </summary>
        /// <value>The value text.</value>
        NLSmartString ValueText { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [read only] is enable.
        /// </summary>
        /// <value><c>true</c> if [read only]; otherwise, <c>false</c>.</value>
        bool ReadOnly { get; set; }

        /// <summary>
        /// Determines whether word wrap is enabled or not.
        /// </summary>
        bool WordWrap { get; set; }

        /// <summary>
        /// Checks whether there is a numeric value stored in the editbox.
        /// </summary>
        /// <value><c>true</c> if [is numeric]; otherwise, <c>false</c>.</value>
        bool IsNumeric { get; }

        /// <summary>
        /// Adds the bitmap button.
        /// </summary>
        /// <param name="bitmapButton">The bitmap button.</param>
        void AddBitmapButton(IGCBitmapButtonControl bitmapButton);

        /// <summary>
        /// Adds the footer text.
        /// </summary>
        /// <param name="noteText">The footer text control.</param>
        void AddFooterText(IGCStaticTextControl noteText);

        /// <summary>
        /// Helper function to set the height of the text box.
        /// </summary>
        /// <param name="nHeight">The height.</param>
        void SetHeightNum(int nHeight);

        /// <summary>
        /// Occurs when control got text focus.
        /// </summary>
        event EventHandler GetTextFocus;

        /// <summary>
        /// Occurs when control lost text focus.
        /// </summary>
        event EventHandler LostTextFocus;
    }
}
