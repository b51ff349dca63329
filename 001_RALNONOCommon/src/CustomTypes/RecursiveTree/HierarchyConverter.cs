/*
 * WPF value converter that turns a flat DataRecursiveTreeItemCollection into a tree. A collection
 * yields its root items, those with ParentId 0. An item yields the items in its Owner whose
 * ParentId equals its Id, which are its children. Any other input gives null, and converting back
 * is not supported.
 */
using System;
using System.Linq;
using System.Windows.Data;

namespace RALNONO.Common.CustomTypes.RecursiveTree
{
    public class HierarchyConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The item's Owner is read here, so the item must already be in a
            // DataRecursiveTreeItemCollection.
            DataItemWithDescription item = value as DataItemWithDescription;
            if (item != null)
            {
                return item.Owner.Where(i=>i.ParentId == item.Id);
            }

            DataRecursiveTreeItemCollection collection = value as DataRecursiveTreeItemCollection;
            if (collection != null)
              {
                  var res = collection.Where(i => i.ParentId == 0);
                  return res;
              }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
