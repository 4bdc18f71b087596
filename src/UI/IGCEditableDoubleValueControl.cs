using Brimeto.TELMELIX.Testing.API;

namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Interface of editable double value control.
    /// </summary>
    public interface IGCEditableDoubleValueControl : IGCEditableValueControl
    {
        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="value">The new double value.</param>
        void SetValue(double value);

        /// <summary>
        /// Parses the value.
        /// </summary>
        /// <param name="value">The double value.</param>
        /// <returns>Whether the operation succeed or not.</returns>
        bool Parse(out double value);
    }
}
