/*
 * Lists height sizes for UI controls, numbered from zero upward.
 */
namespace Brimeto.TELMELIX.UI
{
    public enum UIControlHeightType
    {
        QuaterHeight = 0,
        ThreeQuaterHeight,
        HalfHeight,
        FullHeight,
        InvalidHeight
    }
}
