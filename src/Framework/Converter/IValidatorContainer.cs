namespace Brimeto.TELMELIX.Framework.Converter
{
    /// <summary>
    /// A object for owning and getting validators.
    /// </summary>
	public interface IValidatorContainer
    {
        #region Interface Methods
        /// <summary>
        /// Gets a validator from the container. if not found, throws a exception.
        /// </summary>
        IDataValidation GetDoubleValidator(DoubleValidateTypes validatorType);
        #endregion
    }
}
