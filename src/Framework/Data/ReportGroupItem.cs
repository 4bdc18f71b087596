/*
 * Collects report rows into a group that keeps them in the order they were added. Rows enter only
 * through the AddItem overloads, which either build a row from a name and value (optionally
 * highlighted) or take a ready-made one. GetReportItems hands the rows back lazily, and IsEmpty
 * reports whether any were added.
 */
using System.Collections.Generic;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.UIControl;

namespace Brimeto.TELMELIX.Framework.Data
{
    public class ReportGroupItem : ReportItem
    {
        /// <summary>
        /// Key of the data slot that holds a report group in the workflow args.
        /// </summary>
        public const string DataType = "DataType";

        readonly uint _displayId;
        readonly List<ReportItem> _items;

        bool _forceSubItemsIndent;
        public bool ForceSubItemsIndent
        {
            get => _forceSubItemsIndent;
            set { _forceSubItemsIndent = value; }
        }

        public uint DisplaySetting => _displayId;

        /// <summary>
        /// Builds a group with display id 0 and no name or value.
        /// </summary>
        public ReportGroupItem()
            : this(0, null, null)
        {
        }

        public ReportGroupItem(uint displayId, NLSmartString name, NLSmartString value)
            : base(name, value)
        {
            _items = new List<ReportItem>();
            _displayId = displayId;
            ForceSubItemsIndent = false;
        }

        public void AddItem(NLSmartString name, NLSmartString value)
        {
            _items.Add(new ReportItem(name, value));
        }

        public void AddItem(NLSmartString name, NLSmartString value, bool highlight)
        {
            _items.Add(new ReportItem(name, value, highlight));
        }

        public void AddItem(ReportItem item)
        {
            _items.Add(item);
        }

        /// <summary>
        /// Iterates the live list lazily, so rows added before enumeration starts still appear, but
        /// adding one mid-enumeration throws InvalidOperationException; callers get no handle to
        /// modify the list itself.
        /// </summary>
        public IEnumerable<ReportItem> GetReportItems()
        {
            foreach(ReportItem item in _items)
            {
                yield return item;
            }
        }

        public bool IsEmpty()
        {
            return _items.Count == 0;
        }
    }
}
