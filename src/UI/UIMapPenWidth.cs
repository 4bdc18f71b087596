/*
 * Lists map pen widths: five Plan entries (0–4), then the same five for XSection (5–9).
 */
namespace Brimeto.TELMELIX.UI
{
    public enum UIMapPenWidth
    {
        Plan_DefaultPoint = 0,
        Plan_SelectedPoint,
        Plan_SelectedSmallPoint,
        Plan_DefaultLine,
        Plan_SelectedLine,

        XSection_DefaultPoint,
        XSection_SelectedPoint,
        XSection_SelectedSmallPoint,
        XSection_DefaultLine,
        XSection_SelectedLine
    }
}
