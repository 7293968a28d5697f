using Alnonex.Framework.Utility;

namespace ZALRIREN.Framework.FCClientInfrastructure.Wpf.Models
{
    /// <summary>
    /// One loading or busy slot that a screen binds its indicator to.
    /// </summary>
    public class BusyStatus : ErrorViewModelBase
    {
        private bool _isBusy;

        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                if (_isBusy != value)
                {
                    _isBusy = value;
                    OnPropertyChanged(nameof(IsBusy));
                }
            }
        }
    }
}
