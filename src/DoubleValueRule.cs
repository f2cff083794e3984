/*
 * Checks that binding input is a number within optional bounds, each separately inclusive or
 * exclusive, and reports the first failed check in Chinese.
 */
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using System.Globalization;

namespace obsaNex
{
	public class DoubleValueRule : ValidationRule
	{
		public double? MinValue { get; set; }

		public bool IncludeMinValue { get; set; } = true;

		public double? MaxValue { get; set; }

		public bool IncludeMaxValue { get; set; } = true;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ValidationResult Validate(object value, CultureInfo cultureInfo)
		{
			// Parsing uses the binding's culture, so its decimal separator applies; unparseable
			// text fails before any bound is checked.
			if (!double.TryParse(System.Convert.ToString(value, cultureInfo), NumberStyles.Float, cultureInfo, out double number))
			{
				return new ValidationResult(false, "请输入数字");
			}
			// Example: MinValue 0 with IncludeMinValue false rejects 0 but accepts 0.1; a null
			// bound is skipped.
			if (MinValue.HasValue && (IncludeMinValue ? number < MinValue : number <= MinValue))
			{
				return new ValidationResult(false, (IncludeMinValue ? "不应小于" : "应大于") + MinValue);
			}
			if (MaxValue.HasValue && (IncludeMaxValue ? number > MaxValue : number >= MaxValue))
			{
				return new ValidationResult(false, (IncludeMaxValue ? "不应大于" : "应小于") + MaxValue);
			}
			return ValidationResult.ValidResult;
		}
	}
}
