/*
 * Keeps each item's Owner pointing at this collection while the item is held here. Insertion and
 * replacement call SetOwner with this collection; removal and clearing call it with null before
 * the base collection drops the item.
 */
using System.Collections.ObjectModel;

namespace RALNONO.Common.CustomTypes.RecursiveTree
{
    public class DataRecursiveTreeItemCollection : ObservableCollection<DataItemWithDescription>
    {

        protected override void ClearItems()
        {
            // Owners are reset before base.ClearItems, while the items can still be enumerated.
            foreach (var item in this)
            {
                DiscardItem(item);
            }
            base.ClearItems();
        }

        protected override void InsertItem(int index, DataItemWithDescription item)
        {
            AdoptItem(item);
            base.InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            DiscardItem(this[index]);
            base.RemoveItem(index);
        }

        protected override void SetItem(int index, DataItemWithDescription item)
        {
            AdoptItem(item);
            base.SetItem(index, item);
        }

        private void AdoptItem(DataItemWithDescription item)
        {
            item.SetOwner(this);
        }

        private void DiscardItem(DataItemWithDescription item)
        {
            item.SetOwner(null);
        }
    }
}
