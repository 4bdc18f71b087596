/*
 * Defines the stakeout settings as static parameters, each bound to a settings store, a group
 * name, a default and a formatter, along with the enums and display wrapper that give meaning to
 * several integer settings. Shared-across-sites values go through AllSiteSettings, per-site values
 * through SiteSettings, and surface offsets through WOSettings under Measure, while two parameters
 * have no store at all. The constructor registers every parameter with the base args, then
 * declares typed data entries for values that are not parameters, such as elevations and the
 * alignment, and seeds one of them. Because the parameters are static, every instance shares the
 * same parameter objects.
 */
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Framework.Converter;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Resources;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    public class StakeoutSettingArgs : BaseWorkflowArgs
    {
        /// <summary>
        /// Both stores use the group name Stakeout, the same text as STAKEOUT_SETTINGS_GROUP, so
        /// which store a parameter is bound to decides where its key lives.
        /// </summary>
        private static ArgSettings allSiteSettings = new ArgSettings(new ISettings[] { AllSiteSettings.Instance }, "Stakeout");
        private static ArgSettings siteSettings = new ArgSettings(new ISettings[] { SiteSettings.Instance }, "Stakeout");

        public static IntParam HasBeenShown = new IntParam("hasbeenshown", allSiteSettings, 0);

        /// <summary>
        /// Explicit values 0 to 2 pin the integer behind each member, independent of declaration
        /// order.
        /// </summary>
        public enum StakeMarkingTypes
        {
            /// <summary>
            /// The elevation at the stake is a design point on the ground surface. (usually provides higher precision)
            /// </summary>
            GroundSurface = 0,
            /// <summary>
            /// The elevation on the ground surface is determined by measuring to the Top-Of-Stake. (used when there is a stake in the hole, but possibly bent over and not reaching to the ground)
            /// </summary>
            TopOfStake = 1,
            /// <summary>
            /// The elevation on the ground surface is determined by measuring to a point at any desired position and elevation. (used to compute and display a height value at the end of a hand-held pole)
            /// </summary>
            MeasuredPoint = 2
        }

        /// <summary>
        /// Defaults here are tolerance 0.025, working stake length 3 and cut/fill interval 1.0, all
        /// formatted as horizontal distances and held in the all-site store.
        /// </summary>
        public static DoubleParam HorizontalTolerance = new DoubleParam("HTol", allSiteSettings,
                                                                       0.025,
                                                                       Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_HORIZONTAL_DISTANCE));
        /// <summary>
        /// Unlike its neighbours this parameter is built without an explicit default, so its
        /// starting value comes from the IntParam overload that takes only a key, store and
        /// formatter.
        /// </summary>
        public static IntParam StakePlacement = new IntParam("StakeMarkingMethod", allSiteSettings,
                                                                    Formatters.Instance.GetIntFormatter(IntFormatTypes.IFT_SIMPLE));
        public static DoubleParam WorkingStakeLength = new DoubleParam("WorkingStakeLength",
            allSiteSettings, 3, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_HORIZONTAL_DISTANCE));
        public static DoubleParam CutFillInterval = new DoubleParam("CutFillInterval",
            allSiteSettings, 1.0, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_HORIZONTAL_DISTANCE));
        /// <summary>
        /// Bottom and top stake heights both default to 0.5 and share the all-site store, separated
        /// only by their keys Bottom_Stake_height and Top_Stake_height.
        /// </summary>
        public static DoubleParam BottomOfStake = new DoubleParam("Bottom_Stake_height", allSiteSettings,
                                                                    0.5, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_HORIZONTAL_DISTANCE));
        public static DoubleParam TopOfStake = new DoubleParam("Top_Stake_height", allSiteSettings,
                                                                    0.5, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_HORIZONTAL_DISTANCE));

        /// <summary>
        /// LINE_ELEV, LINE_START_STATION, LINE_HOFFSET, LINE_IS_LEFT, LINE_VOFFSET, LINE_IS_BELOW,
        /// LINE_GENERATE_TANGENTS, SHOW_STAKE_MARKING_INDEX and LINE_FIXED_INTERVAL equal the keys
        /// of parameters below; apart from STAKEOUT_SETTINGS_GROUP, the rest name the typed data
        /// entries the constructor declares with AddDataType.
        /// </summary>
        public const string LINE_ELEV = "KeyedInElevationForLine";
        public const string LINE_START_STATION = "LineStartStation";
        public const string LINE_HOFFSET = "LineHOffset";
        public const string LINE_IS_LEFT = "IsLeft";
        public const string LINE_VOFFSET = "LineVOffset";
        public const string LINE_IS_BELOW = "IsBelow";
        public const string LINE_GENERATE_TANGENTS = "LineGenerateTangents";
        public const string EXCLUDE_IGNORE_ELE = "Exclude_Ignore_Elevation";
        public const string LINE_IS_2d = "Line_is_2D";
        public const string TOP_OF_STAKE_ELEV = "Top_Of_Stake_Elevation";
        public const string TOP_OF_STAKE_CURRENT_POLE_ELEVATION = "Top_Of_Stake_Current_Pole_Elevation";
        public const string TOP_OF_GROUND_ELEVATION = "Top_Of_Stake_Ground_Elevation";
        public const string MEASURE_MODE = "MeasureMode";
        public const string STAKEOUT_SETTINGS_GROUP = "Stakeout";
        public const string SHOW_STAKE_MARKING_INDEX = "ShowStakeMarkingIndex";
        public const string LINE_FIXED_INTERVAL = "LineFixedInterval";
        public const string SHOWMESSAGE_ONCREATE_MUSTBE2D = "ShowMessageOnCreate_MustBe2d";
		public const string ALIGNMENT = "Alignment";

        /// <summary>
        /// From here the parameters use the per-site store; the top-of-stake pole height defaults
        /// to 0 and is formatted as a vertical distance.
        /// </summary>
        public static DoubleParam TopOfStakePoleHt = new DoubleParam("TopOfStakePoleHt", siteSettings,
                                                          0, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_VERTICAL_DISTANCE));
        /// <summary>
        /// Default 0 matches StakeLineElevations.Line3D, which is also the first entry of
        /// stakeLineElevationMethods.
        /// </summary>
        public static IntParam StakeLineElevation = new IntParam("StakeLineElevMethod", siteSettings,
                                                                       0, Formatters.Instance.GetIntFormatter(IntFormatTypes.IFT_SIMPLE));

        public static DoubleParam UserEnteredLineElev = new DoubleParam("KeyedInElevationForLine", siteSettings,
                                                                             0, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_VERTICAL_DISTANCE));
        public static DoubleParam LineStartStation = new DoubleParam("LineStartStation", siteSettings,
                                                                                      0, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_SIGNED_DISTANCE));
        /// <summary>
        /// LineStartStation uses the signed distance formatter, whereas the horizontal and vertical
        /// offsets use plain distance formatters and sit beside the boolean flags LineIsLeft and
        /// LineIsBelow, both defaulting to false.
        /// </summary>
        public static DoubleParam LineHOffset = new DoubleParam("LineHOffset", siteSettings,
                                                                0, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_HORIZONTAL_DISTANCE));
        public static BoolParam LineIsLeft = new BoolParam("IsLeft", siteSettings, false);

        public static DoubleParam LineVOffset = new DoubleParam("LineVOffset", siteSettings,
                                                                0, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_VERTICAL_DISTANCE));
        public static BoolParam LineIsBelow = new BoolParam("IsBelow", siteSettings, false);

        public static IntParam LineGenerateTangents = new IntParam("LineGenerateTangents", siteSettings,
                                                                        Formatters.Instance.GetIntFormatter(IntFormatTypes.IFT_SIMPLE));

        /// <summary>
        /// Station interval defaults to 10.0; the advance method below defaults to
        /// AutoAdvanceMethod.forward, cast to its integer 1 because the parameter holds an int.
        /// </summary>
        public static DoubleParam StationInterval = new DoubleParam("StationInterval", siteSettings,
                                                                                            10.0, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_HORIZONTAL_DISTANCE));

        public static IntParam StationAdvanceMethod = new IntParam("StationAdvanceMethod", siteSettings,
                                                                        (int)AutoAdvanceMethod.forward, Formatters.Instance.GetIntFormatter(IntFormatTypes.IFT_SIMPLE));

        /// <summary>
        /// Built with a null store, as is LineIsFixedInterval, so unlike its neighbours it is bound
        /// to no ArgSettings group; its default is 0.
        /// </summary>
        public static IntParam ShowStakeMarkingDiagramIndex = new IntParam("ShowStakeMarkingIndex", null, 0);

        /// <summary>
        /// Default 0 corresponds to TangentPointType.HorizontalOnly, the first member of an enum
        /// whose values are implicitly 0 to 3.
        /// </summary>
        public static IntParam TangentPointMethod = new IntParam("TangentPointMethod", siteSettings,
            0, Formatters.Instance.GetIntFormatter(IntFormatTypes.IFT_SIMPLE));

        /// <summary>
        /// Protected rather than private, so derived classes can bind further parameters to the
        /// Measure group of WOSettings; the surface offset borrows the double formatter exposed by
        /// MeasurementSettingBaseArgs.
        /// </summary>
        protected static ArgSettings measureSettings = new ArgSettings(new ISettings[] { WOSettings.Instance }, "Measure");
        public static DoubleParam SurfaceOffset = new DoubleParam("OffsetFromBaseLine", measureSettings, 0, MeasurementSettingBaseArgs.m_dbleFormatter);
        public static IntParam SurfaceOffsetType = new IntParam("SurfaceOffsetType", measureSettings, 0);

        /// <summary>
        /// Defaults to true and, like ShowStakeMarkingDiagramIndex, has no backing store.
        /// </summary>
        public static BoolParam LineIsFixedInterval = new BoolParam("LineFixedInterval",
            null, true, Formatters.Instance.GetBooleanFormatter(BoolFormatTypes.BFT_SIMPLE));

        public enum TangentPointType
        {
            /// <summary>
            /// Horizontal only is to compute only horizontal tangent points as you do when staking out a line of travel
            /// </summary>
            HorizontalOnly,
            /// <summary>
            /// Vertical only is to compute only vertical tangent points
            /// </summary>
            VerticalOnly,
            /// <summary>
            /// Horizontal and vertical is to compute both horizontal and vertical tangent points such as for curb and gutter
            /// </summary>
            HorizontalAndVertical,
            /// <summary>
            /// None is for staking a surface without computing tangent points, and without showing the stake marking diagram.  This is used as a general purpose stakeout method.
            /// </summary>
            None
        }



        /// <summary>
        /// Line3D is pinned to 0 and the rest follow as 1 to 4; stakeLineElevationMethods lists
        /// them in the same order, so an index into that array equals the member's integer, for
        /// example index 3 holds EnteredElevation.
        /// </summary>
        public enum StakeLineElevations
        {
            Line3D = 0,
            DesignSurfaceAtLine,
            DesignSurfaceAtOffset,
            EnteredElevation,
            IgnoreElevation
        }

        /// <summary>
        /// Pairs a StakeLineElevations value with its localized display name for the
        /// NLEnumFormatWrapper base.
        /// </summary>
        public class StakeLineElevationMethod : NLEnumFormatWrapper<StakeLineElevations>
        {
            public StakeLineElevationMethod(StakeLineElevations value) : base(value)
            {
            }

            /// <summary>
            /// Any integer cast to the enum that is not one of its five members falls to the
            /// default branch and gets the not-applicable string rather than an exception.
            /// </summary>
            protected override NLSmartString GetName(StakeLineElevations value)
            {
                switch (value)
                {
                    case StakeLineElevations.Line3D:
                        return SCS900Strings.Value_StakeLineElevMethod_Line3d;
                    case StakeLineElevations.DesignSurfaceAtLine:
                        return SCS900Strings.Value_StakeLineElevMethod_LineDsgn;
                    case StakeLineElevations.DesignSurfaceAtOffset:
                        return SCS900Strings.Value_StakeLineElevMethod_OffsetDsg;
                    case StakeLineElevations.EnteredElevation:
                        return SCS900Strings.Value_StakeLineElevMethod_UserElev;
                    case StakeLineElevations.IgnoreElevation:
                        return SCS900Strings.Value_StakeLineElevMethod_Ignore;
                    default:
                        return SCS900Strings.Value_N_A;
                }
            }
        }

        public static StakeLineElevationMethod[] stakeLineElevationMethods = new StakeLineElevationMethod[]
        {
            new StakeLineElevationMethod(StakeLineElevations.Line3D),
            new StakeLineElevationMethod(StakeLineElevations.DesignSurfaceAtLine),
            new StakeLineElevationMethod(StakeLineElevations.DesignSurfaceAtOffset),
            new StakeLineElevationMethod(StakeLineElevations.EnteredElevation),
            new StakeLineElevationMethod(StakeLineElevations.IgnoreElevation)
        };

        /// <summary>
        /// Explicit values tie each member to the integer StationAdvanceMethod holds; forward, its
        /// default, is 1.
        /// </summary>
        public enum AutoAdvanceMethod
        {
            none = 0,
            forward = 1,
            previous = 2
        }

        public StakeoutSettingArgs()
        {
            AddParam(HasBeenShown);
            AddParam(HorizontalTolerance);
            AddParam(StakePlacement);
            AddParam(WorkingStakeLength);
            AddParam(CutFillInterval);
            AddParam(BottomOfStake);
            AddParam(TopOfStake);
            AddParam(TopOfStakePoleHt);
            AddParam(StakeLineElevation);
            AddParam(UserEnteredLineElev);
            AddParam(LineStartStation);
            AddParam(LineHOffset);
            AddParam(LineVOffset);
            AddParam(LineGenerateTangents);
            AddParam(StationInterval);
            AddParam(StationAdvanceMethod);
            AddParam(LineIsLeft);
            AddParam(LineIsBelow);
            AddParam(SurfaceOffset);
            AddParam(SurfaceOffsetType);
            AddParam(ShowStakeMarkingDiagramIndex);
            AddParam(LineIsFixedInterval);
            AddParam(TangentPointMethod);
            // AddDataType declares a key together with its expected type; of these keys only
            // SHOWMESSAGE_ONCREATE_MUSTBE2D is given a value in this constructor.
            AddDataType(EXCLUDE_IGNORE_ELE, typeof(bool));
            AddDataType(LINE_IS_2d, typeof(bool));
            AddDataType(TOP_OF_STAKE_ELEV, typeof(double));
            AddDataType(TOP_OF_STAKE_CURRENT_POLE_ELEVATION, typeof(double));
            AddDataType(TOP_OF_GROUND_ELEVATION, typeof(double));
            AddDataType(MEASURE_MODE, typeof(int));
            AddDataType(SHOWMESSAGE_ONCREATE_MUSTBE2D, typeof(bool));
            // ALIGNMENT is the only entry typed as a class, IGCAlignment, rather than a bool,
            // double or int.
            AddDataType(ALIGNMENT, typeof(IGCAlignment));
            // SetData runs after the matching AddDataType, so the key already has its bool type
            // when false is stored.
            SetData(SHOWMESSAGE_ONCREATE_MUSTBE2D, false);
        }
    }
}
