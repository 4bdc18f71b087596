using System;

namespace Brimeto.TELMELIX.Framework.Serialization
{
    /// <summary>
    /// The string attached to an enum value, read by StringEnum.Format.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class StringValueAttribute : Attribute
    {
        public StringValueAttribute(string value)
        {
            Value = value;
        }

        public string Value { get; private set; }
    }
}
