/*
 * Models a circular arc in a stationed line from its start point V1, centre m_RadiusPoint, end
 * point V2, turn direction and radius. Sweep angle, length and point-at-station all start from the
 * included angle at the centre, widened to 2π minus that angle when IsLarge reports a sweep beyond
 * a half turn. Stations map to points through a fraction of the sweep, and points map back to
 * station and offset by radial projection onto the circle. Splitting, realigning and translating
 * change the ends and centre together, and GetExtents samples Interpolate to bound the arc.
 */
using System;
using System.Drawing;

using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Data
{
public class NLArcSegment : SCS900PLineSegment, IGCSegment, IGCArcSegment
{
	/// <summary>
	/// The ARC1 values live in bits 8–11 (ARC1_MASK) and the ARC2 values in bits 12–15 (ARC2_MASK),
	/// so one of each can be OR-ed into a single flag word, e.g. ARC1_RADIUS | ARC2_DELTA gives
	/// 0x1100.
	/// </summary>
	public const uint ARC_DEFAULT = 0;

	public const uint ARC1_RADIUS = 0x00000100;
	public const uint ARC1_DELTA = 0x00000200;
	public const uint ARC1_DEGARC = 0x00000300;
	public const uint ARC1_DEGCRD = 0x00000400;
	public const uint ARC2_NOTUSED = 0x00000000;
	public const uint ARC2_DELTA = 0x00001000;
	public const uint ARC2_LENGTH = 0x00002000;
	public const uint ARC2_CHORD = 0x00003000;
	public const uint ARC2_TANGENT = 0x00004000;
	public const uint ARC2_MIDORD = 0x00005000;
	public const uint ARC2_EXTERNAL = 0x00006000;
	public const uint ARC1_MASK = 0x00000F00;
	public const uint ARC2_MASK = 0x0000f000;

	/// <summary>
	/// Centre of the circle; every angle, normal and projection in this class is measured from it.
	/// </summary>
	protected NLLocation m_RadiusPoint;
	/// <summary>
	/// Turn direction: true rotates V1 toward V2 by a positive angle around the centre, false by a
	/// negative one.
	/// </summary>
	protected bool m_bLeft = true;
	protected double m_dRadius = 0.0;

	/// <summary>
	/// Flag word and two parameters recording how the arc was defined; all constructors store
	/// radius and delta here.
	/// </summary>
	protected uint m_dwCreateFlags = 0x00000000;
	protected double m_dCreateParam1 = 0.0;
	protected double m_dCreateParam2 = 0.0;



	/// <summary>
	/// Builds the arc from start, centre and end points; the radius is the start-to-centre
	/// distance, and the end point is stored as given, not moved onto the circle.
	/// </summary>
	public NLArcSegment(NLLocation pc, NLLocation rpx, NLLocation pt, bool bLeft, bool bUsePrevAzimuth, double dStartStation, double dEndStation)
	{
		m_type = SegmentType.ST_ARC;
		m_dwCreateFlags = ARC1_RADIUS | ARC2_DELTA;
		m_bUsesPrevAzimuth = bUsePrevAzimuth;
		V1 = pc;
		m_RadiusPoint = rpx;
		m_dRadius = V1.Inverse(m_RadiusPoint);
		V2 = pt;
		m_bLeft = bLeft;

		m_dCreateParam1 = m_dRadius;
		// Delta reads V1, m_RadiusPoint, V2 and m_bLeft, so it must run after all four are set.
		m_dCreateParam2 = Delta();

		m_dStartStation = dStartStation;
		m_dEndStation   = dEndStation;
	}


	/// <summary>
	/// Builds the arc from a start point, tangent azimuth, radius and sweep: the centre lies a
	/// quarter turn left or right of the azimuth at the radius, and the end is the start rotated
	/// about it by ±delta.
	/// </summary>
	public NLArcSegment(NLLocation pc, double dAzimuth, double dRadius, double dDelta, bool bLeft, bool bUsePrevAzimuth, double dStartStation, double dEndStation)
	{
		m_bIsPointRecords = false;
		m_type = SegmentType.ST_ARC;
		m_dwCreateFlags = ARC1_RADIUS | ARC2_DELTA;
		m_bUsesPrevAzimuth = bUsePrevAzimuth;
		V1 = pc;
		m_RadiusPoint = pc.Traverse2D(dAzimuth + (bLeft ? +(Math.PI / 2.0) : -(Math.PI / 2.0)), dRadius);
		V2 = pc.RotateAround(m_RadiusPoint, bLeft ? +dDelta : -dDelta);
		m_bLeft = bLeft;

		m_dCreateParam1 = dRadius;
		m_dCreateParam2 = dDelta;

		// The radius is measured back from the placed points rather than copied from dRadius.
		m_dRadius = V1.Inverse(m_RadiusPoint);

		m_dStartStation = dStartStation;
		m_dEndStation   = dEndStation;
	}


	/// <summary>
	/// Same construction as the three-point form, plus a display colour.
	/// </summary>
	public NLArcSegment(NLLocation pc, NLLocation rpx, NLLocation pt, bool bLeft, bool bUsePrevAzimuth, double dStartStation, double dEndStation, Color segColor)
	{
		m_type = SegmentType.ST_ARC;
		m_dwCreateFlags = ARC1_RADIUS | ARC2_DELTA;
		m_bUsesPrevAzimuth = bUsePrevAzimuth;
		V1 = pc;
		m_RadiusPoint = rpx;
		m_dRadius = V1.Inverse(m_RadiusPoint);
		V2 = pt;
		m_bLeft = bLeft;
		m_segmentColor = segColor;

		m_dCreateParam1 = m_dRadius;
		m_dCreateParam2 = Delta();

		m_dStartStation = dStartStation;
		m_dEndStation = dEndStation;
	}



	/// <summary>
	/// Elevation varies linearly with arc length between the end heights, e.g. z 100 to 110 over
	/// length 50 at start+25 gives 105 and grade 0.2; returns false off the station range, on zero
	/// length or when either end has no height.
	/// </summary>
	public override bool ElevationAndGradeAtStation(double dStation, out double dElevation, out double dGrade)
	{
		double dElevDif = 0.0;
		bool bRC = false;
		double dLen;

		dElevation = NLConstants.MISSING_VALUE;
		dGrade = NLConstants.MISSING_VALUE;
		if (ContainsStation(dStation))
			bRC = true;

		if (bRC)
		{
			dLen = Length;
			if (dLen == 0.0 || NLConstants.IsMissingValue(V1.z) || NLConstants.IsMissingValue(V2.z))
			{
				bRC = false;
				return (bRC);
			}

			dLen = (dStation - m_dStartStation) / dLen;

			dElevDif = V2.z - V1.z;
			dElevation = V1.z + dLen * dElevDif;
			dGrade = dElevDif / Length;
		}

		return (bRC);
		}


	/// <summary>
	/// Sweep angle in radians: the included angle at the centre, or 2π minus it for a large arc,
	/// e.g. π/2 becomes 3π/2; 0 when the angle cannot be formed.
	/// </summary>
	public double Delta()
	{
		double dTheta;

		if (NLMath.IncludedAngle(V1, m_RadiusPoint, V2, out dTheta) == false)
			return (0.0);

		if (IsLarge())
			dTheta = 2 * Math.PI - dTheta;

		return (dTheta);
	}



	/// <summary>
	/// The tangent at V1 is the centre-to-start direction turned a quarter turn, forward for left
	/// arcs and back for right ones.
	/// </summary>
	public override double InitialAzimuth
	{
		get
		{
			double dInverse;

			m_RadiusPoint.Inverse(V1, out dInverse);
			if (m_bLeft)
				dInverse += Math.PI / 2.0;
			else
				dInverse -= Math.PI / 2.0;

			return (dInverse);
		}
	}


	/// <summary>
	/// Negating m_bLeft and then swapping the signs leaves the same rule as InitialAzimuth: left
	/// arcs add π/2 to the centre-to-end direction.
	/// </summary>
	public override double FinalAzimuth
	{
		get
		{
			double dInverse;
			bool bLeft;

			bLeft = !m_bLeft;

			m_RadiusPoint.Inverse(V2, out dInverse);
			if (bLeft)
				dInverse -= Math.PI / 2.0;
			else
				dInverse += Math.PI / 2.0;

			return (dInverse);
		}
	}


	/// <summary>
	/// Compares the side reported for the three points with the turn direction; when they disagree
	/// the arc sweeps more than a half turn.
	/// </summary>
	public bool IsLarge()
	{
		bool bIs;
		bool bLarge;

		bLarge = NLMath.GetSideOfLine(m_RadiusPoint, V1, V2) == NLMath.SideType.Left;
		bIs = (bLarge != m_bLeft);

		return (bIs);
	}


	public bool Left
	{
		get
		{
			bool bLeft;

			bLeft = m_bLeft;
			return (bLeft);
		}
	}


	public double Radius
	{
		get
		{
			double dRadius;

			dRadius = m_dRadius;
			return (dRadius);
		}
	}


	public NLLocation RadiusPoint
	{
		get
		{
			NLLocation rpx;

			rpx = m_RadiusPoint;
			return (rpx);
		}
	}


	/// <summary>
	/// Area of the circular sector, ½·r²·θ with θ widened for large arcs, e.g. r 10 and θ π/2 give
	/// about 78.54; 0 when the angle cannot be formed.
	/// </summary>
	public double SectorArea()
	{
		double dArea = 0.0;
		double dTheta;
		bool bInc;

		bInc = NLMath.IncludedAngle(V1, m_RadiusPoint, V2, out dTheta);

		if (bInc == false)
			dArea = 0.0;
		else
		{
			bool bLargeArc;

			bLargeArc = IsLarge();
			// 6.283185307179586 equals 2π, giving the reflex angle.
			if (bLargeArc == true)
				dTheta = 6.283185307179586 - dTheta;

			dArea = 0.5 * m_dRadius * m_dRadius * dTheta;
		}

		return (dArea);
	}


	/// <summary>
	/// Arc length r·θ using the same sweep as Delta.
	/// </summary>
	public override double Length
	{
		get
		{
			double dLen;
			double dTheta;
			bool bInc;

			bInc = NLMath.IncludedAngle(V1, m_RadiusPoint, V2, out dTheta);

			if (bInc == false)
				return 0.0;

			if (IsLarge())
			{
				dTheta = 2 * Math.PI - dTheta;
			}

			dLen = m_dRadius * dTheta;

			return (dLen);
		}
	}


	/// <summary>
	/// Rotates V1 about the centre by dFraction of the full sweep, e.g. 0.5 on a quarter arc
	/// rotates π/4; negative rotation for right arcs, and fractions outside 0..1 land on the circle
	/// beyond the ends.
	/// </summary>
	public bool ArcInterpolate(double dFraction, out NLLocation result)
	{
		double dTheta = 0.0;
		bool bRC;

		if (m_dRadius == 0)
		{
			result = null;
			return (false);
		}

		bool bInc, bLargeArc;

		bInc = NLMath.IncludedAngle(V1, m_RadiusPoint, V2, out dTheta);
		if (bInc == false)
		{
			result = null;
			return (false);
		}

		bLargeArc = IsLarge();
		if (bLargeArc == true)
			dTheta = 6.283185307179586 - dTheta;

		dTheta *= dFraction;

		if (m_bLeft == false)
		{
			dTheta = -dTheta;
		}

		result = V1.RotateAround(m_RadiusPoint, dTheta);
		bRC = true;

		return (bRC);
	}


	/// <summary>
	/// Converts the station to a fraction of length, places the point on the arc, then adds its
	/// unit normal; on failure the normal stays (1, 0).
	/// </summary>
	public override bool Interpolate(double dStation, out NLLocation location, out double ux, out double uy)
	{
		bool bRC;
		double dPercent;

		location = null;
		ux = 1.0;
		uy = 0.0;
		dPercent = 0.0;

		if (GetFractionalLength(dStation, out dPercent) == false)
		{
			return (false);
		}

		bRC = ArcInterpolate(dPercent, out location);

		if (bRC)
		{
			bRC = GetUnitNormals(location, out ux, out uy);
		}

		return (bRC);
	}



	/// <summary>
	/// Classifies the point against the centre-to-V1 and centre-to-V2 rays by side and dot product,
	/// setting bFlip when the point lies behind the start in the turning sense and not inside the
	/// end ray; large arcs always report true, other arcs only when the point falls on different
	/// sides of the two rays.
	/// </summary>
	public bool ProjectsOn(NLLocation point, out bool bFlip)
	{
		double dAngle, dInResult;
		NLMath.SideType typeDist;
		NLMath.SideType typeAngle;
		bool bRC, bArcLarge;


		dAngle = NLMath.DotProduct(point, m_RadiusPoint, V1);        // Startpoint projection
		dInResult = NLMath.DotProduct(point, m_RadiusPoint, V2);     // Endpoint projection
		typeDist = NLMath.GetSideOfLine(point, m_RadiusPoint, V1);   // Left, Right or OnLine
		typeAngle = NLMath.GetSideOfLine(point, m_RadiusPoint, V2);  // Left right or online

		bFlip = false;

		if (m_bLeft && ((typeDist == NLMath.SideType.Right) || ((typeDist == NLMath.SideType.OnLine) && (dAngle < 0) && !NLMath.IsZeroDistance(dAngle))))
			bRC = (typeAngle != NLMath.SideType.Left) && (!((typeAngle == NLMath.SideType.OnLine) && (dInResult < 0)) || NLMath.IsZeroDistance(dInResult));
		else
			bRC = true;

		if (bRC == false)
			bFlip = true;

		// Mirror of the left-arc test for right arcs, with Left and Right swapped.
		if (!(m_bLeft) && ((typeDist == NLMath.SideType.Left) || ((typeDist == NLMath.SideType.OnLine) && (dAngle < 0) && !NLMath.IsZeroDistance(dAngle))))
			bRC = (typeAngle != NLMath.SideType.Right) && (!((typeAngle == NLMath.SideType.OnLine) && (dInResult < 0)) || NLMath.IsZeroDistance(dInResult));
		else
			bRC = true;

		if (bRC == false)
			bFlip = true;

		bArcLarge = IsLarge();
		if (bArcLarge == true)
			bRC = true;
		else
			bRC = (typeDist != typeAngle);

		return (bRC);
	}

	/// <summary>
	/// Projects the point radially onto the circle, signs the distance by turn direction, and turns
	/// the centre angle to the projection into a station from the start.
	/// </summary>
	public override bool StationOffsetOfPoint(NLLocation point, out double dStation, out double dOffset, out NLLocation projection)
	{
		bool bRC;
		bool bFlip;
		double dAngle, dInverse, dStationNEZ;
		NLLocation v1r;
		bool bArcLarge;


		dStation = m_dStartStation;
		dOffset = m_dRadius;                               // Offset = Radius of arc
		projection = null;

		v1r = point - m_RadiusPoint;

		dInverse = point.Inverse(m_RadiusPoint);           // Distance of Point from m_RadiusPoint

		// A point at the centre has no radial direction, so the call succeeds with the start
		// station, V1 as projection and the radius as offset.
		bRC = !NLMath.IsZeroDistance(dInverse);

		if (bRC == false)
		{
			projection = V1;
			return (true);
		}
		else
		{
			bFlip = false;
			bRC = ProjectsOn(point, out bFlip);
			if (bRC == false)
			{
				return (false);
			}

			// Scaling the centre-to-point vector by r/d puts the projection on the circle, e.g. r
			// 10 and a point 15 away give ratio 0.667 and offset 5; a flip negates it to the
			// opposite side of the circle.
			double dRatio = m_dRadius / dInverse;
			if (bFlip == true)
				dRatio = -dRatio;

			NLLocation Pxyr = v1r * dRatio;
			projection = m_RadiusPoint + Pxyr;

			dOffset = projection.Inverse(point);

			double dProduct = NLMath.DotProduct(point, projection, m_RadiusPoint);

			if (m_bLeft && (dProduct > 0))
				dOffset = -dOffset;
			if (!(m_bLeft) && (dProduct < 0))
				dOffset = -dOffset;

			bRC = NLMath.IncludedAngle(V1, m_RadiusPoint, projection, out dAngle);
			if (bRC == false)
				return (false);

			bArcLarge = IsLarge();
			// The included angle never exceeds a half turn, so on a large arc a projection behind
			// the start ray is measured the long way round.
			if (bArcLarge == true)
			{
				if (m_bLeft && (NLMath.SideType.Right == NLMath.GetSideOfLine(projection, m_RadiusPoint, V1)))
					dAngle = 6.283185307179586 - dAngle;
				if ((m_bLeft == false) && (NLMath.SideType.Left == NLMath.GetSideOfLine(projection, m_RadiusPoint, V1)))
					dAngle = 6.283185307179586 - dAngle;
			}

			dStation = (m_dRadius * dAngle) + m_dStartStation;

			dStationNEZ = NLConstants.MISSING_VALUE;

			// Elevation follows the same linear grade as ElevationAndGradeAtStation; without
			// heights at both ends the projection gets MISSING_VALUE as z.
			if (V1.Is3d() && V2.Is3d())
			{
				double dfrac = 0.0;
				if (GetFractionalLength(dStation, out dfrac) == true)
					dStationNEZ = V1.z + ((V2.z - V1.z) * dfrac);
			}
			projection = new NLLocation(projection.x, projection.y, dStationNEZ);
		}
		return (true);
	}

	/// <summary>
	/// Divides the centre-to-point vector by the radius and negates it for right arcs, so on the
	/// circle it is a unit vector pointing to the right of travel on both turn directions.
	/// </summary>
	public virtual bool GetUnitNormals(NLLocation point, out double ux, out double uy)
	{
		double dX, dY;
		bool bRC;

		ux = 0.0;
		uy = 1.0;

		dX = point.x - m_RadiusPoint.x;
		dY = point.y - m_RadiusPoint.y;

		if ((dX == 0) && (dY == 0))
		{
			bRC = false;
			return (bRC);
		}

		ux = dX;
		uy = dY;
		ux /= m_dRadius;
		uy /= m_dRadius;
		if (!(m_bLeft))
		{
			ux *= -1;
			uy *= -1;
		}

		bRC = true;
		return (true);
	}


	/// <summary>
	/// Cuts at dRatio of the sweep: this arc keeps the first part and the returned arc runs from
	/// the cut to the old end on the same centre, e.g. stations 100–200 at 0.25 split at 125;
	/// returns null when the cut point cannot be computed.
	/// </summary>
	public override SCS900PLineSegment SplitSegment(double dRatio, out string strError)
	{
		SCS900PLineSegment newSegment = null;
		NLLocation result;
		double dMidStation;
		bool bRC;

		bRC = ArcInterpolate(dRatio, out result);
		if (bRC == false)
		{
			strError = "";
			newSegment = null;
			return (newSegment);
		}

		dMidStation = m_dStartStation + ((m_dEndStation - m_dStartStation) * dRatio);

		// Built before V2 is overwritten, since the new arc needs the old end point.
		newSegment = new NLArcSegment(result, m_RadiusPoint, V2, m_bLeft, true, dMidStation, m_dEndStation);
		m_dEndStation = dMidStation;
		V2 = result;
		strError = "";

		return (newSegment);
	}


	/// <summary>
	/// Rebuilt through the three-point constructor, so radius and delta are derived again from the
	/// points.
	/// </summary>
	public override SCS900PLineSegment CreateSegmentCopy()
	{
		SCS900PLineSegment lineSegment = new NLArcSegment(V1, RadiusPoint, V2, Left, m_bUsesPrevAzimuth, m_dStartStation, m_dEndStation);
		return (lineSegment);
	}

	/// <summary>
	/// Moves the arc to start at the previous segment's end, keeping radius and sweep; when chained
	/// by azimuth it takes the previous final azimuth so the two join tangentially.
	/// </summary>
	public override void Realign(SCS900PLineSegment previous)
	{
		double dAz;

		if ((m_bUsesPrevAzimuth == true))
			dAz = previous.FinalAzimuth;
		else
			dAz = InitialAzimuth;

		double dDelta;
		// Delta and InitialAzimuth read the current geometry, so both are taken before V1 moves.
		dDelta = Delta();
		V1 = previous.V2;
		m_RadiusPoint = V1.Traverse2D(dAz + ((m_bLeft == true) ? (Math.PI / 2.0) : -(Math.PI / 2.0)), m_dRadius);
		V2 = V1.RotateAround(m_RadiusPoint, (m_bLeft == true) ? dDelta : -dDelta);
		return;
	}

	/// <summary>
	/// Moves the arc to a new start point, keeping its own initial azimuth, radius and sweep, and
	/// stops it following the previous segment's azimuth.
	/// </summary>
	public override void Realign(NLLocation locPOB)
	{
		double dAz;
		double dDelta;

		NLArcSegment pSegment;

		dDelta = Delta();
		pSegment = this;
		pSegment.m_bUsesPrevAzimuth = false;
		dAz = InitialAzimuth;
		V1 = locPOB;
		m_RadiusPoint = V1.Traverse2D(dAz + ((m_bLeft == true) ? (Math.PI / 2.0) : -(Math.PI / 2.0)), m_dRadius);
		V2 = V1.RotateAround(m_RadiusPoint, (m_bLeft == true) ? dDelta : -dDelta);
	}


	public override IGCStationedSegment GetOffsetSegment(double dOffset)
	{
		NLLocation nLStart;
		NLLocation nLEnd;
		double ux;
		double uy;
		NLLocation nLOffset;
		bool bRC;
		bool bOffsetLeft;
		// The flag ends up false exactly when the offset moves toward the centre (negative on left
		// arcs, positive on right arcs, given the normals always point right of travel).
		if (m_bLeft == true)
		{	// Left
			if (dOffset < 0)
			{
				bOffsetLeft = false;
			}
			else
			{
				bOffsetLeft = true;
			}
		}
		else
		{	// Right
			if (dOffset > 0)
			{
				bOffsetLeft = false;
			}
			else
			{
				bOffsetLeft = true;
			}
		}

		// Moving toward the centre by the radius or more reaches or passes it, so no arc can be
		// formed.
		if ((bOffsetLeft == false) && (Math.Abs(dOffset) >= m_dRadius))
			return (null);

		nLStart = new NLLocation(V1.x, V1.y);
		nLEnd = new NLLocation(V2.x, V2.y);

		bRC = GetUnitNormals(V1, out ux, out uy);
		if (bRC == false)
			return (null);
		nLOffset = new NLLocation(ux * dOffset, uy * dOffset);
		nLStart += nLOffset;

		bRC = GetUnitNormals(V2, out ux, out uy);
		if (bRC == false)
			return (null);
		nLOffset = new NLLocation(ux * dOffset, uy * dOffset);
		nLEnd += nLOffset;

		bRC = nLStart.IsEqual2d(nLEnd);

		// Both ends landing on one point leaves no arc; otherwise the result shares this centre
		// and has stations 0.
		if (bRC == true)
			return (null);
		else
			return (new NLArcSegment(nLStart, m_RadiusPoint, nLEnd, m_bLeft, false, 0.0, 0.0));
	}

	#region Extents
	/// <summary>
	/// Bisects one section between two sampled stations: where a normal component changes sign the
	/// arc reaches a farthest east, west, north or south point, found by halving the station
	/// interval until the component times the radius is within 1e-7.
	/// </summary>
	internal NLExtents GetSectionExtents(NLLocation _Asec, double _Bsec, double _Esec, double _Gsec, NLLocation _Asmid, double _Bmid, double _Emid, double _Gmid)
	{
			NLExtents iExtents = new NLExtents();

			iExtents.AddPoint(_Asec);
			iExtents.AddPoint(_Asmid);

			int e_side = _Esec > 0 ? 1 : -1;
			int g_side = _Gsec > 0 ? 1 : -1;
			int e_midside = _Emid > 0 ? 1 : -1;
			int g_midside = _Gmid > 0 ? 1 : -1;

			// neither normal component changes sign, no extreme point in between
			if (e_side == e_midside && g_side == g_midside)
				return (iExtents);

			NLLocation midloc;
			double mide;
			double midg;
			int midSide;

			if (e_side != e_midside)
			{
				while (Math.Abs(_Esec * m_dRadius) > .0000001 && Math.Abs(_Emid * m_dRadius) > .0000001)
				{
					Interpolate((_Bsec + _Bmid) / 2.0, out midloc, out mide, out midg);

					midSide = mide > 0 ? 1 : -1;

					if (midSide == e_side)
					{
						_Esec = mide;
						_Gsec = midg;
						_Asec = midloc;
						_Bsec = (_Bsec + _Bmid) / 2.0;
					}
					else
					{
						_Emid = mide;
						_Gmid = midg;
						_Asmid = midloc;
						_Bmid = (_Bsec + _Bmid) / 2.0;
					}
				}

				if (Math.Abs(_Esec * m_dRadius) <= .0000001)
				{
					iExtents.AddPoint(_Asec);
				}
				else
				{
					iExtents.AddPoint(_Asmid);
				}
				return (iExtents);
			}


			while (Math.Abs(_Gsec * m_dRadius) > .0000001 && Math.Abs(_Gmid * m_dRadius) > .0000001)
			{
				Interpolate((_Bsec + _Bmid) / 2.0, out midloc, out mide, out midg);

				midSide = midg > 0 ? 1 : -1;
				if (midSide == g_side)
				{
					_Esec = mide;
					_Gsec = midg;
					_Asec = midloc;
					_Bsec = (_Bsec + _Bmid) / 2.0;
				}
				else
				{
					_Emid = mide;
					_Gmid = midg;
					_Asmid = midloc;
					_Bmid = (_Bsec + _Bmid) / 2.0;
				}
			}

			if (Math.Abs(_Gsec * m_dRadius) <= .0000001)
			{
				iExtents.AddPoint(_Asec);
			}
			else
			{
				iExtents.AddPoint(_Asmid);
			}
			return (iExtents);
		}




	/// <summary>
	/// Samples the arc at nine stations eight steps of Length/8 apart from the start station, e.g.
	/// length 80 gives steps of 10; each step spans at most an eighth of the sweep, and its
	/// bounding box joins the total.
	/// </summary>
	public override NLExtents GetExtents()
	{
			double dSegmentLength = Length / 8.0;

			NLExtents iReturn = new NLExtents();
			NLExtents iSection;
			NLLocation A_sec = V1;
			double B_sec = 0.0;
			double E_sec = 0.0;
			double G_sec = 0.0;
			NLLocation A_mid;
			double B_mid = m_dStartStation;
			double E_mid = 0.0;
			double G_mid = 0.0;

			Interpolate(B_mid, out A_mid, out E_mid, out G_mid);

			for (int i = 0; i < 8; i++)
			{
				E_sec = E_mid;
				G_sec = G_mid;
				A_sec = A_mid;
				B_sec = B_mid;

				B_mid += dSegmentLength;
				Interpolate(B_mid, out A_mid, out E_mid, out G_mid);

				iSection = GetSectionExtents(A_sec, B_sec, E_sec, G_sec, A_mid, B_mid, E_mid, G_mid);
				iReturn.UnionExtents(iSection);
			}

		return (iReturn);
	}
	#endregion


	/// <summary>
	/// Shifts both end heights, leaving plan position, centre and radius unchanged.
	/// </summary>
	public override void TranslateElevation(double dDeltaElevation)
	{
		V1 = new NLLocation(V1.x, V1.y, V1.z + dDeltaElevation);
		V2 = new NLLocation(V2.x, V2.y, V2.z + dDeltaElevation);
		return;
	}

	public override void Translate(double dAz, double dDist)
	{
		// The centre moves with the ends, so radius and sweep are kept
		base.Translate(dAz, dDist);
		m_RadiusPoint = m_RadiusPoint.Traverse2D(dAz, dDist);
	}


	/// <summary>
	/// Hit when the point is within srchRadius of either end, or projects onto the arc with an
	/// offset no larger than srchRadius.
	/// </summary>
	public override bool IsSelected(double x, double y, double srchRadius)
	{
		NLLocation loc = new NLLocation(x, y);
		bool bRC;
		if (V1.Inverse(loc) <= srchRadius)
			bRC = true;
		else if (V2.Inverse(loc) <= srchRadius)
			bRC = true;
		else
		{
			double dStation;
			double dOffset;
			NLLocation projection;

			bRC = StationOffsetOfPoint(loc, out dStation, out dOffset, out projection);
			if (bRC == true)
			{
				if (Math.Abs(dOffset) <= srchRadius)
					bRC = true;
				else
					bRC = false;
			}
			else
				bRC = false;
		}
		return (bRC);
	}


	/// <summary>
	/// Nearest of the two end distances and, when the point projects onto the arc, the absolute
	/// offset from it.
	/// </summary>
	public override double DistanceFrom(NLLocation loc)
	{
		double dDist;
		NLLocation pInt;
		bool bRC;

		dDist = Math.Min(V1.Inverse(loc), V2.Inverse(loc));

		bRC = StationOffsetOfPoint(loc, out double dS, out double dist, out pInt);
		if (bRC == false)
			return (dDist);

		return (Math.Min(dDist, Math.Abs(dist)));
	}

 } /* NLArcSegment */
} /* Brimeto.TELMELIX.Framework.Data */
