/*
 * Helpers for display strings: three ways of capitalising words, and formatting doubles with the
 * current thread culture, optionally rounded.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace Ion.PvDbGui.Core.Extensions
{
    public static class StringExt
    {
        /// <summary>
        /// Uppercases only the first character and leaves the rest as given, so "hello World"
        /// becomes "Hello World"; null or empty input throws.
        /// </summary>
        public static string FirstCharToUpper(this string input) =>
            input switch
            {
                null => throw new ArgumentNullException(nameof(input)),
                "" => throw new ArgumentException("cannot be empty"),
                _ => $"{input.First().ToString().ToUpper()}{input.AsSpan(1, input.Length - 1)}"
            };

        /// <summary>
        /// The string is lowercased first because ToTitleCase leaves all-uppercase words unchanged,
        /// so "HELLO WORLD" becomes "Hello World"; input must not be null.
        /// </summary>
        public static string AllFirstCharsToUpper(this string input) =>
            Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(input.ToLower());

        /// <summary> Sets all characters after the first characters in a word to lowercase and the first charcacter to uppercase. </summary>
        public static string AllCharsToLowerExpectFirstChars(this string input)
        {
            switch (input)
            {
                case null: throw new ArgumentNullException(nameof(input));
                case "": throw new ArgumentException("cannot be empty");
            }

            string result = null;

            // Splitting on single spaces gives empty entries for repeated spaces, and these are
            // skipped, so "ABC  DEF" becomes "Abc Def"; each word's first letter is kept as given.
            var splitWords = input.Split(" ");

            foreach (var word in splitWords)
            {
                if (word.Length == 0)
                    continue;

                result = result + word[0].ToString() + word.Substring(1, word.Length - 1).ToLower() + " ";
            }

            // If no word remains, as for "   ", result stays null and null is returned; otherwise
            // Trim drops the trailing space.
            return result?.Trim();
        }

        /// <summary>
        /// Convert double to string.
        /// </summary>
        public static string CStr(double value)
        {
            return Convert.ToString(value, Thread.CurrentThread.CurrentCulture);
        }

        /// <summary>
        /// Convert double to string.
        /// </summary>
        public static string CStr(double value, int decimals)
        {
            // Math.Round rounds halves to even by default, so 2.5 with 0 decimals gives "2".
            return Convert.ToString(Math.Round(value, decimals), Thread.CurrentThread.CurrentCulture);
        }

        /// <summary>
        /// Convert string to string.
        /// </summary>
        public static string CStr(string value, int decimals)
        {
            // Text that cannot be parsed becomes 0 through CDbl, giving "0".
            return Convert.ToString(Math.Round(DoubleExt.CDbl(value), decimals), Thread.CurrentThread.CurrentCulture);
        }
    }
}
