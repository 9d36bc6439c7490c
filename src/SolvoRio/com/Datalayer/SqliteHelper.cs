/*
 * Opens a fresh connection for each call, runs one command on it and closes it again, so nothing
 * is kept between calls. Open checks whether the database file exists before connecting, and a new
 * file gets the schema script. CreateCommand binds the values in order to @p0, @p1 and so on.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace SolvoRio.com.Datalayer
{
    /// <summary>
    /// Runs SQL on the program's SQLite database, whose file the "DatabaseFile" app setting names.
    /// A database file that does not exist yet is made from Schema.sql, shipped beside the program.
    /// Values are passed as parameters @p0, @p1, ... in their order.
    /// </summary>
    public static class SqliteHelper
    {
        private static SqliteConnection Open()
        {
            // With no setting, the relative name is resolved against the current working
            // directory.
            string file = ConfigurationManager.AppSettings["DatabaseFile"] ?? "License.db";
            // This has to be checked before conn.Open, because opening creates the file and the
            // check would then always find it.
            bool isNew = !File.Exists(file);
            SqliteConnection conn = new SqliteConnection("Data Source=" + file);
            conn.Open();
            if (isNew)
            {
                // The schema is looked for beside the assembly, which need not be the directory
                // that holds the database.
                string schema = Path.Combine(Path.GetDirectoryName(typeof(SqliteHelper).Assembly.Location), "Schema.sql");
                using (SqliteCommand cmd = new SqliteCommand(File.ReadAllText(schema), conn))
                {
                    cmd.ExecuteNonQuery();
                }
            }
            return conn;
        }

        private static SqliteCommand CreateCommand(SqliteConnection conn, string sql, object[] values)
        {
            SqliteCommand cmd = new SqliteCommand(sql, conn);
            for (int i = 0; i < values.Length; i++)
            {
                // A null value is bound as DBNull, so it arrives as SQL NULL; the "@p2 IS NULL"
                // test in UserGroupDAO.HasRight depends on this.
                cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            }
            return cmd;
        }

        public static int ExecuteNonQuery(string sql, params object[] values)
        {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = CreateCommand(conn, sql, values))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        public static object ExecuteScalar(string sql, params object[] values)
        {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = CreateCommand(conn, sql, values))
            {
                // This gives the first column of the first row, such as the single number that
                // COUNT(*) returns.
                return cmd.ExecuteScalar();
            }
        }

        public static DataTable GetDataTable(string sql, params object[] values)
        {
            DataTable dt = new DataTable();
            using (SqliteConnection conn = Open())
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(CreateCommand(conn, sql, values)))
            {
                // Fill reads every row into memory, and callers test Rows.Count == 0 for "none
                // found".
                adapter.Fill(dt);
            }
            return dt;
        }
    }
}
