/*
 * Event data holding the text before and after a change in two public writable fields; the
 * constructor takes the old text first, then the new.
 */
using System;

namespace Brimeto.TELMELIX.UI
{
    public class TextChangeEventAgrs : EventArgs
    {
        public Brimeto.Notelib.NLSmartString m_oldString;
        public Brimeto.Notelib.NLSmartString m_newString;

        public TextChangeEventAgrs(Brimeto.Notelib.NLSmartString old, Brimeto.Notelib.NLSmartString newString)
        {
            m_oldString = old;
            m_newString = newString;
        }
    }
}
