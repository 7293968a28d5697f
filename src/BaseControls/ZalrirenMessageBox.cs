using System;
using System.Windows;

namespace ZALRIREN.Framework.BaseControls
{
    /// <summary>
    /// Message boxes of the framework.
    /// </summary>
    public static class ZalrirenMessageBox
    {
        /// <summary>
        /// Shows the error's message under caption with an error icon.
        /// </summary>
        public static void Show(Exception error, string caption)
        {
            MessageBox.Show(error.Message, caption, MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }
}
