using System;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Converter
{
    /// <summary>
    /// Validator Type Enumerations
    /// </summary>
    public enum IntValidateTypes : uint
    {
        /// <summary>
        /// Int Validator
        /// </summary>
        IVT_SIMPLE = 0x4000,
        /// <summary>
        /// Int Last
        /// </summary>
        IVT_LAST
    }

    /// <summary>
    /// Double Validate Enumeration
    /// </summary>
    public enum DoubleValidateTypes : uint
    {
        /// <summary>
        /// Double Simple. 
        /// </summary>        
        DVT_SIMPLE = 0x5000,

        /// <summary>
        /// Station validator; its value is 0x5001.
        /// </summary>
        DVT_STATION,
        
        /// <summary>
        /// Double Last.
        /// </summary>
        DVT_LAST
    }

    /// <summary>
    /// Valid String Delegation
    /// </summary>
    public delegate NLSmartString ToStringDelegate<T>(T p);

    /// <summary>
    /// Interface for validators
    /// </summary>
    public interface IValidator<T>
    {
        #region Methods

        /// <summary>
        /// Delegate of Type ToStringDelegate
        /// </summary>
        ToStringDelegate<T> ToStringFunc { get; set; }

        /// <summary>
        /// Is Valid
        /// </summary>
        bool IsValid(T iValue, out NLSmartString errorMsg);

        #endregion 
    };
}
