/*
 * Event data pairing an item with an integer index; both properties have public setters, so either
 * can be changed after construction.
 */
using System;

namespace Zenmetix.Libs.CyvaVel.CollectionUtils
{
    public class ItemEventArgs<T> : EventArgs
    {
        private int index;
        private T item;

        public ItemEventArgs(int index, T item)
        {
            this.index = index;
            Item = item;
        }

        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        public T Item
        {
            get { return item; }
            set { item = value; }
        }
    }
}
