using System;
using System.Drawing;

using Brimeto.Notelib;



namespace Brimeto.TELMELIX.Framework.Data
{
	/// <summary>
	/// PLine element.  Local coordinates.
	/// </summary>
	//----------------------------------------------------------------------
	public abstract class SCS900PLineSegment : IGCSegment, IGCLineSegment, IGCStationedSegment
	{
		#region members
		protected NLLocation _Location1;
		protected NLLocation _Location2;
		protected string _name1;
		protected string _name2;

		protected bool m_bIsPointRecords;


		public double m_dStartStation;
		public double m_dEndStation;

		public SegmentType m_type;

		/////////////////////////////////////////////////////////////
		//This variable is used for spiral.
		//This variable is used to set whether the segment uses the 
		//prev segment's azimuth or uses its own azimuth.
		//For example, first (spiral) segment would have value false
		//second segment (arc) would have the value set to true.
		//This is very important incase of traverse which does
		//manual alignment setup.
		public bool m_bUsesPrevAzimuth;

		protected Color m_segmentColor;
		#endregion members

		#region IGCStationedSegment Members

		/// <summary>
		/// StartStation
		/// </summary>
		public double StartStation
		{
			get{return m_dStartStation;}
		}

		/// <summary>
		/// EndStation
		/// </summary>
		public double EndStation
		{
			get{return m_dEndStation;}
		}

		#endregion

		#region IGCPoints Members

		/// <summary>
		/// Point1
		/// </summary>
		public IGCPoint Point1
		{
			// The point carries a name only when one was set; otherwise an unnamed point is built
			// from V1.
			get{return((_name1==null)?new LocationPoint(V1):new LocationPoint(V1,_name1));}
		}

		/// <summary>
		/// Point2
		/// </summary>
		public IGCPoint Point2
		{
			get{return((_name2==null)?new LocationPoint(V2):new LocationPoint(V2,_name2));}
		}

		#endregion

		#region IGCLineSegment Members

		public NLLocation V1
		{
			get{return _Location1;}
			set{_Location1=value;}
		}

		public NLLocation V2
		{
			get{return _Location2;}
			set{_Location2=value;}
		}

		/// <summary>
		/// Type - get type of segment
		/// </summary>
		public SegmentType Type
		{
			get{return m_type;}
		}

		/// <summary>
		/// Midpoint - calculate the midpoint of the segment
		/// </summary>
		/// <returns>Location of midpoint</returns>
		public NLLocation MidPoint()
		{
			NLLocation point;
			double midStation;

			// Midpoint is half the length past the start station, e.g. start 100 and length 40
			// give station 120.
			midStation = Length / 2 + m_dStartStation;
			// The base Interpolate returns an invalid location, so derived types must override it
			// for this to give a real point.
			Interpolate(midStation, out point, out _, out _);

			return point;
		}

		public Color SegmentColor
		{
			get{return m_segmentColor;}
			set{m_segmentColor=value;}
		}

		/// <summary>
		/// GetFractionalLength
		/// </summary>
		/// <param name="dStation"></param>
		/// <param name="dFraction"></param>
		/// <returns></returns>
		public bool GetFractionalLength(double dStation, out double dFraction)
		{
			bool bRet = false;
			dFraction = 0;

			if(ContainsStation(dStation))
			{
				double length = Length;
				// A zero length also makes ContainsStation false, so this guard only repeats that
				// rule.
				if (length != 0)		// Avoid division by zero
				{
					bRet = true;

					// This does take into acco unt the fact the segment may be tapered, BUT the length of the segmet could be zero as a result.
					// Callers of this must be prepared to handle this.
					dFraction = (dStation - m_dStartStation) / length;
					// Clamped to 0..1 because ContainsStation admits stations up to 0.0001 outside
					// either end.
					dFraction = Math.Min(1, dFraction);
					dFraction = Math.Max(0, dFraction);
				}
			}
			return(bRet);
		}

		/// <summary>
		/// - Check to see if input station is within segment.
		/// </summary>
		/// <param name="dStation"></param>
		/// <returns></returns>
		public bool ContainsStation(double dStation)
		{
			bool bRet = false;
			double length = Length;
			// A zero-length segment never contains any station, not even its own start.
			if (length != 0)		// Avoid division by zero
			{
				// A 0.0001 tolerance on both ends keeps stations at the boundaries from being lost
				// to rounding.
				if ((dStation + 0.0001 >= m_dStartStation) && (dStation <= m_dStartStation + length + 0.0001))
					bRet = true;
			}
			return(bRet);
		}


		/// <summary>
		/// InitialAzimuth - Around indexing starting azimuth
		/// </summary>
		public virtual double InitialAzimuth
		{
			// Unless a derived type overrides it, the start direction is the same as the end
			// direction, which suits a straight line.
			get{return FinalAzimuth;}
		}

		/// <summary>
		/// FinalAzimuth - Around indexing ending azimuth
		/// </summary>
		public virtual double FinalAzimuth
		{
			get{return(0);}
		}

		/// <summary>
		/// Length
		/// </summary>
		public virtual double Length
		{
			// Default length is the plane distance between the end points; curved types are
			// expected to override it.
			get{return(V1.Inverse(V2));}
		}

		///
		///
		/// Compute a point located at the parameter "station" from the start of the element.
		///
		/// Some elements are not defined at all stations (circular curves are undefined
		/// at their end points for example).  Thus the Interpolate method returns True
		/// or False to indicate whether is it able to define the point (True) or not (False).
		///
		/// The position of the interpolated point is returned in the location parameter.
		///
		/// The direction of the vector tangent to the element at interpolated station is
		/// returned as a normalized unit vector (i.e. |tan|=1).
		///
		///
		/// The caller specifies the requested station to be interpolated.
		/// The location of the point is returned to the caller indexed by the station.
		/// The unitized normal vector projection in the (x,y) plane is returned.
		/// The interpolation is valid if (TRUE) returned, failed (FALSE) otherwise.
		/// The unit normal (I,J,K), where (K=0) is returned in x,y,z.
		///
		///
		/// 
		/// This method is overridable - in arc, line & spiral
		///
		///
		///
		public virtual bool Interpolate(double dStation,out NLLocation location,out double ux,out double uy)
		{
			bool bRet = false;

			ux = 0;
			uy = 0;
			location = NLLocation.GetInvalidLoc();

			return(bRet);
		}

		///
		///
		/// Determine the station, offset and projection point of this element
		/// for a given control point.
		///
		/// Determine the normal projection of a given point to the element.  The point
		/// may fall either side of the element, hence the offset value may be negative or
		/// positive.  The station the normal projection falls at is determined and returned to
		/// the caller, asw is the actual projection and offset.
		///
		/// This method is overridable - in line, arc & spiral
		///
		///
		/// This returns a bool - TRUE(could compute valid station for this projection),
		///							FALSE(couldn't)
		/// 


		public virtual bool StationOffsetOfPoint(NLLocation point ,out double dStation,out double dOffset,out NLLocation projection)
		{
			bool bRet = false;

			dOffset = 0;
			projection = NLLocation.GetInvalidLoc();
			dStation = (0);
			
			return(bRet);
		}



		public virtual bool GetUnitNormals(out double ux,out double uy)
		{
			bool bRet = false;

			uy = 0;
			ux = 0;

			return(bRet);
		}

		/// <summary>
		/// If this is an vertical element, compute the values for 
		/// elevation and grade
		/// </summary>
		public virtual bool ElevationAndGradeAtStation(double dStation, out double dElevation, out double dGrade)
		{
			bool bRet = false;
			dElevation = 0;
			dGrade = 0;

			return(bRet);
		}

		/// <summary>
		/// Translate
		/// </summary>
		public virtual void Translate(double dAz, double dDist)
		{
			NLLocation t, u;

			//	translate the endpoints..
			t = V1.Traverse2D(dAz,dDist);
			// Both ends move by the same azimuth and distance, so length and direction are kept;
			// stations are not changed.
			u = V2.Traverse2D(dAz,dDist);

			V1 = t;
			V2 = u;
		}

		/// <summary>
		/// TranslateElevation
		/// </summary>
		public virtual void TranslateElevation(double dDeltaElevation)
		{
		}

		/// <summary>
		/// This routine is used to realign an element that is defined by its center line. i.e. Line.
		/// This routine should not be used for an element that is defined by a shape. e.i Arc and Spiral
		/// </summary>
		public virtual void Realign(SCS900PLineSegment previous)
		{
		}

		/// <summary>
		/// This routine is used to realign a shape defined segment called SCS900PLineSegment.
		/// This routine should not be used for an element that is defined by a center line. e.i. Line
		/// </summary>
		public virtual void Realign(NLLocation locPOB)
		{
		}
		
		///Public virtual functions that would work with our offset edit screen
		public virtual IGCStationedSegment GetOffsetSegment(double dDistance)
		{return null;}

		public virtual SCS900PLineSegment SplitSegment(double dRatio,out string strError)
		{
			strError = "";
			SCS900PLineSegment newSegment = null;
			return newSegment;
		}

		public virtual SCS900PLineSegment CreateSegmentCopy()
		{
			SCS900PLineSegment newSegment = null;
			return newSegment;
		}

		public bool IsHorizontal()
		{
			SegmentType type;

			type = m_type;

			// Only line and arc count as horizontal; other types such as spirals return false
			// here.
			bool bRet=(
				(type == SegmentType.ST_LINE) ||
				(type == SegmentType.ST_ARC));

			return(bRet);
		}
		
		public bool IsVertical()
		{
			SegmentType type;

			type = m_type;

			bool bRet=(
				(type == SegmentType.ST_VERTICAL_LINE) ||
				(type == SegmentType.ST_VERTICAL_ARC));

			return(bRet);
		}

		/// <summary>
		/// Return the extents of the element
		/// </summary>
		/// <returns>Extents</returns>
		public virtual NLExtents GetExtents()
		{
			NLExtents extents = new NLExtents();

			extents.AddPoint(V1);
			extents.AddPoint(V2);

			return(extents);
		}

		/// <summary>
		/// Returns whether the element is within the given extents
		/// </summary>
		public virtual bool IsInView(NLExtents extents)
		{
			bool bRet;
			bRet = extents.IsBoxInView(GetExtents());

			return(bRet);
		}

		public virtual bool IsSelected(double x,double y,double srchRadius)
		{
			bool bRet=false;
			return(bRet);
		}
		
		/// Determine the shortest distance from input point to the element.
		public virtual double DistanceFrom(NLLocation loc)
		{
			return(double.MaxValue);
		}
		#endregion members

		#region static methods

		/// <summary>
		/// ExtendedSegmentIntersect
		/// </summary>
		/// <param name="pSeg1"></param>
		/// <param name="pSeg2"></param>
		/// <param name="locIntersection1"></param>
		/// <param name="locIntersection2"></param>
		/// <returns></returns>
		public static int ExtendedSegmentIntersect(
			IGCStationedSegment pSeg1,
			IGCStationedSegment pSeg2,
			out NLLocation locIntersection1,
			out NLLocation locIntersection2)
		{
			int numIntersects;
			numIntersects = IntersectSegments(pSeg1,pSeg2, out locIntersection1, out locIntersection2,false);

			return(numIntersects);
		}
		private static int IntersectSegments(
			IGCStationedSegment segmentA,
			IGCStationedSegment segmentB,
			out NLLocation intersection1,
			out NLLocation intersection2,
			bool tangentIntersectionOnly)
		{
			int numIntersects=0;
			bool bRet;

			intersection1 = null;
			intersection2 = null;
			
			if (segmentA.Type==SegmentType.ST_LINE && segmentB.Type==SegmentType.ST_LINE)
			{
				bRet=NLMath.LineXLine(segmentA.Point1.Location,segmentA.FinalAzimuth,segmentB.Point1.Location,segmentB.FinalAzimuth,out intersection1);
				if (bRet)
				{
					numIntersects = 1;
				}
				else if (tangentIntersectionOnly)
				{
					// Parallel or coincident lines give no computed crossing; when a single point
					// is demanded, the second segment's start point is used instead.
					intersection1 = segmentB.Point1.Location;
					numIntersects = 1;
				}
			}
			else if (segmentA.Type==SegmentType.ST_ARC && segmentB.Type==SegmentType.ST_ARC)
			{
				IGCArcSegment arcA;
				IGCArcSegment arcB;
				NLLocation locTemp1,locTemp2;
				int numberOfIntersections;

				arcA = segmentA as IGCArcSegment;
				arcB = segmentB as IGCArcSegment;
			
				numberOfIntersections = NLMath.ArcXArc(arcA.RadiusPoint,arcA.Radius,
					arcB.RadiusPoint,arcB.Radius,out locTemp1,out locTemp2);

				switch (numberOfIntersections)
				{
					default:
						break;

					case 0:
						// Arcs that share an end point meet there
						if (arcA.Point1.Location.IsEqual2d(arcB.Point1.Location) ||
							arcA.Point2.Location.IsEqual2d(arcB.Point1.Location))
						{
							intersection1 = arcB.Point1.Location;
							numberOfIntersections = 1;
						}
						else if (arcA.Point1.Location.IsEqual2d(arcB.Point2.Location) ||
							arcA.Point2.Location.IsEqual2d(arcB.Point2.Location))
						{
							intersection1 = arcB.Point2.Location;
							numberOfIntersections = 1;
						}
						break;

					case 1:
						intersection1 = locTemp1;
						break;

					case 2:
						intersection1 = locTemp1;
						intersection2 = locTemp2;
						break;
				}
				// The circle count is returned as is, so 2 means both circles cross and says
				// nothing about whether the points lie on the arc spans themselves.
				numIntersects = numberOfIntersections;
			}
			else if ((segmentA.Type==SegmentType.ST_LINE && segmentB.Type==SegmentType.ST_ARC) ||
				(segmentA.Type==SegmentType.ST_ARC && segmentB.Type==SegmentType.ST_LINE))
			{
				IGCArcSegment arcSegment;
				IGCLineSegment line;
				NLLocation locTemp1,locTemp2;
				int numberOfIntersections;

				if (segmentA.Type==SegmentType.ST_LINE)
					line = segmentA;
				else
					line = segmentB;

				if (segmentA.Type==SegmentType.ST_ARC)
					arcSegment = segmentA as IGCArcSegment;
				else
					arcSegment = segmentB as IGCArcSegment;

				// The line is treated through its two end points, so crossings beyond the line
				// ends are still counted; that is the "extended" behaviour.
				numberOfIntersections = NLMath.LineXArc(line.Point1.Location,line.Point2.Location,
					arcSegment.RadiusPoint,arcSegment.Radius,out locTemp1,out locTemp2) ;

				switch (numberOfIntersections)
				{
					default:
						intersection1 = null;
						break;

					case 0:
						// A line end point shared with the arc is where they meet
						if (line.Point1.Location.IsEqual2d(arcSegment.Point1.Location) ||
							line.Point1.Location.IsEqual2d(arcSegment.Point2.Location))
						{
							intersection1 = line.Point1.Location;
							numberOfIntersections = 1;
						}
						else if (line.Point2.Location.IsEqual2d(arcSegment.Point1.Location) ||
							line.Point2.Location.IsEqual2d(arcSegment.Point2.Location))
						{
							intersection1 = line.Point2.Location;
							numberOfIntersections = 1;
						}
						break;

					case 1:
						intersection1 = locTemp1;
						break;

					case 2:
						intersection1 = locTemp1;
						intersection2 = locTemp2;
						break;

				}
				// In the zero case a shared end point is stored in intersection1 and counted as
				// one crossing, as in the arc-arc case.
				numIntersects = numberOfIntersections;
			}
			else
			{
				numIntersects = 0;
			}
			return(numIntersects);
		}

		/// <summary>
		/// ExtendedSegmentIntersect
		/// </summary>
		/// <param name="pSeg1"></param>
		/// <param name="pSeg2"></param>
		/// <param name="sideType"></param>
		/// <param name="locIntersection"></param>
		/// <returns></returns>
		public static int ExtendedSegmentIntersect(
			IGCStationedSegment pSeg1,
			IGCStationedSegment pSeg2,
			NLMath.SideType sideType,
			out NLLocation locIntersection)
		{
			int numIntersects=0;
			NLLocation intersection1,intersection2;
			NLMath.SideType sideOfIntersection;

			// Passing true makes two parallel lines still report one crossing, at the start point
			// of the second segment, so callers always get a point for line pairs.
			numIntersects = IntersectSegments(pSeg1,pSeg2, out intersection1, out intersection2,true);
			// Default answer is the first crossing; the arc and line branches below may replace it
			// when two crossings were found.
			locIntersection = intersection1;

			if (pSeg1.Type == SegmentType.ST_ARC && pSeg2.Type == SegmentType.ST_ARC)
			{
				IGCArcSegment arcA = pSeg1 as IGCArcSegment;
				IGCArcSegment arcB = pSeg2 as IGCArcSegment;
						
				if (numIntersects == 2)
				{
					// With two circle crossings, the one on the requested side of the line joining
					// the two centres is chosen; if the first is not on that side the second is
					// taken without checking it.
					sideOfIntersection = NLMath.GetSideOfLine(intersection1,arcA.RadiusPoint,arcB.RadiusPoint);
					if (sideOfIntersection == sideType)
						locIntersection = intersection1;
					else
						locIntersection = intersection2;
				}
				return(numIntersects);
			}
			if ((pSeg1.Type == SegmentType.ST_ARC && pSeg2.Type == SegmentType.ST_LINE)||
				(pSeg1.Type == SegmentType.ST_LINE && pSeg2.Type == SegmentType.ST_ARC))
			{
				IGCArcSegment arcSegment;
				IGCLineSegment lineSegment;
				int numberOfIntersections;

				if (pSeg1.Type == SegmentType.ST_LINE)
				{
					lineSegment = pSeg1;
					arcSegment = pSeg2 as IGCArcSegment;
				}
				else
				{
					arcSegment = pSeg1 as IGCArcSegment;
					lineSegment = pSeg2;
				}
				
				numberOfIntersections = numIntersects;
				// For a line and an arc with two crossings, prefer the one lying strictly between
				// the line's end points while the other lies outside, first by x, then by y.
				if (numberOfIntersections==2)
				{
					// The x test orders the bounds by direction so that lines running either way
					// are handled; a vertical line fails both x tests and falls through to the y
					// tests.
					if (lineSegment.Point2.Location.x>lineSegment.Point1.Location.x)
					{
						if (((intersection1.x >lineSegment.Point1.Location.x)&& (intersection1.x <lineSegment.Point2.Location.x)) &&
							((intersection2.x < lineSegment.Point1.Location.x) || (intersection2.x > lineSegment.Point2.Location.x)))
						{
							locIntersection = intersection1;
							return(numberOfIntersections);
						}
						else if (((intersection2.x >lineSegment.Point1.Location.x)&& (intersection2.x <lineSegment.Point2.Location.x)) &&
							((intersection1.x < lineSegment.Point1.Location.x) || (intersection1.x > lineSegment.Point2.Location.x)))
						{
							locIntersection = intersection2;
							return(numberOfIntersections);
						}
					}
					else
					{
						if (((intersection1.x >lineSegment.Point2.Location.x)&& (intersection1.x <lineSegment.Point1.Location.x)) &&
							((intersection2.x < lineSegment.Point2.Location.x) || (intersection2.x > lineSegment.Point1.Location.x)))
						{
							locIntersection = intersection1;
							return(numberOfIntersections);
						}
						else if (((intersection2.x >lineSegment.Point2.Location.x)&& (intersection2.x <lineSegment.Point1.Location.x)) &&
							((intersection1.x < lineSegment.Point2.Location.x) || (intersection1.x > lineSegment.Point1.Location.x)))
						{
							locIntersection = intersection2;
							return(numberOfIntersections);
						}
					}					

					if ((lineSegment.Point2.Location.y > lineSegment.Point1.Location.y) &&
						(intersection1.y > lineSegment.Point1.Location.y) && (intersection1.y <lineSegment.Point2.Location.y) &&
						((intersection2.y < lineSegment.Point1.Location.y) || (intersection2.y > lineSegment.Point2.Location.y)))
					{
						locIntersection = intersection1;
						return(numberOfIntersections);
					}
					else if (((lineSegment.Point2.Location.y > lineSegment.Point1.Location.y) &&
						(intersection2.y > lineSegment.Point1.Location.y) && (intersection2.y <lineSegment.Point2.Location.y)) && 
						((intersection1.y < lineSegment.Point1.Location.y) || (intersection1.y > lineSegment.Point2.Location.y)))
					{
						locIntersection = intersection2;
						return(numberOfIntersections);
					}


					// Same check for a line whose y falls from start to end, so the bounds are
					// swapped.
					if ((lineSegment.Point2.Location.y < lineSegment.Point1.Location.y) &&
						(intersection2.y < lineSegment.Point1.Location.y) && (intersection2.y >lineSegment.Point2.Location.y) &&
						((intersection1.y >lineSegment.Point1.Location.y) || (intersection1.y < lineSegment.Point2.Location.y)))
					{
						locIntersection = intersection2;
						return(numberOfIntersections);
					}
					else if ((lineSegment.Point2.Location.y < lineSegment.Point1.Location.y) &&
						(intersection1.y > lineSegment.Point2.Location.y) && (intersection1.y < lineSegment.Point1.Location.y) &&
						((intersection2.y < lineSegment.Point2.Location.y) || (intersection2.y > lineSegment.Point1.Location.y)))
					{
						locIntersection = intersection1;
						return(numberOfIntersections);
					}

					// If neither crossing alone lies within the line span, pick the one nearer to
					// the second segment's start.
					if (pSeg2.Point1.Location.Inverse(intersection1) < pSeg2.Point1.Location.Inverse(intersection2))
					{
						locIntersection = intersection1;
					}
					else
					{
						locIntersection = intersection2;
					}
				}
			}
			return(numIntersects);
		}


		#endregion

	}
}
