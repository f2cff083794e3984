/*
 * WPF value converter that turns the bound value into an Int32 in both directions with
 * Convert.ToInt32, shared through Instance.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace obsaNex
{
    /// <summary>
    /// 输入框文本转为整数
    /// </summary>
    public class TxtToInt32 : IValueConverter
    {
        static readonly TxtToInt32 instance = new TxtToInt32();

        public static TxtToInt32 Instance => instance;

        public object Convert(object value, Type targetType, object parameter,
                              CultureInfo culture)
        {
            // Convert.ToInt32 gives 0 for null, rounds doubles to the nearest even number on ties
            // (2.5 becomes 2), and throws FormatException for text that is not an integer.
            return System.Convert.ToInt32(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter,
                                  CultureInfo culture)
        {
            return System.Convert.ToInt32(value);
        }
    }
}
