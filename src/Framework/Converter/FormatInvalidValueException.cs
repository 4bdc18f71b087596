using System;

namespace Brimeto.TELMELIX.Framework.Converter
{
    /// <summary>
    /// Thrown by a formatter when a text cannot be parsed as a value of its kind.
    /// </summary>
    [Serializable]
    public class FormatInvalidValueException : Exception
    {
    }
}
