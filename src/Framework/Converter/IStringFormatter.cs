using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Converter
{
    /// <summary>
    /// String Formatter Format Types
    /// </summary>
    public enum StringFormatTypes : uint
    {
        /// <summary>
        /// String First.
        /// </summary>
        SFT_FIRST = 0x3000,

        /// <summary>
        /// String Roadname.
        /// </summary>
        SFT_ROAD_NAME,        

        /// <summary>
        /// String Last.
        /// </summary>
        SFT_LAST
    };

    /// <summary>
    /// Text formatter selected by StringFormatTypes.
    /// </summary>
    public interface IStringFormatter : IFormatter
    {
        #region Methods

        /// <summary>
        /// To String.
        /// </summary>
        NLSmartString ToString(NLSmartString from);

        /// <summary>
        /// From String.
        /// </summary>
        string FromString(string from);

        #endregion
    }
}
