// Stand-in for the maker's docking library: the top of a flat layout of anchorables.
using System.Collections.ObjectModel;

namespace Alnonex.AvalonDock.Layout
{
    /// <summary>
    /// Holds the layout's panels and whether the user may rearrange them.
    /// </summary>
    public class LayoutRoot : ILayoutElement
    {
        public bool LockLayout { get; set; }

        public ObservableCollection<LayoutAnchorable> Anchorables { get; } = new ObservableCollection<LayoutAnchorable>();
    }
}
