namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// This enumeration defines the next action that the workflow will be taking when it cycles to the next panel.
    /// </summary>
    public enum NextPanelActionType
    {
        /// <summary>
        /// Don't do anything special on the next panel.
        /// </summary>
        None,
        
        /// <summary>
        /// Open the combo box on the next panel.
        /// </summary>
        OpenComboBox,

        /// <summary>
        /// Open the combo box on the next panel, ignoring the first enter key action which opens the panel
        /// </summary>
        OpenComboBoxIgnoringFirstEnterKey
    }
}
