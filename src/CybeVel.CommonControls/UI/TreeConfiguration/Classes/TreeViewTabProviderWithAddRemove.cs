/*
 * Adds images, a group caption, an untyped data payload and add and remove commands to a tree tab.
 * Each setter stores its value and raises PropertyChanged through the base class. Both commands
 * hand the tab itself to weak actions supplied by the owner, so the tab never keeps the owner's
 * target alive, and once that target is collected the command does nothing.
 */
using System.Windows.Input;
using CybeVel.Wpf.Extensions.Base;
using CybeVel.Wpf.Extensions.EventsHandlers.WeakAction;

namespace CybeVel.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// A tab with images that can be added to or removed from the tree.
    /// </summary>
    public class TreeViewTabProviderWithAddRemove : TreeViewTabProviderBase
    {
        private string _tabInnerImage;
        private string _tabOutterImage;
        private bool _tabOutterImageVisible;
        private string _groupBoxDisplayName;
        /// <summary>
        /// Holds whatever the owner attaches; the tab itself never reads it.
        /// </summary>
        private object _data;

        public TreeViewTabProviderWithAddRemove(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction)
        {
            // Either action may be null, and the null-conditional call then makes its command a
            // no-op. The command parameter is ignored, because the action always receives this
            // tab.
            AddTabCommand = new RelayCommandWithRS(param => addTabAction?.Execute(this));
            RemoveTabCommand = new RelayCommandWithRS(param => removeTabAction?.Execute(this));
        }

        public ICommand AddTabCommand { get; }

        public ICommand RemoveTabCommand { get; }

        public string TabInnerImage
        {
            get
            {
                return _tabInnerImage;
            }
            set
            {
                _tabInnerImage = value;
                OnPropertyChanged(nameof(TabInnerImage));
            }
        }

        public string TabOutterImage
        {
            get
            {
                return _tabOutterImage;
            }
            set
            {
                _tabOutterImage = value;
                OnPropertyChanged(nameof(TabOutterImage));
            }
        }

        /// <summary>
        /// Only stored and announced here; the tab itself never shows or hides the outer image.
        /// </summary>
        public bool TabOutterImageVisible
        {
            get
            {
                return _tabOutterImageVisible;
            }
            set
            {
                _tabOutterImageVisible = value;
                OnPropertyChanged(nameof(TabOutterImageVisible));
            }
        }

        public string GroupBoxDisplayName
        {
            get
            {
                return _groupBoxDisplayName;
            }
            set
            {
                _groupBoxDisplayName = value;
                OnPropertyChanged(nameof(GroupBoxDisplayName));
            }
        }

        public object Data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
                OnPropertyChanged(nameof(Data));
            }
        }
    }
}
