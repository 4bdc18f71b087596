/*
 * Defines the keys and stored parameters that the total station setup workflow uses for remembered
 * values and per-run session data. The static constructor builds two ArgSettings groups, one over
 * AllSiteSettings and one over SiteSettings, and binds each static parameter to one of them or to
 * null, with defaults and formatters where given. The instance constructor then registers those
 * parameters, plus shared ones from other settings argument classes, and declares the expected
 * type for each session data key. C# runs the static constructor before any instance constructor,
 * so every parameter exists before AddParam sees it.
 */
using System;
using System.Collections.Generic;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Converter;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Position;
using Brimeto.TELMELIX.Framework.Workflow;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
	/// <summary>
	/// Total station setup Level 5 general arguments and settings for memory and session data
	/// </summary>
	public class TsSetupArgs : BaseWorkflowArgs
	{
		#region Constants
		/// <summary>
		/// Contains the TS selected transit Point - NLObject
		/// </summary>
		public const string SelectedPoint = "SelectedPoint";
		/// <summary>
		/// Raw measurement shot data
		/// </summary>
		public const string ShotData = "ShotData";

		/// <summary>
		/// Station point used
		/// </summary>
		public const string SelectStationPoint = "SelectStationPoint";

		/// <summary>
		/// TS Measurement Mode WorkflowArg constant.
		/// </summary>
		public const string TsCurrentMeasureMode = "TsCurrentMeasureMode";

		/// <summary>
		/// WorkflowArg constants
		/// </summary>
		public const string selectedPtLocation = "SelectedLocation";
		/// <summary>
		/// Like selectedPtLocation, this key is registered as an NLLocation data type in the
		/// constructor.
		/// </summary>
		public const string measuredPtLocation = "MeasuredLocation";
		/// <summary>
		/// The constant name and its stored key string differ ("RepShotList"); lookups must use the
		/// string value, which is registered as a List&lt;TsRepShotData&gt;.
		/// </summary>
		public const string RepetitionShotList = "RepShotList";
		public const string ShotAzimuth = "ShotAzimuth";
		public const string HAReading = "HAReading";
		public const string AimUsed = "AimUsed";
		public const string MeasuredInstrumentElevation = "MeasuredInstrumentElevation";
		public const string InstrumentLocation = "InstrumentLocation";
		public const string TsSetupLog = "TsSetupLog";
		public const string AdvancedMeasurementEnabled = "AdvancedMeasurementEnabled";
		public const string TakeMeasurementLaserPointerState = "TakeMeasurementLaserPointerState";

		#endregion

		#region Static Variables
		/// <summary>
		/// ArgSettings with all site level settings
		/// </summary>
		private static ArgSettings allSiteSettings;
		/// <summary>
		/// ArgSettings with site level settings
		/// </summary>
		private static ArgSettings siteSettings;
		#endregion

		#region Memory Parameters
		/// <summary>
		/// The only integer parameter bound to siteSettings; TraverseStationSetupRecordIndex is the
		/// other IntParam but has no settings group.
		/// </summary>
		public static IntParam LastSetupMethod;

		/// <summary>
		/// These two are the first parameters created, bound to allSiteSettings before siteSettings
		/// exists.
		/// </summary>
		public static StringParam LastStationPt;
		public static StringParam LastStationPtCode;
		/// <summary>
		/// Although declared beside site-level values, the station coordinates are bound to
		/// allSiteSettings in the static constructor.
		/// </summary>
		public static DoubleParam LastStationN;
		public static DoubleParam LastStationE;
		public static DoubleParam LastStationZ;

		/// <summary>
		/// Created with LastStationPt as an extra constructor argument, so LastStationPt must be
		/// built first.
		/// </summary>
		public static StringParam LastRefPt;
		public static DoubleParam LastReferenceN;
		public static DoubleParam LastReferenceE;
		public static DoubleParam LastReferenceZ;

		public static StringParam LastSetupTsSerialNumber;
		public static StringParam LastSetupSiteName;
		/// <summary>
		/// LastHI defaults to 0.0 with a positive vertical distance formatter, while LastHR
		/// defaults to 2.0 with a plain vertical distance formatter.
		/// </summary>
		public static DoubleParam LastHI;
		public static DoubleParam LastHR;

		public static BoolParam LastIsAngleOnly;

		public static BoolParam UseAveragingMode;

		/// <summary>
		/// All three target heights default to 2.0.
		/// </summary>
		public static DoubleParam LastWalkingTargetHt;
		public static DoubleParam LastVehicleTargetHt;
		public static DoubleParam LastAveragingModeHt;

		public static DoubleParam LastDRTargetHt;
		public static DoubleParam LastDRAveragingOffset;

		/// <summary>
		/// Defaults are false, 600.0, 1.0, 0.003 and 0.0; the three DR distance values use the
		/// horizontal distance formatter.
		/// </summary>
		public static BoolParam UseWeakSignal;
		public static DoubleParam LastDrMaxDist;
		public static DoubleParam LastDrMinDist;
		public static DoubleParam LastDrStdDev;
		public static DoubleParam LastDrOffset;

		/// <summary>
		/// Store user particular preference for use again point checking
		/// </summary>
		public static BoolParam CheckAnotherPt;

		/// <summary>
		/// Store user particular preference for Zoom Extent Display Option
		/// </summary>
		public static BoolParam LastZoomExtent;

		/// <summary>
		/// Store user particular preference for specific measure mode
		/// </summary>
		public static StringParam LastMeasureMode;

		/// <summary>
		/// The only BoolParam here whose default is true; every other one defaults to false.
		/// </summary>
		public static BoolParam StandingModeUseAutolock;

		public static DoubleParam MeasureBenchmarkHI;

		/// <summary>
		/// Both are created with a null settings group, like CheckAnotherPt and LastZoomExtent.
		/// </summary>
		public static IntParam TraverseStationSetupRecordIndex;
		public static BoolParam SetElevationBenchmark;

		#endregion
		#region Constructor and Static Constructor
		/// <summary>
		/// Static constructor for class to initialise ArgSettings and Params
		/// </summary>
		static TsSetupArgs()
		{
			// This array variable is reused: it is reassigned to the SiteSettings group before
			// siteSettings is built.
			ISettings[] settings = new ISettings[] { AllSiteSettings.Instance };

			// Both groups are labelled with the same Command_SetupTS resource string and differ
			// only in the settings source they wrap.
			allSiteSettings = new ArgSettings(settings, ResourceStrings.Default.Command_SetupTS);

			LastStationPt = new StringParam("LastStationPt", allSiteSettings);
			LastStationPtCode = new StringParam("LastStationPtCode", allSiteSettings);

			settings = new ISettings[] { SiteSettings.Instance };

			siteSettings = new ArgSettings(settings, ResourceStrings.Default.Command_SetupTS);

			LastSetupMethod = new IntParam("LastSetupMethod", siteSettings);
			// Bound to allSiteSettings even though siteSettings was just built; the station and
			// reference coordinates all use the all-site group.
			LastStationN = new DoubleParam("LastStationN", allSiteSettings);
			LastStationE = new DoubleParam("LastStationE", allSiteSettings);
			LastStationZ = new DoubleParam("LastStationZ", allSiteSettings);

			// Moving this line above the creation of LastStationPt would pass null as the third
			// argument.
			LastRefPt = new StringParam("LastRefPt", allSiteSettings, LastStationPt);
			LastReferenceN = new DoubleParam("LastReferenceN", allSiteSettings);
			LastReferenceE = new DoubleParam("LastReferenceE", allSiteSettings);
			LastReferenceZ = new DoubleParam("LastReferenceZ", allSiteSettings);

			LastSetupTsSerialNumber = new StringParam("LastSetupTsSerialNumber", allSiteSettings);
			LastSetupSiteName = new StringParam("LastSetupSiteName", allSiteSettings);
			LastHI = new DoubleParam("LastHI", siteSettings, 0.0, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_POSITIVE_VERTICAL_DISTANCE));
			LastHR = new DoubleParam("LastHR", siteSettings, 2.0, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_VERTICAL_DISTANCE));

			LastIsAngleOnly = new BoolParam("LastIsAngleOnly", siteSettings, false);

			UseAveragingMode = new BoolParam("UseAveragingMode", siteSettings, false);

			LastWalkingTargetHt = new DoubleParam("LastWalkingTargetHt", siteSettings, 2.0, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_VERTICAL_DISTANCE));
			LastVehicleTargetHt = new DoubleParam("LastVehicleTargetHt", siteSettings, 2.0, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_VERTICAL_DISTANCE));
			LastAveragingModeHt = new DoubleParam("LastAveragingModeHt", siteSettings, 2.0, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_VERTICAL_DISTANCE));

			LastDRTargetHt = new DoubleParam("LastDRTargetHt", siteSettings, 0.0, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_VERTICAL_DISTANCE));
			// The validator limits the offset to 0.0 through 5.00, so a value such as 6.0 falls
			// outside the range; LastDrOffset below uses the same limits.
			LastDRAveragingOffset = new DoubleParam("LastDRAveragingOffset", siteSettings, 0.0, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_VERTICAL_DISTANCE, new MinMaxValidator<double>(0.0, 5.00)));

			UseWeakSignal = new BoolParam("UseWeakSignal", siteSettings, false);
			LastDrMaxDist = new DoubleParam("LastDrMaxDist", siteSettings, 600.0, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_HORIZONTAL_DISTANCE));
			LastDrMinDist = new DoubleParam("LastDrMinDist", siteSettings, 1.0, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_HORIZONTAL_DISTANCE));
			LastDrStdDev = new DoubleParam("LastDrStdDev", siteSettings, 0.003, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_HORIZONTAL_DISTANCE));
			LastDrOffset = new DoubleParam("LastDrOffset", siteSettings, 0.0, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_VERTICAL_DISTANCE, new MinMaxValidator<double>(0, 5)));

			// A null settings group is passed here, unlike the site-level and all-site parameters.
			CheckAnotherPt = new BoolParam("CheckAnotherPt", null, false);

			LastZoomExtent = new BoolParam("LastZoomExtent", null, false);

			LastMeasureMode = new StringParam("LastMeasureMode", siteSettings);

			StandingModeUseAutolock = new BoolParam("StandingModeUseAutolock", siteSettings, true);

			MeasureBenchmarkHI = new DoubleParam("MeasureBenchmarkHI", siteSettings, 0.0, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_POSITIVE_VERTICAL_DISTANCE));

			TraverseStationSetupRecordIndex = new IntParam("TraverseStationSetupRecordIndex", null);

			SetElevationBenchmark = new BoolParam("SetElevationBenchmark", null, false);
		}

		/// <summary>
		/// Construct with specific parameters and datatypes
		/// </summary>
		public TsSetupArgs(): base()
		{
			// This parameter belongs to TsSetupSettingsArgs, so touching it here runs that class's
			// static initialisation if it has not run yet.
			AddParam(TsSetupSettingsArgs.LastToleranceSettingReady);
			AddParam(LastSetupMethod);
			AddParam(LastStationPt);

			AddParam(LastStationPtCode);

			AddParam(LastStationN);

			AddParam(LastStationE);
			AddParam(LastStationZ);

			AddParam(LastRefPt);
			AddParam(LastReferenceN);
			AddParam(LastReferenceE);
			AddParam(LastReferenceZ);

			AddParam(LastSetupSiteName);
			AddParam(LastSetupTsSerialNumber);
			AddParam(LastHI);
			AddParam(LastHR);

			AddParam(LastIsAngleOnly);
			AddParam(UseAveragingMode);

			AddParam(LastWalkingTargetHt);
			AddParam(LastVehicleTargetHt);

			AddParam(LastAveragingModeHt);
			AddParam(LastDRTargetHt);
			AddParam(LastDRAveragingOffset);
			AddParam(CheckAnotherPt);

			AddParam(UseWeakSignal);
			AddParam(LastDrMaxDist);
			AddParam(LastDrMinDist);
			AddParam(LastDrStdDev);

			AddParam(LastZoomExtent);
			AddParam(LastMeasureMode);
			AddParam(StandingModeUseAutolock);
			AddParam(MeasureBenchmarkHI);

			AddParam(TraverseStationSetupRecordIndex);

			// LastDrOffset is registered here rather than with the other DR parameters above;
			// registration order differs from declaration order.
			AddParam(LastDrOffset);
			AddParam(SetElevationBenchmark);

			// Data types declare what each session key is expected to hold; SelectStationPoint and
			// SelectedPoint are typed object, so they accept any value.
			AddDataType(SelectStationPoint, typeof(object));

			// TsCurrentMeasureMode is declared as bool here, although the stored LastMeasureMode
			// parameter is a string.
			AddDataType(ShotData, typeof(TSShotData));
			AddDataType(TsCurrentMeasureMode, typeof(bool));

			AddDataType(SelectedPoint, typeof(object));
			AddDataType(selectedPtLocation, typeof(NLLocation));
			AddDataType(measuredPtLocation, typeof(NLLocation));

			AddDataType(RepetitionShotList, typeof(List<TsRepShotData>));

			AddDataType(ShotAzimuth, typeof(double));
			AddDataType(HAReading, typeof(double));

			AddDataType(AimUsed, typeof(bool));
			AddDataType(MeasuredInstrumentElevation, typeof(double));

			AddDataType(InstrumentLocation, typeof(NLLocation));
			AddDataType(TsSetupLog, typeof(ReportGroupItem));

			// Only these two keys use the overload with a third argument, passing false for each.
			AddDataType(AdvancedMeasurementEnabled, typeof(bool), false);
			AddDataType(TakeMeasurementLaserPointerState, typeof(bool), false);

			// These parameters are static members of other settings argument classes, so each is
			// the same object that those classes expose.
			AddParam(MovingMeasurementSettingArgs.Density);
			AddParam(MovingMeasurementSettingArgs.ElevationChange);

			// The averaging mode set count, tolerances and autolock come from
			// AveragingModeSettingsArgs rather than from this class.
			AddParam(AveragingModeSettingsArgs.AveragingModeMeasurementSets);

			AddParam(AveragingModeSettingsArgs.AveragingModeDistanceTolerance);
			AddParam(AveragingModeSettingsArgs.AveragingModeAngleTolerance);
			AddParam(AveragingModeSettingsArgs.AveragingModeUseAutolock);

			// DR parameters
			AddParam(AveragingModeSettingsArgs.DRAveragingModeMeasurementSets);
			// The DR tolerance parameters are registered right after the DR measurement set count.
			AddParam(AveragingModeSettingsArgs.DRAveragingModeDistanceTolerance);
			AddParam(AveragingModeSettingsArgs.DRAveragingModeAngleTolerance);
		}
		#endregion
	}
}
