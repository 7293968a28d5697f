/*
 * Maps a boolean to WPF Visibility in reverse: true collapses the element and false shows it.
 * ConvertBack turns Collapsed into true and any other Visibility into false, and it throws for
 * input that is not a Visibility.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace ZALRIREN.Framework.FCClientInfrastructure.Converters
{
    /// <summary>
    /// 和<see cref="BoolToVisibilityConverter"/>作用相反,true时隐藏,false时显示
    /// </summary>
    public sealed class InverseBoolToVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// 带有缓存的实例
        /// </summary>
        public static InverseBoolToVisibilityConverter Cvt { get; private set; } = new InverseBoolToVisibilityConverter();

        /// <summary>
        /// A null value, including a boxed empty bool?, matches neither type test, leaves hasValue
        /// false and so collapses.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool hasValue = false;
            bool bValue = false;

            if (value is bool)
            {
                bValue = (bool)value;
                hasValue = true;
            }
            else if (value is bool?)
            {
                bool? b = (bool?)value;
                hasValue = b.HasValue;
                bValue = b.HasValue && b.Value;
            }

            // value is neither a bool nor a bool?
            if (!hasValue)
            {
                // Input that is null or not a bool hides the element rather than showing it.
                return System.Windows.Visibility.Collapsed;
            }

            return (bValue ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is System.Windows.Visibility)
            {
                System.Windows.Visibility b = (System.Windows.Visibility)value;
                // Only Collapsed maps back to true; Visible and Hidden both yield false.
                return b == System.Windows.Visibility.Collapsed;
            }

            throw new ArgumentException("Invalid argument type. Expected argument: Visibility.", nameof(value));
        }
    }
}
