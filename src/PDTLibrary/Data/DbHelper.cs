/*
 * Gives SQLite access to the database file named by the DatabasePath setting. Open opens a
 * connection and, on the first call in a process, runs the embedded schema.sql on it under a lock.
 * GetTable, Execute and Scalar each open their own connection through Open, bind the given values
 * in order as @p0, @p1 and so on, run the SQL, and dispose everything before returning.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace PDTLibrary.Data
{
    /// <summary>
    /// The one door to the SQLite database named by the DatabasePath setting. The database is
    /// brought up to date from the embedded schema.sql the first time it is opened in a process.
    /// Values go in as parameters @p0, @p1 ... in the order given.
    /// </summary>
    public static class DbHelper
    {
        /// <summary>
        /// Guards m_SchemaApplied, so that threads opening at the same time run the script once.
        /// </summary>
        private static readonly object m_Lock = new object();
        private static bool m_SchemaApplied;

        public static string DatabasePath
        {
            get
            {
                string path = ConfigurationManager.AppSettings["DatabasePath"];
                // A missing or empty setting falls back to EldaVio.db.
                if (string.IsNullOrEmpty(path)) path = "EldaVio.db";
                // A relative path is resolved against the application folder, not the current
                // directory. An absolute setting stays as it is, because Path.Combine returns the
                // second path when it is rooted.
                return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path));
            }
        }

        public static string ConnectionString
        {
            get { return "Data Source=" + DatabasePath + ";Version=3;"; }
        }

        public static SqliteConnection Open()
        {
            SqliteConnection cn = new SqliteConnection(ConnectionString);
            cn.Open();
            lock (m_Lock)
            {
                if (!m_SchemaApplied)
                {
                    using (Stream s = typeof(DbHelper).Assembly.GetManifestResourceStream("PDTLibrary.Data.schema.sql"))
                    using (StreamReader reader = new StreamReader(s))
                    using (SqliteCommand cmd = new SqliteCommand(reader.ReadToEnd(), cn))
                        cmd.ExecuteNonQuery();
                    // The flag is set only after the script has run; if the script throws, the
                    // flag stays false and the next Open tries again.
                    m_SchemaApplied = true;
                }
            }
            return cn;
        }

        private static SqliteCommand Command(SqliteConnection cn, string sql, object[] values)
        {
            SqliteCommand cmd = new SqliteCommand(sql, cn);
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            return cmd;
        }

        public static DataTable GetTable(string sql, params object[] values)
        {
            DataTable table = new DataTable();
            using (SqliteConnection cn = Open())
            using (SqliteCommand cmd = Command(cn, sql, values))
            using (SqliteDataReader reader = cmd.ExecuteReader())
                table.Load(reader);
            return table;
        }

        public static int Execute(string sql, params object[] values)
        {
            using (SqliteConnection cn = Open())
            using (SqliteCommand cmd = Command(cn, sql, values))
                return cmd.ExecuteNonQuery();
        }

        public static object Scalar(string sql, params object[] values)
        {
            using (SqliteConnection cn = Open())
            using (SqliteCommand cmd = Command(cn, sql, values))
                return cmd.ExecuteScalar();
        }
    }
}
