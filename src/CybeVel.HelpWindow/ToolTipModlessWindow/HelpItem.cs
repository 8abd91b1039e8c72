/*
 * A WPF control class that adds nothing to Control.
 */
using System.Windows.Controls;

namespace CybeVel.HelpWindow.ToolTipModlessWindow
{
    public class HelpItem : Control
    {
    }
}
