/*
 * An exception for formatting or parsing failures whose message is an NLSmartString, and the
 * one-argument constructor chains to the two-argument one with no inner exception.
 */
using System;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Converter
{
    [Serializable]
    public partial class FormatParseException : NLSmartStringException
    {
        public FormatParseException(NLSmartString message)
            : this(message, null )
        {

        }

        public FormatParseException(NLSmartString message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
