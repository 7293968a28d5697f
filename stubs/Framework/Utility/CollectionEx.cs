// Stand-in for the maker's collection extensions.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Alnonex.Framework.Utility
{
    public static class CollectionEx
    {
        /// <summary>
        /// Copies the items into a new ObservableCollection.
        /// </summary>
        public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> source)
        {
            return new ObservableCollection<T>(source);
        }
    }
}
