/*
 * Derives a content-based identifier for a PvModule by reflecting over its public instance
 * properties, appending the text form of each participating value to one string, hashing that
 * string with MD5 and prefixing "P". GuId, ModelId, ShortName and the three name shortcuts are
 * skipped, so modules that differ only in those get the same identifier. Any property whose type
 * is not one of the five handled PvModuleProp forms throws, so a new property type cannot be
 * silently ignored. PvModule.GuId calls this lazily and caches the result until a wired property
 * changes.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using Ion.PvDb.Core.Models;

namespace Ion.PvDb.Core
{
    public static class GuIdCalculator
    {
        internal static string CalculatePvModuleGuId(PvModule module)
        {
            var stringToCalculate = new StringBuilder();
            // Values are appended in the order reflection returns these properties, with no
            // separator between them, so the hash depends on that order as well as on the values.
            var properties = typeof(PvModule).GetProperties(BindingFlags.Public | BindingFlags.Instance);

            foreach (var property in properties)
            {
                // GuId and the three name shortcuts are plain strings, so without this skip they
                // would reach the throwing branch; reading GuId here would also re-enter this
                // method.
                if (property.Name == "GuId"
                    || property.Name == "ModelId"
                    || property.Name == "SupplierName"
                    || property.Name == "ModuleTypeName"
                    || property.Name == "ModuleShortName"
                    || property.Name == "ShortName")
                {
                    continue;
                }

                if (property.PropertyType == typeof(PvModuleProp<string>))
                {
                    var propertyObject = property.GetValue(module) as PvModuleProp<string>;
                    // Null and empty strings add nothing, so the two give the same identifier.
                    if (propertyObject != null && !string.IsNullOrEmpty(propertyObject.Value))
                    {
                        stringToCalculate.Append(propertyObject.Value);
                    }
                }
                else if (property.PropertyType == typeof(PvModuleProp<double>))
                {
                    var propertyObject = property.GetValue(module) as PvModuleProp<double>;
                    if (propertyObject != null)
                    {
                        // Rounding to 12 decimals keeps floating-point noise beyond that from
                        // changing the identifier; a negative value is written as "N" plus its
                        // magnitude, e.g. -0.35 gives "N0.35" and 2.5 gives "2.5", and the
                        // invariant culture keeps "." as the separator.
                        var propertyValue = Math.Round(propertyObject.Value, 12);
                        string propertyValueStr;
                        if (propertyValue < 0)
                        {
                            propertyValueStr = "N" + Math.Abs(propertyValue).ToString(CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            // Negative zero is not below zero, and Math.Abs turns it into 0 so it
                            // formats as "0" rather than "-0".
                            propertyValueStr = Math.Abs(propertyValue).ToString(CultureInfo.InvariantCulture);
                        }
                        stringToCalculate.Append(propertyValueStr);
                    }
                }
                else if (property.PropertyType == typeof(PvModuleProp<double?>))
                {
                    var propertyObject = property.GetValue(module) as PvModuleProp<double?>;
                    if (propertyObject != null)
                    {
                        // A null value adds nothing to the string, the same as a property that is
                        // absent.
                        if (propertyObject.Value != null)
                        {
                            var propertyValue = Math.Round(propertyObject.Value.Value, 12);
                            string propertyValueStr;
                            if (propertyValue < 0)
                            {
                                propertyValueStr = "N" + Math.Abs(propertyValue).ToString(CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                propertyValueStr = Math.Abs(propertyValue).ToString(CultureInfo.InvariantCulture);
                            }
                            stringToCalculate.Append(propertyValueStr);
                        }
                    }
                }
                else if (property.PropertyType == typeof(PvModuleProp<long>))
                {
                    var propertyObject = property.GetValue(module) as PvModuleProp<long>;
                    if (propertyObject != null)
                    {
                        string propertyValueStr;
                        if (propertyObject.Value < 0)
                        {
                            // For long.MinValue, Math.Abs throws OverflowException, so the
                            // calculation fails for that value.
                            propertyValueStr = "N" + Math.Abs(propertyObject.Value).ToString(CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            propertyValueStr = Math.Abs(propertyObject.Value).ToString(CultureInfo.InvariantCulture);
                        }
                        stringToCalculate.Append(propertyValueStr);
                    }
                }
                else if (property.PropertyType == typeof(PvModuleProp<long?>))
                {
                    var propertyObject = property.GetValue(module) as PvModuleProp<long?>;
                    if (propertyObject != null)
                    {
                        string propertyValueStr;
                        if (propertyObject.Value != null)
                        {
                            if (propertyObject.Value < 0)
                            {
                                propertyValueStr = "N" + Math.Abs(propertyObject.Value.Value).ToString(CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                propertyValueStr = Math.Abs(propertyObject.Value.Value).ToString(CultureInfo.InvariantCulture);
                            }
                            stringToCalculate.Append(propertyValueStr);
                        }
                    }
                }
                else
                {
                    //if we add a new property the calculation method will become wrong.
                    throw new Exception($"Unknown type:: {property.PropertyType} ==> {property.Name} ==> {nameof(CalculatePvModuleGuId)}");
                }
            }

            // The UTF-8 bytes of the concatenation are hashed, giving 32 hex characters; with the
            // prefix the identifier is 33 characters long.
            var guId = CalculateMd5(stringToCalculate.ToString());
            return "P" + guId;
        }

        /// <summary>
        /// Returns the MD5 digest of the UTF-8 bytes of the input as uppercase hex, two characters
        /// for each of the 16 bytes.
        /// </summary>
        private static string CalculateMd5(string input)
        {
            using (var md5 = MD5.Create())
            {
                var inputBytes = Encoding.UTF8.GetBytes(input);
                var hashBytes = md5.ComputeHash(inputBytes);

                var sb = new StringBuilder();
                for (var i = 0; i < hashBytes.Length; i++)
                {
                    // "X2" pads each byte to two uppercase digits, e.g. 10 becomes "0A".
                    sb.Append(hashBytes[i].ToString("X2"));
                }
                return sb.ToString();
            }
        }
    }
}
