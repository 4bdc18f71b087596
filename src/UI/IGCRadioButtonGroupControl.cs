using System;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Interface of Raido Button Group layout control.
    /// </summary>
    public interface IGCRadioButtonGroupControl : IGCUIControl
    {
        /// <summary>
        /// Gets or sets the selected item.
        /// </summary>
        INLFormattableSmartString SelectedItem { get; set; }

        /// <summary>
        /// Gets or sets the index of the selected item.
        /// </summary>
        /// <value>The index of the selected.</value>
        int SelectedIndex { get; set; }

        /// <summary>
        /// Add a Radio Button
        /// </summary>
        /// <param name="item">The item text of the radio button.</param>
        /// <returns>The index of the added radio button.</returns>
        int AddRadioButton(INLFormattableSmartString item);

        /// <summary>
        /// Attaches the controls.
        /// </summary>
        /// <param name="radioButtonIndex">Index of the radio button.</param>
        /// <param name="controls">The controls.</param>
        void AttachControls(int radioButtonIndex, IGCUIControl[] controls);

        /// <summary>
        /// Enables or disables a radiobutton.
        /// </summary>
        /// <param name="iIndex">The Index.</param>
        /// <param name="enabled">if set to <c>true</c> than the control is enabled, else the control is disabled.</param>
        void EnableRadioButton(int iIndex, bool enabled);

        /// <summary>
        /// Occurs when [item click].
        /// </summary>
        event ItemClickHandler ItemClick;
    }
}
