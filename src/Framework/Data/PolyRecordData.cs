/*
 * Holds a location, a station origin and two ordered lists of line segments (m_hNodes and
 * m_vNodes), and supports value comparison, relocation and removal. SetPOB stores a new location
 * and shifts every segment in both lists by one common offset, so each chain keeps its shape. For
 * m_vNodes it also shifts elevation. RemoveAll only empties the lists, while Clear also resets the
 * location and station origin.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Data
{
    public class PolyRecordData : IEquatable<PolyRecordData>
    {
        public NLLocation m_locPOB;
        public double m_dStationOrigin;
        public List<SCS900PLineSegment> m_hNodes;
        public List<SCS900PLineSegment> m_vNodes;

        public PolyRecordData()
        {
            m_hNodes = new List<SCS900PLineSegment>();
            m_vNodes = new List<SCS900PLineSegment>();
        }

        /// <summary>
        /// Two records match when their locations are both null or IsEqual, their station origins
        /// are exactly equal and both lists have the same counts. Then each segment pair at the
        /// same index must agree on Type, V1 and V2, so segment order matters and no other segment
        /// members are compared.
        /// </summary>
        public bool Equals(PolyRecordData other)
        {
            bool retval = false;

            if (((m_locPOB == null && other.m_locPOB == null) ||
                ((m_locPOB != null && other.m_locPOB != null) && 
                m_locPOB.IsEqual(other.m_locPOB))) &&
                m_dStationOrigin == other.m_dStationOrigin &&
                m_hNodes.Count == other.m_hNodes.Count && m_vNodes.Count == other.m_vNodes.Count)
            {
                for (int i = 0; i < m_hNodes.Count; i++)
                {
                    if (m_hNodes[i].Type != other.m_hNodes[i].Type ||
                        !m_hNodes[i].V1.IsEqual(other.m_hNodes[i].V1) ||
                        !m_hNodes[i].V2.IsEqual(other.m_hNodes[i].V2))
                    {
                        return false;
                    }
                }

                for (int i = 0; i < m_vNodes.Count; i++)
                {
                    if (m_vNodes[i].Type != other.m_vNodes[i].Type ||
                        !m_vNodes[i].V1.IsEqual(other.m_vNodes[i].V1) ||
                        !m_vNodes[i].V2.IsEqual(other.m_vNodes[i].V2))
                    {
                        return false;
                    }
                }

                retval = true;
            }

            return retval;
        }

        public override bool Equals(object obj)
        {
            bool retval = false;

            // A null argument gives false, and any object that is not a PolyRecordData falls back
            // to the base object comparison.
            if (obj != null)
            {
                if (!(obj is PolyRecordData))
                    return base.Equals(obj);
                return Equals(obj as PolyRecordData);
            }

            return retval;
        }

        public override int GetHashCode()
        {
            // Only an x coordinate feeds the hash: the location's when it is set, otherwise the
            // Point1 location of the first m_hNodes segment.
            return (m_locPOB == null) ? ((INLPointLocation)m_hNodes[0].Point1).Location.x.GetHashCode() : m_locPOB.x.GetHashCode();
        }

        public void SetPOB(NLLocation location)
        {
            double dDir = 0.0;
            double dDist = 0.0;
            double dDeltaElev;
            NLLocation lastLocation = null;

            m_locPOB = location;

            // Direction and distance are computed once, from the first segment's V1 to the new
            // location, and then applied unchanged to every segment. For example, a first V1 at
            // (0,0) and a location at (3,4) move every segment by a distance of 5 in that
            // direction.
            if (m_hNodes.Count > 0)
            {
                foreach (SCS900PLineSegment hNode in m_hNodes)
                {
                    if (lastLocation == null)
                    {
                        lastLocation = hNode.V1;

                        dDist = lastLocation.Inverse(m_locPOB, out dDir);
                    }

                    hNode.Translate(dDir, dDist);
                }
            }

            if (m_vNodes.Count > 0)
            {
                // When the new location has a missing elevation, it takes the first vertical
                // segment's start elevation, which makes dDeltaElev zero so elevations stay as
                // they are.
                if (Brimeto.Notelib.NLConstants.IsMissingValue(m_locPOB.z))
                    m_locPOB = new Brimeto.Notelib.NLLocation(m_locPOB.x, m_locPOB.y, m_vNodes[0].V1.z);

                lastLocation = m_vNodes[0].V1;
                dDist = lastLocation.Inverse(m_locPOB, out dDir);
                // The same elevation change is added to each vertical segment. For example, a
                // first V1.z of 100 and a location z of 102 raise every segment by 2.
                dDeltaElev = m_locPOB.z - lastLocation.z;
                foreach (SCS900PLineSegment vNode in m_vNodes)
                {
                    if (lastLocation == null)
                    {
                        lastLocation = vNode.V1;

                        dDist = lastLocation.Inverse(m_locPOB, out dDir);
                    }

                    vNode.Translate(dDir, dDist);
                    vNode.TranslateElevation(dDeltaElev);
                }
            }
        }

        public void RemoveAllHorizontal()
        {
            m_hNodes.Clear();
        }

        public void RemoveAllVertical()
        {
            m_vNodes.Clear();
        }

        public void RemoveAll()
        {
            RemoveAllHorizontal();
            RemoveAllVertical();
        }

        public bool RemoveHorizontalAt(int idx)
        {
            bool retval = false;

            // An out-of-range index, including a negative one, returns false and leaves the list
            // untouched instead of throwing.
            if (idx >= 0 && m_hNodes.Count > idx)
            {
                m_hNodes.RemoveAt(idx);
                retval = true;
            }

            return retval;
        }

        public bool RemoveVerticalAt(int idx)
        {
            bool retval = false;

            if (idx >= 0 && m_vNodes.Count > idx)
            {
                m_vNodes.RemoveAt(idx);
                retval = true;
            }

            return retval;
        }


        /// <summary>
        /// Unlike RemoveAll, this also replaces the location with a new NLLocation and sets the
        /// station origin back to zero.
        /// </summary>
        public void Clear()
        {
            RemoveAll();
            Init();
        }

        public void Init()
        {
            m_locPOB = new NLLocation();
            m_dStationOrigin = 0.0;
        }
    }
}
