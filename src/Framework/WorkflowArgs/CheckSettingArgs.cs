/*
 * Defines the parameter set for the check workflow: string keys, typed parameters bound to
 * settings stores, and the list of line-elevation choices. The static constructor runs first and
 * builds every parameter once. Tolerance and stake parameters go to an all-site store, and line,
 * station and pole parameters go to a per-site store, both under the "Check" group. Surface-offset
 * parameters go to a WOSettings store under "MeasureSettings". Each instance constructor then
 * registers those same shared static objects with AddParam, so all instances read and write one
 * set of parameters, and it also declares extra typed data slots.
 */
using Brimeto.TELMELIX.Framework.Converter;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Resources;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
	public partial class CheckSettingArgs : BaseWorkflowArgs
	{
		/// <summary>
		/// Keys from LINE_ELEV to LINE_GENERATE_TANGENTS are passed as parameter names in the
		/// static constructor, so renaming one changes the name its parameter is created with.
		/// </summary>
		public const string LINE_ELEV = "KeyedInElevationForLine";

		public const string LINE_START_STATION = "LineStartStation";

		public const string LINE_HOFFSET = "LineHOffset";

		public const string LINE_IS_LEFT = "IsLeft";

		public const string LINE_VOFFSET = "LineVOffset";

		public const string LINE_IS_BELOW = "IsBelow";

		public const string LINE_GENERATE_TANGENTS = "LineGenerateTangents";

		/// <summary>
		/// From here down the values match the string literals given to AddDataType in the instance
		/// constructor, which repeats them instead of using these constants, so a change here must
		/// be made there as well.
		/// </summary>
		public const string EXCLUDE_IGNORE_ELE = "Exclude_Ignore_Elevation";

		public const string LINE_IS_2d = "Line_is_2D";

		public const string TOP_OF_STAKE_ELEV = "Top_Of_Stake_Elevation";

		public const string TOP_OF_STAKE_CURRENT_POLE_ELEVATION = "Top_Of_Stake_Current_Pole_Elevation";

		public const string TOP_OF_GROUND_ELEVATION = "Top_Of_Stake_Ground_Elevation";

		public const string MEASURE_MODE = "MeasureMode";

		/// <summary>
		/// Group name shared by the all-site and per-site ArgSettings.
		/// </summary>
		public const string CHECK_SETTINGS_GROUP = "Check";

		public const string SHOW_CHECK_MARKING_INDEX = "ShowCheckMarkingIndex";

		public const string CHECK_LINE_FIXED_INTERVAL = "CheckLineFixedInterval";

		public const string SHOWMESSAGE_ONCREATE_MUSTBE2D = "ShowMessageOnCreate_MustBe2d";

		/// <summary>
		/// Wraps AllSiteSettings.Instance and backs the tolerance, stake placement, stake length,
		/// cut/fill and stake top/bottom parameters.
		/// </summary>
		private static ArgSettings allSiteSettings;

		/// <summary>
		/// Wraps SiteSettings.Instance and backs the pole height, line elevation, line offset,
		/// station and tangent parameters.
		/// </summary>
		private static ArgSettings siteSettings;

		/// <summary>
		/// These parameters are static and created in the static constructor, so they already exist
		/// before any instance constructor passes them to AddParam.
		/// </summary>
		public static IntParam HasBeenShown;

		public static DoubleParam HorizontalTolerance;

		public static DoubleParam VerticalTolerance;

		public static IntParam StakePlacement;

		public static DoubleParam WorkingStakeLength;

		public static DoubleParam CutFillInterval;

		public static DoubleParam BottomOfStake;

		public static DoubleParam TopOfStake;

		public static DoubleParam TopOfStakePoleHt;

		public static IntParam CheckLineElevation;

		public static DoubleParam UserEnteredLineElev;

		public static DoubleParam LineStartStation;

		public static DoubleParam LineHOffset;

		public static BoolParam LineIsLeft;

		public static DoubleParam LineVOffset;

		public static BoolParam LineIsBelow;

		public static IntParam LineGenerateTangents;

		public static DoubleParam StationInterval;

		public static IntParam StationAdvanceMethod;

		public static IntParam ShowCheckMarkingDiagramIndex;

		public static IntParam TangentPointMethod;

		/// <summary>
		/// Wraps WOSettings.Instance under its own "MeasureSettings" group and backs SurfaceOffset
		/// and SurfaceOffsetType.
		/// </summary>
		protected static ArgSettings measureSettings;

		public static DoubleParam SurfaceOffset;

		public static IntParam SurfaceOffsetType;

		public static BoolParam CheckLineIsFixedInterval;

		/// <summary>
		/// Holds one wrapper per CheckLineElevations value, with the array index equal to the enum
		/// value (0 to 4).
		/// </summary>
		public static CheckLineElevationMethod[] checkLineElevationMethods;

		/// <summary>
		/// StationAdvanceMethod defaults to 1, which equals forward here.
		/// </summary>
		public enum AutoAdvanceMethod : int
		{
			none = 0,
			forward = 1,
			previous = 2
		}

		/// <summary>
		/// TangentPointMethod defaults to 0, which equals HorizontalOnly here.
		/// </summary>
		public enum TangentPointType : int
		{
			HorizontalOnly = 0,
			VerticalOnly = 1,
			HorizontalAndVertical = 2,
			None = 3
		}

		/// <summary>
		/// Members after Line3D are numbered implicitly 1 to 4, and CheckLineElevation's default of
		/// 0 equals Line3D.
		/// </summary>
		public enum CheckLineElevations : int
		{
			Line3D = 0,
			DesignSurfaceAtLine,
			DesignSurfaceAtOffset,
			EnteredElevation,
			IgnoreElevation
		}

		public partial class CheckLineElevationMethod : NLEnumFormatWrapper<CheckLineElevations>
		{
			public CheckLineElevationMethod(CheckLineElevations value) : base(value)
			{
			}

			/// <summary>
			/// Returns the localized label for each of the five members; any other value, such as
			/// (CheckLineElevations)7, falls through to the N/A string.
			/// </summary>
			protected override NLSmartString GetName(CheckLineElevations value)
			{
				switch (value)
				{
				case CheckLineElevations.Line3D:
					return SCS900Strings.Value_StakeLineElevMethod_Line3d;
				case CheckLineElevations.DesignSurfaceAtLine:
					return SCS900Strings.Value_StakeLineElevMethod_LineDsgn;
				case CheckLineElevations.DesignSurfaceAtOffset:
					return SCS900Strings.Value_StakeLineElevMethod_OffsetDsg;
				case CheckLineElevations.EnteredElevation:
					return SCS900Strings.Value_StakeLineElevMethod_UserElev;
				case CheckLineElevations.IgnoreElevation:
					return SCS900Strings.Value_StakeLineElevMethod_Ignore;
				default:
					return SCS900Strings.Value_N_A;
				}
			}
		}

		/// <summary>
		/// AddParam receives the shared static objects, so a value set through one instance is seen
		/// by every other instance.
		/// </summary>
		public CheckSettingArgs()
		{
			AddParam(HasBeenShown);
			AddParam(HorizontalTolerance);
			AddParam(VerticalTolerance);
			AddParam(StakePlacement);
			AddParam(WorkingStakeLength);
			AddParam(CutFillInterval);
			AddParam(BottomOfStake);
			AddParam(TopOfStake);
			AddParam(TopOfStakePoleHt);
			AddParam(CheckLineElevation);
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
			AddParam(ShowCheckMarkingDiagramIndex);
			AddParam(CheckLineIsFixedInterval);
			AddParam(TangentPointMethod);
			AddDataType("Exclude_Ignore_Elevation", typeof(bool));
			AddDataType("Line_is_2D", typeof(bool));
			AddDataType("Top_Of_Stake_Elevation", typeof(double));
			AddDataType("Top_Of_Stake_Current_Pole_Elevation", typeof(double));
			AddDataType("Top_Of_Stake_Ground_Elevation", typeof(double));
			AddDataType("MeasureMode", typeof(int));
			AddDataType("ShowMessageOnCreate_MustBe2d", typeof(bool));
			// Each new instance starts with this flag false, whatever an earlier instance stored.
			SetData("ShowMessageOnCreate_MustBe2d", false);
		}

		static CheckSettingArgs()
		{
			// Each ArgSettings gets its own one-element array, and the variable is reassigned
			// before the next store is built.
			ISettings[] settings = new ISettings[1];
			settings[0] = AllSiteSettings.Instance;
			allSiteSettings = new ArgSettings(settings, CHECK_SETTINGS_GROUP);
			settings = new ISettings[1];
			settings[0] = SiteSettings.Instance;
			siteSettings = new ArgSettings(settings, CHECK_SETTINGS_GROUP);
			HasBeenShown = new IntParam("HasBeenShown", allSiteSettings, 0);
			// Both tolerances default to 0.025, in whatever units the horizontal distance
			// formatter uses.
			HorizontalTolerance = new DoubleParam("HorizontalTolerance", allSiteSettings, 0.025, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_HORIZONTAL_DISTANCE));
			VerticalTolerance = new DoubleParam("VerticalTolerance", allSiteSettings, 0.025, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_HORIZONTAL_DISTANCE));
			// StakePlacement and, further down, LineGenerateTangents use the overload that takes
			// no default value.
			StakePlacement = new IntParam("StakePlacement", allSiteSettings, Formatters.Instance.GetIntFormatter(IntFormatTypes.IFT_SIMPLE));
			WorkingStakeLength = new DoubleParam("WorkingStakeLength", allSiteSettings, 3d, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_HORIZONTAL_DISTANCE));
			CutFillInterval = new DoubleParam("CutFillInterval", allSiteSettings, 1d, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_HORIZONTAL_DISTANCE));
			BottomOfStake = new DoubleParam("BottomOfStake", allSiteSettings, 0.5, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_HORIZONTAL_DISTANCE));
			TopOfStake = new DoubleParam("TopOfStake", allSiteSettings, 0.5, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_HORIZONTAL_DISTANCE));
			// From here on, parameters use the per-site store; elevations and vertical offsets use
			// the vertical distance formatter, and the start station uses the signed formatter so
			// it can show negative values.
			TopOfStakePoleHt = new DoubleParam("TopOfStakePoleHt", siteSettings, 0d, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_VERTICAL_DISTANCE));
			CheckLineElevation = new IntParam("CheckLineElevation", siteSettings, 0, Formatters.Instance.GetIntFormatter(IntFormatTypes.IFT_SIMPLE));
			UserEnteredLineElev = new DoubleParam(LINE_ELEV, siteSettings, 0d, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_VERTICAL_DISTANCE));
			LineStartStation = new DoubleParam(LINE_START_STATION, siteSettings, 0d, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_SIGNED_DISTANCE));
			LineHOffset = new DoubleParam(LINE_HOFFSET, siteSettings, 0d, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_HORIZONTAL_DISTANCE));
			LineIsLeft = new BoolParam(LINE_IS_LEFT, siteSettings, false);
			LineVOffset = new DoubleParam(LINE_VOFFSET, siteSettings, 0d, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_VERTICAL_DISTANCE));
			LineIsBelow = new BoolParam(LINE_IS_BELOW, siteSettings, false);
			LineGenerateTangents = new IntParam(LINE_GENERATE_TANGENTS, siteSettings, Formatters.Instance.GetIntFormatter(IntFormatTypes.IFT_SIMPLE));
			StationInterval = new DoubleParam("StationInterval", siteSettings, 10d, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_HORIZONTAL_DISTANCE));
			StationAdvanceMethod = new IntParam("StationAdvanceMethod", siteSettings, 1, Formatters.Instance.GetIntFormatter(IntFormatTypes.IFT_SIMPLE));
			// ShowCheckMarkingDiagramIndex and CheckLineIsFixedInterval get null instead of an
			// ArgSettings, so neither is tied to any of the three stores built here.
			ShowCheckMarkingDiagramIndex = new IntParam(SHOW_CHECK_MARKING_INDEX, null, 0);
			TangentPointMethod = new IntParam("TangentPointMethod", siteSettings, 0, Formatters.Instance.GetIntFormatter(IntFormatTypes.IFT_SIMPLE));
			settings = new ISettings[1];
			settings[0] = WOSettings.Instance;
			measureSettings = new ArgSettings(settings, "MeasureSettings");
			// The formatter is taken from MeasurementSettingBaseArgs, not from Formatters.Instance
			// as the other parameters' formatters are.
			SurfaceOffset = new DoubleParam("SurfaceOffset", measureSettings, 0d, MeasurementSettingBaseArgs.m_dbleFormatter);
			SurfaceOffsetType = new IntParam("SurfaceOffsetType", measureSettings, 0);
			CheckLineIsFixedInterval = new BoolParam(CHECK_LINE_FIXED_INTERVAL, null, false, Formatters.Instance.GetBooleanFormatter(BoolFormatTypes.BFT_SIMPLE));
			// The order of the array must match the enum values, since index 3 is expected to hold
			// EnteredElevation, and so on.
			CheckLineElevationMethod[] methods = new CheckLineElevationMethod[5];
			methods[0] = new CheckLineElevationMethod(CheckLineElevations.Line3D);
			methods[1] = new CheckLineElevationMethod(CheckLineElevations.DesignSurfaceAtLine);
			methods[2] = new CheckLineElevationMethod(CheckLineElevations.DesignSurfaceAtOffset);
			methods[3] = new CheckLineElevationMethod(CheckLineElevations.EnteredElevation);
			methods[4] = new CheckLineElevationMethod(CheckLineElevations.IgnoreElevation);
			checkLineElevationMethods = methods;
		}
	}

}
