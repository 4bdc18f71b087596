using System;
using System.Drawing;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Interface of Fxl Code List Editor
    /// </summary>
    public interface IGCFxlCodeListEditControl : IGCUIControl
    {
        /// <summary>
        /// Removes all fxlcodes.
        /// </summary>
        void RemoveAllFxlCodes();

        /// <summary>
        /// Refreshes the buttons.
        /// </summary>
        void RefreshButtons();

        /// <summary>
        /// Adds the fxl code to the bottom of the edit list.
        /// </summary>
        /// <param name="code">The code.</param>
        void AddFxlCode(string code);

        /// <summary>
        /// Gets or sets the selected code.
        /// </summary>
        /// <value>The selected code text.</value>
        NLSmartString SelectedCode { get; set; }

        /// <summary>
        /// Gets the code filtert combo box.
        /// </summary>
        IGCComboBoxControl GetCodeFiltertComboBox();

        /// <summary>
        /// Gets the code list button.
        /// </summary>
        IGCBitmapButtonControl GetCodeListButton();

        /// <summary>
        /// Event of clicking the fxl button.
        /// </summary>
        event Action<IGCBitmapButtonControl> ClickFxlButton;

        /// <summary>
        /// Occurs when [drop fxl button].
        /// </summary>
        event Action<IGCBitmapButtonControl, Point> DropFxlButton;

        /// <summary>
        /// Occurs when [drag fxl button].
        /// </summary>
        event Action<IGCBitmapButtonControl, Point> DragFxlButton;
    }
}
