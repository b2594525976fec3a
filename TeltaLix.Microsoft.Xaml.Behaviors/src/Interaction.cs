using System.Collections.Specialized;
using System.Windows;

namespace TeltaLix.Microsoft.Xaml.Behaviors;

/// <summary>
/// Holds the triggers attached to an element; each trigger added is attached to that element.
/// </summary>
public static class Interaction
{
    // Registered under another name, so XAML reaches the collection through GetTriggers.
    private static readonly DependencyProperty TriggersProperty = DependencyProperty.RegisterAttached(
        "ShadowTriggers", typeof(FreezableCollection<EventTrigger>), typeof(Interaction));

    public static FreezableCollection<EventTrigger> GetTriggers(DependencyObject obj)
    {
        var triggers = (FreezableCollection<EventTrigger>)obj.GetValue(TriggersProperty);
        if (triggers == null)
        {
            triggers = new FreezableCollection<EventTrigger>();
            ((INotifyCollectionChanged)triggers).CollectionChanged += (sender, e) =>
            {
                if (e.NewItems != null)
                    foreach (EventTrigger trigger in e.NewItems)
                        trigger.Attach(obj);
            };
            // As a value of the element, the collection and its triggers take the element's
            // DataContext for their bindings.
            obj.SetValue(TriggersProperty, triggers);
        }
        return triggers;
    }
}
