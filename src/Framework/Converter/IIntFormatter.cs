using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Converter
{
    /// <summary>
    /// Int Format Types
    /// </summary>
    public enum IntFormatTypes : uint {
        /// <summary>
        /// Int Simple.
        /// </summary>
        IFT_SIMPLE = 0x1000,

        ///<summary>
        /// Int Last.
        /// </summary>
        IFT_LAST
    };

    /// <summary>
    /// Int Formatter Interface
    /// </summary>
    public interface IIntFormatter : IFormatter
    {
        #region Methods

        /// <summary>
        /// To String.
        /// </summary>
        NLSmartString ToString(int from);

        /// <summary>
        /// From String.
        /// </summary>
        int FromString(string from);

        #endregion
    }
}
