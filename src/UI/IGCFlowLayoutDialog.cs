using Brimeto.TELMELIX.Testing.API;
using System;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Interface of flow layout dialog.
    /// </summary>
    public interface IGCFlowLayoutDialog : IGCDialog
    {
        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        /// <value>The title.</value>
        NLSmartString TitleText { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [tab view is enabled].
        /// </summary>
        /// <value><c>true</c> if [tab view enabled]; otherwise, <c>false</c>.</value>
        bool TabViewEnabled { get; set; }

        /// <summary>
        /// Adds a control specified.
        /// </summary>
        /// <param name="control">The control.</param>
        void AddControl(IGCUIControl control);

        /// <summary>
        /// Removes a control specified.
        /// </summary>
        /// <param name="control">The control.</param>
        void RemoveControl(IGCUIControl control);

        /// <summary>
        /// Sets the text of the cancel button.
        /// </summary>
        /// <param name="text">The text.</param>
        void SetCancelButtonText(NLSmartString text);

        /// <summary>
        /// Sets the text of the ok button.
        /// </summary>
        /// <param name="text">The text.</param>
        void SetOkButtonText(NLSmartString text);

        /// <summary>
        /// Sets the text of the back button.
        /// </summary>
        /// <param name="text">The text.</param>
        void SetBackButtonText(NLSmartString text);

        /// <summary>
        /// Enables the cancel button if bEnabled is true, else the button is disabled.
        /// </summary>
        /// <param name="bEnabled">if set to <c>true</c> [b enabled].</param>
        void EnableCancleButton(bool bEnabled);

        /// <summary>
        /// Enables the ok button if bEnabled is true, else the button is disabled.
        /// </summary>
        /// <param name="bEnabled">if set to <c>true</c> [b enabled].</param>
        void EnableOKButton(bool bEnabled);

        /// <summary>
        /// Moves the back button to the end of button panel if bMove is true, else not move.
        /// </summary>
        /// <param name="bMove">if set to <c>true</c> [b move].</param>
        void MoveBackButton(bool bMove);

        /// <summary>
        /// Shows the back button if bShowed is true.
        /// </summary>
        /// <param name="bShowed">if set to <c>true</c> [b showed].</param>
        void ShowBackButton(bool bShowed);

        /// <summary>
        /// Shows the cancel button if bShow is true.
        /// </summary>
        /// <param name="bShow">if set to <c>true</c> [b show].</param>
        void ShowCancelButton(bool bShow);

        /// <summary>
        /// Shows the ok button if bShow is true.
        /// </summary>
        /// <param name="bShow">if set to <c>true</c> [b show].</param>
        void ShowOkButton(bool bShow);

        /// <summary>
        /// Adds the status item.
        /// </summary>
        /// <param name="statusItem">The status item.</param>
        void AddStatusItem(IGCStatusBarItem statusItem);

        /// <summary>
        /// Scrolls the vertical scrll bar to the bottom.
        /// </summary>
        void ScrollToBottom();

        /// <summary>
        /// Scrolls to control.
        /// </summary>
        /// <param name="control">The control.</param>
        void ScrollToControl(System.Windows.Forms.Control control);

        /// <summary>
        /// Gets the status item.
        /// </summary>
        /// <param name="itemType">Type of the item.</param>
        IGCStatusBarItem GetStatusItem(Type itemType);

        /// <summary>
        /// Occurs when [on cancel].
        /// </summary>
        event EventHandler OnCancel;

        /// <summary>
        /// Occurs when [on ok].
        /// </summary>
        event EventHandler OnOK;

        /// <summary>
        /// Occurs when [on back].
        /// </summary>
        event EventHandler OnBack;

        /// <summary>
        /// Occurs when after dialog loaded.
        /// </summary>
        event EventHandler OnDialogLoaded;

        /// <summary>
        /// Refresh the Control UI.
        /// </summary>
        /// <param name="bKeepVScrollValue">if set to <c>true</c> the vertical scroll value is kept.</param>
        /// <param name="treatAsFirstRefreshDisplayForKeyboard">return True if this is the first
        /// time RefreshDisplay is called between ClearAll and end of RefreshDisplay.
        /// Set false as a work around for Task. Should not be false by default.</param>
        void RefreshDisplay( bool bKeepVScrollValue, bool treatAsFirstRefreshDisplayForKeyboard);
    }
}
