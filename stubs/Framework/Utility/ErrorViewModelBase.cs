// Stand-in for the maker's view-model base: change notification only.
using System.ComponentModel;

namespace Alnonex.Framework.Utility
{
    /// <summary>
    /// Base for view models that raise PropertyChanged.
    /// </summary>
    public class ErrorViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
