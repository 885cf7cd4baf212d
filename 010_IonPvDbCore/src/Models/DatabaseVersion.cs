/*
 * Describes a database version record and keeps one static, process-wide list of every version
 * created through the two factory methods. The list is split by IsPrivate for queries. The
 * factories differ only in the flag and their defaults, and ResetVersions empties the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ion.PvDb.Core.Models
{
    public class DatabaseVersion
    {
        /// <summary>
        /// Only the factory methods add entries; instances built with an object initializer, as
        /// CreateVersion does, are not registered.
        /// </summary>
        private static readonly List<DatabaseVersion> Versions = new List<DatabaseVersion>();

        public int Id { get; set; }
        public string Version { get; set; }
        public string Description { get; set; }
        public DateTime DateTime { get; set; }
        public bool IsPrivate { get; set; }

        public static DatabaseVersion CreatePrivateDbVersion(
            string version = "1.0.0",
            string description = "Added bifaciality factor and DB versioning",
            DateTime? dateTime = null)
        {
            var dbVersion = new DatabaseVersion
            {
                Version = version,
                Description = description,
                DateTime = dateTime ?? DateTime.Now,
                IsPrivate = true
            };
            Versions.Add(dbVersion);
            return dbVersion;
        }

        public static DatabaseVersion CreatePublicDbVersion(
            string version = "1.0.0",
            string description = "Added DB versioning",
            DateTime? dateTime = null)
        {
            var dbVersion = new DatabaseVersion
            {
                Version = version,
                Description = description,
                DateTime = dateTime ?? DateTime.Now,
                IsPrivate = false
            };
            Versions.Add(dbVersion);
            return dbVersion;
        }

        public static DatabaseVersion GetLatestVersion(bool isPrivate)
        {
            // Among matching entries, the one with the latest DateTime wins; if two share it, the
            // stable sort keeps the first one added. Returns null when nothing matches.
            return Versions.Where(v => v.IsPrivate == isPrivate).OrderByDescending(v => v.DateTime).FirstOrDefault();
        }

        public static List<DatabaseVersion> GetAllVersions(bool isPrivate)
        {
            // Returns a new list in insertion order; changing it leaves the registry untouched.
            return Versions.Where(v => v.IsPrivate == isPrivate).ToList();
        }

        public static void ResetVersions()
        {
            Versions.Clear();
        }
    }
}
