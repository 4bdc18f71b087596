/*
 * Bundles a file name with a TraverseAdjustmentSettings reference, a scale factor, an azimuth
 * format and a grid-coordinate choice. Unlike TraverseSiteSettings it declares no constructor. A
 * new instance has a null file name and settings object, a scale factor of 0.0 and enum zero
 * values until set.
 */
using Brimeto.Notelib.Units;

namespace Brimeto.TELMELIX.Framework.Data
{
	public class VclTraverseDCSetting
	{
		#region Declarations

		private string m_dcFileName;
		private TraverseAdjustmentSettings m_settings;
        private double m_scaleFactor;
        private AzimuthFormats m_azimuthFormats;
        private GridCoordinate m_gridCoordinate;

		#endregion Declarations

		#region Public Properties
		
		public string DcFileName
		{
			get
			{
				return m_dcFileName;
			}

			set
			{
				m_dcFileName = value;
			}
		}

		/// <summary>
		/// Stores the given settings object by reference, so changes made through that object
		/// elsewhere also show here.
		/// </summary>
		public TraverseAdjustmentSettings Settings
		{
			get
			{
				return m_settings;
			}

			set
			{
				m_settings = value;
			}
		}

		public double ScaleFactor
		{
			get
			{
				return m_scaleFactor;
			}

			set
			{
				m_scaleFactor = value;
			}
		}

        public AzimuthFormats AzimuthFormats
        {
            get
            {
                return m_azimuthFormats;
            }

            set
            {
                m_azimuthFormats = value;
            }
        }

        public GridCoordinate GridCoordinate
        {
            get
            {
                return m_gridCoordinate;
            }

            set
            {
                m_gridCoordinate = value;
            }
        }
		#endregion Public Properties
    }
}
