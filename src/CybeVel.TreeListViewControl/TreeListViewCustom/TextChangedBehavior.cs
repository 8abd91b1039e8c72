/*
 * A DependencyObject subclass that declares no members of its own.
 */
using System.Windows;

namespace CybeVel.TreeListViewControl.TreeListViewCustom
{
    public class TextChangedBehavior : DependencyObject
    {
    }
}
