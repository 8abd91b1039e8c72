/*
 * A DependencyObject subclass that declares no members of its own.
 */
using System.Windows;

namespace CybeVel.Microsoft.Xaml.Behaviors.Media
{
    public class PlaySoundAction : DependencyObject
    {
    }
}
