using TeltaLix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

namespace TeltaLix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels
{
    /// <summary>
    /// View model of the configuration settings dialog.
    /// </summary>
    public class ConfigurationSettingsMainViewModel : ViewModelBaseForDetails
    {
    }
}
