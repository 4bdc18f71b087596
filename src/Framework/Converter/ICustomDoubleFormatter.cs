using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Converter
{
		//! Formats Double Values that are converted from Meters to User Defined Units.
	public interface ICustomDoubleFormatter: IFormatter
	{
        #region Interface Methods
        //! Converts a numeric value to a string value.
        NLSmartString ToCustomString(double from, bool forEdit,
                                    bool appendUnits, object FormatterUnits);

        /// <summary>
        /// Same as the overload above, but precision sets the rounding.
        /// </summary>
        NLSmartString ToCustomString(double from, bool forEdit,
                                    bool appendUnits, int precision,
                                    object FormatterUnits);


        /// <summary>
        /// Parses text in the given units back into a value.
        /// </summary>
        double FromCustomString(string from, object FormatterUnits);
        #endregion
	};                                                          
}
