/*
 * Stores final easting, northing and vertical misclosure as three plain double properties. No
 * horizontal misclosure or precision is kept here, and unset values read as 0.0.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
	public class TraverseReportAfterDistanceAdjustment
	{
		private double m_eastingMisclosureFinal;
		private double m_northingMisclosureFinal;
		private double m_verticalMisclosureFinal;
		public double EastingMisclosureFinal
		{
			get
			{
				return m_eastingMisclosureFinal;
			}
			set
			{
				m_eastingMisclosureFinal = value;
			}
		}
		public double NorthingMisclosureFinal
		{
			get
			{
				return m_northingMisclosureFinal;
			}
			set
			{
				m_northingMisclosureFinal = value;
			}
		}
		public double VerticalMisclosureFinal
		{
			get
			{
				return m_verticalMisclosureFinal;
			}
			set
			{
				m_verticalMisclosureFinal = value;
			}
		}
	}
}
