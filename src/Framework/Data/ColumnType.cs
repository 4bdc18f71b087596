namespace Brimeto.TELMELIX.Framework.Data
{
    /// <summary>
    /// ColumnTypes - defines column type
    /// </summary>
    public enum ColumnType
    {
        /// <summary> Column is PointName </summary>
        colPointName=0,
        /// <summary> Column is PointCode </summary>
        colPointCode,
        /// <summary> Column is Northing </summary>
        colNorthing,
        /// <summary> Column is Easting </summary>
        colEasting,
        /// <summary> Column is Elevation</summary>
        colElevation,
        /// <summary> Column is TargtHeight</summary>
        colAntTargetHeight,
        /// <summary> Column is 'Don't know' type</summary>
        colNone
    };
}
