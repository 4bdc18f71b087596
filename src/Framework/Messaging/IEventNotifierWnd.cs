/*
 * Exposes a native window handle and raises an event carrying EventNotifierArgs for each new
 * message.
 */
using System;

namespace Brimeto.TELMELIX.Framework.Messaging
{
    public delegate void NewMessageEventHandler(object sender, EventNotifierArgs e);
    public interface IEventNotifierWnd
    {
        IntPtr WndHandle
        {
            get;
        }

        event NewMessageEventHandler OnNewMessageEvent;
    }

}
