/*
 * Hands out module databases by file path. A path already in the public Cache returns its stored
 * instance; otherwise a new user or predefined database is built. For user files the database is
 * constructed before migration, so a missing file is created or rejected first. Migration is then
 * attempted at most once per path for the life of the process.
 */
using Ion.PvDb.Core.DbContext;
using Ion.PvDb.PanelsIo.Models;

namespace Ion.PvDb.PanelsIo.Factory;

public static class PvModuleDatabaseFactory
{
	public static readonly Dictionary<string, IPvModuleDatabase> Cache = new Dictionary<string, IPvModuleDatabase>();
	private static MigrationUtility? _migrationUtility;
	private static readonly HashSet<string> _migratedFiles = new HashSet<string>();

	public static void ClearCache() => Cache.Clear();

	public static IPvModuleDatabase GetUserDatabase(string filePathName, string password, bool shouldCreateIfNotExisting)
	{
		if (Cache.ContainsKey(filePathName))
		{
			return Cache[filePathName];
		}

		var db = new UserPvModuleDatabase(filePathName, password, shouldCreateIfNotExisting);
		// A migration runs on the first call after start-up for each user file.
		var migrationUtility = new MigrationUtility(filePathName, password);
		if (_migratedFiles.Add(filePathName))
		{
			_migrationUtility = new MigrationUtility(filePathName, password);
			migrationUtility.Migrate();
		}

		return db;
	}

	public static IPvModuleDatabase GetPredefinedDatabase(string filePathName, string password)
	{
		if (Cache.ContainsKey(filePathName))
		{
			return Cache[filePathName];
		}
		var db = new PredefinedPvModuleDatabase(filePathName, password);
		return db;
	}
}
