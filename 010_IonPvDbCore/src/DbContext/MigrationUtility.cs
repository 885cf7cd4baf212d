/*
 * Brings an existing PvPanels database up to the current schema. First it makes sure DBVersioning
 * exists and holds the current private version. Then, in one transaction, it adds the GuId and
 * BifacialityFactor columns and runs the one-time CurrentCoefficient conversion. Last, it rewrites
 * GuId and bifaciality on every row. Schema and data changes go through its own connection, while
 * the DataBaseWorker is used only to read version rows. The order matters: the version table must
 * exist before GetAllVersions reads it, and the columns must exist before the row update reads
 * them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Ion.PvDb.Core.Logic;
using Ion.PvDb.Core.Models;

namespace Ion.PvDb.Core.DbContext
{
    public class MigrationUtility
    {
        private readonly SqlLitePhyInterface _sqlLitePhyInterface;
        private readonly DataBaseWorker _sqlWorker; 

        public MigrationUtility(string filePathName, string pass)
        {
            _sqlLitePhyInterface = new SqlLitePhyInterface(filePathName, pass, false);
            // Opens a second connection to the same file; both see each other's committed writes.
            _sqlWorker = new DataBaseWorker(filePathName, pass);
        }

        public void Migrate()
        {
            var newTableColumns = new Dictionary<string, string>
            {
                { "Id", "INTEGER PRIMARY KEY" },
                { "Version", "NVARCHAR(20) NOT NULL" },
                { "Description", "NVARCHAR(256) NOT NULL" },
                { "DateTime", "TEXT NOT NULL" } 
            };
            // isPublic is false here, so the private version check and insert always run during
            // Migrate.
            AddTableAndInsertValuesIfNotExists("DBVersioning", false, newTableColumns);
            
            var columnsToAdd = new Dictionary<string, string>
            {
                { "GuId", "TEXT" },
                { "BifacialityFactor", "DOUBLE NOT NULL DEFAULT 0" }, 
            };
            // A freshly added GuId column marks a database that has never been migrated, so it
            // gates the one-time unit conversion and stops it running twice. Both run in one
            // transaction, so a failed conversion also takes back the new columns.
            _sqlLitePhyInterface.ExecuteNonQuery("BEGIN;");
            try
            {
                // An exception from adding columns or from the conversion reaches the catch, which
                // rolls back and rethrows, so the row update after the block is then skipped.
                var updatedColumns = AddColumnsIfNotExists("PvPanels", columnsToAdd);
                if (updatedColumns.Contains("GuId"))
                {
                    ConvertCurrentCoefficientFrommAtoA();
                }
                _sqlLitePhyInterface.ExecuteNonQuery("COMMIT;");
            }
            catch
            {
                _sqlLitePhyInterface.ExecuteNonQuery("ROLLBACK;");
                throw;
            }
                

            // Update all rows with the new columns
            UpdateAllRowsWithNewColumns("PvPanels");
        }
        
        /// <summary>
        /// Creates the table only if it is missing, then, for a private database, appends the
        /// current version unless it matches the last stored one.
        /// </summary>
        private void AddTableAndInsertValuesIfNotExists(string tableName, bool isPublic, Dictionary<string, string> columns)
        {
            var checkTableQuery = $"SELECT name FROM sqlite_master WHERE type='table' AND name='{tableName}';";
            var tableResult = _sqlLitePhyInterface.GetDataTable(checkTableQuery);

            if (tableResult.Rows.Count <= 0)
            {
                var columnsString = string.Join(", ", columns.Select(c => $"{c.Key} {c.Value}"));
                var createTableQuery = $"CREATE TABLE {tableName} ({columnsString});";
                _sqlLitePhyInterface.ExecuteNonQuery(createTableQuery);
            }

            if (isPublic)
                return;
            
            // if private DB
            // check versioning with the last version of DB. 
            var latestVersion = DatabaseVersion.GetLatestVersion(true);
            // If no private version exists yet, version 1.0.0 is created and fetched again, so
            // latestVersion is set from here on.
            if (latestVersion == null)
            {
                DatabaseVersion.CreatePrivateDbVersion("1.0.0", "Added bifaciality factor and DB versioning");
                latestVersion = DatabaseVersion.GetLatestVersion(true);
            }
            
            // Takes the last row in the order SELECT returned it. With an empty table it is null,
            // so "1.0.0" != null and a row is inserted; on a rerun where the last row is already
            // "1.0.0", nothing is inserted.
            var lastVersionNumber = _sqlWorker.GetAllVersions().Value.LastOrDefault();
            // only if the version of DB are different, insert the new record
            var doInsert = latestVersion.Version != lastVersionNumber?.Version;
            if (doInsert) 
            {
                // Single quotes in version and description are doubled for the SQL literal, and
                // the date uses the same dd.MM.yyyy HH:mm:ss text format as DataBaseWorker.
                var insertQuery = $"INSERT INTO {tableName} " +
                                  $"(Version, Description, DateTime) VALUES ('{latestVersion.Version?.Replace("'", "''")}', '{latestVersion.Description?.Replace("'", "''")}', '{latestVersion.DateTime:dd.MM.yyyy HH:mm:ss}');";
                _sqlLitePhyInterface.ExecuteNonQuery(insertQuery);
            }
        }

        private List<string> AddColumnsIfNotExists(string tableName, Dictionary<string, string> columnsToAdd)
        {
            var tableInfoQuery = $"PRAGMA table_info({tableName});";
            var tableInfo = _sqlLitePhyInterface.GetDataTable(tableInfoQuery);

            var existingColumns = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (DataRow row in tableInfo.Rows)
            {
                existingColumns.Add(row["name"].ToString());
            }

            var valueReturn = new List<string>();
            foreach (var column in columnsToAdd.Where(column => !existingColumns.Contains(column.Key)))
            {
                var alterTableQuery = $"ALTER TABLE {tableName} ADD COLUMN {column.Key} {column.Value};";
                _sqlLitePhyInterface.ExecuteNonQuery(alterTableQuery);
                valueReturn.Add(column.Key);
            }

            return valueReturn;
        }

        /// <summary>
        /// Runs outside the transaction and updates row by row by Id; the first failed update
        /// throws and leaves the earlier rows already changed.
        /// </summary>
        private void UpdateAllRowsWithNewColumns(string tableName)
        {
            var selectQuery = $"SELECT * FROM {tableName};";
            var dataTable = _sqlLitePhyInterface.GetDataTable(selectQuery);

            foreach (DataRow row in dataTable.Rows)
            {
                var id = Convert.ToInt32(row["Id"]);
                var pvModule = Logic.CreatePvModule.CreateFromDataRow(row);
                var updatedColumns = new Dictionary<string, object>();
                
                // Bifaciality is written only where the stored value is NULL, falling back to 0.0
                // when the module built from the row has none, whereas GuId is written for every
                // row.
                if (row["BifacialityFactor"] == DBNull.Value)
                    updatedColumns.Add("BifacialityFactor", pvModule.BifacialityFactor?.Value ?? 0.0);
                updatedColumns.Add("GuId", pvModule.GuId);
                
                if (updatedColumns.Count > 0 && !_sqlLitePhyInterface.Update(tableName, updatedColumns, $"Id={id}"))
                {
                    throw new Exception($"Error updating row with Id={id} in the table!");
                }
            }
        }
        
        private void ConvertCurrentCoefficientFrommAtoA()
        {
            var selectQuery = "SELECT Id, CurrentCoefficient FROM PvPanels;";
            var dataTable = _sqlLitePhyInterface.GetDataTable(selectQuery);

            foreach (DataRow row in dataTable.Rows)
            {
                var id = Convert.ToInt32(row["Id"]);
                var currentCoefficient = Convert.ToDouble(row["CurrentCoefficient"]);
                var newCurrentCoefficient = currentCoefficient / 1000.0;

                // The invariant culture keeps the decimal point as '.'; Update quotes the string,
                // and SQLite's numeric affinity stores it back as a number.
                var updatedColumns = new Dictionary<string, object>
                {
                    { "CurrentCoefficient", newCurrentCoefficient.ToString(CultureInfo.InvariantCulture) }
                };

                if (!_sqlLitePhyInterface.Update("PvPanels", updatedColumns, $"Id={id}"))
                {
                    throw new Exception($"Error updating CurrentCoefficient for row with Id={id} in the table!");
                }
            }
        }

    }
}
