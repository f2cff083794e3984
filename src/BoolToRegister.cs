/*
 * Shows a boolean as a Chinese registered or unregistered label, and converts a label back to a
 * boolean.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Data;
using System.Globalization;

namespace obsaNex
{
	public class BoolToRegister : IValueConverter
	{
		public static BoolToRegister Instance { get; } = new BoolToRegister();

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Only a boxed true yields the registered label; false, null or non-bool input yields
			// the other one.
			return value is bool b && b ? "已注册" : "未注册";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return Equals(value, "已注册");
		}
	}
}
