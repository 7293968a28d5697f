// Stand-in for the maker's docking library: one panel of the layout.
using System.ComponentModel;
using System.Xml.Serialization;

namespace Alnonex.AvalonDock.Layout
{
    /// <summary>
    /// A panel with an id, a title and content, which the user can show or hide.
    /// </summary>
    public class LayoutAnchorable : ILayoutElement, INotifyPropertyChanged
    {
        private bool _isVisible = true;

        public event PropertyChangedEventHandler PropertyChanged;

        public string ContentId { get; set; }

        public string Title { get; set; }

        [XmlIgnore]
        public object Content { get; set; }

        public bool IsVisible
        {
            get { return _isVisible; }
            set
            {
                if (_isVisible != value)
                {
                    _isVisible = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsVisible)));
                }
            }
        }
    }
}
