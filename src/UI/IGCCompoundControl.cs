namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// A UIControl type used for grouping together multiple UI controls.
    /// </summary>
    public interface IGCCompoundControl : IGCUIControl
    {
        /// <summary>
        /// Determines whether the compound control should be refreshed when the width changes or
        /// the caller requests.
        /// The default value is true.
        /// However, when the UI logic decides to turn it off, then:
        /// 1. If the default initial width is NOT 320, then the UI logic must explicitly
        /// set the width to 320, or else its width will be 0 by default.
        /// 2. If the UI logic turns refreshing off and then on for any reason after adding all the controls, 
        /// then it should call ForceRefresh() as well.
        /// </summary>
        bool ShouldRefreshWhenWidthChangeOrCallerRequest
        {
            // Defaults to true. When turned off, a width other than 320 must be set explicitly or
            // the width stays 0; turning it back on after the controls are added needs a
            // ForceRefresh call as well.
            get;
            // Turning this off and then on again does not relayout the controls already added;
            // call ForceRefresh afterwards.
            set;
        }

        /// <summary>
        /// Forcefully refreshes the compound control, ignoring the value of ShouldRefreshWhenWidthChangeOrCallerRequest.
        /// </summary>
        void ForceRefresh();

        /// <summary>
        /// Determines whether the divider should be displayed.
        /// </summary>
        bool ShouldShowDivider { get; set; }

        /// <summary>
        /// Determines whether the compound control includes the indicated control.
        /// </summary>
        /// <param name="control">The control being tested for inclusion.</param>
        bool ContainsControl(IGCUIControl control);

        /// <summary>
        /// Adds the indicated control to the left side.
        /// </summary>
        /// <param name="control">The control being added.</param>
        void AddLeftControl(IGCUIControl control);

        /// <summary>
        /// Sets the indicated control to the right side.
        /// </summary>
        /// <param name="control">The control being added.</param>
        void AddRightControl(IGCUIControl control);

        /// <summary>
        /// Sets the indicated control to the bottom side.
        /// </summary>
        /// <param name="control">The control being added.</param>
        void AddBottomControl(IGCUIControl control);

        /// <summary>
        /// Removes the indicated control.
        /// </summary>
        /// <param name="control">The control being removed.</param>
        void RemoveControl(IGCUIControl control);

        /// <summary>
        /// Removes all known controls.
        /// </summary>
        void RemoveAllControls();
    }
}
