/*
 * Maps a feature type to its display name. It returns a string from Resources.SCS900Strings for
 * some measure, select and stake-out types, and NLSmartString.Empty for every other listed type.
 * Values missing from the switch also fall through to Empty, so the return value alone cannot tell
 * an unnamed feature from an unrecognized one.
 */
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.FeatureSet
{
    public static class FeatureIDToName
    {
        /// <summary>
        /// The lookup keeps no state, and each case returns at once, so no value can match twice
        /// and the order of the cases does not change any result.
        /// </summary>
        public static NLSmartString FeatureName(FEATURE_TYPE type)
        {
            switch (type)
            {
                case FEATURE_TYPE.MEA_POINT: return Resources.SCS900Strings.Report_MeasurePoint;
                case FEATURE_TYPE.MEA_NEW_LINE: return Resources.SCS900Strings.Menu_Measuring_NewLine;
                case FEATURE_TYPE.MEA_EXISTING_LINE: return Resources.SCS900Strings.Menu_Measuring_ExistingLine;
                case FEATURE_TYPE.MEA_CONTROL_POINT: return Resources.SCS900Strings.Task_MeasureControlPt;
                case FEATURE_TYPE.MEA_FXL_NO_MAP_POINT: return Resources.SCS900Strings.Report_MeasureFXLPoint;
                // MEA_FXL_NO_MAP_LINE reuses the general Report_MeasureLine string, while its
                // point counterpart above has a string of its own.
                case FEATURE_TYPE.MEA_FXL_NO_MAP_LINE: return Resources.SCS900Strings.Report_MeasureLine;

                case FEATURE_TYPE.SELECT_STAKEOUT_OBJECT:
                    return Resources.SCS900Strings.Workflow_SelectObjectFromDB;
                // SELECT_NAVIGATE_OBJECT and SELECT_UTILITY_RUN are the only select types that
                // yield Empty.
                case FEATURE_TYPE.SELECT_NAVIGATE_OBJECT:
                    return NLSmartString.Empty;
                case FEATURE_TYPE.SELECT_POINT: return Resources.SCS900Strings.Report_SelectPoint;
                case FEATURE_TYPE.SELECT_REFERENCE_LINE: return Resources.SCS900Strings.Report_SelectReferenceLine;
                case FEATURE_TYPE.SELECT_ROAD_JOB: return Resources.SCS900Strings.Report_SelectRoadJob;
                case FEATURE_TYPE.SELECT_UTILITY_RUN: return NLSmartString.Empty;
                case FEATURE_TYPE.SELECT_CHECK_OBJECT: return Resources.SCS900Strings.Title_SelectCheckObj;

                case FEATURE_TYPE.STAKEOUT_POINT: return Resources.SCS900Strings.Title_StakeoutPoint;
                // These five labels share one return, so CHECK_MANHOLE_BOX, for example, gives the
                // same Empty result as a value the switch does not list.
                case FEATURE_TYPE.NAVIGATE_POINT:
                case FEATURE_TYPE.STAKEOUT_PLANE: 
                case FEATURE_TYPE.CHECK_MANHOLE_CONCENTRIC:
                case FEATURE_TYPE.CHECK_MANHOLE_ECCENTRIC:
				case FEATURE_TYPE.CHECK_MANHOLE_BOX:
                    return NLSmartString.Empty;

                case FEATURE_TYPE.STAKEOUT_LINE: return Resources.SCS900Strings.Title_StakeoutLine;
                case FEATURE_TYPE.NAVIGATE_LINE: 
                    return NLSmartString.Empty;

                // Slope and catch stake-outs use separate strings for a point source and a line
                // source, while the change-elevation and road stake-out types below have none.
                case FEATURE_TYPE.STAKEOUT_SLOPE_POINT: return Resources.SCS900Strings.Report_StakeSlopeFromPoint;
                case FEATURE_TYPE.STAKEOUT_SLOPE_LINE: return Resources.SCS900Strings.Report_StakeSlopeFromLine;
                case FEATURE_TYPE.STAKEOUT_CATCH_POINT: return Resources.SCS900Strings.Report_StakeCatchFromPoint;
                case FEATURE_TYPE.STAKEOUT_SURFACE: return Resources.SCS900Strings.Title_StakeoutSurface;
                case FEATURE_TYPE.STAKEOUT_CATCH_LINE: return Resources.SCS900Strings.Report_StakeCatchFromLine;
                case FEATURE_TYPE.STAKEOUT_CHANGE_ELEVATION: return NLSmartString.Empty;
                case FEATURE_TYPE.STAKEOUT_ROAD_SURFACE: return NLSmartString.Empty;
                case FEATURE_TYPE.STAKEOUT_ROAD_FEATURE: return NLSmartString.Empty;

                case FEATURE_TYPE.NAVIAGTE_ROAD: 
                    return NLSmartString.Empty;

                case FEATURE_TYPE.STAKEOUT_ROAD_CATCHPOINT: return NLSmartString.Empty;

                // All sixteen COGO types return Empty, so no COGO action gets a name from this
                // method.
                case FEATURE_TYPE.COGO_POINT_CREATION_INTIAL: return NLSmartString.Empty;
                case FEATURE_TYPE.COGO_RADIUS_POINT: return NLSmartString.Empty;
                case FEATURE_TYPE.COGO_OFFSET_POINTS_FROM_LINE: return NLSmartString.Empty;
                case FEATURE_TYPE.COGO_LINE_STATION_AND_OFFSET: return NLSmartString.Empty;
                case FEATURE_TYPE.COGO_MIDPOINT_OF_LINEARC: return NLSmartString.Empty;
                case FEATURE_TYPE.COGO_SUBDIVIDE_LINEARC: return NLSmartString.Empty;
                case FEATURE_TYPE.COGO_LINE_INTERSECTION: return NLSmartString.Empty;
                case FEATURE_TYPE.COGO_DEFLECTION_FROM_LINEARC: return NLSmartString.Empty;
                case FEATURE_TYPE.COGO_DELETE_POINTS: return NLSmartString.Empty;
                case FEATURE_TYPE.COGO_CREATE_ARC: return NLSmartString.Empty;
                case FEATURE_TYPE.COGO_CREATE_CIRCLE: return NLSmartString.Empty;
                case FEATURE_TYPE.COGO_CREATE_LINE: return NLSmartString.Empty;
                case FEATURE_TYPE.COGO_POINT_IN_DIRECTION: return NLSmartString.Empty;
                case FEATURE_TYPE.COGO_KEY_IN_COORDINATE: return NLSmartString.Empty;
                case FEATURE_TYPE.COGO_END_POINTS_OF_LINEARC: return NLSmartString.Empty;
                case FEATURE_TYPE.COGO_FREE_POINT_PICK: return NLSmartString.Empty;

                // Application start, work-order change and the start entries for road,
                // point-or-line and check return Empty, as do CHECK_POINT and CHECK_LINE.
                case FEATURE_TYPE.APPLICATION_START: return NLSmartString.Empty;
                case FEATURE_TYPE.DUAL_CATCHPOINT_STAKEOUT: return NLSmartString.Empty;
                case FEATURE_TYPE.BATTERRAIL_CATCHPOINT_STAKEOUT: return NLSmartString.Empty;
                case FEATURE_TYPE.CHANGE_WORKORDER: return NLSmartString.Empty;

                case FEATURE_TYPE.STAKEOUT_ROAD_START: return NLSmartString.Empty;
                case FEATURE_TYPE.STAKEOUT_POINT_OR_LINE_START: return NLSmartString.Empty;

                case FEATURE_TYPE.CHECK_POINT_OR_LINE_START: return NLSmartString.Empty;
                case FEATURE_TYPE.CHECK_POINT: return NLSmartString.Empty;
                case FEATURE_TYPE.CHECK_LINE: return NLSmartString.Empty;
            }

            // Any FEATURE_TYPE value that no case names ends here, including integers cast to the
            // enum outside its declared members, and gets Empty.
            return NLSmartString.Empty;
        }
    }
}
