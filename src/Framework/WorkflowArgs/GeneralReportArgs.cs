using System;
using System.Windows.Forms;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Framework.Data;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
	/// <summary>
	/// Arguments for general reports.
	/// </summary>
	public class GeneralReportArgs : BaseWorkflowArgs
	{
		#region outside args
		///<summary>string parameter</summary>
		public const string REPORT_TYPE = "ReportType";

		/// <summary>
		/// Report Object an Object that is of a valid Report type IPointStyleReport, ILineStyleReport, Report
		/// </summary>
		public const string REPORT_OBJECT = "ReportObject";
		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		public GeneralReportArgs()
		{
			AddDataType(REPORT_OBJECT, typeof(System.Object));
			AddDataType(REPORT_TYPE, typeof(eGeneralReportType));
		}

		/// <summary>
		/// The different types of reports that can be used for 
		/// </summary>
		public enum eGeneralReportType
		{
			/// <summary>
			/// TapHoldFreeTapReport
			/// </summary>
			TapHoldFreeTapReport,

			/// <summary>
			/// TapHoldPointInformation
			/// </summary>
			TapHoldPointInformation,

			/// <summary>
			/// TapHoldLineInformation
			/// </summary>
			TapHoldLineInformation,

			/// <summary>
			/// TapHoldMarkupInformation
			/// </summary>
			TapHoldMarkupInformation,

			/// <summary>
			/// TapHoldMarkupReport
			/// </summary>
			TapHoldMarkupReport,
		}

		/// <summary>
		/// GeneralLineInfomation X
		/// </summary>
		public class GeneralLineInfomation
		{
			/// <summary>
			/// @copydoc IGCPoint::Line
			/// </summary>
			public IGCPolyline	m_line;

			/// <summary>
			/// NLLocation of the tap.
			/// </summary>
			public NLLocation	m_locTap;
		}

        private static ArgSettings s_settings = new ArgSettings(new ISettings[] { null }, "");
	}
}
