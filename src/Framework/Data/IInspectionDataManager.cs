using System;
using System.Collections.Generic;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Data
{
    /// <summary>
    /// Keeps utility runs, pipes, nodes and their inspection points for the open job.
    /// </summary>
    public interface IInspectionDataManager
    {
        #region Properties

        IEnumerable<IGCUtilityRunPolyline> RunPolylines { get; }

        IEnumerable<IGCUtilityLinePolyline> UtilityPolylines { get; }

        IEnumerable<IGCUtilityNodePoint> UtilityNodes { get; }

        /// <summary>
        /// The active run and object set which pipe the ActivePipe methods work on.
        /// </summary>
        IGCUtilityRunPolyline ActiveRunPolyline { get; set; }

        IGCUtilityObject ActiveObject { get; set; }

        /// <summary>
        /// Read-only, and it follows the active object.
        /// </summary>
        SCS900Polyline ActivePolyline { get; }
        #endregion

        #region Methods

        IEnumerable<SCS900Polyline> GetRunInspectionPipes(IGCUtilityRunPolyline run);

        IEnumerable<SCS900Polyline> GetRunInspectionSegmentPolylines(IGCUtilityRunPolyline run);

        IEnumerable<SyncDataPoint> GetRunInspectionPipePoints(IGCUtilityRunPolyline run);

        IEnumerable<SyncDataPoint> GetRunInspectionNodePoints(IGCUtilityRunPolyline run);

        List<IGCUtilityRunPolyline> GetRunsOfSelectedObject(IGCUtilityObject selectedObj);

        void AddRunPolyline(IGCUtilityRunPolyline runPolyline);

        void AddUtilityPolyline(IGCUtilityLinePolyline polyline);

        void AddUtilityNode(IGCUtilityNodePoint node);

        /// <summary>
        /// Clears all stored runs, lines and nodes, so call InitRunObjects to load them again.
        /// </summary>
        void Reset();

        /// <summary>
        /// Builds the run objects from the given points.
        /// </summary>
        void InitRunObjects(IEnumerable<IGCPoint> initPoints);

        IGCUtilityLinePolyline GetUtilityLinePolylineByName(string sName);

        IGCUtilityLinePolyline GetUtilityLineByGuid(Guid guid);

        IGCUtilityRunPolyline GetUtilityRunPolylineByName(string sName);

        IGCUtilityNodePoint GetUtilityNodeByName(string sName);

        IGCUtilityNodePoint GetUtilityNodeByGuid(Guid guid);

        /// <summary>
        /// The point is stored under the Guid of the utility object it belongs to.
        /// </summary>
        void AddInspectionPoint(Guid utilityObjGuid, SyncDataPoint point);

        /// <summary>
        /// Returns the point that was removed.
        /// </summary>
        SyncDataPoint RemoveInspectionPoint(IGCInspectionPoint point);

        /// <summary>
        /// Get last checked (measured and issued) inspection points for a design point
        /// </summary>
        /// <param name="designPoint">The design point to look up for</param>
        /// <param name="designObjGuid">The guid of the utility object that the design point belongs to</param>
        /// <param name="syncId">The sync id(inspection guid) of the filled inspection result</param>
        /// <param name="issueId">The issuance result (issue guid) of the filled inspection result</param>
        /// <param name="resuldId">The criteria collection LID of filled inspection result</param>
        /// <param name="lastMeasuredPoint">The measured inspection point with results filled</param>
        bool GetLastCheckedPointForDesign(IGCPoint designPoint, Guid designObjGuid, out Guid syncId, out Guid issueId, out Guid resuldId, out IGCPoint lastMeasuredPoint);
		
        /// <summary>
        /// An overload that returns the result directly rather than through out parameters.
        /// </summary>
        SyncDataPoint GetLastCheckedPointForDesign(IGCPoint designPoint);

        IGCUtilityLinePolyline GetLineObjectFromObjectId(Guid objectId);

        /// <summary>
        /// Get inspection results by providing a design point
        /// </summary>
        /// <param name="designPoint">The design point to work on so method can get reserch results</param>
        /// <param name="temp">The utility line object that owns the design points</param>
        /// <param name="measuredPoint">The last measured point</param>
        /// <param name="syncId">The sync id corresponds to the measured poitn</param>
        /// <param name="issueId">The issue id corresponds to the measured point, which could be Guid.Empty meaning no issue is issued</param>
        /// <param name="checkReportType">The checking report type corresponds to the measured point</param>
        /// <returns>True if the results are valid, false if not</returns>
        bool GetDesignPointInfo(IGCPoint designPoint, out IGCUtilityLinePolyline temp, out IGCPoint measuredPoint, out Guid syncId, out Guid issueId, out KeyValuePair<Guid, NLSmartString> checkReportType);
        
        /// <summary>
        /// The return value says whether resultId is valid.
        /// </summary>
        bool GetDesignPointResultId(IGCPoint designPoint, out Guid resultId);
        
        bool GetDesignPointSyncId(IGCPoint designPoint, out Guid syncID);
        
        /// <summary>
        /// Also reports whether the last point was auto saved.
        /// </summary>
        bool GetReportTypeOfLastMeasuredPoint(out KeyValuePair<Guid, NLSmartString> checkReportType, out bool bAutoSavedPoint);

        /// <summary>
        /// Finds the measured point closest to the start of the active pipe; the next method does
        /// the same for the end.
        /// </summary>
        IGCPoint GetOriginClosestMeasuredPointOnActivePipe();

        IGCPoint GetEndClosestMeasuredPointOnActivePipe();
        
        bool VerifyInspectionInterval();

        bool IsPipeInspectionComplete(IGCUtilityLinePolyline utilityLine);

        /// <summary>
        /// Asks whether a shot at this location would complete the pipe, before the shot is stored.
        /// </summary>
        bool IsPipeInspectionToBecomeComplete(IGCUtilityLinePolyline utilityLine, NLLocation shotLocation);

        /// <summary>
        /// The out parameter gives the last point that has a result group, which may differ from
        /// the point returned.
        /// </summary>
        IGCInspectionPoint GetLastMeasuredPointOnActivePipe(out IGCInspectionPoint lastMeasuredPointWithResultGroup);

        /// <summary>
        /// Gives the next object in the run that has not been checked yet.
        /// </summary>
        IGCShapeObject GetNextUncheckedObject(IGCUtilityRunPolyline runPolyline);

        bool IsObjectInspected(IGCShapeObject obj);

        bool IsIssueToBeUploaded(IGCPoint point);

        /// <summary>
        /// Asks whether the shot would close the final segment of the pipe.
        /// </summary>
        bool DoesMeasurementCompleteLastSegmentOfPipe(IGCUtilityLinePolyline utilityLine, NLLocation shotLocation);

        bool IsDesignGuidInCurrentDesign(Guid guid);

		#region For recheck

		/// <summary>
		/// Returns false when no further object needs a recheck.
		/// </summary>
		bool GetNextRecheckObject( IGCShapeObject currentObj, out SyncDataPoint nextObj );
	
	    /// <summary>
	    /// Returns a list directly, unlike the job document method that reports success through its
	    /// return value.
	    /// </summary>
	    List<IGCInspectionDesignCriterion> GetCriteriaCollectionFromResults(JOB_INSPECTION_RESULT[] results);
		#endregion
        #endregion
    }
}
