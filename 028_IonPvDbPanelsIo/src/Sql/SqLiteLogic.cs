/*
 * Wraps an SQLite connection that a subclass supplies, with helpers that build SQL text by string
 * concatenation and run it on that connection. Reads come back as a DataTable or as a scalar
 * string, and writes come back as a row count or a success flag. Update, Delete, ClearDb,
 * ClearTable and CreateTable turn exceptions into false, while Insert, ExecuteNonQuery and
 * ExecuteScalar let them propagate. Every query helper needs Connection to be set and open first.
 */
using System.Data;
using System.Data.SQLite;

namespace Ion.PvDb.PanelsIo.Sql
{
    public class SqLiteLogic
    {
        /// <summary>
        /// Assigned and opened by the derived class; every command in this class runs on it.
        /// </summary>
        protected SQLiteConnection Connection;

        internal void CreateFile(string fileName)
        {
            SQLiteConnection.CreateFile(fileName);
        }

        /// <summary>
        /// Any failure is rethrown as a plain Exception that carries only the original message.
        /// </summary>
        public DataTable GetDataTable(string sql)
        {
            var result = new DataTable();
            try
            {
                var command = new SQLiteCommand(Connection) { CommandText = sql };
                var reader = command.ExecuteReader();
                result.Constraints.Clear();
                result.Load(reader);
                reader.Close();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            return result;
        }

        public int ExecuteNonQuery(string sql)
        {
            var localCommand = new SQLiteCommand(Connection) { CommandText = sql };
            var exNonQuery = localCommand.ExecuteNonQuery();
            return exNonQuery;
        }

        /// <summary>
        /// Returns an empty string when the query yields no row; a database NULL also becomes
        /// empty, because DBNull.ToString returns an empty string.
        /// </summary>
        public string ExecuteScalar(string sql)
        {
            var localCommand = new SQLiteCommand(Connection) { CommandText = sql };
            var value = localCommand.ExecuteScalar();
            if (value != null)
                return value.ToString();
            return "";
        }

        /// <summary>
        /// Only the values are quoted, with single quotes doubled, so {Name: O'Neil} gives Name =
        /// 'O''Neil'. Column names, tableName and where go into the statement as given. A null
        /// value becomes ''. Empty data leaves the set clause empty, so the statement fails and the
        /// method returns false.
        /// </summary>
        public bool Update(string tableName, Dictionary<string, string> data, string where)
        {
            var values = "";
            var returnCode = true;
            if (data.Count >= 1)
            {
                foreach (var val in data)
                    values += val.Key + " = '" + val.Value?.Replace("'", "''") + "',";
                values = values.TrimEnd(',');
            }

            try
            {
                var comm = $"update {tableName} set {values} where {where};";
                ExecuteNonQuery(comm);
            }
            catch
            {
                returnCode = false;
            }

            return returnCode;
        }

        public bool Delete(string tableName, string where)
        {
            var returnCode = true;
            try
            {
                var comm = $"delete from {tableName} where {where};";
                ExecuteNonQuery(comm);
            }
            catch (Exception)
            {
                returnCode = false;
            }

            return returnCode;
        }

        public bool Insert(string tableName, Dictionary<string, string> data)
        {
            var columns = "";
            var values = "";
            foreach (var val in data)
            {
                columns += " " + val.Key + ",";
                // Null or empty values are written as '', so this method never stores a NULL. For
                // example, {A: x, B: null} gives columns " A, B" and values " 'x', ''" once the
                // trailing commas are cut.
                values += " '" + (!string.IsNullOrEmpty(val.Value) ? val.Value.Replace("'", "''") : null) + "',";
            }

            string tempString;

            tempString = columns;
            // Cuts the trailing comma; an empty dictionary makes this slice throw.
            columns = tempString[..^1];
            tempString = values;

            values = tempString[..^1];

            var exString = $"insert into {tableName}({columns}) values({values});";

            ExecuteNonQuery(exString);

            return true;
        }

        /// <summary>
        /// Tables are emptied, not dropped, in name order. The method stops at the first table that
        /// fails and returns false, and the tables before it stay cleared.
        /// </summary>
        public bool ClearDb()
        {
            try
            {
                var tables = GetDataTable("select NAME from SQLITE_MASTER where type='table' order by NAME;");
                foreach (DataRow table in tables.Rows)
                {
                    if (!ClearTable(table["NAME"].ToString()))
                        return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool ClearTable(string table)
        {
            try
            {
                ExecuteNonQuery("delete from " + table + ";");
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool CreateTable(string tableName, List<string> data)
        {
            // Each entry is a whole column definition, so [Id INTEGER, Name TEXT] gives CREATE
            // TABLE T( Id INTEGER, Name TEXT);. An empty list makes the slice below throw before
            // the try is reached.
            var cols = data.Aggregate("", (current, val) => current + (" " + val + ","));

            string tempString;

            tempString = cols;
            cols = tempString[..^1];

            try
            {
                ExecuteNonQuery($"CREATE TABLE {tableName}({cols});");
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }
    }
}
