using System.IO;
using System.Windows.Forms;
using DaldaTra.Common;
using Xunit;

namespace DaldaTra.Common.Tests
{
    public class frmAppLogTests
    {
        private static string ReportFile
        {
            get { return Path.Combine(clsAppSettings.Application_TempDataFolder_DbView, "DbCompareLog.txt"); }
        }

        [Fact]
        public void OkWritesTheReportAndCloses()
        {
            clsTestHost.Start();
            clsAppLog.LogQuery("Data Source=sales.db", "select * from orders_report_job", 3, 0.25, false);

            using (frmAppLog form = new frmAppLog())
            {
                form.Show();
                ((Button)form.Controls.Find("btnOK", true)[0]).PerformClick();

                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            string report = File.ReadAllText(ReportFile);
            Assert.Contains("select * from orders_report_job", report);
            Assert.Contains("-- END OF FILE", report);
        } // method OkWritesTheReportAndCloses

    } // class frmAppLogTests

} // namespace DaldaTra.Common.Tests
