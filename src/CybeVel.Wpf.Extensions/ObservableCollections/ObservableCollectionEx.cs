/*
 * An ObservableCollection subclass that adds no members of its own.
 */
using System.Collections.ObjectModel;

namespace CybeVel.Wpf.Extensions.ObservableCollections
{
    public class ObservableCollectionEx<T> : ObservableCollection<T>
    {
    }
}
