/*
 * Keeps at most one of a group of status bar items visible: the first item in array order that is
 * active. It recomputes at construction and whenever any item raises ActiveStateChanged.
 */
using System;
using System.Linq;

namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Manages states of the list of status bar items that overlap with each other.
    /// </summary>
    public class OverlappingStatusItemsController
    {
        public IGCStatusBarItem[] Items { get; private set; }


        public OverlappingStatusItemsController(IGCStatusBarItem[] items)
        {
            // A null array or an empty one both throw ArgumentNullException.
            if (items == null || items.Length == 0)  throw new ArgumentNullException("items");

            Items = items;

            foreach (var item in items)
            {
                item.ActiveStateChanged += OnItemStateChanged;
            }

            UpdateItemsVisibility();
        }

        private void OnItemStateChanged(IGCStatusBarItem obj)
        {
            UpdateItemsVisibility();
        }

        private void UpdateItemsVisibility()
        {
            // When no item is active, activeItem is null and every item is hidden.
            var activeItem = Items.FirstOrDefault(i => i.IsActive);
            foreach (var i in Items)
            {
                i.Visible = i == activeItem;
            }
        }
    }
}
