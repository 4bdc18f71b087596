namespace Brimeto.TELMELIX.Framework.Data
{
    
    /// <summary>
    /// north east for design value values specified using a coordinate
    /// </summary>
    public struct DesignValueNorthingEasting
    {
        /// <summary>
        /// Plain value type; the default is 0,0.
        /// </summary>
        public double Northing;
        public double Easting;
    }
}
