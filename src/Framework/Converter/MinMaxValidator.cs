/*
 * Checks a comparable value against a range whose bounds are both inclusive, and on failure
 * returns a localized message naming both bounds. The text for each bound comes from the string
 * given to the constructor if there is one, otherwise from ToStringFunc if it is set, otherwise
 * from the bound's own ToString.
 */
using Brimeto.Notelib;
using Brimeto.TELMELIX.Resources;
using System;

namespace Brimeto.TELMELIX.Framework.Converter
{
    public class MinMaxValidator<T> : IValidator<T> where T : IComparable
    {
        /// <summary>
        /// Formats a bound for the error message, but only for a bound that has no explicit string.
        /// </summary>
        public ToStringDelegate<T> ToStringFunc { get; set; }

        public MinMaxValidator(T minValue, T maxValue) : this(minValue, maxValue, null, null) { }

        public MinMaxValidator(T minValue, T maxValue, NLSmartString minValueStr, NLSmartString maxValueStr)
        {
            m_minValue = minValue;
            m_maxValue = maxValue;
            m_minValueStr = minValueStr;
            m_maxValueStr = maxValueStr;
        }

        public bool IsValid(T value, out NLSmartString errorMsg)
        {
            bool retVal;
            // On success errorMsg stays null, so callers can use it only after a false result.
            errorMsg = null;

            // With min 1 and max 10, the values 1 and 10 pass, while 0 and 11 fail.
            if ((value.CompareTo(m_minValue) >= 0) && (value.CompareTo(m_maxValue) <= 0))
            {
                retVal = true;
            }
            else
            {
                NLSmartString minValueStr = m_minValueStr;
                if (minValueStr == null)
                {
                    if (ToStringFunc != null)
                        minValueStr = ToStringFunc(m_minValue);
                    else
                        minValueStr = NLSmartString.FromFixedText(m_minValue.ToString());
                }

                NLSmartString maxValueStr = m_maxValueStr;
                if (maxValueStr == null)
                {
                    if (ToStringFunc != null)
                        maxValueStr = ToStringFunc(m_maxValue);
                    else
                        maxValueStr = NLSmartString.FromFixedText(m_maxValue.ToString());
                }

                errorMsg = SCS900Strings.Err_ValueOutsideMinMaxRangeFormat(minValueStr, maxValueStr);
                retVal = false;
            }

            return retVal;
        }

        private readonly T m_minValue;
        private readonly T m_maxValue;
        private readonly NLSmartString m_minValueStr;
        private readonly NLSmartString m_maxValueStr;
    }
}
