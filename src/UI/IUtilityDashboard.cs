using System;
using Brimeto.TELMELIX.Testing.API;

namespace Brimeto.TELMELIX.UI
{
	/// <summary>
    /// This Interface defines stop light bar for the T300
	/// </summary>
    public interface IUtilityDashboard :  IGCUIControl, IDisposable, ITestableElement, IToolbar,IDataItemCutFillChangeListner, ILightbar
    {
        /// <summary>
        /// Sets the lightbar to display the percentage of completion, instead of CutFill
        /// Also sets the color of all the LEDS to yellow, and Hides the needle.
        /// </summary>
        string PercentComplete
        {
            // Write only: setting a value switches the lightbar to the percent display; there is
            // no getter to read it back.
            set;
        }
    }
}
