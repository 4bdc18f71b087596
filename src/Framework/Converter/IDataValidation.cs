using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Converter
{
    /// <summary>
    /// Data Validation Interface
    /// </summary>
	public interface IDataValidation
	{
        #region Properties

        ///<summary>Returns true if validation failed.</summary>
        bool HasError { get; }

        /// <summary>
        /// If validation failed, this property returns the validation error string.
        /// </summary>
        NLSmartString ErrorString { get; set; }

        #endregion

        #region Methods

        ///<summary>Pure virtual member function that validates the object. Return true if data is valid,
        ///</summary>
        bool Validate(object data);

        ///<summary>Units the Validator will use
        ///</summary>
        object Units { set; }

        #endregion
    }
}
