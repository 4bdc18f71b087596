// Stand-in for the outside Brimeto.Notelib library: only the members that src/ calls.
using System;
using System.Globalization;

namespace Brimeto.Notelib
{
    /// <summary>
    /// Something that can present itself as a display string.
    /// </summary>
    public interface INLFormattableSmartString
    {
        NLSmartString ToSmartString();
    }

    /// <summary>
    /// A display text. Two smart strings are equal when their texts are equal.
    /// </summary>
    [Serializable]
    public abstract class NLSmartString : INLFormattableSmartString, IEquatable<NLSmartString>
    {
        private static readonly NLSmartString s_empty = new NLFixedTextSmartString(string.Empty);

        /// <summary>The empty text.</summary>
        public static NLSmartString Empty
        {
            get { return s_empty; }
        }

        /// <summary>The text in the current UI language.</summary>
        public abstract override string ToString();

        /// <summary>The text in US English (the text used for names and logs).</summary>
        public virtual string ToUSEnglish()
        {
            return ToString();
        }

        public NLSmartString ToSmartString()
        {
            return this;
        }

        public bool IsEmpty()
        {
            return ToString().Length == 0;
        }

        public static bool IsNullOrEmpty(NLSmartString value)
        {
            return ReferenceEquals(value, null) || value.IsEmpty();
        }

        /// <summary>A fixed (not translated) text.</summary>
        public static NLFixedTextSmartString FromFixedText(string text)
        {
            return new NLFixedTextSmartString(text);
        }

        /// <summary>A fixed text made with <see cref="string.Format(IFormatProvider, string, object[])"/>
        /// from a format such as "{0} ({1})" and its arguments (smart strings give their text).</summary>
        public static NLFixedTextSmartString FromFixedText(string format, params object[] args)
        {
            return new NLFixedTextSmartString(format, args);
        }

        public static NLSmartString From(int value)
        {
            return new NLFixedTextSmartString(value.ToString(CultureInfo.CurrentCulture));
        }

        public static NLSmartString From(double value)
        {
            return new NLFixedTextSmartString(value.ToString(CultureInfo.CurrentCulture));
        }

        /// <summary>The value formatted with a numeric format string ("" is the general format).</summary>
        public static NLSmartString From(double value, string format)
        {
            return new NLFixedTextSmartString(value.ToString(format, CultureInfo.CurrentCulture));
        }

        public bool Equals(NLSmartString other)
        {
            return !ReferenceEquals(other, null) && string.Equals(ToString(), other.ToString(), StringComparison.Ordinal);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as NLSmartString);
        }

        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }

        public static bool operator ==(NLSmartString a, NLSmartString b)
        {
            if (ReferenceEquals(a, b))
                return true;
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
                return false;
            return a.Equals(b);
        }

        public static bool operator !=(NLSmartString a, NLSmartString b)
        {
            return !(a == b);
        }
    }

    /// <summary>
    /// A text that is shown as it is, in every language.
    /// </summary>
    [Serializable]
    public class NLFixedTextSmartString : NLSmartString
    {
        private readonly string m_text;
        private readonly object[] m_args;

        public NLFixedTextSmartString(string text)
        {
            m_text = text ?? string.Empty;
        }

        /// <summary>A text made from a format such as "{0} ({1})" and its arguments; smart string
        /// arguments are put in the same language as the whole text.</summary>
        public NLFixedTextSmartString(string format, params object[] args)
            : this(format)
        {
            m_args = args ?? new object[0];
        }

        public static NLSmartString ConvertFixedText(string text)
        {
            return new NLFixedTextSmartString(text);
        }

        public override string ToString()
        {
            return m_args == null ? m_text : Format(false);
        }

        public override string ToUSEnglish()
        {
            return m_args == null ? m_text : Format(true);
        }

        private string Format(bool usEnglish)
        {
            object[] args = new object[m_args.Length];
            for (int i = 0; i < args.Length; i++)
            {
                NLSmartString smart = m_args[i] as NLSmartString;
                if (ReferenceEquals(smart, null) && m_args[i] is INLFormattableSmartString)
                    smart = ((INLFormattableSmartString)m_args[i]).ToSmartString();
                args[i] = ReferenceEquals(smart, null) ? m_args[i] : (usEnglish ? smart.ToUSEnglish() : smart.ToString());
            }
            return string.Format(usEnglish ? CultureInfo.InvariantCulture : CultureInfo.CurrentCulture, m_text, args);
        }
    }

    /// <summary>
    /// Texts looked up by name in the application's resources.
    /// </summary>
    public static class NLResourceSmartString
    {
        /// <summary>Where the texts are looked up.</summary>
        public static System.Resources.ResourceManager ResourceManager { get; set; }
    }

    /// <summary>
    /// An exception whose message is a display text.
    /// </summary>
    public class NLSmartStringException : Exception
    {
        private readonly NLSmartString m_smartMessage;

        public NLSmartStringException(NLSmartString message, Exception innerException)
            : base((message ?? NLSmartString.Empty).ToUSEnglish(), innerException)
        {
            m_smartMessage = message ?? NLSmartString.Empty;
        }

        /// <summary>The message as display text.</summary>
        public NLSmartString SmartMessage
        {
            get { return m_smartMessage; }
        }
    }
}
