using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Resources;
using Brimeto.TELMELIX.Framework.Utilities;

namespace Brimeto.TELMELIX.Framework.Data
{
	/// <summary>
	/// 	A polyline made of horizontal and vertical segments, stationed from its origin.
	/// </summary>
	public class SCS900Polyline : IEquatable<IGCShapeObject>, INLFormattableSmartString, IGCShapeObject, IGCReadonlyPolyline, IGCPolyline
	{
		#region Construction
		public SCS900Polyline()
		{
		}

		#endregion

		#region Fields

		protected static string ANONYMOUS_LINE_NAME = SCS900Strings.Name_AnonymousDxfLine.ToString();
		private bool m_isreversed;
		private PolyRecordData m_data = new PolyRecordData();
		private string m_name;
		private NLBoundary m_bound = null;
		private Color m_color;
		private int m_colorIndex;
		private List<double> m_tangentStations = new List<double>();
		private int m_iLoadTimePoint;
		#endregion Fields 

		#region Methods

		#region Public Methods

		public SourceFileType FileType => SourceFileType.InMemory;
		/// <summary>
		/// SCS9 specific polyline type.
		/// </summary>
		public PolylineType Type => PolylineType.Regular;

		/// <summary>
		/// SCS9 specific property relating to line being reversed.
		/// </summary>
		public bool IsReversed { get => m_isreversed; set => m_isreversed = value; }

		public int LoadTimePoint { get => m_iLoadTimePoint; set => m_iLoadTimePoint = value; }

		protected virtual PolyRecordData _data => m_data;

		public override string ToString() => GetName();

		public NLSmartString ToSmartString()
		{
			return NLSmartString.FromFixedText(GetName());
		}

		public virtual IGCShapeLayer GetLayer() { return null; }

		/// <summary>		
		/// Doesn't cause any UI feedback.
		/// </summary>
		/// <param name="color"></param>
		public void SetColor(Color color)
		{
			m_color = color;
		}

		public Color GetColor()
		{
			return m_color;
		}

		/// <summary>		
		/// Doesn't cause any UI feedback.
		/// </summary>
		/// <param name="iColorIndex"></param>
		public void SetColorIndex(int iColorIndex)
		{
			m_colorIndex = iColorIndex;
		}

		public int GetColorIndex()
		{
			return m_colorIndex;
		}

		///<summary>
		/// Restore the object to its initial defined color
		///</summary>
		public void ResetToInitialColor()
		{
		}

		public IGCPolyline OriginalPolyline { get; set; }

		public bool Equals(IGCShapeObject other)
		{
			if (!(other is SCS900Polyline otherRecord))
			{
				return false;
			}

			if (m_name != otherRecord.m_name)
			{
				return false;
			}

			return _data.Equals(otherRecord._data);
		}

		/// <summary>
		/// Takes into consideration displayed layers
		/// </summary>
		/// <param name="other"></param>
		/// <returns></returns>
		public virtual bool IsSameObjectForSelection(IGCPolyline other)
		{
			if (Equals(other))
			{
				return true;
			}

			if (null != OriginalPolyline && OriginalPolyline.IsSameObjectForSelection(other))
			{
				return true;
			}

			var otherPolyline = other as SCS900Polyline;
			return otherPolyline != null && otherPolyline.OriginalPolyline != null &&
				   IsSameObjectForSelection(otherPolyline.OriginalPolyline);
		}

		public override bool Equals(object obj)
		{
			return obj != null &&
				   (base.Equals(obj) ||
					obj is SCS900Polyline && Equals(obj as SCS900Polyline));
		}

		public override int GetHashCode()
		{
			return _data.GetHashCode();
		}

		public virtual NLBoundary Boundary => m_bound;

		/// <see cref="IGCPolyline.IsVisible"/>
		public bool IsVisible()
		{
			return true;
		}

		/// <see cref="IGCPolyline.OwnerDocument"/>
		public IGCShapeObjectDocument OwnerDocument
		{
			get { return null; }
		}

		/// <see cref="IGCPolyline.this[Brimeto.TELMELIX.Framework.Data.IGCShapeObject.ShapeAttribute,System.Object]"/>
		public object this[ShapeAttribute attribute]
		{
			get
			{
				if (attribute == PolylineAttributes.Description)
				{
					return GetName();
				}
				return null;
			}
		}

		/// <see cref="IGCPolyline.this[Brimeto.TELMELIX.Framework.Data.IGCShapeObject.ShapeAttribute[]]"/>
		public IShapeAttributeMap this[params ShapeAttribute[] atttributes]
		{
			get { return null; }
		}

		public string GetName()
		{
			return string.IsNullOrEmpty(m_name) ? ANONYMOUS_LINE_NAME : m_name;
		}

		public void SetName(string name) 
        { 
            m_name = string.IsNullOrEmpty(name) ? null : name; 
        }

		public NLLocation POB
		{
			get { return _data.m_locPOB; }
		}

		public void SetPOB(NLLocation loc)
		{
			_data.SetPOB(loc);
		}

		public IEnumerable<SCS900PLineSegment> GetSegments()
		{
			return _data.m_hNodes;
		}

		/// <remarks>Static points are considered 2D</remarks>
		public bool Is2D
		{
			get
			{
				foreach (SCS900PLineSegment seg in _data.m_hNodes)
				{
					// A single vertex with a missing elevation is enough to make the whole line
					// count as 2D.
					if (seg.Point1.Location.z == NLConstants.MISSING_VALUE ||
						(seg.Point2.Location.z == NLConstants.MISSING_VALUE))
					{
						return true;
					}
				}
				return false;
			}
		}

		public int GetSegmentIndex(IGCSegment segment)
		{
			return _data.m_hNodes.IndexOf(segment as SCS900PLineSegment);
		}


		public IGCSegment GetSegment(int index)
		{
			return index < _data.m_hNodes.Count ? _data.m_hNodes[index] : null;
		}



		public void AddSegment(IGCSegment segment)
		{
			_data.m_hNodes.Add(segment as SCS900PLineSegment);

			if (m_bound == null)
			{
				m_bound = new NLBoundary(segment.Point1.Location, segment.Point2.Location);
			}
			else if (m_bound.PointWithinBoundary2D(segment.Point2.Location) == false)
			{
				m_bound = new NLBoundary(m_bound, segment.Point2.Location);
			}
		}

		/// <summary>
		///		Returns a read-only list of vertical segments in this polyline
		/// </summary>
		public IEnumerable<SCS900PLineSegment> GetVerticalSegments()
		{
			return _data.m_vNodes;
		}

		public void AddVerticalSegment(SCS900PLineSegment segment)
		{
			_data.m_vNodes.Add(segment);
		}

		public void RemoveAll()
		{
			_data.Clear();
		}

		public void RemoveAllSegments()
		{
			_data.RemoveAll();
			ReStation();
		}

		public void RemoveSegmentAt(int at)
		{
			_data.RemoveHorizontalAt(at);
            ReStation();
		}

		public void SetStationOrigin(double dStation)
		{
			_data.m_dStationOrigin = dStation;
			ReStation();
		}

		public void SetStationOrigin(double dStation, bool bReStation)
		{
			if (bReStation)
			{
				this.SetStationOrigin(dStation);
			}
			else
			{
				_data.m_dStationOrigin = dStation;
			}
		}

		public double StationOrigin
		{
			get { return _data.m_dStationOrigin; }
		}

		public double GetStationEnd()
		{
			return (!IsHEmpty()) ? _data.m_hNodes.Last().m_dEndStation : _data.m_dStationOrigin;
		}

		public double EndStation
		{
			get { return this.GetStationEnd(); }
		}

		/// <remarks>An empty polyline is simply a vertical or a horizontal that has no segments.</remarks>
		public bool IsEmpty()
		{
			return IsHEmpty() && IsVEmpty();
		}

		/// <remarks>An empty horiztontal polyline is one that has no segments.</remarks>
		public bool IsHEmpty()
		{
			return _data.m_hNodes.Count == 0;
		}

		/// <remarks>
		///		A polyline is closed when it has at least three horizontal segments
		///		and its first and last locations coincide in plan.
		/// </remarks>
		public bool Closed
		{
			get
			{
				// At least three segments are required, so a line that goes out and back along
				// itself is not counted as closed.
				return _data.m_hNodes.Count >= 3 && InitialHLocation().IsEqual2d(FinalHLocation());
			}
		}

		/// <remarks>An empty vertical polyline is one that has no segments.</remarks>
		public bool IsVEmpty()
		{
			return _data.m_vNodes.Count == 0;
		}

		/// <remarks>An empty polyline is simply a vertical or a horizontal that has no segments.</remarks>
		public int PointCount
		{
			get { return GetHPointCount(); }

		}

		/// <remarks>An empty polyline is simply a vertical or a horizontal that has no segments.</remarks>
		public int SegmentCount
		{
			get { return GetHSegmentCount(); }

		}

		public int GetHPointCount()
		{
			if (!IsHEmpty())
			{
				return GetHSegmentCount() + 1;
			}
			// An empty horizontal part still reports one point, the POB.
			return 1; // one point for POB.
		}

		public int GetHSegmentCount()
		{
			return _data.m_hNodes.Count;
		}

		public int GetVPointCount()
		{
			if (!IsVEmpty())
			{
				return GetVSegmentCount() + 1;
			}
			return 0;
		}

		public int VerticalSegCount
		{
			get
			{
				return GetVPointCount();
			}
		}

		public int GetVSegmentCount()
		{
			return _data.m_vNodes.Count;
		}

		public SCS900PLineSegment GetHSegment(int iSeg)
		{
			return (iSeg >= 0 && iSeg < _data.m_hNodes.Count) ? _data.m_hNodes[iSeg] : null;
		}

		public IGCSegment GetVSegment(int iSeg)
		{
			return (iSeg >= 0 && iSeg < _data.m_vNodes.Count) ? _data.m_vNodes[iSeg] : null;
		}

		/// <summary>
		/// In no way affects the contents of the poly.
		/// </summary>
		/// <param name="iPos">
		///     0 to get the first point. Then successive integers to get successive points. The number
		///     of points returned will be the same as the number of segments in the poly plus 1.
		///     The iPos in/out parameter will be set to -1 once all the points have been retrieved.
		/// </param>
		/// <param name="loc">The location being retrieved</param>
		public bool GetNextHLocation(ref int iPos, ref NLLocation loc)
		{
			if (iPos != -1 && !IsHEmpty())
			{
				if (iPos == this.GetHSegmentCount())
				{
					iPos = -1;
					// After the last start point, the final end point is returned and iPos becomes
					// -1, so N segments yield N+1 locations.
					loc = GetHSegment(this.GetHSegmentCount() - 1).V2;
				}
				else
				{
					loc = GetHSegment(iPos++).V1;
				}
				return true;
			}
			return false;
		}

		public IGCPoint GetPoint(int index)
		{
			// An index equal to the segment count returns the final end point. Larger indices are
			// not guarded.
			return (index == this.GetHSegmentCount()) ? GetHSegment(index - 1).Point2 : GetHSegment(index).Point1;
		}

		/// <summary>
		/// This enumerator is bad voodoo, but the front end does not have access to the notelib
		/// classes.  Because of this, any enumeration of the points in a poly must be done with it.
		/// </summary>
		/// <returns>
		///     A NLLocation for each node in the polyline, starting at the start of the first
		///     segment and ending with the end of the last segment, or only the POB when
		///     there are no segments.
		/// </returns>
		public IEnumerable<NLLocation> GetNodes()
		{
			if (GetSegments().Count() > 0)
			{
				yield return GetHSegment(0).V1;

				foreach (SCS900PLineSegment seg in GetSegments())
				{
					yield return seg.V2;
				}
			}
			else
			{
				yield return this.POB;
			}
		}

		/// <summary>
		/// This enumerator is bad voodoo, but the front end does not have access to the notelib
		/// classes.  Because of this, any enumeration of the points in a poly must be done with it.
		/// </summary>
		/// <returns>
		///     A NLLocation for each node in this polyline's vertical part, starting at the start of the
		///     first segment and ending with the end of the last segment, or only the POB when
		///     there are no vertical segments.
		/// </returns>
		public IEnumerable<NLLocation> GetVerticalNodes()
		{
			if (GetVerticalSegments().Count() > 0)
			{
				yield return GetVSegment(0).Point1.Location;

				foreach (SCS900PLineSegment seg in GetVerticalSegments())
				{
					yield return seg.V2;
				}
			}
			else
			{
				yield return this.POB;
			}
		}

		public NLLocation InitialHLocation()
		{
			if (!this.IsSingleHPoint())
			{
				SCS900PLineSegment seg = InitialHSegment();
				return seg.V1;
			}
			else
			{
				return POB;
			}
		}

		public NLLocation InitialVLocation()
		{
			if (!this.IsSingleVPoint())
			{
				SCS900PLineSegment seg = InitialVSegment();
				return seg.V1;
			}
			else
			{
				return POB;
			}
		}

		public NLLocation FinalHLocation()
		{
			if (!this.IsSingleHPoint())
			{
				SCS900PLineSegment seg = FinalHSegment();
				return seg.V2;
			}
			else
			{
				return POB;
			}
		}

		public NLLocation FinalVLocation()
		{
			if (!this.IsSingleVPoint())
			{
				SCS900PLineSegment seg = FinalVSegment();
				return seg.V2;
			}
			else
			{
				return POB;
			}
		}

		/// <remarks>
		///		Returns null if the horizontal part of this polyline is empty.
		/// </remarks>
		public SCS900PLineSegment InitialHSegment()
		{
			return (IsHEmpty()) ? null : _data.m_hNodes[0];
		}


		/// <remarks>
		///		Returns null if the vertical part of this polyline is empty.
		/// </remarks>
		public SCS900PLineSegment InitialVSegment()
		{
			return (IsVEmpty()) ? null : _data.m_vNodes[0];
		}

		/// <remarks>
		///		Returns null if the horizontal part of this polyline is empty.
		/// </remarks>
		public SCS900PLineSegment FinalHSegment()
		{
			return (IsHEmpty()) ? null : _data.m_hNodes.Last();
		}

		/// <remarks>
		///		Returns null if the vertical part of this polyline is empty.
		/// </remarks>
		public SCS900PLineSegment FinalVSegment()
		{
			return (IsVEmpty()) ? null : _data.m_vNodes.Last();
		}

		public bool IsSingleHPoint()
		{
			return this._data.m_hNodes.Count == 0;
		}

		public bool IsSingleVPoint()
		{
			return this._data.m_vNodes.Count == 0;
		}

		public IEnumerable<double> TangentStations()
		{
			return m_tangentStations;
		}

		/// <summary>
		/// This should be called before any call is made to the translate routines. This routine
		/// computes the start and end stations of the segments.
		/// This must be called after each addition or deletion of the stations.
		/// </summary>
		public void ReStation()
		{
			m_tangentStations.Clear();

			if (IsHEmpty() && IsVEmpty())
				return;

			int iSegCount = 0;
			double dStation = 0.0;
			foreach (SCS900PLineSegment seg in this.GetSegments())
			{
				// The first horizontal segment starts at the station origin and each later one
				// starts where the previous ended. With origin 100 and lengths 30 and 20, the
				// stations are 100-130 and 130-150.
				double dStartSta = (iSegCount != 0) ? dStation : _data.m_dStationOrigin;
				iSegCount++;
				seg.m_dStartStation = dStartSta;
				dStartSta += seg.Length;
				seg.m_dEndStation = dStartSta;
				dStation = dStartSta;
				// Start stations are appended in segment order, which keeps the list sorted for
				// the binary search in FindArcSegmentGivenStation, provided no segment length is
				// negative.
				m_tangentStations.Add(seg.m_dStartStation);
			}

			iSegCount = 0;
			dStation = 0.0;

			// Vertical segments are stationed from the same origin by their own lengths,
			// independently of the horizontal chain.
			foreach (SCS900PLineSegment seg in GetVerticalSegments())
			{
				double dStartSta = (iSegCount != 0) ? dStation : _data.m_dStationOrigin;
				iSegCount++;
				double dLength = seg.Length;
				seg.m_dStartStation = dStartSta;
				dStartSta += dLength;
				seg.m_dEndStation = dStartSta;
				dStation = dStartSta;
			}

			if (POB == null)
				return;

			// Reapplying the current POB through SetPOB lets the record data re-derive anything
			// that depends on the new stations.
			this.SetPOB(this.POB);
		}

		private SCS900PLineSegment FindArcSegmentGivenStation(double a, out int seg)
		{
			// m_tangentStations holds each horizontal segment's start station in order, so a
			// binary search returns an exact index or the complement of the insertion point. A
			// miss becomes the segment before that point. An exact hit above zero is also moved
			// back one, so a station equal to a segment's start is looked up on the previous
			// segment, whose end station it also is.
			seg = this.m_tangentStations.BinarySearch(0, m_tangentStations.Count, a, null);
			if (seg < 0)
			{
				seg = ~seg - 1;
			}
			else if (seg > 0)
			{
				seg--;
			}

			// A station before the first start station gives -1 here and yields null, so callers
			// must fall back to their own search.
			if (seg < 0 || seg >= this.GetHSegmentCount())
				return null;

			else
				return this.GetSegment(seg) as SCS900PLineSegment;
		}

		/// <param name="dStation">The station along horizontal projection to interpolate</param>
		/// <param name="location">Return three dimensional location.</param>
		/// <param name="ux">Return the unit vector direction to the left within the plane</param>
		/// <param name="uy">Return the unit vector direction in the vertical</param>
		public bool Interpolate(
			double dStation,
			out NLLocation location, out double ux, out double uy)
		{
			int iSeg;
			SCS900PLineSegment seg = FindArcSegmentGivenStation(dStation, out iSeg);

			if (seg != null && seg.Interpolate(dStation, out location, out ux, out uy))
				return true;

			// The segment found with the binary search does not always hold the
			// station, so every segment is tried in turn.
			foreach (SCS900PLineSegment seg2 in GetSegments())
			{
				if (seg2.Interpolate(dStation, out location, out ux, out uy))
				{
					return true;
				}
			}

			location = NLLocation.GetInvalidLoc();
			ux = 0.0;
			uy = 0.0;
			return false;
		}

		#region GetExtents() methods

		public NLExtents GetExtents()
		{
			var extents = new NLExtents();

			foreach (SCS900PLineSegment segment in GetSegments())
			{
				extents.UnionExtents(segment.GetExtents());
			}
			return extents;
		}

		public bool IsInView(NLExtents extents)
		{
			return extents.IsBoxInView(GetExtents());
		}

		public bool IsSelected(double x, double y, double srchRadius)
		{
			return IsSelected(x, y, srchRadius, out _);
		}

		public bool IsSelected(double x, double y, double srchRadius, out SCS900PLineSegment selectedSegment)
		{
			foreach (SCS900PLineSegment seg in GetSegments())
			{
				if (seg.IsSelected(x, y, srchRadius))
				{
					selectedSegment = seg;
					return true;
				}
			}

			selectedSegment = null;
			return false;
		}

		public double DistanceFrom(NLLocation loc)
		{
			double dDistance = double.MaxValue;
			foreach (SCS900PLineSegment seg in GetSegments())
			{
				dDistance = Math.Min(dDistance, seg.DistanceFrom(loc));
			}

			return dDistance;

		}

		/// <summary>
		/// Gets you the segment at the front of the polyline. To get its start point,
		/// use the V1 member of the NLLineSegment or NLArcSegment that you receive
		/// in return from this question.
		/// </summary>
		/// <remarks>
		///		Returns null if the polyline is empty.
		/// </remarks>
		public SCS900PLineSegment FirstSegment
		{
			get { return (IsEmpty()) ? null : _data.m_hNodes[0]; }
		}

		/// <summary>
		/// Gets you the segment at the end of the polyline. To get its end point,
		/// use the V2 member of the NLLineSegment or NLArcSegment that you receive
		/// in return from this question.
		/// </summary>
		/// <remarks>
		///		Returns null if the polyline is empty.
		/// </remarks>
		public SCS900PLineSegment LastSegment
		{
			get { return (IsEmpty()) ? null : _data.m_hNodes[_data.m_hNodes.Count - 1]; }
		}
		
		/// <summary>
		/// For a given point, we find the station and offset
		/// from the polyline to the point
		/// </summary>
		/// <param name="point">Cartesian coordinates of the query point</param>
		/// <param name="dStation"></param>
		/// <param name="dOffset"></param>
		/// <param name="projection">The location where the cross hairs hit the polyline</param>
		/// <returns></returns>
		public bool StationOffsetOfPoint(
			NLLocation point, out double dStation, out double dOffset,
			out NLLocation projection,
			out SCS900PLineSegment pClosestSeg)
		{
			// The segment with the smallest absolute offset wins. On equal offsets the earlier
			// segment is kept.
			double dMinimumOffset = 1.0e307;
			bool bReturn = false;

			dStation = 0.0;
			dOffset = 0.0;
			projection = NLLocation.GetInvalidLoc();
			pClosestSeg = null;

			foreach (SCS900PLineSegment pActualSeg in this.GetSegments())
			{
				double dCurrentStation;
				double dCurrentOffset;

				NLLocation loc = new NLLocation();

				if (pActualSeg.StationOffsetOfPoint(
					point, out dCurrentStation, out dCurrentOffset, out loc))
				{
					if (Math.Abs(dCurrentOffset) < dMinimumOffset)
					{
						pClosestSeg = pActualSeg;
						dOffset = dCurrentOffset;
						projection = loc;
						dMinimumOffset = Math.Abs(dCurrentOffset);
						dStation = dCurrentStation;
					}
					// The result is true when any segment could project the point, even when that
					// segment was not the closest.
					bReturn = true;
				}
			}
			return bReturn;
		}

		/// <summary>
		/// For a given point, we find the station and offset
		/// from the polyline to the point
		/// </summary>
		/// <param name="locStation">.X and .Y are center line, .Z is elevation</param>
		/// <param name="locOffset">.X and .Y are offset from center line, .Z is elevation</param>
		public StationLocationQuery GetStationAndOffsetLocations(
			double dStation, double dHOffset, double dVOffset, bool bBiSector,
			out NLLocation locStation, out NLLocation locOffset, 
			out double dUx, out double dUy)
		{
			locStation = null;
			locOffset = null;
			dUx = NLConstants.MISSING_VALUE;
			dUy = NLConstants.MISSING_VALUE;

			if (IsEmpty())
			{
				return StationLocationQuery.StationNotFound;
			}

			StationLocationQuery resultValue = StationLocationQuery.StationNotFound;

			SCS900PLineSegment seg = null;
			bool found = false;
			bool bOutOfRange = false;

			double beginStation = this.StationOrigin;
			double endStation = this.GetStationEnd();

			int iSegmentNumber;
			seg = this.FindArcSegmentGivenStation(dStation, out iSegmentNumber);

			if (seg != null)
			{
				// A candidate segment that cannot interpolate the station is discarded so that the
				// linear scan below gets a chance.
				if (!seg.Interpolate(dStation, out locStation, out dUx, out dUy))
					seg = null;
			}

			if (seg == null)
			{
				for (int i = 0; i < this.GetHSegmentCount(); ++i)
				{
					SCS900PLineSegment tempSeg = this.GetHSegment(i);

					if (tempSeg.Interpolate(dStation, out locStation, out dUx, out dUy))
					{
						seg = tempSeg;
						iSegmentNumber = i;
						break;
					}
				}
			}

			if (seg != null)
			{
				found = true;
				locOffset = new NLLocation(locStation.x, locStation.y, locStation.z);
				// The offset is taken along the unit vector returned by Interpolate, which points
				// to the left in plan, so a positive dHOffset lies to the left.
				locOffset = locOffset.Offset(dHOffset, dUx, dUy);

				if (bBiSector && !NLMath.IsZeroDistance(dHOffset))
				{
					SCS900PLineSegment SegmentPoint = null;
					double TempStation = 0.0;

					// The bisector normally pairs this segment with the next one. Only on a closed
					// line of straight end segments, at the start or end station, does it pair the
					// first and last segments across the closure.
					if (!Closed ||
						FirstSegment.Type != SegmentType.ST_LINE ||
						LastSegment.Type != SegmentType.ST_LINE ||
						(!NLMath.IsZeroDistance(dStation - beginStation) &&
						!NLMath.IsZeroDistance(dStation - endStation)))
					{
						// On the last segment GetHSegment returns null for the next index, so no
						// bisector correction is applied there.
						SegmentPoint = GetHSegment(iSegmentNumber + 1);
						TempStation = dStation;
					}
					else
					{

						if (!NLMath.IsZeroDistance(dStation - beginStation))
						{
							SegmentPoint = this.FirstSegment;
							TempStation = beginStation;
						}
						else
						{
							SegmentPoint = this.LastSegment;
							TempStation = endStation;
						}


					}

					if (SegmentPoint != null)
					{
						double ux = 0;
						double uy = 0;
						NLLocation locStationSegPoint = new NLLocation();

						if (SegmentPoint.Interpolate(TempStation, out locStationSegPoint, out ux, out uy))
						{
							NLLocation RadiusPoint = locStationSegPoint;
							RadiusPoint = RadiusPoint.Offset(dHOffset, ux, uy);
							if (!NLMath.IsZeroDistance(RadiusPoint.Inverse(locOffset)))
							{
								NLLocation locIntersection = new NLLocation();
								// The offset point is moved to where the offset lines of the two
								// adjoining segments meet, giving a mitred corner instead of a
								// point on just one side.
								if (NLMath.LineXLine(locOffset, seg.FinalAzimuth, RadiusPoint, SegmentPoint.InitialAzimuth, out locIntersection))
								{
									locOffset = locIntersection;
								}
							}

							double dAzToControlLine = NLMath.RobustAtan2(dUy, dUx);
							double dAzToStationLine = NLMath.RobustAtan2(uy, ux);

							if (!NLMath.IsSameAngle(dAzToStationLine, dAzToControlLine))
							{
								double dAzLocationToPoint = NLConstants.MISSING_VALUE;

								// Azimuths at or below about -1e8 are treated as missing values
								// and are not bisected.
								if (dAzToControlLine >= -9.99e+07 && dAzToStationLine >= -9.99e+07)
								{
									dAzLocationToPoint = NLMath.BisectingAzimuth(dAzToControlLine,
										dAzToStationLine);
								}

								if (!NLConstants.IsMissingValue(dAzLocationToPoint))
								{
									dUy = Math.Sin(dAzLocationToPoint);
									dUx = Math.Cos(dAzLocationToPoint);
								}
							}
						}
					}
				}

				if (this._data.m_vNodes.Count() > 0)
				{
					double dElevation;
					double dGrade;

					// When a vertical alignment exists but does not cover the station, the
					// elevation is marked missing and the result becomes MissingVertical instead
					// of StationFound.
					if (this.ElevationAndGradeAtStation(dStation, out dElevation, out dGrade))
						locStation = new NLLocation(locStation.x, locStation.y, dElevation);
					else
					{
						locStation = new NLLocation(locStation.x, locStation.y, NLConstants.MISSING_VALUE);
						bOutOfRange = true;
					}
				}
				double dVOffsetZ = locStation.z;
				// The vertical offset is added only to a real elevation, so a missing elevation
				// stays recognisable as missing.
				if (dVOffsetZ >= -9.99e+07)
					dVOffsetZ += dVOffset;

				locOffset = new NLLocation(locOffset.x, locOffset.y, dVOffsetZ);
			}

			if (found)
			{
				resultValue = bOutOfRange ? StationLocationQuery.MissingVertical : StationLocationQuery.StationFound;
			}
			return resultValue;
		}

		/// <summary>
		/// For a point that lies beyond the ends of the polyline, finds the station and offset
		/// by extending the first or the last segment of non-zero length.
		/// </summary>
		/// <param name="point">the 2D / 3D query location</param>
		/// <param name="dStation">the local station within the file - unprojected</param>
		/// <param name="dOffset">the projection in metres of the query location from the polyline</param>
		public bool SeekStationOffsetOfPointPastEnds(
			NLLocation point,
			out double dStation,
			out double dOffset, out NLLocation location)
		{
			SCS900PLineSegment pCloseSeg = null;
			SCS900PLineSegment pFarSeg  = null;

			location = NLLocation.GetInvalidLoc();

			dStation = dOffset = NLConstants.MISSING_VALUE;

			foreach (SCS900PLineSegment pActualSeg in this.GetSegments())
			{
				// Zero-length segments carry no direction, so they are skipped when choosing the
				// segments to extend. pCloseSeg ends as the first segment with length and pFarSeg
				// as the last.
				if (pActualSeg.Length == 0)
				{
					continue;
				}

				if (pCloseSeg == null)
				{
					pCloseSeg = pActualSeg;
				}
				else
				{
					pFarSeg = pActualSeg;
				}
			}

			if (pFarSeg == null && pCloseSeg == null)
			{
				return false;
			}

			// With only one segment of non-zero length, the same segment is extended at both ends.
			if (pFarSeg == null)
			{
				pFarSeg = pCloseSeg;
			}

			if (pCloseSeg == null)
			{
				return false;
			}

			if (!pCloseSeg.Interpolate(
				pCloseSeg.m_dStartStation,
				out NLLocation locCloseTemp, out double dCloseUx, out double dCloseUy))
			{
				return false;
			}

			// turn the direction so that it runs along the line
			double dTemp = dCloseUx;
			dCloseUx = dCloseUy;
			dCloseUy = -dTemp;

			if (!pFarSeg.Interpolate(
				pFarSeg.m_dEndStation,
				out NLLocation locOther, out double dFarUx, out double dFarUy))
			{
				return false;
			}

			dTemp = dFarUx;
			// At the far end the normal is rotated to (-uy, ux), which is again the forward
			// tangent, at the end of the last segment.
			dFarUx = -dFarUy;
			dFarUy = dTemp;

			// The point is projected onto the extended tangent line. A negative parameter means
			// the foot of the perpendicular lies on the far side of the line's start, which is
			// handled below.
			NLMath.LineXLine(locCloseTemp, point,
				new NLLocation(locCloseTemp.x + dCloseUx, locCloseTemp.y + dCloseUy),
				new NLLocation(point.x - dCloseUy, point.y + dCloseUx),
				out NLLocation locCloseProjection, out double dClosestParam);

			NLMath.LineXLine(locOther, point,
				new NLLocation(locOther.x + dFarUx, locOther.y + dFarUy),
				new NLLocation(point.x - dFarUy, point.y + dFarUx),
				out NLLocation locFarProjection, out double dFarthestParam);

			// When neither projection falls on its extension, the point is not past either end.
			if (dClosestParam < 0 && dFarthestParam < 0)
			{
				return false;
			}

			double dClosestDistance = point.Inverse(locCloseProjection);
			double dFarthestDistance = point.Inverse(locFarProjection);

			// The start is chosen when its projection is usable and at least as close as the end
			// projection. Ties go to the start.
			if (dClosestParam >= 0 && (dFarthestParam < 0 || dClosestDistance <= dFarthestDistance))
			{
				// Station is off the start
				dStation = StationOrigin;
				// Past the start, the station runs back from the origin by the distance along the
				// extension. The sign is flipped when the end station does not exceed the origin.
				if (GetStationEnd() - dStation > 0)
					dStation -= locCloseTemp.Inverse(locCloseProjection);
				else
					dStation += locCloseTemp.Inverse(locCloseProjection);

				location = locCloseProjection;

				dOffset = dClosestDistance;
				// The offset is negated for points on the left, the same sign convention as in
				// StationOffsetOfPoint for segments.
				if (NLMath.GetSideOfLine(point, location, locCloseTemp) == NLMath.SideType.Left)
					dOffset = -dOffset;
			}
			else
			{
				// Station is off the end
				dStation = GetStationEnd();
				if (dStation - StationOrigin > 0)
					dStation += locOther.Inverse(locFarProjection);
				else
					dStation -= locOther.Inverse(locFarProjection);

				location = locFarProjection;

				dOffset = dFarthestDistance;
				if (NLMath.GetSideOfLine(point, locOther, location)
					== NLMath.SideType.Left)
				{
					dOffset = -dOffset;
				}
			}

			// Prevent some off the end situations at closures.
			if (Closed &&
				!NLMath.IsSameDistance(dStation, StationOrigin) &&
				!NLMath.IsSameDistance(dStation, GetStationEnd()) &&
				(dStation < StationOrigin || dStation > GetStationEnd()))
			{
				dStation = 0.0;
				dOffset = 0.0;
				location = NLLocation.GetInvalidLoc();

				return false;
			}

			// final success case
			return true;
		}

		public SCS900Polyline ConvertToPolySeg()
		{
			return this;
		}

		public void UpdateStationOrigin()
		{
			return;
		}

		#endregion

		#region Copy and Offset Methods

		public void Copy(IGCReadonlyPolyline PolyRecord)
		{
			// Copying onto itself is skipped because RemoveAll would clear the source before it is
			// read.
			if (PolyRecord == this)
				return;

			// First clean everything out.
			RemoveAll();

			IGCSegment personAssSeg;
			SegmentType type;
			for (int iSeg = 0; iSeg < PolyRecord.SegmentCount; ++iSeg)
			{
				personAssSeg = PolyRecord.GetSegment(iSeg);
				// Only line and arc segments are copied; any other horizontal type is dropped
				// silently.
				switch (type = personAssSeg.Type)
				{
					case SegmentType.ST_LINE:
						_data.m_hNodes.Add(
							new NLLineSegment(
							personAssSeg.Point1.Location,
							personAssSeg.Point2.Location,
							true, 0.0, 0.0));
						break;

					case SegmentType.ST_ARC:
						var arc = personAssSeg as IGCArcSegment;

						_data.m_hNodes.Add(
							new NLArcSegment(
							personAssSeg.Point1.Location,
							arc.RadiusPoint,
							arc.Point2.Location,
							arc.Left,
							true, 0.0, 0.0));
						break;
				}
			}

			// VerticalSegCount returns a point count, which is one more than the segment count, so
			// the last index requested can be out of range. The null check below skips that index.
			int iVSegCount = PolyRecord.VerticalSegCount;

			for (int iVSeg = 0; iVSeg < iVSegCount; ++iVSeg)
			{
				var vertSeg = PolyRecord.GetVSegment(iVSeg) as IGCStationedSegment;
				if (vertSeg == null)
				{
					continue;
				}

				switch (type = vertSeg.Type)
				{
					case SegmentType.ST_VERTICAL_LINE:
						this._data.m_vNodes.Add(
							new NLVerticalLineSegment(
							vertSeg.Point1.Location,
							vertSeg.Point2.Location,
							vertSeg.StartStation,
							vertSeg.EndStation));
						break;

					case SegmentType.ST_VERTICAL_ARC:
					{
						NLVerticalArcSegment arc =
							vertSeg as NLVerticalArcSegment;

						this._data.m_vNodes.Add(
							new NLVerticalArcSegment(
							arc.V1, arc.V2,
							arc.m_Grade1, arc.m_Grade2,
							arc.m_dStartStation,
							arc.m_dEndStation));
						break;
					}
				}
			}

			this._data.m_dStationOrigin = PolyRecord.StationOrigin;
			this._data.m_locPOB = PolyRecord.POB;
			// Stations are recomputed from the copied origin, so station values taken from the
			// source segments are replaced.
			ReStation();
		}

		/// <summary>
		/// Create a new polyline that is offset along its full length.
		/// </summary>
		/// <param name="offSetPolyRecord">
		///     The new polyline. Any existing polyline will be overwritten.
		/// </param>
		/// <param name="dOffset">
		///     The offset from the polyline
		/// </param>
		/// <returns>true on success, false on failure</returns>
		public bool OffsetPolyRecord(out SCS900Polyline offSetPolyRecord, double dOffset)
		{
			IGCReadonlyPolyline pPolyLine = this;

			// allocate the new line
			offSetPolyRecord = new SCS900Polyline();

			IGCStationedSegment seg1;
			IGCStationedSegment seg2 = null;
			IGCStationedSegment firstSeg = null;
			IGCStationedSegment lastSeg = null;
			SCS900PLineSegment secondOffSeg = null;
			SCS900PLineSegment firstOffSeg = null;
			SCS900PLineSegment initialOffSeg = null;
			NLMath.SideType side = NLMath.SideType.Right;
			NLLocation locReturn;

			// Now go through each segment and offset them all.
			for (int i = 0; i < pPolyLine.SegmentCount; ++i)
			{
				seg1 = pPolyLine.GetSegment(i) as IGCStationedSegment;

				// Segments of zero length are skipped.
				if (NLMath.IsZeroDistance(seg1.Length))
				{
					continue;
				}

				secondOffSeg = seg1.GetOffsetSegment(dOffset) as SCS900PLineSegment;
				lastSeg = seg1;

				if (secondOffSeg == null)
				{
					return false;
				}

				// The previous offset segment and this one are joined at the intersection of their
				// extensions. When there is no intersection, an arc-line pair is joined by moving
				// the line's endpoint onto the arc. Any other failed pair fails the whole offset.
				if (seg2 != null)
				{
					// The connection between the previous offset segment and
					// this one has to be fixed by moving their shared point.
					if (seg2.Type == SegmentType.ST_ARC && seg1.Type == SegmentType.ST_ARC)
					{
						// side is recomputed only for arc-to-arc joins. Otherwise the value from
						// the last arc-to-arc join, or Right at first, is reused.
						side = NLMath.GetSideOfLine(
							seg2.Point2.Location,
							((seg2 as IGCArcSegment).RadiusPoint), 
							((seg1 as IGCArcSegment).RadiusPoint));
					}

					int iReturn = SCS900PLineSegment.ExtendedSegmentIntersect(firstOffSeg, secondOffSeg, side, out locReturn);

					if (iReturn > 0)
					{
						firstOffSeg.V2 = locReturn;

						if (secondOffSeg.Type == SegmentType.ST_ARC)
						{
							NLArcSegment arcFirstOffSeg = secondOffSeg as NLArcSegment;

							// An arc is rebuilt from its new start point instead of only having V1
							// changed.
							secondOffSeg = new NLArcSegment(
								locReturn,
								arcFirstOffSeg.RadiusPoint,
								arcFirstOffSeg.V2,
								arcFirstOffSeg.Left,
								arcFirstOffSeg.m_bUsesPrevAzimuth,
								0.0, 0.0);

						}
						else
						{
							secondOffSeg.V1 = locReturn;
						}
					}

					else if (SegmentType.ST_ARC == firstOffSeg.Type &&
						SegmentType.ST_LINE == secondOffSeg.Type)
					{
						secondOffSeg.V1 = firstOffSeg.V2;
					}
					else if (SegmentType.ST_LINE == firstOffSeg.Type &&
						SegmentType.ST_ARC == secondOffSeg.Type)
					{
						firstOffSeg.V2 = secondOffSeg.V1;
					}
					else
					{
						return false;
					}

				}
				else
				{
					firstSeg = seg1;
					initialOffSeg = secondOffSeg;
				}
				// add the segment
				offSetPolyRecord.AddSegment(secondOffSeg);

				// set the POB
				if (seg2 == null)
				{
					NLLocation p1 = secondOffSeg.V1;
					// The POB takes the first offset vertex, with a missing elevation replaced by
					// 0.
					offSetPolyRecord.SetPOB(new NLLocation(p1.x, p1.y, (p1.z == NLConstants.MISSING_VALUE) ? 0.0 : p1.z));
				}

				firstOffSeg = secondOffSeg;
				seg2 = seg1;
			}

			offSetPolyRecord.ReStation();
			// When every segment had zero length, nothing was offset and the offset fails.
			if (firstSeg == null)
			{
				return false;
			}

			if (!Closed)
			{
				return true;
			}

			// Now we have to fix the connections when this is a closure.
			if (firstSeg.Type == SegmentType.ST_ARC &&
				(lastSeg != null && lastSeg.Type == SegmentType.ST_ARC))
			{
				side = NLMath.GetSideOfLine(
					lastSeg.Point2.Location,
					((lastSeg as NLArcSegment).RadiusPoint),
					((firstSeg as NLArcSegment).RadiusPoint));
			}

			if (secondOffSeg == null || initialOffSeg == null)
			{
				return false;
			}

			// On a closed line the last and first offset segments are joined at their
			// intersection, and that point becomes the POB.
			int iClosure = SCS900PLineSegment.ExtendedSegmentIntersect(secondOffSeg, initialOffSeg, side, out locReturn);

			if (iClosure <= 0)
			{
				return false;
			}

			secondOffSeg.V2 = locReturn;
			initialOffSeg.V1 = locReturn;
			offSetPolyRecord.SetPOB(locReturn);
			offSetPolyRecord.ReStation();

			return true;
		}



		public bool IsPointInside(NLLocation p)
		{
			bool bReturn = false;

			// With fewer than two segments there is no area to be inside of.
			if (this.GetHPointCount() < 3)
			{
				return bReturn;
			}

			bool bInside = false;

			SCS900PLineSegment pStart = null, pEnd = null;

			foreach (SCS900PLineSegment pTmpSeg in this.GetSegments())
			{
				if (pStart == null)
				{
					pStart = pTmpSeg;
				}
				pEnd = pTmpSeg;

				// Ray casting: each edge that crosses the horizontal through p counts once. The
				// half-open comparison keeps a vertex on the ray from being counted twice.
				bool bCrosses = (pEnd.V1.y <= p.y && pEnd.V2.y > p.y) ||
					(pEnd.V1.y > p.y && pEnd.V2.y <= p.y);

				if (bCrosses)
				{
					// intermediate variable used to store interpolated x-
					// coordinate of intersection of the line E with Y=p.y
					double id = (p.y - pEnd.V1.y) / (pEnd.V2.y - pEnd.V1.y);

					double ix = pEnd.V1.x + id * (pEnd.V2.x - pEnd.V1.x);

					// Only crossings to the right of p toggle the state, so an odd count means
					// inside.
					if (p.x < ix)
					{
						bInside = !bInside;
					}
				}
			}

			// close the polygon when the last point differs from the first one
			double d = pEnd.V2.Inverse(pStart.V1);
			// A gap of more than 0.0001 between the last and first points is closed with an
			// implied edge.
			if (d > 0.0001)
			{
				// a very general method for the point in polygon problem
				bool bCrosses = (pEnd.V2.y <= p.y && pStart.V1.y > p.y) || (pEnd.V2.y > p.y && pStart.V1.y <= p.y);

				if (bCrosses)
				{
					double id = (p.y - pEnd.V2.y) / (pStart.V1.y - pEnd.V2.y);
					double ix = pEnd.V2.x + id * (pStart.V1.x - pEnd.V2.x);

					if (p.x < ix)
					{
						bInside = !bInside;
					}
				}
			}

			bReturn = bInside;

			return bReturn;
		}

		public NLExtents GetVerticalExtents()
		{
			NLExtents pExtents = new NLExtents();

			double dStationInPlan = this.StationOrigin;

			// Vertical extents are plotted as (station, elevation) pairs, starting at the origin
			// with the POB elevation.
			NLLocation pt = new NLLocation(dStationInPlan, POB.z);

			if (!Brimeto.Notelib.NLConstants.IsMissingValue(pt.y))
			{
				pExtents.AddPoint(pt);
			}

			foreach (SCS900PLineSegment pSegment in this.GetVerticalSegments())
			{
				pt = new NLLocation(dStationInPlan, pSegment.V1.z);

				if (!Brimeto.Notelib.NLConstants.IsMissingValue(pt.y))
				{
					pExtents.AddPoint(pt);
				}

				if (pSegment.m_type == SegmentType.ST_VERTICAL_ARC)
				{
					var pVertSeg = pSegment as NLVerticalArcSegment;

					if (!NLMath.IsZeroDistance(pVertSeg.Length) && !NLMath.IsZeroDistance(pVertSeg.m_Grade2 - pVertSeg.m_Grade1))
					{
						double dGrade1 = pVertSeg.m_Grade1;
						// The parabola is z = dK·d² + g1·d + z1 with dK = (g2 − g1) / (2L). With
						// g1 = 0.02, g2 = −0.02 and L = 100, dK is −0.0002, and the high point is
						// at d = 50, 0.5 above z1.
						double dK = (pVertSeg.m_Grade2 - pVertSeg.m_Grade1) / (2 * pVertSeg.Length);
						double dElevation = pVertSeg.V1.z;

						// the extreme lies where the derivative 2 * dK * d + dGrade1 is zero
						double extremeDistance = -dGrade1 / (2 * dK);
						double dExtremeStation = dStationInPlan + extremeDistance;

						// The crest or sag counts only when it lies strictly inside the segment.
						// Otherwise the endpoint elevations already bound it.
						if (!Brimeto.Notelib.NLConstants.IsMissingValue(dElevation) && dExtremeStation > dStationInPlan && dExtremeStation < dStationInPlan + pVertSeg.Length)
						{
							var locExtreme = new NLLocation(dExtremeStation, dK * extremeDistance * extremeDistance + dGrade1 * extremeDistance + dElevation);

							pExtents.AddPoint(locExtreme);
						}
					}
				}
				// Each segment advances the station by its own length, so the plot stays
				// continuous even when the stored stations have gaps.
				dStationInPlan += pSegment.m_dEndStation - pSegment.m_dStartStation;

				pt = new NLLocation(dStationInPlan, pSegment.V2.z);

				if (!Brimeto.Notelib.NLConstants.IsMissingValue(pt.y))
				{
					pExtents.AddPoint(pt);
				}
			}

			return pExtents;
		}

		/// <summary>
		/// bounded query to see whether the input station lies within the polyline.
		/// </summary>
		/// <param name="dStation"></param>
		/// <param name="dElevation"></param>
		/// <param name="dGrade"></param>
		/// <returns></returns>
		public bool ElevationAndGradeAtStation(double dStation, out double dElevation, out double dGrade)
		{

			dElevation = NLConstants.MISSING_VALUE;
			dGrade = NLConstants.MISSING_VALUE;

			foreach (SCS900PLineSegment pSegment in this.GetVerticalSegments())
			{
				if (pSegment.ElevationAndGradeAtStation(dStation, out dElevation, out dGrade))
				{
					return true;
				}
			}

			return false;
		}

		public double GetHLength()
		{
			double dLength = 0.0;
			for (int iSeg = 0; iSeg < GetHSegmentCount(); iSeg++)
			{
				dLength += GetHSegment(iSeg).Length;
			}
			return dLength;
		}

		public double GetSlopeLength()
		{
			double dLength = 0.0;

			for (int iSeg = 0; iSeg < GetHSegmentCount(); iSeg++)
			{
				SCS900PLineSegment pSegment = GetHSegment(iSeg);

				double dX1, dY1, dX2, dY2;

				NLLocation p1 = pSegment.Point1.Location;
				NLLocation p2 = pSegment.Point2.Location;

				// The segment endpoints are stationed against the whole polyline so that their
				// elevations can come from the vertical alignment.
				StationOffsetOfPoint(p1, out dX1, out dY1, out NLLocation projection, out SCS900PLineSegment plSeg);
				StationOffsetOfPoint(p2, out dX2, out dY2, out projection, out plSeg);

				double dDeltaX = pSegment.Length;

				double dZ1, dZ2;

				double dElevation;
				double dGrade;

				ElevationAndGradeAtStation(dX1, out dZ1, out dElevation);
				ElevationAndGradeAtStation(dX2, out dZ2, out dGrade);

				double dDeltaZ = 0.0;
				// When either elevation is missing, this segment counts with its plan length only.
				if (!Brimeto.Notelib.NLConstants.IsMissingValue(dZ1) && !Brimeto.Notelib.NLConstants.IsMissingValue(dZ2))
				{
					dDeltaZ = dZ2 - dZ1;
				}

				double dSegmentLength = Math.Sqrt(dDeltaX * dDeltaX + dDeltaZ * dDeltaZ);

				dLength += dSegmentLength;
			}

			return dLength;
		}

		public bool LengthAndPerimeter(out double dLength, out double dPerimeter)
		{
			dLength = GetHLength();
			// The perimeter adds the straight closing distance from the last point back to the
			// first. This is 0 when the line is already closed.
			dPerimeter = dLength + FinalHLocation().Inverse(InitialHLocation());

			return true;
		}

		/// <summary>
		/// Computes the area enclosed by the horizontal segments with the shoelace formula.
		/// </summary>
		public double GetArea()
		{
			double dSurface = 0.0;

			for (int iSeg = 0; iSeg < GetHSegmentCount(); iSeg++)
			{
				SCS900PLineSegment seg = GetHSegment(iSeg);
				// Shoelace terms use only the chord endpoints, so arc bulges are ignored. The
				// absolute value makes the result the same for either winding direction.
				dSurface += seg.V1.x * seg.V2.y - (seg.V2.x) * seg.V1.y;
			}

			// An open line is treated as if closed by a straight chord from the last point back
			// to the first; for a closed line this term is 0.
			if (GetHSegmentCount() > 0)
				dSurface += FinalHLocation().x * InitialHLocation().y - InitialHLocation().x * FinalHLocation().y;
			return (Math.Abs(dSurface / 2));
		}

		#endregion

		#endregion

		#endregion Methods 
	}
}
