// Stand-in for the maker's docking library: holds the layout and theme, with no docking UI.
using System.Windows.Controls;
using Alnonex.AvalonDock.Layout;
using Alnonex.AvalonDock.Themes;

namespace Alnonex.AvalonDock
{
    /// <summary>
    /// The control that hosts a docking layout.
    /// </summary>
    public class DockingManager : Control
    {
        public LayoutRoot Layout { get; set; } = new LayoutRoot();

        public Theme Theme { get; set; }
    }
}
