/*
 * Attaches a read-only payload of any type to a report group, set once at construction alongside
 * its display id.
 */
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Data
{
    public class ReportGroupDataItem<T> : ReportGroupItem
    {
        private readonly T _data;

        public T Data
        {
            get { return _data; }
        }

        public ReportGroupDataItem(uint displayId, NLSmartString name, NLSmartString value, T data) : base(displayId, name, value)
        {
            _data = data;
        }
    }
}
