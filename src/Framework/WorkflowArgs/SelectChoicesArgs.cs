/*
 * Typed wrapper over the base class's keyed data store for a step that offers several choices and
 * records the one picked. Each property reads or writes one string key through GetData and SetData
 * and casts the stored object on read. The constructor registers every key with its expected type,
 * so the keys exist before any property is used.
 */
using System.Collections.Generic;
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    public class SelectChoicesArgs : BaseWorkflowArgs
    {
        /// <summary>
        /// The key strings are private, so outside code reaches these values only through the
        /// properties below.
        /// </summary>
        private static string m_WorkflowTitleKey = "WorkflowTitle";
        private static string m_SelectedChoiceNameKey = "SelectedChoiceName";
        private static string m_SelectedChoiceIndexKey = "SelectedChoiceIndex";
        private static string m_SelectTextLabelKey = "SelectTextLabel";
        private static string m_SelectChoicesKey = "SelectChoices";
        private static string m_SelectErrorKey = "SelectError";

        public NLSmartString WorkflowTitle
        {
            get { return (NLSmartString)GetData(m_WorkflowTitleKey); }
            set { SetData(m_WorkflowTitleKey, value); }
        }

        public NLSmartString SelectTextLabel
        {
            get { return (NLSmartString)GetData(m_SelectTextLabelKey); }
            set { SetData(m_SelectTextLabelKey, value); }
        }

        public NLSmartString SelectedChoiceName
        {
            get { return (NLSmartString)GetData(m_SelectedChoiceNameKey); }
            set { SetData(m_SelectedChoiceNameKey, value); }
        }

        public int SelectedChoiceIndex
        {
            // The cast to int unboxes, so it throws if GetData returns null, whereas the
            // reference-type casts in the other getters pass null through.
            get { return (int)GetData(m_SelectedChoiceIndexKey); }
            set { SetData(m_SelectedChoiceIndexKey, value); }
        }

        public NLSmartString SelectError
        {
            get { return (NLSmartString)GetData(m_SelectErrorKey); }
            set { SetData(m_SelectErrorKey, value); }
        }

        public List<NLSmartString> SelectChoices
        {
            get { return (List<NLSmartString>)GetData(m_SelectChoicesKey); }
            set { SetData(m_SelectChoicesKey, value); }
        }

        public SelectChoicesArgs()
        {
            // Only the title key is registered with a default value, NLSmartString.Empty; the
            // other keys are registered with a type only.
            AddDataType(m_WorkflowTitleKey, typeof(NLSmartString), NLSmartString.Empty);
            AddDataType(m_SelectTextLabelKey, typeof(NLSmartString));
            AddDataType(m_SelectedChoiceNameKey, typeof(NLSmartString));
            // The selected index and the selected name are stored under separate keys, and nothing
            // in this class keeps them in step.
            AddDataType(m_SelectedChoiceIndexKey, typeof(int));
            AddDataType(m_SelectChoicesKey, typeof(List<NLSmartString>));
            AddDataType(m_SelectErrorKey, typeof(NLSmartString));
        }
    }
}
