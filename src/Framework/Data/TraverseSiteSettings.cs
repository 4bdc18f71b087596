/*
 * Holds site-wide traverse settings: a scale factor, azimuth format, grid-coordinate choice, angle
 * units and survey units. The constructor sets scale factor 1.0, decimal degrees for both azimuth
 * format and angle units, grid coordinates and meters. A new instance therefore never exposes enum
 * zero values or a 0.0 scale factor.
 */
using Brimeto.Notelib.Units;

namespace Brimeto.TELMELIX.Framework.Data
{
	public class TraverseSiteSettings
	{
		#region Declarations

        private double m_scaleFactor;
        /// <summary>
        /// Azimuth format and angle units are separate settings even though both default to
        /// DecimalDegrees, so changing one leaves the other as it is.
        /// </summary>
        private AzimuthFormats m_azimuthFormats;
        private GridCoordinate m_gridCoordinate;
        private AngleUnits m_angleUnits;
		private SurveyUnits m_surveyUnits;

		#endregion Declarations

		#region Public Properties
		/// <summary>
		/// Any double is accepted here, including zero or negative values; only the constructor
		/// supplies the 1.0 default.
		/// </summary>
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

        public AngleUnits AngleUnits
        {
            get
            {
                return m_angleUnits;
            }

            set
            {
                m_angleUnits = value;
            }
        }

		public SurveyUnits SurveyUnits
		{
			get
			{
				return m_surveyUnits;
			}

			set
			{
				m_surveyUnits = value;
			}
		}

		#endregion Public Properties

        #region Constructor / Destructor

        /// <summary>
        /// Defaults go through the property setters, which only store the value, so the effect
        /// equals assigning the fields.
        /// </summary>
        public TraverseSiteSettings() 
        {
            ScaleFactor = 1.0;
            AzimuthFormats = AzimuthFormats.DecimalDegrees;
            GridCoordinate = GridCoordinate.Grid;
            AngleUnits = AngleUnits.DecimalDegrees;
            SurveyUnits = SurveyUnits.Meters;
        }

        #endregion Constructor / Destructor

    }
}
