/*
 * Loads XAML resource dictionaries from this assembly's components by pack URI and merges them
 * into a tree configuration window. The templates, combo box styles and headers they define can
 * then be found by key from that window's content. One method adds the general set for
 * configuration tabs: assemblies, part configuration, joins, hip and valley, dimensioning, marking
 * and numbering. The other adds only the truss member mark templates. Each call creates fresh
 * dictionaries and appends them, so calling a method twice adds the same dictionaries a second
 * time.
 */
using System;
using System.Windows;
using CybeVel.CommonControls.UI.TreeConfiguration;

/// <summary>
/// Adds the template resource dictionaries to tree configuration windows.
/// </summary>
public static class TreeConfigWindowHelper
{
    public static void SetTemplateDictionaries(TreeConfigMainWindow window)
    {
        // Setting Source loads and parses each XAML file right away. A path that does not resolve
        // throws here, before any dictionary has been merged into the window.
        var comboBox = new ResourceDictionary { Source = new Uri("pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Dictionaries\\ComboBox.xaml", UriKind.RelativeOrAbsolute) };
        var headerTemplates = new ResourceDictionary { Source = new Uri("pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Dictionaries\\HeaderTemplates.xaml", UriKind.RelativeOrAbsolute) };
        var smartAssembliesTemplates = new ResourceDictionary { Source = new Uri("pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\SmartAssemblies\\Templates.xaml", UriKind.RelativeOrAbsolute) };
        var smartAssembliesConfigTemplates = new ResourceDictionary { Source = new Uri("pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\SmartAssemblies\\ConfigTemplates.xaml", UriKind.RelativeOrAbsolute) };
        var partConfigurationTabTemplates = new ResourceDictionary { Source = new Uri("pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\View\\TabTemplates.xaml", UriKind.RelativeOrAbsolute) };
        var customJoinTabTemplates = new ResourceDictionary { Source = new Uri("pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Classes\\Joins\\CustomFramingJoins\\ViewModel\\CustomJoinVmTabTemplates.xaml", UriKind.RelativeOrAbsolute) };
        var hipValleyTabTemplates = new ResourceDictionary { Source = new Uri("pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Classes\\Roof\\HipValley\\HipValleyConfigVmTabTemplates.xaml", UriKind.RelativeOrAbsolute) };
        var framingDimensioningTabTemplates = new ResourceDictionary { Source = new Uri("pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\FramingDimensioning\\UI\\Resources\\TemplateResources\\TabTemplates.xaml", UriKind.RelativeOrAbsolute) };
        var markingConfigTemplates = new ResourceDictionary { Source = new Uri("pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Classes\\CNC\\MarkingConfig\\Templates.xaml", UriKind.RelativeOrAbsolute) };
        var numberingSetupTabTemplates = new ResourceDictionary { Source = new Uri("pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Classes\\Mark\\NumberingSetup\\View\\NumberingSetupTabTemplates.xaml", UriKind.RelativeOrAbsolute) };

        // Order matters for duplicate keys because WPF searches merged dictionaries from the last
        // added to the first. A key defined in both the combo box dictionary and the numbering
        // setup dictionary resolves to the numbering setup one.
        window.Resources.MergedDictionaries.Add(comboBox);
        window.Resources.MergedDictionaries.Add(headerTemplates);
        window.Resources.MergedDictionaries.Add(smartAssembliesTemplates);
        window.Resources.MergedDictionaries.Add(smartAssembliesConfigTemplates);
        window.Resources.MergedDictionaries.Add(partConfigurationTabTemplates);
        window.Resources.MergedDictionaries.Add(customJoinTabTemplates);
        window.Resources.MergedDictionaries.Add(hipValleyTabTemplates);
        window.Resources.MergedDictionaries.Add(framingDimensioningTabTemplates);
        window.Resources.MergedDictionaries.Add(markingConfigTemplates);
        window.Resources.MergedDictionaries.Add(numberingSetupTabTemplates);
    }

    /// <summary>
    /// The truss dictionary is appended after whatever the window already holds, so its keys take
    /// precedence over same-named keys in earlier merged dictionaries.
    /// </summary>
    public static void SetTrussNumberingTemplateDictionaries(TreeConfigMainWindow window)
    {
        var trussMemberMarkTabTemplates = new ResourceDictionary { Source = new Uri("pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\TrussRT\\TrussMemberMark\\View\\TrussMemberMarkTabTemplates.xaml", UriKind.RelativeOrAbsolute) };
        window.Resources.MergedDictionaries.Add(trussMemberMarkTabTemplates);
    }
}
