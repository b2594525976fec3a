using System;
using System.ComponentModel;

namespace TeltaLix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base
{
    /// <summary>
    /// Base of the dimensioning dialogs' view models; Close asks the view to close with a result.
    /// </summary>
    public abstract class ViewModelBaseForDetails : INotifyPropertyChanged
    {
        public event Action<bool> Close;

        public event PropertyChangedEventHandler PropertyChanged;

        public void CloseView(bool result)
        {
            Close?.Invoke(result);
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
