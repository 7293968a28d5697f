/*
 * Base view model that gives each screen fixed pools of busy indicators and a loaded flag. The
 * constructor creates ten loading and ten busy status entries, which LoadingViewModelEx addresses
 * by index. Load and unload commands set IsLoaded through overridable hooks. The property setters
 * raise change notification only when the value actually differs.
 */
using Alnonex.Framework.Api;
using Alnonex.Framework.Utility;
using ZALRIREN.Framework.FCClientInfrastructure.Wpf.Models;
using ZALRIREN.Framework.Models;
using ZALRIREN.Framework.ThemeManagement;
using System.Collections.Generic;
using System.Windows.Input;

namespace ZALRIREN.Framework.FCClientInfrastructure.Wpf
{
    public class FCViewModelBase : ErrorViewModelBase
    {
        private IList<BusyStatus> _busyStatusList;
        private IList<BusyStatus> _loadingStatusList;
        private bool _isLoaded;
        private ICommand _loadCommand;

        public ILoggerContext LoggerContext { get; private set; }

        public FCViewModelBase(ILoggerContext loggerContext)
        {
            _loadingStatusList = new List<BusyStatus>();
            _busyStatusList = new List<BusyStatus>();
            LoggerContext = loggerContext;
            // Ten idle entries per list give valid indexes 0 to 9; the setters are private, so the
            // list objects themselves are only replaced from inside this class.
            for (int i = 0; i < 10; i++)
            {
                _loadingStatusList.Add(new BusyStatus() { IsBusy = false });
                _busyStatusList.Add(new BusyStatus() { IsBusy = false });
            }
            // The load command is created in the constructor, while the unload command is built
            // lazily on first read.
            LoadCommand = new RelayCommand(OnLoaded, false);
        }

        public IList<BusyStatus> LoadingStatusList
        {
            get { return _loadingStatusList; }
            private set
            {
                if (_loadingStatusList != value)
                {
                    _loadingStatusList = value;
                    OnPropertyChanged(nameof(LoadingStatusList));
                }
            }
        }

        public IList<BusyStatus> BusyStatusList
        {
            get { return _busyStatusList; }
            private set
            {
                if (_busyStatusList != value)
                {
                    _busyStatusList = value;
                    OnPropertyChanged(nameof(BusyStatusList));
                }
            }
        }

        public bool IsLoaded
        {
            get { return _isLoaded; }
            set
            {
                if (_isLoaded != value)
                {
                    _isLoaded = value;
                    OnPropertyChanged(nameof(IsLoaded));
                }
            }
        }

        public ICommand LoadCommand
        {
            get { return _loadCommand; }
            set
            {
                if (_loadCommand != value)
                {
                    _loadCommand = value;
                    OnPropertyChanged(nameof(LoadCommand));
                }
            }
        }

        /// <summary>
        /// Overrides should call the base method so that IsLoaded still becomes true.
        /// </summary>
        protected virtual void OnLoaded()
        {
            IsLoaded = true;
        }

        private ICommand _unloadCommand;

        public ICommand UnLoadCommand
        {
            // Built on first read and then cached, so every binding receives the same command
            // instance.
            get { return _unloadCommand ?? (_unloadCommand = new RelayCommand(OnUnLoaded, false)); }
        }

        /// <summary>
        /// Overrides should call the base method so that IsLoaded is cleared.
        /// </summary>
        protected virtual void OnUnLoaded()
        {
            IsLoaded = false;
        }
    }
}
