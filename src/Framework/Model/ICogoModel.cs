using Brimeto.TELMELIX.Framework.Data;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Model
{
    /// <summary>
    /// Each add method returns false and sets errorMsg when the item is rejected.
    /// </summary>
    public interface ICogoModel : IMapModel
    {
        bool AddNewPoint(Brimeto.TELMELIX.Framework.Data.IGCPoint point, out Brimeto.Notelib.NLSmartString errorMsg);
        bool AddNewLine(Brimeto.TELMELIX.Framework.Data.IGCPolyline polyline, out Brimeto.Notelib.NLSmartString errorMsg);
        /// <summary>
        /// Adds a single segment instead of a whole line.
        /// </summary>
        bool AddNewSegment(Brimeto.TELMELIX.Framework.Data.IGCSegment segment, out Brimeto.Notelib.NLSmartString errorMsg);

		//if there is no outstanding drawing that will modify the geometry, return true
        bool IsIntialState { get; }
        //if the list of points is big enough for a report, return true
        bool IsReadyToSave { get; }
        //if there is some generation of the CPOR report or file import that can be cancelled, return true
        bool IsCancellableReportGeneration { get; }
        //use very sparringly
        NLSmartString ProgressMsg { get; }
        //will cancel any report generation, or other CPOR functionality that is already underway.
        void CancelReportGeneration();

        //Will be called when clicking Save in the CPOR.  Should use the list of input items and 
        //come up with the necessary points required for the report.
        bool VerifyReportData(out NLSmartString errorMsg);
        /// <summary>
        /// Returns the error from the last report attempt, matching what VerifyReportData returned.
        /// </summary>
        NLSmartString GetLastReportErrorMsg();


        /// <summary>
        /// Reset clears all input, while Undo removes only the last added item.
        /// </summary>
        void Reset();
        void Undo();

    }
}
