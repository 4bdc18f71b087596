using Brimeto.TELMELIX.Framework.Serialization;

namespace Brimeto.TELMELIX.Resources.Strings
{
    /// <summary>
    /// Default texts of the workflows; StringEnum.Format gives the text attached to a value.
    /// </summary>
    public enum WorkflowStrings
    {
        [StringValue("1")]
        LASTPOINTNAMEDEFAULTVALUE,
    }
}
