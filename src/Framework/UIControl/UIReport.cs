/*
 * Holds one report row: a name and value as NLSmartString, a highlight flag, a writable ShowColon
 * flag that starts true, and a writable DisplayData object. ReportLinkItem adds a link text and an
 * EventHandler. Those are set only in constructors and read through get-only properties. It builds
 * its base with the two-argument constructor, so link items are never highlighted.
 */
using System;
using System.Windows.Forms;

using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.UIControl
{
    public class ReportItem
    {
        public object DisplayData;	
        private readonly NLSmartString name;
        private readonly NLSmartString value;
        private readonly bool highlight = false;
        public bool ShowColon = true;

        public NLSmartString Name
        {
            get { return name; }
        }

        public NLSmartString Value
        {
            get { return value; }
        }

        public bool Highlight
        {
            get { return highlight; }
        }

        /// <summary>
        /// Forwards to the three-argument constructor with highlight set to false.
        /// </summary>
        public ReportItem(NLSmartString name, NLSmartString value)
            : this(name, value, false)
        {
        }

        public ReportItem(NLSmartString name, NLSmartString value, bool highlight)
        {
            this.name = name;
            this.value = value;
            this.highlight = highlight;
        }
    }

    public class ReportLinkItem : ReportItem
    {
        private readonly NLSmartString link;
        private readonly EventHandler handler;

        public EventHandler Handler
        {
            get { return handler; }
        }

        public NLSmartString Link
        {
            get { return link; }
        }

        public ReportLinkItem(NLSmartString name, NLSmartString value, NLSmartString link, EventHandler handler) :
            base(name, value)
        {
            this.link = link;
            this.handler = handler;
        }
    }
}
