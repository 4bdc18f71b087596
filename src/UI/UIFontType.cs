/*
 * Names the font styles used for labels, values and titles.
 */
namespace Brimeto.TELMELIX.UI
{
    public enum UIFontType
    {
        WorkflowLabel = 0,
        AccentedValue,
        ApplicationTitle,
        ApplicationSubTitle,
        WorkflowTitle
    }
}
