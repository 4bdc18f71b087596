namespace Brimeto.TELMELIX.Framework.Converter
{
    //! This interface is for owning and getting formatters.
	public interface IFormatterContainer
    {
        #region Interface Methods
        //! gets an integer type formatter
        //! @param formatterType a enum value for the type of formatter to get
        //! @return a pointer to the formatter
        //! @throws CNotFoundError if the formaterType is not a known type to this container
        IIntFormatter GetIntFormatter(IntFormatTypes formatterType);
        
        //! gets a double type formatter
        //! @param formatterType a enum value for the type of formatter to get
        //! @return a pointer to the formatter
        //! @throws CNotFoundError if the formaterType is not a known type to this container
        IDoubleFormatter GetDoubleFormatter(DoubleFormatTypes formatterType);

        //! gets a double type formatter
        //! @param formatterType a enum value for the type of formatter to get
        //! @return a pointer to the formatter
        //! @throws CNotFoundError if the formaterType is not a known type to this container
        IStringFormatter GetStringFormatter(StringFormatTypes formatterType);

        //! Returns the distance precision.
        //! @return the distance precision.
        int DistancePrecision { get; }

        #endregion
    }
}
