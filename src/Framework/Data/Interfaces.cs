using System;

namespace Brimeto.TELMELIX.Framework.Data
{
    /// <summary>
    /// This interface defines the methods and properties for projection engine object
    /// </summary>
    public interface IProjectionEngine : IDisposable
    {
        /// <summary>
        /// Projection is not usable by default upon its creation. This is to initialize projection provided to data layer
        /// </summary>
        void Initialize();

        /// <summary>
        /// Returns true is the projection is calibrated
        /// </summary>
        bool IsCalibrated();

        /// <summary>
        /// Loads calibration from the given dc file
        /// </summary>
        bool LoadCalibrationFromDC( string dcFileName, out Notelib.NLSmartString errorMsg);

        /// <summary>
        /// Reloads the calibration from the current dc file
        /// </summary>
        bool ReloadCalibrationFromDcFile();

        /// <summary>
        /// Returns the path to the geoid file requested, if found, else return empty string
        /// </summary>
        string FindGeoidInGGFFiles( string geoidName);

        //Projection doesn't own this object, don't dispose it.
        /// <summary>
        /// Returns internal projection object.
        /// </summary>
        object GetInternalObject();

        /// <summary>
        /// This function returns the latitude, longitude, and height for the location on earth of the given plane coordinate.
        /// </summary>
        bool PlaneToGeodeticCoordinate(
            double north,    // Northing of Plane Point in meters
            double east,     // Easting of Plane Point in meters
            double elevation,// Elevation of Plane Point in meters
            out double dLat, // Latitude coordinate of Plane Point
            out double dLongi,// Longitude coordinate of Plane Point
            out double dHeight // Height above Ellipsoid
            );

        /// <summary>
        /// This function returns the plane coordinate for a location on earth given latitude and longitude.
        /// </summary>

        bool GeodeticToPlaneCoordinate(
            double dLat, //Latitude in decimal degrees. West longitude is negative. 
            double dLongi,  // Longitude in decimal degrees. North longitude is positive.
            double dHeight, // Height above the ellipsoid in meters.
            out double north,// Returned Northing of Plane Point in meters
            out double east, // Returned Easting of Plane Point in meters
            out double elevation// Returned Elevation of Plane Point in meters
            );

        /// <summary>
        /// This function populates the calibration section of projection with csd file data
        /// </summary>
        bool SetToUseCsdFile(
            string sCsdFile
            );

        /// <summary>
        /// This function returns a list of names of all the Zone Groups in the csd file.
        /// </summary>
        void GetZoneGroupNames(System.Collections.Generic.List<string> zoneGroups);

        /// <summary>
        /// This function returns a list of names of all the Zones in the csd file.
        /// </summary>
        void GetZoneNames(string zoneGroupName, System.Collections.Generic.List<string> zoneNames);

        /// <summary>
        /// This function returns a list of names of all the Sites (formerly knows as Groups) in the csd file.
        /// </summary>
        void GetSiteNames(System.Collections.Generic.List<string> siteNames);

        /// <summary>
        /// This function returns a list of geoid names.
        /// </summary>
        void GetGeoidNames(System.Collections.Generic.List<string> geoidNames);

        /// <summary>
        /// This function returns a list of Datum names from loaded GGF. 
        /// </summary>
        void GetDatumNames(System.Collections.Generic.List<string> datumNames);

        /// <summary>
        /// This function returns the geoid filename for a given zone.
        /// </summary>
        bool GetSelectedZoneGeoidName(string pZoneGroupName, string pZoneName, out System.Text.StringBuilder geoid);

        /// <summary>
        /// This function returns the datum name for a given group and zone. 
        /// </summary> 
        bool SelectGroupAndZone(string group, string zone, string datum, string geoid, out Notelib.NLSmartString errorMsg);

        /// <summary>
        /// This function will do the same as SelectGroupAndZone, but will not update the calibration in the projection engine.
        /// </summary>
        bool PreSelectGroupAndZone(string group, string zone, string datum, string geoid, out Notelib.NLSmartString errorMsg);

        /// <summary>
        /// This function sets the path to the directory containing datum, geoid, and other Brimeto geodetic files
        /// </summary>
        void SetGeoDataDirectory();

        /// <summary>
        /// This function computes the WGS84 ellipsoid distance between two LLH coordinates. Elevation is ignored.
        /// </summary>
        double CalculateDistanceBetweenTwoLLHs( double dLat1, double dLng1, double dHt1, double dLat2, double dLng2, double dHt2);

        /// <summary>
        /// This function perform localization initialization. It reset the localization parameters to the default state.
        /// </summary>
        bool LocalizationInitialization(
            double dBaseLat, double dBaseLng, double dBaseHt, double dFalseNorth, double dFalseEast, 
            bool bSouthAzimuth, bool bSouthGrid, bool bWestGrid, string ptrRecordName, uint dwBaseSetupGroup,
            string ptrGeoidName, string ptrGeoidFileName );

        /// <summary>
        /// This function clears the localization control point list
        /// </summary>
        void LocalizationClearControlPointList();

        /// <summary>
        /// This function removes a control point from the localization control point list
        /// </summary>
        void LocalizationRemovePointFromControlPointList(string pointName);

        /// <summary>
        /// This function adds a control point to the localization control point list
        /// </summary>
        void LocalizationAddPointToControlPointList( string pointName, double dNorth, double dEast, double dElev, double dLat, double dLng, 
            double dHt, ProjectionLocalizationDimension eDim );

        /// <summary>
        /// This function changes the dimension type for a control point in the control point list
        /// </summary>
        bool LocalizationSetControlPointDimension(uint dwIndex, ProjectionLocalizationDimension eDim);

        //adjust only the horizontal coordinates of the localization control points
        bool LocalizationAdjustHorizontalOnly(out TdsProjectionError errorCode);
        //adjust only the vertical coordinates of the localization control points
        bool LocalizationAdjustVerticalOnly(out TdsProjectionError errorCode);
        //adjust both the horizontal and vertical coordinates of the localization control points
        bool LocalizationAdjustHorizontalAndVertical(out TdsProjectionError errorCode);

        /// <summary>
        /// This function applies the localization adjustment parameters to the coordinate system
        /// </summary>
        bool LocalizationApplyAdjustmentToCoordinateSystem(string siteName, string zoneGroupName, uint dwSetupGroup);

        /// <summary>
        /// This function returns the number of localization control points ion the control point list
        /// </summary>
        bool LocalizationGetNumberOfControlPointsInList( out uint numControl );

        /// <summary>
        /// This function returns a control point name for a given index
        /// </summary>
        bool LocalizationGetControlPointName(uint dwIndex, System.Text.StringBuilder pointName);

        /// <summary>
        /// This function returns a localization control point from the control point list
        /// </summary>
        bool LocalizationGetControlPoint(uint dwIndex, out double dNorth, out double dEast, out double dElev, 
            out double dLat, out double dLng, out double dHt, out ProjectionLocalizationDimension eDim );

        /// <summary>
        /// This function returns a localization control point residuals from the control point list. The control point list and the 
        /// control point residual lists are identical, but there are cases when they are not. Since the control point residuals are a
        /// separate list, this function cannot count on them being ordered the same as the control point list. Therefore, this function
        /// will match the name of the control point in the control point list with the name of the control point residual and then 
        /// return the residuals of the control point.
        /// </summary>
        bool LocalizationGetControlPointResiduals(uint dwIndex, out double dRmsN, out double dRmsE, out double dRmsV, 
            out ProjectionLocalizationDimension eDim );

        /// <summary>
        /// This function returns the localization results for horizontal
        /// </summary>
        bool LocalizationGetResultsHorizontal(out double dOriginNorth, out double dOriginEast, out double dTranslateNorth, out double dTranslateEast, 
            out double dRotation, out double dScale, out double dRmsN, out double dRmsE); 

        /// <summary>
        /// This function returns the localization results for vertical
        /// </summary>
        bool LocalizationGetResultsVertical(out double dOriginNorth, out double dOriginEast, out double dConstantSeparation, out double dSlopeNorth, 
            out double dSlopeEast, out double dRmsVertical);

        /// <summary>
        /// This function writes the station setup to the dc file
        /// </summary>
        bool WriteStationSetupToDC(string dcFileName, System.Collections.Generic.List<string> controlPointNames, bool bCurrentTraverseDataOnly);

        /// <summary>
        /// This function writes the station setup to the dc file
        /// </summary>
        bool WriteStationSetupToDC(string dcFileName, System.Collections.Generic.List<string> controlPointNames, bool bCurrentTraverseDataOnly, TraverseSiteSettings siteSettings);

        /// <summary>
        /// This function writes the calibration points to the dc file
        /// </summary>
        bool WriteCalibrationPointsToDC(string dcFileName);

        /// <summary>
        /// This function writes the calibration to the dc file
        /// </summary>
        bool WriteCalibrationToDC(string dcFileName);

        /// <summary>
        /// This function returns all loaded ggf grid files. 
        /// </summary>
        void GetAllGgfFiles(System.Collections.Generic.List<string> gridNames, System.Collections.Generic.List<string> gridFileNames);

        /// <summary>
        /// This function returns the loaded ggf grid files in the given path. 
        /// Path can be null or empty string, in which case, all loaded ggf grid files will be returned. 
        /// Otherwise, only the ggf files in the given path will be returned. 
        /// </summary>
        void GetGgfFiles(string sPath, System.Collections.Generic.List<string> gridNames, System.Collections.Generic.List<string> gridFileNames);

        /// <summary>
        /// This function returns true if the current projection has horizontal and vertical adjustment incorporated
        /// </summary>
        bool ProjectionHasHVAdjustment();

        /// <summary>
        /// This function logs the current Dc file information for debugging
        /// </summary>
        bool LogDcFileInfo();

        /// <summary>
        /// This function returns true if the current projection used a geoid model and outputs the geoid file name if it exists
        /// </summary>
        bool ProjectionUsedGeoid(out string geoidFileName);

        /// <summary>
        /// This function retrieves map scale, combined scale, or convergence.
        /// </summary>
        bool GetScaleAndConvergence(double dNorthing, double dEasting, double dElevation, out double pMapScale, out double pCombinedScale, out double pConvergence);

        /// <summary>
        /// A flag to tell if RTX datum shift is valid.
        /// </summary>
        bool RtxDatumShiftIsValid { get; }

        /// <summary>
        /// This function allows RTX datum shift values to the applied to the projection engine.
        /// </summary>
        void SetRtxDatumShift(double dx, double dy, double dz, double dSigmaE, double dSigmaN, double dSigmaU);

        /// <summary>
        /// This function retrieves the datum shift which was applied by RTX.
        /// </summary>
        void GetRtxDatumShift(out double dx, out double dy, out double dz, out double dsigmaE, out double dsigmaN, out double dsigmaU);

        /// <summary>
        /// This function invalidates RTX datum shift.
        /// </summary>
        void InvalidateRtxDatumShift();

        /// <summary>
        /// This function writes rtx datum shift information to dc
        /// </summary>
        bool WriteRtxDatumShiftToDc();
    }
}

namespace Brimeto.TELMELIX.Framework.Data
{
    /// <summary>
    /// A road context identified by ContextId. Check IsInitialized before use; unit and azimuth
    /// format are set through the two setters.
    /// </summary>
    public interface IRoadContext : IDisposable
    {
        /// <summary>
        /// This function retrieves the unit preference format number of the road context object
        /// </summary>
        int GetTMFormatUnitInt();

        /// <summary>
        /// This function sets the unit preference in the road context object
        /// </summary>
        void UseUserUnit(Notelib.Units.SurveyUnits unit);

        /// <summary>
        /// This function sets the azimuth format in the road context object
        /// </summary>
        void SetAzimuthFormat(Notelib.Units.AzimuthFormats azimuthFormat);

        /// <summary>
        /// This function returns the unique identifier for this context.
        /// </summary>
        int ContextId { get; }

        /// <summary>
        /// This function checks to see if the context has been initialized
        /// </summary>
        bool  IsInitialized();

    }

    /// <summary>
    /// This class represents an attribute table for a shape object.
    /// </summary>
    public interface IShapeAttributeMap
    {
        /// <summary>
        /// This function gets the attribute object, the user will have to cast to the specific type provided on the SetValue function
        /// </summary>
        object this[ShapeAttribute attribute] { get; set; }

        /// <summary>
        /// This function returns every attribute contained in the table
        /// </summary>
        System.Collections.Generic.IEnumerator<ShapeAttribute> GetAttributes();
    }

    /// <summary>
    /// This interface represents an object store that holds shape objects and provides simple access functions.
    /// </summary>
    public interface IShapeObjectDB
    {
        /// <summary>
        /// Total shape count; points and polylines are counted separately below.
        /// </summary>
        int ShapeCount { get; }
        int PointCount { get; }
        int PolylineCount { get; }

        //Document Functions

        /// <summary>
        /// Adds a document to a store
        /// </summary>
        bool AddDocument(IGCShapeObjectDocument doc, Brimeto.TELMELIX.UI.IGCUIFactory uiFactory);

        /// <summary>
        /// Removes all docs the from store, and all the points and polylines that may reference them
        /// </summary>
        /// <returns></returns>
        bool RemoveAllDocuments();

        /// <summary>
        /// Loads demo point and polyline data
        /// </summary>
        void LoadDemoData(int nPoint, int nLines, Notelib.NLExtents extents);


        //Point functions

        /// <summary>
        /// Creates and adds points to a document in a store
        /// </summary>
        IGCPoint CreateJobPoint(Notelib.NLLocation location, string name);

        /// <summary>
        /// Create point within particular document
        /// </summary>
        IGCPoint CreatePoint(Notelib.NLLocation location, IGCShapeObjectDocument doc, string name);

        /// <summary>
        /// Add control point to particular control csv document
        /// </summary>
        IGCPoint CreateJobControlPoint(Notelib.NLLocation location, string name);

        /// <summary>
        /// Adds a new control point at the end of the control documents. Typically used
        /// at the end of a localization assuming the sorted points in the controldoc are stale
        /// </summary>
        IGCPoint AppendControlPoint(Notelib.NLLocation loc, string name, string desc);

        /// <summary>
        /// Removes a point from its document
        /// </summary>
        bool DeletePoint(IGCPoint point);

        /// <summary>
        /// Marks the containing document dirty.
        /// </summary>
        bool SavePoint(IGCPoint point);

        /// <summary>
        /// Check if a point name is valid for use
        /// </summary>
        bool IsValidPointName(string name, bool allowStkPtNames);

        /// <summary>
        /// Get a list of invlid chars in a point name
        /// </summary>
        char[] ValidChars { get; }

        /// <summary>
        /// Get an invalid point name message
        /// </summary>
        Notelib.NLSmartString InvalidNameMsg(Notelib.NLSmartString entity);

        /// <summary>
        /// Returns the point with given name across all documents, excluding
        /// design points.
        /// </summary>
        /// <param name="name">Name of the point.</param>
        /// <returns>The point with given name, otherwise null.</returns>
        IGCPoint GetPointByName(string name);

        /// <summary>
        /// Returns next available unique point name. It may differ based on current number of files attached (e.g. jc/pc)
        /// </summary>
        string GetNextAvailablePointName(string startAt);

        /// <summary>
        /// This function take a given point name and increments the numbers and alpha at the end until a unique one is found
        /// </summary>
        string IncrementPointName(string start);

        /// <summary>
        /// This function checks if a DXF Arc point name already exists in the points DB.
        /// </summary>
        bool DoesDxfArcNameExist(string sName);

        /// <summary>
        /// This function returns next available unique DXF-ARC point name.
        /// </summary>
        string GetNextAvailableDxfArcName(string startAt);

        /// <summary>
        /// Set the attribute value of the given shape object
        /// </summary>
        bool SetAttributeValue(IGCShapeObject shapeObj, ShapeAttribute attribute, object attrObj);

        /// <summary>
        /// Return an attribute table for a particular shape object
        /// </summary>
        IShapeAttributeMap CreateAttributeMap(IGCShapeObject shapeObj);

        /// <summary>
        /// Set the attribute table to the shape object
        /// </summary>
        bool SetAttributeValues(IGCShapeObject shapeObj, IShapeAttributeMap attrMap);

        /// <summary>
        /// Erase an attribute value from a shape object
        /// </summary>
        bool RemoveAttribute(IGCShapeObject shapeObj, ShapeAttribute attribute);

        /// <summary>
        /// GetPoints and GetAllPoints differ in which documents they cover. The control and
        /// stakeout variants restrict the result to those documents, and every variant is limited
        /// to the extent.
        /// </summary>
        System.Collections.Generic.IEnumerable<IGCPoint> GetPoints(Notelib.NLExtents extent);
        System.Collections.Generic.IEnumerable<IGCPoint> GetAllPoints(Notelib.NLExtents extent);
        System.Collections.Generic.IEnumerable<IGCPoint> GetControlPoints(Notelib.NLExtents extent);
        System.Collections.Generic.IEnumerable<IGCPoint> GetStakeoutPoints(Notelib.NLExtents extent);

        System.Collections.Generic.IEnumerable<IGCPolyline> GetPolylines(Notelib.NLExtents extent);
        System.Collections.Generic.IEnumerable<IGCPolyline> GetPolylines();

        /// <summary>
        /// Same queries with dwFilter added as a bit filter, which the unfiltered overloads leave
        /// out.
        /// </summary>
        System.Collections.Generic.IEnumerable<IGCPoint> GetPoints(Notelib.NLExtents extent, uint dwFilter);
        System.Collections.Generic.IEnumerable<IGCPoint> GetAllPoints(Notelib.NLExtents extent, uint dwFilter);
        System.Collections.Generic.IEnumerable<IGCPolyline> GetPolylines(Notelib.NLExtents extent, uint dwFilter);

        /// <summary>
        /// Selects the points within dSearchRadius of (x, y) that pass dwFilter. The polyline
        /// variant below applies the same rule to lines.
        /// </summary>
        System.Collections.Generic.IEnumerable<IGCPoint> SelectPoints(double x, double y, double dSearchRadius, uint dwFilter);
        System.Collections.Generic.IEnumerable<IGCPolyline> SelectPolylines(double x, double y, double dSearchRadius, uint dwFilter);

        /// <summary>
        /// The bounding box of the store. The summaries of the two variants below call them
        /// linear-time searches, so prefer this one when check and design points need no special
        /// handling.
        /// </summary>
        Notelib.NLExtents GetExtent();
        /// <summary>
        /// Get the bounding box of all the points in all documents,
        /// excluding the check points.
        /// This function may be expensive since it does linear time search.
        /// </summary>
        /// <returns></returns>
        Notelib.NLExtents GetExtentWithoutCheckPoints();

        /// <summary>
        /// Returns the extent of all points in ShapeObjectDB, including
        /// design points.
        /// This function is expensive since it does linear time search.
        /// It is recommended to use this method only after uploadig design 
        /// elevation
        /// </summary>
        /// <returns></returns>
        Notelib.NLExtents GetFullExtent();

        /// <summary>
        /// Get a line where a point belongs to. 
        /// </summary>
        bool GetClosestDxfLinePoint(double x, double y, double dSearchRadius, out Notelib.NLLocation closestLoc, out double dClosestDistance);

        /// <summary>
        /// Given a point, find out if it's in a polyline.
        /// The two version of this function, second version should be faster to execute,
        /// because we don't need to search all the points in ShapeObjectDB.
        /// </summary>
        bool IsChangingPoint(IGCPoint point);
        /// <summary>
        /// The ref overload hands back the connecting line through connectedLine. The overload
        /// below tests one given line, which per the summary is the faster check.
        /// </summary>
        bool IsPointOnLine(IGCPoint point, ref IGCPolyline connectedLine);
        /// <summary>
        /// Tests membership in the supplied line only, instead of finding the line.
        /// </summary>
        bool IsPointOnLine(IGCPoint point, IGCPolyline line);

        /// <summary>
        /// Polyline generation API for DXF export
        /// </summary>
        IGCPolyline CreateJobPolyline();
        /// <summary>
        /// Adds a polyline from CreateJobPolyline to the store; the bool reports whether the add
        /// succeeded.
        /// </summary>
        bool AddJobPolyline(IGCPolyline polyline);
        /// <summary>
        /// bSaveToFile chooses whether creating the segment also persists it. With false the
        /// segment is created without that save.
        /// </summary>
        IGCLineSegment CreateLineSegment(IGCPolyline polyline, IGCPoint pt1, IGCPoint pt2, bool bSaveToFile);

        /// <summary>
        /// Links a staked point to its design point. The count, list and last-point queries below
        /// read these links.
        /// </summary>
        void LinkDesignAndStakeoutPoint(IGCPoint designPoint, IGCPoint stakedPoint);
        /// <summary>
        /// The number of staked points linked to designPoint through LinkDesignAndStakeoutPoint.
        /// </summary>
        int GetStakeoutPointCountForDesignPoint(IGCPoint designPoint);
        System.Collections.Generic.IEnumerable<IGCPoint> GetStakeoutPointsForDesignPoint(IGCPoint designPoint);
        /// <summary>
        /// The most recent staked point linked to designPoint.
        /// </summary>
        IGCPoint GetLastStakeoutPointForDesignPoint(IGCPoint designPoint);

        /// <summary>
        /// Get existing Alignment for a polyline, or create a new Alignment object if not available.
        /// </summary>
        IGCAlignment GetAlignment(IGCPolyline polyline);

        /// <summary>
        /// Makes the polyline's alignment the working one; GetWorkingAlignment below returns it.
        /// </summary>
        IGCAlignment SelectWorkingAlignment(IGCPolyline polyline);
        /// <summary>
        /// Returns the alignment last set by SelectWorkingAlignment.
        /// </summary>
        IGCAlignment GetWorkingAlignment();

        /// <summary>
        /// This function returns an IProjectionEngine object
        /// </summary>
        IProjectionEngine GetProjectionEngine();

        /// <summary>
        /// This function notify shape object db that the last caller of IShapeObjectDB.GetProjection is no longer using it and that projection lock can be released
        /// </summary>
        void ReleaseProjectionEngine();

        /// <summary>
        /// Deletes a batch of points; the bool reports the outcome of the whole call.
        /// </summary>
        bool DeletePoints(System.Collections.Generic.List<IGCPoint> points);
        /// <summary>
        /// With deleteAllPoints set, the line's points are deleted as well, except those in
        /// exceptionalPoints.
        /// </summary>
        bool DeletePolyline(IGCPolyline polyline, bool deleteAllPoints, System.Collections.Generic.List<IGCPoint> exceptionalPoints);
        /// <summary>
        /// Deletes a point that belongs to a line; the plain DeletePoint above covers a point
        /// removed from its document.
        /// </summary>
        bool DeleteLinePoint(IGCPoint point);

        /// <summary>
        /// The primary design surface. GetSecondDesignSurface returns a separate second one.
        /// </summary>
        IDesignSurface GetDesignSurface();
        IDesignSurface GetSecondDesignSurface();

        /// <summary>
        /// Refreshes design elevations. GetDesignElevation and GetDesignElevationCacheCount read
        /// the results.
        /// </summary>
        void UpdateDesignElevations();

        /// <summary>
        /// The FXL file of the current job. GetJobFxlHandler below returns the handler object.
        /// </summary>
        FxlFile GetFxlFile();

        //
        // This interface returns the instance of FXLHandler for the current Job. This calls into SolutionCore and 
        // cannot be implemented in Brimeto.TELMELIX.Base.dll
        //
        object GetJobFxlHandler();

        /// <summary>
        /// The number of design elevations currently held, as filled by UpdateDesignElevations and
        /// SetDesignElevation.
        /// </summary>
        int GetDesignElevationCacheCount();

        /// <summary>
        /// Get the design elevation for a given point.
        ///</summary>
        /// <param name="dDesignElevation">specify a different default value</param>
        bool GetDesignElevation(IGCPoint point, ref double dDesignElevation);

        /// <summary>
        /// Assign a non-default design elevation for a given stationing point.
        /// A stationing point is any point that can appear on a Road between 
        /// two end of Road (From and To Staion).
        /// </summary>
        void SetDesignElevation(IGCPoint point, double dDesignElevation);

        /// <summary>
        /// This function returns the id of the locked ResourceLock object for CSV and DXF docs that that ObjectDb has taken a lock on. 
        /// </summary>
        uint GetResourceLockId();

        /// <summary>
        /// Returns an int kept from job load; the doc getters below describe points loaded at job
        /// open.
        /// </summary>
        int GetLoadTimePoint();

        /// <summary>
        /// This function returns the stake out doc portion of the points loaded at job open.
        /// </summary>
        IGCShapeCsvDocument GetStakeoutDoc();

        /// <summary>
        /// This function returns the control doc portion of the points loaded at job open.
        /// </summary>
        IGCShapeCsvDocument GetControlDoc();

        /// <summary>
        /// This function returns the job doc portion of the points loaded at job open.
        /// </summary>
        IGCJobDocument GetJobDoc();

        /// <summary>
        /// This function returns the dxf arc doc portion of the points loaded at job open.
        /// </summary>
        IGCDxfDocument GetDxfArcDoc();

        /// <summary>
        /// This function returns the dxf circle doc portion of the points loaded at job open.
        /// </summary>
        IGCDxfDocument GetDxfCircleDoc();

        /// <summary>
        /// This function returns the road doc portion of the points loaded at job open.
        /// </summary>
        IGCShapeRoadDocument GetRoadDoc();

        /// <summary>
        /// This function returns the count of total station setup points
        /// </summary>
        int StationSetupTotalCount { get; }

        /// <summary>
        /// This function creates a new station setup record and returns an INetTraverseSetupRecord object
        /// </summary>
         ITsSetupRecord CreateTsStationSetupRecord();

        /// <summary>
        /// This function loads a INetTraverseSetupRecord with a station setup record with the given index
        /// </summary>
        ITsSetupRecord LoadTsStationSetupRecord(int index);

        /// <summary>
        /// This function returns the count of total traverse setup groups
        /// </summary>
        int NumberOfTsTraverseSetupGroups { get; }

        /// <summary>
        /// This function adds a new traverse setup group to shape object db. And returns the new count of setup groups.
        /// </summary>
        int AddTraverseSetupGroup();

        /// <summary>
        /// This function creates a new traverse setup record and returns an INetTraverseSetupRecord object.
        /// </summary>
        ITsSetupRecord CreateTsTraverseSetupRecord(int iSetupGroup);

        /// <summary>
        /// This function returns a list of INetTraverseSetupRecords.
        /// </summary>
        System.Collections.Generic.IEnumerable<ITsSetupRecord> LoadActiveTsTraverseSetupRecords(int iSetupGroup);

        /// <summary>
        /// This function generates report based on current adjustment setting.
        /// This is a main entry point for above horizontal, above vertical and traverse adjustment report.
        /// </summary>
        bool GenerateTraverseReport(
                string dcFileName,
                TraverseAdjustmentSettings settings, out TraverseReport report);

        /// <summary>
        /// This overload adds site settings. The shorter overload has the same inputs without them,
        /// matching the two WriteStationSetupToDC overloads.
        /// </summary>
        bool GenerateTraverseReport(
                string dcFileName,
                TraverseAdjustmentSettings settings,
                TraverseSiteSettings siteSettings, out TraverseReport report);

        /// <summary>
        /// Besides writing the formatted report to resultOuputFile, this passes the report groups
        /// back through reportItemArray.
        /// </summary>
        bool WriteTraverseReportToFileForQA(TraverseReport_Formatted report, string resultOuputFile, out ReportGroupItem[] reportItemArray);
    }

    /// <summary>
    /// This interface represents a store that shape objects are added to.
    /// </summary>
    public interface IShapeObjectStore
    {
        /// <summary>
        /// The adding side of the store. IShapeObjectDB is the query side, and Refresh on
        /// IVCLProject fills an IShapeObjectStore.
        /// </summary>
        void LoadDemoData(int nPoint, int nLines, Notelib.NLExtents extents);
        /// <summary>
        /// Adds an ordinary point; the stakeout and control points below have their own add
        /// methods.
        /// </summary>
        void AddPoint(IGCPoint point);
        void AddPolyline(IGCPolyline polyline);
        void AddStakeoutPoint(IGCPoint point);
        void AddControlPoint(IGCPoint point);
    }
}

namespace Brimeto.TELMELIX.Framework.Data
{
    //------------------------------------------------------------------------
    /// <summary>
    /// This interface defines the style guide manager object.  Style guide manager provides
    /// the interface to access all predefined and loaded style guides in the system.
    /// </summary>
    //------------------------------------------------------------------------
    public interface IStyleGuideManager
    {
        /// <summary>
        /// This function returns the TELMELIX default style guide.
        /// </summary>
        StyleGuide SCS900DefaultStyleGuide { get; }

        /// <summary>
        /// This function returns the list of supported TELMELIX style guide data types
        /// </summary>
        System.Collections.Generic.IEnumerable<StyleGuideDataType> SupportedStyleGuideDataTypes { get; }

        /// <summary>
        /// This function returns the list of style guides including both system-predefined and loaded.
        /// This function will exclude hidden style guides.
        /// </summary>
        System.Collections.Generic.IEnumerable<StyleGuide> StyleGuides { get; }

        /// <summary>
        /// This function tries to load style guides from the given file.
        /// </summary>
        bool LoadStyleGuidesFromFile( string fileName, out StyleGuideErrors error);

        /// <summary>
        /// This function creates a new style guide with given settings and items.
        /// </summary>
        StyleGuide CreateStyleGuide( StyleGuideSettings settings, System.Collections.Generic.List<StyleGuideItem> items, out StyleGuideCreationErrorInfo errorInfo);

        /// <summary>
        /// This function stores loaded style guides to the given file.
        /// </summary>
        bool SaveStyleGuidesToFile( string basePath, string fileName, out StyleGuideErrors error);
    }
}

namespace Brimeto.TELMELIX.Framework.Data
{
    /// <summary>
    /// One total station setup record, read through the Temp getters and written through the Save
    /// methods. SaveTsSetup needs the traverse group set first.
    /// </summary>
    public interface ITsSetupRecord
    {
        /// <summary>
        /// This function returns the number of setup points in the record
        /// </summary>
        int SetupPointCount { get; }

        /// <summary>
        /// This function returns the total stations horizontal accuracy as a formatted string
        /// </summary>
        string TempTsStationHorizAccuracy { get; }

        /// <summary>
        /// This function returns the total stations vertical accuracy as a formatted string
        /// </summary>
        string TempTsStationVertAccuracy { get; }

        /// <summary>
        /// This function returns the total station model as a string
        /// </summary>
        string TempTsStationModel { get; }

        /// <summary>
        /// This function returns the total station serial number as a string
        /// </summary>
        string TempTsStationSerial { get; }

        /// <summary>
        /// This function returns the total station firm ware as a string
        /// </summary>
        string TempTsStationFirmware { get; }

        /// <summary>
        /// This function returns the total station weather pressure
        /// </summary>
        double TempTsStationPressure { get; }

        /// <summary>
        /// This function returns the total station weather temperature
        /// </summary>
        double TempTsStationTemperature { get; }

        /// <summary>
        /// This function returns the total station weather PPM
        /// </summary>
        double TempTsStationPPM { get; }

        /// <summary>
        ///  This function returns the JOB_TS_SETUP_POINT structure for the given index
        /// </summary>
        JOB_TS_SETUP_POINT TempTsStationSetupPoint(int index, ref int repShotCount);

        /// <summary>
        /// This function returns JOB_TOTAL_STATION_ACCURACY structure
        /// </summary>
        JOB_TOTAL_STATION_ACCURACY TempTSAccuracy();

        /// <summary>
        /// This function returns true of TDS initialized the structure for the network measurement info. false otherwise.
        /// </summary>
        bool TempTsStationNetworkMeasurementInfo(ref JOB_NETWORK_MEASUREMENT_INFO tsNetworkMeasurementInfo);

        /// <summary>
        /// This function returns the JOB_REPETITION_SHOT structure for the given backBeargingNdx and index
        /// </summary>
        JOB_REPETITION_SHOT TempTsStationGetRepetitionShot(int backBearingNdx, int index);

        /// <summary>
        /// This function returns the JOB_TS_SETUP_POINT_TARGET_INFO structure for the given pointIndex
        /// </summary>
        JOB_TS_SETUP_POINT_TARGET_INFO TempTsStationSetupPointTargetInfo(int pointIndex);

        /// <summary>
        /// This function returns the JOB_TS_SETUP_POINT_TARGET_INFO structure for the given pointIndex.
        /// </summary>
        bool TempTsStationSetupPointTargetInfo(int pointIndex, out JOB_TS_SETUP_POINT_TARGET_INFO pointInfo);

        /// <summary>
        /// Each getter returns false when its info could not be supplied; read the out struct only
        /// when it returns true.
        /// </summary>
        bool GetTsAtmosphereInfo(out JOB_ATMOSPHERE_INFO atmosphereInfo);
        bool GetTsWorkOrderInfo(out JOB_WORKORDER_INFO workOrderInfo);
        bool GetTsOperatorInfo(out JOB_OPERATOR_INFO operatorInfo);
        bool GetTsTotalStationInfo(out JOB_TOTAL_STATION_INFO totalStationInfo);
        
        // Temporary function to obtain extra info
        bool GetTsStationSetupPointTargetExtraInfo(int pointIndex, out JOB_TS_SETUP_POINT_TARGET_EXTRA_INFO targetExtraInfo);

        /// <summary>
        /// This function sets any of the attributes that pertain to the info structures
        /// </summary>
        void SaveAttributesToTsSetupRecord(ShapeAttribute attribute, object attribtuteData);

        /// <summary>
        /// This function sets any of the attributes that pertain to the TsSetupPoint structure
        /// </summary>
        void SaveTsStationSetupPoint(ShapeAttribute attribute, int iIndex, object attributeData, int iTotalShots);

        /// <summary>
        /// This function sets any of the attributes that pertain to the INetTotalStationTargetInfo structure
        /// </summary>
        void SaveTsSetupPointTargetInfo(ShapeAttribute attribute, int iIndex, object attributeData);
        /// <summary>
        /// The extra-info counterpart of SaveTsSetupPointTargetInfo, matching
        /// GetTsStationSetupPointTargetExtraInfo.
        /// </summary>
        void SaveTsSetupPointTargetExtraInfo(ShapeAttribute attribute, int iIndex, object attributeData);

        /// <summary>
        /// This function sets any of the attributes that pertain to the tsRepetitionShot structure
        /// </summary>
        void SaveTsSetupRepetitionShot(ShapeAttribute attribute, int iPointIndex, int iShotIndex, object attributeData);

        /// <summary>
        /// This function sets the off set attributes
        /// </summary>
        void SaveTsSetupDrTargetOffset(ShapeAttribute attribute, int iPointIndex, object attributeData);

        /// <summary>
        /// This function sets the current traverse setup record to indicate it is not active anymore
        /// </summary>
        bool DeactivateTsTraverseSetup();

        /// <summary>
        /// This function returns true if current traverse setup record is active, otherwise false
        /// </summary>
        bool IsTraverseSetupActive();

        /// <summary>
        /// This function sets the traverse setup record that the TDS measurements reside in
        /// </summary>
        bool SetTsTraverseSetupRecordIndex(int iRecordIndex);

        /// <summary>
        /// Reads back the index set by SetTsTraverseSetupRecordIndex through the ref argument; the
        /// bool reports whether one is available.
        /// </summary>
        bool GetTsTraverseSetupRecordIndex(ref int iRecordIndex);

        /// <summary>
        /// Save traverse setup
        /// </summary>
        /// <remarks>The traverse group must have been set before calling</remarks>
        void SaveTsSetup();

        /// <summary>
        /// Unloads any setup that is currently loaded
        /// </summary>
        void UnloadTsSetup();
    }
}

namespace Brimeto.TELMELIX.Framework.Data
{
  /// <summary>
  ///   Interface for VCLArcSegment.
  /// </summary>
  public interface IVCLArcSegment : IVCLViewableEntity, IVCLSegment
  {
    /// <summary>
    ///   Specifies whether the Arc is to the left or right side of the Segment.
    /// </summary>
    VCLSide Side { get; }

    /// <summary>
    ///   Arbitrary point on the radius of this ARC.
    /// </summary>
    IVCLPoint3D RadiusPoint { get; }
  }

	/// <summary>
	/// A road corridor, both a snap-in and a 3D model. It is bounded by FirstTemplate and
	/// LastTemplate and is evaluated per station through ManifestedTemplate.
	/// </summary>
	public interface IVCLCorridor : IVCLSnapIn, IVCLModel3D
  {
		/// <summary>
		/// The world view hosting this corridor; its HostingProject gives the owning project.
		/// </summary>
		IVCLWorldView Site { get; }

		/// <summary>
		/// A key for IVCLProject.Lookup, which returns the profile view of this horizontal
		/// alignment.
		/// </summary>
		int HorizontalAlignmentSerialNumber { get; }

    IVCLTemplateBase LastTemplate { get; }
    IVCLTemplateBase FirstTemplate { get; }
    /// <summary>
    /// The level id to pass to IVCLManifestedTemplateSegment.IsMemberOfLevel when picking segments
    /// of the active level.
    /// </summary>
    int ActiveLevelId { get; }

    /// <summary>
    /// The template evaluated at the given station, as segments between nodes plus a center point.
    /// </summary>
    IVCLManifestedTemplate ManifestedTemplate(double station);
    Notelib.NLExtents Extents { get; }
	}

	/// <summary>
	/// CreateStation takes a station within a segment together with the segment index, matching the
	/// segment-plus-position form used by IVCLPolyseg.
	/// </summary>
	public interface IVCLHorizontalAlignment
	{
		/// <summary>
		/// Converts between length along the alignment and station values that take station
		/// equations into account.
		/// </summary>
		IVCLStationEquationTable StationTable { get; }
		IVCLStation CreateStation(double segmentStation, int segment);
	}

	/// <summary>
	/// Carries only Segments. IVCLManifestedTemplate has the same Segments property and adds
	/// Center.
	/// </summary>
	public interface IVCLIVCLManifestedTemplate
	{
		System.Collections.Generic.IEnumerable<IVCLManifestedTemplateSegment> Segments { get; }
	}

	public interface IVCLManifestedRawData
	{
		IVCLManifestedTemplate ManifestedTemplate { get; }
	}

	/// <summary>
	/// Segments join manifested nodes. Center is the template's reference point.
	/// </summary>
	public interface IVCLManifestedTemplate
	{
		System.Collections.Generic.IEnumerable<IVCLManifestedTemplateSegment> Segments { get; }
		IVCLPoint3D Center { get; }
	}

	/// <summary>
	/// Offset and Elevation place the node in the cross section, while Coordinate gives its 3D
	/// position.
	/// </summary>
	public interface IVCLManifestedTemplateNode
	{
		double Offset { get; }
		double Elevation { get; }
		IVCLPoint3D Coordinate { get; }
		IVCLVirtualTemplateNode VirtualNode { get; }
	}

	/// <summary>
	/// A template segment from Node1 to Node2.
	/// </summary>
	public interface IVCLManifestedTemplateSegment
	{
		IVCLManifestedTemplateNode Node1 { get; }
		IVCLManifestedTemplateNode Node2 { get; }

		/// <summary>
		/// Tests level membership, for example against IVCLCorridor.ActiveLevelId.
		/// </summary>
		bool IsMemberOfLevel(int id);
	}

  /// <summary>
  /// A triangulated 3D model. Triangles are addressed by index from zero up to NumberOfTriangles,
  /// and corners by byte.
  /// </summary>
  public interface IVCLModel3D : IVCLSnapIn
  {
    Notelib.NLExtents Extents { get; }

    string Name { get; }
    /// <summary>
    /// Returns false when the point cannot be put on the surface; result is only meaningful on
    /// true.
    /// </summary>
    bool PickSurface(IVCLPoint3D point, out IVCLPoint3D result);
    int NumberOfVertices { get; }
    int NumberOfTriangles { get; }
    /// <summary>
    /// Gives both the vertex index and the point at one corner of a triangle.
    /// </summary>
    void GetTriangleVertex(int iTriangle, byte corner, out int vertex, out IVCLPoint3D point);
    /// <summary>
    /// Gives the triangle next to the given corner; the byte output is named unused.
    /// </summary>
    void GetTriangleAdjacent(int iTriangle, byte corner, out int iTriangleAdjacent1, out byte unused);
    IVCLPoint3D CreatePoint(double x, double y, double z);
    /// <summary>
    /// Cuts the model along the line from point1 to point2 and returns the section as a polyseg.
    /// </summary>
    IVCLPolyseg ComputeCrossSection(IVCLPoint3D point1, IVCLPoint3D point2);
    /// <summary>
    /// The elevation range of the model.
    /// </summary>
    double MaxElevation { get; }
    double MinElevation { get; }
  }

	/// <summary>
	/// A node of a polyseg. Index is settable so that a caller can renumber nodes.
	/// </summary>
	public interface IVCLNode
	{
		IVCLPoint3D Point { get; }

		/// <summary>
		///   Gets the station value.
		/// </summary>
		double Station { get; }

		/// <summary>
		///   Generic property for Index of a Node.
		/// </summary>
		int Index { get; set; }
	}

  /// <summary>
  ///   Interface for VCLPoint.
  /// </summary>
  public interface IVCLPoint : IVCLSnapIn
  {
    /// <summary>
    /// The point's identifier and its 3D position.
    /// </summary>
    string PointID { get; }

    IVCLPoint3D Position { get; }
  }

  /// <summary>
  ///   Interface for VCLPoint3D.
  /// </summary>
  public interface IVCLPoint3D : IVCLSnapIn, IVCLViewableEntity
  {
    /// <summary>
    /// Plain coordinates. NLLocation is used elsewhere for map and cross-section positions.
    /// </summary>
    double X { get; }

    double Y { get; }

    double Z { get; }
  }

	/// <summary>
	/// Interface for VCLPolyseg
	/// </summary>
	public interface IVCLPolyseg : IVCLSnapIn
	{
		/// <summary>
		/// Walk the segments by starting at FirstSegment and repeatedly calling Next.
		/// </summary>
		IVCLSegment FirstSegment { get; }

		IVCLSegment Next(IVCLSegment seg);

		/// <summary>
		/// Gets the Number of Poinst in this Polyseg.
		/// </summary>
		int NumberOfNodes { get; }

    /// <summary>
    /// Indexed node access; GetNode below takes the same index.
    /// </summary>
    IVCLNode this[int Index] { get; }

		/// <summary>
		/// Offsets a polyseg.
		/// </summary>
		bool Offset(VCLSide lr, double offset, out IVCLPolyseg polyseg_new);

		/// <summary>
		///  Attempt to find point at a given station.
		///  dSegmentStation incupsulates or the sement number and the distance within the segment.
		///  pSegmetStation values are defined as whole numbers for represnting the segment and
		///  The decimal portion fro within the segment.
		/// </summary>
		bool FindPointFromStation(
			double dSegmentStation
			, out IVCLSegment segment
			, out double t
			, out IVCLPoint3D unused
			, out IVCLVector3D v
			);

		IVCLNode GetNode(int index);
		IVCLNode FirstNode { get; }
		IVCLNode LastNode { get; }

    /// <summary>
    /// Creates a point for use with this polyseg, such as the input to FindPointFromPoint.
    /// </summary>
    IVCLPoint3D CreatePoint(double x, double y, double z);

		/// <summary>
		/// Projects a point onto the polyseg. The outputs give the segment, the parameter t on it,
		/// the point on line, the station, the direction, the distance from the line and the side.
		/// </summary>
		bool FindPointFromPoint(
			IVCLPoint3D point
			, out IVCLSegment Segment
			, out double t
			, out IVCLPoint3D pol
			, out double station
			, out IVCLVector3D az
			, out double dist
			, out VCLSide lr
			);


	  /// <summary>
	  /// Inserts NewNode into the node chain relative to Previous.
	  /// </summary>
	  void Insert( IVCLNode Previous, IVCLNode NewNode);
	}

	public interface IVCLProfileView
	{
		/// <summary>
		/// Computes the profile as a polyseg; HorizontalAlignment gives the related plan alignment.
		/// </summary>
		IVCLPolyseg ComputePolySeg();
		IVCLHorizontalAlignment HorizontalAlignment { get; }
	}

	public interface IVCLProject
	{
		int HorizontalAlignmentSerialNumber { get; }

		/// <summary>
		/// Resolves a serial number such as IVCLCorridor.HorizontalAlignmentSerialNumber to its
		/// profile view.
		/// </summary>
		IVCLProfileView Lookup(int horizontalAlignmentSerialNumber);

		#region PtrOf,WeakRef
		/// <summary>
		/// List of SnapIns contained by this group.
		/// </summary>
		System.Collections.Generic.List<IVCLSnapIn> SnapIns { get; }

		/// <summary>
		/// List of NodeTypes.
		/// </summary>
		System.Collections.Generic.IEnumerable<SupportedUtilityNodeType> NodeTypes { get; }

		/// <summary>
		/// Number of Networks.
		/// </summary>
		int NumberOfNetworks { get; }
		#endregion PtrOf,WeakRef

		/// <summary>
		/// Refreshes the project from ownerDoc and adds the resulting shapes to the given store.
		/// </summary>
		void Refresh(IGCDocument ownerDoc, IShapeObjectStore store);
	    void PopulateVclSurfaces(IGCDocument ownerDocument);

	    /// <summary>
	    /// Computes volume between this project and the surface after applying dSurfaceOffset and
	    /// dScaleFactor. The total, cut and fill figures come back separately; use them only when
	    /// the call returns true.
	    /// </summary>
	    bool ComputeVolumeAgainstSurface(
			IVCLModel3D surface,
			double dSurfaceOffset,
			System.Collections.Generic.List<IGCPoint> surfacePoints,
			double dScaleFactor,
			out double dTotalVolume,
			out double dVolumeCut,
			out double dVolumeFill);

		/// <summary>
		/// This function returns base area, base perimeter, and surfce area of volume surface.
		/// </summary>
		bool GetVolumeSurfaceInfo(out double dBaseArea, out double dBasePerimeter, out double dSurfaceArea);

		/// <summary>
		/// This function saves volume surface into vcl file.
		/// </summary>
		bool SaveVolumeSurface( string vclFileForVolumePoints);

		/// <summary>
		/// This function deletes volume surface.
		/// </summary>
		bool DeleteVolumeSurface();
	}

	/// <summary>
	/// A polyseg segment. BeginStation and EndStation bound its station range between BeginPoint
	/// and EndPoint.
	/// </summary>
	public interface IVCLSegment : IVCLViewableEntity
  {
    VCLType Type { get; }

    IVCLPoint3D BeginPoint { get; }

    IVCLPoint3D EndPoint { get; }

    double BeginStation { get; }
    double EndStation { get; }
  }

	/// <summary>
	///   Interface for VCLServer.
	/// </summary>
	public interface IVCLServer
	{
		/// <summary>
		///   Method to register a specific SnapIn type by its Assembly DisplayName.
		/// </summary>
		void RegisterSnapInFromAssembly(string assemblyDisplayName);

		/// <summary>
		/// Creates an empty polyseg; fill it with nodes from CreateNode.
		/// </summary>
		IVCLPolyseg CreatePolySeg();

		IVCLNode CreateNode(double x, double y);

		/// <summary>
		/// Closes every open project. Close below closes just one.
		/// </summary>
		void CloseAll();

		void Close(IVCLProject project);

		/// <summary>
		/// exclusiveAccess has the same meaning as in Open.
		/// </summary>
		void SaveAs( IVCLProject project, string fileName, bool exclusiveAccess);

		IVCLProject Open(string fileName, bool exclusiveAccess);

		/// <summary>
		///   Method to Add a new VolumeProject to the appliciation.
		/// </summary>
		IVCLVolumeProject AddVolumeProject();
	}

	public interface IVCLStation
	{
		/// <summary>
		/// When IsUndefined is true, Value does not hold a usable station.
		/// </summary>
		bool IsUndefined { get; }
		double Value { get; }
		/// <summary>
		/// Zone and UserZone place the station relative to the station equations of its alignment.
		/// </summary>
		int Zone { get; }
		int UserZone { get; }
	}

	public interface IVCLStationEquation
	{
		/// <summary>
		///   Gets the Station value that billeds back toward I0.
		/// </summary>
		double Back { get; }

		/// <summary>
		///   Gets the Stationing value that bills ahead. 
		/// </summary>
		double Ahead { get; }
	}

	/// <summary>
	/// Count bounds the index passed to GetStationEquation. DistanceToStation and StationToDistance
	/// convert in opposite directions.
	/// </summary>
	public interface IVCLStationEquationTable
	{
		int Count { get; }

		IVCLStation DistanceToStation(double lengthOnAlignment);
		double StationToDistance(IVCLStation station);

		IVCLStationEquation GetStationEquation(int index);
	}

	/// <summary>
	/// A template placed at a station distance along the corridor.
	/// </summary>
	public interface IVCLTemplateBase
	{
    IVCLManifestedTemplate ManifestedTemplate { get; }

    double StationDistance { get; }
	}

	/// <summary>
	///   Interface for VCLTraverseProject.
	/// </summary>
	public interface IVCLTraverseProject : IVCLProject
	{
		/// <summary>
		///   This method imports all points and measurements from a DC (Data Collector) file
		///   into a TraverseProject.
		/// </summary>
		bool ImportDCForTraverse(string strDCFileName, TraverseAdjustmentSettings settings, out TraverseReport report);
	}
	
	/// <summary>
	///   Interface for VCLVector2D.
	/// </summary>
	public interface IVCLVector3D
	{
		/// <summary>
		/// The direction of the vector as an angle, as returned by the polyseg station and point
		/// queries.
		/// </summary>
		double Angle { get; }
	}

	/// <summary>
	///   Interface for VCLViewableEntity.
	/// </summary>
	public interface IVCLViewableEntity
	{
		/// <summary>
		/// Display colour and layer shared by segments, arcs and points.
		/// </summary>
		int Color { get; }

		string Layer { get; }
	}

	/// <summary>
	/// The label of the template node a manifested node was produced from.
	/// </summary>
	public interface IVCLVirtualTemplateNode
	{
		string TemplateLabel { get; }
	}

	/// <summary>
	///   Interface for VCLVolumeProject.
	/// </summary>
	public interface IVCLVolumeProject : IVCLProject
	{
		/// <summary>
		/// This function generates a TIN surface with the given list of points, then computes the surface area.
		/// </summary>
		bool GenerateSurfaceAndComputeSurfaceArea(
			System.Collections.Generic.List<IGCPoint> surfacePoints,
			string surfaceName,
			out double dSurfaceArea);

		/// <summary>
		/// This function generates a TIN surface with the given list of points, then computes the volume as stockpile.
		/// </summary>
		bool GenerateSurfaceAndComputeVolumeAsStockpile(
			System.Collections.Generic.List<IGCPoint> surfacePoints,
			double dScaleFactor,
			out double dTotalVolume,
			out double dVolumeCut,
			out double dVolumeFill);
		
		/// <summary>
		/// This function generates a TIN surface with the given list of points, then computes the volume against a fixed elevation.
		/// </summary>
		bool GenerateSurfaceAndComputeVolumeAgainstElev(
			double dElevation, 
			System.Collections.Generic.List<IGCPoint> surfacePoints,
			double dScaleFactor,
			out double dTotalVolume,
			out double dVolumeCut,
			out double dVolumeFill);
	}

	/// <summary>
	/// Remove takes a project serial number; HostingProject returns the single owning project.
	/// </summary>
	public interface IVCLWorldView
	{
    /// <summary>
    ///   Method that removes the serialNumber project from the VCLWorldView.
    /// </summary>
    /// <param name="serialNumber"></param>
    void Remove( uint serialNumber);

    /// <summary>
    ///   Gets a list of all VCLProjects currently open on this VCLWorldView.
    /// </summary>
    IVCLProject HostingProject { get; }
  }

	#region IValElement
	/// <summary>
	/// The element kind is exposed as a ValElementType value.
	/// </summary>
	public interface IValElement
	{
		ValElementType Type { get; }
	}
	#endregion IValElement

    #region IVclMergeSurfaceLayers
    /// <summary>
    /// Builds the measured surface. Set the boundary and add vertices and breaklines between the
    /// start and finish populate calls, then read the triangles.
    /// </summary>
    public interface IVclMergeSurfaceLayers
    {
        void CreateLayers();

        void MeasuredSurfaceStartPopulate();
        void MeasuredSurfaceFinishPopulate();
        void MeasuredSurfaceSetBoundary(IGCPolyline boundary);
        /// <summary>
        /// Returns false when the vertex was not added.
        /// </summary>
        bool MeasuredSurfaceAddVertex(double x, double y, double z);
        /// <summary>
        /// A breakline runs from (x, y, z) to (x1, y1, z1).
        /// </summary>
        bool MeasuredSurfaceAddBreakLine(double x, double y, double z, double x1, double y1, double z1);

        // Returns a list of triangle vertices
        System.Collections.Generic.IEnumerable<VclSurfaceTriangle> MeasuredSurfaceGetTriangles();
        /// <summary>
        /// Releases the layers made by CreateLayers.
        /// </summary>
        void Close();
    }
    #endregion IVclMergeSurfaceLayers

	#region IXSectionCutFillSlope
	/// <summary>
	/// Pairs the cut and fill slopes of one cross-section side.
	/// </summary>
	public interface IXSectionCutFillSlope
	{
		IXSectionSlope CutSlope { get; }
		IXSectionSlope FillSlope { get; }

	}
	#endregion IXSectionCutFillSlope

	#region IXSectionPlane
	public interface IXSectionPlane
	{
		/// <summary>
		/// Maps a map point into cross-section coordinates. MapXSectionPtOntoMap maps in the
		/// opposite direction, and both return false when the mapping fails.
		/// </summary>
		bool MapPointOntoXSection(
			Notelib.NLLocation mapPt,
			out Notelib.NLLocation xSectionPt
			);

		bool MapXSectionPtOntoMap(Notelib.NLLocation xSectionPt, out Notelib.NLLocation mapPt);
	}
	#endregion IXSectionPlane

	#region IXSectionSlope
	public interface IXSectionSlope
	{
		Notelib.NLSmartString Name { get; }

		/// <summary>
		/// Every slope overload below projects from this hinge, or from the given point when
		/// bStartFromHinge is false.
		/// </summary>
		HingePoint HingePoint { get; }

		SlopeDirectionType SlopeDirection { get; }

		SlopeType SlopeType { get; }

		/// <summary>
		/// The slope from the template this slope was derived from.
		/// </summary>
		IXSectionSlope GetTemplateSlope { get; }

		Notelib.NLExtents Extent { get; }

		/// <summary>
		/// Direction tests derived from SlopeDirection.
		/// </summary>
		bool IsLeftDirection();
		bool IsRightDirection();

		/// <summary>
		/// Intersects the slope with the ground starting from xLoc. The overloads add a
		/// starting-point choice, an explicit angle, or both.
		/// </summary>
		bool SlopeXGround(Notelib.NLLocation xLoc, out Notelib.NLLocation xIntersectionLoc);

		bool SlopeXGround(Notelib.NLLocation xLoc, bool bStartFromHinge, out Notelib.NLLocation xIntersectionLoc);

		bool SlopeXGround(Notelib.NLLocation xLoc, double dAngle, out Notelib.NLLocation xIntersectionLoc);

		bool SlopeXGround(Notelib.NLLocation xLoc, double dAngle, bool bStartFromHinge, out Notelib.NLLocation xIntersectionLoc);

		/// <summary>
		/// Intersects the slope with the line from xLoc1 to xLoc2 rather than with the ground.
		/// </summary>
		bool SlopeXLine(
			Notelib.NLLocation xLoc1,
			Notelib.NLLocation xLoc2,
			bool bStartFromHinge,
			out Notelib.NLLocation xIntersectionLoc);


		/// <summary>
		/// Returns the slope value, its type and its hinge where this slope is intersected at xLoc.
		/// </summary>
		bool IntersectingSlope(Notelib.NLLocation xLoc, out double dSlope, out SlopeType eType, out Notelib.NLLocation xSlopeHinge);

		/// <summary>
		/// Returns a new slope of this kind placed on another hinge; this slope is not moved.
		/// </summary>
		IXSectionSlope ComputeNewXSectionSlope(HingePoint hinge);
	}
	#endregion IXSectionSlope
}

namespace Brimeto.TELMELIX.Framework.Data
{
    /// <summary>
    /// Sequential layout with Unicode strings makes the field order the marshalled layout, so
    /// reordering, inserting or removing a field changes what the native side reads.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public struct JOB_ATMOSPHERE_INFO
    {
        /// <summary>
        /// Weather pressure
        /// </summary>
        public double dPressure;

        /// <summary>
        /// Weather temperature
        /// </summary>
        public double dTemperature;

        /// <summary>
        /// Weather PPM
        /// </summary>
        public double dPPM;
    }

    /// <summary>
    /// No explicit layout attribute is given, but C# structs default to sequential layout, so the
    /// northing, easting, elevation order is still the field order in memory.
    /// </summary>
    public struct JOB_BENCHMYROVER_OFFSET
    {
        public double dNorthingOffset;
        public double dEastingOffset;
        public double dElevationOffset;
    }

    /// <summary>
    /// The layout is sequential with Unicode strings, so this single string field is marshalled as
    /// a pointer to a wide-character string.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public struct JOB_CONTROLLER_INFO
    {
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]
        public string wzControllerDeviceId;
    }

    /// <summary>
    /// Sequential layout, so the cut/fill value comes before the horizontal deviation in the
    /// marshalled record; keep this order.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public struct JOB_CUTFILL
    {
        public double dCutFill;
        public double dHorzDeviation;
    }

    /// <summary>
    /// Sequential layout, so both tolerances and the tolerance enum keep this order in the
    /// marshalled record.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public struct JOB_CUTFILL_TOLERANCE
    {
        public double dHighTolerance;
        public double dLowTolerance;
        public jobReportTolerance eTolerance;
    }

    /// <summary>
    /// Only these struct fields form the symbol record. Each of rotation, scale and the three
    /// dimensions comes as a Fixed flag, a value and a parameter name, and that triple pattern must
    /// be kept together.
    /// </summary>
    public struct JOB_DATA_SYMBOL
    {
        public string wzName;
        public string wzDescription;
        public string wzSymbolName;
        public string wzDimensioning;
        public uint dwColor;
        public bool bRotationValueFixed;
        public double dRotationValue;
        public string wzRotationValueParamName;
        public bool bScaleValueFixed;
        public double dScaleValue;
        public string wzScaleValueParamName;
        public bool bDimensionOneValueFixed;
        public double dDimensionOneValue;
        public string wzDimensionOneValueParamName;
        public bool bDimensionTwoValueFixed;
        public double dDimensionTwoValue;
        public string wzDimensionTwoValueParamName;
        public bool bDimensionThreeValueFixed;
        public double dDimensionThreeValue;
        public string wzDimensionThreeValueParamName;
    }
    
    /// <summary>
    /// This struct is used to retrieve the design point point data from the Job.
    /// </summary>
    public struct JOB_DESIGN_POINT
    {
        //The design northing value
        public double dDesignN;

        //The design easting value
        public double dDesignE;

        /// <summary>
        /// The design elevation value
        /// </summary>
        public double dDesignElv;

        /// <summary>
        /// The design point name
        /// </summary>
        public string wzDesignPointName;
    }

    //<summary>
    //This is the information any Survey Work can specify when they create/update a design surface. 
    //</summary>
    public struct JOB_DESIGN_SURFACE_INFO
    {        
        //The design surface name. 
        public string wzDesignName;

        //The offset to be applied for this surface. 
        public double dDesignOffset;

        //The offset type.
        public jobDesignOffsetType eDesignOffsetType;
    }

    public struct JOB_DRTARGET_OFFSET
    {
        //The offset value
        public double dOffset;
    }

    /// <summary>
    /// The delta fields come first, then precision figures, satellite count, static-mode settings
    /// and base name; static wait time is an int counted in seconds, per the field name.
    /// </summary>
    public struct JOB_GPS_ECEF_RAW_DATA
    {
        //The ECEF X coordinate
        public double dEcefDx;

        //The ECEF Y coordinate
        public double dEcefDy;

        //The ECEF Z coordinate
        public double dEcefDz;

        //Position Dilution of Precision
        public double dPdop;

        //RMS
        public double dRms;

        //Number of Sat
        public int iNumSat;

        //Static mode flag
        public bool bStaticMode;

        //Waiting time in static mode
        public int iWaitTimeForStaticModeInSec;

        //Base station name
        public string wzBaseStationName;
    }

    /// <summary>
    /// This struct holds only a placeholder field named unused, so it carries no setup data.
    /// </summary>
    public struct JOB_HTSSETUP
    {
        public int unused;
    }

    /// <summary>
    /// Sequential layout with Unicode strings; the single field is the whole marshalled record.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public struct JOB_INSPECTION_ID
    {
        public System.Guid gInspectionID;
    }

    /// <summary>
    /// Sequential layout: the design point identifier comes before the measurement type in the
    /// marshalled record, so keep this order.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public struct JOB_INSPECTION_INFO
    {
        public System.Guid gInspectionDesignPointID;

        /// <summary>
        /// The inspection measurement type.
        /// </summary>
	    public jobInspectionMeasureType eInspectionMeasurementType;
    }

    public struct JOB_INSPECTION_RESULT
    {
        /// <summary>
        /// The inspection collection ID.
        /// </summary>
        public uint iCollectionId;

        /// <summary>
        /// The inspection criterion ID.
        /// </summary>
        public uint iCriterionId;

        //The inspection result type
        public jobInspectionResultType eInspectionResult;

        /// <summary>
        /// The inspection note.
        /// </summary>
        public string wzNote;

        /// <summary>
        /// List of photos.
        /// </summary>
        public string wzPhotos;	
    }
    public struct JOB_INSPECTION_RESULT_GROUP
    {
        /// <summary>
        /// The synchronization identifier.
        /// </summary>
        public System.Guid gSyncId;

        //The inspection result type
        public jobInspectionResultType eInspectionResult;

        /// <summary>
        /// The inspection note.
        /// </summary>
        public string wzNote;

        /// <summary>
        /// List of photos.
        /// </summary>
        public string wzPhotos;	
    }
    public struct JOB_INSPECTION_RESULT_ISSUE
    {
        /// <summary>
        /// The Issue idenfier.
        /// </summary>
        public System.Guid gIssueId;
        /// <summary>
        /// Time/date of issue
        /// </summary>
        public  SYSTEMTIME issueDateTime;

        /// <summary>
        /// The property that indicates the issue is sent to server or not
        /// </summary>
        public bool bSentToServer;
    }
    public struct JOB_INSPECTION_RESULT_ISSUE_PHOTO
    {
        /// <summary>
        /// The inspection photo.
        /// </summary>
        public string wzPhoto;
        /// <summary>
        /// The inspection issue Id.
        /// </summary>
        public  System.Guid gPhotoIssueId;
        /// <summary>
        /// Time/date the photo attached to an issue
        /// </summary>
        public  SYSTEMTIME issueDateTime;
    
    }

    /// <summary>
    /// Groups the dynamic-mode flag with the GPS signal quality and IMU status that the job report
    /// types describe.
    /// </summary>
    public struct JOB_INS_DATA
    {
        public bool IsDynamicMode;
        public JobReportGpsSignalQualityIndicator GpsSignalQualityIndicator;
        public JobReportImuStatus ImuStatus;
    }
}
