/*
 * Builds, fills and reads an SQLite database of PV module records and its version log, all through
 * one SqlLitePhyInterface connection opened in the constructor. On a new file, CreateDataBase must
 * run before FillDataBase, because the inserts need the PvPanels and DBVersioning tables to exist.
 * FillDataBase writes every module and one version record inside a single transaction.
 * GetAllModules, GetAllVersions and GetLatestVersion read the tables back into model objects.
 * Dispose closes the shared connection, and no method works after it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using Ion.PvDb.Core.Models;
using Ion.PvDb.Core.OverLoads;
using Ion.Tools.IonLogger;
using Ion.Tools.Results;

namespace Ion.PvDb.Core.DbContext
{
    public class DataBaseWorker: IDisposable
    {
        private const string PvModulesTableName = "PvPanels";
        private const string VersionTableName = "DBVersioning";
        private readonly SqlLitePhyInterface _sqlLitePhyInterface;
        private readonly bool _isReadOnly;

        public DataBaseWorker(string dbFile, string pass, bool isReadOnly = false)
        {
            _sqlLitePhyInterface = new SqlLitePhyInterface(dbFile, pass, false);
            _isReadOnly = isReadOnly;
        }

        /// <summary>
        /// Refuses to touch an existing database: if PvPanels is already there it logs a warning
        /// and returns Fail with an empty message and code -1, otherwise it creates both tables.
        /// </summary>
        public Result CreateDataBase()
        {
            // Dapper runs the query on the raw connection; FirstOrDefault yields null when no
            // table of that name exists, which the check below treats as "go ahead".
            var tableName = _sqlLitePhyInterface.GetConnection().Query<string>(
                "SELECT name FROM sqlite_master WHERE type='table' AND name = 'PvPanels';"
            ).FirstOrDefault();

            if (!string.IsNullOrEmpty(tableName) && tableName == PvModulesTableName)
            {
                IonLogger.Logger.Warning($"Table {PvModulesTableName} exists!");
                return Result.Fail("", -1);
            }

            try
            {
                // CreateTable joins these definitions into one CREATE TABLE statement; every NOT
                // NULL column here must get a value in each insert FillDataBase builds.
                var headerDataList = new List<string>
                {
                    "Id INTEGER PRIMARY KEY",
                    "GuId NVARCHAR(38) NOT NULL",
                    "Supplier NVARCHAR(256) NOT NULL",
                    "ModuleType NVARCHAR(256) NOT NULL",
                    "ShortName NVARCHAR(14) NOT NULL",
                    "NominalPower DOUBLE NOT NULL",
                    "Vmpp DOUBLE NOT NULL",
                    "Impp DOUBLE NOT NULL",
                    "Voc DOUBLE NOT NULL",
                    "Isc DOUBLE NOT NULL",
                    "Noct DOUBLE",
                    "CurrentCoefficient DOUBLE NOT NULL",
                    "VoltageCoefficient DOUBLE NOT NULL",
                    "PowerCoefficient DOUBLE",
                    "SerialResistance DOUBLE",
                    "PosPowerTolerance DOUBLE",
                    "NegPowerTolerance DOUBLE",
                    "CellType NVARCHAR(64) NOT NULL",
                    "NumberOfCells INTEGER",
                    "MaxSystemVoltageEu DOUBLE",
                    "BifacialityFactor DOUBLE NOT NULL"
                };
                
                if (_isReadOnly)
                {
                    headerDataList.Add("ModelId INTEGER");
                }
                
                _sqlLitePhyInterface.CreateTable(PvModulesTableName, headerDataList);

                // Create versioning table
                var headerDataVer = new List<string>()
                {
                    "Id INTEGER PRIMARY KEY",
                    "Version NVARCHAR(20) NOT NULL",
                    "Description NVARCHAR(256) NOT NULL",
                    "DateTime TEXT NOT NULL",
                };
                _sqlLitePhyInterface.CreateTable(VersionTableName, headerDataVer);

                return Result.Ok();
            }
            catch (Exception e)
            {
                IonLogger.Logger.Error(e, $"Error creating database!");
                return Result.Fail("Error creating database!", -1);
            }
        }

        /// <summary>
        /// BEGIN and COMMIT wrap all module rows and the version row, so they land together or not
        /// at all; if the third of five modules fails, the rollback leaves none of them.
        /// </summary>
        public Result FillDataBase(List<PvModule> modules, string version, string description)
        {
            try
            {
                _sqlLitePhyInterface.ExecuteNonQuery("BEGIN");
                foreach (var module in modules)
                {
                    // Required columns are always added; the null-conditional yields null when a
                    // value is missing, and Insert quotes every value, so a null or empty value is
                    // stored as empty text rather than NULL.
                    var data = new Dictionary<string, string>()
                    {
                        { "GuId", module.GuId },
                        { "Supplier", module.SupplierName },
                        { "ModuleType", module.ModuleType.Value },
                        { "ShortName", module.ShortName.Value },
                        { "NominalPower", module.NominalPower.Value?.ToStringWithPrecision(12) },
                        { "Vmpp", module.Vmpp.Value?.ToStringWithPrecision(12) },
                        { "Impp", module.Impp.Value?.ToStringWithPrecision(12) },
                        { "Voc", module.Voc.Value?.ToStringWithPrecision(12) },
                        { "Isc", module.Isc.Value?.ToStringWithPrecision(12) },
                        { "CurrentCoefficient", module.CurrentCoefficient.Value?.ToStringWithPrecision(12) },
                        { "VoltageCoefficient", module.VoltageCoefficient.Value?.ToStringWithPrecision(12) },
                        { "CellType", module.CellType.Value }
                    };
                    // Optional columns are added only when they have a value, so the columns left
                    // out of the INSERT stay NULL instead of getting empty text.
                    if (module.Noct.Value != null)
                        data.Add("Noct", module.Noct.Value.Value.ToStringWithPrecision(12));
                    
                    if (module.PowerCoefficient.Value != null)
                        data.Add("PowerCoefficient", module.PowerCoefficient.Value.Value.ToStringWithPrecision(12));
                    
                    if (module.SerialResistance.Value != null)
                        data.Add("SerialResistance", module.SerialResistance.Value.Value.ToStringWithPrecision(12));
                    
                    if (module.PosPowerTolerance.Value != null)
                        data.Add("PosPowerTolerance", module.PosPowerTolerance.Value.Value.ToStringWithPrecision(12));
                    
                    if (module.NegPowerTolerance.Value != null)
                        data.Add("NegPowerTolerance", module.NegPowerTolerance.Value.Value.ToStringWithPrecision(12));
                    
                    if (module.NumberOfCells.Value != null)
                        data.Add("NumberOfCells", module.NumberOfCells.Value.Value.ToString());
                    
                    if (module.MaxSystemVoltageEu.Value != null)
                        data.Add("MaxSystemVoltageEu", module.MaxSystemVoltageEu.Value.Value.ToStringWithPrecision(12));

                    // BifacialityFactor is NOT NULL with no default in a freshly created table, so
                    // a module without it is written with 0, the default the migration gives.
                    if (module.BifacialityFactor.Value != null)
                        data.Add("BifacialityFactor", module.BifacialityFactor.Value.Value.ToStringWithPrecision(4));
                    else
                        data.Add("BifacialityFactor", "0");
                    
                    // ModelId is written only in read-only mode, the only mode in which
                    // CreateDataBase adds that column.
                    if (_isReadOnly)
                    {
                        if (module.ModelId.Value != null)
                            data.Add("ModelId", module.ModelId.Value.Value.ToString());
                    }
                    
                    if (!_sqlLitePhyInterface.Insert(PvModulesTableName, data))
                    {
                        throw new Exception($"Error writing to the table {PvModulesTableName}!");
                    }
                }

                // The timestamp is stored as text in dd.MM.yyyy HH:mm:ss, the same format
                // MigrationUtility writes, so rows from both paths share one layout.
                var dbVersion = DatabaseVersion.CreatePublicDbVersion(version, description, DateTime.Now);
                var recordVer = new Dictionary<string, string>
                {
                    { "Version", dbVersion.Version },
                    { "Description", dbVersion.Description },
                    { "DateTime", dbVersion.DateTime.ToString("dd.MM.yyyy HH:mm:ss") }
                };
                if (!_sqlLitePhyInterface.Insert(VersionTableName, recordVer))
                {
                    throw new Exception($"Error writing to the table {VersionTableName}!");
                }
                
                // If anything above throws, the catch below sends ROLLBACK so the transaction does
                // not stay open on this connection.
                _sqlLitePhyInterface.ExecuteNonQuery("COMMIT");
                return Result.Ok();
            }
            catch (Exception e)
            {
                IonLogger.Logger.Error(e, "Error inserting data!");
                try
                {
                    _sqlLitePhyInterface.ExecuteNonQuery("ROLLBACK");
                }
                catch (Exception rollbackError)
                {
                    IonLogger.Logger.Error(rollbackError, "Error rolling back data insert!");
                }
                return Result.Fail("Error inserting data!", -1);
            }
        }

        /// <summary>
        /// Has no try block, so errors from the query reach the caller. Only ShortName, Supplier,
        /// ModuleType and GuId are copied from each row; the numeric properties keep whatever the
        /// PvModule constructor gives them.
        /// </summary>
        public Result<List<PvModule>> GetAllModules()
        {
            var dt = _sqlLitePhyInterface.GetDataTable("SELECT * FROM PvPanels");
            var result = new List<PvModule>();
            foreach (DataRow row in dt.Rows)
            {
                var module = new PvModule(row["ShortName"].ToString())
                {
                    Supplier = { Value = row["Supplier"].ToString() },
                    ShortName = { Value = row["ShortName"].ToString() },
                    ModuleType = { Value = row["ModuleType"].ToString() }
                };
                // The stored GuId is applied after construction, so a module read back keeps the
                // identity it was saved with.
                module.SetGuId(row["GuId"].ToString());
                result.Add(module);
            }

            return Result.Ok(result);
        }

        /// <summary>
        /// ExecuteScalar returns an empty string when the query finds no row, so a database without
        /// DBVersioning yields a default-constructed result rather than Ok or Fail. Otherwise each
        /// row is converted in the order SELECT returns it.
        /// </summary>
        public Result<List<DatabaseVersion>> GetAllVersions()
        {
            try
            {
                var tableExistsQuery = "SELECT name FROM sqlite_master WHERE type='table' AND name='DBVersioning';";
                var tableExistsResult = _sqlLitePhyInterface.ExecuteScalar(tableExistsQuery);

                if (string.IsNullOrEmpty(tableExistsResult))
                {
                    return new Result<List<DatabaseVersion>>();
                }
            
                var dt = _sqlLitePhyInterface.GetDataTable("SELECT * FROM DBVersioning");
                var result = new List<DatabaseVersion>();
                foreach (DataRow row in dt.Rows)
                {
                    var ver = Logic.CreateVersion.CreateFromDataRow(row);
                    result.Add(ver);
                }
                return Result.Ok(result);
            }
            catch (Exception e)
            {
                IonLogger.Logger.Error(e, "Error retrieving database versions!");
                return Result.Fail<List<DatabaseVersion>>("Error retrieving database versions.", -1);
            }
        }
        
        public Result<DatabaseVersion> GetLatestVersion()
        {
            try
            {
                var tableExistsQuery = "SELECT name FROM sqlite_master WHERE type='table' AND name='DBVersioning';";
                var tableExistsResult = _sqlLitePhyInterface.ExecuteScalar(tableExistsQuery);

                if (string.IsNullOrEmpty(tableExistsResult))
                {
                    return new Result<DatabaseVersion>();
                }
                
                // Sorting DESC with LIMIT 1 picks the row whose DateTime string sorts highest; if
                // the table has no rows, a default-constructed result is returned.
                var query = "SELECT * FROM DBVersioning ORDER BY DateTime DESC LIMIT 1";
                var dt = _sqlLitePhyInterface.GetDataTable(query);

                return dt.Rows.Count == 0 
                    ? new Result<DatabaseVersion>() 
                    : Result.Ok(Logic.CreateVersion.CreateFromDataRow(dt.Rows[0]));
            }
            catch (Exception e)
            {
                IonLogger.Logger.Error(e, "Error retrieving the latest database version!");
                return Result.Fail<DatabaseVersion>("Error retrieving the latest database version.", -1);
            }
        }

        public void Dispose()
        {
            _sqlLitePhyInterface?.Dispose();
        }
    }
}
