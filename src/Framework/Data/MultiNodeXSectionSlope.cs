using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Brimeto.TELMELIX.Testing.API;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Data
{
    public class MultiNodeXSectionSlope : SingleNodeXSectionSlope
    {
	    private readonly List<NLLocation> m_SegmentPts;

        /// <summary>
        /// All the locations that make up this multi-node cx module
        /// in order starting with the hinge and ending with the prism on the ground
        /// </summary>
        public IEnumerable<NLLocation> GetSlopeNodeLocations()
        {
            foreach (var p in m_SegmentPts)
                yield return p;
        }

        /// <summary>
        /// Constructor using the base slope's default enable state
        /// </summary>
        public MultiNodeXSectionSlope(NLSmartString sName, HingePoint hingePoint, double dCutFill, SlopeType eType,
            SlopeDirectionType eDirectionType, List<NLLocation> segmentPts)
            : base(sName, hingePoint, dCutFill, eType, eDirectionType)
	    {
		    // The caller's list is copied, so it is never changed here. The hinge goes in at index
		    // 0, so the list always has at least one entry: index 0 is the hinge and the last
		    // entry is the prism.
		    m_SegmentPts = new List<NLLocation>(segmentPts);
		    m_SegmentPts.Insert(0, hingePoint.xHingeLoc);
	    }

        /// <summary>
        /// Constructor with an explicit enable state
        /// </summary>
        public MultiNodeXSectionSlope(NLSmartString sName, HingePoint hingePoint, double dCutFill, SlopeType eType,
            SlopeDirectionType eDirectionType, List<NLLocation> segmentPts, bool bEnable)
            : base(sName, hingePoint, dCutFill, eType, eDirectionType, bEnable)
        {
            m_SegmentPts = new List<NLLocation>(segmentPts);
            m_SegmentPts.Insert(0, hingePoint.xHingeLoc);
        }

	    public override bool SlopeXGround(NLLocation xLoc, double dGroundAzimuth, bool bStartFromHinge, 
            out NLLocation xIntersectionLoc)
	    {
		    bool bResult = false;

		    if (m_SegmentPts.Count > 0)
		    {
				//Check CX that's slightly overmodeled
			    if (m_SegmentPts.Count == 1)
			    {
				    // A count of 1 means only the hinge is stored, so the base single-node test is
				    // used.
				    bResult = base.SlopeXGround(xLoc, dGroundAzimuth, bStartFromHinge, out xIntersectionLoc);
				    return bResult;
			    }

                //First try the "downhill" slope test
			    if (!bStartFromHinge)
			    {
				    // Before walking the segments, this tests the line through the prism along the
				    // slope azimuth.
				    bResult = SlopeXGroundFromHingeLoc(m_SegmentPts[m_SegmentPts.Count - 1], GetSlopeAzimuth(),
					    xLoc, dGroundAzimuth, bStartFromHinge, out xIntersectionLoc);
                    if (bResult)
                        return bResult;
			    }

                //Clone the _vNodes list so we can reverse it temporarily
			    List<NLLocation> rvNodes;
                if (bStartFromHinge)
                    rvNodes = m_SegmentPts;
                else
                {
                    // The reverse is done on a copy so the stored hinge-to-prism order is kept.
                    // When starting from the hinge, the stored list is walked directly without
                    // copying.
                    rvNodes = new List<NLLocation>(m_SegmentPts);
                    rvNodes.Reverse();
                }

			    //Do "piecewise" approx
			    for (int i = 0; i < rvNodes.Count - 1; i++)
			    {
				    NLLocation s1 = rvNodes[i];
				    NLLocation s2 = rvNodes[i + 1];

				    double dN1 = s1.Azimuth(s2);

				    // This finds where the two infinite lines cross, so the result can lie past
				    // either end of the segment. The x-range test below keeps only hits that fall
				    // on this segment.
				    bResult = !NLMath.LineXLine(s1, dN1, xLoc, dGroundAzimuth, out xIntersectionLoc);
				    if (!bResult)
				    {
					    //Make sure intersection point isn't outside of this line segment's
					    //range as the above gives the intersection point of the two lines,
					    //which might be beyond a line segment (i.e. node pair) on a multi-node
					    //x-section
					    if ((xIntersectionLoc.x >= Math.Min(s1.x, s2.x)) 
                            && (xIntersectionLoc.x <= Math.Max(s1.x, s2.x)))
					    {
						    return true;
					    }
				    }
			    }

                //Try upslope "from hinge" test
			    if (bStartFromHinge)
			    {
                    // If no segment held the hit, this falls back to the line through the prism.
                    bResult = SlopeXGroundFromHingeLoc(m_SegmentPts[m_SegmentPts.Count - 1], GetSlopeAzimuth(),
					    xLoc, dGroundAzimuth, bStartFromHinge, out xIntersectionLoc);
                    if (bResult)
                        return bResult;
			    }
		    }

		    //Couldn't find intersection
		    xIntersectionLoc = NLLocation.GetInvalidLoc();

		    return false;
	    }

	    public override bool IntersectingSlope(NLLocation xLoc, out double dSlope, 
            out SlopeType eType, out NLLocation xSlopeHinge)
	    {
		    NLLocation s2, s1, xInter;

            bool bInter = false;
		    // This sentinel slope is returned when no slope intersects the location.
		    dSlope = NLConstants.MISSING_VALUE;

		    eType = SlopeType.None;
            s1 = NLLocation.GetInvalidLoc();
            xSlopeHinge = s1;

            if (m_SegmentPts.Count > 0)
		    {
                double dN1;

                //Start at hinge node (0 index) and move to last user-placed node *before* _vNodes[count-1]
                //(which is the prism) or _vNodes[Count-2]
                for (int i = 0; i < m_SegmentPts.Count - 1; i++)
			    {
				    s1 = m_SegmentPts[i];
				    s2 = m_SegmentPts[i + 1];

				    dN1 = s1.Azimuth(s2);

				    bInter = !NLMath.LineXLine(s1, dN1, xLoc, 0.0, out xInter);
				    if (!bInter)
				    {
					    //Make sure intersection point isn't outside of this line segment's
					    //range as the above gives the intersection point of the two lines,
					    //which might be beyond a line segment (i.e. node pair) on a multi-node
					    //x-section
					    if ((xInter.x >= Math.Min(s1.x, s2.x)) && (xInter.x <= Math.Max(s1.x, s2.x)))
					    {
						    // This is rise over run between the two nodes. For example, s1 (0,0)
						    // and s2 (2,-1) give -0.5, which becomes 0.5 for a left slope.
						    dSlope = (s1.y - s2.y) / (s1.x - s2.x);

						    // The sign is flipped for a left slope, so a slope running away from
						    // the hinge reads the same on either side.
						    if (IsLeftDirection())
							    dSlope *= -1.0;

						    eType = NLMath.IsCut(dSlope) ? SlopeType.Cut : SlopeType.Fill;

						    // This reports the segment's start node as the hinge of the slope that
						    // was hit.
						    xSlopeHinge = s1;
						    return true;
					    }
				    }
			    }

                //If marching through our lines (i.e. node-pairs) we didn't find intersecting slope, then
                //try the line through the prism
                bInter = NLMath.LineXLine(m_SegmentPts[m_SegmentPts.Count - 1],
				    GetSlopeAzimuth(), xLoc, 0.0, out xInter);
			    if (bInter)
			    {
					//Compute slope/type at prism...this is extact slope as there
					//is no slope being changed by CX logic (which uses prism
					//as 100% of XSection blending slope)
				    dSlope = Slope;
				    eType = SlopeType;
				    // The prism acts as the hinge of the final slope line.
				    xSlopeHinge = m_SegmentPts[m_SegmentPts.Count - 1];
			    }
		    }
            return bInter;
        }

        public override NLExtents Extent
	    {
		    get
		    {
			    NLExtents e;

			    e = base.Extent;

			    if (m_SegmentPts.Count > 0)
			    {
                    // This adds every node except the prism.
                    for (int i = 0; i < m_SegmentPts.Count - 1; i++)
                        e.AddPoint(m_SegmentPts[i]);
			    }

                if (!IsLeftDirection())
                {
                    // The outward side is padded by 20% of the prism's x magnitude. For example, a
                    // prism at x = 50 widens Right by 10.
                    e.Right += Math.Abs(m_SegmentPts[m_SegmentPts.Count - 1].x) * 0.2;
                }
                else
                {
                    e.Left -= Math.Abs(m_SegmentPts[m_SegmentPts.Count - 1].x) * 0.2;
                }

                return e;
            }
	    }

        /// <summary>
        /// Creates a copy of this slope moved to the given hinge point. Each node after
        /// the hinge keeps its offset from the hinge.
        /// </summary>
        /// <param name="hinge"></param>
        /// <returns></returns>
        public override IXSectionSlope ComputeNewXSectionSlope(HingePoint hinge)
	    {
		    double dDeltaX, dDeltaY;
		    var prismNodes = new List<NLLocation>();

		    // The loop starts at 1 to skip the old hinge, because the constructor inserts the new
		    // hinge itself. For example, with old hinge (10,5) and new hinge (0,0), the node (13,3)
		    // of a right slope gives (3,-2) and the node (7,3) of a left slope gives (-3,-2).
		    for (int i = 1; i < m_SegmentPts.Count; i++)
		    {
                if (SlopeDirection == SlopeDirectionType.Left)
                    dDeltaY = m_SegmentPts[i].y - m_SegmentPts[0].y;
                else
                    dDeltaY = m_SegmentPts[i].y - m_SegmentPts[0].y;

                if (SlopeDirection == SlopeDirectionType.Left)
                dDeltaX = m_SegmentPts[0].x - m_SegmentPts[i].x;
                else
                    dDeltaX = m_SegmentPts[i].x - m_SegmentPts[0].x;

                if (SlopeDirection == SlopeDirectionType.Left)
                    dDeltaX = -dDeltaX;

			    var loc = new NLLocation(hinge.xHingeLoc.x + dDeltaX, hinge.xHingeLoc.y + dDeltaY);

			    prismNodes.Add(loc);
		    }
     
            // The name, slope, type, direction and enable state are carried over unchanged.
            return new MultiNodeXSectionSlope(Name, hinge, Slope, SlopeType,
			    SlopeDirection, prismNodes, Enable);
	    }
    }
}
