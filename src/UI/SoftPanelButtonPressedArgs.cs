/*
 * Event data naming which soft-panel key was pressed; the key is fixed at construction.
 */
using System;

namespace Brimeto.TELMELIX.UI
{
    public class SoftPanelButtonPressedArgs : EventArgs
    {
        /// <summary>
        /// Members take implicit values from zero in declaration order, so inserting or reordering
        /// entries changes the number of any key stored or cast as an int.
        /// </summary>
        public enum SoftPanelKeys
        {
            Control,
            Clear,
            Enter,
            Status,
            Log,
            App,
            SVs,
            Next,
            ABC1,
            DEF2,
            GHI3,
            JKL4,
            MNO5,
            PQR6,
            STU7,
            VWX8,
            YV9,
            Zero,
            Up,
            Down,
            Left,
            Right,
            F1,
            F2,
            F3,
            F4
        }

        public SoftPanelKeys Key { get; private set; }

        public SoftPanelButtonPressedArgs(SoftPanelKeys key)
        {
            Key = key;
        }
    }
}
