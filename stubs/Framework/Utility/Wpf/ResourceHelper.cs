// Stand-in for the maker's resource lookup.
using System.Windows;

namespace Alnonex.Framework.Utility.Wpf
{
    public static class ResourceHelper
    {
        /// <summary>
        /// The resource under key in the running Application's resources, else null.
        /// </summary>
        public static T GetResource<T>(string key) where T : class
        {
            return Application.Current?.TryFindResource(key) as T;
        }
    }
}
