using System;
using System.Drawing;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Data
{
	/// <summary>
	/// Shape objects can be compared through IEquatable and formatted as smart strings.
	/// </summary>
	public interface IGCShapeObject : IEquatable<IGCShapeObject>, INLFormattableSmartString
	{
		#region Properties
		bool IsVisible();

		/// <summary>
		/// Settable by callers, so it is not fixed when the object is loaded.
		/// </summary>
		int LoadTimePoint { get; set; }

		/// <summary>
		/// The extent of the object, used with Boundary-based queries.
		/// </summary>
		NLBoundary Boundary { get; }

		/// <summary>
		/// The document that owns and saves this object.
		/// </summary>
		IGCShapeObjectDocument OwnerDocument { get; }

		#endregion

		#region Methods

		/// <summary>
		/// Get the layer for this shape object
		/// </summary>
		/// <returns>The layer of this object belongs to</returns>
		IGCShapeLayer GetLayer();

		/// <summary>
		/// Get the color of this object
		/// </summary>
		/// <returns>The color of this object</returns>
		Color GetColor();

		/// <summary>
		/// Get distance from a given location
		/// </summary>
		double DistanceFrom(NLLocation loc);

		/// <summary>
		/// To get individual values such as station and offset, elevation from the object.
		/// </summary>
		object this[ShapeAttribute attribute] { get; }

		/// <summary>
		/// Get the attribute map which contains extra information,
		/// such as station and offset from this shape.
		/// </summary>
		/// <param name="atttributes">The attribute that is not included in base class</param>
		IShapeAttributeMap this [params ShapeAttribute[] atttributes] { get; }

        #endregion
	}
}
