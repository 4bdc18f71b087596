using System;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Testing.API;
namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// This interface is to define a common behavior for all Forms
    /// </summary>
    public interface IGCForm : IGCUIControl, ITestDialog, ITestTranslatableForm 
    {
        /// <summary>
        /// System.Windows.Forms.Form
        /// </summary>
        System.Windows.Forms.Form WinForm{get;}
        /// <summary>
        /// Title of the Form
        /// </summary>
        new string Text { get; set; } 
        /// <summary>
        /// Force to show the keyboard
        /// </summary>
        bool ForceKeyboardDisplay{get;set;}
        /// <summary>
        /// InvokeRefreshNeededForForceKeyboardDisplay
        /// </summary>
        bool InvokeRefreshNeededForForceKeyboardDisplay{get;set;}
        /// <summary>
        /// Brings the dialog to the foreground
        /// </summary>
        void BringToForeground();

        /// <summary>
        /// Shows the dialog.
        /// </summary>
        void Show();

        /// <summary>
        /// Sets the key down actions.
        /// </summary>
        System.Windows.Forms.KeyEventHandler KeyDownActions{set;get;}

        /// <summary>
        /// Gets as background.
        /// </summary>
        NLSmartBitmap GetAsBackground();

        /// <summary>
        /// Occurs when [on cancel popup].
        /// </summary>
        event System.EventHandler OnCancelPopup; 
    }
}
