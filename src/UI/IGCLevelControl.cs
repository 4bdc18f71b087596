using Brimeto.TELMELIX.Testing.API;
namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Interface of Level Control.
    /// </summary>
    public interface IGCLevelControl : IGCUIControl
    {
        /// <summary>
        /// Gets the trunnion control.
        /// </summary>
        IGCStaticTextControl GetTrunnionControl();

        /// <summary>
        /// Gets the sighting control.
        /// </summary>
        IGCStaticTextControl GetSightingControl();

        /// <summary>
        /// Gets the trunnion label control.
        /// </summary>
        IGCStaticTextControl GetTrunnionLabelControl();

        /// <summary>
        /// Gets the sighting label control.
        /// </summary>
        IGCStaticTextControl GetSightingLabelControl();

        /// <summary>
        /// Gets the compensator status label control.
        /// </summary>
        IGCStaticTextControl GetCompensatorStatusLabelControl();

        /// <summary>
        /// Gets the compensator status control.
        /// </summary>
        IGCRadioButtonGroupControl GetCompensatorStatusControl();

        /// <summary>
        /// Gets the laser plummet control.
        /// </summary>
        IGCComboBoxControl GetLaserPlummetControl();

        /// <summary>
        /// Sets the tilt data.
        /// </summary>
        /// <param name="trunnion">The trunnion.</param>
        /// <param name="sighting">The sighting.</param>
        void SetTiltData(double trunnion, double sighting);

        /// <summary>
        /// Gets the sighting.
        /// </summary>
        double Sighting { get;}

        /// <summary>
        /// Gets the trunnion.
        /// </summary>
        double Trunnion { get;}
    }
}
