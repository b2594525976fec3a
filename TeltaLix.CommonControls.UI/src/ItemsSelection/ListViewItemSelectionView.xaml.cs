/*
 * User control code-behind that only loads its markup layout and adds no logic.
 */
using System.Windows.Controls;

namespace TeltaLix.CommonControls.UI.ItemsSelection;

/// <inheritdoc cref="UserControl" />
public partial class ListViewItemSelectionView : UserControl
{
    public ListViewItemSelectionView()
    {
        InitializeComponent();
    }
}
