/*
 * Holds a floating-point attribute's limits, default, precision and the value a user enters, using
 * NLConstants.MISSING_VALUE to mark any of them as unset. The user value methods also keep
 * FXLAttribute's change and availability flags up to date.
 */
using System;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Data
{
	public class FXLDoubleAttribute : FXLAttribute
	{
		public double m_dMinValue;
		public double m_dMaxValue;
		public double m_dDefaultValue;
		public int m_nPrecision;
		public int m_nDefaultPrecision;

		protected double m_dUserValue;

		/// <summary>
		/// Every value starts unset, and both precisions start at -1.
		/// </summary>
		public FXLDoubleAttribute()
		{
			m_dMinValue = NLConstants.MISSING_VALUE;
			m_dMaxValue = NLConstants.MISSING_VALUE;
			m_dDefaultValue = NLConstants.MISSING_VALUE;
			m_dUserValue = NLConstants.MISSING_VALUE;
			m_nPrecision = -1;
			m_nDefaultPrecision = -1;
		}

		public override bool Equals(FXLAttribute rhs)
		{
			bool bSame = base.Equals(rhs);

			if( bSame == false )
				return false;

			// The cast comes after base.Equals, and neither the default precision nor the user
			// value is compared.
			FXLDoubleAttribute rhsAttr = (FXLDoubleAttribute)rhs;

			bSame = (this.m_dDefaultValue == rhsAttr.m_dDefaultValue);
			bSame = bSame && (this.m_dMinValue == rhsAttr.m_dMinValue);
			bSame = bSame && (this.m_dMaxValue == rhsAttr.m_dMaxValue);
			bSame = bSame && (this.m_nPrecision == rhsAttr.m_nPrecision);

			return bSame;
		}

		public override AttributeType Type()
		{
			return AttributeType.Double;
		}

		public double GetUserValue()
		{
			return m_dUserValue;
		}

		public void SetUserValue(double dVal)
		{
			// The change flag is raised only when the value differs, but the value counts as
			// user-set even when the same value is set again.
			if (m_dUserValue != dVal)
			{
				m_bValueChanged = true;
				m_dUserValue = dVal;
			}
			m_bUserSetValueAvailable = true;
		}

		public override void DeleteUserValue()
		{
			m_dUserValue = NLConstants.MISSING_VALUE;
			base.DeleteUserValue();
		}

		public override bool IsUserValueEmpty()
		{
			if (base.IsUserValueEmpty())
				return true;

			bool bEmpty = NLConstants.IsMissingValue(m_dUserValue);

			// A missing value counts as empty only when the attribute is Required; otherwise it is
			// reported as not empty.
			if (m_eKeyinProperties == KeyinProperties.Required && bEmpty)
				bEmpty = true;
			else
				bEmpty = false;

			return bEmpty;
		}

		public bool IsDefaultValueEmpty()
		{
			bool bEmpty = NLConstants.IsMissingValue(m_dDefaultValue);
			return bEmpty;
		}

		public bool HasValuelimit()
		{
			bool bRet = true;

			if (NLConstants.IsMissingValue(m_dMinValue) ||
				NLConstants.IsMissingValue(m_dMaxValue))
				bRet = false;

			return bRet;
		}
	}
}
