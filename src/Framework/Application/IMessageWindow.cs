/*
 * A disposable object that exposes a native window handle.
 */
using System;

namespace Brimeto.TELMELIX.Framework.Application
{
    public interface IMessageWindow : IDisposable
    {
        IntPtr Handle { get; }
    }
}
