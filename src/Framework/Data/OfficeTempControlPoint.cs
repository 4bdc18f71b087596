using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Resources.Strings;

namespace Brimeto.TELMELIX.Framework.Data
{
    /// <summary>
    /// Used for TELMELIX converter, OfficeTempPointWrapper will expose IGCPoint interface
    /// to TELMELIX, so the points are all the points which are in low temperature document.
    /// We want to make the legacy TELMELIX would allow user to change control point, so
    /// we will expose some control point which read from the same control point file but in
    /// normal temperature document with control point properties.
    /// </summary>
    public class OfficeTempControlPoint : IGCPoint
    {
        private readonly string _name;
        private readonly IGCPoint _point;

        /// <summary>
        /// Get the point
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062", Justification = ConstantUtils.CheckByInagra)]
        public IGCPoint Point
        {
            get { return _point; }
        }

        /// <summary>
        /// Construct method
        /// </summary>
        /// <param name="point">Actual point</param>
        [SuppressMessage("Microsoft.Design", "CA1062", Justification = ConstantUtils.CheckByInagra)]
        public OfficeTempControlPoint(IGCPoint point)
        {
            _point = point;
            _name = "O:" + _point.Name;
        }
        

        /// <summary>
        /// Return point name when invoke ToString
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return _name;
        }

        /// <summary>
        /// Convert OfficeTempControlPoint to NLSmartString
        /// </summary>
        /// <returns></returns>
        public NLSmartString ToSmartString()
        {
            return NLSmartString.FromFixedText(ToString());
        }

        /// <summary>
        /// Point Name
        /// </summary>
        public string Name
        {
            get { return _name; }
            // ReSharper disable once ValueParameterNotUsed
            set { }
        }

        /// <summary>
        /// Point load time point
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062", Justification = ConstantUtils.CheckByInagra)]
        public int LoadTimePoint
        {
            get { return _point.LoadTimePoint; }
            // ReSharper disable once ValueParameterNotUsed
            set { }
        }

        /// <summary>
        /// Point location
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062", Justification = ConstantUtils.CheckByInagra)]
        public NLLocation Location
        {
            get { return _point.Location; }
            // ReSharper disable once ValueParameterNotUsed
            set { }
        }

        /// <summary>
        /// Whether the points equal
        /// </summary>
        /// <param name="other">Object need to be compared</param>
        /// <returns>True: equal; False: not equal</returns>
        [SuppressMessage("Microsoft.Design", "CA1062", Justification = ConstantUtils.CheckByInagra)]
        public bool Equals(IGCShapeObject other)
        {
            return other is OfficeTempControlPoint && (String.Compare(Name, ((OfficeTempControlPoint) other).Name, StringComparison.CurrentCulture) == 0);
        }

        /// <summary>
        /// Whether the points equal
        /// </summary>
        /// <param name="obj">Object need to be compared</param>
        /// <returns>True: equal; False: not equal</returns>
        [SuppressMessage("Microsoft.Design", "CA1062", Justification = ConstantUtils.CheckByInagra)]
        public override bool Equals(object obj)
        {
            return obj != null && (obj is OfficeTempControlPoint ? Equals((IGCShapeObject)(obj as OfficeTempControlPoint)) : base.Equals(obj));
        }

        /// <summary>
        /// Get hash code
        /// </summary>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Design", "CA1062", Justification = ConstantUtils.CheckByInagra)]
        public override int GetHashCode()
        {
            return _point.GetHashCode();
        }

        /// <summary>
        /// Whether the point is visible
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062", Justification = ConstantUtils.CheckByInagra)]
        public bool IsVisible()
        {
            return _point.IsVisible();
        }

        /// <summary>
        /// Return the shape layer
        /// </summary>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Design", "CA1062", Justification = ConstantUtils.CheckByInagra)]
        public IGCShapeLayer GetLayer()
        {
            return _point.GetLayer();
        }

        /// <summary>
        /// Get the color of it.
        /// </summary>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Design", "CA1062", Justification = ConstantUtils.CheckByInagra)]
        public Color GetColor()
        {
            return _point.GetColor();
        }

        /// <summary>
        /// Get boundary
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062", Justification = ConstantUtils.CheckByInagra)]
        public NLBoundary Boundary
        {
            get { return _point.Boundary; }
        }

        /// <summary>
        /// Return distance from given point.
        /// </summary>
        /// <param name="loc">Position to be calculated</param>
        /// <returns>Distance</returns>
        [SuppressMessage("Microsoft.Design", "CA1062", Justification = ConstantUtils.CheckByInagra)]
        public double DistanceFrom(NLLocation loc)
        {
            return _point.DistanceFrom(loc);
        }

        /// <summary>
        /// Get owner document
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062", Justification = ConstantUtils.CheckByInagra)]
        public IGCShapeObjectDocument OwnerDocument
        {
            get { return _point.OwnerDocument; }
        }

        /// <summary>
        /// Indexer method
        /// </summary>
        /// <param name="attribute">Shape attribute</param>
        /// <returns>Object needed</returns>
        [SuppressMessage("Microsoft.Design", "CA1062", Justification = ConstantUtils.CheckByInagra)]
        public object this[ShapeAttribute attribute]
        {
            get { return attribute == PointAttributes.Name ? Name : _point[attribute]; }
        }

        /// <summary>
        /// Indexer method
        /// </summary>
        /// <param name="atttributes">Shape attribute</param>
        /// <returns>Object needed</returns>
        public IShapeAttributeMap this[params ShapeAttribute[] atttributes]
        {
            get { return null; }
        }

        /// <summary>
        /// Get whether it is a control point.
        /// </summary>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Design", "CA1062", Justification = ConstantUtils.CheckByInagra)]
        public bool IsControlPoint()
        {
            return _point.IsControlPoint();
        }

        /// <summary>
        /// Get whether it is an stakeout point
        /// </summary>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Design", "CA1062", Justification = ConstantUtils.CheckByInagra)]
        public bool IsStakeoutPoint()
        {
            return _point.IsStakeoutPoint();
        }

        /// <summary>
        /// Convert IGCPoint to OfficeTempControlPoint if needed
        /// </summary>
        /// <param name="point">Point going to be converted</param>
        /// <returns>Point to be used</returns>
        public static IGCPoint ConverterPointToOfficeTempPointIfNeeded(IGCPoint point)
        {
            return point.IsControlPoint() && (point.OwnerDocument != null && point.OwnerDocument.IsReadOnly()) ? new OfficeTempControlPoint(point) : point;
        }
    }
}
