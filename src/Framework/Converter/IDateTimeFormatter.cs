using System;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Converter
{
    /// <summary>
    /// Time Format Types
    /// </summary>
    public enum TimeFormatTypes
    {
        /// <summary>
        /// Long
        /// </summary>
        Long = 0x6500,

        /// <summary>
        /// Short
        /// </summary>
        Short,
    }

    /// <summary>
    /// Date Format Types
    /// </summary>
    public enum DateFormatTypes
    {
        /// <summary>
        /// Long
        /// </summary>
        Long = 0x6000,
        
        /// <summary> 
        /// Short
        /// </summary>
        Short,
    }

    /// <summary>
    /// Date Time Formatter Inferface
    /// </summary>
    public interface IDateTimeFormatter : IFormatter
    {
        #region Methods

        /// <summary>
        /// To String
        /// </summary>
        NLSmartString ToString(DateTime dateTime);

        /// <summary>
        /// From String
        /// </summary>
        DateTime FromString(string from);

        #endregion
    }
}
