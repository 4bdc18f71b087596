using System;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Interface of file control.
    /// </summary>
    public interface IGCFileControl : IGCUIControl
    {
        /// <summary>
        /// Adds the filter.
        /// </summary>
        /// <param name="filterText">The filter text.</param>
        /// <param name="extensions">The file extensions.</param>
        void AddFilter(NLSmartString filterText, string extensions);

        /// <summary>
        /// Removes all filters.
        /// </summary>
        void RemoveAllFilters();

        /// <summary>
        /// Sets the initial path.
        /// </summary>
        /// <value>The initial path.</value>
        string InitialPath { set; }

        /// <summary>
        /// Gets or sets the name of the selected file.
        /// </summary>
        /// <value>The name of the selected file.</value>
        string SelectedFileName { get; set; }

        /// <summary>
        /// Gets or sets the selected file path.
        /// </summary>
        /// <value>The selected file path.</value>
        string SelectedFilePath { get; set; }

        /// <summary>
        /// Clears the image list.
        /// </summary>
        void ClearImageList();

        /// <summary>
        /// Determines whether a folder has been selected.
        /// </summary>
        /// <returns>Returns true if a folder has been selected; otherwise false</returns>
        bool IsFolderSelected();

        /// <summary>
        /// Selects the current folder.
        /// </summary>
        void SelectCurrentFolder();

        /// <summary>
        /// Ups the directory.
        /// </summary>
        void UpDirectory();

        /// <summary>
        /// To root directory.
        /// </summary>
        void ToRootDirectory();

        /// <summary>
        /// Occurs when [on selected item change].
        /// </summary>
        event FileControlSelectItemEvent OnSelectedItemChange;

        /// <summary>
        /// Occurs when [on file name change].
        /// </summary>
        event Action OnFileNameChange;
    }

    /// <summary>
    /// Interface of folder control.
    /// </summary>
    public interface IGCFolderControl : IGCUIControl
    {
        /// <summary>
        /// Sets the initial path.
        /// </summary>
        /// <value>The initial path.</value>
        string InitialPath { set; }

        /// <summary>
        /// Gets or sets the selected file path.
        /// </summary>
        /// <value>The selected file path.</value>
        string SelectedFilePath { get; set; }

        /// <summary>
        /// Clears the image list.
        /// </summary>
        void ClearImageList();

        /// <summary>
        /// Determines whether a folder has been selected.
        /// </summary>
        /// <returns>Returns true if a folder has been selected; otherwise false</returns>
        bool IsFolderSelected();

        /// <summary>
        /// Selects the current folder.
        /// </summary>
        void SelectCurrentFolder();

        /// <summary>
        /// Occurs when [on selected item change].
        /// </summary>
        event FileControlSelectItemEvent OnSelectedItemChange;
    }
}
