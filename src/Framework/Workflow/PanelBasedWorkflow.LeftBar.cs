/*
 * Manages the workflow dialog's left toolbars and posts OK, cancel and close events to the dialog,
 * each only when the dialog exists. AddLeftBar keeps two lists: menus_forFKeys holds every
 * registered toolbar in order, and menus_forSKeys holds the two currently shown. OnLeftBarChanged
 * jumps a shown slot to a chosen toolbar, while RefreshLeftToolbar, run by the switch button,
 * cycles that slot to the next one. In portrait slot 0 rotates, and otherwise slot 1 rotates while
 * slot 0 stays fixed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brimeto.TELMELIX.UI;
using Brimeto.TELMELIX.Framework.Utilities;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Workflow
{
    public abstract partial class PanelBasedWorkflow : IWorkflow
    {

        #region Methods

        protected MessageBoxResultType ShowMessageBox(NLSmartString status, MessageBoxType eType, NLSmartString cancelText, NLSmartString yesText, NLSmartString noText)
        {
            MessageBoxResultType toReturn;
            // The dialog is built and its result returned by the UI factory; this wrapper only
            // forwards the arguments.
            toReturn = m_UIFactory.ShowMessageBox(status, eType, cancelText, yesText, noText);
            return toReturn;
        }

        /// <summary>
        /// Queues the OK handler through BeginInvoke, so it runs later on the form's UI thread
        /// rather than inside the current call, unlike SendOKEvent.
        /// </summary>
        protected void PostOKEvent()
        {
            if (m_WorkflowDialog != null)
            {
                ((IGCForm)m_WorkflowDialog).WinForm.BeginInvoke(new MethodInvoker(
                    delegate()
                    {
                        dlg_OnOK(null, null);
                    }
                    ));
            }
        }

        protected void SendOKEvent()
        {
            if (m_WorkflowDialog != null)
            {
                dlg_OnOK(null, null);
            }
        }


        void SendCloseEvent()
        {
            if (m_WorkflowDialog != null)
            {
                // Closing goes through the task cancel path rather than the dialog's cancel
                // handler used by SendCancelEvent.
                CancelWorkflowTask();
            }
        }

        protected void SendCancelEvent()
        {
            if (m_WorkflowDialog != null)
            {
                CancelDialogEventHandler(null, null);
            }
        }

        #endregion



        internal void NextTask(Type nextTaskType)
        {
            // Needs at least two tasks: index 0 is the parent whose children are searched, and
            // index 1 is the panel currently shown.
            if (tasks.Count >= 2)
            {
                WorkflowPanelTask nextWorkflowPanelTask = null;
                //Remove old WorkflowPanel
                DestroyWorkflowPanel(tasks[1]);
                
                //choose new WorkflowPanel
                nextWorkflowPanelTask = FindChildTask(tasks[0], nextTaskType);

                if (nextWorkflowPanelTask != null)
                {
                    InitializeWorkflowPanel(nextWorkflowPanelTask, m_WorkflowDialog, m_UIFactory);
                    ActivateTask(nextWorkflowPanelTask, Brimeto.TELMELIX.UI.NextPanelActionType.None);
                }

                FlushDisplayForm(false, false, true);

                //Clean up some memory
                GC.Collect();
            }
        }


        protected void AddLeftBar(IToolbar leftBar)
        {
            // Both lists are created on first use, so toolbars can be added without a separate
            // setup step.
            if (menus_forFKeys == null)
            {
                menus_forFKeys = new List<IToolbar>();
            }

            if (menus_forSKeys == null)
            {
                menus_forSKeys = new List<IToolbar>();
            }
            leftBar.RefreshDisplay();
            menus_forFKeys.Add(leftBar);
            // Only the first two toolbars added become the shown pair; later ones are reachable
            // only by switching.
            if (menus_forSKeys.Count >= 2)
            {
                return;
            }
            menus_forSKeys.Add(leftBar);
        }

        internal void OnLeftBarChanged(int switchToLeftBarIndex)
        {
            // An index past the registered toolbars is ignored.
            if (switchToLeftBarIndex >= System.Linq.Enumerable.Count(menus_forFKeys) ) { return; }
            if (!GetUIFactory().IsPortrait)
            {
                // Landscape keeps slot 0 fixed and swaps slot 1; index 0 changes nothing. For
                // example, with four bars and index 3, the shown pair becomes [bar 0, bar 3].
                if (switchToLeftBarIndex > 0)
                {
                    menus_forSKeys.RemoveAt(1);

                    menus_forSKeys.Add(System.Linq.Enumerable.ElementAt(menus_forFKeys, switchToLeftBarIndex));
                }
            }
            else if (switchToLeftBarIndex == 1)
            {
            }
            else
            {
                menus_forSKeys.RemoveAt(0);
                menus_forSKeys.Insert(0, System.Linq.Enumerable.ElementAt(menus_forFKeys, switchToLeftBarIndex));
            }


        }

        internal void RefreshLeftToolbar()
        {
            //Handle left toolbar
            bool bIsPortrait = GetUIFactory().IsPortrait;

            if (bIsPortrait) //If portrait...
            {

                // Finds which registered toolbar sits in slot 0 by reference and replaces it with
                // the next one. If none matches, nothing changes.
                for (int i = 0; i < System.Linq.Enumerable.Count(menus_forFKeys); ++i)
                {
                    if (menus_forSKeys[0] == System.Linq.Enumerable.ElementAt(menus_forFKeys, i))
                    {
                        menus_forSKeys.RemoveAt(0);
                        if (i == 0)
                        {
                            // From the first toolbar it skips to index 2, passing over index 1.
                            // With four bars slot 0 cycles 0, 2, 3, 0.
                            menus_forSKeys.Insert(0, System.Linq.Enumerable.ElementAt(menus_forFKeys, i + 2));
                        }
                        else if (i == System.Linq.Enumerable.Count(menus_forFKeys)-1)  //last toolbar selected
                        {
                            menus_forSKeys.Insert(0, System.Linq.Enumerable.ElementAt(menus_forFKeys, 0));
                        }
                        else
                        {
                            menus_forSKeys.Insert(0, System.Linq.Enumerable.ElementAt(menus_forFKeys, i + 1));
                        }
                        break;
                    }
                }
            }
            else //If not portrait...
            {
                // The search starts at 1 because slot 0 is fixed in landscape. The last toolbar
                // wraps back to index 1, so with four bars slot 1 cycles 1, 2, 3, 1.
                for (int i = 1; i < System.Linq.Enumerable.Count(menus_forFKeys); ++i)
                {
                    if (menus_forSKeys[1] == System.Linq.Enumerable.ElementAt(menus_forFKeys, i))
                    {
                        menus_forSKeys.RemoveAt(1);
                        if (i == System.Linq.Enumerable.Count(menus_forFKeys)-1)  //last toolbar selected
                        {
                            menus_forSKeys.Add(System.Linq.Enumerable.ElementAt(menus_forFKeys, 1));
                        }
                        else
                        {
                            menus_forSKeys.Add(System.Linq.Enumerable.ElementAt(menus_forFKeys, i + 1));
                        }
                        break;
                    }
                }
            }
        }

        protected void AddLeftBarSwitchButton(IToolbar leftToolBar)
        {
            IGCBitmapButtonControl bbLibrary;

            bbLibrary = m_UIFactory.CreateBitmapButtonControl(UIBitmapButton.Cogo_More);

            // The button is non-sticky so it does not stay pressed, and each click advances the
            // toolbar again.
            bbLibrary.IsStickyButton = false;

            bbLibrary.HasBorder = false;

            bbLibrary.Click += new EventHandler(GetLeftBarSwitchButton_Clicked);

            leftToolBar.AddControl(bbLibrary);
        }

        /// <summary>
        /// The switch button shows the next left toolbar.
        /// </summary>
        private void GetLeftBarSwitchButton_Clicked(object sender, EventArgs e)
        {
            RefreshLeftToolbar();
        }

        protected void AddLeftBarButton(UIBitmapButton buttonType, IToolbar leftToolBar, Type taskType, NLSmartString sTaskName)
        {
            // Forwards with no click handler; the cast picks the EventHandler overload.
            AddLeftBarButton(buttonType, leftToolBar, (EventHandler)null, taskType, sTaskName);
        }

        protected void AddLeftBarButton(UIBitmapButton buttonType, IToolbar leftToolBar, int toolBarIndex, Type taskType, NLSmartString sTaskName)
        {
            AddLeftBarButton(buttonType, leftToolBar, toolBarIndex, (EventHandler)null, taskType, sTaskName);
        }

        /// <summary>
        /// Copies a button already listed in the automatic bindings into the manual map under the
        /// given task type.
        /// </summary>
        protected void AssociateLeftBarButtonToTask(UIBitmapButton buttonType, Type taskType)
        {
            if (bindingEntries_Manual == null)
            {
                bindingEntries_Manual = new Dictionary<Type, IGCBitmapButtonControl>();
            }
            for (int i = 0; i < bindingEntries_Auto.Count; ++i)
            {
                EntryItem<IGCBitmapButtonControl> entry = bindingEntries_Auto.GetByIndex(i);
                IGCBitmapButtonControl bb = entry.Key;
                // Every matching button is written under the same key, so the last match in
                // bindingEntries_Auto wins. With no match, nothing is stored.
                if (bb.ButtonType == buttonType)
                {
                    bindingEntries_Manual[taskType] = bb;
                }
            }
        }
    }

}
