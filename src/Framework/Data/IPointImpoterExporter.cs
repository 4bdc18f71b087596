using System.Collections.Generic;

namespace Brimeto.TELMELIX.Framework.Data
{
	/// <summary>
	/// A specificserialization interface for specific point type. eg. IPointImpoterExporter is 
	/// specialied for point only. Could be specialised for LineString as well
	/// </summary>
	public interface IPointImpoterExporter
	{
		/// <summary>
		/// Import point file in CSV format to TELMELIX.
		/// </summary>
		/// <param name="importFileName">The file name to be imported, note '*' and '?' wildcard is supported.</param>
		/// <param name="bNERequired">Northing/Easting is required</param>
		/// <returns>True if the operation is successful, false otherwise.</returns>
		bool ImportFile(string importFileName, StyleGuide styleGuide, bool bNERequired, out List<CsvLineEntry> entries, out PointImportErrorInfo error);

		/// <summary>
		/// Errors are returned through error, and the result says whether the export succeeded.
		/// </summary>
		bool ExportFile(string exportFileName, StyleGuide styleGuide, List<IGCPoint> points, out PointExportErrors error);
	}
}
