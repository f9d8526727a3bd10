/*
 * Keeps an application log in a SQLite database file in the application data folder, with query
 * runs, profiles and comparisons stored as rows of one table. Initialize must run first: it sets
 * the file path and connection string that every other method reads, creates the table if needed
 * and rebuilds views that filter rows by entry type code. LogQuery, LogProfile and LogComparison
 * each open their own connection and insert one row through parameters built by AddParameter. The
 * codes they write ('Q', 'P', 'C') are the codes the views select on. SearchLog runs
 * caller-supplied SQL against the same file and returns its first result table.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace DaldaTra.Common
{
    public static class clsAppLog
    {
        /// <summary>
        /// Set only by Initialize, which also sets _logFile; each method that connects reads it, so
        /// calling any of them before Initialize does not reach the log file.
        /// </summary>
        private static string _connectionString = String.Empty;
        private static string _logFile          = String.Empty;

        public static string ConnectionString
        {
            get { return _connectionString; }
        }

        public static string LogFile
        {
            get { return _logFile; }
        }

        /// <summary>
        /// Safe to call again, since the table is created only when absent and existing rows are
        /// kept. The views are dropped and recreated on every call so their definitions always
        /// match this code. The table is created on its own connection before the view script runs.
        /// </summary>
        public static void Initialize()
        {
            /*
             * Configure the application custom log file.
             */
            _logFile = Path.Combine(clsAppSettings.Application_DataFolder, "dbTools_Log.db");

            // The path is quoted so a data folder containing spaces or semicolons still parses as
            // one Data Source value.
            _connectionString = String.Format("Data Source=\"{0}\"", _logFile);

            StringBuilder sb = new StringBuilder();
            sb.Append("create table if not exists log_tb (\n");
            sb.Append("  log_id           integer primary key autoincrement\n");
            sb.Append(" ,entry_type_cd    text\n");
            // datetime_vl holds a Julian day number produced by julianday() at insert time, which
            // the date filters in the views use; datetime_tx keeps the same moment as readable
            // text.
            sb.Append(" ,datetime_vl      real\n");
            sb.Append(" ,datetime_tx      text\n");
            sb.Append(" ,configuration_tx text\n");
            sb.Append(" ,connection1_tx   text\n");
            sb.Append(" ,query1_tx        text\n");
            sb.Append(" ,connection2_tx   text\n");
            sb.Append(" ,query2_tx        text\n");
            sb.Append(" ,results_tx       text\n");
            sb.Append(")");

            using (IDbConnection cn = new SQLiteConnection(_connectionString))
            {
                cn.Open();
                IDbCommand cmd = cn.CreateCommand();
                cmd.CommandText = sb.ToString();
                cmd.ExecuteNonQuery();
            }

            sb = new StringBuilder();

            // Dropping first makes the following create always run, because "if not exists" alone
            // would keep an older definition of the view.
            sb.AppendLine("drop view if exists dbview_log;");
            sb.AppendLine("create view if not exists dbview_log as");
            sb.AppendLine("  select");
            sb.AppendLine("     datetime_vl    as julian_date");
            sb.AppendLine("    ,datetime_tx    as date");
            sb.AppendLine("    ,connection1_tx as connection");
            sb.AppendLine("    ,query1_tx      as query");
            sb.AppendLine("    ,results_tx     as results");
            sb.AppendLine("  from log_tb");
            sb.AppendLine("  where entry_type_cd = 'Q';");

            sb.AppendLine("drop view if exists dbview_log_today;");
            sb.AppendLine("create view if not exists dbview_log_today as");
            sb.AppendLine("  select");
            sb.AppendLine("     datetime_vl    as julian_date");
            sb.AppendLine("    ,datetime_tx    as date");
            sb.AppendLine("    ,connection1_tx as connection");
            sb.AppendLine("    ,query1_tx      as query");
            sb.AppendLine("    ,results_tx     as results");
            sb.AppendLine("  from log_tb");
            sb.AppendLine("  where entry_type_cd = 'Q'");
            // date() turns the stored Julian day back into a YYYY-MM-DD string. The inserted value
            // came from local time, so it is compared against today's local date, not UTC.
            sb.AppendLine("    and date(datetime_vl) = date('now', 'localtime')");
            sb.AppendLine("  order by datetime_vl desc;");

            sb.AppendLine("drop view if exists dbview_log_last_week;");
            sb.AppendLine("create view if not exists dbview_log_last_week as");
            sb.AppendLine("  select");
            sb.AppendLine("     datetime_vl    as julian_date");
            sb.AppendLine("    ,datetime_tx    as date");
            sb.AppendLine("    ,connection1_tx as connection");
            sb.AppendLine("    ,query1_tx      as query");
            sb.AppendLine("    ,results_tx     as results");
            sb.AppendLine("  from log_tb");
            sb.AppendLine("  where entry_type_cd = 'Q'");
            // Yields the local date seven days back, so with >= the view covers that day through
            // today, eight calendar days in all.
            sb.AppendLine("    and date(datetime_vl) >= date('now', 'localtime', '-7 days')");
            sb.AppendLine("  order by datetime_vl desc;");

            sb.AppendLine("drop view if exists dbview_log_last_month;");
            sb.AppendLine("create view if not exists dbview_log_last_month as");
            sb.AppendLine("  select");
            sb.AppendLine("     datetime_vl    as julian_date");
            sb.AppendLine("    ,datetime_tx    as date");
            sb.AppendLine("    ,connection1_tx as connection");
            sb.AppendLine("    ,query1_tx      as query");
            sb.AppendLine("    ,results_tx     as results");
            sb.AppendLine("  from log_tb");
            sb.AppendLine("  where entry_type_cd = 'Q'");
            // The '-1 month' modifier steps the month back and keeps the day number, with SQLite
            // normalizing overflow such as the 31st of a shorter month.
            sb.AppendLine("    and date(datetime_vl) >= date('now', 'localtime', '-1 month')");
            sb.AppendLine("  order by datetime_vl desc;");

            sb.AppendLine("drop view if exists dbprofile_log;");
            sb.AppendLine("create view if not exists dbprofile_log as");
            sb.AppendLine("  select");
            sb.AppendLine("     datetime_vl    as julian_date");
            sb.AppendLine("    ,datetime_tx    as date");
            sb.AppendLine("    ,connection1_tx as connection");
            sb.AppendLine("    ,query1_tx      as query");
            sb.AppendLine("    ,results_tx     as results");
            sb.AppendLine("  from log_tb");
            sb.AppendLine("  where entry_type_cd = 'P';");

            // Comparison rows are the only ones using the second connection and query columns,
            // exposed here as the right side.
            sb.AppendLine("drop view if exists dbcompare_log;");
            sb.AppendLine("create view if not exists dbcompare_log as");
            sb.AppendLine("  select");
            sb.AppendLine("     datetime_vl    as julian_date");
            sb.AppendLine("    ,datetime_tx    as date");
            sb.AppendLine("    ,connection1_tx as left_connection");
            sb.AppendLine("    ,query1_tx      as left_query");
            sb.AppendLine("    ,connection2_tx as right_connection");
            sb.AppendLine("    ,query2_tx      as right_query");
            sb.AppendLine("    ,results_tx     as results");
            sb.AppendLine("  from log_tb");
            sb.AppendLine("  where entry_type_cd = 'C';");

            // The whole script is several semicolon-separated statements, which System.Data.SQLite
            // executes in sequence from a single command text.
            using (IDbConnection cn = new SQLiteConnection(_connectionString))
            {
                cn.Open();
                IDbCommand cmd = cn.CreateCommand();
                cmd.CommandText = sb.ToString();
                cmd.ExecuteNonQuery();
            }

        } // method Initialize

        /// <summary>
        /// Records one query run as a 'Q' row. It returns without writing when the run was against
        /// this log itself, so browsing the log does not add to it.
        /// </summary>
        public static void LogQuery(string connection, string sql, int rows, double elapsed, bool truncated)
        {
            // Exact, case-sensitive match: with _connectionString Data
            // Source="C:\d\dbTools_Log.db" only "SQLITE:Data Source=\"C:\d\dbTools_Log.db\";Read
            // Only=True" is skipped. A null connection throws here.
            if (connection.Equals("SQLITE:" + _connectionString + ";Read Only=True"))
            {
                return;
            }

            using (IDbConnection cn = new SQLiteConnection(_connectionString))
            {
                cn.Open();

                // The insert lists values by position in log_tb column order, so any change to the
                // table's columns must be mirrored in all three insert statements. The leading
                // null lets autoincrement assign log_id.
                IDbCommand cmd = cn.CreateCommand();

                // For rows = 12345 and elapsed = 3.14159 this gives "12,345 rows\n3.14 seconds".
                // Group and decimal separators follow the current culture.
                string results = String.Format("{0} rows\n{1} seconds", rows.ToString("#,##0"), Math.Round(elapsed, 2));
                if (truncated)
                {
                    results += "\ntruncated";
                }

                // configuration_tx
                cmd.CommandText = "insert into log_tb values ( null,@entry_type_cd,julianday(@datetime_vl),@datetime_tx, null ,@connection1_tx,@query1_tx, null , null ,@results_tx )";
                AddParameter(cmd, "@entry_type_cd", "Q");
                // The same formatted time is bound twice. julianday() in the SQL converts this
                // copy to a real number, and the next copy is stored unchanged as text.
                AddParameter(cmd, "@datetime_vl", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                AddParameter(cmd, "@datetime_tx", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                // Trim is called directly on the inputs, so a null connection or sql throws before
                // anything is inserted.
                AddParameter(cmd, "@connection1_tx", connection.Trim());
                AddParameter(cmd, "@query1_tx", sql.Trim());
                AddParameter(cmd, "@results_tx", results);

                cmd.ExecuteNonQuery();

            } // using

        } // method LogQuery

        /// <summary>
        /// Fills every column of the row, including configuration and both sides' connection and
        /// query, with entry type 'C' as selected by dbcompare_log.
        /// </summary>
        public static void LogComparison(string configuration, string left_connection, string right_connection, string left_sql, string right_sql, string results)
        {
            using (IDbConnection cn = new SQLiteConnection(_connectionString))
            {
                cn.Open();

                IDbCommand cmd = cn.CreateCommand();

                // configuration_tx
                cmd.CommandText = "insert into log_tb values ( null,@entry_type_cd,julianday(@datetime_vl),@datetime_tx,@configuration_tx,@connection1_tx,@query1_tx,@connection2_tx,@query2_tx,@results_tx )";
                AddParameter(cmd, "@entry_type_cd", "C");
                AddParameter(cmd, "@datetime_vl", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                AddParameter(cmd, "@datetime_tx", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                AddParameter(cmd, "@configuration_tx", configuration.Trim());
                AddParameter(cmd, "@connection1_tx", left_connection.Trim());
                AddParameter(cmd, "@query1_tx", left_sql.Trim());
                AddParameter(cmd, "@connection2_tx", right_connection);
                AddParameter(cmd, "@query2_tx", right_sql.Trim());
                AddParameter(cmd, "@results_tx", results.Trim());

                cmd.ExecuteNonQuery();

            } // using

        } // method LogComparison

        /// <summary>
        /// Same row layout as LogQuery under code 'P', but rows is a long and no elapsed time or
        /// truncation flag is recorded.
        /// </summary>
        public static void LogProfile(string connection, string sql, long rows)
        {
            using (IDbConnection cn = new SQLiteConnection(_connectionString))
            {
                cn.Open();

                IDbCommand cmd = cn.CreateCommand();

                string results = String.Format("{0} rows", rows.ToString("#,##0"));

                cmd.CommandText = "insert into log_tb values ( null,@entry_type_cd,julianday(@datetime_vl),@datetime_tx, null ,@connection1_tx,@query1_tx, null , null ,@results_tx)";
                AddParameter(cmd, "@entry_type_cd", "P");
                AddParameter(cmd, "@datetime_vl", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                AddParameter(cmd, "@datetime_tx", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                AddParameter(cmd, "@connection1_tx", connection.Trim());
                AddParameter(cmd, "@query1_tx", sql.Trim());
                AddParameter(cmd, "@results_tx", results);

                cmd.ExecuteNonQuery();

            } // using

        } // method LogProfile

        /// <summary>
        /// A null value is bound as DBNull.Value, so it is stored as SQL NULL instead of failing at
        /// execution.
        /// </summary>
        private static void AddParameter(IDbCommand cmd, string name, object value)
        {
            IDbDataParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? DBNull.Value;
            cmd.Parameters.Add(parameter);
        } // method AddParameter

        /// <summary>
        /// Runs any SQL text against the log file. The adapter opens and closes its own connection.
        /// If the text returns no result set, the DataSet has no tables and Tables[0] throws.
        /// </summary>
        public static DataTable SearchLog(string sql)
        {
            using (SQLiteDataAdapter da = new SQLiteDataAdapter(sql, _connectionString))
            {
                DataSet ds = new DataSet();
                da.Fill(ds);
                return ds.Tables[0];
            }
        } // method SearchLog

        /// <summary>
        /// Returns the reader's column metadata (names, types and related details) without fetching
        /// rows, by executing with CommandBehavior.SchemaOnly.
        /// </summary>
        private static DataTable GetDataTableSchemaOnly(string sql)
        {
            try
            {
                using (SQLiteConnection cn = new SQLiteConnection(_connectionString))
                {
                    cn.Open();

                    SQLiteCommand cmd = cn.CreateCommand();
                    cmd.CommandText = sql;

                    // Need to place CommandTimeout = 0; otherwise SQL stops after 30 seconds.
                    cmd.CommandTimeout = 0;

                    DataTable schemaTable = null;
                    using (SQLiteDataReader reader = cmd.ExecuteReader(CommandBehavior.SchemaOnly))
                    {
                        schemaTable = reader.GetSchemaTable();
                    }
                    // The schema table is built before the reader is disposed, so it stays usable
                    // after the connection is closed.
                    cn.Close();
                    return schemaTable;
                }
            }
            catch
            {
                throw;
            }
        } // method GetDataTableSchemaOnly

    } // class clsAppLog

} // namespace DaldaTra.Common
