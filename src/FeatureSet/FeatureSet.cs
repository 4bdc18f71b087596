/*
 * Declares the feature contracts and the FEATURE_TYPE numbering. ChangeModeHandler maps a sender
 * and change arguments to an IFeature, FEATURE_TYPE numbers the feature kinds, and two interfaces
 * extend IFeature with alignment data or an offset flag for check points.
 */
namespace Brimeto.TELMELIX.FeatureSet
{
    /// <summary>
    /// Unlike an event handler, this delegate returns a value, so if several handlers are combined
    /// into one delegate, only the last handler's IFeature reaches the caller.
    /// </summary>
    public delegate IFeature ChangeModeHandler(object p0, Brimeto.TELMELIX.Framework.Messaging.IChangeFeatureArgs p1);

    /// <summary>
    /// Values run without gaps from 0 to 57. NONE is 0, which is also what a default or
    /// uninitialized FEATURE_TYPE holds. If these numbers are ever stored or cast from int, add new
    /// members at the end rather than renumbering.
    /// </summary>
    public enum FEATURE_TYPE : int
    {
        NONE = 0,
        POP_STACK_FEATURE = 1,
        MEA_POINT = 2,
        MEA_NEW_LINE = 3,
        MEA_EXISTING_LINE = 4,
        MEA_CONTROL_POINT = 5,
        MEA_FXL_NO_MAP_POINT = 6,
        MEA_FXL_NO_MAP_LINE = 7,
        SELECT_STAKEOUT_OBJECT = 8,
        SELECT_NAVIGATE_OBJECT = 9,
        SELECT_POINT = 10,
        SELECT_REFERENCE_LINE = 11,
        SELECT_ROAD_JOB = 12,
        STAKEOUT_POINT = 13,
        NAVIGATE_POINT = 14,
        STAKEOUT_LINE = 15,
        NAVIGATE_LINE = 16,
        STAKEOUT_SLOPE_POINT = 17,
        STAKEOUT_SLOPE_LINE = 18,
        STAKEOUT_CATCH_POINT = 19,
        STAKEOUT_SURFACE = 20,
        STAKEOUT_CATCH_LINE = 21,
        STAKEOUT_CHANGE_ELEVATION = 22,
        STAKEOUT_ROAD_SURFACE = 23,
        STAKEOUT_ROAD_FEATURE = 24,
        NAVIAGTE_ROAD = 25,
        STAKEOUT_ROAD_CATCHPOINT = 26,
        COGO_POINT_CREATION_INTIAL = 27,
        COGO_RADIUS_POINT = 28,
        COGO_OFFSET_POINTS_FROM_LINE = 29,
        COGO_LINE_STATION_AND_OFFSET = 30,
        COGO_MIDPOINT_OF_LINEARC = 31,
        COGO_SUBDIVIDE_LINEARC = 32,
        COGO_LINE_INTERSECTION = 33,
        COGO_DEFLECTION_FROM_LINEARC = 34,
        COGO_DELETE_POINTS = 35,
        COGO_CREATE_ARC = 36,
        COGO_CREATE_CIRCLE = 37,
        COGO_CREATE_LINE = 38,
        COGO_POINT_IN_DIRECTION = 39,
        COGO_KEY_IN_COORDINATE = 40,
        COGO_END_POINTS_OF_LINEARC = 41,
        COGO_FREE_POINT_PICK = 42,
        APPLICATION_START = 43,
        DUAL_CATCHPOINT_STAKEOUT = 44,
        BATTERRAIL_CATCHPOINT_STAKEOUT = 45,
        CHANGE_WORKORDER = 46,
        STAKEOUT_ROAD_START = 47,
        STAKEOUT_POINT_OR_LINE_START = 48,
        STAKEOUT_PLANE = 49,
        SELECT_CHECK_OBJECT = 50,
        CHECK_POINT_OR_LINE_START = 51,
        CHECK_POINT = 52,
        CHECK_LINE = 53,
        CHECK_MANHOLE_CONCENTRIC = 54,
        CHECK_MANHOLE_ECCENTRIC = 55,
        CHECK_MANHOLE_BOX = 56,
        SELECT_UTILITY_RUN = 57,
    }

    public interface IAlignmentFeature : IFeature
    {
        Brimeto.TELMELIX.Framework.Data.IGCAlignment Alignment { get; }
        double Station { get; }
    }

    /// <summary>
    /// Extends both IFeature and ICheckFeature, so an implementer must satisfy both contracts as
    /// well as HasOffset.
    /// </summary>
    public interface ICheckPointFeature : IFeature, ICheckFeature
    {
        bool HasOffset { get; }
    }
}
