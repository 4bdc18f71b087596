using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Map;

namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Interface of the detail mode map drawing operation.
    /// </summary>
    public interface IGCDetailModeDrawOperation : IGCMapGraphicDrawOperations
    {
        /// <summary>
        /// Sets the target location.
        /// </summary>
        NLLocation TargetLocation { set; }

        /// <summary>
        /// Sets the user location.
        /// </summary>
        NLLocation UserLocation { set; }

        /// <summary>
        /// Sets the instrument location.
        /// </summary>
        NLLocation InstLocation { set; }

        /// <summary>
        /// Gets or sets a value indicating whether the detail mode is enabled.
        /// </summary>
        bool Enable { get; set; }

        /// <summary>
        /// Gets a value indicating whether the total station is ready.
        /// </summary>
        bool IsTotalStationReady { get; }

        /// <summary>
        /// Sets the current map frame.
        /// </summary>
        IGCMapFrame CurrentMapFrame { set; }

        /// <summary>
        /// Updates the user angle.
        /// </summary>
        void UpdateUserAngle();

        /// <summary>
        /// Adds a listener for changes of the detail mode visibility.
        /// </summary>
        /// <param name="listener">The listener.</param>
        void AddEnableDetailModeChangeListener(IDetailModeVisibilityChangeListner listener);

        /// <summary>
        /// Removes a listener for changes of the detail mode visibility.
        /// </summary>
        /// <param name="listener">The listener.</param>
        void RemoveEnableDetailModeChangeListener(IDetailModeVisibilityChangeListner listener);
    }
}
