namespace Brimeto.TELMELIX.Framework.Utilities
{
    /// <summary>
    /// Compares the requested version against the current one; Unknown means system information was
    /// unavailable.
    /// </summary>
    public enum VersionCompare
    {
        Higher = 0,      // requested version is higher than current version
        Same = 1,      // requested version is same as current version
        Lower = 2,      // requested version is lower than current version
        Unknown = 3        // unknown system info
    }

    /// <summary>
    /// Summary description for Framework Timers.
    /// </summary>
    public enum TimerType
    {
        // could be based off the screen in some CE platform
        UI_TIMER = 0,
        /// <summary>
        /// Explicit values fix each timer id; keep them unique.
        /// </summary>
        STOCKPILE_SCAN_TIMER = 1,
        WORKFLOW_AUTO_ACCEPT_TIMER = 2,
        TAKING_PICTURE_TIMER = 3,
        GPS_TIMER = 4,
        GPS_OMNISTAR_STATUS_UPDATE_TIMER = 5,
        GPS_SOFTPANEL_UPDATE_TIMER = 6,
        EMULATED_CONNECTION_VARIANCE_TIMER = 7,
        TS_UPDATE_TS_STATUS_MODE_TIMER = 8,
        NETWORK_MEASUREMENT_RESTORE_COLUMN_BRUSH_TIMER = 9,
        MAIN_TIMER = 10,
        MAP_PAINT_TIMER = 11,
        SAT_VIEWER_TIMER = 12,
        LIGHT_BAR_TIMER = 13,
        TAP_AND_HOLD_TIMER = 14,
        /// <summary>
        /// No explicit value, so it takes 15 from the 14 before it, which fits between
        /// TAP_AND_HOLD_TIMER and 16.
        /// </summary>
        APPLICATION_START_TIMER,     // used to start some main operation after the application is done with initialization
        STATUS_BAR_GPS_TIMER = 16,
        STATUS_BAR_TS_TIMER = 17,
        STATUS_BAR_NO_CONNECTION_TIMER = 18,
        SCROLLING_TOP_BAR_TIMER = 19,
        SPECIAL_KEY_TIMER = 20,
        PROGRESS_BAR_MARQUEE_TIMER = 21,
        PROGRESS_BAR_TIMER = 22,
        UPDATE_BATTERY_STATUS_TIMER = 23,
        
        // For internal testing (not to be used in production code)
        TEST_CLIENT_TIMER,
        /// <summary>
        /// The entries below follow TEST_CLIENT_TIMER, which takes 24 after 23, so these are 25, 26
        /// and 27.
        /// </summary>
        POINT_MANAGER_TIMER,
        PINCH_TO_ZOOM_TIMER,
        EMULATED_CONNECTION_TRACKINGMODE_TIMER
    }
}
