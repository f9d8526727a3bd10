/*
 * Checks the settings store. It covers typed settings reading back or falling to their defaults,
 * the text written into settings_tb, the recent-connection and recent-file lists, saved database
 * filters, the temp folders and the SQL keyword lists. The tests reach the tables both through
 * clsAppSettings and directly through clsTestHost with their own SQL. That lets them plant text
 * the store must cope with and read exactly what it wrote. All tests share one settings database,
 * so most of them pick out their rows by value instead of counting a whole table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using DaldaTra.Common;
using Xunit;

namespace DaldaTra.Common.Tests
{
    public class clsAppSettingsTests
    {
        public clsAppSettingsTests()
        {
            // Calling the empty Start runs clsTestHost's static constructor, so the settings store
            // is initialized before the first test touches it.
            clsTestHost.Start();
        }

        private static string StoredValue(string key)
        {
            DataTable table = clsTestHost.Query(clsTestHost.SettingsConnectionString, "select value_tx from settings_tb where key_tx = @p0", key);
            // Returns null when the key has no row, so a test can tell a missing key from a stored
            // empty value.
            return table.Rows.Count == 0 ? null : table.Rows[0][0].ToString();
        }

        private static void StoreValue(string key, string value)
        {
            // Plants raw text for a key without going through the typed setters, so a test can
            // store values those setters would never write.
            clsTestHost.Query(clsTestHost.SettingsConnectionString, "insert or replace into settings_tb values (@p0, @p1)", key, value);
        }

        /// <summary>
        /// The rows of a recent-item table whose text column holds the given value, in list order.
        /// </summary>
        private static List<DataRow> RowsOf(DataTable table, string column, params string[] values)
        {
            // The match ignores case, so a row stored in another case is still found. Where keeps
            // the table's order, so list-order assertions see the order the store returned.
            return table.Rows.Cast<DataRow>().Where(r => values.Contains(r[column].ToString(), StringComparer.OrdinalIgnoreCase)).ToList();
        }

        [Fact]
        public void SettingReadsBackAndUnsetSettingReturnsDefault()
        {
            // A value set through the property must read back unchanged through the same property.
            clsAppSettings.Query_NullValueString = "(nothing)";

            Assert.Equal("(nothing)", clsAppSettings.Query_NullValueString);
            // No test here writes this key, so 750 is the default the getter returns when
            // settings_tb has no row for it.
            Assert.Equal(750, clsAppSettings.dbCompare_frmEditCompareSet_Height);
        }

        [Fact]
        public void InitializeAddsConstraintFileColumnAndKeepsRows()
        {
            // Rebuilds recent_connections_tb in a three-column layout without
            // external_constraint_file_tx, so that Initialize has to add that column to an
            // existing table.
            clsTestHost.Query(clsTestHost.SettingsConnectionString, "drop table recent_connections_tb");
            clsTestHost.Query(clsTestHost.SettingsConnectionString, "create table recent_connections_tb (hash_tx text, last_access_dt text, connection_tx text)");
            // The hash is taken over the lower-case connection text. The later insert-update must
            // find this same row rather than add a second one, or Single below fails.
            clsTestHost.Query(clsTestHost.SettingsConnectionString, "insert into recent_connections_tb values (@p0, @p1, @p2)",
                              clsAppUtility.HashStringSHA1("data source=old.db"), "2020-01-01 00:00:00", "Data Source=old.db");

            // Initialize is expected to add the column, keep the old row and leave the new column
            // null in it.
            clsAppSettings.Initialize();

            DataRow row = RowsOf(clsAppSettings.RecentConnections(), "connection_tx", "Data Source=old.db").Single();
            Assert.Equal(DBNull.Value, row["external_constraint_file_tx"]);
            clsAppSettings.RecentConnectionInsertUpdate(DateTime.Now, "Data Source=old.db", "old.xml");
            Assert.Equal("old.xml", RowsOf(clsAppSettings.RecentConnections(), "connection_tx", "Data Source=old.db").Single()["external_constraint_file_tx"]);
        }

        [Fact]
        public void StoredTextThatDoesNotParseFallsBackToDefault()
        {
            // Text that cannot be parsed as the setting's type: a word for an int, a word for a
            // bool, blanks for a decimal. Each is expected to read back as its default, 100, false
            // and 9.
            StoreValue("dbView_MaxPivotColumns", "many");
            StoreValue("dbView_ResultIsAutoPivot", "perhaps");
            StoreValue("CopySpecial_HtmlFontSize", "   ");

            Assert.Equal(100, clsAppSettings.dbView_MaxPivotColumns);
            Assert.False(clsAppSettings.dbView_ResultIsAutoPivot);
            Assert.Equal(9M, clsAppSettings.CopySpecial_HtmlFontSize);
        }

        [Fact]
        public void ColoursRoundTripAsTextAndPerChannel()
        {
            // The two colours are stored in different ways. The first is one value as "R;G;B", so
            // 12, 34, 56 becomes "12;34;56". The second is one key per channel, so the _Green key
            // holds "100".
            clsAppSettings.Query_NullValueBackGroundColor = Color.FromArgb(12, 34, 56);
            clsAppSettings.dbView_ResultFormat_MatchColor = Color.FromArgb(200, 100, 50);

            Assert.Equal("12;34;56", StoredValue("Query_NullValueBackGroundColor"));
            // The colours are compared by ToArgb, because Color equality also compares name and
            // known-colour state, not only the channel values.
            Assert.Equal(Color.FromArgb(12, 34, 56).ToArgb(), clsAppSettings.Query_NullValueBackGroundColor.ToArgb());
            Assert.Equal("100", StoredValue("dbView_ResultFormat_MatchColor_Green"));
            Assert.Equal(Color.FromArgb(200, 100, 50).ToArgb(), clsAppSettings.dbView_ResultFormat_MatchColor.ToArgb());
        }

        [Fact]
        public void MatchStringsAreTrimmedWithoutBlanksOrRepeats()
        {
            // The list holds padded, empty, blank-only and repeated entries. The setter is
            // expected to store the trimmed, non-blank entries joined by tabs, keeping the repeat:
            // "error\twarn\terror". The getter is expected to return each entry once: error, warn.
            clsAppSettings.dbView_ResultFormat_MatchStrings = new List<string> { " error ", "", "warn", "   ", "error" };

            Assert.Equal("error\twarn\terror", StoredValue("dbView_ResultFormat_MatchStrings"));
            Assert.Equal(new List<string> { "error", "warn" }, clsAppSettings.dbView_ResultFormat_MatchStrings);
        }

        [Fact]
        public void QueryToFileDelimitersAreStoredAsTokens()
        {
            // Control characters are expected to read back as tokens: a tab as {TAB}, "\n" as {LF}
            // and "\r\n" as {CR}{LF}. Plain characters such as | read back unchanged.
            clsAppSettings.QueryToFile_FieldDelimiter = "\t";
            Assert.Equal("{TAB}", clsAppSettings.QueryToFile_FieldDelimiter);
            clsAppSettings.QueryToFile_FieldDelimiter = "|";
            Assert.Equal("|", clsAppSettings.QueryToFile_FieldDelimiter);

            clsAppSettings.QueryToFile_LineDelimiter = "\n";
            Assert.Equal("{LF}", clsAppSettings.QueryToFile_LineDelimiter);
            clsAppSettings.QueryToFile_LineDelimiter = "\r\n";
            Assert.Equal("{CR}{LF}", clsAppSettings.QueryToFile_LineDelimiter);
        }

        [Fact]
        public void EditorIndentFollowsTabSettings()
        {
            // With tabs converted and TabSize 2, the indent is expected to be two spaces; without
            // conversion it is one tab, whatever the size.
            clsAppSettings.Editor_IsAutoConvertTabsToSpaces = true;
            clsAppSettings.Editor_TabSize = 2;
            Assert.Equal("  ", clsAppSettings.Editor_IndentString);

            clsAppSettings.Editor_IsAutoConvertTabsToSpaces = false;
            Assert.Equal("\t", clsAppSettings.Editor_IndentString);
        }

        [Fact]
        public void DeferredWritesAreStoredWhenImmediateExecuteReturns()
        {
            // Sets a known stored value first, so the read inside the try can show that the later
            // writes have not reached the store yet.
            clsAppSettings.QueryToFile_LastFolder = "before";
            try
            {
                // With immediate execute off, setters are expected to hold their writes back, so
                // the getter still returns "before".
                clsAppSettings.IsImmediateExecute = false;
                clsAppSettings.QueryToFile_LastFolder = "after";
                clsAppSettings.QueryToFile_LastFile = "after.csv";

                Assert.Equal("before", clsAppSettings.QueryToFile_LastFolder);
            }
            finally
            {
                // The flag is static and shared by every test, so it is set back even when an
                // assertion fails. Setting it true is expected to store both held-back writes, as
                // the asserts after the finally check.
                clsAppSettings.IsImmediateExecute = true;
            }
            Assert.Equal("after", clsAppSettings.QueryToFile_LastFolder);
            Assert.Equal("after.csv", clsAppSettings.QueryToFile_LastFile);
        }

        [Fact]
        public void RecentConnectionsInsertListNewestFirstAndDelete()
        {
            // Dated one month apart, so the list is expected newest first: second.db, then
            // first.db. Only second.db carries a constraint file.
            clsAppSettings.RecentConnectionInsertUpdate(new DateTime(2024, 1, 1), "Data Source=first.db");
            clsAppSettings.RecentConnectionInsertUpdate(new DateTime(2024, 2, 1), "Data Source=second.db", "constraints.xml");

            List<DataRow> rows = RowsOf(clsAppSettings.RecentConnections(), "connection_tx", "Data Source=first.db", "Data Source=second.db");
            Assert.Equal(new[] { "Data Source=second.db", "Data Source=first.db" }, rows.Select(r => r["connection_tx"].ToString()));
            Assert.Equal("constraints.xml", rows[0]["external_constraint_file_tx"]);

            clsAppSettings.RecentConnectionDelete("Data Source=first.db");
            // After deleting first.db, only second.db is expected to remain of the two.
            Assert.Single(RowsOf(clsAppSettings.RecentConnections(), "connection_tx", "Data Source=first.db", "Data Source=second.db"));
        }

        [Fact]
        public void RecentConnectionInOtherCaseReplacesRowAndDropsConstraintFile()
        {
            // The same connection in upper case, one day later and with no constraint file. The
            // test expects a single row that takes the later text and a null constraint file, so
            // the whole row is replaced.
            clsAppSettings.RecentConnectionInsertUpdate(new DateTime(2024, 3, 1), "Data Source=Case.db", "case.xml");
            clsAppSettings.RecentConnectionInsertUpdate(new DateTime(2024, 3, 2), "DATA SOURCE=CASE.DB");

            DataRow row = RowsOf(clsAppSettings.RecentConnections(), "connection_tx", "Data Source=Case.db").Single();
            Assert.Equal("DATA SOURCE=CASE.DB", row["connection_tx"]);
            Assert.Equal(DBNull.Value, row["external_constraint_file_tx"]);
        }

        [Fact]
        public void RecentFilesInsertListNewestFirstAndDelete()
        {
            // The apostrophes in older's check that file names with quotes are stored, listed and
            // deleted intact in both the compare list and the view list. Both lists expose their
            // name in a column called File.
            clsAppSettings.dbCompare_RecentFileInsertUpdate(new DateTime(2024, 1, 1), "older's.cmp");
            clsAppSettings.dbCompare_RecentFileInsertUpdate(new DateTime(2024, 2, 1), "newer.cmp");
            clsAppSettings.dbView_RecentFileInsertUpdate(new DateTime(2024, 1, 1), "older's.sql");
            clsAppSettings.dbView_RecentFileInsertUpdate(new DateTime(2024, 2, 1), "newer.sql");

            Assert.Equal(new[] { "newer.cmp", "older's.cmp" }, RowsOf(clsAppSettings.dbCompare_RecentFiles(), "File", "older's.cmp", "newer.cmp").Select(r => r["File"].ToString()));
            Assert.Equal(new[] { "newer.sql", "older's.sql" }, RowsOf(clsAppSettings.dbView_RecentFiles(), "File", "older's.sql", "newer.sql").Select(r => r["File"].ToString()));

            clsAppSettings.dbCompare_RecentFileDelete("older's.cmp");
            clsAppSettings.dbView_RecentFileDelete("older's.sql");
            Assert.Empty(RowsOf(clsAppSettings.dbCompare_RecentFiles(), "File", "older's.cmp"));
            Assert.Empty(RowsOf(clsAppSettings.dbView_RecentFiles(), "File", "older's.sql"));
        }

        [Fact]
        public void dbViewRecentFileInsertOfNullWritesNothing()
        {
            // Counting the whole table is reliable here because the tests run one at a time, so
            // nothing else writes between the two counts.
            int before = clsAppSettings.dbView_RecentFiles().Rows.Count;

            clsAppSettings.dbView_RecentFileInsertUpdate(DateTime.Now, null);

            Assert.Equal(before, clsAppSettings.dbView_RecentFiles().Rows.Count);
        }

        [Fact]
        public void DatabaseFilterIsSavedUpdatedAndDeleted()
        {
            // FilterID -1 is expected to be saved as a new row with a positive id assigned. Saving
            // again with that id is expected to update the same row, keeping the id and replacing
            // the filter text.
            clsAppSettings.DatabaseFilterInsertUpdate(new clsDatabaseFilter(-1, "Sales tables", "sales_%"));
            clsDatabaseFilter saved = clsAppSettings.DatabaseFilters().Single(f => f.FilterName == "Sales tables");
            Assert.True(saved.FilterID > 0);
            Assert.Equal("sales_%", saved.ObjectFilter.Filter);

            clsAppSettings.DatabaseFilterInsertUpdate(new clsDatabaseFilter(saved.FilterID, "Sales tables", "sales_2024_%"));
            clsDatabaseFilter updated = clsAppSettings.DatabaseFilters().Single(f => f.FilterName == "Sales tables");
            Assert.Equal(saved.FilterID, updated.FilterID);
            Assert.Equal("sales_2024_%", updated.ObjectFilter.Filter);

            clsAppSettings.DatabaseFilterDelete(saved.FilterID);
            Assert.DoesNotContain(clsAppSettings.DatabaseFilters(), f => f.FilterID == saved.FilterID);
        }

        [Fact]
        public void DatabaseFiltersKeepQuotesAndComeBackOrderedByName()
        {
            // The quotes in the name and in the filter text must come back unchanged.
            clsAppSettings.DatabaseFilterInsertUpdate(new clsDatabaseFilter(-1, "zz O'Brien's", "name = 'x'"));
            clsAppSettings.DatabaseFilterInsertUpdate(new clsDatabaseFilter(-1, "aa first", "a%"));

            List<clsDatabaseFilter> filters = clsAppSettings.DatabaseFilters();
            Assert.Equal("name = 'x'", filters.Single(f => f.FilterName == "zz O'Brien's").ObjectFilter.Filter);
            // The list as returned must equal the same names sorted ordinally, so DatabaseFilters
            // is expected to order by name.
            Assert.Equal(filters.Select(f => f.FilterName).OrderBy(n => n, StringComparer.Ordinal), filters.Select(f => f.FilterName));
        }

        [Fact]
        public void TempFoldersExistAndClearDeletesFilesButNotSubfolders()
        {
            string dataFolder = clsAppSettings.Application_TempDataFolder_DbView;
            string fileFolder = clsAppSettings.Application_TempFileFolder_DbView;
            // Both folder paths are expected to end with a backslash, so file names can be
            // appended directly, as the lines below do.
            Assert.EndsWith("\\", dataFolder);
            Assert.EndsWith("\\", fileFolder);
            Assert.True(Directory.Exists(fileFolder));

            File.WriteAllText(dataFolder + "left.txt", "left");
            File.WriteAllText(dataFolder + "locked.txt", "locked");
            // A read-only file and a subfolder are placed among the files. Clearing is expected to
            // delete every file, the read-only one included, and to leave subfolders in place.
            File.SetAttributes(dataFolder + "locked.txt", FileAttributes.ReadOnly);
            Directory.CreateDirectory(dataFolder + "keep");

            clsAppSettings.Clear_Application_TempDataFolder_DbView();

            Assert.Empty(Directory.GetFiles(dataFolder));
            Assert.True(Directory.Exists(dataFolder + "keep"));
        }

        [Fact]
        public void SqlKeywordListsAreLoaded()
        {
            // Spot checks of each keyword list, plus one negative check: select must not be listed
            // as an action keyword.
            Assert.Contains("vacuum", clsAppSettings.SQL_ActionQueryKeyWords.Cast<string>());
            Assert.Contains("pragma", clsAppSettings.SQL_DatasetQueryKeyWords.Cast<string>());
            Assert.Contains("export", clsAppSettings.SQL_ExportQueryKeyWords.Cast<string>());
            Assert.Contains("import", clsAppSettings.SQL_ImportQueryKeyWords.Cast<string>());
            Assert.DoesNotContain("select", clsAppSettings.SQL_ActionQueryKeyWords.Cast<string>());
        }

    } // class clsAppSettingsTests

} // namespace DaldaTra.Common.Tests
