/*
 * Style guide column data types, None through Time numbered 0 to 16. A new type goes before
 * LastType, and LastType's value must rise with it.
 */
using System.Xml.Serialization;


namespace Brimeto.TELMELIX.Framework.Data
{
	public enum StyleGuideDataTypes
	{
		None = 0,
		PointName = 1,
		PointCode = 2,
		PointType = 3,
		Northing = 4,
		Easting = 5,
		Elevation = 6,
		HA = 7,
		VA = 8,
		SD = 9,
		TargetHeight = 10,
		Latitude = 11,
		Longitude = 12,
		WGSHt = 13,
		PDOP = 14,
		Date = 15,
		Time = 16,

		LastType = 17 // Keep as the type count
	};

}
