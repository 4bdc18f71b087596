using System;
using System.Collections.Generic;
using Brimeto.Notelib;
using Brimeto.Notelib.Units;
using Brimeto.TELMELIX.Data.JobData.IssueReports;
using Brimeto.TELMELIX.Framework.Services;

namespace Brimeto.TELMELIX.Framework.Data
{
	/// <summary>
	/// A job file combines general document handling with shape object storage, adding unit
	/// settings, station setups and inspection records.
	/// </summary>
	public interface IGCJobDocument : IGCDocument, IGCShapeObjectDocument
	{
		#region Properties

		/// <summary>
		/// Get the file version
		/// </summary>
		int FileVerion { get; }

		/// <summary>
		/// Get the job filename
		/// </summary>
		string FileName { get; }

		/// <summary>
		/// Get the flag to check if job file is open
		/// </summary>
		bool IsFileOpen { get; }

		/// <summary>
		/// Get survey unit in the file
		/// </summary>
		SurveyUnits SurveyUnits { get; }

		/// <summary>
		/// Get angle unit in the file
		/// </summary>
		AngleUnits AngleUnits { get; }

		/// <summary>
		/// Get station format in the file
		/// </summary>
		StationFormats StationFormats { get; }

		/// <summary>
		/// Get coordinage order in the file
		/// </summary>
		CoordinateOrders CoordinateOrders { get; }

		/// <summary>
		/// Get azimuth format in the file
		/// </summary>
		AzimuthFormats AzimuthFormats { get; }

		/// <summary>
		/// Get the inspection data manager
		/// </summary>
		IInspectionDataManager InspectionDataManager { get; }

		#endregion
		#region Methods

		/// <summary>
		/// Save file header information
		/// </summary>
		/// <returns>True if this operations is successful, false otherwise</returns>
		bool SaveFileHeader(SurveyUnits eSurveyUnits, AngleUnits eAngleUnits, StationFormats eStationFormats,
			CoordinateOrders eCoordinateOrders, AzimuthFormats eAzimuthFormats, GridCoordinate eGridCoord);

		/// <summary>
		/// Save job records to job file
		/// </summary>
		/// <param name="fileName">job file name to sae records to</param>
		/// <returns>True if the operation is successful, false otherwise</returns>
		bool SaveRecordsToFile(string fileName);

		#region TS station setup

		/// <summary>
		/// Number of instrument station setup in job file currently
		/// </summary>
		int StationSetupTotalCount { get; }

		/// <summary>
		/// Create a TS station setup record
		/// </summary>
		/// <returns>Return the TS station setup record with previous pushed settings.</returns>
		ITsSetupRecord CreateTsStationSetupRecord();

		/// <summary>
		/// Load the TS station setup record from job file with the index in job file
		/// </summary>
		/// <param name="index">The loaded station setup's index in job file.</param>
		/// <returns>Return TS setup record</returns>
		ITsSetupRecord LoadTsStationSetupRecord(int index);
		#endregion

		#region TS traverse
		/// <summary>
		/// Traverse setups are grouped, and each group is addressed by the index that
		/// AddTraverseSetupGroup returns.
		/// </summary>
		int NumberOfTsTraverseSetupGroups { get; }

		/// <summary>
		/// Returns the index of the new group, used as iSetupGroup in the two calls below.
		/// </summary>
		int AddTraverseSetupGroup();

		/// <summary>
		/// The group index must come from AddTraverseSetupGroup or lie below
		/// NumberOfTsTraverseSetupGroups.
		/// </summary>
		ITsSetupRecord CreateTsTraverseSetupRecord(int iSetupGroup);

		/// <summary>
		/// Returns only the active records of the given group.
		/// </summary>
		IEnumerable<ITsSetupRecord> LoadActiveTraverseSetupRecords(int iSetupGroup);
		#endregion

		#region Inspection criteria collection
		/// <summary>
		/// Add a record to indicate the inspection criteria collection was used 
		/// for an object such as a utility line on utility node
		/// </summary>
		int AddInspectionCriteriaCollection(JOB_VCL_OBJ_REF vclRef, string objType, string objSubType);

		/// <summary>
		/// Get the number of inspection criteria collections
		/// </summary>
		int GetInspectionCriteriaCollectionCount();

		/// <summary>
		/// collectionID is the integer that AddInspectionCriteriaCollection returns.
		/// </summary>
		int AddInspectionCriterion(int collectionID, Guid RefCriteriaGuid, string criteria);

		int GetInspectionCriterionCount(int collectionID);
		#endregion

		#region Inspection issue report infomation

		/// <summary>
		/// Generate the issue items
		/// </summary>
		bool GenerateTAMIssueItems();

		/// <summary>
		/// Reads the items made by GenerateTAMIssueItems, so call that first to get fresh items.
		/// </summary>
		IEnumerable<TAMIssueItem> GetCurrentTAMIssueItems();

		/// <summary>
		/// Stores the issue Guid and issue time for one item.
		/// </summary>
		bool SetItemIssueInfo(TAMIssueItem item, Guid gIssueID, DateTime issuedDateTime);

		/// <summary>
		/// Values come back through ref parameters, and the return value says whether the lookup
		/// succeeded, so check it before using them.
		/// </summary>
		bool GetItemIssueInfo(TAMIssueItem item, ref Guid gIssueID, ref DateTime issuedDateTime, ref bool bSentToServer);

		/// <summary>
		/// Records one photo attachment of an issue item, with its own Guid.
		/// </summary>
		bool SetItemIssuePhotoInfo(TAMIssueItem item, string photoName, Guid gPhotoIssueID, DateTime issuedDateTime);

		/// <summary>
		/// Rebuilds the criteria that a stored set of inspection results was checked against.
		/// </summary>
		bool GetCriteriaCollectionsFromResults(JOB_INSPECTION_RESULT[] results, out IEnumerable<IGCInspectionDesignCriterion> collection);
		/// <summary>
		/// Maps an integer collection id to its Guid, and reports failure through the return value.
		/// </summary>
		bool GetCriteriaCollectionGuidById(int iCollectionId, out Guid collecitonGuid);
		#endregion

		#region Inspection issue upload process
		/// <summary>
		/// This count is stored in the job, and SetNumberOfQueuedInspectionIssues writes it.
		/// </summary>
		int GetNumberOfQueuedInspectionIssues();

		bool SetNumberOfQueuedInspectionIssues(int iIssueCount);

		/// <summary>
		/// Photo failures are reported through showPhotoError, separately from the overall result,
		/// so a true return can still carry a photo error.
		/// </summary>
		bool UploadIssues(IIssueDataStore dataStore, string attachmentBasePath, OnUploadingIssueHandler onUploadingIssue, out bool showPhotoError);
		#endregion

		#region Traverse database functions
		/// <summary>
		/// Writes traverse data and its schema to two separate JSON files.
		/// </summary>
		bool ExtractTraverseDataToJsonFiles(string jsonDataFile, string jsonSchemaFile);

		/// <summary>
		/// Builds a new spj file from the JSON data, using an existing spj file as the reference.
		/// </summary>
		bool GenerateTraverseSpjFileFromJsonFile(string jsonDataFile, string refSpjFile, string newSpjFile);
		#endregion
		#endregion
	}
}
