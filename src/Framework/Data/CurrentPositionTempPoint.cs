using System;
using System.Diagnostics.CodeAnalysis;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Resources.Strings;

namespace Brimeto.TELMELIX.Framework.Data
{
    /// <summary>
    /// Shape object generated from the currnet position point. When a big size job opened,
    /// loading all the points takes a veru long time. To quicklly hit the screen, current
    /// position is calculated and generated a parameter file to quick load this job. But when
    /// current position is changed, this point also be changed. It gives a special point
    /// object to load when current position changed.
    /// </summary>
    /// <remarks>No Unit test needed.</remarks>
    public class CurrentPositionTempPoint : IGCPoint
    {
        private readonly NLSmartString _name;
        private readonly NLLocation _location;

        /// <summary>
        /// A placeholder point with the given name at the given location
        /// </summary>
        public CurrentPositionTempPoint(NLSmartString name, NLLocation location)
        {
            _name = name;
            _location = location;
        }

        /// <summary>
        /// Get point name
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return _name.ToString();
        }

        /// <summary>
        /// To same as NLSmartString
        /// </summary>
        /// <returns></returns>
        public NLSmartString ToSmartString()
        {
            return _name;
        }

        /// <summary>
        /// Point name
        /// </summary>
        public string Name
        {
            get { return ToString(); }
            // ReSharper disable once ValueParameterNotUsed
            set { }
        }

        /// <summary>
        /// Load time point, to always as be load first
        /// </summary>
        public int LoadTimePoint
        {
            get { return -1; }
            // ReSharper disable once ValueParameterNotUsed
            set { }
        }

        /// <summary>
        /// Point location
        /// </summary>
        public NLLocation Location
        {
            get { return _location; }
            // ReSharper disable once ValueParameterNotUsed
            set { }
        }

        /// <summary>
        /// Whether the points are the same
        /// </summary>
        /// <param name="other">The objects need to be compared</param>
        /// <returns>True: yes; false: no</returns>
        public bool Equals(IGCShapeObject other)
        {
            return other is CurrentPositionTempPoint && (String.Compare(Name, ((CurrentPositionTempPoint) other).Name, StringComparison.CurrentCulture) == 0);
        }

        /// <summary>
        /// Whether the points are the same
        /// </summary>
        /// <param name="obj">The objects need to be compared</param>
        /// <returns>True: yes; false: no</returns>
        public override bool Equals(object obj)
        {
            return obj != null && (obj is CurrentPositionTempPoint ? Equals((IGCShapeObject) (obj as CurrentPositionTempPoint)) : base.Equals(obj));
        }

        /// <summary>
        /// Get hash code in base object
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Whether this point is visibile? For this class always be false.
        /// </summary>
        /// <returns></returns>
        public bool IsVisible()
        {
            return false;
        }

        /// <summary>
        /// Get shape layer to always return null
        /// </summary>
        /// <returns></returns>
        public IGCShapeLayer GetLayer()
        {
            return null;
        }

        /// <summary>
        /// Get color to always return black
        /// </summary>
        /// <returns></returns>
        public System.Drawing.Color GetColor()
        {
            return System.Drawing.Color.Black;
        }

        /// <summary>
        /// Method NOT SUPPORTED, always return null.
        /// </summary>
        public NLBoundary Boundary
        {
            get { return null; }
        }

        /// <summary>
        /// Calculation distance from given position
        /// </summary>
        /// <param name="loc">Position to be calculated</param>
        /// <returns>Distance</returns>
        public double DistanceFrom(NLLocation loc)
        {
            return _location != null ? _location.Inverse(loc) : NLConstants.MISSING_VALUE;
        }

        /// <summary>
        /// Get OwnerDocument property, always return null.
        /// </summary>
        public IGCShapeObjectDocument OwnerDocument
        {
            get { return null; }
        }

        /// <summary>
        /// Indexer method for ShapeAttribute
        /// </summary>
        /// <param name="attribute">Shape attribute</param>
        /// <returns>Object needed</returns>
        public object this[ShapeAttribute attribute]
        {
            get { return attribute == PointAttributes.Name ? Name : null; }
        }

        /// <summary>
        /// Indexer method for ShapeAttribute
        /// </summary>
        /// <param name="atttributes">Shape attribute array</param>
        /// <returns>Object needed</returns>
        public IShapeAttributeMap this[params ShapeAttribute[] atttributes]
        {
            get { return null; }
        }

        /// <summary>
        /// Get whether this point is a control point
        /// </summary>
        /// <returns></returns>
        public bool IsControlPoint()
        {
            return false;
        }

        /// <summary>
        /// Always return false for Stakeout point
        /// </summary>
        /// <returns>False</returns>
        public bool IsStakeoutPoint()
        {
            return false;
        }
    }
}
