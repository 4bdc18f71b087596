using System;
using System.Windows.Forms;

using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Utilities;
using Brimeto.TELMELIX.UI;

namespace Brimeto.TELMELIX.Framework.Workflow
{
    /// <summary>
    /// Base Panel Workflow that provides common panel support.
    /// </summary>
    public abstract partial class PanelBasedWorkflow : IWorkflow
    {
        /// <summary>
        /// The method adds a button onto the left toolbar of the screen and associates an event
        /// handler with the button created. The button is registered without a button type.
        /// </summary>
        /// <param name="buttonType">The type of the button to be created.</param>
        /// <param name="leftToolBar">The reference to the left toolbar to add the button to.</param>
        /// <param name="eventHandler">The event handler associated with the button.</param>
        /// <param name="taskType">Reference to the task type to be executed.</param>
        /// <param name="sTaskName">The name of the task.</param>
        protected void AddLeftBarButtonNoHelpClick(UIBitmapButton buttonType, IToolbar leftToolBar, EventHandler eventHandler, Type taskType, NLSmartString sTaskName)
        {
            if (this.bindingEntries_Auto == null)
                this.bindingEntries_Auto = new EntryItemList<IGCBitmapButtonControl>(3);
            IGCBitmapButtonControl buttonControl = m_UIFactory.CreateBitmapButtonControl(buttonType);
            // A button with no help handler is made sticky; one with a handler is not.
            buttonControl.IsStickyButton = (eventHandler == null) ? true : false;
            buttonControl.HasBorder = false;
            buttonControl.Click += new EventHandler(panelLeftMainButton_Click);

            // Add the button to the toolbar
            leftToolBar.AddControl(buttonControl);

            // A button with neither a task type nor a handler is still placed on the toolbar and
            // wired to the click handler, but a click on it does nothing.
            if (taskType != null)
                this.bindingEntries_Auto.Add(buttonControl, sTaskName, taskType, UIBitmapButton.None, null);

            if (eventHandler != null)
            {
                if (this.bindingEntries_SKeys == null)
                    this.bindingEntries_SKeys = new EntryItemList<IGCBitmapButtonControl>(3);
                // Values[0] holds the help handler, which the click handler reads back as an
                // EventHandler. The button type is stored as None here, so ExecuteTaskForButton
                // cannot match this entry by type.
                this.bindingEntries_SKeys.Add(buttonControl, sTaskName, eventHandler, UIBitmapButton.None, null);

            }

        }

        /// <summary>
        /// The method adds a button onto the left toolbar of the screen and associates an event
        /// handler with the button created.
        /// </summary>
        /// <param name="buttonType">The type of the button to be created.</param>
        /// <param name="leftToolBar">The reference to the left toolbar to add the button to.</param>
        /// <param name="eventHandler">The event handler associated with the button.</param>
        /// <param name="taskType">Reference to the task type to be executed.</param>
        /// <param name="sTaskName">The name of the task.</param>
        protected void AddLeftBarButton(UIBitmapButton buttonType, IToolbar leftToolBar, EventHandler eventHandler, Type taskType, NLSmartString sTaskName)
        {
            if (this.bindingEntries_Auto == null)
                this.bindingEntries_Auto = new EntryItemList<IGCBitmapButtonControl>(3);
            IGCBitmapButtonControl buttonControl = m_UIFactory.CreateBitmapButtonControl(buttonType);
            buttonControl.IsStickyButton = (eventHandler == null) ? true : false;
            buttonControl.HasBorder = false;
            buttonControl.Click += new EventHandler(panelLeftMainButton_Click);

            // Add the button to the toolbar
            leftToolBar.AddControl(buttonControl);

            // Values[0] holds the task type, read back by the click handler and by
            // ExecuteTaskForButton, which looks entries up by this button type.
            if (taskType != null)
                this.bindingEntries_Auto.Add(buttonControl, sTaskName, taskType, buttonControl.ButtonType, null);

            if (eventHandler != null)
            {
                if (this.bindingEntries_SKeys == null)
                    this.bindingEntries_SKeys = new EntryItemList<IGCBitmapButtonControl>(3);
                this.bindingEntries_SKeys.Add(buttonControl, sTaskName, eventHandler, buttonControl.ButtonType, null);

            }

        }

        /// <summary>
        /// The method adds a button onto any toolbar of the screen and associates an event
        /// handler with the button created.
        /// </summary>
        /// <param name="buttonType">The type of the button to be created.</param>
        /// <param name="leftToolBar">The reference to the left toolbar to add the button to.</param>
        /// <param name="toolBarIndex">0 = Left toolbar, 1 = Right toolbar.</param>
        /// <param name="eventHandler">The event handler associated with the button.</param>
        /// <param name="taskType">Reference to the task type to be executed.</param>
        /// <param name="sTaskName">The name of the task.</param>
        protected void AddLeftBarButton(UIBitmapButton buttonType, IToolbar leftToolBar, int toolBarIndex, EventHandler eventHandler, Type taskType, NLSmartString sTaskName)
        {
            if (this.bindingEntries_Auto == null)
                this.bindingEntries_Auto = new EntryItemList<IGCBitmapButtonControl>(3);
            IGCBitmapButtonControl buttonControl = m_UIFactory.CreateBitmapButtonControl(buttonType);
            // Sticky only when there is no help handler, as in the other overloads.
            buttonControl.IsStickyButton = (eventHandler == null) ? true : false;
            buttonControl.Click += new EventHandler(panelLeftMainButton_Click);
            buttonControl.HasBorder = false;

            // Add the button to the toolbar
            leftToolBar.AddControl(buttonControl);

            if (taskType != null)
                this.bindingEntries_Auto.Add(buttonControl, sTaskName, taskType, buttonControl.ButtonType, toolBarIndex);

            if (eventHandler != null)
            {
                if (this.bindingEntries_SKeys == null)
                    this.bindingEntries_SKeys = new EntryItemList<IGCBitmapButtonControl>(3);
                // The help entry also carries the toolbar index so both lists share the same value
                // layout.
                this.bindingEntries_SKeys.Add(buttonControl, sTaskName, eventHandler, buttonControl.ButtonType, toolBarIndex);

            }

        }

        private WorkflowPanelTask m_ActiveTask = null;

        /// <summary>
        /// Get the active task
        /// </summary>
        /// <returns>The active task</returns>
        protected WorkflowPanelTask GetActiveTask()
        {
            return m_ActiveTask;
        }

        /// <summary>
        /// The method resets the active task.
        /// </summary>
        /// <param name="sender">Reference to the object clearing the active task.</param>
        /// <param name="e">Event argument related to the active task that has to be cleared.</param>
        private void Task_ResetActiveTask(object sender, EventArgs e)
        {
            if (m_ActiveTask != null)
                m_ActiveTask.ResetTaskPanel();
        }

        /// <summary>
        /// The method handles the event when a left main bar button is pressed (clicked)
        /// </summary>
        /// <param name="sender">Control that raised the event</param>
        /// <param name="e">Event arguments containing information about the object that raised it.</param>
        private void panelLeftMainButton_Click(object sender, EventArgs e)
        {
            // If active task already exists then do nothing...
            if (m_ActiveTask != null)
                return;

            IGCBitmapButtonControl btn = sender as IGCBitmapButtonControl;
            if (btn == null)
                return;

            // Call the help handler associated with the button, if any.
            if (this.bindingEntries_SKeys != null)
            {
                EntryItem<IGCBitmapButtonControl> helpItem = this.bindingEntries_SKeys.GetByKey(btn);
                if (helpItem != null)
                {
                    // The same button can appear in both lists; the help handler runs first, then
                    // the task below starts.
                    EventHandler helpEventHandler = helpItem.Values[0] as EventHandler;
                    if (helpEventHandler != null)
                    {
                        // The sender is passed as null, so help handlers cannot rely on it to
                        // identify the button.
                        helpEventHandler(null, e);
                    }
                }
            }

            // If no task then return.
            if (this.bindingEntries_Auto == null)
                return;

            // A button with only a help handler has no entry here and stops after running the
            // help.
            EntryItem<IGCBitmapButtonControl> ett = this.bindingEntries_Auto.GetByKey(btn);
            if (ett == null)
                return;

            Type t = ett.Values[0] as Type;
            if (t == null)
                return;

            NextTask(t);
        }

        /// <summary>
        /// Method executes the task associated with the button type in the event.
        /// </summary>
        /// <param name="buttonType">Button of type UIBitmapButton to be clicked.</param>
        internal void ExecuteTaskForButton(UIBitmapButton buttonType)
        {
            // Iterate through the list to get the respective button.
            foreach (var buttonItems in this.bindingEntries_Auto)
            {
                // Only the first entry with a matching button type is used; later duplicates are
                // never reached.
                if (buttonType == buttonItems.Key.ButtonType)
                {
                    Type t = buttonItems.Values[0] as Type;
                    // A matching entry whose first value is not a Type ends the search without
                    // trying other entries.
                    if (t == null)
                        return;

                    // While a task is active, pass on the toolbar the button belongs to.
                    if (m_ActiveTask != null)
                    {
                        // Entries added without a toolbar index hold no third value, so no toolbar is
                        // activated for them.
                        if (buttonItems.Values[2] is int)
                        {
                            // An unboxing cast; it throws if Values[2] is not a boxed int.
                            int toolBarIndex = (int)buttonItems.Values[2];
                            OnLeftBarChanged(toolBarIndex);
                        }
                    }

                    // Unlike the click handler, this starts the task even when another task is
                    // already active.
                    NextTask(t);
                    return;
                }
            }
        }

        /// <summary>
        /// Shows the left bar button of the given type as pressed and the others as released.
        /// </summary>
        internal void ActivateFlatUiBarButton(UIBitmapButton buttonType)
        {
            if (this.bindingEntries_Auto == null)
                return;
            for (int i = 0; i < this.bindingEntries_Auto.Count; i++)
            {
                IGCBitmapButtonControl buttonControl = this.bindingEntries_Auto.GetByIndex(i).Key;
                buttonControl.Pressed = (buttonControl.ButtonType == buttonType);
            }
        }

        /// <summary>
        /// Starts the data validation of the workflow dialog.
        /// </summary>
        internal void StartCutAndFillDisclosureScreen()
        {
            m_WorkflowDialog.StartDataValidation();
        }

        /// <summary>
        /// Ends the data validation of the workflow dialog.
        /// </summary>
        /// <returns>The control returned by the workflow dialog.</returns>
        internal Control EndCutAndFillDisclosureScreen()
        {
            return m_WorkflowDialog.EndDataValidation();
        }

        /// <summary>
        /// Scrolls the workflow dialog to the bottom.
        /// </summary>
        internal void ScrollToBottomCutAndFillDisclosureScreen()
        {
            ((IGCFlowLayoutDialog)m_WorkflowDialog).ScrollToBottom();
        }

        /// <summary>
        /// Scrolls the workflow dialog to the given control.
        /// </summary>
        /// <param name="control">The control to scroll to.</param>
        internal void ScrollToControl(Control control)
        {
            ((IGCFlowLayoutDialog)m_WorkflowDialog).ScrollToControl(control);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        private void DoCleanUp()
        {
            // Subclass cleanup runs before the buttons are disposed, so it can still use them.
            OnCleanUp();

            if (this.bindingEntries_Auto != null)
            {
                // Only buttons registered with a task type are in this list; buttons added with a
                // help handler alone are not disposed here.
                for (int i = 0; i < this.bindingEntries_Auto.Count; i++)
                {
                    EntryItem<IGCBitmapButtonControl> ett = this.bindingEntries_Auto.GetByIndex(i);
                    IGCBitmapButtonControl buttonControl = ett.Key;

                    // Destroy the object
                    buttonControl.Dispose();
                }
            }
        }
    }
}
