// Stand-in for the maker's docking library: saves and loads a DockingManager's anchorables as XML.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace Alnonex.AvalonDock.Layout.Serialization
{
    /// <summary>
    /// Writes each anchorable's ContentId, Title and IsVisible in order, and reads them back into
    /// new anchorables that take the content of the old ones with the same ContentId.
    /// </summary>
    public class XmlLayoutSerializer
    {
        private static readonly XmlSerializer _xmlSerializer = new XmlSerializer(typeof(List<LayoutAnchorable>));
        private readonly DockingManager _manager;

        public XmlLayoutSerializer(DockingManager manager)
        {
            _manager = manager;
        }

        public void Serialize(TextWriter writer)
        {
            _xmlSerializer.Serialize(writer, _manager.Layout.Anchorables.ToList());
        }

        public void Deserialize(TextReader reader)
        {
            var anchorables = _manager.Layout.Anchorables;
            var loaded = (List<LayoutAnchorable>)_xmlSerializer.Deserialize(reader);
            foreach (var item in loaded)
            {
                item.Content = anchorables.FirstOrDefault(a => a.ContentId == item.ContentId)?.Content;
            }
            anchorables.Clear();
            loaded.ForEach(anchorables.Add);
        }
    }
}
