using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Brimeto.Notelib;


namespace Brimeto.TELMELIX.Framework.Map
{
	/// <summary>
	/// Values are explicit; NoViewMode is zero, so a default value means no view.
	/// </summary>
	public enum eMapViewMode
	{
		NoViewMode = 0,
		PlanViewMode = 1,
		XSectionViewMode = 2,
		FlattenedViewMode = 3,
		VProfileViewMode = 4,
	};			

    /// <summary>
    /// Point is zero and the rest follow in order; Custom marks objects drawn through
    /// IMapCustomObject.
    /// </summary>
    public enum MapObjectType
    {
        None = -1,
        Point = 0,
        Line,
        Polyline,
        Arc,
        Etext,
        InfiniteLine,
        LineText,
        Custom
    };

    public interface IMapObject
	{
        /// <summary>
        /// Lets the drawing loop skip objects whose extents fall outside the visible area.
        /// </summary>
        bool IsInView(NLExtents extents);

		// Functions
		bool IsSelected(double x, double y, double srchRadius);

		// Propeties
        bool SelectFlag
        {
            get;
            set;
        }

        Color Color 
        {
            get;
            set;
        }

        bool AlwaysDrawFlag 
        {
            get;
            set;
        }
		
		// Normal functions
		bool UpdateExtents(NLExtents extents);									// Update the extents of this object
		MapObjectType GetMapObjectType();										// Return the point type
	}

	public interface IMapPoint: IMapObject
	{
        NLLocation Location
        {
            get;
            set;
        }

        string Name
        {
            get;
            set;
        }

        Icon Icon
        {
            get;
            set;
        }

        Bitmap Bitmap
        {
            get;
            set;
        }

        Color TextColor
        {
            get;
            set;
        }

        // This is the line width used, regardless of whether the point is selected or
		// not.  Also, the point will be drawn with a diameter that is twice the one stated here.
        int PointWidth
        {
            get;
            set;
        }

        // When the point is selected, it'll be drawn with a dia widthe than is what is stated
		// here.
        int SelectedWidth
        {
            get;
            set;
        }

        bool IsFilled
        {
            get;
            set;
        }
	}

    public interface IMapText : IMapObject
    {
        string Text
        {
            get;
            set;
        }

        NLLocation TextLocation
        {
            get;
            set;
        }

        /// <summary>
        /// Pixel offset from TextLocation, in device units.
        /// </summary>
        Point Offset
        {
            get;
            set;
        }

        Color TextColor
        {
            get;
            set;
        }

    }

    /// <summary>
    /// Inherits Location1 and Location2 from the segment interfaces, so a line can also be placed
    /// in a polyline.
    /// </summary>
    public interface IMapLine: IMapObject, IMapSegment, IMapLineSegment
	{
        bool DrawArrowsFlag
        {
            get;
            set;
        }
		
		int LineWidth
        {
            get;
            set;
        }

        string Name
        {
            get;
            set;
        }

        // to support dashed line
        System.Drawing.Drawing2D.DashStyle DashStyle
        {
            get;
            set;
        }


	}

    public interface IMapInfiniteLine: IMapObject
    {
        int LineWidth
        {
            get;
            set;
        }

        NLLocation StartLocation
        {
            get;
            set;
        }

        /// <summary>
        /// Gives the line direction from StartLocation, since the line has no end point.
        /// </summary>
        double Azimuth
        {
            get;
            set;
        }
    }

    public interface IMapLineText: IMapObject, IMapSegment, IMapLineSegment
    {
        bool DrawArrowsFlag
        {
            get;
            set;
        }

        bool TextOverLineFlag
        {
            get;
            set;
        }

        /// <summary>
        /// Setting this true leaves only the text drawn, not the line under it.
        /// </summary>
        bool DisableLineDrawFlag
        {
            set;
            get;
        }

        int LineWidth
        {
            get;
            set;
        }

        string Name
        {
            get;
            set;
        }

        Color TextColor
        {
            get;
            set;

        }
    }

    public interface IMapPolyLine : IMapObject
    {
        /// <summary>
        /// Segments are returned in the order they were added, forming the path.
        /// </summary>
        System.Collections.Generic.IEnumerable<IMapSegment> GetSegments();
        void AddSegment(IMapSegment segment);

        bool DrawArrowsFlag
        {
            get;
            set;
        }

        string Name
        {
            get;
            set;
        }

        int LineWidth
        {
            get;
            set;
        }
    }

    public interface IMapArc: IMapObject, IMapSegment, IMapArcSegment
	{
        bool DrawArrowsFlag
        {
            get;
            set;
        }
        
        bool DrawWithDash
        {
            get;
            set;
        }

        int LineWidth
        {
            get;
            set;
        }
	}

    // Define a segment so that a polyline can be defined as a list of segments
    public interface IMapSegment 
    {
        NLLocation Location1
        {
            get;
            set;
        }

        NLLocation Location2
        {
            get;
            set;
        }
    }

    public interface IMapLineSegment : IMapSegment
    {
    }

    public interface IMapArcSegment : IMapSegment
    {
        /// <summary>
        /// RadiusLocation is the arc center; Left picks which way the arc turns between Location1
        /// and Location2.
        /// </summary>
        NLLocation RadiusLocation
        {
            get;
            set;
        }

        bool Left
        {
            get;
            set;
        }
    }

	public interface IMapTemporaryDB
	{
		void AddTempObject(IMapObject mapObject);								// Add a temporary object to the db
		void RemoveAllTempObjects();											// Remove all temporary objects
		IEnumerable<IMapObject> GetTempObjects();								// Enumerate through all the temporary object in the db
        void GetTempObjects(List<IMapObject> mapObjects);
		bool UpdateExtents(NLExtents extents);									// Update the overall extents returned by the database using the extents of the input rect
        /// <summary>
        /// The task is called to redraw after objects are added; without it new temporary objects
        /// may not appear until the next full redraw.
        /// </summary>
        void SetDrawTask(Brimeto.TELMELIX.BlueBerryTask.IBlueBerryTask task);                           // Task to call OnDraw (after new lines have been added) and trigger map to redraw
	}

    public interface IMapBackgroundDB
    {
        /// <summary>
        /// Returns false when the file cannot be opened.
        /// </summary>
        bool OpenBackgroundFile(string fileName);
        void CloseBackgroundFile(string fileName);
        IEnumerable<IMapObject> GetBackgroundObjects();          // Enumerate through all the temporary object in the db
        bool UpdateExtents(NLExtents extents);// Update the overall extents returned by the database using the extents of the input rect
        void SetDrawTask(Brimeto.TELMELIX.BlueBerryTask.IBlueBerryTask task);     // Task to call OnDraw (after new lines have been added) and trigger map to redraw
    }

	// define an extent object
	public interface IMapExtent
	{																				
		NLExtents GetExtents();
	}

	/// <summary>
	/// Both delegates return false when the conversion fails; the out values then should not be
	/// used.
	/// </summary>
	public delegate bool PlaneToGeoDelegate(double north, double east, double elev, out double lat, out double lon, out double alt);
	public delegate bool GeoToPlaneDelegate(double lat, double lon, double alt, out double north, out double east, out double elev);

	// Define the interface that all the map classes need to implement
	public interface IGCMap
	{
		void StartManualZoom();											// Start recording all future position update as not starting from a flat plane or extensively zoom to cpool point
		void SetCurrentLocation(NLLocation loc, double dSpeed);			// Set the current center unchanged location and speed in planar coordinate
		NLLocation GetCurrentLocation();								// Get the center location in the planar coordinate system
		/// <summary>
		/// The extents and every extra location are combined to decide the zoom.
		/// </summary>
		void ZoomFull(NLExtents extents, params NLLocation[] locations);// Zoom to full, which is based on the input extents and an arbitrary list of locations
																		// Handle the same location at different location at either north or south pole
		void ZoomFull();												// Zoom to full with no other input data
		// Zoom in and out, not the following are all mutual either
		void ZoomIn();													// Zoom in using the current center without changing the scale
		void ZoomInRect(Rectangle zoomRect, double scale);				// Zoom in using the center and the scale of the input rect
		void ZoomOut();													// Zoom out without chanding the center of the view
		void ZoomOutRect(Rectangle zoomRect, double scale);				// Zoom out using the center and the scale of the input rect
		void PanToCurrentLocation();									// Pan the map view to the current sv location but from bottom third
		// Zoom by some kind of rect
		void ZoomRect(NLExtents extents);								// Zoom into the center, but increase it to keep the aspect ratio, using the input extent
		void ZoomRect(Rectangle zoomRect);								// Zoom in to the location in device coordinate
		void Pan(double right, double up);								// Pan the map view right and up in terms of the view coordinate system
		void PanWithoutBlankWindow(double right, double up, int panX, int panY);// Pan the map view as if the panX and panY had been executed prior to the call
		void PanToLocation(double locX, double locY);					// Pan the map view so that the input location is at the center of the view
		void GetCenter(out double locX, out double locY);				// Return the center of the map in type of double
		void Redraw();													// Repaint the whole map with the current complete settings
		void RedrawWithoutBlankWindow(int panX, int panY);				// Redraw the map as if the panX and panY has been executed prior to the call
		IMapTemporaryDB GetTemporaryDB();								// Retrieve the map temporary database, to add temporary objects etc.
		eMapViewMode MapMode { get;}									// Get the view mode
		void OutputBitmap(Graphics g, int destX, int destY);			// Redraw the map as if the panX and panY had been executed prior to the call, this function was needed for some output device like printer etc.
		/// <summary>
		/// Width and height give the control's size in pixels for the drawing buffer.
		/// </summary>
		void SetWindowControl(Brimeto.TELMELIX.UI.IGCUIControl mapControl, int width, int height);   // Set the window control window
		IGCMapGraphicDrawer GetGraphicDrawer();							// Get object used to draw into the map directly
		IGCMapGraphicDrawer GetDirectGraphicDrawer();					// Get object used to draw into the map on the real surface instead of a buffer
		IGCMapTransformer GetTransformer();								// Convenient functions to suuport transformation between world and device
		IGCMapTransformer GetFullExtentTransformer();				    // Convenient functions to suuport transformation between world and device using full extents
		Rectangle GetMapRectangle();									// Retrieve the whole map rectangle
		NLExtents GetMapExtents();										// Retrieve the whole map extents including clipping rect
		/// <summary>
		/// The action receives the world location of the tapped point.
		/// </summary>
		void DrawTapAndHoldCircle(System.Drawing.Point pickedPoint, System.Action<NLLocation> tapAction); // Draw the tap and hold circle of 50 pixels diameter connection to the point that was tapped by the user
		void ClearTapAndHoldCircle();									// Remove the current tap and hold circle
		// High level drawing commands
		void UpdateScreen(Rectangle rect, bool bHasBlankWindow);							// Update the window control in input rect, if the input rect is NULL then updates the whole window
		void RedrawTemporaryObjects(Rectangle rect, bool bUninterruptible);				    // To redraw temporary objects to the screen directly, considering the input rect
		void UpdateAvoidanceZoneTolerance(double dAvoidanceZoneTolerance);					// Update the avoidance zone function
		bool CreateAvoidanceZones(object internalObject);									// Create the avoidance zone base on an entity passed in
		bool CreateWarningZones(double dAvoidanceZoneTolerance);							// Create some warning zone to connect to a avoidance zone
		// Position related commands
		int GPSPositionUpdated(NLLocation location);									// Update the sv by the input gps location, if the the sv is out of view then triggers a redraw and return TRUE, otherwise return FALSE
		bool SetUnits(int iSurveyUnits);													// Set Units
		void SuspendAvoidanceZoneOperation(bool bSuspend);								    // Suspend or resume drawing of avoidance zones, not a flase to be suspended when drawing to a printer etc.
		void SetExtents(double top, double bottom, double left, double right);	    // Set the extents from TELRATEC
        void DrawFlashZone(bool bFlashZoneNow);
		// Properties
        bool SuspendAvoidanceZone
        {
            get;
            set;
        }
        bool EnableAvoidanceFlash
        {
            get;
            set;
        }
        bool EnableFlashZone
        {
            get;
            set;
        }
        bool Active
        {
            get;
            set;
        }
		void SetContinuousUpdate();														// Turn off the bufferring of the map and always update the whole map on the screen after each redraw
		/// <summary>
		/// After this call the transformer converts through these delegates, so both must handle
		/// the same plane.
		/// </summary>
		void SetViewInGeodeticCoord(PlaneToGeoDelegate plane2geoFunc, GeoToPlaneDelegate geo2planeFunc);				// inform the map that it works in geodetic view
        bool IsDrawing();
        void CancelDrawing();
		/// <summary>
		/// The buffer is the margin at each edge; ResetBuffer restores 30 percent.
		/// </summary>
		void SetBuffer(double dBuffer);													// Set the buffer
        // Buffer width from each edge of the map view.
        int BottomEdge
        {
            get;
            set;
        }
        int LeftEdge
        {
            get;
            set;
        }
        int RightEdge
        {
            get;
            set;
        }
        int TopEdge
        {
            get;
            set;
        }
		void ResetBuffer();												// Reset the buffer to the original value, 30%
		void Rotate(double dAngle, NLLocation locCenter, bool bChangedToRotate);	// Rotate the map view as if not started with plan view (north up) or north is up

		bool IsRotating();												// Return true if the map is rotating on purpouse
		void SetRotation(bool bRotation);								// Set the rotation flag, basically inform the map that rotation will be cancelled
		void SetMirror(bool bMirror, MapAxis axis);						// Set the Mirror flag
		/// <summary>
		/// Links this map's extents to another map so both show the same area.
		/// </summary>
		void SetExternalMapExtent(IMapExtent mapExtent);				// Set external extent, used to transfer information from one map to another map so that they contain the same extents at all times
		void SetCurrentMapExtent(NLExtents extent);						// Set the extent of the map
		NLExtents GetCurrentMapExtent();								// Retrieve the current extents
		bool EnableDrawCheckObjects { get; set; }						// Enable or Disable drawing of check objects.
        bool EnableDrawInspectionAlignment { get; set; }                // Enable or Disable drawing of Inspection profile.
		/// <summary>
		/// Operations are drawn on each redraw and their input handlers take part in click
		/// handling.
		/// </summary>
		void AddDrawingOperations(IGCMapGraphicDrawOperations drawOperations);
		void RemoveDrawingOperations(IGCMapGraphicDrawOperations drawOperations);
		/// <summary>
		/// Click handling goes through these handlers until one returns true.
		/// </summary>
		System.Collections.Generic.IEnumerable<IGCMapInputHandler> GetMapOperations();
	}

	public interface IGCMapGraphicDrawOperations
	{
		/// <summary>
		/// Called on each redraw with the drawer for the current buffer.
		/// </summary>
		void Draw(IGCMapGraphicDrawer drawer);
		IGCMapInputHandler InputHandler { get;}
	}

	// This interface is provided so that we can individually draw into the buffer to 
	// get better performance.
	public interface IGCMapGraphicDrawer											
	{
        int GetOffsetX();
        int GetOffsetY();
        /// <summary>
        /// Drawing goes into the buffer; offsets from GetOffsetX and GetOffsetY must be added to
        /// device coordinates.
        /// </summary>
        Graphics GetDrawingSurface();
        IGCMapTransformer GetTransformer();
        Rectangle GetDrawingSurfaceSize();
		void AddDrawingOperations(IGCMapGraphicDrawOperations drawOperations);
		/// <summary>
		/// Temporary operations are cleared together by RemoveTemporaryDrawingOperations.
		/// </summary>
		void AddTemporaryDrawingOperations(IGCMapGraphicDrawOperations drawOperations);
		void RemoveDrawingOperations(IGCMapGraphicDrawOperations drawOperations);
		void RemoveTemporaryDrawingOperations();
		bool IsEmpty();
	}

	/// <summary>
	/// Dispose should finish a pending update, so use it in a using block to keep Start and Finish
	/// paired.
	/// </summary>
	public interface IGCMapBatchedUpdateDrawing : IDisposable
	{
		/// <summary>
		/// Drawing updates are held until FinishUpdateDrawing is called.
		/// </summary>
		void StartUpdateDrawing(object startObject);
		void FinishUpdateDrawing();
	}

	public interface IGCMapImmediateUpdateDrawing : IDisposable
	{
		/// <summary>
		/// Operations added here are drawn at once instead of waiting for a full redraw.
		/// </summary>
		void AddDrawingOperation(IGCMapGraphicDrawOperations newObject);
		void StartUpdateDrawing(object startObject);
		void FinishUpdateDrawing();
	}

	public interface IGCAlignmentBasedMap : IGCMap, UI.IDetailModeVisibilityChangeListner
	{
		void SetCoverageMap(IGCCoverageMapParameters coverageMap);						// Set the coverage map
        /// <summary>
        /// bRecomputeCoverageMap forces the grid to be rebuilt; otherwise the existing one may be
        /// reused.
        /// </summary>
        void SetCoverageMap(eCoverageType eCoverageType, double dCoverageSize, bool bRecomputeCoverageMap);
        /// <summary>
        /// bForceRefresh redraws the map even when the coverage settings are unchanged.
        /// </summary>
        void SetCoverageMap(eCoverageType eCoverageType, double dCoverageSize, bool bRecomputeCoverageMap, bool bForceRefresh);
        void CancelCoverageMap();
        eCoverageType GetCoverageType();
        void RedrawWithUpdatedCoverageMap();								// Redraw with a new Coverage Map - this redraws the actual map
        /// <summary>
        /// asForeground decides whether the file's objects are drawn above or below other layers.
        /// </summary>
        bool OpenDesignFile(string fileName, object internalObject, bool asForeground);				// Open a designe file and convert that into 3 comptable desing objects
		void CloseDesignFile(string fileName);											// Close a design file
		bool LoadAvoidanceFile(string fileName, object internalObject, bool asForeground);			// Load avoidance entities using the filename
		bool LoadAvoidanceEntities(object internalObject);								// Load avoidance entities
		/// <summary>
		/// The id keys the alignment, so later calls with the same id replace that shape.
		/// </summary>
		void SetAlignmentShape(string id, Framework.Data.SCS900Polyline polySeg);			// Set the alignment polyline shape for flattening
		void SetAlignmentTangentPoints(string id, Dictionary<Framework.Data.StationPoint, Framework.Data.AlignmentPointType> tangentPoints); // Set the alignment tangent points
		void SetAlignmentCrossSectionLines(string id, List<Framework.Data.SCS900Polyline> listOfCrossSectionLines); // set the cross section lines
		bool ShowCrossSectionLines { get; set;}											// should the cross section lines be displayed on top of the map
		Framework.Data.SCS900Polyline GetAlignmentShape(string id);						// Retrieve cut polyline segment
		Framework.Data.SCS900Polyline[] GetAlignmentShapes();							// Retrieve polysegs
		IEnumerable<string> GetDesignFileNames();										// Get all the file names for the alignment
		/// <summary>
		/// Wrap job updates in the returned object so the map redraws once at the end.
		/// </summary>
		IGCMapBatchedUpdateDrawing CreateJobUpdator();									// Create updator used to update all jobs at the same time
		void DrawPointImmediately(Framework.Data.IGCPoint point);						// Fast drawing of the point to the map
		void DrawLineImmediately(Framework.Data.IGCPolyline line);						// Fast drawing of the line to the map
		void SetUserDefinedContours(Framework.Data.IContourGenerator contourGen);				// User defined contours
        void GenerateSurfaceInView();
        void ClearSurfaceInView();
        /// <summary> Used to Reset DxfExtents when a new task is activated than the extents of layer
        /// of the previous task doesn't affect the map extents. This takes care of that problem</summary>
        void ResetDxfExtents();
        // Resets the Hidden Dxf layer List, required when swiching between the tasks.
        void ReinitializeHiddenDxfLayers();
        // This is required to for TS drive to its backsight after the station is setup. We needed the instrument height of the backsight TS_FACES.CurrentTSLocation to be set
        // that is otherwise not set.
        void SetCurrentTSLocation(NLLocation loc);
        IEnumerable<string> GetForegroundDxfLineEntityNames();
        IEnumerable<Framework.Data.SCS900Polyline> GetNamedForegroundDxfLineEntities(string name);
        /// <summary>
        /// dwFilter limits which line kinds are returned.
        /// </summary>
        IEnumerable<Framework.Data.IGCPolyline> SelectLinesOnMap(double x, double y, double dSearchRadius, uint dwFilter);	// Select the lines on the map
        IEnumerable<Framework.Data.IGCPolyline> SelectLinesOnMap(double x, double y, double dSearchRadius);	// Select lines on the map
		IEnumerable<Framework.Data.SCS900Polyline> GetForegroundDxfLines(bool includeUnnamedLines, bool includeArcsCircles);
		/// <summary>
		/// The active line is drawn as a red dashed line.
		/// </summary>
		void SetActiveMeasuredLine(Framework.Data.IGCPolyline line);					// Set an active measured line, to be redrawn with red dash
		void SetGuideArrow(NLLocation loc, double tsCurrentHA, double tsTargetHA);		// Set guide arrow to be drawn
		// Get the full extents, with out the clipping rectangle
		NLExtents GetFullExtents();
	}


	public enum MapAxis 
	{
		XAxis, YAxis
	};

	/// <summary>
	/// World coordinates are survey plane values, view coordinates are after rotation and
	/// mirroring, and device coordinates are pixels; each conversion returns false on failure.
	/// </summary>
	public interface IGCMapTransformer
	{
		// Check for rotating first
		bool IsRotating();														// Return true is the map is rotating on purpouse
		double GetRotationAngle();												// Retrieve the angle of the rotation
		void SetRotation(bool bRotation);										// Set the rotation flag on
		/// <summary>
		/// Sets the rotation to the given angle about the point x, y.
		/// </summary>
		void SetRotationAngle(double dAngle, double x, double y);				// Set the rotation angle to zero
		void SetMirror(bool bMirror, MapAxis axis);								// Set the Mirror flag
		void SetViewInGeodeticCoord(PlaneToGeoDelegate plane2geoFunc, GeoToPlaneDelegate geo2planeFunc);	// function for geodetic view

		// Convert the world to the view
		bool WorldToView(NLLocation sourceLoc, out NLLocation targetLoc);
		bool ViewToWorld(NLLocation sourceLoc, out NLLocation targetLoc);
		// Convert the world to device
		bool WorldToDevice(NLLocation sourceLoc, out Point targetLoc);
		bool DeviceToWorld(Point sourceLoc, out NLLocation targetLoc);
		// Convert viewer to device
		bool ViewToDevice(NLLocation sourceLoc, out Point targetLoc);
		bool ViewToDevice(NLExtents sourceExtent, out Rectangle targetRect);
		// Convert device to viewer
		bool DeviceToView(Point sourceLoc, out NLLocation targetLoc);
		// Reset View based on device coordinate
		void ResetView(Rectangle deviceRect, double dMinViewX, double dMaxViewX, double dMinViewY, double dMaxViewY);
		/// <summary>
		/// Keeps the device size but shifts the view by the offset between the two points.
		/// </summary>
		void ResetWithOffset(Rectangle deviceRect, Point point1, Point point2);	// Reset using the original monitor size, but with a certain offset
		void GetViewRect(out double dMinViewX, out double dMaxViewX, out double dMinViewY, out double dMaxViewY);// Return the clipping extent
		NLExtents GetClipRect();												// Retrieve only the clip extent
		NLExtents GetViewExtent();												// Return the full extents
		/// <summary>
		/// With bClip true the line is cut to the view before its pixel end points are found.
		/// </summary>
		bool WorldToDeviceLineX(NLLocation location1, NLLocation location2, out Point point1, out Point point2, bool bClip);// Projects the input yx location at both ends into device to find the line and endpoints in device coordinate
		/// <summary>
		/// Returns false when no part of the line falls inside the clip area.
		/// </summary>
		bool ClipWorldLine(NLLocation location1, NLLocation location2, out NLLocation outputLocation1, out NLLocation outputLocation2);	// Clip a line from one location to another into real clip rect
		bool ClipViewLine(NLLocation location1, NLLocation location2, out NLLocation outputLocation1, out NLLocation outputLocation2);	// Make sure that the input line doesn't run off the extents in view
		bool IsInView(NLExtents extents);										// Check to see that the input extent is in view
		/// <summary>
		/// Use a clone for printing or trial conversions so the main map's transformer is left
		/// unchanged.
		/// </summary>
		IGCMapTransformer Clone();												// Clone itself for calculation so that only print buffer or the main buffer itself will be modified
		void GetViewableDeviceRect(out Rectangle deviceRect);					// Retrieve the viewable extent in device coordinate
		// Convert in the restricted viewable area
		bool ViewableDeviceToView(Point sourceLoc, out NLLocation targetLoc);      // for some customers the viewport was changed by calling SetMapPanel
		bool ViewToViewableDevice(NLLocation sourceLoc, out Point targetLoc);      // see above
		int GetBufferDeviceX();													// Return the buffer in device space
		int GetBufferDeviceY();												// Return the buffer in device space
		double GetBuffer();														// Return the buffer as a value	
		void SetBuffer(double dValue);											// Set the buffer with a wide  window
		bool IsViewInGeodeticCoord();

		// Convert coodinates when in gedetic view
		bool ConvertPlaneToGeoInGeodeticView(double dNorth, double dEast, double dElev, out double dLat, out double dLon, out double dHt);
		// Mercator transformation
		bool GeodeticToMercatorCoordinate(double dLat, double dLng, double dHt, out double dNorth, out double dEast, out double dElevation);
		bool MercatorToGeodeticCoordinate(double dNorth, double dEast, double dElev, out double dLat, out double dLng, out double dHt);
	}


	public interface IGCMapManager
	{
		IGCAlignmentBasedMap GetFlattenedMap();									// Retrieve the flattened map object
		IGCAlignmentBasedMap GetPlanMap();										// Retrieve the plan map object
		IGCXSectionMap GetXSectionMap();										// Retrieve the cross section map object
		IGCMap GetVProfileMap();												// Retrieve the vertical profile map object
		/// <summary>
		/// Returns the map for the mode; NoViewMode has no matching map.
		/// </summary>
		IGCMap GetMap(eMapViewMode mapViewMode);								// Retrieve the map object based on the map mode
		void SetCoverageSize(double dCoverageSize);
		void RedrawAllWithUpdatedCoverageMap();
		void RedrawAll();														// Redraw with a new Coverage Map - this redraws the actual map
		void Initialize(Framework.Application.IApplication application);		// Initialize the toolbox application app object
		void ResetBuffer();														// Reset the buffer presentages
		/// <summary>
		/// Call when shutting down to free map resources; maps should not be used afterward.
		/// </summary>
		void Unintialize();														// Free up the resources from toolbox
		bool IsDrawing();														// Return true if any of the maps are still drawing
		void SetViewInGeodeticCoord(PlaneToGeoDelegate plane2geoFunc, GeoToPlaneDelegate geo2planeFunc);				// Inform maps that they are working in geodetic view
		void Rotate(double dAngle, NLLocation locCenter);						// Rotate both maps
        IGCAlignmentBasedMap GetCurrentAlignmentMap();
        void ClearSurfaceView();                                                // Clear Surface view
		/// <summary>
		/// Call after a geodetic change so design elevations match the new setup.
		/// </summary>
		void UpdateDesignElevations();                                          // Do this when there is a geodetic change
		void SetMapColor(Map.GCMapColorTypes type, Color color);				// Set the color for a specific type
		Color GetMapColor(Map.GCMapColorTypes type);							// Retrieve the color for a specific type
		void CancelAllDrawing();												// Cancell all drawings, used when cancelling the measure command for image test
		/// <summary>
		/// The map calls this function to get its text font, so the font can change without
		/// resetting the map.
		/// </summary>
		System.Func<System.Drawing.Font> GetMapTextFontFunc { set; }            // To get map default text font from TELMELIX.
	}

    /// <summary>
    /// Allows read access to the location of points within a spatial index
    /// </summary>
    public interface IGCSpatialIndex
    {
        IEnumerable<Framework.Data.IGCPoint> FindPoints(NLExtents extent);
        /// <summary>
        /// FindAllPoints differs from FindPoints in which points it returns; use it when the full
        /// set is wanted.
        /// </summary>
        IEnumerable<Framework.Data.IGCPoint> FindAllPoints(NLExtents extent);
        IEnumerable<Framework.Data.IGCPolyline> FindLines(NLExtents extent);
        IEnumerable<Framework.Data.IGCPolylineSegment> FindLineSegments(NLExtents extent);
        NLExtents Extent
        {
            get;
        }
    }

    public interface IGCXSectionMap : IGCMap
    {
        void SetXSection(Framework.Data.IGCXSection XSection);
        void SetAlignmentShape(Framework.Data.SCS900Polyline polySeg);         // Set the alignment polyline shape for flattening
        void SetAlignmentTangentPoints(Dictionary<Framework.Data.StationPoint, Framework.Data.AlignmentPointType> tangentPoints); // Set the alignment tangent points
        System.Collections.Generic.IEnumerable<IGCMapInputHandler> GetMapOperations();
        void AddDrawingOperations(IGCMapGraphicDrawOperations drawOperations);
        void RemoveDrawingOperations(IGCMapGraphicDrawOperations drawOperations);
    }

    /// <summary>
    /// Custom user defined objects not compatible with the standard GCMap version
    /// </summary>
    public interface IMapCustomObject : IMapObject
    {
        /// <summary>
        /// Draw only inside drawRectangle, converting through the transformer passed in.
        /// </summary>
        void Draw(Graphics g, Brimeto.TELMELIX.Framework.Map.IGCMapTransformer transformer, Rectangle drawRectangle);
    }

    /// <summary>
    ///  This interface was added to provide a
    /// mechanism to inform upstream producers of IGCMapInputHandlers (a.k.a mathods) that the map handler has been 
    /// handled and the method should not continue looking for other handlers.
    /// </summary>
    public interface IGCMapInputHandler
    {
        /// <summary>
        /// This call is sent anytime the map is clicked and the Handler has been added
        /// as a GCMapGraphicDrawOperation.   The InputHandler can use the _x and _y methods
        /// to determine where the map was clicked.
        /// </summary>
        bool OnMapClicked(int x, int y);
    }
}
