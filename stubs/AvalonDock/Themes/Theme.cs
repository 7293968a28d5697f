// Stand-in for the maker's docking library: the docking themes, with no styles of their own.
namespace Alnonex.AvalonDock.Themes
{
    /// <summary>
    /// A look that a DockingManager can take.
    /// </summary>
    public abstract class Theme
    {
    }

    public class GenericTheme : Theme
    {
    }

    public class FcDarkTheme : Theme
    {
    }
}
