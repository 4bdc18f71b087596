using System;
using System.Windows.Forms;

using Brimeto.Notelib;

using Brimeto.TELMELIX.Framework;
using Brimeto.TELMELIX.Framework.Position;
using Brimeto.TELMELIX.Testing.API;
using Brimeto.TELMELIX.Framework.Workflow;

namespace Brimeto.TELMELIX.UI
{
	/// <summary>
	/// This interface provides the object model for a platform specific
	/// implementation of a workflow dialog.  It implements the behaviors common to all UI 
    /// platforms.  It inherits from IGCForm and the behaviors required of all dialog boxes.  
	/// </summary>
	public interface IGCWorkflowDialog : IGCUIControl, IDisposable, ITestableElement, ITestDialog, ITestTranslatableForm, IGCForm, IGCDialog, IGCFlowLayoutDialog
	{
        #region IGCWorkflowDialog methods
        // show background image behind the title and the OK or Cancel buttons.
        // This must be called before IGCForm.ShowModal() or IGCForm.Show()
        void ShowBackgroundAtStart(NLSmartBitmap background, bool bAutoAccept);

        /// <summary>
        /// Gets or set the main scroll position.
        /// </summary>
        bool ScrollBarAtTop { get; set; }

        /// <summary>
        /// Creates an ExpandablePanel, displays it in the dialog box and returns it to be populated.
        /// Parameters aid in displaying the right context and accepting / rejecting the userdata
        /// when the panel is opened and closed.
        /// </summary>
        /// <param name="task">The Panel Task object to use</param>
        IGCExpandablePanel AddExpandablePanel(WorkflowPanelTask task);

        /// <summary>
        /// Removes an expandable panel
        /// </summary>
        /// <param name="panel">The panel to remove.</param>
        void RemoveExpandablePanel(IGCExpandablePanel panel);

        /// <summary>
        /// Does its magic by creating an IGCTabControl
        /// and populating the tabs with ExpandablePanels,
        /// or by creating a single IGCExpandablePanel
        /// and populating that with an appropriate number of IGCExpandablePanels.
        /// Passes in the AcceptTaskEventHandler to create the exapandable panels with.
        /// Does not use scrolling.
        /// Calls AddExpandablePanel when all such events are over.
        /// </summary>
        void AddTab(WorkflowPanelTask task);

        /// <summary>
        /// Starts data valication for this dialog.
        /// </summary>
        void StartDataValidation();

        /// <summary>
        /// Ends data valication for this dialog.
        /// </summary>
        /// <returns>The control (if any) that had an invalid value.</returns>
        Control EndDataValidation();

        /// <summary>
        /// Generates an event when the involved task is activated.
        /// Also generated when a panel is moved to the front such as when a compound task is activated.
        /// </summary>
        event TaskEventHandler OnActivateTask;

        /// <summary>
        /// Generates an event when a task that is not a panel is deactivated.
        /// Not generated when a task is switched to focus mode such as when a compound task is activated.
        /// Not generated for panels.
        /// </summary>
        event TaskEventHandler OnDeactivateTask;

        /// <summary>
        /// Generates an event when the involved task is opened.
        /// Generated when panels are created and when the menu item is clicked.
        /// </summary>
        event TaskEventHandler OnOpenTask;

        /// <summary>
        /// Generates an event when the involved task is accepted.
        /// Generated only for the menu item and for panels.
        /// </summary>
        event AcceptTaskEventHandler OnAcceptTask;

        /// <summary>
        /// The type of event which will get fired when the data in a panel
        /// needs verify.
        /// </summary>
        event DataVerificationEventHandler OnVerifyData;
        #endregion
	}
}
