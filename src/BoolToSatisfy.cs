/*
 * Shows a boolean as a Chinese satisfied or not-satisfied label, and converts a label back to a
 * boolean.
 */
using System;
using System.Runtime.CompilerServices;
using System.Globalization;
using System.Windows.Data;

namespace obsaNex
{
	public class BoolToSatisfy : IValueConverter
	{
		public static BoolToSatisfy Instance { get; } = new BoolToSatisfy();

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value is bool b && b ? "满足" : "不满足";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Back-conversion is true only for the exact satisfied label; any other string or
			// object gives false.
			return Equals(value, "满足");
		}
	}
}
