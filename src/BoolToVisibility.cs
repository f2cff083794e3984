/*
 * WPF value converter between bool and Visibility, used either through the shared Instance or
 * through new instances whose IsReversed and UseHidden flags decide the mapping.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace obsaNex
{
    /// <summary>
    /// 属性转窗口
    /// </summary>
    public class BoolToVisibility : IValueConverter
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static readonly BoolToVisibility instance = new BoolToVisibility();

        public BoolToVisibility() { }

        public static BoolToVisibility Instance => instance;

        //False时转换，默认启用
        public bool IsReversed { get; set; } = true;

        //隐藏时是否参与布局，默认不参与
        public bool UseHidden { get; set; } = false;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything that is not a boolean true counts as false, including null. With IsReversed
            // left true, false gives Visible and true gives Collapsed.
            bool flag = value is bool b && b;
            if (IsReversed) flag = !flag;
            if (flag) return Visibility.Visible;
            return UseHidden ? Visibility.Hidden : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool flag = value is Visibility v && v == Visibility.Visible;
            // Only Visible counts as true before the reversal, so Hidden and Collapsed both
            // convert back to the same value.
            return IsReversed ? !flag : flag;
        }
    }
}
