/*
 * A window that invokes the OnUnchecked callback from its checkbox handler, only when a callback
 * has been assigned.
 */
using System;
using System.Windows;
using TeltaLix.Wpf.Extensions;

namespace TeltaLix.CommonControls.UI.ItemsSelection;

/// <summary>
///     Interaction logic for ListViewFilesSelectionInfo.xaml
/// </summary>
public partial class ListViewFilesSelectionInfo : Window
{
    public Action OnUnchecked;

    public ListViewFilesSelectionInfo()
    {
        // The instance is not kept; it is created only to run its constructor before the markup
        // loads.
        new WpfStylesPreload();

        InitializeComponent();
    }

    private void CheckBox_Checked(object sender, RoutedEventArgs e)
    {
        if (OnUnchecked != null)
            OnUnchecked();
    }
}
