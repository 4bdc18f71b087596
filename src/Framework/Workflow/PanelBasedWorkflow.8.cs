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
            toReturn = bnm.ShowMessageBox(status, eType, cancelText, yesText, noText);
            return toReturn;
        }

        protected void PostOKEvent()
        {
            if (bno != null)
            {
                ((IGCForm)bno).WinForm.BeginInvoke(new MethodInvoker(
                    delegate()
                    {
                        OnOKWorkflow(null, null);
                    }
                    ));
            }
        }

        protected void SendOKEvent()
        {
            // Without a form none of these events are raised, and the call does nothing.
            if (bno != null)
            {
                OnOKWorkflow(null, null);
            }
        }


        void SendCloseEvent()
        {
            if (bno != null)
            {
                OnCloseWorkflow(null, null);
            }
        }

        protected void SendCancelEvent()
        {
            if (bno != null)
            {
                OnCancelWorkflow(null, null);
            }
        }

        #endregion



        internal void NextTask(Type nextTaskType)
        {
            // The task list needs a root at index 0 and a current panel at index 1; with fewer
            // entries no panel is swapped.
            if (bnt.Count >= 2)
            {
                WorkflowPanelTask nextWorkflowPanelTask = null;
                //Remove old WorkflowPanel
                RemoveRightPanel(bnt[1]);
                
                //choose new WorkflowPanel
                nextWorkflowPanelTask = FindNextTaskInTaskEnum(bnt[0], nextTaskType);

                if (nextWorkflowPanelTask != null)
                {
                    AddRightPanel(nextWorkflowPanelTask, bno, bnm);
                    OnNextWorkflowTask(nextWorkflowPanelTask, Brimeto.TELMELIX.UI.NextPanelActionType.None);
                }

                RefreshDisplay(false, false, true);

                //Clean up some memory
                GC.Collect();
            }
        }


        protected void AddLeftBar(IToolbar leftBar)
        {
            if (bnf == null)
            {
                bnf = new List<IToolbar>();
            }

            if (bng == null)
            {
                bng = new List<IToolbar>();
            }
            // Every toolbar is added to the full list, but only the first two also go into the
            // shown list.
            leftBar.RefreshDisplay();
            bnf.Add(leftBar);
            if (bng.Count >= 2)
            {
                return;
            }
            bng.Add(leftBar);
        }

        internal void OnLeftBarChanged(int switchToLeftBarIndex)
        {
            // Indexes past the end of the full toolbar list are ignored, so a bad switch request
            // leaves the shown toolbars unchanged.
            if (switchToLeftBarIndex >= System.Linq.Enumerable.Count(bnf) ) { return; }
            // In landscape both shown slots are used and only the second one is swapped; index 0
            // never replaces it.
            if (!GetUIFactory().IsPortrait)
            {
                if (switchToLeftBarIndex > 0)
                {
                    bng.RemoveAt(1);

                    bng.Add(System.Linq.Enumerable.ElementAt(bnf, switchToLeftBarIndex));
                }
            }
            else if (switchToLeftBarIndex == 1)
            {
            }
            else
            {
                // In portrait only the first slot is swapped, and a request for index 1 changes
                // nothing.
                bng.RemoveAt(0);
                bng.Insert(0, System.Linq.Enumerable.ElementAt(bnf, switchToLeftBarIndex));
            }


        }

        internal void RefreshLeftToolbar()
        {
            //Handle left toolbar
            bool bIsPortrait = GetUIFactory().IsPortrait;

            if (bIsPortrait) //If portrait...
            {

                // Portrait cycling moves the first shown slot forward through all toolbars. From
                // index 0 it jumps to index 2, so the first shown list needs at least three
                // toolbars.
                for (int i = 0; i < System.Linq.Enumerable.Count(bnf); ++i)
                {
                    if (bng[0] == System.Linq.Enumerable.ElementAt(bnf, i))
                    {
                        bng.RemoveAt(0);
                        if (i == 0)
                        {
                            bng.Insert(0, System.Linq.Enumerable.ElementAt(bnf, i + 2));
                        }
                        else if (i == System.Linq.Enumerable.Count(bnf)-1)  //last toolbar selected
                        {
                            // After the last toolbar the cycle wraps back to index 0.
                            bng.Insert(0, System.Linq.Enumerable.ElementAt(bnf, 0));
                        }
                        else
                        {
                            bng.Insert(0, System.Linq.Enumerable.ElementAt(bnf, i + 1));
                        }
                        break;
                    }
                }
            }
            else //If not portrait...
            {
                // Landscape cycling starts at index 1 because index 0 stays in the first slot.
                // After the last toolbar it wraps to index 1, not 0.
                for (int i = 1; i < System.Linq.Enumerable.Count(bnf); ++i)
                {
                    if (bng[1] == System.Linq.Enumerable.ElementAt(bnf, i))
                    {
                        bng.RemoveAt(1);
                        if (i == System.Linq.Enumerable.Count(bnf)-1)  //last toolbar selected
                        {
                            bng.Add(System.Linq.Enumerable.ElementAt(bnf, 1));
                        }
                        else
                        {
                            bng.Add(System.Linq.Enumerable.ElementAt(bnf, i + 1));
                        }
                        break;
                    }
                }
            }
        }

        protected void AddLeftBarSwitchButton(IToolbar leftToolBar)
        {
            IGCBitmapButtonControl bbLibrary;

            bbLibrary = bnm.CreateBitmapButtonControl(UIBitmapButton.Cogo_More);

            bbLibrary.IsStickyButton = false;

            bbLibrary.HasBorder = false;

            bbLibrary.Click += new EventHandler(GetLeftBarSwitchButton_Clicked);

            leftToolBar.AddControl(bbLibrary);
        }

        protected void AddLeftBarButton(UIBitmapButton buttonType, IToolbar leftToolBar, Type taskType, NLSmartString sTaskName)
        {
            AddLeftBarButton(buttonType, leftToolBar, (EventHandler)null, taskType, sTaskName);
        }

        protected void AddLeftBarButton(UIBitmapButton buttonType, IToolbar leftToolBar, int toolBarIndex, Type taskType, NLSmartString sTaskName)
        {
            AddLeftBarButton(buttonType, leftToolBar, toolBarIndex, (EventHandler)null, taskType, sTaskName);
        }

        protected void AssociateLeftBarButtonToTask(UIBitmapButton buttonType, Type taskType)
        {
            if (bni == null)
            {
                bni = new Dictionary<Type, IGCBitmapButtonControl>();
            }
            // Every stored button of this type is mapped to the task. If several match, the last
            // one in index order wins, and a repeat call replaces the earlier mapping.
            for (int i = 0; i < bnh.Count; ++i)
            {
                EntryItem<IGCBitmapButtonControl> entry = bnh.GetByIndex(i);
                IGCBitmapButtonControl bb = entry.Key;
                if (bb.ButtonType == buttonType)
                {
                    bni[taskType] = bb;
                }
            }
        }
    }

}
