// Stand-in for the maker's docking library: walks the layout model.
using System.Collections.Generic;
using System.Linq;

namespace Alnonex.AvalonDock.Layout
{
    public static class LayoutElementEx
    {
        /// <summary>
        /// The elements below element; in this flat model, a root's anchorables.
        /// </summary>
        public static IEnumerable<ILayoutElement> Descendents(this ILayoutElement element)
        {
            var root = element as LayoutRoot;
            return root == null ? Enumerable.Empty<ILayoutElement>() : root.Anchorables;
        }
    }
}
