// Stand-in for the maker's docking library: an element of the layout model.
namespace Alnonex.AvalonDock.Layout
{
    public interface ILayoutElement
    {
    }
}
