/*
 * Defines the argument set for a total-station scan: the static constructor builds the parameter
 * objects once, and each instance registers those same objects plus an attribute data type. The
 * formatter and the settings binding are created first because the distance and interval
 * parameters take them as constructor arguments. Because the parameters are static fields, every
 * TsScanArgs instance shares the same parameter objects.
 */
using Brimeto.TELMELIX.Framework.Converter;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Framework.WorkflowArgs;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
	public class TsScanArgs : BaseWorkflowArgs
	{
		public const string StartPointName_Text = "StartPointName";

		public const string StartPointCode_Text = "StartPointCode";

		public const string ScanMinDistance_Text = "ScanMinDistance";

		public const string ScanMaxDistance_Text = "ScanMaxDistance";

		public const string ScanTimeOut_Text = "ScanTimeOut";

		public const string ScanHInterval_Text = "ScanHInterval";

		public const string ScanVInterval_Text = "ScanVInterval";

		public const string ScanPointAttribute_Text = "ScanPointAttribute";

		public const string SCANNING_PARAMS = "SCANNING_PARAMS";

		public static IDoubleFormatter m_dbleFormatter;
		
		private static ArgSettings argSettings;

		public static StringParam StartPointName;

		public static StringParam StartPointCode;

		public static DoubleParam ScanMinDistance;

		public static DoubleParam ScanMaxDistance;

		public static IntParam ScanTimeOut;

		public static DoubleParam ScanHInterval;

		public static DoubleParam ScanVInterval;

		static TsScanArgs()
		{
		    m_dbleFormatter = Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_HORIZONTAL_DISTANCE);
			// Parameters given argSettings are bound to site settings under the SCANNING_PARAMS
			// key.
			argSettings = new ArgSettings(new ISettings[1] { SiteSettings.Instance }, "SCANNING_PARAMS");
			// Start point name and code receive null instead of argSettings, so they are not bound
			// to site settings, and they default to empty.
			StartPointName = new StringParam("StartPointName", null, "");
			StartPointCode = new StringParam("StartPointCode", null, "");
			// Both distance limits start at the library's missing-value marker rather than a
			// number.
			ScanMinDistance = new DoubleParam("ScanMinDistance", argSettings, Brimeto.Notelib.NLConstants.MISSING_VALUE, m_dbleFormatter);
			ScanMaxDistance = new DoubleParam("ScanMaxDistance", argSettings, Brimeto.Notelib.NLConstants.MISSING_VALUE, m_dbleFormatter);
			ScanTimeOut = new IntParam("ScanTimeOut", argSettings, 3);
			// Both intervals default to 0.1 and are formatted as horizontal distances.
			ScanHInterval = new DoubleParam("ScanHInterval", argSettings, 0.1, m_dbleFormatter);
			ScanVInterval = new DoubleParam("ScanVInterval", argSettings, 0.1, m_dbleFormatter);
		}

		public TsScanArgs()
		{
			AddParam(StartPointName);
			AddParam(StartPointCode);
			AddParam(ScanMinDistance);
			AddParam(ScanMaxDistance);
			AddParam(ScanTimeOut);
			AddParam(ScanHInterval);
			AddParam(ScanVInterval);
			// Besides the seven parameters, each instance maps the AttributeValue data type to
			// FxlCodeAttribute.
			AddDataType("AttributeValue", typeof(FxlCodeAttribute));
		}
	}
}
