using System.Collections.Generic;

namespace SCAN.lib
{
    /// <summary>
    /// The program's database through the device library's SQLite.
    /// </summary>
    public class SqliteDb
    {
        private static int handle = 0;

        /// <summary>
        /// Opens the database at path and returns its handle; query runs on the one opened last.
        /// </summary>
        public static int openDB(string path)
        {
            Bt.FileLib.SQLite.btSQLiteOpen(path, ref handle);
            return handle;
        }

        /// <summary>
        /// Adds one string[] a row of the result, each column as text.
        /// </summary>
        public static int query(string sql, ref List<string[]> rows)
        {
            return Bt.FileLib.SQLite.btSQLiteQuery(handle, sql, rows);
        }
    }
}
