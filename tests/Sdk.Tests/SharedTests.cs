/*
 * Tests SdkGuid and DateTimeParseFactory. SdkGuid gives a prefix plus 32 lowercase hex digits, or
 * a random string of a set length with or without digits. DateTimeParseFactory accepts UTC,
 * offset, local and time-only texts. When parsing fails it returns 1 January 1800 instead of
 * throwing.
 */
using System;
using System.Globalization;
using System.Linq;
using Ion.Sdk.Shared;
using Xunit;

namespace Sdk.Tests
{
    public class SharedTests
    {
        [Fact]
        public void SdkGuid_CreatesPrefixedGuidsAndRandomStrings()
        {
            var guid = SdkGuid.Create("P");
            // The prefix is followed by 32 lowercase hex digits, with no dashes or braces.
            Assert.Matches("^P[0-9a-f]{32}$", guid);
            Assert.NotEqual(guid, SdkGuid.Create("P"));

            // With false, all 38 characters are letters.
            Assert.Matches("^[A-Za-z]{38}$", SdkGuid.Create(38, false));
            // the second argument lets digits in
            Assert.Contains(SdkGuid.Create(300, true), char.IsDigit);
        }

        [Theory]
        [InlineData("2021-03-04T05:06:07.1234567Z", "2021-03-04T05:06:07.1234567Z")]
        [InlineData("2021-03-04T05:06:07.123456Z", "2021-03-04T05:06:07.123456Z")]
        [InlineData("2021-03-04T05:06:07.12345Z", "2021-03-04T05:06:07.12345Z")]
        [InlineData("2021-03-04 05:06:07Z", "2021-03-04T05:06:07Z")]
        [InlineData("2021-03-04-7:30&+2:00", "2021-03-04T05:30:00Z")]
        public void DateTimeParseFactory_ParsesUtcAndOffsetFormats(string text, string utc)
        {
            Assert.True(DateTimeParseFactory.TryParseDateTimeExact(text, out var parsed));
            // Both sides are compared in UTC, so the machine's time zone does not change the
            // result.
            Assert.Equal(DateTime.Parse(utc, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal), parsed.ToUniversalTime());
        }

        /// <summary>
        /// "04/03/2021 17:06" is read day first, while "03/04/2021 5:06:07 PM" and "03-04-2021" are
        /// read month first; all three give 4 March.
        /// </summary>
        [Theory]
        [InlineData("2021-03", "2021-03-01T00:00:00")]
        [InlineData("2021-03-04", "2021-03-04T00:00:00")]
        [InlineData("Thu 04 Mar 2021 5:06:07 PM", "2021-03-04T17:06:07")]
        [InlineData("04/03/2021 17:06", "2021-03-04T17:06:00")]
        [InlineData("2021-03-04 5:06:07 PM", "2021-03-04T17:06:07")]
        [InlineData("04/03/21", "2021-03-04T00:00:00")]
        [InlineData("03-04-2021", "2021-03-04T00:00:00")]
        [InlineData("03/04/2021 5:06:07 PM", "2021-03-04T17:06:07")]
        [InlineData("03/2021", "2021-03-01T00:00:00")]
        [InlineData("20210304", "2021-03-04T00:00:00")]
        [InlineData("24/03/2021 5:06:07 PM", "2021-03-24T17:06:07")]
        [InlineData("4/3/2021 5:06:07 PM", "2021-03-04T17:06:07")]
        public void DateTimeParseFactory_ParsesLocalFormats(string text, string expected)
        {
            Assert.True(DateTimeParseFactory.TryParseDateTimeExact(text, out var parsed));
            // Local formats are compared as parsed, with no conversion.
            Assert.Equal(DateTime.Parse(expected, CultureInfo.InvariantCulture), parsed);
        }

        [Fact]
        public void DateTimeParseFactory_ParsesTimesOfToday()
        {
            Assert.Equal(DateTime.Today.AddHours(17).AddMinutes(6), DateTimeParseFactory.ParseDateTimeExact("17:06"));
            Assert.Equal(DateTime.Today.AddHours(17).AddMinutes(6).AddSeconds(7), DateTimeParseFactory.ParseDateTimeExact("17:06:07"));
        }

        [Fact]
        public void DateTimeParseFactory_FallsBackTo1800()
        {
            // 31/31 is not a valid date whether read day first or month first.
            Assert.False(DateTimeParseFactory.TryParseDateTimeExact("31/31/2021", out var parsed));
            Assert.Equal(new DateTime(1800, 1, 1), parsed);
            // ParseDateTimeExact returns the same fallback instead of throwing.
            Assert.Equal(new DateTime(1800, 1, 1), DateTimeParseFactory.ParseDateTimeExact("not a date"));
        }
    }
}
