/*
 * Drives the Search Application Logs dialog as a user would. Each test shows the dialog, fills
 * criteria controls found by name, clicks OK and reads the report written to DbCompareLog.txt in
 * the dbView temp data folder. Entries are planted with clsTestHost.InsertLogRow, which can
 * backdate them, or with clsAppLog. Each test's query text carries its own dlg_ prefix, so other
 * rows in the shared log do not match. The tests cover text criteria, the log-type boxes, the date
 * range, the entry limit and overwriting a read-only report.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DaldaTra.Common;
using Xunit;

namespace DaldaTra.Common.Tests
{
    public class frmAppLogTests
    {
        public frmAppLogTests()
        {
            clsTestHost.Start();
        }

        private static string ReportFile
        {
            get { return Path.Combine(clsAppSettings.Application_TempDataFolder_DbView, "DbCompareLog.txt"); }
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Searches nested controls as well and takes the first match. A name that does not
            // exist yields an empty array, so indexing it throws.
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Shows the dialog, lets the test set its criteria, clicks OK and returns the report.
        /// </summary>
        private static string Search(string sqlPattern, Action<frmAppLog> setCriteria)
        {
            using (frmAppLog form = new frmAppLog())
            {
                // Show is used rather than ShowDialog, so the call returns and the test can set
                // controls and click OK itself.
                form.Show();
                Find<TextBox>(form, "txtFindSQL").Text = sqlPattern;
                setCriteria(form);
                Find<Button>(form, "btnOK").PerformClick();

                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            // The report is read only after the form is disposed, from the file the OK click
            // wrote.
            return File.ReadAllText(ReportFile);
        }

        [Fact]
        public void OkWritesMatchingEntriesNewestFirst()
        {
            // The old entry is dated two hours back and the other two are logged now. Newest first
            // therefore puts dlg_orders_new before dlg_orders_old in the report.
            clsTestHost.InsertLogRow("Q", DateTime.Now.AddHours(-2), null, "Data Source=shop.db", "select * from dlg_orders_old", null, null, "5 rows");
            clsAppLog.LogQuery("Data Source=shop.db", "select * from dlg_orders_new", 6, 0.5, false);
            clsAppLog.LogQuery("Data Source=other.db", "select * from dlg_orders_other", 7, 0.5, false);

            // The connection criterion leaves out the other.db entry even though its query also
            // contains dlg_orders.
            string report = Search("dlg_orders", form => Find<TextBox>(form, "txtFindConnection").Text = "shop\\.db");

            int newer = report.IndexOf("select * from dlg_orders_new");
            int older = report.IndexOf("select * from dlg_orders_old");
            Assert.True(newer >= 0 && older > newer);
            Assert.DoesNotContain("dlg_orders_other", report);
            Assert.Contains("6 rows", report);
            Assert.Contains("-- END OF FILE", report);
        }

        [Fact]
        public void OnlyCheckedLogTypesAreSearched()
        {
            clsTestHost.InsertLogRow("Q", DateTime.Now, null, "Data Source=types.db", "select * from dlg_types_query", null, null, "1 rows");
            clsTestHost.InsertLogRow("P", DateTime.Now, null, "Data Source=types.db", "select * from dlg_types_profile", null, null, "1 rows");
            clsTestHost.InsertLogRow("C", DateTime.Now, "keys", "Data Source=types.db", "select * from dlg_types_left", "Data Source=types.db", "select * from dlg_types_right", "0 differences");

            string report = Search("dlg_types", form =>
            {
                // Unchecking the query and compare boxes leaves the profile box as the only log
                // type searched.
                Find<CheckBox>(form, "chkIsSearchDbView").Checked = false;
                Find<CheckBox>(form, "chkIsSearchDbCompare").Checked = false;
            });

            Assert.Contains("dlg_types_profile", report);
            Assert.DoesNotContain("dlg_types_query", report);
            Assert.DoesNotContain("dlg_types_left", report);
        }

        [Fact]
        public void ComparisonIsFoundByItsRightSideAndShowsBothSides()
        {
            // Only the right-hand connection holds the searched text, so the match must also look
            // at the second connection.
            clsTestHost.InsertLogRow("C", DateTime.Now, "keys: order_id", "Data Source=left_side.db", "select * from dlg_compare_left", "Data Source=right_side_only.db", "select * from dlg_compare_right", "2 differences");

            string report = Search("dlg_compare", form => Find<TextBox>(form, "txtFindConnection").Text = "right_side_only");

            // Each section is expected under its own "-- name" heading and a dashed line. The
            // \r?\n accepts either line ending.
            Assert.Matches("-- configuration\r?\n-+\r?\nkeys: order_id", report);
            Assert.Matches("-- left-side\r?\n-+\r?\nData Source=left_side.db\r?\n\r?\nselect \\* from dlg_compare_left", report);
            Assert.Matches("-- right-side\r?\n-+\r?\nData Source=right_side_only.db\r?\n\r?\nselect \\* from dlg_compare_right", report);
            Assert.Contains("2 differences", report);
        }

        [Fact]
        public void FromLaterThanToStillFindsTheRange()
        {
            clsTestHost.InsertLogRow("Q", DateTime.Now.AddDays(-5), null, "Data Source=range.db", "select * from dlg_range_inside", null, null, "1 rows");
            clsTestHost.InsertLogRow("Q", DateTime.Now.AddDays(-20), null, "Data Source=range.db", "select * from dlg_range_outside", null, null, "1 rows");

            string report = Search("dlg_range", form =>
            {
                // From is set later than To, now against ten days ago. The range is still expected
                // to cover the entry five days back and exclude the one twenty days back.
                Find<DateTimePicker>(form, "dtpTimestampFrom").Value = DateTime.Now;
                Find<DateTimePicker>(form, "dtpTimestampTo").Value = DateTime.Now.AddDays(-10);
            });

            Assert.Contains("dlg_range_inside", report);
            Assert.DoesNotContain("dlg_range_outside", report);
        }

        [Fact]
        public void ReturnFirstLimitsTheEntriesWritten()
        {
            // The smallest "Return first" that the dialog takes is 100.
            for (int i = 0; i <= 100; i++)
            {
                // Entry 0 is the newest and entry 100 the oldest, one minute apart. The trailing
                // underscore keeps dlg_limit_1_ from also matching inside dlg_limit_10_.
                clsTestHost.InsertLogRow("Q", DateTime.Now.AddMinutes(-i), null, "Data Source=limit.db", "select * from dlg_limit_" + i + "_", null, null, "1 rows");
            }

            // The search that stopped early must leave the log free for the next write. With the
            // finalizers held, nothing but the search itself can free it, as in a host program.
            string report;
            using (clsFinalizerHold.Start())
            {
                report = Search("dlg_limit", form => Find<NumericUpDown>(form, "nudTopN").Value = 100);
                // Writing to the log while the finalizers are still held checks that the search
                // left the log free for this write.
                clsAppLog.LogQuery("Data Source=limit.db", "select * from dlg_limit_after", 1, 0, false);
            }

            // Each written entry has one line starting "-- results", so 100 such lines means the
            // limit held, keeping entries 0 to 99 and dropping entry 100.
            Assert.Equal(100, Regex.Matches(report, "^-- results", RegexOptions.Multiline).Count);
            Assert.Contains("dlg_limit_99_", report);
            Assert.DoesNotContain("dlg_limit_100_", report);
            Assert.Single(clsTestHost.Query(clsAppLog.ConnectionString, "select * from log_tb where query1_tx = @p0", "select * from dlg_limit_after").Rows);
        }

        [Fact]
        public void SecondSearchOverwritesTheReadOnlyReport()
        {
            clsTestHost.InsertLogRow("Q", DateTime.Now, null, "Data Source=again.db", "select * from dlg_again_first", null, null, "1 rows");
            clsTestHost.InsertLogRow("Q", DateTime.Now, null, "Data Source=again.db", "select * from dlg_again_second", null, null, "1 rows");

            // An empty action leaves the other criteria at the dialog's defaults.
            Search("dlg_again_first", form => { });
            // After the first search the report file is read-only. The second search must still
            // replace it, leaving only the second entry in it.
            Assert.True((File.GetAttributes(ReportFile) & FileAttributes.ReadOnly) != 0);
            string report = Search("dlg_again_second", form => { });

            Assert.Contains("dlg_again_second", report);
            Assert.DoesNotContain("dlg_again_first", report);
        }

    } // class frmAppLogTests

} // namespace DaldaTra.Common.Tests
