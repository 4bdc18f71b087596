/*
 * Tags a file attribute as a photo, reusing its fields and equality rules.
 */
using System;

namespace Brimeto.TELMELIX.Framework.Data
{
	public class FXLPhotoAttribute : FXLFileAttribute
	{
		public FXLPhotoAttribute()
		{
		}

		public override bool Equals(FXLAttribute rhs)
		{
			bool bSame = false;

			// Comparing against a plain file attribute returns false here because the type tags
			// differ.
			if (Type() != rhs.Type())
				return false;

			FXLPhotoAttribute rhsAttr = (FXLPhotoAttribute)rhs;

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
			return AttributeType.Photo;
		}
	}
}
