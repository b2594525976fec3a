/*
 * Calls a bindable ICommand when its trigger fires.
 */
using System.Windows;
using System.Windows.Input;

namespace TeltaLix.Microsoft.Xaml.Behaviors;

/// <summary>
/// Executes Command when its trigger fires, if the command can execute.
/// </summary>
public class InvokeCommandAction : TriggerAction
{
    /// <summary>
    /// A dependency property, so Command can be bound in XAML.
    /// </summary>
    public static readonly DependencyProperty CommandProperty = DependencyProperty.Register(
        nameof(Command), typeof(ICommand), typeof(InvokeCommandAction));

    public ICommand Command
    {
        get => (ICommand)GetValue(CommandProperty);
        set => SetValue(CommandProperty, value);
    }

    protected internal override void Invoke(object parameter)
    {
        // The trigger's event args in parameter are dropped: CanExecute and Execute both get null.
        if (Command != null && Command.CanExecute(null))
            Command.Execute(null);
    }

    protected override Freezable CreateInstanceCore() => new InvokeCommandAction();
}
