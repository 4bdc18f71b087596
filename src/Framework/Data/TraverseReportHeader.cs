/*
 * Describes one traverse adjustment for a report heading. It records when the adjustment was made,
 * which adjust type and angular and vertical distribution methods were used, and the ordered
 * station names. It also records the start and end points with their backsight and foresight
 * points and azimuths. All properties are plain get/set over private fields, with no checks
 * linking them, such as whether the start or end point appears in Stations.
 */
using System;
using System.Collections.Generic;

namespace Brimeto.TELMELIX.Framework.Data
{
	public class TraverseReportHeader
	{
		#region Declarations

		/// <summary>
		/// If this is never assigned, it reads as DateTime.MinValue, so a report built from a fresh
		/// header shows that value rather than a real date.
		/// </summary>
		private DateTime m_adjustmentDate;
		private TraverseAdjustType  m_adjustmentType;
        private TraverseErrorDistributionMethod m_angularDistributionMethod;
        private TraverseErrorDistributionMethod m_verticalDistributionMethod;
        /// <summary>
        /// The list is neither created nor copied here. It is null until assigned, and the setter
        /// keeps the caller's reference, so later edits to that list show through Stations.
        /// </summary>
        private List<string> m_stations;
		private string m_startingPointId;
        /// <summary>
        /// These field names drop the Id suffix carried by the matching BacksightPointId,
        /// EndPointId and ForesightPointId properties; they hold the same strings.
        /// </summary>
        private string m_backsightPoint;
        /// <summary>
        /// Both azimuths are stored exactly as passed, with no unit conversion or range wrapping,
        /// and read 0.0 until set.
        /// </summary>
        private double m_backsightAzimuth;
        private string m_endPoint;
        private string m_foresightPoint;
        private double m_foresightAzimuth;

		#endregion Declarations

		#region Public Properties

		public DateTime AdjustmentDate
		{
			get
			{
				return m_adjustmentDate;
			}

			set
			{
				m_adjustmentDate = value;
			}
		}		
		
		public TraverseAdjustType AdjustmentType
		{
			get
			{
				return m_adjustmentType;
			}

			set
			{
				m_adjustmentType = value;
			}
		}		
		
		public TraverseErrorDistributionMethod AngularDistribution
		{
			get
			{
				return m_angularDistributionMethod;
			}

			set
			{
				m_angularDistributionMethod = value;
			}
		}		

		public TraverseErrorDistributionMethod VerticalDistribution
		{
			get
			{
				return m_verticalDistributionMethod;
			}

			set
			{
				m_verticalDistributionMethod = value;
			}
		}		
		
		public List<string> Stations
		{
			get
			{
				return m_stations;
			}

			set
			{
				m_stations = value;
			}
		}

		public string StartingPointId
		{
			get
			{
				return m_startingPointId;
			}

			set
			{
				m_startingPointId = value;
			}
		}
        public string BacksightPointId
        {
            get
            {
                return m_backsightPoint;
            }

            set
            {
                m_backsightPoint = value;
            }
        }

        public double BacksightAzimuth
        {
            get
            {
                return m_backsightAzimuth;
            }

            set
            {
                m_backsightAzimuth = value;
            }
        }

        public string EndPointId
        {
            get
            {
                return m_endPoint;
            }

            set
            {
                m_endPoint = value;
            }
        }
        public string ForesightPointId
        {
            get
            {
                return m_foresightPoint;
            }

            set
            {
                m_foresightPoint = value;
            }
        }

        public double ForesightAzimuth
        {
            get
            {
                return m_foresightAzimuth;
            }

            set
            {
                m_foresightAzimuth = value;
            }
        }
		#endregion Public Properties
	}
}
