namespace Brimeto.TELMELIX.Framework.Data
{
	using System;

	using Brimeto.Notelib;

	/// <summary>
	/// Represents a cut fill slope for a design cross section.
	/// </summary>
	public class CutFillXSectionSlope : BasedXSectionSlope, IXSectionCutFillSlope
	{
		/// <summary>
		/// The fill slope.
		/// </summary>
		private readonly IXSectionSlope m_FillSlope;

		/// <summary>
		/// The cut slope.
		/// </summary>
		private readonly IXSectionSlope m_CutSlope;

		/// <summary>
		/// Gets the cut slope.  Could be null.
		/// </summary>
		public IXSectionSlope CutSlope
		{
			/// <summary>
			/// Gets the cut slope.  Could be null.
			/// </summary>
			/// <value>The cut slope.</value>
			get
			{
				return m_CutSlope;
			}
		}

		/// <summary>
		/// Gets the fill slope.  Could be null.
		/// </summary>
		public IXSectionSlope FillSlope
		{
			/// <summary>
			/// Gets the fill slope.  Could be null.
			/// </summary>
			/// <value>The fill slope.</value>
			get
			{
				return m_FillSlope;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Brimeto.TELMELIX.Framework.Data.CutFillXSectionSlope"/> class.
		/// </summary>
		/// <param name="fillSlope">The fill slope.</param>
		/// <param name="cutSlope">The cut slope</param>
		/// <param name="sName">The name.</param>
		/// <param name="hingePoint">The hinge point.</param>
		/// <param name="eDirectionType">The direction type.  (Either left or right)</param>
		public CutFillXSectionSlope(IXSectionSlope fillSlope, IXSectionSlope cutSlope, NLSmartString sName,
		                            HingePoint hingePoint, SlopeDirectionType eDirectionType)
			: base(sName, hingePoint, SlopeType.None, eDirectionType)
		{
			// Either slope may be null. Every method checks for null before delegating to a child
			// slope.
			m_FillSlope = fillSlope;
			m_CutSlope = cutSlope;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CutFillXSectionSlope"/> class.  Sets the enable property explicitly.
		/// </summary>
		/// <param name="fillSlope">The fill slope.</param>
		/// <param name="cutSlope">The cut slope</param>
		/// <param name="sName">The name.</param>
		/// <param name="hingePoint">The hinge point.</param>
		/// <param name="eDirectionType">The direction type.  (Either left or right)</param>
		/// <param name="bEnable">if set to <c>true</c> the IXSectionSlope will be enabled for calculations.</param>
		public CutFillXSectionSlope(IXSectionSlope fillSlope, IXSectionSlope cutSlope, NLSmartString sName,
		                            HingePoint hingePoint, SlopeDirectionType eDirectionType, bool bEnable)
			: base(sName, hingePoint, SlopeType.None, eDirectionType, bEnable)
		{
			m_FillSlope = fillSlope;
			m_CutSlope = cutSlope;
		}

		/// <summary>
		/// Computes whether the XSection slope intersects with the ground at the specified ground location.
		/// Will determine whether the ground above or below the location is compared against the XSection.
		/// </summary>
		/// <param name="xLoc">The ground location(in Northings and Eastings) to test.</param>
		/// <param name="bStartFromHinge">if set to <c>true</c> when the XSection slope and ground are compared, they will start from
		/// the Hinge.  If <c>false</c> then the XSection slope and ground will be compared from left to right.</param>
		/// <param name="xIntersectionLoc">The intersection location. (XSectionHeight, Station and Absolute Elevation).</param>
		/// <returns><c>true</c> if the XSection slope passes above or below (based on where the ground is) the test location;
		/// <c>false</c> if the location is outside of the XSection or some other reason exists that it cannot be tested.
		/// </returns>
		public override bool SlopeXGround(NLLocation xLoc, bool bStartFromHinge, out NLLocation xIntersectionLoc)
		{
			bool bRet = false;
			// Points above the hinge, where y is greater than the hinge y, go to the cut slope;
			// points level with the hinge or below it go to the fill slope. If there is no slope
			// for that side, the result is false and the location is invalid, and the other slope
			// is never tried.
			if (xLoc.y > HingePoint.xHingeLoc.y)
			{
				if (m_CutSlope != null)
					bRet = m_CutSlope.SlopeXGround(xLoc, bStartFromHinge, out xIntersectionLoc);
				else
					xIntersectionLoc = NLLocation.GetInvalidLoc();
			}
			else
			{
				if (m_FillSlope != null)
					bRet = m_FillSlope.SlopeXGround(xLoc, bStartFromHinge, out xIntersectionLoc);
				else
					xIntersectionLoc = NLLocation.GetInvalidLoc();
			}
			return bRet;
		}

		/// <summary>
		/// Performs a test to see if <paramref name="xLoc1"/> and <paramref name="xLoc2"/> intersect this slope.
		/// If <c>true</c> then <paramref name="xIntersectionLoc"/> contains the Northing, Easting of the intersection.
		/// </summary>
		/// <param name="xLoc1">X loc1.</param>
		/// <param name="xLoc2">X loc2.</param>
		/// <param name="bStartFromHinge">if set to <c>true</c> [b start from hinge].</param>
		/// <param name="xIntersectionLoc">The x intersection loc.</param>
		/// <returns></returns>
		public override bool SlopeXLine(NLLocation xLoc1, NLLocation xLoc2, bool bStartFromHinge, out NLLocation xIntersectionLoc)
		{
			bool bRet = false;
			// The cut slope is tried first. If both slopes would intersect the line, only the cut
			// slope's intersection is reported, so swapping these branches would change the
			// results. The fill slope is tested only when the cut slope is null or misses.
			if (m_CutSlope != null && m_CutSlope.SlopeXLine(xLoc1, xLoc2, bStartFromHinge, out xIntersectionLoc) == true)
				bRet = true;
			else if (m_FillSlope != null && m_FillSlope.SlopeXLine(xLoc1, xLoc2, bStartFromHinge, out xIntersectionLoc) == true)
				bRet = true;
			else
				xIntersectionLoc = NLLocation.GetInvalidLoc();
			return bRet;
		}

		/// <summary>
		/// Computes whether the XSection slope intersects with the ground at the specified ground location.
		/// Will determine whether the ground above or below the location is compared against the XSection.
		/// The Azimuth being pass in is based on the ground and not the XSection.
		/// </summary>
		/// <param name="xLoc">The ground location (in Northings and Eastings) to test.</param>
		/// <param name="dGroundAzimuth">The azimuth of the ground cross section at the test location.</param>
		/// <param name="bStartFromHinge">if set to <c>true</c> when the XSection slope and ground are compared, they will start from
		/// the Hinge.  If <c>false</c> then the XSection slope and ground will be compared from left to right.</param>
		/// <param name="xIntersectionLoc">The intersection location. (XSectionHeight, Station and Absolute Elevation).</param>
		/// <returns><c>true</c> if the XSection slope passes above or below (based on where the ground is) the test location;
		/// <c>false</c> if the location is outside of the XSection or some other reason exists that it cannot be tested.
		/// </returns>
		public override bool SlopeXGround(NLLocation xLoc, double dGroundAzimuth, bool bStartFromHinge, out NLLocation xIntersectionLoc)
		{
			bool bRet = false;
			// The side is chosen the same way as in the overload without an azimuth: y equal to
			// the hinge y counts as fill. The ground azimuth is passed on unchanged to the chosen
			// slope.
			if (xLoc.y > HingePoint.xHingeLoc.y)
			{
				if (m_CutSlope != null)
					bRet = m_CutSlope.SlopeXGround(xLoc, dGroundAzimuth, bStartFromHinge, out xIntersectionLoc);
				else
					xIntersectionLoc = NLLocation.GetInvalidLoc();
			}
			else
			{
				if (m_FillSlope != null)
					bRet = m_FillSlope.SlopeXGround(xLoc, dGroundAzimuth, bStartFromHinge, out xIntersectionLoc);
				else
					xIntersectionLoc = NLLocation.GetInvalidLoc();
			}
			return bRet;
		}

		/// <summary>
		/// Gets the extent for the XSection ie. minimum and maximum values for each dimension.
		/// </summary>
		/// <value>The extent.</value>
		public override NLExtents Extent
		{
			get
			{
				// This starts from a fresh NLExtents, and each existing slope's extent is unioned
				// into it. If both slopes are null, the default-constructed extent is returned as
				// it is.
				NLExtents xExtent = new NLExtents();

				if (m_CutSlope != null)
					xExtent.UnionExtents(m_CutSlope.Extent);
				if (m_FillSlope != null)
					xExtent.UnionExtents(m_FillSlope.Extent);
				return xExtent;
			}
		}

		/// <summary>
		/// Determines whether the specified position intersects the XSection.  If <c>true</c> then the slope, type and slope hinge
		/// of the XSection at the specified position will be returned.  Depending on the XSection Algorithm, the XSection at that
		/// location can have a different slope, type or slope hinge.
		/// </summary>
		/// <param name="xLoc">The ground position to test if it intersects the XSection.</param>
		/// <param name="dSlope">The slope of the XSection at the specified ground position.</param>
		/// <param name="eType">Type of the XSection at the specified ground position.</param>
		/// <param name="xSlopeHinge">The slope hinge of the XSection at the specified ground position.  Could be null.</param>
		/// <returns><c>true</c> if the ground position intersects the XSection; otherwise <c>false</c>.</returns>
		public override bool IntersectingSlope(NLLocation xLoc, out double dSlope, out SlopeType eType, out NLLocation xSlopeHinge)
		{
			bool bRet = false;
			// The same cut or fill split as SlopeXGround. A point exactly at hinge height is
			// handled by the fill slope.
			if (xLoc.y > HingePoint.xHingeLoc.y)
			{
				if (m_CutSlope != null)
					bRet = m_CutSlope.IntersectingSlope(xLoc, out dSlope, out eType, out xSlopeHinge);
				else
				{
					// When the chosen side has no slope, all out values are still assigned. They
					// are an invalid hinge, the sentinel slope -9.99e+27 and SlopeType.None, and
					// the method returns false, so callers must check the return value before
					// using dSlope.
					xSlopeHinge = NLLocation.GetInvalidLoc();
					dSlope = NLConstants.MISSING_VALUE;
					eType = SlopeType.None;
				}
			}
			else
			{
				if (m_FillSlope != null)
					bRet = m_FillSlope.IntersectingSlope(xLoc, out dSlope, out eType, out xSlopeHinge);
				else
				{
					xSlopeHinge = NLLocation.GetInvalidLoc();
					dSlope = NLConstants.MISSING_VALUE;
					eType = SlopeType.None;
				}
			}
			return bRet;
		}

		/// <summary>
		/// Computes a new XSectionSlope that is similar to this except the new one will have a new hinge point.
		/// </summary>
		/// <param name="hinge">The desired hinge point to use for the new XSectionSlope.</param>
		/// <returns></returns>
		public override IXSectionSlope ComputeNewXSectionSlope(HingePoint hinge)
		{
			// A null side stays null in the copy, so a cut-only or fill-only slope keeps its
			// shape.
			IXSectionSlope newCutSlope = null, newFillSlope = null;
			if (m_FillSlope != null)
				newFillSlope = m_FillSlope.ComputeNewXSectionSlope(hinge);
			if (m_CutSlope != null)
				newCutSlope = m_CutSlope.ComputeNewXSectionSlope(hinge);
			// Name, direction and the Enable flag carry over through the constructor that takes
			// bEnable, so a disabled slope stays disabled. Both child slopes are rebuilt with the
			// same new hinge that the wrapper gets.
			return new CutFillXSectionSlope(newFillSlope, newCutSlope, this.Name, hinge, this.SlopeDirection, this.Enable);
		}
	}
}
