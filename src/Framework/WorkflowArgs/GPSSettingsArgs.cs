/*
 * Defines the workflow arguments for GPS site calibration and geoid setup. Static parameters read
 * their stored values through one ArgSettings object over SiteSettings, under the
 * "ArgsSiteUpdateGPSConfig" group. The constructor registers every static parameter on each
 * instance, plus three data slots: one bool and two NLSmartString.
 */
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Converter;
using Brimeto.TELMELIX.Framework.Model;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
	public class GPSSettingsArgs : BaseWorkflowArgs
	{
		/// <summary>
		/// Keys for NLSmartString data slots that the constructor registers; they are plain data,
		/// not settings-backed parameters.
		/// </summary>
		public const string calibrationReport = "CalibrationReport";
		public const string calibrationToleranceString = "CalibrationToleranceString";

		/// <summary>
		/// The data name used to hold the flag whether the calibration result between the wizard and the workflow.
		/// </summary>
		public const string calibrationInTolerance = "CalibrationInTolerance";

		#region
		/// <summary>
		/// Static field initializers run in textual order, so this must stay above the parameters
		/// that use it; if moved below, they would receive null.
		/// </summary>
		private static ArgSettings m_settings = new ArgSettings(new ISettings[] {SiteSettings.Instance }, "ArgsSiteUpdateGPSConfig");

		/// <summary>
		/// Both tolerances default to 0.025; only their formatter differs, horizontal here and
		/// vertical below.
		/// </summary>
		public static DoubleParam CalibrationToleranceH = new DoubleParam("ArgsSiteCalibrationToleranceH", m_settings, 0.025, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_HORIZONTAL_DISTANCE));
		public static DoubleParam CalibrationToleranceV = new DoubleParam("ArgsSiteCalibrationToleranceV", m_settings, 0.025, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_VERTICAL_DISTANCE));

		//calibratiion point number in tilt correction
		public static IntParam NumPtTiltPlane = new IntParam("ArgsNumPtsTiltPlane", m_settings, 5);

		public static BoolParam UseFixedScale = new BoolParam("ArgUseFixedScale", m_settings, false);
		public static StringParam GeoidName = new StringParam("GeoidName", m_settings);
		public static StringParam GeoidFileName = new StringParam("GeoidFileName", m_settings);
		#endregion
		
		/// <summary>
		/// Registers each of the six static parameters, interleaved with the three data types.
		/// </summary>
		public GPSSettingsArgs()
		{
			this.AddParam(GPSSettingsArgs.CalibrationToleranceH);
			this.AddParam(GPSSettingsArgs.UseFixedScale);
			this.AddParam(GPSSettingsArgs.GeoidFileName);
			this.AddDataType(GPSSettingsArgs.calibrationInTolerance, typeof(bool));
			this.AddParam(GPSSettingsArgs.NumPtTiltPlane);
			this.AddDataType(GPSSettingsArgs.calibrationReport, typeof(NLSmartString));
			this.AddParam(GPSSettingsArgs.CalibrationToleranceV);
			this.AddParam(GPSSettingsArgs.GeoidName);
			this.AddDataType(GPSSettingsArgs.calibrationToleranceString, typeof(NLSmartString));
		}
	}
}
