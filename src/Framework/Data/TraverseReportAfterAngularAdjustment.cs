/*
 * Stores figures labelled Mid: angular, easting, northing, vertical and horizontal misclosure,
 * plus horizontal and vertical precision. Each one sits behind a property that reads and writes
 * its private double directly. The class computes nothing, so whoever fills it must supply every
 * value, and any value left unset reads as 0.0.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
	public class TraverseReportAfterAngularAdjustment
	{
		private double m_angularMisclosureMid;
		private double m_eastingMisclosureMid;
		private double m_northingMisclosureMid;
		private double m_verticalMisclosureMid;
		/// <summary>
		/// Horizontal misclosure and both precisions are stored on their own. Setting the easting,
		/// northing or vertical parts does not update them, so callers must keep them consistent.
		/// </summary>
		private double m_horizontalMisclosureMid;
		private double m_horizontalPrecisionMid;
		private double m_verticalPrecisionMid;
		public double AngularMisclosureMid
		{
			get
			{
				return m_angularMisclosureMid;
			}
			set
			{
				m_angularMisclosureMid = value;
			}
		}
		public double EastingMisclosureMid
		{
			get
			{
				return m_eastingMisclosureMid;
			}
			set
			{
				m_eastingMisclosureMid = value;
			}
		}
		public double NorthingMisclosureMid
		{
			get
			{
				return m_northingMisclosureMid;
			}
			set
			{
				m_northingMisclosureMid = value;
			}
		}
		public double VerticalMisclosureMid
		{
			get
			{
				return m_verticalMisclosureMid;
			}
			set
			{
				m_verticalMisclosureMid = value;
			}
		}
		public double HorizontalMisclosureMid
		{
			get
			{
				return m_horizontalMisclosureMid;
			}
			set
			{
				m_horizontalMisclosureMid = value;
			}
		}
		public double HorizontalPrecisionMid
		{
			get
			{
				return m_horizontalPrecisionMid;
			}
			set
			{
				m_horizontalPrecisionMid = value;
			}
		}
		public double VerticalPrecisionMid
		{
			get
			{
				return m_verticalPrecisionMid;
			}
			set
			{
				m_verticalPrecisionMid = value;
			}
		}
	}
}
