/*
 * Accepts empty input or a decimal number of at least 1 that has no sign, no exponent and no
 * leading zero before another digit. Shape checks run first. The text is then parsed in the
 * current culture and, if that fails, parsed again in the invariant culture with commas read as
 * decimal points.
 */
using System.Globalization;
using System.Windows.Controls;

namespace PvPostProcModule.Mvvc.Validation
{
    public class InputDoubleMinimumOneEntryValidation : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            if (value == null || string.IsNullOrWhiteSpace(value.ToString()))
            {
                return ValidationResult.ValidResult;
            }

            var input = value.ToString();

            if (input is null) return new ValidationResult(false, "Invalid input");
            if (input.StartsWith(".") || input.StartsWith(",")) return new ValidationResult(false, "Invalid input");
            // Signs are rejected outright, so negative numbers fail here before the minimum check
            // is reached.
            if (input.StartsWith("-")) return new ValidationResult(false, "Invalid input");
            if (input.StartsWith("+")) return new ValidationResult(false, "Invalid input");
            if (input.EndsWith(".") || input.EndsWith(",")) return new ValidationResult(false, "Invalid input");
            if (input.Contains("..") || input.Contains(",,")) return new ValidationResult(false, "Invalid input");
            if (input.Contains(".") && input.Contains(",")) return new ValidationResult(false, "Invalid input");

            int dotCount = input.Count(c => c == '.');
            if (dotCount > 1) return new ValidationResult(false, "Invalid input");

            int commaCount = input.Count(c => c == ',');
            if (commaCount > 1) return new ValidationResult(false, "Invalid input");

            if (input.Contains("e") || input.Contains("E")) return new ValidationResult(false, "Invalid input");

            // '05' fails here, while '0.5' passes this check and then fails the minimum.
            if (input.Length > 1 && input.StartsWith("0") && !input[1].Equals('.') && !input[1].Equals(',') && !input[0].Equals('.') && !input[0].Equals(',')) return new ValidationResult(false, "Invalid input");

            if (double.TryParse(input, NumberStyles.Float, CultureInfo.CurrentCulture, out double value2))
            {
                // For example, '0.9' parses to 0.9, which is below 1, so it fails; '1' passes.
                return value2 < 1 ? new ValidationResult(false, "Invalid input") : ValidationResult.ValidResult;
            }
            else
            {
                // The fallback turns '1,5' into '1.5', which the invariant culture reads as 1.5,
                // so it passes.
                return double.TryParse(input.Replace(",", "."), NumberStyles.Any, CultureInfo.InvariantCulture, out double value3) && value3 >= 1 ? ValidationResult.ValidResult : new ValidationResult(false, "Invalid input");
            }
        }
    }
}
