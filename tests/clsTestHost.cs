using System;
using System.Data;
using System.Data.SQLite;
using DaldaTra.Common;
using Xunit;

// The library keeps one settings connection and one write queue in static fields, so the tests
// run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DaldaTra.Common.Tests
{
    /// <summary>
    /// Starts the library once per test run, as a host program does at its start, and reads or
    /// writes its two databases with the tests' own SQL. The data folder is the one under
    /// XDG_CONFIG_HOME that the test command sets.
    /// </summary>
    internal static class clsTestHost
    {
        static clsTestHost()
        {
            clsAppSettings.Initialize();
            clsAppLog.Initialize();
        } // method clsTestHost

        public static void Start()
        {
        } // method Start

        public static string SettingsConnectionString
        {
            get { return String.Format("Data Source=\"{0}dbTools_Settings.db\"", clsAppSettings.Application_DataFolder); }
        }

        /// <summary>
        /// Runs one statement whose values are the parameters @p0, @p1 and so on, and returns the
        /// rows it selects.
        /// </summary>
        public static DataTable Query(string connectionString, string sql, params object[] values)
        {
            using (SQLiteConnection cn = new SQLiteConnection(connectionString))
            {
                cn.Open();
                using (SQLiteCommand cmd = new SQLiteCommand(sql, cn))
                {
                    for (int i = 0; i < values.Length; i++)
                    {
                        cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                    }
                    DataTable table = new DataTable();
                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        table.Load(reader);
                    }
                    return table;
                }
            }
        } // method Query

        /// <summary>
        /// Writes a log row dated at the given local time, the way clsAppLog stores its own.
        /// </summary>
        public static void InsertLogRow(string entryType, DateTime date, string configuration, string connection1, string query1, string connection2, string query2, string results)
        {
            string dateText = date.ToString("yyyy-MM-dd HH:mm:ss");
            Query(clsAppLog.ConnectionString,
                  "insert into log_tb values (null, @p0, julianday(@p1), @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
                  entryType, dateText, configuration, connection1, query1, connection2, query2, results);
        } // method InsertLogRow

    } // class clsTestHost

} // namespace DaldaTra.Common.Tests
