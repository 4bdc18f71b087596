using System;
using System.Collections.Generic;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Converter;
using Brimeto.TELMELIX.Framework.Map;
using Brimeto.TELMELIX.Framework.Model;

namespace Brimeto.TELMELIX.Framework.Data
{
    /// <summary>
    /// An alignment can also format values, so stations are displayed in the alignment's own units.
    /// </summary>
    public interface IGCAlignment : IGCShapeObject, ICustomDoubleFormatter, IDisposable
    {
        #region Properties

        /// <summary>
        /// Gets the alignment name.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the full name of alignment with with all necessary information
        /// </summary>
        string FullName { get; }

        /// <summary>
        /// Gets a StationPoint with station value of first start station.
        /// </summary>
        StationPoint StartStationPoint { get; }

        /// <summary>
        /// Gets a StationPoint with station value of last end station.
        /// </summary>
        StationPoint EndStationPoint { get; }

        /// <summary>
        /// Gets a StationPoint with station value of start of horizontal alignment.
        /// </summary>
        StationPoint HalStartStationPoint { get; }

        /// <summary>
        /// Gets a StationPoint with station value of end of horizontal alignment.
        /// </summary>
        StationPoint HalEndStationPoint { get; }

        /// <summary>
        /// Gets or sets the station interval on the alignment. 
        /// </summary>
        double StationInterval { get; set; }

        /// <summary>
        /// Gets a value indicating whether station interval along the alignment is set.
        /// </summary>
        bool StationIntervalSet { get; }

        /// <summary>
        /// Gets or sets whether or not the road x-sections, with point labels, should be shown or not.
        /// </summary>
        bool ShouldShowRoadXSections { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Get Calculated position on this alignment along a station interval
        /// The first station (start) is the station value from StartStationPoint
        /// The last station (end) is the station value from EndStationPoint
        /// </summary>
        /// <param name="currentStationPt">The current station.</param>
        /// <param name="bUseOffsetPointForInCorner">if true, use offset point for inner corners.</param>
        /// <returns>the next station or null if there are no more station.</returns>
        StationPoint GetNextStation(StationPoint currentStationPt, bool bUseOffsetPointForInCorner);

        /// <summary>
        /// Get Previous station for this alignment along a station interval
        /// The first station (start) is the station value from StartStationPoint
        /// The last station (end) is the station value from EndStationPoint
        /// </summary>
        /// <param name="currentStationPt">The current station.</param>
        /// <param name="bUseOffsetPointForInCorner">Flag that determines whether the offset point is used for in corners</param>
        /// <returns>the previous station or null if there are no more stations</returns>
        StationPoint GetPreviousStation(StationPoint currentStationPt, bool bUseOffsetPointForInCorner);

        /// <summary>
        /// Get the first template station.
        /// </summary>
        /// <param name="firstTemplateStationPt">The first template station.</param>
        /// <param name="firstTemplateName">Name of the first template.</param>
        /// <returns>True if there is a template station.</returns>
        bool GetFirstTemplateStation(ref StationPoint firstTemplateStationPt, ref string firstTemplateName);

        /// <summary>
        /// Finds out the previous template station from the current station.
        /// </summary>
        /// <param name="currentStationPt">The current station.</param>
        /// <param name="prevTemplateStationPt">The prev template station.</param>
        /// <param name="prevTemplateName">Name of the prev template.</param>
        /// <returns>True if there is a template station available.</returns>
        bool GetPrevTemplateStation(StationPoint currentStationPt, ref StationPoint prevTemplateStationPt, ref string prevTemplateName);

        /// <summary>
        /// Gets the next template station from the current station.
        /// </summary>
        /// <param name="currentStationPt">The current station.</param>
        /// <param name="nextTemplateStationPt">The next template station.</param>
        /// <param name="nextTemplateName">Name of the next template.</param>
        /// <returns>True if a template and station exist.</returns>
        bool GetNextTemplateStation(StationPoint currentStationPt, ref StationPoint nextTemplateStationPt, ref string nextTemplateName);
        
        /// <summary>
        /// Returns true if the given station point is a tangent point station.
        /// </summary>
        /// <param name="stationPt">Station point.</param>
        /// <returns><c>true</c> if the station point is a tangent point station; otherwise, <c>false</c>.</returns>
        bool IsTangentPointStation(StationPoint stationPt);
        
        /// <summary>
        /// Checks if a station is a corner, and if so returns the corner type.
        /// </summary>
        /// <param name="stationPt">The station pt.</param>
        /// <param name="eCornerType">Type of the corner.</param>
        /// <returns>True if the station is a corner.</returns>
        bool IsCorner(StationPoint stationPt, out CornerType eCornerType);

        /// <summary>
        /// Returns the angle information for links and the corner type where station is a corner.
        /// Returns false when the station is not a corner.
        /// </summary>
        /// <param name="dStation">Station value.</param>
        /// <param name="dAzimuth1">Output parameter which represents the azimuth of first link.</param>
        /// <param name="dAzimuth2">Output parameter which represents the azimuth of second link.</param>
        /// <param name="eCornerType">Type of the corner.</param>
        /// <returns><c>true</c> if the given station is a corner; otherwise, <c>false</c>.</returns>
        bool IsCorner(double dStation, out double dAzimuth1, out double dAzimuth2, out CornerType eCornerType);

        /// <summary>
        /// Returns true if the station point is a corner and ...
        /// (1) is being transitioned from crown to a slope region (slope Start Corner) and
        /// (2) is being transitioned from a slope region to crown (slope End Corner)
        /// </summary>
        /// <param name="stationPt">The station pt.</param>
        /// <param name="slopeDirection">direction: Left, Right, or Both</param>
        /// <param name="slopeCorner">xsection: corners at Slope Start, Slope End, or Slope Start and Slope End.</param>
        /// <returns>True if the station is a left slope Start/End corner.</returns>
        bool IsSlopeCorner(StationPoint stationPt, SlopeDirectionType slopeDirection, out SlopeCorner slopeCorner);

        /// <summary>
        /// Gets the offset loc.
        /// </summary>
        /// <param name="stationPt">The station pt.</param>
        /// <param name="dOffset">The offset.</param>
        /// <param name="offsetStationPt">The offset station pt.</param>
        /// <param name="dXSectionAngle">The XSection angle.</param>
        bool GetOffsetLoc(StationPoint stationPt, double dOffset, out NLLocation offsetStationPt, out double dXSectionAngle);

        /// <summary>
        /// Calculates the station and offset from the center alignment line for a given location.
        /// Returns true if the location is between StartStation and EndStation
        /// </summary>
        /// <param name="loc">Location</param>
        /// <param name="stationPt">Station</param>
        /// <param name="dOffset">Offset</param>
        /// <param name="bAllowPastLineEnds">The allow past line ends flag may be set to true to bypass the returned bool value.</param>
        bool GetStationOffsetOfPoint(NLLocation loc, out StationPoint stationPt, out double dOffset, bool bAllowPastLineEnds);

        /// <summary>
        /// Gets the station azimuth (angle).
        /// </summary>
        /// <param name="dStation">The station.</param>
        /// <param name="dXSectionAngle">The XSection angle.</param>
        /// <returns>True if the station given.</returns>
        bool GetStationAzimuth(double dStation, out double dXSectionAngle);

        /// <summary>
        /// Gets the offset loc.
        /// </summary>
        /// <param name="dStation">The station pt.</param>
        /// <param name="dOffset">The offset.</param>
        /// <returns>The NLLocation Data result</returns>
        NLLocation GetOffsetLocToOriginal(double dStation, double dOffset);

        /// <summary>
        /// Calculates and returns the XSection for the given station. 
        /// The XSection always includes slopes.
        /// </summary>
        /// <param name="stationPt">Station for which an XSection is requested</param>
        /// <returns>The XSection for the given station</returns>
        IGCXSection GetXSection(StationPoint stationPt);

        /// <summary>
        /// Calculates and returns an XSection for the given station
        /// </summary>
        /// <param name="stationPt">Station for which an XSection is requested</param>
        /// <param name="bIncludeSlopes">True, includes slopes in the calculation</param>
        /// <returns>The XSection for the given station</returns>
        IGCXSection GetXSection(StationPoint stationPt, bool bIncludeSlopes);

        /// <summary>
        /// Given a location, return the grade from the surface at that location.
        /// For none-corners where the lookup is not close to any subgrade edge 
        /// points, returns the subgrade (the current elevation).
        /// </summary>
        /// <param name="loc">Location for which the grade is requested</param>
        /// <param name="dSubgrade">Current elevation - subgrade</param>
        /// <returns>Surface grade</returns>
        double GetSurfaceGradeFromXSection(NLLocation loc, double dSubgrade, ShapeOffsetType subgradeType);

        /// <summary>
        /// Returns the number of station equations in the alignment.
        /// </summary>
        int GetNumberOfStationEquations();

        /// <summary>
        /// Returns back the station equation information stored at the given index.
        /// </summary>
        /// <param name="ndx">Index of station equation</param>
        /// <param name="backStation">The back station</param>
        /// <param name="aheadStation">The ahead station</param>
        bool GetStationEquation(int ndx, ref double backStation, ref double aheadStation);

        /// <summary>
        /// Gets a value indicating whether XSection is defined for this alignment or not.
        /// </summary>
        bool IsXSectionDefined { get; }

        /// <summary>
        /// Gets a value indicating whether elevation is defined for this alignment or not.
        /// </summary>
        bool IsElevationDefined { get; }

        /// <summary>
        /// Returns the number of XSection lines in the Road Graphical output.
        /// </summary>
        /// <value>The XSection lines num.</value>
        long XSectionLinesNum { get; }

        /// <summary>
        /// Retrives a list of visible XSection lines.
        /// </summary>
        /// <returns>List of XSectionLines.</returns>
        List<SCS900Polyline> GetXSectionLines();

        /// <summary>
        /// Gets the polyline for alignment with horizontal element or vertical element.
        /// </summary>
        IGCPolyline PolyLine { get; }

        /// <summary>
        /// Gets the offset poly line of the alignment.
        /// </summary>
        IGCAlignment OffsetPolyline { get; }

        /// <summary>
        /// This function reverses the polyline
        /// </summary>
        void ReversePolyline();

        /// <summary>
        /// Returns all the horizontal alignment and vertical alignment tangent stations.
        /// </summary>
        /// <returns>StationPoint list.</returns>
        Dictionary<StationPoint, AlignmentPointType> GetTangentStations();

        /// <summary>
        /// Converts Plan (Grid) coordinates to XSection coordinates.
        /// </summary>
        /// <param name="dStation">Given station</param>
        /// <param name="mapLoc">Map location to convert to XSection coordinates</param>
        /// <returns>Location in XSection coordinates</returns>
        NLLocation ConvertPlanCoordsToXS(double dStation, NLLocation mapLoc);

        /// <summary>
        /// Converts XSection coordinates to Plan (Grid) coordinates.
        /// </summary>
        /// <param name="dStation">Given station</param>
        /// <param name="xLoc">Map location to convert from XSection coordinates</param>
        /// <returns>Location in Plan coordinates</returns>
        NLLocation ConvertXSCoordsToPlan(double dStation, NLLocation xLoc);

        /// <summary>
        /// Returns true, if this alignment object has been opened
        /// </summary>
        bool IsOpened();

        #endregion
    }
}
