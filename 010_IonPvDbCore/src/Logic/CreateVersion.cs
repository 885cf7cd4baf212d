/*
 * Maps one DataRow to a DatabaseVersion, parsing the DateTime cell with a fixed day-first pattern.
 */
using System;
using System.Data;
using System.Globalization;
using Ion.PvDb.Core.Models;

namespace Ion.PvDb.Core.Logic
{
    public class CreateVersion
    {
        public static DatabaseVersion CreateFromDataRow(DataRow row)
        {
            var dateTimeString = row["DateTime"].ToString();
            return new DatabaseVersion
            {
                Version = (string)row["Version"],
                DateTime = ParseDateTime(dateTimeString),
                Description = (string)row["Description"],
            };
        }

        private static DateTime ParseDateTime(string rawDateTime)
        {
            // Only the exact pattern parses: two-digit day, month, four-digit year, then 24-hour
            // time. Anything else, including an empty DBNull cell, becomes the current local time
            // instead of an error.
            var success = DateTime.TryParseExact(rawDateTime, "dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out var dateTime);

            return success
                ? dateTime
                : DateTime.Now;
        }
    }
}
