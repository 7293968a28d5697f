using System;

namespace ZALRIREN.Framework.Utility
{
    /// <summary>
    /// Paths the framework builds its files under.
    /// </summary>
    public static class PathConstants
    {
        /// <summary>
        /// The application's root folder.
        /// </summary>
        public static string RootPath
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }
    }
}
