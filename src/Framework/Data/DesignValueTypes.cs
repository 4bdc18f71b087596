/*
 * The kinds of design value, stored as a short with explicit values 0 to 10 and refined by
 * DesignValueSubTypes.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
    public enum DesignValueTypes : short
    {
        Color = 0,
        Elevation = 1,
        Bearing = 2,
        HorizontalDistance = 3,
        NE = 4,
        Grade = 5,
        Text = 6,
        Diameter = 7,
        Length = 8,
        Width = 9,
        Height = 10
    }
}
