/*
 * Defines the control a scrolling topbar returns for each data item it adds.
 */
using System;
using Brimeto.TELMELIX.Testing.API;

namespace Brimeto.TELMELIX.UI
{
    public interface IScrollingTopbarItemControl : IGCUIControl, IDisposable,  ITestableElement 
    {
        IScrollingTopbarItem DataItem { get;  }

    }
}
