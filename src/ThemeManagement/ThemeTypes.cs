namespace ZALRIREN.Framework.ThemeManagement
{
    /// <summary>
    /// The container's themes.
    /// </summary>
    public enum ThemeTypes
    {
        GenericTheme,
        FCDarkTheme
    }
}
