/*
 * Accepts binding input only when it parses under the binding's culture as a number strictly above
 * zero; zero, negatives, NaN and text fail with one Chinese message.
 */
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using System.Globalization;

namespace obsaNex
{
	public class PositiveNumberValidationRule : ValidationRule
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ValidationResult Validate(object value, CultureInfo cultureInfo)
		{
			return double.TryParse(System.Convert.ToString(value, cultureInfo), NumberStyles.Float, cultureInfo, out double number) && number > 0
				? ValidationResult.ValidResult
				: new ValidationResult(false, "请输入正数");
		}
	}
}
