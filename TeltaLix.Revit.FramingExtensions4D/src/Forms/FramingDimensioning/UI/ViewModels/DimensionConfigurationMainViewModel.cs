using TeltaLix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

namespace TeltaLix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels
{
    /// <summary>
    /// View model of the dimension configuration dialog.
    /// </summary>
    public class DimensionConfigurationMainViewModel : ViewModelBaseForDetails
    {
        /// <summary>
        /// Called once the window is laid out; every binding then reads this view model afresh.
        /// </summary>
        public void Load()
        {
            RaisePropertyChanged(string.Empty);
        }
    }
}
