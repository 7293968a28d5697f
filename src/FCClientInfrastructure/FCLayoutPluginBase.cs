using Alnonex.AvalonDock;
using Alnonex.Framework.Utility.Wpf;
using ZALRIREN.Framework.Utility;
using ZALRIREN.Framework.BaseControls;

using System.Windows;
using System.Windows.Controls;

namespace ZALRIREN.Framework.FCClientInfrastructure
{
    public class FCLayoutPluginBase: UserControl
    {
        private string _layoutID;
        private string _userNo;
        private LayoutManager _layoutManager = null;
        private DockingManager _dockingManager;
        private bool _isFirstLoad = true;
        private MenuItem menuUnlockLayout;
        private MenuItem menuLockLayout;
        private MenuItem menuShowLayout;

        public FCLayoutPluginBase()
        {
            Loaded -= FCLayoutPluginBase_Loaded;
            Loaded += FCLayoutPluginBase_Loaded;
        }

        public void Init(string layoutID, string userNo, DockingManager dockingManager)
        {
            _layoutID = layoutID;
            _userNo = userNo;
            _dockingManager = dockingManager;
        }

        private void FCLayoutPluginBase_Loaded(object sender, RoutedEventArgs e)
        {
            if (_isFirstLoad && _dockingManager != null)
            {
                _isFirstLoad = false;
                InitContextMenu();
                InitLayoutManager();
            }
        }

        private void InitContextMenu()
        {
            ContextMenu topMenu = new ContextMenu();

            menuUnlockLayout = new MenuItem();
            menuUnlockLayout.Header = "解锁布局";
            menuUnlockLayout.Click += OnUnlockLayout;
            topMenu.Items.Add(menuUnlockLayout);

            menuLockLayout = new MenuItem();
            menuLockLayout.Header = "锁定布局";
            menuLockLayout.Click += OnLockLayout;
            menuLockLayout.Visibility = Visibility.Collapsed;
            topMenu.Items.Add(menuLockLayout);

            menuShowLayout = new MenuItem();
            menuShowLayout.Header = "显示模块";
            menuShowLayout.Visibility = Visibility.Collapsed;
            menuShowLayout.ItemTemplate = ResourceHelper.GetResource<DataTemplate>("LayoutShowItemTemplate");
            topMenu.Items.Add(menuShowLayout);

            var menuResetLayout = new MenuItem();
            menuResetLayout.Header = "重置布局";
            menuResetLayout.Click += OnResetLayout;
            topMenu.Items.Add(menuResetLayout);

            this.ContextMenu = topMenu;
        }

        private void OnUnlockLayout(object sender, RoutedEventArgs e)
        {
            HandleUnlockLayout();
        }

        private void HandleUnlockLayout()
        {
            _dockingManager.Layout.LockLayout = false;
            menuLockLayout.Visibility = Visibility.Visible;
            menuShowLayout.Visibility = Visibility.Visible;
            menuUnlockLayout.Visibility = Visibility.Collapsed;
        }

        private void OnLockLayout(object sender, RoutedEventArgs e)
        {
            HandleLockLayout();
            _layoutManager.SaveLayout();
        }

        private void HandleLockLayout()
        {
            _dockingManager.Layout.LockLayout = true;
            menuLockLayout.Visibility = Visibility.Collapsed;
            menuShowLayout.Visibility = Visibility.Collapsed;
            menuUnlockLayout.Visibility = Visibility.Visible;
        }

        private void OnResetLayout(object sender, RoutedEventArgs e)
        {
            HandleResetLayout();
        }

        private void HandleResetLayout()
        {
            _layoutManager.LoadLayout(true);
            HandleLockLayout();
        }

        private void InitLayoutManager()
        {
            if (_layoutManager == null)
            {
                var layoutID = _layoutID;
#if DEBUG
                layoutID += "_Debug";
#endif
                _layoutManager = new LayoutManager(_dockingManager, layoutID, _userNo, menuShowLayout);
                _layoutManager.LoadLayout(false);

                _dockingManager.Layout.LockLayout = true;
            }
        }
    }
}
