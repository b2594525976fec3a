/*
 * Runs actions on an element's event, found by reflection. Interaction attaches the trigger to its
 * element, then Attach or the EventName setter calls Subscribe. When the event is raised, it
 * reaches OnEvent, which invokes every action in Actions with the event args.
 */
using System;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media.Animation;

namespace TeltaLix.Microsoft.Xaml.Behaviors;

/// <summary>
/// Runs its actions each time the attached element raises the event named by EventName.
/// </summary>
[ContentProperty(nameof(Actions))]
public class EventTrigger : Animatable
{
    private static readonly DependencyPropertyKey ActionsPropertyKey = DependencyProperty.RegisterReadOnly(
        nameof(Actions), typeof(FreezableCollection<TriggerAction>), typeof(EventTrigger), new PropertyMetadata());

    private DependencyObject _associatedObject;
    private string _eventName;

    public EventTrigger()
    {
        // Set per instance because a default value in the metadata would be one collection shared
        // by every trigger.
        SetValue(ActionsPropertyKey, new FreezableCollection<TriggerAction>());
    }

    public FreezableCollection<TriggerAction> Actions => (FreezableCollection<TriggerAction>)GetValue(ActionsPropertyKey.DependencyProperty);

    public string EventName
    {
        get => _eventName;
        set
        {
            _eventName = value;
            Subscribe();
        }
    }

    internal void Attach(DependencyObject obj)
    {
        _associatedObject = obj;
        Subscribe();
    }

    // Subscribes once both the element and the event name are known, whichever is set last.
    private void Subscribe()
    {
        if (_associatedObject == null || _eventName == null)
            return;

        var eventInfo = _associatedObject.GetType().GetEvent(_eventName);
        // Binding OnEvent to this trigger fits handler types whose event-args parameter derives
        // from EventArgs, since delegate creation accepts a method with less derived parameter
        // types.
        var handler = Delegate.CreateDelegate(eventInfo.EventHandlerType, this, new EventHandler(OnEvent).Method);
        eventInfo.AddEventHandler(_associatedObject, handler);
    }

    private void OnEvent(object sender, EventArgs e)
    {
        foreach (var action in Actions)
            action.Invoke(e);
    }

    protected override Freezable CreateInstanceCore() => new EventTrigger();
}
