/*
 * Kinds of point record, numbered implicitly from Unknown at 0.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
    public enum jobPointRecType
    {
        Unknown,
        GradeCheck,
        ThicknessCheck,
        Measure,
        Topo,
        Stakeout,
        Roadway,
        ControlPoint,
        AutomatedMeasurement,
        TSStationSetup,
        StakeoutDesign,
        /// <summary>
        /// Operation does not support normal record
        /// </summary>
        _Custom,  
        /// <summary>
        /// Takes the implicit value 12, after _Custom at 11, so inserting members above it shifts
        /// its value.
        /// </summary>
        Check,
    }
}
