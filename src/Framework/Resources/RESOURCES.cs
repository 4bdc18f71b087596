/*
 * Holds the fixed names under which settings sections and keys are persisted, each value equal to
 * its member's name. Because names in a class are unique, no two members share a value. Changing a
 * value changes the name a setting is stored under, so values already stored under the old name
 * would no longer be found under the new one.
 */
namespace Brimeto.TELMELIX.Framework.Resources
{
    /// <summary>
    /// Persisted names (settings sections and keys): fixed culture-invariant strings, each the member's own name.
    /// </summary>
    public static class RESOURCES
    {
        /// <summary>
        /// These are const, so each value is copied into calling code at compile time; code built
        /// from other assemblies keeps the old text until it is rebuilt.
        /// </summary>
        public const string DESIRED_ELEVATION_PARAM = "DESIRED_ELEVATION_PARAM";
        public const string DESIRED_OFFSET_PARAM = "DESIRED_OFFSET_PARAM";
        public const string DESIRED_SLOPE_PARAM = "DESIRED_SLOPE_PARAM";
        public const string DESIRED_STATION_PARAM = "DESIRED_STATION_PARAM";
        public const string DESIRED_VOFFSET_PARAM = "DESIRED_VOFFSET_PARAM";
        public const string DIRECTION_PARAM = "DIRECTION_PARAM";
        public const string ELEVATION_ENTERED_PARAM = "ELEVATION_ENTERED_PARAM";
        public const string FEATURE_GUIDELINE_OFFSET = "FEATURE_GUIDELINE_OFFSET";
        public const string OFFSET_DIR = "OFFSET_DIR";
        public const string ROAD_ARGS = "ROAD_ARGS";
        public const string ROAD_DEFAULT_POINTINPUT = "ROAD_DEFAULT_POINTINPUT";
        public const string ROAD_DISCOVERY_OBJECT_OP = "ROAD_DISCOVERY_OBJECT_OP";
        public const string ROAD_FEATURE_FIXED_INTERVAL_OPTION = "ROAD_FEATURE_FIXED_INTERVAL_OPTION";
        public const string ROAD_FEATURE_OFFSET_MISSING = "ROAD_FEATURE_OFFSET_MISSING";
        public const string ROAD_LAST_ALIGNMENT_NAME = "ROAD_LAST_ALIGNMENT_NAME";
        public const string ROAD_MEASURED_OFFSET = "ROAD_MEASURED_OFFSET";
        public const string ROAD_OUTERSEGMENT_TIE_OPTION = "ROAD_OUTERSEGMENT_TIE_OPTION";
        public const string ROAD_RESET_FIND_OPTION = "ROAD_RESET_FIND_OPTION";
        public const string ROAD_SELECTION_FROM_HOME = "ROAD_SELECTION_FROM_HOME";
        public const string ROAD_UPDATE_CUSTOM_SLOPE = "ROAD_UPDATE_CUSTOM_SLOPE";
        /// <summary>
        /// The two SEGMENT_VOFFSET names differ only in their TYPE part, so the full text must be
        /// used when looking either one up.
        /// </summary>
        public const string SEGMENT_VOFFSET_PARAM = "SEGMENT_VOFFSET_PARAM";
        public const string SEGMENT_VOFFSET_TYPE_PARAM = "SEGMENT_VOFFSET_TYPE_PARAM";
        public const string SHOW_OFFSET = "SHOW_OFFSET";
        public const string SLOPE_ELEV_OPTION_PARAM = "SLOPE_ELEV_OPTION_PARAM";
        public const string STAKE_WITH = "STAKE_WITH";
        public const string SUBGRADE_PARAM = "SUBGRADE_PARAM";
    }
}
