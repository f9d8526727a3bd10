/*
 * Checks the application log through its public calls. Each test writes entries with clsAppLog, or
 * straight into log_tb through clsTestHost, then reads them back from the log's views or through
 * SearchLog. Every test calls clsTestHost.Start first, and its static constructor initializes the
 * settings and the log once per run. All tests share one log database, so each finds its rows by a
 * query text of its own, such as log_job_query.
 */
using System;
using System.Data;
using System.Linq;
using DaldaTra.Common;
using Xunit;

namespace DaldaTra.Common.Tests
{
    public class clsAppLogTests
    {
        public clsAppLogTests()
        {
            // Start has an empty body; calling it is enough to run clsTestHost's static
            // constructor before this test touches the log.
            clsTestHost.Start();
        }

        private static DataTable ViewRows(string view, string column, string value)
        {
            // The view and column names are joined into the SQL text, because parameters can stand
            // only for values; the value to match goes in as @p0.
            return clsTestHost.Query(clsAppLog.ConnectionString, "select * from " + view + " where " + column + " = @p0", value);
        }

        [Fact]
        public void EachLogCallIsFoundInItsView()
        {
            // The connection and query are padded with spaces and are expected back trimmed. The
            // counts 1234, 3.14159 and true are expected in results as "1,234 rows", "3.14
            // seconds" and "truncated" on separate lines.
            clsAppLog.LogQuery(" Data Source=shop.db ", " select * from log_job_query ", 1234, 3.14159, true);
            clsAppLog.LogProfile("Data Source=shop.db", "select * from log_job_profile", 1234);
            clsAppLog.LogComparison("keys: id", "Data Source=left.db", "Data Source=right.db", "select * from log_job_left", "select * from log_job_right", "3 differences");

            // Single fails if the query is found twice or not at all, so the entry must land
            // exactly once in dbview_log.
            DataRow query = ViewRows("dbview_log", "query", "select * from log_job_query").Rows.Cast<DataRow>().Single();
            Assert.Equal("Data Source=shop.db", query["connection"]);
            Assert.Equal("1,234 rows\n3.14 seconds\ntruncated", query["results"]);

            DataRow profile = ViewRows("dbprofile_log", "query", "select * from log_job_profile").Rows.Cast<DataRow>().Single();
            Assert.Equal("1,234 rows", profile["results"]);

            DataRow comparison = ViewRows("dbcompare_log", "left_query", "select * from log_job_left").Rows.Cast<DataRow>().Single();
            Assert.Equal("Data Source=right.db", comparison["right_connection"]);
            Assert.Equal("select * from log_job_right", comparison["right_query"]);
            Assert.Equal("3 differences", comparison["results"]);
            // The profile entry must not show up in dbview_log, so that view is expected to hold
            // only query entries.
            Assert.Empty(ViewRows("dbview_log", "query", "select * from log_job_profile").Rows);
        }

        [Fact]
        public void QueryAgainstTheLogItselfIsNotLogged()
        {
            // The connection names the log's own database, with the SQLITE: prefix before it and a
            // Read Only part after it; the entry is expected to be left out of log_tb.
            clsAppLog.LogQuery("SQLITE:" + clsAppLog.ConnectionString + ";Read Only=True", "select * from log_job_self", 1, 0, false);

            Assert.Empty(clsTestHost.Query(clsAppLog.ConnectionString, "select * from log_tb where query1_tx = @p0", "select * from log_job_self").Rows);
        }

        [Fact]
        public void DatedViewsHoldTheirDays()
        {
            // Entries dated 0, 1, 8 and 40 days back. The test expects dbview_log_today to hold
            // only the first, dbview_log_last_week the first two, and dbview_log_last_month the
            // first three, never the 40-day one.
            clsTestHost.InsertLogRow("Q", DateTime.Now, null, "Data Source=dated.db", "select 'today'", null, null, "1 rows");
            clsTestHost.InsertLogRow("Q", DateTime.Now.AddDays(-1), null, "Data Source=dated.db", "select 'yesterday'", null, null, "1 rows");
            clsTestHost.InsertLogRow("Q", DateTime.Now.AddDays(-8), null, "Data Source=dated.db", "select 'eight days ago'", null, null, "1 rows");
            clsTestHost.InsertLogRow("Q", DateTime.Now.AddDays(-40), null, "Data Source=dated.db", "select 'forty days ago'", null, null, "1 rows");

            Func<string, string[]> queriesIn = view => ViewRows(view, "connection", "Data Source=dated.db").Rows.Cast<DataRow>().Select(r => r["query"].ToString()).ToArray();
            // Equal on arrays also checks the order the view returns rows in, here today before
            // yesterday before eight days ago.
            Assert.Equal(new[] { "select 'today'" }, queriesIn("dbview_log_today"));
            Assert.Equal(new[] { "select 'today'", "select 'yesterday'" }, queriesIn("dbview_log_last_week"));
            Assert.Equal(new[] { "select 'today'", "select 'yesterday'", "select 'eight days ago'" }, queriesIn("dbview_log_last_month"));
        }

        [Fact]
        public void SearchLogReturnsTheRowsOfASelect()
        {
            clsAppLog.LogProfile("Data Source=search.db", "select * from log_job_search", 7);

            // SearchLog takes a whole select statement. The test picks its own row out by query
            // text, because the view can hold rows from other tests.
            DataTable table = clsAppLog.SearchLog("select connection, query, results from dbprofile_log");

            DataRow row = table.Rows.Cast<DataRow>().Single(r => r["query"].ToString() == "select * from log_job_search");
            Assert.Equal("7 rows", row["results"]);
        }

    } // class clsAppLogTests

} // namespace DaldaTra.Common.Tests
