/*
 * Holds the list of choices and the current choice for a combo box of display models over any item
 * type. Both are set in the constructor and can be replaced later through their properties.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using TeltaLix.Common.Model;
using TeltaLix.Wpf.Extensions.Base;

namespace TeltaLix.CommonControls.UI.ItemsSelection;

public class ComboBoxViewModel<T> : ViewModelBaseWithUIValidation
{
    private ObservableCollection<DisplayModel<T>> _availableItems = new();

    private DisplayModel<T> _selectedItem;

    public ComboBoxViewModel(List<DisplayModel<T>> availableItems, DisplayModel<T> selectedItem)
    {
        // The caller's list is copied into a new collection, so later changes to that list are not
        // seen here.
        AvailableItems = new ObservableCollection<DisplayModel<T>>(availableItems);

        SelectedItem = selectedItem;
    }

    public DisplayModel<T> SelectedItem
    {
        get => _selectedItem;
        set => SetProperty(ref _selectedItem, value);
    }

    public ObservableCollection<DisplayModel<T>> AvailableItems
    {
        get => _availableItems;
        set => SetProperty(ref _availableItems, value);
    }
}
