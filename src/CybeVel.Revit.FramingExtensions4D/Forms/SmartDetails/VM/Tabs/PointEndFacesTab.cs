/*
 * Sets up the tab for the point end-faces tree: the constructor passes its four delegates to
 * MouseMoveChangeImageTabBase unchanged, then sets TAG and the tab's inner image.
 */
using System;
using System.Runtime.InteropServices;
using CybeVel.CommonControls.UI.TreeConfiguration;
using CybeVel.CommonControls.UI.TreeConfiguration.Classes;
using CybeVel.ElementExtentions.Views;
using CybeVel.LoggingUtility;
using CybeVel.Revit.FramingExtensions4D.Classes.Utils;
using CybeVel.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Controls;
using CybeVel.Revit.FramingExtensions4D.Forms.SmartDetails.VM.TreeConfiguration.TreeConfigurationItems.ElementViewFaceConfiguration;
using CybeVel.Wpf.Extensions.EventsHandlers.WeakAction;

namespace CybeVel.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;

public class PointEndFacesTab : MouseMoveChangeImageTabBase
{
    public PointEndFacesTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
                         WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
                         WeakFunc<bool> canAddTab,
                         WeakFunc<bool> canRemoveTab)
                      : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
    {
        // TAG gets the class name as text, "PointEndFacesTab".
        TAG = nameof(PointEndFacesTab);
        // A WPF pack URI into this assembly's resources; only the file name varies, and
        // LocalizedFileNameProvider chooses it from the base name given here.
        TabInnerImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\" + LocalizedFileNameProvider.GetLocalizedFileName("PointEndFacesTree_Tab1_2D_X.png");
    }

    /// <summary>
    /// Declares the Win32 GDI DeleteObject function, which releases a GDI object handle and returns
    /// true on success.
    /// </summary>
    [DllImport("gdi32.dll")]
    public static extern bool DeleteObject(IntPtr hObject);
}
