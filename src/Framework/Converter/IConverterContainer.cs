namespace Brimeto.TELMELIX.Framework.Converter
{
    //! A object for owning and getting converters.
	public interface IConverterContainer
    {
        #region Interface Methods
        //! Gets a converter from the container. if not found, throws a exception
        IConverter GetConverter(ConverterTypes converterType);
        #endregion
    }
}
