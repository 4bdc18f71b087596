/*
 * Builds the private helper types that a panel-based workflow uses to describe and drive its chain
 * of panel tasks. It also holds a few private handlers. A box item records a task, an optional
 * condition and the task that follows it, and GetWorkflowStructure walks those boxes into a single
 * text. A tab message arriving off the form's thread is passed to the form with Invoke, and there
 * it tells the shared statusSchedular task to change its panel type. The finishing of a UI-factory
 * command leads to AfterWorkflowAccepted. The two hidden schedular tasks derive from
 * MockExpandablePanel, a task that always lets the workflow move on and whose panel creation and
 * action do nothing but succeed.
 */
using System;
using System.Collections.Generic;
using Brimeto.Notelib;
using Brimeto.TELMELIX.UI;

namespace Brimeto.TELMELIX.Framework.Workflow
{
    /// <summary>
    /// The workflow for panel-based.
    /// </summary>
    public abstract partial class PanelBasedWorkflow : IWorkflow
    {
        #region Workflow structure

        /// <summary>
        /// Returns a <see cref="T:System.String"/> that describes the structure of the workflow.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that describes the structure of the workflow.
        /// </returns>
        public string GetWorkflowStructure()
        {
            // The text is built by plain concatenation, with no separator between the three type
            // names of one box. For example, a workflow of type N.F with one box, task N.A, no
            // condition and next task N.B gives "N.F(N.AN.B; )". Every box must have a NextTask,
            // because its type is read without a null check; Condition may be null and is then
            // left out.
            var sr = "";
            sr += GetType().ToString();
            sr += "(";
            // Boxes are written in the order of the presentations collection, so the text follows
            // that order.
            foreach (var box in presentations)
            {
                sr += box.Task.GetType().ToString();

                if (box.Condition != null)
                    sr += ((box.Condition).GetType()).ToString();

                sr += ((box.NextTask).GetType()).ToString();
                sr += "; ";
            }
            sr += ")";
            return sr;
        }

        #endregion

        #region Private member functions

        /// <summary>
        /// Checks the application for low memory.
        /// </summary>
        private void CheckForLowMemory()
        {
            // Hands the check to the application object reached through the UI factory and adds
            // nothing of its own.
            m_UIFactory.Application.CheckForLowMemory(true);
        }

        #endregion

        /// <summary>
        /// The tabIndex argument is ignored. Invoke runs the parameterless overload on the thread
        /// that owns the workflow form and blocks until it returns, so the panel change never runs
        /// on the calling thread.
        /// </summary>
        private void HandleTabMessage(object tabIndex)
        {
            m_WorkflowDialog.WinForm.Invoke(new Action(HandleTabMessage));
        }
        private void HandleTabMessage()
        {
            // Runs on the form's thread when reached through the overload above.
            statusSchedular.ChangePanelType();
        }
        /// <summary>
        /// The sender is not inspected: any finished command routed here accepts the workflow.
        /// </summary>
        private void OnUIFactoryCommandFinished(WorkflowCommand sender)
        {
            AfterWorkflowAccepted();
        }
        /// <summary>
        /// A gate that passes only when an optional condition delegate and every listed parameter
        /// agree.
        /// </summary>
        private class OutConditionItem
        {
            private readonly Param[] m_Params;
            private readonly ConditionChecker m_Condition;

            public OutConditionItem(ConditionChecker condition, params Param[] paramList)
            {
                m_Params = paramList;
                m_Condition = condition;
            }

            public bool Check()
            {
                // A null condition counts as passed. The condition is tested before any parameter,
                // so a failing condition returns false without reading the parameters.
                if (m_Condition != null)
                    if (!m_Condition())
                        return false;

                // A parameter fails the gate if it is invalid or still holds only its default
                // value. With no parameters and no condition, Check returns true.
                for (int i = 0; i < m_Params.Length; i++)
                {
                    if (!m_Params[i].IsValid || m_Params[i].OnlyWithDefaultValue)
                        return false;

                }

                return true;
            }
        }
        /// <summary>
        /// Compares two panel tasks by their exact runtime type.
        /// </summary>
        private class ExpandablePanelPositionComparer
        {
            private readonly WorkflowPanelTask m_src;
            private readonly WorkflowPanelTask m_dest;

            public ExpandablePanelPositionComparer(WorkflowPanelTask src, WorkflowPanelTask dst)
            {
                m_src = src;
                m_dest = dst;
            }
            public bool IsSameType()
            {
                // True only when the source already has a UI panel and both tasks have the same
                // runtime type; a subclass does not match its base. The destination's UIPanel is
                // not checked.
                return m_src.UIPanel != null && m_src.GetType().Equals(m_dest.GetType());
            }
        }
        private class MockExpandablePanel : WorkflowPanelTask
        {
            internal override bool SimpleCanGoNextTask
            {
                get { return true; }
            }
            public MockExpandablePanel(IWorkflowArgs args)
                : base(args)
            {
                // Set on every instance, including both schedular subclasses.
                PostCommandOnly = true;
            }

            public override Brimeto.Notelib.NLSmartString TaskName
            {
                get { return NLSmartString.Empty; }
            }

            protected override bool OnCreatePanel(IGCExpandablePanel panel, IGCUIFactory UIFactory)
            {
                return true;
            }

            protected override bool OnAction()
            {
                return true;
            }
        }
        /// <summary>
        /// Hidden entry task of every workflow; its post command is the workflow's initial command.
        /// </summary>
        private sealed class StatusStageSchedular : MockExpandablePanel
        {
            public StatusStageSchedular(IWorkflowArgs args)
                : base(args)
            {
            }
        }

        /// <summary>
        /// Hidden final task of every workflow; its post command is the workflow's final command,
        /// and its end accepts the workflow.
        /// </summary>
        private sealed class PrimaryStageSchedular : MockExpandablePanel
        {
            public PrimaryStageSchedular(IWorkflowArgs args)
                : base(args)
            {
            }
        }
        /// <summary>
        /// An ordered chain of tasks together with an optional exit condition and exit alternative.
        /// The first task in the chain is Task and the last is OutTask.
        /// </summary>
        private class PanelBoxItem
        {
            private readonly NLSmartString m_OutAlternative;
            private readonly ConditionChecker m_OutCondition;
            private List<WorkflowPanelTask> m_Dependencies;

            public NLSmartString OutAlternative  { get
            {
                return this.m_OutAlternative;
            } }
            public ConditionChecker OutCondition { get
            {
                return this.m_OutCondition;
            } }
            /// <summary>
            /// The chain must hold at least one task: with an empty list, both Task and OutTask
            /// index outside it.
            /// </summary>
            public WorkflowPanelTask Task { get { return m_Dependencies[0]; } }
            public WorkflowPanelTask OutTask { get { return m_Dependencies[m_Dependencies.Count - 1]; } }

            /// <summary>
            /// Membership is tested first, and then the exit condition. A task that is in the chain
            /// is still reported absent while a non-null OutCondition returns false, and a null
            /// condition does not block it.
            /// </summary>
            public bool InChildren(WorkflowPanelTask theTask)
            {
                bool result = m_Dependencies.Contains(theTask);

                if (result)
                    if (m_OutCondition != null && !m_OutCondition())
                    {
                        result = false;
                    }
                return result;
            }

            /// <summary>
            /// True only when theTask2 comes directly after theTask1. For the chain [A, B, C],
            /// Includes(A, B) is true, while Includes(A, C) and Includes(B, A) are false. If a task
            /// appears twice, IndexOf uses its first position.
            /// </summary>
            public bool Includes(WorkflowPanelTask theTask1, WorkflowPanelTask theTask2)
            {
                bool result = m_Dependencies.Contains(theTask1) && m_Dependencies.Contains(theTask2);
                if (result)
                {
                    result = m_Dependencies.IndexOf(theTask1) + 1 == m_Dependencies.IndexOf(theTask2);
                }
                return result;
            }

            public PanelBoxItem(NLSmartString outAlternative, ConditionChecker outCondition, params WorkflowPanelTask[] inputs)
            {
                m_OutAlternative = outAlternative;
                m_Dependencies = new List<WorkflowPanelTask>();
                this.m_OutCondition = outCondition;

                // Copies the params array into the box's own list, so the box keeps its order even
                // if the caller's array is changed later.
                for (int i = 0; i < inputs.Length; i++)
                {
                    WorkflowPanelTask tmp = inputs[i];
                    m_Dependencies.Add(tmp);
                }
            }
        }
        /// <summary>
        /// A fixed record of one step in the workflow: a task, an optional condition, the next task
        /// and a flag. GetWorkflowStructure reads the first three.
        /// </summary>
        private class WorkflowBoxItem
        {
            private readonly WorkflowPanelTask m_Task;
            private readonly ConditionChecker m_Condition;
            private readonly WorkflowPanelTask m_NextTask;
            private readonly bool m_Flag;

            public WorkflowPanelTask Task { get { return m_Task; } }
            public ConditionChecker Condition { get { return m_Condition; } }
            public WorkflowPanelTask NextTask { get { return m_NextTask; } }
            public bool Flag { get { return m_Flag; } }

            public WorkflowBoxItem(WorkflowPanelTask task, ConditionChecker condition, WorkflowPanelTask nextTask, bool flag)
            {
                m_Task = task;
                m_Condition = condition;
                m_NextTask = nextTask;
                m_Flag = flag;
            }
        }
        /// <summary>
        /// Holds a type for a Compare callback; m_item must be set before Compare is used.
        /// </summary>
        private sealed class FindStatusBarItemByTypeFromGCStatusBarCollection
        {
           public Type m_item;
            public bool Compare(IGCStatusBarItem item)
            {
                // Matches the exact runtime type only, so an item of a derived type does not
                // match.
                return item.GetType() == m_item;
            }

        }

        /// <summary>
        /// Gets the first task of the current tab.
        /// </summary>
        public delegate WorkflowPanelTask GetTabViewFirstTaskDelegate();

        private delegate void DO_UPDATE_STATUS_BAR();

    }
}
