using System;
using System.Data;

namespace Manager.Util
{
    public static class MDataTable
    {
        /// <summary>
        /// Empties every cell of the table that may be written (read-only and auto-increment columns keep their
        /// values); the rows stay.
        /// </summary>
        public static void Clean(DataTable table)
        {
            foreach (DataRow row in table.Rows)
            {
                foreach (DataColumn column in table.Columns)
                {
                    if (!column.ReadOnly && !column.AutoIncrement)
                    {
                        row[column] = DBNull.Value;
                    }
                }
            }
        }
    }
}
