using Brimeto.TELMELIX.Framework.Data;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Model
{
	public interface IManholeInspectionModel : IPositionMapModel
	{
        /// <summary>
        /// Returns false and sets errorMsg when the point is rejected.
        /// </summary>
        bool AddNewPoint(Brimeto.TELMELIX.Framework.Data.IGCPoint point, out Brimeto.Notelib.NLSmartString errorMsg);
		/// <summary>
		/// remeasureState tells whether the point replaces a remeasured item at the current index.
		/// </summary>
		bool ReplaceCurrentIndexPoint(Brimeto.TELMELIX.Framework.Data.IGCPoint point, bool remeasureState);
		/// <summary>
		/// Returns false when there is no next item to move to.
		/// </summary>
		bool AutoAdvanceToNextItem();

		//if there is no outstanding drawing that will modify the geometry, return true
        bool IsIntialState { get; }
        //if the list of points is big enough for a report, return true
        bool IsReadyToSave { get; }

        /// <summary>
        /// Reset clears the inspection, while Undo steps back one item.
        /// </summary>
        void Reset();
        void Undo();
	}
}
