/*
 * Accepts empty input or a plain decimal number that may start with a minus sign, and rejects
 * anything else with 'Invalid input'. Shape checks on signs, separators, exponents and leading
 * zeros run first. The text must then parse as a double.
 */
using System.Globalization;
using System.Windows.Controls;

namespace PvPostProcModule.Mvvc.Validation
{
    public class InputDoubleEntryValidation : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            if (value == null || string.IsNullOrWhiteSpace(value.ToString()))
            {
                return ValidationResult.ValidResult;
            }

            var input = value.ToString();

            if (input is null) return new ValidationResult(false, "Invalid input");
            // A separator needs digits on both sides, so '.5' and '5.' fail; a plus sign, a mix of
            // both separator kinds, or an exponent mark also fail.
            if (input.StartsWith(".") || input.StartsWith(",")) return new ValidationResult(false, "Invalid input");
            if (input.StartsWith("+")) return new ValidationResult(false, "Invalid input");
            if (input.EndsWith(".") || input.EndsWith(",")) return new ValidationResult(false, "Invalid input");
            if (input.Contains("..") || input.Contains(",,")) return new ValidationResult(false, "Invalid input");
            if (input.Contains(".") && input.Contains(",")) return new ValidationResult(false, "Invalid input");
            if (input.Contains("e") || input.Contains("E")) return new ValidationResult(false, "Invalid input");

            int dotCount = input.Count(c => c == '.');
            if (dotCount > 1) return new ValidationResult(false, "Invalid input");

            int commaCount = input.Count(c => c == ',');
            if (commaCount > 1) return new ValidationResult(false, "Invalid input");

            // A leading zero followed by another digit, such as '05', is rejected, while '0',
            // '0.5' and '0,5' pass.
            if (input.Length > 1 && input.StartsWith("0") && !input[1].Equals('.') && !input[1].Equals(',') && !input[0].Equals('.') && !input[0].Equals(',')) return new ValidationResult(false, "Invalid input");

            // If the current culture cannot parse the text, commas are turned into dots and
            // parsing is tried again in the same culture.
            if (double.TryParse(input, NumberStyles.Float, CultureInfo.CurrentCulture, out double _)) return ValidationResult.ValidResult;
            else return double.TryParse(input.Replace(",", "."), NumberStyles.Any, CultureInfo.CurrentCulture, out double _) ? ValidationResult.ValidResult : new ValidationResult(false, "Invalid input");
        }
    }
}
