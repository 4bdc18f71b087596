using System;
using System.Windows.Forms;
using Brimeto.TELMELIX.Testing.API;

namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Interface of GCDialog control.
    /// </summary>
    public interface IGCDialog : IGCForm, ITestDialog
    {
        /// <summary>
        /// Occurs when after load method complete.
        /// </summary>
        event Action AfterLoadActions;

        /// <summary>
        /// Shows a dialog deciding on the resultant DialogResult 
        /// </summary>
        /// <param name="form">The form actual form.</param>
        /// <returns>Retrieves the selected DialogResult</returns>
        DialogResult ShowDialog(Form form);

        /// <summary>
        /// Gets or sets the result of the dialog.
        /// </summary>
        /// <value>The dialog result.</value>
        DialogResult DialogResult { get; set; }

        /// <summary>
        /// Closes this instance.
        /// </summary>
        void Close();
    }
}
