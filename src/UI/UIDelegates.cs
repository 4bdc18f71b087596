/*
 * Declares the delegate types the UI layer uses for task acceptance, cut/fill changes, data events
 * and verification, data-grid cell edits and header texts, opaque drawing, file browsing,
 * cancellation and progress bar creation.
 */
namespace Brimeto.TELMELIX.UI
{
    using System;
    using System.Collections.Generic;
    using Brimeto.Notelib;
    using Brimeto.TELMELIX.Framework.Utilities;

    public delegate void AcceptTaskEventHandler(object sender, AcceptTaskEventArgs e);

    public delegate IGCUIControl[] AttachControlDelegate();

    public delegate void CancelCallback();

    public delegate System.Windows.Forms.ProgressBar CreateProgressBar();

    public delegate void CutFillChangeDelegate(object sender, CutFillChangeEventArgs e);

    /// <summary>
    /// DataEventHandler returns a bool, so a multicast invocation yields only the last subscriber's
    /// result to the caller.
    /// </summary>
    public delegate bool DataEventHandler(object sender, DataEventArgs e);

    public delegate void DataGridCheckBoxEventHandler(object sender, DataGridCheckBoxEventArgs e);

    /// <summary>
    /// The grid cell delegates pass the cell together with its row and column indices instead of an
    /// EventArgs object.
    /// </summary>
    public delegate void DataGridComboBoxSelectItemChangedEventHandler(DataGridComboBoxCell cell, int row, int column);

    public delegate void DataGridDoubleTextBoxValueChangedEventHandler(DataGridDoubleTextBoxCell cell, int row, int column);

    public delegate IEnumerable<EntryItem<int>> DataGridGetDisabledItemsHandler(DataGridComboBoxCell cell, int row, int column);

    public delegate IEnumerable<NLSmartString> DataGridGetHeaderTextsEventHandler();

    public delegate void DataGridTextBoxValueChangedEventHandler(DataGridTextBoxCell cell, int row, int column);

    public delegate void DataGridTextBoxValueValidator(DataGridTextBoxCell cell, int row, int column);

    public delegate void DataVerificationEventHandler(object sender, DataVerificationEventArgs e);

    public delegate void DetailModeVisibility(object sender, DetailModeVisibleArgs e);

    public delegate void DrawOpaque(OpaqueDrawArgs args);

    /// <summary>
    /// FileBrowserExceptionDelegate receives the exception together with the path involved and
    /// returns a bool to its caller.
    /// </summary>
    public delegate bool FileBrowserExceptionDelegate(Exception exception, string path);

    public delegate void FileControlSelectItemEvent(FileControlSelectType selectType);
}
