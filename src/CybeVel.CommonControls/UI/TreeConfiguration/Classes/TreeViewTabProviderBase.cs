/*
 * Holds a tab's tag and display name and raises PropertyChanged after each assignment so that
 * bound views refresh; subclasses call OnPropertyChanged the same way for their own properties.
 */
using System.ComponentModel;

namespace CybeVel.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// A tab of a tree configuration window.
    /// </summary>
    public class TreeViewTabProviderBase : INotifyPropertyChanged
    {
        private string _tag;
        private string _displayName;

        public string TAG
        {
            get
            {
                return _tag;
            }
            set
            {
                _tag = value;
                // Raised on every set, even when the new value equals the old one.
                OnPropertyChanged(nameof(TAG));
            }
        }

        public string DisplayName
        {
            get
            {
                return _displayName;
            }
            set
            {
                _displayName = value;
                OnPropertyChanged(nameof(DisplayName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            // The null check lets a tab exist with no listeners attached.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
