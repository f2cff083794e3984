/*
 * WPF value converter that passes the value through ToString in both directions, shared through
 * Instance.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace obsaNex
{
    /// <summary>
    /// 输入框文本转为字符串
    /// </summary>
    public class TxtToString : IValueConverter
    {
        static readonly TxtToString instance = new TxtToString();

        public static TxtToString Instance => instance;

        public object Convert(object value, Type targetType, object parameter,
                              CultureInfo culture)
        {
            // A null value makes ToString throw NullReferenceException, so the value must not be
            // null in either direction.
            return value.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter,
                                  CultureInfo culture)
        {
            return value.ToString();
        }
    }
}
