using System;
using Brimeto.TELMELIX.Testing.API;

namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// A topbar is also a text change listener, so text changes of its items reach it and can be
    /// passed on to its own listeners.
    /// </summary>
    public interface IScrollingTopbarControl : IGCUIControl, IDisposable, ITestableElement, IDataItemTextChangeListener, IGCToolbar
    {
        /// <summary>
        /// Adds new data view to the topbar control. A single control can be added to several
        /// topbars with the help of a different IDataItem object for each topbar, and a single
        /// IDataItem object can be added to different controls, because it is the parameter that
        /// decides the use of the DataItem object.
        /// </summary>
        /// <param name="dataItem">the data item to add</param>
        /// <returns>IScrollingTopbarItemControl for the item added</returns>
        IScrollingTopbarItemControl AddDataItem(IScrollingTopbarItem dataItem);

        /// <summary>
        /// Removes all the avilable data items on this control.
        /// </summary>
        void RemoveAllDataItems();

        /// <summary>
        /// Gets the first displayed item, equal to zero
        /// if the buttons are at their limits.
        /// </summary>
        /// <returns>the begining item index</returns>
        int GetBeginningItem();

        /// <summary>
        /// Sets the first displayed item.
        /// </summary>
        /// <param name="iItemNo">new index of begining item</param>
        void SetBeginningItem(int iItemNo);

        /// <summary>
        /// Adds a new Data item change event listener.
        /// </summary>
        /// <param name="listener">new change event's listener</param>
        void AddDataItemTextChangeListener(IDataItemTextChangeListener listener);

        /// <summary>
        /// Removes a listener added with AddDataItemTextChangeListener.
        /// </summary>
        void RemoveDataItemTextChangeListener(IDataItemTextChangeListener listener);
    }
}
