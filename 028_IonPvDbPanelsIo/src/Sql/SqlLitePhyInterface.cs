using System.Data.SQLite;

namespace Ion.PvDb.PanelsIo.Sql
{
    public class SqlLitePhyInterface : SqLiteLogic, IDisposable
    {
        private readonly string _dbConnection;
        private readonly bool _isNetworkConn;

        /// <summary>
        /// Leaves Connection unset, so the inherited helpers have no connection to run on in an
        /// instance made this way.
        /// </summary>
        public SqlLitePhyInterface()
        {
            _dbConnection = string.Empty;
        }

        public SqlLitePhyInterface(string dbConnection)
        {
            _dbConnection = dbConnection;
            TryOpenConnection();
        }

        /// <summary>
        /// Never creates the file, and treats any non-empty password as a protected database.
        /// </summary>
        public SqlLitePhyInterface(string inputFile, string password, bool isDbReadOnly) : this(inputFile, password, isDbReadOnly, false, !string.IsNullOrEmpty(password))
        {
        }

        public SqlLitePhyInterface(string inputFile, string password, bool isDbReadOnly, bool createFile, bool passwordProtected)
        {
            // Creating a file needs write access, so this pair of flags is rejected before
            // anything touches the disk.
            if (createFile && isDbReadOnly)
                throw new Exception("Logical exception: createFile && isDbReadOnly not allowed!");

            if (createFile)
                CreateFile(inputFile);

            var fileName = inputFile;

            // A path that starts with two backslashes is a UNC network path, and it is opened
            // through the two-argument SQLiteConnection constructor.
            if (fileName.StartsWith(@"\\"))
                _isNetworkConn = true;

            _dbConnection = "Data Source=" + fileName + ";";

            if (isDbReadOnly)
                _dbConnection += "Read Only=True;";

            var transactionConnection = TryOpenConnection();

            using (var transactionCommand = transactionConnection.CreateCommand())
            {
                transactionCommand.CommandText = "PRAGMA cipher_license = 'CIPHER_LICENSE_PLACEHOLDER'";
                transactionCommand.ExecuteNonQuery();
            }

            // Runs right after opening, before any other statement on this connection; quotes in
            // the password are doubled.
            if (passwordProtected)
                using (var transactionCommand = transactionConnection.CreateCommand())
                {
                    transactionCommand.CommandText = "PRAGMA key='" + password?.Replace("'", "''") + "';";
                    transactionCommand.ExecuteNonQuery();
                }
            else
                using (var transactionCommand = transactionConnection.CreateCommand())
                {
                    // Without a password the rollback journal is turned off, so writes are not
                    // journaled.
                    transactionCommand.CommandText = "PRAGMA journal_mode = OFF;";
                    transactionCommand.ExecuteNonQuery();
                }
        }

        /// <summary>
        /// Does not open a connection. For example, {Data Source: a.db} builds "Data Source=a.db;
        /// ". Trimming gives "Data Source=a.db;", and cutting at the untrimmed length minus one
        /// keeps that whole. An empty dictionary makes Substring throw.
        /// </summary>
        public SqlLitePhyInterface(Dictionary<string, string> connectionOpts)
        {
            var connection = "";
            foreach (var opt in connectionOpts)
                connection += opt.Key + "=" + opt.Value + "; ";
            connection = connection.Trim().Substring(0, connection.Length - 1);

            _dbConnection = connection;
        }

        public void BackupDataBaseTo(SqlLitePhyInterface dbInterface)
        {
            // Copies the whole main database in one step (-1 pages, no callback) into the target's
            // main database; both instances need open connections.
            Connection.BackupDatabase(dbInterface.Connection, "main", "main", -1, null, 0);
        }

        /// <summary>
        /// Opens at most once; later calls return the same connection.
        /// </summary>
        private SQLiteConnection TryOpenConnection()
        {
            if (Connection == null)
            {
                Connection = _isNetworkConn ? new SQLiteConnection(_dbConnection, true) : new SQLiteConnection(_dbConnection);
                Connection.Open();
            }

            return Connection;
        }

        public void Dispose()
        {
            try
            {
                // Setting Connection to null makes a second Dispose do nothing; errors while
                // closing are swallowed.
                if (Connection != null)
                {
                    Connection.Close();
                    Connection = null;
                    GC.Collect();
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
