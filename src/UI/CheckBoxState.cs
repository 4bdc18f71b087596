/*
 * Defines three check-box states as distinct fixed instances told apart by reference, plus event
 * data carrying one enable flag for detail mode.
 */
using System;

namespace Brimeto.TELMELIX.UI
{
    public class CheckBoxState
    {
        public static readonly CheckBoxState CheckBoxHide = new CheckBoxState();
        public static readonly CheckBoxState CheckBoxUnchecked = new CheckBoxState();
        public static readonly CheckBoxState CheckBoxChecked = new CheckBoxState();

        public override string ToString()
        {
            return "";
        }

        /// <summary>
        /// The private constructor keeps the three static fields the only instances that can exist.
        /// </summary>
        private CheckBoxState()
        {
        }
    }        
    
    public class DetailModeVisibleArgs : EventArgs
    {
        public bool Enable;

        public DetailModeVisibleArgs(bool bEnable)
        {
            Enable = bEnable;
        }
    }
}
