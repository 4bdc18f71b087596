/*
 * Attaches a read-only payload of any type to a report row; the payload is set once in the
 * constructor and never changed.
 */
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.UIControl;

namespace Brimeto.TELMELIX.Framework.Data
{
    public class ReportDataItem<T> : ReportItem
    {
        private readonly T _data;

        public T Data
        {
            get { return _data; }
        }

        public ReportDataItem(NLSmartString name, NLSmartString value, T data) 
            : base(name, value)
        {
            _data = data;
        }
    }
}
