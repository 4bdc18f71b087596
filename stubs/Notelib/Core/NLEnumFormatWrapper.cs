// Stand-in for the outside Brimeto.Notelib library: only the members that src/ calls.
using System.Collections.Generic;

namespace Brimeto.Notelib
{
    /// <summary>
    /// Wraps a value for a pick list: the list shows <see cref="GetName"/> of the value.
    /// </summary>
    public abstract class NLEnumFormatWrapper<T> : INLFormattableSmartString
    {
        private readonly T m_value;

        protected NLEnumFormatWrapper()
        {
        }

        protected NLEnumFormatWrapper(T value)
        {
            m_value = value;
        }

        /// <summary>The display text of a value; by default the value's own text.</summary>
        protected virtual NLSmartString GetName(T value)
        {
            return NLSmartString.FromFixedText(value == null ? string.Empty : value.ToString());
        }

        public NLSmartString ToSmartString()
        {
            return GetName(m_value) ?? NLSmartString.Empty;
        }

        public override string ToString()
        {
            return ToSmartString().ToString();
        }

        public override bool Equals(object obj)
        {
            NLEnumFormatWrapper<T> other = obj as NLEnumFormatWrapper<T>;
            return other != null && EqualityComparer<T>.Default.Equals(m_value, other.m_value);
        }

        public override int GetHashCode()
        {
            return m_value == null ? 0 : m_value.GetHashCode();
        }
    }
}
