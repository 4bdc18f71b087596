using System;

namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Interface of Drive Combobox control.
    /// </summary>
    public interface IGCDriveComboBoxControl : IGCUIControl
    {
        /// <summary>
        /// Gets or sets the name of the selected drive.
        /// </summary>
        /// <value>A string denoting the name of the selected drive.</value>
        string SelectedDrive
        {
            // Holds the drive as a name string; OnSelectedItemChanged is raised when the choice
            // changes.
            get;
            set;
        }

        /// <summary>
        /// Occurs when the selected item has been changed.
        /// </summary>
        event EventHandler OnSelectedItemChanged;
    }
}
