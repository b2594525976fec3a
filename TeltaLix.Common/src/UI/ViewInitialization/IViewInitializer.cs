using System.Windows;

namespace TeltaLix.Common.UI.ViewInitialization;

/// <summary>
/// Prepares a window after its XAML is loaded and before it gets its view model.
/// </summary>
public interface IViewInitializer
{
    void InitializeView(Window window);
}
