/*
 * Extends the read-only polyline contract with edits: segments can be appended or removed by
 * index, the color set and later reset, and the line converted to an SCS900Polyline.
 */
using System.Drawing;

namespace Brimeto.TELMELIX.Framework.Data
{
	public interface IGCPolyline : IGCReadonlyPolyline
	{
		#region Properties
		SourceFileType FileType { get; }

		PolylineType Type { get; }
		#endregion

		#region Methods
		void AddSegment(IGCSegment segment);
		SCS900Polyline ConvertToPolySeg();
		void UpdateStationOrigin();

		void RemoveSegmentAt(int at);

		void SetColor(System.Drawing.Color color);

		void ResetToInitialColor();

		bool IsSameObjectForSelection(IGCPolyline other);

		/// <summary>
		/// Get an indicator if this line has been reversed
		/// </summary>
		bool IsReversed { get; }
		#endregion
	}
}
