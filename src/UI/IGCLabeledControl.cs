using Brimeto.Notelib;

namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Interface of labeled control.
    /// </summary>
    public interface IGCLabeledControl
    {
        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        /// <value>The text.</value>
        NLSmartString LabelText { get; set; }

        /// <summary>
        /// Gets or sets the width type of the value control.
        /// </summary>
        /// <value>The width type of the value control.</value>
        UIControlWidthType ValueWidthType { get; set; }
    }

    /// <summary>
    /// Interface of labeled value control.
    /// </summary>
    public interface IGCLabeledValueControl : IGCCheckableControl, IGCLabeledControl
    {
        /// <summary>
        /// Gets the value control.
        /// </summary>
        /// <value>The value control.</value>
        IGCUIControl ValueControl { get; }
    }
}
