using System.Windows.Media.Animation;

namespace TeltaLix.Microsoft.Xaml.Behaviors;

/// <summary>
/// Something a trigger does when it fires.
/// </summary>
public abstract class TriggerAction : Animatable
{
    protected internal abstract void Invoke(object parameter);
}
