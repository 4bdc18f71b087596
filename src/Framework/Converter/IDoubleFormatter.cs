using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Converter
{
    /// <summary>
    /// Double Format Types
    /// </summary>
    public enum DoubleFormatTypes : uint
    {
        /// <summary>
        /// Double Simple.
        /// </summary>
        DFT_SIMPLE = 0x2000,

        /// <summary>
        /// Double Horizontal Distance
        /// </summary>
        DFT_HORIZONTAL_DISTANCE,

        /// <summary>
        /// Double Or Int Horizontal Distance
        /// </summary>
        DFT_DOUBLE_OR_INT_HORIZONTAL_DISTANCE,

        /// <summary>
        /// Double Vertical Distance
        /// </summary>
        DFT_VERTICAL_DISTANCE,

        /// <summary>
        /// Double Slope Distance
        /// </summary>
        DFT_SLOPE_DISTANCE,

        /// <summary>
        /// Double Horiozontal Angle
        /// </summary>
        DFT_HA,

        /// <summary>
        /// Double Vertical Angle
        /// </summary>
        DFT_VA,

        /// <summary>
        /// Double Latitude
        /// </summary>
        DFT_LATITUDE,

        /// <summary>
        /// Double Longitude
        /// </summary>
        DFT_LONGITUDE,

        /// <summary>
        /// Double Northing
        /// </summary>
        DFT_NORTHING,

        /// <summary>
        /// Double Easting
        /// </summary>
        DFT_EASTING,

        /// <summary>
        /// Double Elevation
        /// </summary>
        DFT_ELEVATION,

        /// <summary>
        /// Double Small Angle
        /// </summary>
        DFT_SMALL_ANGLE,

        /// <summary>
        /// Double Station
        /// </summary>
        DFT_STATION,

        /// <summary>
        /// Double Signed Angle
        /// </summary>
        DFT_SIGNED_ANGLE,
        
        /// <summary>
        /// Double Grade
        /// </summary>
        DFT_GRADE,

        /// <summary>
        /// Double Rise2Run
        /// </summary>
        DFT_RISE2RUN,

        /// <summary>
        /// Double Run2Rise
        /// </summary>
        DFT_RUN2RISE,

        /// <summary>
        /// Double or Integer
        /// </summary>
        DFT_DOUBLE_OR_INTEGER,

        /// <summary>
        /// Double Azimuth
        /// </summary>
        DFT_AZIMUTH,        
        
        /// <summary>
        /// Double Bearing
        /// </summary>
        DFT_BEARING,

        /// <summary>
        /// Double Signed Distance
        /// </summary>
        DFT_SIGNED_DISTANCE,

        /// <summary>
        /// Double Positive Vertical Distance
        /// </summary>
        DFT_POSITIVE_VERTICAL_DISTANCE,

        /// <summary>
        /// Double Scalebar
        /// </summary>
        DFT_SCALEBAR,

        /// <summary>
        /// Double Decimal Azimuth
        /// </summary>
        DFT_DECIMAL_AZIMUTH,

        /// <summary>
        /// Double Area
        /// </summary>
        DFT_AREA,      
        
        /// <summary>
        /// Double Volume
        /// </summary>
        DFT_VOLUME,

        /// <summary>
        /// Double plane elevation
        /// </summary>
        DFT_PLANE_ELEVATION,

        /// <summary>
        /// Double Large Horizontal Angle
        /// </summary>
        DFT_LARGE_ANGLE,

        /// <summary>
        /// Double pressure
        /// </summary>
        DFT_PRESSURE,

        /// <summary>
        /// Double temperature
        /// </summary>
        DFT_TEMPERATURE,

        /// <summary>
        /// Double time duration
        /// </summary>
        DFT_TIME_DURATION,

        /// <summary>
        /// New members go before DFT_LAST so that it stays the upper bound.
        /// </summary>
        DFT_DECIMAL_SMALL_ANGLE,
        DFT_TRAVERSE_AZIMUTH,
        /// <summary>
        /// Double Last.
        /// </summary>
        DFT_LAST
    }

    /// <summary>
    /// Special interface for handling numeric values that have a need to be converted into,
	/// and out of user defined coordinate systems and unit types.
    /// </summary>
    public interface IDoubleFormatter : IFormatter
    {
        #region Interface Methods

        //! \brief Converts a numeric value to a string value, no formatting options, no appended units, int precision.
		//!	\param from:a value to convert to string
		//!	@return a converted NLSmartString
        //!	\throws CInvalidFormat if from is not convertable
        //!	\ingroup SCS900Base
        NLSmartString ToString(double from);

        //! \brief Converts a numeric value to a string value, no formatting options, no appended units, precision given.
		//!	\param from:a value to convert to string
        //!	\param precision:the number of digits to round off the converted value to.
		//!	@return a converted NLSmartString
        //!	\throws CInvalidFormat if from is not convertable
        //!	\ingroup SCS900Base
        NLSmartString ToString(double from, int precision);

        //! \brief Converts a numeric value to a string value, formatted for editable use, no appended units, int precision.
		//!	\param from:a value to convert to string
        //!	\param forEdit:if the string is to be used as an editable value or not
		//!	@return a converted NLSmartString
        //!	\throws CInvalidFormat if from is not convertable
        //!	\ingroup SCS900Base
        NLSmartString ToString(double from, bool forEdit);

        //! \brief Converts a numeric value to a string value, formatted for editable use, no appended units, precision given.
		//!	\param from:a value to convert to string
        //!	\param forEdit:if the string is to be used as an editable value or not
        //!	\param precision:the number of digits to round off the converted value to.
		//!	@return a converted NLSmartString
        //!	\throws CInvalidFormat if from is not convertable
        //!	\ingroup SCS900Base
        NLSmartString ToString(double from, bool forEdit, int precision);

        //! \brief Converts a numeric value to a string value, formatted for editable use, with appended units, int precision.
		//!	\param from:a value to convert to string
        //!	\param forEdit:if the string is to be used as an editable value or not
        //!	\param appendUnits:if the units of the value should be appended to the end of the string
		//!	@return a converted NLSmartString
        //!	\throws CInvalidFormat if from is not convertable
        //!	\ingroup SCS900Base
        NLSmartString ToString(double from, bool forEdit, bool appendUnits);

        //! \brief Converts a numeric value to a string value, formatted for editable use, with appended units, precision given.
		//!	\param from:a value to convert to string
        //!	\param forEdit:if the string is to be used as an editable value or not
        //!	\param appendUnits:if the units of the value should be appended to the end of the string
        //!	\param precision:the number of digits to round off the converted value to.
		//!	@return a converted NLSmartString
        //!	\throws CInvalidFormat if from is not convertable
        //!	\ingroup SCS900Base
        NLSmartString ToString(double from, bool forEdit, bool appendUnits, int precision);

        //! \brief Converts a numeric value to a string value, formatted for editable use, with appended units, precision given.
        //!	\param from:a value to convert to string
        //!	\param forEdit:if the string is to be used as an editable value or not
        //!	\param appendUnits:if the units of the value should be appended to the end of the string
        //!	\param precision:the number of digits to round off the converted value to.
        //!	\param useInvariantCultureDecimal:true to force the decimal separator to .
        //!	@return a converted NLSmartString
        //!	\throws CInvalidFormat if from is not convertable
        //!	\ingroup SCS900Base
        NLSmartString ToString(double from, bool forEdit, bool appendUnits, int precision, bool useInvariantCultureDecimal);
        
        //! sets the units the formatter will use
        object FormatterUnits { set; }

        //! converts a string into its numeric equivalent
        //!	\param from:the string to convert from
        //!	@return a value that is the numeric equivalent of the passed in string
        //!	\throws CInvalidFormat if from is not convertable
        //!	\ingroup SCS900Base
        double FromString(string from);

        #endregion Interface Methods
    };
}
