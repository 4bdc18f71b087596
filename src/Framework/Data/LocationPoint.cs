/*
 * A named point wrapping an NLLocation that answers the shape-object and point interfaces with
 * fixed results: visible, no layer, owner document or attributes, empty colour, and neither
 * control nor stakeout point. Equality and hashing go by Name alone, compared case-sensitively, so
 * same-named points at different locations are equal. Boundary and distance come from the wrapped
 * location.
 */
using System;
using System.Drawing;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Data
{
	/// <summary>
	/// Provides an object for tracking a point.
	/// </summary>
	public class LocationPoint : IGCPoint
	{
        NLLocation _location = null;
        string _name = null;

		public string Name { get { return _name; } set { _name = value; } }
		public int LoadTimePoint { get; set; }

		public NLLocation Location { get { return _location; } set { _location = value; } }

		public LocationPoint(NLLocation loc)
		{	
			Location = loc; 
		}

		public LocationPoint(NLLocation loc, string name) 
		{ 
			_location = loc; 
			Name = name; 
		}

		public bool Equals(IGCShapeObject other)
		{
			// The comparison is case-sensitive, and two null names compare as equal. Location
			// plays no part in it.
			return (other is LocationPoint && string.Compare(Name, ((LocationPoint)other).Name, false) == 0);
		}

		public override bool Equals(object obj)
		{
			// Any object that is not a LocationPoint becomes null through the as cast, and the
			// overload above then returns false.
			if (obj != null)
				return (Equals((obj as LocationPoint)));
			else
				return base.Equals(obj);
		}
		public override int GetHashCode()
		{
			// The hash comes from Name only, which matches Equals; every unnamed point hashes to
			// 0.
			return Name == null ? 0 : Name.GetHashCode();
		}

		# region IGCShapeObject Members
		public bool IsVisible()
		{
			return true;
		}

		public virtual IGCShapeLayer GetLayer()
		{
			return null;
		}
		public virtual Color GetColor()
		{
			return Color.Empty;
		}

		public NLBoundary Boundary
		{
			// The boundary has zero size, with both corners at the point's location.
			get { return new NLBoundary(Location, Location); }
		}

		public double DistanceFrom(NLLocation loc)
		{
			return Location.Inverse(loc);
		}

		public IGCShapeObjectDocument OwnerDocument
		{
			get { return null; }
		}

		public object this[ShapeAttribute attribute]
		{
			get { return null; }
		}

		public IShapeAttributeMap this[params ShapeAttribute[] atttributes]
		{
			get { return null; }
		}

		#endregion

		#region IGCPoint Members

		public bool IsControlPoint()
		{
			return false;
		}

		public bool IsStakeoutPoint()
		{
			return false;
		}

		#endregion

        #region INLFormattableSmartString Members

        NLSmartString INLFormattableSmartString.ToSmartString()
        {
            // This is reachable only through the interface and yields no smart string.
            return null;
        }

        #endregion
    }
}
