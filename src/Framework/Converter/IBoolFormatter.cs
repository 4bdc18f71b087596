/*
 * Bool formatter types, numbered from 0x7000 apart from the other formatter ranges, and a
 * formatter converting bools to and from strings.
 */
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Converter
{
    public enum BoolFormatTypes : uint
    {
        //! Bool Simple.
        BFT_SIMPLE = 0x7000,

		//! Bool Last.
        BFT_LAST
    }

    public interface IBoolFormatter : IFormatter
    {
        #region Interface Methods
        NLSmartString ToString(bool from);

        bool FromString(string from);
        #endregion
    }
}
