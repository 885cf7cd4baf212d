/*
 * Stores PV modules in one SQLite table through SqlLitePhyInterface and exposes it as an
 * ICollection of PvModule, with an Id-based indexer and an update by GuId. Each database operation
 * opens its own connection with the file path and password and disposes it before returning, so no
 * connection is held between calls. Subclasses only decide IsReadOnly, which gates every write and
 * is also passed as the read-only flag for most connections. Rows are turned back into modules by
 * CreatePvModule.CreateFromDataRow, which the indexer, CopyTo and the nested enumerator all use.
 */
using System.Collections;
using System.Data;
using Ion.PvDb.Core.Logic;
using Ion.PvDb.Core.Models;
using Ion.PvDb.Core.OverLoads;
using Ion.PvDb.Core.DbContext;

namespace Ion.PvDb.PanelsIo.Models;

/// <summary>
/// Pv module database (in sqlLite).
/// </summary>
internal abstract class BasePvModuleDatabase : IPvModuleDatabase
{
	#region Constructor

	/// <summary>
	/// Constructor: With the name of the file.
	/// </summary>
	/// <param name="fileNamePath">Database name.</param>
	/// <param name="shouldCreateWhenNotExisting">If the database doesn't exist according to the parameter it can be created.</param>
	/// <exception cref="FileNotFoundException"></exception>
	protected BasePvModuleDatabase(string fileNamePath, string password, bool shouldCreateWhenNotExisting)
	{
		_fileNamePath = fileNamePath;
		_password = password;
		// The file check runs only after both fields are set, because CreateDatabase reads them to
		// open the new file.
		if (!File.Exists(fileNamePath))
		{
			if (shouldCreateWhenNotExisting)
			{
				CreateDatabase();
			}
			else
			{
				throw new
					FileNotFoundException("Database (" + fileNamePath + ") could not be located!");
			}
		}
	}

	#endregion

	/// <summary>
	/// Creates the PvPanels table with twenty columns. Id is an INTEGER PRIMARY KEY, so SQLite
	/// assigns it on insert. Add always writes the NOT NULL columns and writes the optional ones
	/// only when they are set.
	/// </summary>
	private void CreateDatabase()
	{
		// The last argument is true only when the password is non-empty.
		using var sqlLitePhyInterface = new SqlLitePhyInterface(_fileNamePath, _password, false, true, !string.IsNullOrEmpty(_password));
		var columns = new List<string>
		{
#region Column Name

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
			"MaxSystemVoltageEu DOUBLE"
#endregion Column Name
		};
		// A false result throws here, so the constructor never returns for a database whose table
		// could not be created.
		if (!sqlLitePhyInterface.CreateTable(PvModulesTableName, columns))
		{
			throw new Exception("Couldn't create 'PvPanels' table in the database!");
		}
	}

	private PvModule ConvertDataRowToPvModule(DataRow row)
	{
		return CreatePvModule.CreateFromDataRow(row);
	}

	/// <summary>
	/// Counts rows with a scalar query on a fresh connection. A result that doesn't parse as an
	/// integer, such as null, is reported as 0.
	/// </summary>
	public int Count
	{
		get
		{
			using (var DB = new SqlLitePhyInterface(_fileNamePath, _password, IsReadOnly))
			{
				var countString = DB.ExecuteScalar(
					$"select count(id) from {PvModulesTableName}");
				return int.TryParse(countString, out var count) ? count : 0;
			}
		}
	}

	/// <summary>
	/// A null item is ignored without error, but on a read-only database the check before it throws
	/// first. Numbers are written as strings through ToStringWithPrecision(12), and a failed insert
	/// throws instead of returning false.
	/// </summary>
	public void Add(PvModule item)
	{
		if (IsReadOnly) throw new ReadOnlyException();
		if (item == null)
		{
			return;
		}

		using (var DB = new SqlLitePhyInterface(_fileNamePath, _password, isDbReadOnly: false))
		{
#region Add data for the master

			var values = new Dictionary<string, string>
			{
				{"GuId", item.GuId},
				{"Supplier", item.SupplierName},
				{"ModuleType", item.ModuleType.Value!},
				{"ShortName", item.ModuleShortName},
				{"NominalPower", item.NominalPower.Value?.ToStringWithPrecision(12)!},
				{"Vmpp", item.Vmpp.Value?.ToStringWithPrecision(12)!},
				{"Impp", item.Impp.Value?.ToStringWithPrecision(12)!},
				{"Voc", item.Voc.Value?.ToStringWithPrecision(12)!},
				{"Isc", item.Isc.Value?.ToStringWithPrecision(12)!},
				{"CurrentCoefficient", item.CurrentCoefficient.Value?.ToStringWithPrecision(12)!},
				{"VoltageCoefficient", item.VoltageCoefficient.Value?.ToStringWithPrecision(12)!},
				{"CellType", item.CellType.Value!}
			};

			// Optional columns are left out of the insert when their value is null, so SQLite
			// stores NULL for them.
			if (item.Noct.Value != null)
			{
				values.Add("Noct", item.Noct.Value.Value.ToStringWithPrecision(12));
			}

			if (item.PowerCoefficient.Value != null)
			{
				values.Add("PowerCoefficient", item.PowerCoefficient.Value.Value.ToStringWithPrecision(12));
			}

			if (item.SerialResistance.Value != null)
			{
				values.Add("SerialResistance", item.SerialResistance.Value.Value.ToStringWithPrecision(12));
			}

			if (item.PosPowerTolerance.Value != null)
			{
				values.Add("PosPowerTolerance", item.PosPowerTolerance.Value.Value.ToStringWithPrecision(12));
			}

			if (item.NegPowerTolerance.Value != null)
			{
				values.Add("NegPowerTolerance", item.NegPowerTolerance.Value.Value.ToStringWithPrecision(12));
			}

			// NumberOfCells is an integer column, so it is written with plain ToString instead of
			// the 12-digit precision.
			if (item.NumberOfCells.Value.HasValue) values.Add("NumberOfCells", item.NumberOfCells.Value.Value.ToString());

			if (item.MaxSystemVoltageEu.Value != null)
			{
				values.Add("MaxSystemVoltageEu", item.MaxSystemVoltageEu.Value.Value.ToStringWithPrecision(12));
			}

			if (item.BifacialityFactor.Value != null)
			{
				values.Add("BifacialityFactor", item.BifacialityFactor.Value.Value.ToStringWithPrecision(12));
			}
#endregion
			if (!DB.Insert(PvModulesTableName, values))
			{
				throw new Exception($"Error writing to the table {PvModulesTableName}!");
			}
		}
	}

	/// <summary>
	/// Empties the table through ClearTable. The read-only check comes first, so the connection
	/// here is always opened writable.
	/// </summary>
	public void Clear()
	{
		if (IsReadOnly) throw new ReadOnlyException();
		using (var DB = new SqlLitePhyInterface(_fileNamePath, _password, IsReadOnly))
		{
			if (!DB.ClearTable(PvModulesTableName))
			{
				throw new Exception("Couldn't delete 'PvPanels' table in the database!");
			}
		}
	}

	/// <summary>
	/// Matches on GuId only, doubling single quotes so a value like a'b becomes a''b inside the SQL
	/// literal. It returns true only for exactly one matching row, so both zero rows and duplicated
	/// GuIds give false.
	/// </summary>
	public bool Contains(PvModule item)
	{
		if (item == null)
		{
			return false;
		}

		using (var DB2 = new SqlLitePhyInterface(_fileNamePath, _password, IsReadOnly))
		{
			var table = DB2.GetDataTable($"SELECT * FROM {PvModulesTableName} WHERE GuId='{item.GuId?.Replace("'", "''")}'");
			return table.Rows.Count == 1;
		}
	}

	/// <summary>
	/// Loads every row and writes row i to array[arrayIndex + i], in the order the query returns
	/// them. The array needs room for every row from arrayIndex on, or the array write throws
	/// IndexOutOfRangeException partway through.
	/// </summary>
	public void CopyTo(PvModule[] array, int arrayIndex)
	{
		using var DB = new SqlLitePhyInterface(_fileNamePath, _password, IsReadOnly);
		var table = DB.GetDataTable("SELECT * FROM PvPanels");
		for (var i = 0; i < table.Rows.Count; i++)
		{
			var row = table.Rows[i];
			var module = ConvertDataRowToPvModule(row);
			array[arrayIndex + i] = module;
		}
	}

	/// <summary>
	/// Each enumerator loads the whole table once when it is created, so later changes are not seen
	/// until Reset.
	/// </summary>
	public IEnumerator<PvModule> GetEnumerator()
	{
		return new PvModuleEnumerator(this);
	}

	/// <summary>
	/// Deletes by GuId with the same quote doubling as Contains and returns whatever Delete
	/// reports. A null item returns false only after the read-only check has passed.
	/// </summary>
	public bool Remove(PvModule item)
	{
		if (IsReadOnly) throw new ReadOnlyException();
		if (item == null)
		{
			return false;
		}

		using var DB = new SqlLitePhyInterface(_fileNamePath, _password, isDbReadOnly: false);
		return DB.Delete(PvModulesTableName, $"GuId='" + item.GuId?.Replace("'", "''") + "'");
	}

	System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
	{
		return new PvModuleEnumerator(this);
	}

	/// <summary>
	/// Maps a zero-based index to the SQLite Id, so index 0 reads the row with Id 1 and index 4 the
	/// row with Id 5. This matches list position only while the Ids run from 1 without gaps; when
	/// no row has that Id, Rows[0] throws.
	/// </summary>
	public PvModule this[int index]
	{
		get
		{
			using var DB = new SqlLitePhyInterface(_fileNamePath, _password, isDbReadOnly: IsReadOnly);
			var table = DB.GetDataTable($"SELECT * FROM {PvModulesTableName} WHERE Id={index + 1}");
			var row = table.Rows[0];
			return ConvertDataRowToPvModule(row);
		}
		// Overwrites every column of the row found by the same index + 1 Id, GuId included, and
		// throws when Update reports failure.
		set
		{
			if (IsReadOnly) throw new ReadOnlyException();

			using (var DB = new SqlLitePhyInterface(_fileNamePath, _password, isDbReadOnly: false))
			{
#region Add data for the master

				// Unlike Add, every optional column is listed and set to SQL NULL when empty, so the
				// update clears values that were removed.
				var values = new Dictionary<string, object>
				{
					{"GuId", value.GuId},
					{"ShortName", value.ModuleShortName},
					{"Supplier", value.SupplierName},
					{"ModuleType", value.ModuleType.Value!},
					{"NominalPower", value.NominalPower.Value?.ToStringWithPrecision(12)!},
					{"Vmpp", value.Vmpp.Value?.ToStringWithPrecision(12)!},
					{"Impp", value.Impp.Value?.ToStringWithPrecision(12)!},
					{"Voc", value.Voc.Value?.ToStringWithPrecision(12)!},
					{"Isc", value.Isc.Value?.ToStringWithPrecision(12)!},
					{"CurrentCoefficient", value.CurrentCoefficient.Value?.ToStringWithPrecision(12)!},
					{"VoltageCoefficient", value.VoltageCoefficient.Value?.ToStringWithPrecision(12)!},
					{"CellType", value.CellType.Value!},
					{"Noct", value.Noct.Value == null ? null : value.Noct.Value.Value.ToStringWithPrecision(12)},
					{"PowerCoefficient", value.PowerCoefficient.Value == null ? null : value.PowerCoefficient.Value.Value.ToStringWithPrecision(12)},
					{"SerialResistance", value.SerialResistance.Value == null ? null : value.SerialResistance.Value.Value.ToStringWithPrecision(12)},
					{"PosPowerTolerance", value.PosPowerTolerance.Value == null ? null : value.PosPowerTolerance.Value.Value.ToStringWithPrecision(12)},
					{"NegPowerTolerance", value.NegPowerTolerance.Value == null ? null : value.NegPowerTolerance.Value.Value.ToStringWithPrecision(12)},
					{"NumberOfCells",value.NumberOfCells.Value == null ? null : value.NumberOfCells.Value.Value.ToString()},
					{"MaxSystemVoltageEu", value.MaxSystemVoltageEu.Value == null ? null : value.MaxSystemVoltageEu.Value.Value.ToStringWithPrecision(12)}
				};


#endregion
				if (!DB.Update(PvModulesTableName, values, $"Id={index + 1}"))
				{
					throw new Exception($"Error writing to the table PvPanels!");
				}
			}
		}
	}

	/// <summary>
	/// Writes only ShortName to the row whose GuId matches item.GuId and leaves every other column
	/// unchanged. A null item is ignored after the read-only check.
	/// </summary>
	public void Update(PvModule item)
	{
		if (IsReadOnly) throw new ReadOnlyException();

		if (item == null)
		{
			return;
		}

		using (var DB = new SqlLitePhyInterface(_fileNamePath, _password, isDbReadOnly: false))
		{
#region Add data for the master

			var values = new Dictionary<string, object>
			{
				{"ShortName", item.ModuleShortName},
			};
#endregion
			if (!DB.Update(PvModulesTableName, values, "GuId = '" + item.GuId?.Replace("'", "''") + "'"))
			{
				throw new Exception($"Error writing to the table {PvModulesTableName}!");
			}
		}
	}

	public string FileNamePath => _fileNamePath;

	#region Private Fields

	private const string PvModulesTableName = "PvPanels";
	private readonly string _fileNamePath;
	private readonly string _password;
	/// <summary>
	/// Decides whether the write members throw ReadOnlyException. It is also handed to most
	/// connections as their read-only flag.
	/// </summary>
	public abstract bool IsReadOnly { get; }

	#endregion Private Fields

	#region Private Classes

	/// <summary>
	/// Walks a DataTable snapshot of the whole table, converting one row to a PvModule per MoveNext
	/// through the owning database.
	/// </summary>
	private class PvModuleEnumerator : IEnumerator<PvModule>
	{
		public PvModuleEnumerator(BasePvModuleDatabase database)
		{
			_database = database;
			Reset();
		}

		/// <summary>
		/// Pre-increments from -1. With three rows, the calls see indexes 0, 1 and 2 and return
		/// true; the fourth call reaches 3 and returns false.
		/// </summary>
		public bool MoveNext()
		{
			if (++_index >= _dataTable.Rows.Count)
			{
				return false;
			}

			var dataRow = _dataTable.Rows[_index];
			_current = _database.ConvertDataRowToPvModule(dataRow);
			return true;
		}

		/// <summary>
		/// Disposes the previous snapshot (null on the first call, from the constructor) and
		/// reloads every row. The connection closes right after loading because the DataTable keeps
		/// its rows in memory.
		/// </summary>
		public void Reset()
		{
			_index = -1;
			_current = null;
			_dataTable?.Dispose();
			using (var DB = new SqlLitePhyInterface(_database._fileNamePath, _database._password, isDbReadOnly: _database.IsReadOnly))
			{
				_dataTable = DB.GetDataTable($"SELECT * FROM {PvModulesTableName}");
			}
		}

		/// <summary>
		/// Only the snapshot is released; no connection stays open to close.
		/// </summary>
		void IDisposable.Dispose()
		{
			_dataTable?.Dispose();
		}

		/// <summary>
		/// Before the first MoveNext, or after Reset, this is null despite the non-nullable type.
		/// </summary>
		public PvModule Current => _current!;

		object IEnumerator.Current => Current;

		#region Private Fields

		private readonly BasePvModuleDatabase _database;
		private int _index;
		private PvModule? _current;
		private DataTable _dataTable = null!;

		#endregion Private Fields
	}

	#endregion Private Classes
}
