using System;
using System.Data;
using System.Data.SQLite;
using InterLayer.AppConfiguration.DataBaseAppConfig;

namespace SqlLitePhyInterface
{
    public enum SqliteDataBaseType
    {
        GeneralDataBase,
        LanguageTranslationDataBase
    }

    /// <summary>
    /// Opens the definition databases (general or language translation) as SQLite files.
    /// </summary>
    public static class ToSqlInterface
    {
        public static SqLiteLogic ConnectToTheDataBase(string path, bool readOnly, bool isPassword,
            SqliteDataBaseType dataBaseType = SqliteDataBaseType.GeneralDataBase)
        {
            var connectionString = new SQLiteConnectionStringBuilder { DataSource = path, ReadOnly = readOnly, FailIfMissing = true };
            var connection = new SQLiteConnection(connectionString.ToString());
            connection.Open();
            if (isPassword)
            {
                var password = AppConfigInstance.DataBaseAppConfig.GetPassword(dataBaseType);
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = $"PRAGMA key='{password?.Replace("'", "''")}';";
                    command.ExecuteNonQuery();
                }
            }
            return new SqLiteLogic(connection);
        }
    }

    /// <summary>
    /// Runs queries against one open SQLite connection.
    /// </summary>
    public class SqLiteLogic : IDisposable
    {
        protected SQLiteConnection Connection;

        public SqLiteLogic(SQLiteConnection connection)
        {
            Connection = connection;
        }

        public DataTable GetDataTable(string sql)
        {
            var dt = new DataTable();
            using (var command = new SQLiteCommand(sql, Connection))
            using (var reader = command.ExecuteReader())
            {
                dt.Load(reader);
            }
            return dt;
        }

        public void Dispose()
        {
            Connection?.Dispose();
            Connection = null;
        }
    }
}
