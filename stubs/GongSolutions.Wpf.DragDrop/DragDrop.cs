// Stand-in for gong-wpf-dragdrop (GongSolutions.Wpf.DragDrop), which is not served here: only the
// two attached properties that let the user reorder the items of a list by dragging them.
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GongSolutions.Wpf.DragDrop;

/// <summary>
/// Drag reorder within one ItemsControl: an item dragged from a drag source and dropped on a drop
/// target showing the same ItemsSource (an IList) moves to the place of the item it is dropped on,
/// or to the end.
/// </summary>
public static class DragDrop
{
    private const string Format = "GongSolutions.Wpf.DragDrop.Item";

    public static readonly DependencyProperty IsDragSourceProperty = DependencyProperty.RegisterAttached(
        "IsDragSource", typeof(bool), typeof(DragDrop), new PropertyMetadata(false, OnIsDragSourceChanged));

    public static readonly DependencyProperty IsDropTargetProperty = DependencyProperty.RegisterAttached(
        "IsDropTarget", typeof(bool), typeof(DragDrop), new PropertyMetadata(false, OnIsDropTargetChanged));

    private static Point _startPoint;
    private static object _draggedItem;

    public static void SetIsDragSource(UIElement element, bool value) => element.SetValue(IsDragSourceProperty, value);

    public static void SetIsDropTarget(UIElement element, bool value) => element.SetValue(IsDropTargetProperty, value);

    private static void OnIsDragSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var element = (UIElement)d;
        element.PreviewMouseLeftButtonDown -= OnMouseDown;
        element.PreviewMouseMove -= OnMouseMove;
        if ((bool)e.NewValue)
        {
            element.PreviewMouseLeftButtonDown += OnMouseDown;
            element.PreviewMouseMove += OnMouseMove;
        }
    }

    private static void OnIsDropTargetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var element = (UIElement)d;
        element.AllowDrop = (bool)e.NewValue;
        element.Drop -= OnDrop;
        if ((bool)e.NewValue)
            element.Drop += OnDrop;
    }

    private static void OnMouseDown(object sender, MouseButtonEventArgs e)
    {
        _startPoint = e.GetPosition(null);
        _draggedItem = ItemAt((ItemsControl)sender, e.OriginalSource);
    }

    // Starts the drag once the mouse has moved past the system drag distance with the button down.
    private static void OnMouseMove(object sender, MouseEventArgs e)
    {
        if (_draggedItem == null || e.LeftButton != MouseButtonState.Pressed)
            return;

        var moved = e.GetPosition(null) - _startPoint;
        if (Math.Abs(moved.X) < SystemParameters.MinimumHorizontalDragDistance
            && Math.Abs(moved.Y) < SystemParameters.MinimumVerticalDragDistance)
            return;

        var item = _draggedItem;
        _draggedItem = null;
        System.Windows.DragDrop.DoDragDrop((DependencyObject)sender, new DataObject(Format, item), DragDropEffects.Move);
    }

    private static void OnDrop(object sender, DragEventArgs e)
    {
        var itemsControl = (ItemsControl)sender;
        var list = itemsControl.ItemsSource as IList;
        var item = e.Data.GetData(Format);
        var from = list?.IndexOf(item) ?? -1;
        if (from < 0)
            return;

        var target = ItemAt(itemsControl, e.OriginalSource);
        var to = target == null ? list.Count - 1 : list.IndexOf(target);
        if (to < 0 || to == from)
            return;

        list.RemoveAt(from);
        list.Insert(to, item);
    }

    // The item whose container holds the given element, or null outside any item.
    private static object ItemAt(ItemsControl itemsControl, object source)
    {
        var container = source is DependencyObject element ? ItemsControl.ContainerFromElement(itemsControl, element) : null;
        return container == null ? null : itemsControl.ItemContainerGenerator.ItemFromContainer(container);
    }
}
