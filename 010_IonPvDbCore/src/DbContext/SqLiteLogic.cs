using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.Linq;

namespace Ion.PvDb.Core.DbContext
{
    /// <summary>
    /// Thin helper around one SQLite connection that builds SQL by string concatenation; table,
    /// column and where values are spliced in as text, not escaped.
    /// </summary>
    public class SqLiteLogic
    {
        /// <summary>
        /// The SQLite connection object.
        /// </summary>
        protected SQLiteConnection Connection;

        /// <summary>
        /// Creates a new SQLite database file with the specified file name.
        /// </summary>
        /// <param name="fileName">The name of the SQLite database file to create.</param>
        internal void CreateFile(string fileName)
        {
            SQLiteConnection.CreateFile(fileName);
        }

        /// <summary>
        /// Executes a SQL query and returns the result as a DataTable.
        /// </summary>
        /// <param name="sql">The SQL query to execute.</param>
        /// <returns>A DataTable containing the results of the SQL query.</returns>
        public DataTable GetDataTable(string sql)
        {
            var dt = new DataTable();
            try
            {
                // The reader is not closed if Load throws, and the rethrow keeps only the message,
                // dropping the original type and stack.
                var reader = new SQLiteCommand(Connection) { CommandText = sql }.ExecuteReader();
                dt.Constraints.Clear();
                dt.Load(reader);
                reader.Close();
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
            return dt;
        }

        /// <summary>
        /// Executes a SQL non-query statement such as an INSERT, UPDATE, or DELETE statement.
        /// </summary>
        /// <param name="sql">The SQL statement to execute.</param>
        /// <returns>The number of rows affected by the query.</returns>
        public int ExecuteNonQuery(string sql)
        {
            var cmd = new SQLiteCommand(Connection);
            cmd.CommandText = sql;
            return cmd.ExecuteNonQuery();
        }
        
        public string ExecuteScalar(string sql)
        {
            var cmd = new SQLiteCommand(Connection);
            cmd.CommandText = sql;
            var result = cmd.ExecuteScalar();
            // A NULL or missing result comes back as an empty string, never null.
            return result != null ? result.ToString() : "";
        }

        /// <summary>
        /// Updates a table in the database with the specified data.
        /// </summary>
        /// <param name="tableName">The name of the table to update.</param>
        /// <param name="data">A dictionary containing the column names and new values to update.</param>
        /// <param name="where">The WHERE clause of the SQL update statement.</param>
        /// <returns>True if the update is successful; otherwise, false.</returns>
        public bool Update(string tableName, Dictionary<string, object> data, string where)
        {
            var vals = "";
            var returnCode = true;
            // With an empty dictionary, vals stays empty, the UPDATE is invalid, and the method
            // returns false.
            if (data.Count >= 1)
            {
                foreach (var val in data)
                {
                    if (val.Value == null)
                    {
                        vals += $" {val.Key} = NULL,";
                        continue;
                    }
                    switch (val.Value)
                    {
                        case string _:
                            vals += $" {val.Key} = '{EscapeSingleQuotes(val.Value.ToString())}',";
                            break;
                        case double _:
                        case int _:
                        case float _:
                            // Numbers use invariant culture so decimals are written with a dot.
                            vals += $" {val.Key} = {Convert.ToString(val.Value, CultureInfo.InvariantCulture)},";
                            break;
                        case bool booleanValue:
                            vals += $" {val.Key} = {(booleanValue ? 1 : 0)},";
                            break;
                        default:
                            // This throw is outside the try, so unsupported types reach the caller
                            // instead of producing false.
                            throw new NotSupportedException($"Unsupported type for SQLite: {val.Value.GetType()}");
                    }
                }

                vals = vals.TrimEnd(',');
            }
            try
            {
                ExecuteNonQuery($"UPDATE {tableName} SET {vals} WHERE {where};");
            }
            catch
            {
                returnCode = false;
            }
            return returnCode;
        }
        
        private string EscapeSingleQuotes(string input)
        {
            return input.Replace("'", "''");
        }

        /// <summary>
        /// Deletes rows from a specified table in the database.
        /// </summary>
        /// <param name="tableName">The name of the table from which to delete rows.</param>
        /// <param name="where">The WHERE clause of the SQL delete statement to specify which rows to delete.</param>
        /// <returns>True if the deletion is successful; otherwise, false.</returns>
        public bool Delete(string tableName, string where)
        {
            var returnCode = true;
            try
            {
                ExecuteNonQuery($"delete from {tableName} where {where};");
            }
            catch(Exception)
            {
                returnCode = false;
            }
            return returnCode;
        }

        /// <summary>
        /// Inserts data into a specified table in the database.
        /// </summary>
        /// <param name="tableName">The name of the table into which to insert data.</param>
        /// <param name="data">A dictionary containing the column names and corresponding values to insert.</param>
        /// <returns>True if the insertion is successful; otherwise, false.</returns>
        public bool Insert(string tableName, Dictionary<string, string> data)
        {
            var columns = "";
            var values = "";
            var returnCode = true;
            foreach (var val in data)
            {
                columns += $" {val.Key},";
                // An empty or null value is still wrapped in quotes, so it is stored as '' rather
                // than NULL.
                values += $" '{(string.IsNullOrEmpty(val.Value) ? null : val.Value.Replace("'", "''"))}',";
            }
            columns = columns.TrimEnd(',');
            values = values.TrimEnd(',');
            // Errors are not caught here; the method only ever returns true or throws.
            ExecuteNonQuery($"insert into {tableName}({columns}) values({values});");
            return returnCode;
        }

        /// <summary>
        /// Clears all tables in the database.
        /// </summary>
        /// <returns>True if the clearing is successful; otherwise, false.</returns>
        public bool ClearDb()
        {
            try
            {
                var tables = GetDataTable("select NAME from SQLITE_MASTER where type='table' order by NAME;");
                foreach (DataRow table in tables.Rows)
                {
                    // Deletes the rows of every table, sqlite internal tables included, but keeps
                    // the schemas.
                    ClearTable(table["NAME"].ToString());
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        
        /// <summary>
        /// Clears a specific table in the database.
        /// </summary>
        /// <param name="table">The name of the table to clear.</param>
        /// <returns>True if the clearing is successful; otherwise, false.</returns>
        public bool ClearTable(string table)
        {
            try
            {
                ExecuteNonQuery($"delete from {table};");
                return true;
            }
            catch
            {
                return false;
            }
        }
        
        /// <summary>
        /// Creates a new table in the database with the specified name and data.
        /// </summary>
        /// <param name="tableName">The name of the new table.</param>
        /// <param name="data">A list of strings representing the column names and data types for the new table.</param>
        /// <returns>True if the table creation is successful; otherwise, false.</returns>
        public bool CreateTable(string tableName, List<string> data)
        {
            var vals = data.Aggregate("", (current, val) =>
                current + (" " + val + ","));
            vals = vals.TrimEnd(',');
            try
            {
                ExecuteNonQuery("CREATE TABLE " + tableName + "(" + vals + ");");
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        public SQLiteConnection GetConnection()
        {
            return Connection;
        }
    }
}
