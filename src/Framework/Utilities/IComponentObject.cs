/*
 * Components fill a list that the caller supplies instead of returning one.
 */
using System.Collections.Generic;

namespace Brimeto.TELMELIX.Framework.Utilities
{
    public interface IComponentObject
    {
        void GetComponentItems(List<ComponentItem> items);
    }
}
