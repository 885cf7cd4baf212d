/*
 * Accepts empty input or a whole number of at least 1 written only with digits. Any separator,
 * sign, exponent mark or leading zero fails with 'Invalid input'.
 */
using System.Globalization;
using System.Windows.Controls;

namespace PvPostProcModule.Mvvc.Validation
{
    public class InputIntPositiveNoZeroEntryValidation : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            if (value == null || string.IsNullOrWhiteSpace(value.ToString()))
            {
                return ValidationResult.ValidResult;
            }

            var input = value.ToString();

            if (input is null) return new ValidationResult(false, "Invalid input");
            // Any dot or comma fails here, which rules out both decimals and grouped numbers such
            // as '1,000'.
            if (input.Contains(".") || input.Contains(",")) return new ValidationResult(false, "Invalid input");
            if (input.StartsWith("-")) return new ValidationResult(false, "Invalid input");
            if (input.StartsWith("+")) return new ValidationResult(false, "Invalid input");
            if (input.EndsWith(".") || input.EndsWith(",")) return new ValidationResult(false, "Invalid input");
            if (input.Contains("..") || input.Contains(",,")) return new ValidationResult(false, "Invalid input");
            if (input.Contains("e") || input.Contains("E")) return new ValidationResult(false, "Invalid input");

            // '01' fails here, while '0' on its own passes this check and fails the minimum below.
            if (input.Length > 1 && input.StartsWith("0") && !input[1].Equals('.') && !input[1].Equals(',') && !input[0].Equals('.') && !input[0].Equals(',')) return new ValidationResult(false, "Invalid input");

            // A number outside the int range fails to parse and is rejected; '0' parses but is
            // below 1.
            if (int.TryParse(input, NumberStyles.Float, CultureInfo.CurrentCulture, out int intValue))
            {
                return intValue < 1 ? new ValidationResult(false, "Invalid input") : ValidationResult.ValidResult;
            }
            else
            {
                return new ValidationResult(false, "Invalid input");
            }
        }
    }
}
