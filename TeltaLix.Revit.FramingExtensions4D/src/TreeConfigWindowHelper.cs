/*
 * Merges XAML resource dictionaries into a tree configuration window so their templates resolve
 * when its tabs are shown. They hold combobox styles, header templates and the tab templates of
 * several configuration areas. Truss member numbering templates are merged by a separate method,
 * so callers choose whether that area's templates are present.
 */
using TeltaLix.CommonControls.UI.TreeConfiguration;
using System;
using System.Windows;

namespace TeltaLix.Revit.FramingExtensions4D;

public static class TreeConfigWindowHelper
{
        
    /// <summary>
    /// Call before the window needs the templates. Each call adds fresh copies, so calling twice
    /// duplicates the merged entries.
    /// </summary>
    public static void SetTemplateDictionaries(TreeConfigMainWindow window)
    {
        // Pack URIs point at XAML compiled into the TeltaLix.Revit.FramingExtensions4D assembly.
        // Setting Source loads the file at once, so a missing or broken resource throws here,
        // before anything is merged.
        ResourceDictionary comboboxDictionary = new ResourceDictionary { Source = new Uri("pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\Dictionaries\\ComboBox.xaml", UriKind.RelativeOrAbsolute)};            
        ResourceDictionary headerTemplatesDictionary = new ResourceDictionary { Source = new Uri("pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\Dictionaries\\HeaderTemplates.xaml", UriKind.RelativeOrAbsolute) };
        ResourceDictionary smartAssembliesConfigDictionary = new ResourceDictionary { Source = new Uri("pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\SmartAssemblies\\Templates.xaml", UriKind.RelativeOrAbsolute) };
        ResourceDictionary frameConfigurationSmartAssembliesConfigDictionary = new ResourceDictionary { Source = new Uri("pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\SmartAssemblies\\ConfigTemplates.xaml", UriKind.RelativeOrAbsolute) };
        ResourceDictionary partConfigurationTabsDictionary = new ResourceDictionary { Source = new Uri("pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\View\\TabTemplates.xaml", UriKind.RelativeOrAbsolute) };
        ResourceDictionary joinManagerTabsDictionary = new ResourceDictionary { Source = new Uri("pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Classes\\Joins\\CustomFramingJoins\\ViewModel\\CustomJoinVmTabTemplates.xaml", UriKind.RelativeOrAbsolute) };
        ResourceDictionary hipValleyConfigVmTabTemplatesDictionary = new ResourceDictionary { Source = new Uri("pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Classes\\Roof\\HipValley\\HipValleyConfigVmTabTemplates.xaml", UriKind.RelativeOrAbsolute) };
        ResourceDictionary dimensioningTabTemplates = new ResourceDictionary { Source = new Uri("pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\FramingDimensioning\\UI\\Resources\\TemplateResources\\TabTemplates.xaml", UriKind.RelativeOrAbsolute) };
        ResourceDictionary markingConfigTabTemplates = new ResourceDictionary { Source = new Uri("pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Classes\\CNC\\MarkingConfig\\Templates.xaml", UriKind.RelativeOrAbsolute) };
        ResourceDictionary numberingSetupTabTemplates = new ResourceDictionary { Source = new Uri("pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Classes\\Mark\\NumberingSetup\\View\\NumberingSetupTabTemplates.xaml", UriKind.RelativeOrAbsolute) };
        ResourceDictionary trussNumberingTabTemplates = new ResourceDictionary { Source = new Uri("pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\TrussRT\\TrussMemberMark\\View\\TrussMemberMarkTabTemplates.xaml", UriKind.RelativeOrAbsolute) };

        // Order matters: for a key defined in more than one merged dictionary, WPF uses the one
        // added last, so later dictionaries here override earlier ones.
        window.Resources.MergedDictionaries.Add(comboboxDictionary);
        window.Resources.MergedDictionaries.Add(headerTemplatesDictionary);
        window.Resources.MergedDictionaries.Add(smartAssembliesConfigDictionary);
        window.Resources.MergedDictionaries.Add(frameConfigurationSmartAssembliesConfigDictionary);
        window.Resources.MergedDictionaries.Add(partConfigurationTabsDictionary);
        window.Resources.MergedDictionaries.Add(joinManagerTabsDictionary);
        window.Resources.MergedDictionaries.Add(hipValleyConfigVmTabTemplatesDictionary);
        window.Resources.MergedDictionaries.Add(dimensioningTabTemplates);
        window.Resources.MergedDictionaries.Add(markingConfigTabTemplates);
        window.Resources.MergedDictionaries.Add(numberingSetupTabTemplates);
    }

    /// <summary>
    /// Adds only the truss member numbering tab templates. It can be called on its own or after
    /// SetTemplateDictionaries, and repeated calls merge repeated copies.
    /// </summary>
    public static void SetTrussNumberingTemplateDictionaries(TreeConfigMainWindow window)
    {
        ResourceDictionary trussNumberingTabTemplates = new ResourceDictionary { Source = new Uri("pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\TrussRT\\TrussMemberMark\\View\\TrussMemberMarkTabTemplates.xaml", UriKind.RelativeOrAbsolute) };

        // Merged after any dictionaries already on the window, so its keys take precedence over
        // theirs.
        window.Resources.MergedDictionaries.Add(trussNumberingTabTemplates);
    }
}
