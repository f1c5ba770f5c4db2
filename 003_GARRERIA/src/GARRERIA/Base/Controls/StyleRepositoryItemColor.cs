/*
 * Event argument types for toolbar items: one carries an untyped key, the other an item name.
 */
using System;

namespace GARRERIA.Base.Controls
{
    public class GoItemToolbarEventArgs : EventArgs
    {
        private object mKey;

        public GoItemToolbarEventArgs(object key)
        {
            this.mKey = key;
        }

        public object Key { get => mKey; }
    }

    public class ItemClickEventArgs : EventArgs
    {
        private string mItemName;

        public ItemClickEventArgs(string itemName)
        {
            this.mItemName = itemName;
        }

        /// <summary>
        /// Trims on every read, so spaces around the name passed to the constructor never reach
        /// handlers.
        /// </summary>
        public string Name { get => mItemName.Trim(); }
    }
}
