/*
 * Creates one instance each of several WPF style, control and behavior types and discards it, so
 * their assemblies load and their static initialization runs before later use.
 */
using CybeVel.DataAnalytics;
using CybeVel.HelpWindow.ToolTipModlessWindow;
using CybeVel.TreeListViewControl.TreeListViewCustom;
using Ac.WpfControls;
using CybeVel.Microsoft.Xaml.Behaviors.Media;

namespace CybeVel.Wpf.Preload
{
  public static class Preloader
  {
    public static void Load()
    {
      new CybeVel.Wpf.Extensions.WpfStylesPreload();
      new CybeVel.Wpf.Styles.WpfStylesPreload();
      new CybeVel.Wpf.Controls.Preload();
      new CybeVel.Wpf.Common.Preload();
      new IntegerUpDown();
      new TextChangedBehavior();
      new HelpItem();
      new PlaySoundAction();
      // The result is not kept; the call only makes the telemetry type load and initialize.
      TelemetryEvent.Create("dummy", "dummy", 1);
    }
  }
}
