using System;
using System.Collections.Generic;
using System.Data.SQLite;

namespace Ion.PvDb.Core.DbContext
{
    /// <summary>
    /// Client class SqlLitePhyInterface
    /// </summary>
    public class SqlLitePhyInterface : SqLiteLogic, IDisposable
    {
        /// <summary>
        /// connection 
        /// </summary>
        private readonly string _dbConnection;
        /// <summary>
        /// is connection net
        /// </summary>
        private readonly bool _isNetworkConn;

        /// <summary>
        /// no load constructor
        /// </summary>
        public SqlLitePhyInterface()
        {
            _dbConnection = "";
        }

        /// <summary>
        /// constructor with dbConnection 
        /// </summary>
        /// <param name="dbConnection">dbConnection</param>
        public SqlLitePhyInterface(string dbConnection)
        {
            _dbConnection = dbConnection;
            TryOpenConnection();
        }

        /// <summary>
        /// constructor with params
        /// </summary>
        /// <param name="inputFile">filePathName</param>
        /// <param name="password">pass word</param>
        /// <param name="isDbReadOnly">isDbReadOnly</param>
        public SqlLitePhyInterface(string inputFile, string password, bool isDbReadOnly)
            : this(
                inputFile,
                password,
                isDbReadOnly,
                false,
                !string.IsNullOrEmpty(password))
        {
        }

        /// <summary>
        /// constructor with params
        /// </summary>
        /// <param name="inputFile">filePathName</param>
        /// <param name="password">pass word</param>
        /// <param name="isDbReadOnly">isDbReadOnly</param>
        /// <param name="createFile">createFile</param>
        /// <param name="passwordProtected">passwordProtected</param>
        public SqlLitePhyInterface(string inputFile, string password, bool isDbReadOnly, bool createFile,
            bool passwordProtected)
        {
            // Creating an empty file and opening it read-only cannot both be done.
            if (createFile & isDbReadOnly)
            {
                throw new Exception("Logical exception: createFile && isDbReadOnly not allowed!");
            }
            if (createFile)
            {
                CreateFile(inputFile);
            }
            
            // A path that starts with two backslashes is a network share, and the connection is
            // then opened with the second constructor argument set to true.
            if (inputFile.StartsWith(@"\\"))
            {
                _isNetworkConn = true;
            }
            _dbConnection = "Data Source=" + inputFile + ";";
            if (isDbReadOnly)
            {
                _dbConnection += "Read Only=True;";
            }

            var conn = TryOpenConnection();
            using (var command = conn.CreateCommand())
            {
                command.CommandText = "PRAGMA cipher_license = '<CIPHER_LICENSE_KEY>'";
                command.ExecuteNonQuery();
            }
            if (passwordProtected)
            {
                using(var command = conn.CreateCommand())
                {
                    command.CommandText = $"PRAGMA key='{password?.Replace("'", "''")}';";
                    command.ExecuteNonQuery();
                }
            }
            else
            {
                using(var command = conn.CreateCommand())
                {
                    // Unkeyed databases run without a rollback journal, so a crash mid-write can
                    // leave the file inconsistent.
                    command.CommandText = "PRAGMA journal_mode = OFF;";
                    command.ExecuteNonQuery();
                }
            }

        }

        /// <summary>
        /// constructor with connectionOpts
        /// </summary>
        /// <param name="connectionOpts">connectionOpts</param>
        public SqlLitePhyInterface(Dictionary<string, string> connectionOpts)
        {
            var dbConnection = "";
            foreach (var v in connectionOpts)
            {
                dbConnection = dbConnection + v.Key + "=" + v.Value + "; ";
            }
            // Trim removes the trailing space, then Substring cuts the last ';' using the
            // untrimmed length; for "a=1; " the result is "a=1". An empty dictionary makes Length
            // - 1 equal to -1 and throws.
            dbConnection = dbConnection.Trim().Substring(0, (dbConnection.Length - 1));
            _dbConnection = dbConnection;
            TryOpenConnection();
        }

        /// <summary>
        /// Backs up the current database file to the specified DbInterface object.
        /// This method is used to create a backup of the current database file, which can
        /// be useful for transferring the database to another location or preserving its state at a given point in time.
        /// </summary>
        /// <param name="dbInterface">The DbInterface object representing the destination .</param>
        public void BackupDataBaseTo(SqlLitePhyInterface dbInterface)
        {
            // Copies every page of the main database into the target in one step (-1 pages); the
            // target's existing content is replaced.
            Connection.BackupDatabase(dbInterface.Connection, "main", "main", -1, null, 0);
        }


        private SQLiteConnection TryOpenConnection()
        {
            // Opens only once; later calls reuse the same connection.
            if (Connection == null)
            {
                Connection = _isNetworkConn
                    ? new SQLiteConnection(_dbConnection, true)
                    : new SQLiteConnection(_dbConnection);

                Connection.Open();
            }
            return Connection; 
        }

        /// <summary>
        /// Closes the database connection, releases the connection object,
        /// and triggers garbage collection to free up any remaining resources.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (Connection != null)
                {
                    Connection.Close();
                    Connection = null;
                    GC.Collect();
                }
            }
            catch (Exception)
            {
                // ignored
            }
        }
    }
}
