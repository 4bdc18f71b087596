/*
 * Workflow arguments carrying a formatted traverse report, plus string entries for the raw data
 * file name and the work order output path.
 */
using System;

using Brimeto.TELMELIX.Framework.Data;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
	public class TraverseReportArgs : TsSetupArgs
	{
		public const string TRAVERSE_REPORT = "TraverseReport";
		/// <summary>
		/// These two key texts match those declared in TraverseMeasurementArgs.
		/// </summary>
		public const string RAWDATA_FILE_NAME = "RawDataFileName";
		public const string WORK_ORDER_OUTPUT_PATH = "WorkOrderOutputPath";

		public TraverseReportArgs() 
		{
			AddDataType(TRAVERSE_REPORT, typeof(TraverseReport_Formatted));	
			AddDataType(RAWDATA_FILE_NAME, typeof(String));
			AddDataType(WORK_ORDER_OUTPUT_PATH, typeof(String));
		}
	}
}
