/*
 * Maps a bound value to one of two settable brushes for WPF bindings, and a brush back to a
 * boolean.
 */
using System;
using System.Runtime.CompilerServices;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace obsaNex
{
	public class BoolToColor : IValueConverter
	{
		public SolidColorBrush TrueValue { get; set; }

		public SolidColorBrush FalseValue { get; set; }

		public static BoolToColor Instance { get; } = new BoolToColor();

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Only a boxed true selects TrueValue; false, null or a non-bool value all select
			// FalseValue.
			return value is bool b && b ? TrueValue : FalseValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return Equals(value, TrueValue);
		}
	}
}
