/*
 * Checks a comparable value against a lower bound and on failure returns a localized message. The
 * bound is inclusive by default and strict when bIncludeMinValue is false. The bound's text is
 * resolved in order: explicit string, then ToStringFunc, then ToString. IsValid is virtual, so
 * subclasses can replace the check.
 */
using Brimeto.Notelib;
using Brimeto.TELMELIX.Resources;
using System;

namespace Brimeto.TELMELIX.Framework.Converter
{
    public class MinValidator<T> : IValidator<T> where T : IComparable
    {
        public ToStringDelegate<T> ToStringFunc { get; set; }

        /// <summary>
        /// The single-argument form treats the bound as inclusive.
        /// </summary>
        public MinValidator(T minValue) : this(minValue, true, null) { }

        public MinValidator(T minValue, bool bIncludeMinValue) : this(minValue, bIncludeMinValue, null) { }

        public MinValidator(T minValue, bool bIncludeMinValue, NLSmartString minValueStr)
        {
            m_minValue = minValue;
            m_minValueStr = minValueStr;
            m_bIncludeMinValue = bIncludeMinValue;
        }

        public virtual bool IsValid(T value, out NLSmartString errorMsg)
        {
            errorMsg = null;
            // With min 5, inclusive mode accepts 5, but strict mode rejects 5 and accepts 6.
            bool retVal = m_bIncludeMinValue ? (value.CompareTo(m_minValue) >= 0) : (value.CompareTo(m_minValue) > 0);
            if (!retVal)
            {
                NLSmartString minValueStr = m_minValueStr;
                if (minValueStr == null)
                {
                    if (ToStringFunc != null)
                        minValueStr = ToStringFunc(m_minValue);
                    else
                        minValueStr = NLSmartString.FromFixedText(m_minValue.ToString());
                }

                // The message wording follows the mode, so strict bounds read as "must be more
                // than".
                if (m_bIncludeMinValue)
                    errorMsg = SCS900Strings.Err_ValueOutsideMinRangeFormat(minValueStr);
                else
                    errorMsg = SCS900Strings.Err_ValueMustMoreThanMinRangeFormat(minValueStr);
                retVal = false;
            }

            return retVal;
        }

        private readonly T m_minValue;
        private readonly NLSmartString m_minValueStr;
        private readonly bool m_bIncludeMinValue;
    }
}
