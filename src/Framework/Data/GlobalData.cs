using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.TELMELIX.Framework.Map;

namespace Brimeto.TELMELIX.Framework.Data
{
    /// <summary>_GlobalData holds some shared state variables.
    /// 
    /// This class is a repository for all variables that are shared between all present and future 
    /// major screens of the dataflow.
    /// </summary>
    public class GlobalData
    {
        /// <summary>The last stakeout object (point or line )</summary>
        public static IGCShapeObject NewStakeObject;

        /// <summary>The last stakeout that has some results</summary>
        public static IGCShapeObject LastStakeoutObject;

        /// <summary>The last check object (point or line )</summary>
        public static IGCShapeObject LastCheckObject;

        /// <summary>The last stakeout that has some results</summary>
        public static IGCShapeObject NewCheckObject;

        public static bool bIsReinspection;        

        /// <summary>the design point on the line for a stationing point(point on a line).</summary>
        public static IGCPoint designPtOnLine;

        /// <summary>the design point for a stationing point(node).</summary>
        public static IGCPoint designPtNode;

        /// <summary>
        /// Selected alignment or polyline with Measure
        /// </summary>
        public static IGCPolyline LastReferenceLine;

        // Last clicked Somevue point
        public static IGCPoint LastSelectedPoint;

        public static object TapObject;

        /// <summary>
        /// the new measure line
        /// </summary>
        public static IGCPolyline NewMeasureLine;

        /// <summary>
        /// Whether the Advanced Measurement module is enabled or not
        /// </summary>
        public static bool AdvancedMeasurementModuleEnabled;

        /// <summary>
        /// Whether the Level Window is enbaled or not
        /// </summary>
        public static bool IsInLevelWindow;


        // last selected measure feature type
        public static Brimeto.TELMELIX.FeatureSet.FEATURE_TYPE lastMeasureFeatureType;


        // after Point measure with a reference line, move back to MeasurePointAtRCPScreen to do more point measure from the newly
        // selected feature.
        public static bool bMoveBackToLastMeasureFeature;

        // separate flag indicating whether user has clicked on the stakeout report diagram tab
        public static bool bStakeReportDiagram;

        // whether to hide the ref line cross sections or not
        public static bool bHideRefLineCrossSections;

        public static IRoadContext RoadContext;


        protected class ObjectMapPair
        {
            public object m_obj;
            public Brimeto.TELMELIX.Framework.Map.IGCMap m_map;

            public ObjectMapPair(object obj, Brimeto.TELMELIX.Framework.Map.IGCMap map)
            {
                m_obj = obj;
                m_map = map;
            }
        }

        protected static List<ObjectMapPair> listOfObjectMapPairs = new List<ObjectMapPair>();

        /// <summary>Clears all shared variables.</summary>
        public static void ClearData()
        {
            // Passing true means an alignment still set from the last session is disposed, not
            // just dropped.
            bool reference = true;
            ClearReferenceLine(reference);
            NewStakeObject = null;
            LastStakeoutObject = null;
            LastReferenceLine = null;
            bIsReinspection = false;
            LastCheckObject = null;
            NewCheckObject = null;
            LastSelectedPoint = null;
            NewMeasureLine = null;
            AdvancedMeasurementModuleEnabled = false;
            IsInLevelWindow = false;
            // Clearing the map list lets remembered objects and maps be collected once nothing
            // else holds them.
            listOfObjectMapPairs.Clear();
            TapObject = null;
            bStakeReportDiagram = false;
            bHideRefLineCrossSections = false;
            bMoveBackToLastMeasureFeature = false;
        }

        /// <summary>
        /// Lookup is by reference identity, not Equals, so only the same instance passed to
        /// SetLastMap finds its map. Returns null for a null or unknown object.
        /// </summary>
        public static IGCMap GetLastMap(Object obj)
        {
            if (obj != null)
            {
                foreach (ObjectMapPair pair in listOfObjectMapPairs)
                {
                    if (pair.m_obj == obj )
                    {
                        return pair.m_map;
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// One entry per object instance: a second call for the same object replaces its map
        /// instead of adding a duplicate. A null object is ignored. The list is never pruned except
        /// by ClearData.
        /// </summary>
        public static void SetLastMap(Object obj, IGCMap map)
        {
            if (obj != null)
            {
                foreach (ObjectMapPair pair in listOfObjectMapPairs)
                {
                    if (pair.m_obj == obj )
                    {
                        pair.m_map = map;
                        return;
                    }
                }
                // A linear scan plus append, so each lookup costs time in proportion to the number
                // of distinct objects ever remembered.
                listOfObjectMapPairs.Add(new ObjectMapPair(obj, map));
            }
        }


        private static IGCPolyline m_Polyline = null;

        /// <summary>
        /// Reference polyline the data is being measured (CutFill) from.
        /// </summary>
        public static IGCPolyline ReferencePolyLine
        {
            get { return m_Polyline; }
            private set { m_Polyline = value; }
        }

        private static IGCAlignment m_Alignment = null;

        /// <summary>
        /// Reference alignment the data is being measured (CutFill) from or null if not an alignment
        /// </summary>
        public static IGCAlignment ReferenceAlignment
        {
            get { return m_Alignment; }
            private set { m_Alignment = value; }
        }

        /// <summary>
        /// Type of the reference line that values are being measured (CutFill) from.
        /// </summary>
        public static PolylineType ReferenceLineType
        {
            // Without an alignment the type is reported as Regular, whatever the polyline's own
            // Type says.
            get { return (PolylineType)(HasReferenceAlignment ? (int)ReferencePolyLine.Type : (int)PolylineType.Regular); }
        }

        /// <summary>
        /// Whether or not the reference line is an alignment. Note: different from checking 
        /// reference line type == PolylineType.Alignment.
        /// </summary>
        public static bool HasReferenceAlignment
        {
            get { return ReferenceAlignment != null; }
        }

        public static bool HasReferenceRoad
        {
            // A road needs both a set alignment and a polyline of type Road; by ReferenceLineType,
            // HasReferenceAlignment true also means ReferencePolyLine is read, so it must not be
            // null then.
            get { return HasReferenceAlignment && (ReferenceLineType == PolylineType.Road); }
        }

        /// <summary>
        /// Polyline and alignment are always replaced together, so a stale alignment cannot stay
        /// paired with a new polyline. Neither old value is disposed here.
        /// </summary>
        public static void SetReferenceLine(IGCPolyline referencePolyLine, IGCAlignment referenceAlignment)
        {
            ReferencePolyLine = referencePolyLine;
            ReferenceAlignment = referenceAlignment;
        }

        /// <summary>
        /// Pass false when the alignment is still in use elsewhere; true disposes it before the
        /// references are dropped.
        /// </summary>
        public static void ClearReferenceLine(bool disposeOfAlignment)
        {
            if (HasReferenceAlignment && disposeOfAlignment)
            {
                ReferenceAlignment.Dispose();
            }

            SetReferenceLine(null, null);
        }
        private static GetBatteryStateDelegate m_batteryStateMethod = null;
        public static void SetGetBatteryStateMethod(GetBatteryStateDelegate getBatteryStateMethod)
        {
            m_batteryStateMethod = getBatteryStateMethod;
        }

        /// <summary>
        /// Gets the Battery State for Battery 1 and Battery 2
        /// </summary>
        /// <param name="iBattery1LifePercent">Battery 1 Life percentage (0-100), or -1 if no valid battery information is available for Battery 1</param>
        /// <param name="iBattery2LifePercent">Battery 2 Life percentage (0-100), or -1 if no valid battery information is available for Batteyr 2O</param>
        /// <returns>true if the battery state was retrieved, false otherwise</returns>
        public static bool GetBatteryState(out int iBattery1LifePercent, out int iBattery2LifePercent)
        {
            bool result = false;

            iBattery1LifePercent = -1;
            iBattery2LifePercent = -1;

            if (m_batteryStateMethod != null)
            {
                // The registered method gives the remaining and full-charge capacities; their
                // ratio is the life percentage of battery 1, so battery 2 stays -1.
                int remainingCapacity, fullChargeCapacity;
                result = m_batteryStateMethod(out remainingCapacity, out fullChargeCapacity);
                if (result && fullChargeCapacity > 0)
                    iBattery1LifePercent = remainingCapacity * 100 / fullChargeCapacity;
            }

            return result;
        }
    }
}
