/*
 * Subtypes that refine a design value type. Numbering restarts in each group, so the value 1 means
 * Grade_Slope, Elevation_Invert and others depending on the type it accompanies.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
    public enum DesignValueSubTypes : short
    {
        NA = 0,
        Grade_Slope = 1,
        Grade_MinSlope = 2,

        Elevation_Invert = 1,
        Elevation_Top = 2,
        Elevation_BellTop = 3,
        Elevation_Rim = 4,    

        Bearing_ToEntrance = 1,
        Bearing_Orientation = 2,

        Distance_ToEntrance = 1,
        Distance_Length = 2,
        Distance_Width = 3,    

        Diameter_Edge = 1,

        UnrecognizedValue = 1,
    }
}
