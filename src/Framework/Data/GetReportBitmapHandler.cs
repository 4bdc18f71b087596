/*
 * Callback that supplies a bitmap for a report on demand.
 */
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Data
{
    public delegate NLSmartBitmap GetReportBitmapHandler();
}
