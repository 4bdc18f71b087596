namespace Brimeto.TELMELIX.Framework.Data
{
    /// <summary>
    /// Members take implicit values from zero in declaration order; the group comments are only
    /// grouping, so reordering or inserting shifts every later value.
    /// </summary>
    public enum jobPointSubType {
        // semantic (survey code) sub-types
        Unknown,
	    
	    // Topo
	    Point,
	    Breakline,
	    VolumeBoundary,
	    OuterBoundary, 
	    Line,
	    Area,
	    CatchPoint,

	    // Grade check
	    RefLine,    // NO longer used for grade check, replaced by grade check design ref.
	    /// <summary>
	    /// Slope is also used for a reference point on a line, not only for measured slope points.
	    /// </summary>
	    Slope,      // Grade check measure slope point or ref. pt. on a line 
	    Location,

    	
	    // Road
	    Feature,    // Used related to roadway survey
	    /// <summary>
	    /// Surface is like Slope but carries no elevation offset.
	    /// </summary>
	    Surface,    // Same as slope points, but no elevation offset.

	    LocateLine,
    	
	    // StakeOut
	    Offset,     // Stakeout Offset
	    Plane,      // It is not used now

	    // Measure
	    Stockpile,  // Also serves as a placeholder for Volumes

        // A profile used to generate a Cross Section line from a quick roads profile
        Profile,
        SlopeOrigin,

	    // j level 1 point
	    ControlPoint,
	    LocationReference,
	    ReferencePoint,
        /// <summary>
        /// Foresight sits between the level point kinds and the station setup kinds; its value
        /// depends on everything declared before it.
        /// </summary>
        Foresight,
        TSStationSetupUnknown,
        TSStationSetupKnown,
        TSStationSetupBenchmark,
        TSStationSetupReferenceDirection,
        TSStationSetupBacksight,
        TSStationSetupReferencePt,
        TSStationSetupInstrumentPt,

        TunnelScan,
        TunnelProfile,
        TunnelFloor,
        TunnelPoint,
        TunnelLine,
        TunnelArea,
        /// <summary>
        /// TSStationSetupForesight follows the tunnel kinds rather than the other station setup
        /// kinds, so keep it in this position.
        /// </summary>
        TSStationSetupForesight,

	    InspectedPipe,
        InspectedNode,

        IssueReport,
    }
}
