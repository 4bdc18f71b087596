using System;
using System.Reflection;

namespace Brimeto.TELMELIX.Framework.Serialization
{
    /// <summary>
    /// Gives the string attached to an enum value.
    /// </summary>
    public static class StringEnum
    {
        /// <summary>
        /// The StringValue attached to the value, or the value's name when none is attached.
        /// </summary>
        public static string Format(Enum value)
        {
            FieldInfo field = value.GetType().GetField(value.ToString());
            StringValueAttribute attribute = (field == null) ? null : (StringValueAttribute)Attribute.GetCustomAttribute(field, typeof(StringValueAttribute));
            return (attribute != null) ? attribute.Value : value.ToString();
        }
    }
}
