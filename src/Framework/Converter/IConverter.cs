namespace Brimeto.TELMELIX.Framework.Converter
{
    /// <summary>
    /// Zero based; CT_LAST marks the count and is not a real converter.
    /// </summary>
    public enum ConverterTypes
    {
        //! User Units to Radians Converter
        CT_USER_UNITS_TO_METERS = 0,

        //! Radians to User Angle Converter
        CT_RAD_TO_USER_ANGLE,

        //! Linear Metric to User Units converter
        CT_METERS_TO_USER_UNITS,

        //! Radians to User Azimuth Converter
        CT_RAD_TO_USER_AZIMUTH,

        //! Last one.
        CT_LAST
    }
    
    /// <summary>
    /// Untyped conversion; the caller must pass and cast the types that the selected converter
    /// expects.
    /// </summary>
    public interface IConverter
    {
        #region Interface Methods
        object Convert(object from);
        #endregion
    }
}
