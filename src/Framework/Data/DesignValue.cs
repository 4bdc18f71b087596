/*
 * Holds one value read from the design file together with its kind, sub-kind, an optional
 * tolerance and an optional location. Instances are built through the static factories, which call
 * the private constructor, fix the kind and store a value of the matching type in Value. The As
 * accessors cast Value directly, so callers must choose the accessor that fits DesignValueType. A
 * mismatch throws instead of converting.
 */
using System.Drawing;
using Brimeto.Notelib;

using Brimeto.TELMELIX.Resources.Strings;

namespace Brimeto.TELMELIX.Framework.Data
{
	///<summary>
	///Provides information about a value from the design file - most notably its value and type.
	///</summary>
	public struct DesignValue
	{
		/// <summary>
		/// The stored type depends on the factory. Bearing, diameter, length, width, elevation,
		/// distance and grade store a double, colour stores a Color, text stores a string, and NE
		/// stores a DesignValueNorthingEasting.
		/// </summary>
		public object Value;
		public DesignValueTypes DesignValueType;
		public DesignValueSubTypes DesignValueSubType;
		/// <summary>
		/// Null means no tolerance. The constructor turns a zero tolerance into null, so the two
		/// cases read the same.
		/// </summary>
		public double? Tolerance;
		/// <summary>
		/// Only the elevation, NE and grade factories pass a location; the other factories leave
		/// this null.
		/// </summary>
		public NLLocation DesignLocation;

		#region Value Accessors
		public double AsDouble
		{
			// This is an unboxing cast, so it throws InvalidCastException unless Value holds a
			// double; for example, it throws on a value from CreateColorValue.
			get { return (double)Value; }
		}
		public Color AsColor
		{
			get { return (Color)Value; }
		}
		public string AsString
		{
			get { return (string)Value; }
		}
		public DesignValueNorthingEasting AsNorthingEasting
		{
			get { return (DesignValueNorthingEasting)Value; }
		}
		#endregion

		#region DesignValue Factory Methods
		private DesignValue(DesignValueTypes designValueType, DesignValueSubTypes designValueSubType, object value, NLLocation designLocation, double? tolerance)
		{
			DesignValueType = designValueType;
			DesignValueSubType = designValueSubType;
			Value = value;
			DesignLocation = designLocation;

			// A tolerance of 0.0 counts as none: CreateLengthValue(sub, 12.5, 0.0) gives a null
			// Tolerance, while 0.05 is kept.
			if (!tolerance.HasValue || tolerance.Value == 0.0)
				Tolerance = null;
			else
				Tolerance = tolerance;
		}

		public static DesignValue CreateBearingValue(DesignValueSubTypes subType, double value, double? tolerance)
		{
			return new DesignValue(DesignValueTypes.Bearing, subType, value, null, tolerance);
		}

		public static DesignValue CreateDiameterValue(DesignValueSubTypes subType, double diameter, double? tolerance)
		{
			return new DesignValue(DesignValueTypes.Diameter, subType, diameter, null, tolerance);
		}

		public static DesignValue CreateLengthValue(DesignValueSubTypes subType, double length, double? tolerance)
		{
			return new DesignValue(DesignValueTypes.Length, subType, length, null, tolerance);
		}

		public static DesignValue CreateWidthValue(DesignValueSubTypes subType, double width, double? tolerance)
		{
			return new DesignValue(DesignValueTypes.Width, subType, width, null, tolerance);
		}

		public static DesignValue CreateColorValue(Color color)
		{
			// Colour and text values always carry the NA sub-kind and no tolerance or location.
			return new DesignValue(DesignValueTypes.Color, DesignValueSubTypes.NA, color, null, null);
		}

		public static DesignValue CreateElevationValue(DesignValueSubTypes subType, double elevation, NLLocation designLoc, double? tolerance)
		{
			return new DesignValue(DesignValueTypes.Elevation, subType, elevation, designLoc, tolerance);
		}

		/// <summary>
		/// Same as the sub-kind overload with DesignValueSubTypes.NA.
		/// </summary>
		public static DesignValue CreateDistanceValue(double distance, double? tolerance)
		{
			return CreateDistanceValue(DesignValueSubTypes.NA, distance, tolerance);
		}

		public static DesignValue CreateDistanceValue(DesignValueSubTypes subType, double distance, double? tolerance)
		{
			return new DesignValue(DesignValueTypes.HorizontalDistance, subType, distance, null, tolerance);
		}

		/// <summary>
		/// Create a DesignValue that contains a northing/easting pair.
		/// </summary>
		public static DesignValue CreateNEValue(double northing, double easting, NLLocation designLoc, double? tolerance)
		{
			// Both coordinates go into Value as one object, so AsNorthingEasting returns them
			// together.
			DesignValueNorthingEasting val = new DesignValueNorthingEasting();
			val.Northing = northing;
			val.Easting = easting;

			return new DesignValue(DesignValueTypes.NE, DesignValueSubTypes.NA, val, designLoc, tolerance);
		}

		public static DesignValue CreateTextValue(string text)
		{
			return new DesignValue(DesignValueTypes.Text, DesignValueSubTypes.NA, text, null, null);
		}

		/// <summary>
		/// This shares the Text kind with CreateTextValue; only the UnrecognizedValue sub-kind
		/// tells the two apart.
		/// </summary>
		public static DesignValue CreateUnrecognizedValue(string text)
		{
			return new DesignValue(DesignValueTypes.Text, DesignValueSubTypes.UnrecognizedValue, text, null, null);
		}

		public static DesignValue CreateGradeValue(DesignValueSubTypes subType, double grade, NLLocation designLoc, double? tolerance)
		{
			return new DesignValue(DesignValueTypes.Grade, subType, grade, designLoc, tolerance);
		}
		#endregion
	}
}
