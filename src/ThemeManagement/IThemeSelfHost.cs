namespace ZALRIREN.Framework.ThemeManagement
{
    /// <summary>
    /// A plug-in part that follows the container's theme itself.
    /// </summary>
    public interface IThemeSelfHost
    {
        /// <summary>
        /// Called when the container's theme changes.
        /// </summary>
        void OnThemeChanged(ThemeTypes oldThemeType, ThemeTypes newThemeType);
    }
}
