using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Alnonex.AvalonDock;
using Alnonex.AvalonDock.Layout;
using ZALRIREN.Framework.FCClientInfrastructure;
using ZALRIREN.Framework.FCClientInfrastructure.PluginTheme;
using ZALRIREN.Framework.ThemeManagement;

namespace LayoutExample
{
    /// <summary>
    /// Does the host's part: shows one plug-in view with a docking layout and follows a theme change.
    /// Right-click the view for the layout menu.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            var app = new Application();
            app.Resources.MergedDictionaries.Add(new ResourceDictionary
            {
                Source = new Uri("pack://application:,,,/ZALRIREN.Framework;component/FCClientInfrastructure/LayoutResources.xaml")
            });

            var dockingManager = new DockingManager();
            foreach (var name in new[] { "Orders", "Deals", "Quotes" })
            {
                dockingManager.Layout.Anchorables.Add(new LayoutAnchorable { ContentId = name, Title = name, Content = new TextBlock { Text = name } });
            }

            var view = new ExamplePluginView { Content = dockingManager, Background = Brushes.White };
            view.Init("Example", "demo", dockingManager);

            new PluginThemeSelfHost(dockingManager).OnThemeChanged(ThemeTypes.GenericTheme, ThemeTypes.FCDarkTheme);

            app.Run(new Window { Title = "Layout example", Content = view });
        }
    }

    /// <summary>
    /// A plug-in view holding a DockingManager.
    /// </summary>
    public class ExamplePluginView : FCLayoutPluginBase
    {
    }
}
