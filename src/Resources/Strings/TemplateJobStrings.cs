using Brimeto.TELMELIX.Framework.Serialization;

namespace Brimeto.TELMELIX.Resources.Strings
{
    /// <summary>
    /// Default texts of the template jobs; StringEnum.Format gives the text attached to a value.
    /// </summary>
    public enum TemplateJobStrings
    {
        [StringValue("Line")]
        LineAddrDescDefaultString,
    }
}
