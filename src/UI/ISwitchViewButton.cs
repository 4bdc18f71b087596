using System;
using System.Windows.Forms;

using Brimeto.Notelib;

using Brimeto.TELMELIX.Testing.API;

namespace Brimeto.TELMELIX.UI
{
	// Summary:
    //     Provides a switchable control.
    public interface ISwitchViewButton : IGCUIControl, IDisposable, ITestableElement , IGCBitmapButtonControl
    {
        /// <summary>
        /// Gets whether or not the current view is the GPS View.
        /// </summary>
        /// <returns>Whether the current view is the GPS View.</returns>
        bool IsFirstView();

        /// <summary>
        /// Manually acitvates the GPS view, but only if already in the TS View.
        /// </summary>
        void SetFirstView();

        /// <summary>
        /// Manually acitvates the TS view, but only if already in the GPS View.
        /// </summary>
        void SetSecondView();

        /// <summary>
        /// Switches the Views if Appropriate Automatically
        /// </summary>
        void SwitchView();
    }
}
