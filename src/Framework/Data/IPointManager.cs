/*
 * Manages a point list with a current item: SetFilter and SetColumnSorting set how points are
 * chosen and ordered, FindPoints returns matches, GetNextPoint and GetPreviousPoint sit beside
 * bool-returning MoveNextPoint and MovePreviousPoint, and rows are reached by index or by an
 * untyped row object.
 */
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Data
{
	public interface IPointManager
	{
		#region Properties
		PointItemCollection SortedPointList { get; }
		#endregion

		#region Methods

		bool SetFilter(PointTypeFilter filter);

		IPointItem AddPoint(PointTypeFilter filter, string Name, string Code, NLLocation loc);

		bool SavePoint(EditedPoint point);

		IPointItem GetNextPoint();

		bool MoveNextPoint();

		IPointItem GetPreviousPoint();

		bool MovePreviousPoint();

		IPointItem GetCurrentPoint();

		bool SetCurrentPoint(IPointItem item);

		void SetColumnSorting(string mappingName, GCSortOrders sortOrder);

		PointItemCollection FindPoints(string searchString, bool bUpdateCurrent);

		bool DeletePointItem(IPointItem item);

		int GetIndexOf(object row);

		IPointItem GetRow(object row);

		IPointItem GetRow(int rowIndex);

		void UpdateCurrentFilter();

		void SortByDefaultPostInit();

		#endregion
	}
}
