/*
 * Keeps a DockingManager's AvalonDock theme in step with the container theme. On a theme change it
 * sets a new theme object that matches the new theme type, and it does this through the manager's
 * dispatcher because the theme belongs to a UI object.
 */
using Alnonex.AvalonDock;
using Alnonex.AvalonDock.Themes;
using ZALRIREN.Framework.ThemeManagement;
using System;


namespace ZALRIREN.Framework.FCClientInfrastructure.PluginTheme
{
    public class PluginThemeSelfHost : IThemeSelfHost
    {
        private readonly DockingManager _dockingManager;

        public PluginThemeSelfHost(DockingManager dockingManager)
        {
            // Required at construction, because every theme change writes through this manager.
            _dockingManager = dockingManager ?? throw new ArgumentNullException(nameof(dockingManager));
        }

        /// <summary>
        /// The function that will be called when the container theme changed.
        /// </summary>
        /// <param name="oldThemeType">Old theme.</param>
        /// <param name="newThemeType">New theme.</param>
        public void OnThemeChanged(ThemeTypes oldThemeType, ThemeTypes newThemeType)
        {
            // Invoke is synchronous, so the caller waits until the theme is set, and an exception
            // from the switch comes back out of Invoke.
            _dockingManager.Dispatcher.Invoke(() =>
            {
                switch (newThemeType)
                {
                    case ThemeTypes.GenericTheme:
                        _dockingManager.Theme = new GenericTheme();
                        break;
                    case ThemeTypes.FCDarkTheme:
                        _dockingManager.Theme = new FcDarkTheme();
                        break;
                    default:
                        // Only two theme types are handled; any other value throws and leaves the
                        // current theme unchanged.
                        throw new ArgumentOutOfRangeException(nameof(newThemeType), newThemeType, null);
                }
            });
        }
    }
}
