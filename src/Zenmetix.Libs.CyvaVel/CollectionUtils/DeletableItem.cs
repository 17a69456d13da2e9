/*
 * Wraps a value with a deletion flag that starts false and, once SetForDeletion is called, stays
 * true, since nothing here resets it.
 */
namespace Zenmetix.Libs.CyvaVel.CollectionUtils
{
    public class DeletableItem<T>
    {
        private readonly T item;

        private bool isDeleted;

        public DeletableItem(T item)
        {
            this.item = item;
            isDeleted = false;
        }

        public T Item { get { return item; } }

        public bool IsDeleted { get { return isDeleted; } }

        public void SetForDeletion()
        {
            isDeleted = true;
        }
    }
}
