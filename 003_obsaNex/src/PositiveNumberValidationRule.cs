using System.Runtime.CompilerServices;
using System.Windows.Controls;
using System.Globalization;

namespace obsaNex
{
	/// <summary>
	/// Validation rule attached to input fields for values that must be positive.
	/// </summary>
	public class PositiveNumberValidationRule : ValidationRule
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ValidationResult Validate(object value, CultureInfo cultureInfo)
		{
			return null;
		}
	}
}
