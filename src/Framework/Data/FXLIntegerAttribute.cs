/*
 * Holds an integer attribute's limits, default and user-entered value, using int.MinValue to mark
 * each as unset, so int.MinValue itself cannot be stored as a real value. SetUserValue and
 * DeleteUserValue also maintain FXLAttribute's change and availability flags.
 */
using System;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Data
{
	public class FXLIntegerAttribute : FXLAttribute
	{
		public int m_nMinValue;
		public int m_nMaxValue;
		public int m_nDefaultValue;

		protected int m_nUserValue;

		public FXLIntegerAttribute()
		{
			m_nMinValue = int.MinValue;
			m_nMaxValue = int.MinValue;
			m_nDefaultValue = int.MinValue;
			m_nUserValue = int.MinValue;
		}

		public override bool Equals(FXLAttribute rhs)
		{
			bool bSame = base.Equals(rhs);
			if (bSame == false)
				return false;

			FXLIntegerAttribute rhsAttr = (FXLIntegerAttribute)rhs;

			bSame = (this.m_nDefaultValue == rhsAttr.m_nDefaultValue);
			bSame = bSame && (this.m_nMinValue == rhsAttr.m_nMinValue);
			bSame = bSame && (this.m_nMaxValue == rhsAttr.m_nMaxValue);

			return bSame;
		}

		public override AttributeType Type()
		{
			return AttributeType.Integer;
		}

		public int GetUserValue()
		{
			return m_nUserValue;
		}

		/// <summary>
		/// Setting the same value twice leaves the change flag alone but still marks a user value
		/// as available.
		/// </summary>
		public void SetUserValue(int nVal)
		{
			if (m_nUserValue != nVal)
			{
				m_bValueChanged = true;
				m_nUserValue = nVal;
			}
			m_bUserSetValueAvailable = true;
		}

		public override void DeleteUserValue()
		{
			m_nUserValue = int.MinValue;
			base.DeleteUserValue();
		}

		public override bool IsUserValueEmpty()
		{
			if (base.IsUserValueEmpty())
				return true;

			bool bEmpty = (m_nUserValue == int.MinValue);

			// A Required attribute with no value returns true, and an optional one with no value
			// returns false.
			if (m_eKeyinProperties == KeyinProperties.Required && bEmpty == true)
				bEmpty = true;
			else
				bEmpty = false;

			return bEmpty;
		}

		public bool IsDefaultValueEmpty()
		{
			bool bEmpty = (m_nDefaultValue == int.MinValue);

			return bEmpty;
		}

		public bool HasValuelimit()
		{
			bool bRet = true;

			// A limit exists only when both bounds are set, so min 0 with max unset gives false.
			if (m_nMinValue == int.MinValue ||
				m_nMaxValue == int.MinValue)
				bRet = false;

			return bRet;
		}
	};
}
