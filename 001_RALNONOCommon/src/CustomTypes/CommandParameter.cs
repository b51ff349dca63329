/*
 * Holds one command argument as a string value and its position, raising an MVVM Light
 * property-changed notification on every set, even when the new value equals the old one. The
 * string passed to RaisePropertyChanged must match the property name, or bound views will miss the
 * change.
 */
using GalaSoft.MvvmLight;

namespace RALNONO.Common.CustomTypes
{
    public class CommandParameter : ViewModelBase
    {
        private int _paramPosition;
        private string _value;

        public int ParamPosition
        {
            get { return _paramPosition; }
            set
            {
                _paramPosition = value;
                RaisePropertyChanged("ParamPosition");
            }
        }

        public string Value
        {
            get { return _value; }
            set
            {
                _value = value;
                RaisePropertyChanged("Value");
            }
        }
    }
}
