/*
 * Records misclosure figures taken before adjustment: angular, easting, northing, vertical and
 * horizontal, plus the traverse length and the horizontal and vertical precision. Every property
 * wraps its private double directly with no derived values. A caller must fill each one, and any
 * left unset reads as 0.0.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
	public class TraverseReportBeforeAdjustment
	{
		private double m_angularMisclosureBefore;
		private double m_eastingMisclosureBefore;
		private double m_northingMisclosureBefore;
		private double m_verticalMisclosureBefore;
		/// <summary>
		/// Horizontal misclosure is not derived from the easting and northing fields; it holds
		/// whatever the caller assigns.
		/// </summary>
		private double m_horizontalMisclosureBefore;
		/// <summary>
		/// Traverse length is stored as given. Nothing here derives precision from it and the
		/// misclosure, so both precision values must be supplied separately.
		/// </summary>
		private double m_traverseLength;
		private double m_horizontalPrecisionBefore;
		private double m_verticalPrecisionBefore;
		public double AngularMisclosureBefore
		{
			get
			{
				return m_angularMisclosureBefore;
			}
			set
			{
				m_angularMisclosureBefore = value;
			}
		}
		public double EastingMisclosureBefore
		{
			get
			{
				return m_eastingMisclosureBefore;
			}
			set
			{
				m_eastingMisclosureBefore = value;
			}
		}
		public double NorthingMisclosureBefore
		{
			get
			{
				return m_northingMisclosureBefore;
			}
			set
			{
				m_northingMisclosureBefore = value;
			}
		}
		public double VerticalMisclosureBefore
		{
			get
			{
				return m_verticalMisclosureBefore;
			}
			set
			{
				m_verticalMisclosureBefore = value;
			}
		}
		public double HorizontalMisclosureBefore
		{
			get
			{
				return m_horizontalMisclosureBefore;
			}
			set
			{
				m_horizontalMisclosureBefore = value;
			}
		}
		public double TraverseLength
		{
			get
			{
				return m_traverseLength;
			}
			set
			{
				m_traverseLength = value;
			}
		}
		public double HorizontalPrecisionBefore
		{
			get
			{
				return m_horizontalPrecisionBefore;
			}
			set
			{
				m_horizontalPrecisionBefore = value;
			}
		}
		public double VerticalPrecisionBefore
		{
			get
			{
				return m_verticalPrecisionBefore;
			}
			set
			{
				m_verticalPrecisionBefore = value;
			}
		}
	}
}
