using System.Collections.Generic;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Map;

namespace Brimeto.TELMELIX.Framework.Data
{
    /// <summary>
    /// used for generation design surface contours.
    /// </summary>
    public interface IContourGenerator
    {
        /// <summary>
        /// Adds the generated contour lines to the list passed in.
        /// </summary>
        void GenerateSurfaceInPlanView(List<IMapPolyLine> contours);
    }

    /// <summary>
    /// A loaded design surface. Most queries are only valid after a successful
    /// OpenDesignSurfaceFile.
    /// </summary>
    public interface IDesignSurface : INLFormattableSmartString, IContourGenerator
    {
        //!
        //! \brief Opens a design surface in the specified file.  
        //!
        //! \param fileName    The name of the Design Surface file to load the design surface from.
        //! \return            True if the file was successfully loaded.
        //! 
        bool OpenDesignSurfaceFile( string fileName, object internalObject);

        /// <summary>
        /// close the design surface
        /// </summary>
        void Close();

        //!
        //! \brief  Returns the design surface extents.
        //! 
        //! \param  extent  Where the extents are returned.
        //! \return         True if function succeeded.
        //! 
        //! \note   This function must be called only after a design surface is
        //!          successfully loaded.
        //! 
        bool GetDesignExtents( out NLExtents extent );

        //!
        //! \brief  Returns the design surface boundary.
        //! 
        //! \param lines    list of location where the boundary is returned.  
        //! \return         True if function succeeded.
        //! 
        //! \note   This function must be called only after a design surface is
        //!          successfully loaded.
        //! 
        bool GetDesignBoundary( List<NLLocation> boundary);

        //!
		//!	\brief Returns true if design surface has design data
		//!	
		//! \return			True if design surface has design data, otherwise false.
		//!
			//! \note   This function must be called only after a design surface is
		//!          successfully loaded.
        //!
		bool HasDesignSurface();

        /// <summary> GetDesignName returns the design surface name found in the .ttm file
        ///
        /// </summary> @returns CNLString the name of the design surface found in the .ttm file
        ///            if there was no design surface name it returns a NULL
        string GetDesignName();

        /// <summary> GetDesignFilename returns the filename of the design surface .TTM file
        ///
        /// </summary> @returns CNLString the filename of the design surface .TTM file
        ///            formatted as an abolsute path
        string GetDesignFilename();

        /// <summary>
        /// returns true if the objects is loaded
        /// </summary>
        bool IsLoaded();

        /// <summary>
        /// returns true if the object is a roadway
        /// </summary>
        bool IsRoad();

        /// <summary>
        /// returns true if the object is a TSS file
        /// </summary>
        bool IsTTM();

        /// <summary> GetThicknessToSurface calculates the distance between the design surface at the specified location and the ground at the of the design surface at the specified location.
        ///
        /// 
        /// </summary> @param CNLLocation a the location (in Grid coordinates) to use for calcuating the thickness
        /// @param SurfaceOffsetType offsetType the type of xsection offset to use in Road Designs (for a non-roaddesign, can pass
        /// in CNLTSSDataFacade::TSS_OFFSET_RELATED_TO_FINISHED/CNLTSSSurfaceInfo::SURFACE_RELATED)
        /// @param double& grade output for the grade to the surface (in meters for non-roaddesigns, based on units of road design)
        /// @returns bool true if a thickness could be calculated for the location (the grade parameter is valid)
        /// The grade of the design surface is passed back in the second parameter.
        /// 
        bool GetThicknessToSurface( NLLocation location, SurfaceOffsetType offsetType, ref double grade );

        /// <summary> GetGradeFromSurface gets the grade from the design surface at the specified location.
        /// This is primarily for QLS pages (g) of holding the vertical dot on the surface like a stakeout point.
        ///
        /// NOTE: This function uses TSSVendor surface interpolation on the design surface to get the grade 
        ///       returned in the second parameter.
        ///
        /// </summary> @param CNLLocation a the location to use for calcuating the thickness
        /// @param double& grade output for the grade to the surface (in meters)
        /// @returns bool true if a grade could be calculated for the location (the grade parameter is valid)
        /// 
        bool GetGradeFromSurface( NLLocation location, ref double grade );

        /// <summary> GetGradeFromSurface gets the grade from the design surface at the specified location.
        /// 
        /// This is primarily for QLS pages (f,g) of getting the grade from the surface (for g) or
        /// the design thickness to the surface for page f by using dOffset, and the two different
        /// CNLTSSDataFacade::TSS_OFFSET_RELATED_TO_FINISHED/CNLTSSSurfaceInfo::SURFACE_RELATED offsetTypes.
        ///
        /// NOTE: This function uses SCS3DVIEW Road Design code specific surface interpolation on the design surface 
        ///       to get the grade returned in the third parameter.
        ///
        /// </summary> @param CNLLocation a the location to use for calcuating the thickness
        /// @param SurfaceOffsetType offsetType the type of xsection offset to use in Road Designs (for a non-roaddesign, can pass
        /// in CNLTSSDataFacade::TSS_OFFSET_RELATED_TO_FINISHED/CNLTSSSurfaceInfo::SURFACE_RELATED)
        /// @param double dOffset an offset value, either the design thickness (page f), or 0.0 for (page g)
        /// @param double& grade output for the grade to the surface (in meters for non-roaddesigns, based on units of road design)
        /// @returns bool true if a grade could be calculated for the location (the grade parameter is valid)
        /// 
        bool GetGradeFromSurface( NLLocation location, SurfaceOffsetType offsetType, double dOffset, ref double grade );

        /// <summary>
        /// Gets the minimum contour interval allowed based on the verticle extend of the tin
        /// </summary>
        /// <returns>the max of .01 and the calculated value</returns>
        double GetMinimumContourInterval();

        /// <summary>
        /// Returns the underlying TIN object; the caller must know its type.
        /// </summary>
        object GetInternalTinObject();

        /// <summary>
        /// Redeclared so that implementers supply their own text.
        /// </summary>
        string ToString();

        //!
        //! \brief  Gets the mapping of TIN vertices to their indices as well as the triangle indices and total extent of the design surface.
        //! 
        //! \note	This is currently used by the TELMELIX 3D View
        //!
        //! \param  vertexDict	The mapping of the TIN vertex indices to the vertices
        //! \param	indices		The indices of the design surface.
        //! \param	extents		The extent of the design surface.
        //! \return				True if function succeeded.
        //! 
        //! 
        //! \note   This function must be called only after a design surface is
        //!          successfully loaded.
        //! 
        bool GetTriangles( out Dictionary<uint, NLLocation> vertexDict, out List<ushort> indices, out NLExtents extents );

        /// <summary>
        /// Reports the elevation range through the out parameters; false when it cannot be
        /// computed.
        /// </summary>
        bool GetMinMaxElev( out double dMinElev, out double dMaxElev );
    }
}
