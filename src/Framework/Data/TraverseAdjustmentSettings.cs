/*
 * Carries the chosen traverse adjustment type and the error distribution methods for angular and
 * vertical misclosure, as plain get/set properties over private fields. Nothing validates them,
 * and a new instance holds each enum's zero value until set.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
	public class TraverseAdjustmentSettings
	{
		#region Declarations

		private TraverseAdjustType m_adjustmentType;
		/// <summary>
		/// Angular and vertical distribution share one enum type but are set independently, so each
		/// may use a different method.
		/// </summary>
		private TraverseErrorDistributionMethod m_angularDistribution;
		private TraverseErrorDistributionMethod m_verticalDistribution;

		#endregion Declarations

		#region Public Properties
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
				return m_angularDistribution;
			}

			set
			{
				m_angularDistribution = value;
			}
		}

		public TraverseErrorDistributionMethod VerticalDistribution
		{
			get
			{
				return m_verticalDistribution;
			}

			set
			{
				m_verticalDistribution = value;
			}
		}
	
		#endregion Public Properties
    }
}
