/*
 * Tree node for WPF binding that adds a description, an owning site id, and visibility and
 * expansion flags to TextDataItem. Only ItemVisibility and ShouldBeExpanded raise PropertyChanged,
 * and they raise it on every set, even when the value is unchanged. Description changes are not
 * announced.
 */
using System.ComponentModel;
using System.Windows;

namespace RALNONO.Common.CustomTypes.RecursiveTree
{
    public class DataItemWithDescription : TextDataItem, INotifyPropertyChanged
    {
        private string _description;

        public string Description
        {
            get => _description;

            set
            {
                if (value != _description)
                    _description = value;
            }
        }

        public System.Guid OwnerSiteUID { get; set; }

        private Visibility _itemVisibility;
        public Visibility ItemVisibility
        {
            get { return _itemVisibility; }
            set { _itemVisibility = value;
                OnPropertyChanged("ItemVisibility");
            } 
        }

        private bool _shouldBeExpanded;
        public bool ShouldBeExpanded
        {
            get { return _shouldBeExpanded; }
            set { _shouldBeExpanded = value; 
                OnPropertyChanged("ShouldBeExpanded");
            } 
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// A null name yields PropertyChangedEventArgs that WPF reads as all properties having
        /// changed.
        /// </summary>
        public void OnPropertyChanged(string propertyName = null)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
