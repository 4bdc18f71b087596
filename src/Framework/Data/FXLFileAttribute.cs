/*
 * Marks a string attribute as a file attribute, with an empty default and its own equality test.
 */
using System;

namespace Brimeto.TELMELIX.Framework.Data
{
	public class FXLFileAttribute : FXLStringAttribute
	{
		public FXLFileAttribute()
		{
			m_sDefault = "";
		}

		public override bool Equals(FXLAttribute rhs)
		{
			bool bSame = false;

			// Type is checked before the cast, so another attribute kind returns false instead of
			// failing the cast.
			if (Type() != rhs.Type())
				return false;

			FXLFileAttribute rhsAttr = (FXLFileAttribute)rhs;

			bSame = (m_sName == rhsAttr.m_sName);
			if (!bSame)
				return false;

			if (m_eKeyinProperties != rhsAttr.m_eKeyinProperties)
				return false;

			if (m_nMaxLength != rhsAttr.m_nMaxLength)
				return false;

			return true;
		}

		public override AttributeType Type()
		{
			return AttributeType.File;
		}
	}
}
