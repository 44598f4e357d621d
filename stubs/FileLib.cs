// Stand-in for the handheld device library's SQLite (Bt.FileLib.SQLite), handed on to
// Mono.Data.Sqlite. A handle is an int that maps to an open connection; an unknown handle or a
// failing statement returns -1.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Mono.Data.Sqlite;

namespace Bt.FileLib
{
    public static class SQLite
    {
        private static readonly Dictionary<int, SqliteConnection> connections = new Dictionary<int, SqliteConnection>();

        public static int btSQLiteOpen(string path, ref int handle)
        {
            // A failed open leaves no handle behind, so no earlier database is used in its place.
            handle = 0;
            try
            {
                // The device's paths use '\', as MONO_IOMAP lets the rest of the program keep them.
                var connection = new SqliteConnection("Data Source=" + path.Replace('\\', Path.DirectorySeparatorChar));
                connection.Open();
                lock (connections)
                {
                    handle = connections.Count + 1;
                    connections.Add(handle, connection);
                }
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        public static int btSQLiteExecute(int handle, StringBuilder sql)
        {
            return btSQLiteQuery(handle, sql.ToString(), null);
        }

        /// <summary>
        /// Runs sql and, where rows is given, adds one string[] a row, each column as text.
        /// </summary>
        public static int btSQLiteQuery(int handle, string sql, List<string[]> rows)
        {
            SqliteConnection connection;
            lock (connections)
            {
                if (!connections.TryGetValue(handle, out connection)) return -1;
            }
            try
            {
                using (var command = new SqliteCommand(sql, connection))
                using (var reader = command.ExecuteReader())
                {
                    while (rows != null && reader.Read())
                    {
                        var row = new string[reader.FieldCount];
                        for (int i = 0; i < row.Length; i++)
                        {
                            row[i] = Convert.ToString(reader.GetValue(i));
                        }
                        rows.Add(row);
                    }
                }
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }
    }
}
