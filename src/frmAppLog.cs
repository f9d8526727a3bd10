/*
 * Lets the user search the application's SQLite log database and write the matching entries to a
 * text file, which is then opened. The constructor selects the "last month" preset, whose radio
 * handler checks the From and To boxes and fills both date pickers. Those checkbox handlers then
 * enable the pickers. On OK, the form's fields are turned into a SQL where clause covering date
 * range and entry type. The rows are read newest first, and the regex and top-N filters are
 * applied in memory. Each surviving row is written as a text block to a fixed file, which is
 * marked read-only and passed to clsAppUtility.ShellExecute.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;

namespace DaldaTra.Common
{
    public partial class frmAppLog : Form
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public frmAppLog()
        {
            this.InitializeComponent();
            // Shows the path clsAppLog reports for its log; this label is display only and never
            // read back.
            this.lblLogFile.Text = clsAppLog.LogFile;
            this.tipForm.SetToolTip(this.txtFindConnection, "Enter a valid regular expression to search for.");
            this.tipForm.SetToolTip(this.txtFindSQL, "Enter a valid regular expression to search for.");
            // The preset's CheckedChanged handler is already wired by InitializeComponent, so this
            // line runs grpPresets_opt_CheckedChanged. The form therefore opens with both date
            // bounds checked, enabled, and spanning the last 30 days.
            this.optTimestampLastMonth.Checked = true;
        }

        /// <summary>
        /// The form was just shown
        /// </summary>       
        private void frmAppLog_Shown(object sender, EventArgs e)
        {
            // Focus is set here rather than in the constructor because a control can only take
            // focus once the form is visible.
            this.txtFindSQL.Focus();
        }

        /// <summary>
        /// User data is selected to use
        /// </summary>       
        private void chkTimestampFrom_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the picker usable only while its bound is active; btnOK_Click reads the
            // checkbox, not the picker's Enabled state, to decide whether the bound applies.
            this.dtpTimestampFrom.Enabled = this.chkTimestampFrom.Checked;
        }

        /// <summary>
        /// User data range is selected to use
        /// </summary>      
        private void chkTimestampTo_CheckedChanged(object sender, EventArgs e)
        {
            this.dtpTimestampTo.Enabled = this.chkTimestampTo.Checked;
        }

        /// <summary>
        /// The user clicked cancel
        /// </summary>      
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // On a form shown with ShowDialog, setting DialogResult closes it and returns Cancel
            // to the caller.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Search the logs with the criteria in the form and push the results to a temp file.
        /// </summary>      
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // DoEvents lets the wait cursor paint before the blocking query and file writing
                // begin. The finally block restores the cursor on every exit, including the early
                // returns below.
                this.Cursor = Cursors.WaitCursor;
                Application.DoEvents();

                #region FORM FIELDS

                // Guarantees at least one entry type is selected, so the type filter built later
                // is never empty when it is needed. Returning leaves the dialog open for
                // correction.
                if (!this.chkIsSearchDbView.Checked && !this.chkIsSearchDbCompare.Checked && !this.chkIsSearchDbProfile.Checked)
                {
                    MessageBox.Show(this, @"Please check at least one 'search in' option", "dbTools Log Search", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.grpSearchIn.Focus();
                    return;
                }

                // A blank or whitespace-only pattern leaves the regex null, which the read loop
                // treats as "match everything". IgnoreCase and Singleline let a pattern ignore
                // case and span line breaks in multi-line connection or query text.
                Regex regexFindConnection = null;
                try
                {
                    if (this.txtFindConnection.Text.Trim().Length > 0)
                    {
                        regexFindConnection = new Regex(this.txtFindConnection.Text.Trim(), RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, "Invalid Regular Expression\n\n" + ex.Message, @"dbTools Log Search", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtFindConnection.Focus();
                    return;
                }

                Regex regexFindSQL = null;
                try
                {
                    if (this.txtFindSQL.Text.Trim().Length > 0)
                    {
                        regexFindSQL = new Regex(this.txtFindSQL.Text.Trim(), RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, "Invalid Regular Expression\n\n" + ex.Message, @"dbTools Log Search", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtFindSQL.Focus();
                    return;
                }

                // Builds the date condition against datetime_vl using SQLite julianday values. The
                // lower bound starts at 00:00:00 of its day and the upper ends at 23:59:59, so
                // whole days are included. With neither box checked, the string stays empty and no
                // date filter applies.
                string timestampTxt = string.Empty;
                if (this.chkTimestampFrom.Checked && this.chkTimestampTo.Checked)
                {
                    // Value carries a time of day, so equality mostly holds when both pickers were
                    // set together, as the today and yesterday presets do. This branch and the
                    // next produce the same text.
                    if (this.dtpTimestampFrom.Value == this.dtpTimestampTo.Value)
                    {
                        timestampTxt = string.Format("datetime_vl between julianday('{0} 00:00:00') and julianday('{1} 23:59:59')", this.dtpTimestampFrom.Value.ToString("yyyy-MM-dd"), this.dtpTimestampTo.Value.ToString("yyyy-MM-dd"));
                    }
                    else if (this.dtpTimestampFrom.Value < this.dtpTimestampTo.Value)
                    {
                        timestampTxt = string.Format("datetime_vl between julianday('{0} 00:00:00') and julianday('{1} 23:59:59')", this.dtpTimestampFrom.Value.ToString("yyyy-MM-dd"), this.dtpTimestampTo.Value.ToString("yyyy-MM-dd"));
                    }
                    else
                    {
                        // When From is later than To, the two dates are swapped so the earlier day
                        // is always the lower bound of between.
                        timestampTxt = string.Format("datetime_vl between julianday('{0} 00:00:00') and julianday('{1} 23:59:59')", this.dtpTimestampTo.Value.ToString("yyyy-MM-dd"), this.dtpTimestampFrom.Value.ToString("yyyy-MM-dd"));
                    }
                }
                else if (this.chkTimestampFrom.Checked)
                {
                    timestampTxt = string.Format("datetime_vl >= julianday('{0} 00:00:00')", this.dtpTimestampFrom.Value.ToString("yyyy-MM-dd"));
                }
                else if (this.chkTimestampTo.Checked)
                {
                    timestampTxt = string.Format("datetime_vl <= julianday('{0} 23:59:59')", this.dtpTimestampTo.Value.ToString("yyyy-MM-dd"));
                }

                // Each selected type adds a fragment beginning with "or ", and Substring(3) strips
                // that prefix from the first one. For example, Compare plus View gives
                // "(entry_type_cd = 'C'or entry_type_cd = 'Q')". Because of the check above, the
                // else branch always yields a non-empty string.
                string searchInTxt = string.Empty;
                if (this.chkIsSearchDbCompare.Checked && this.chkIsSearchDbProfile.Checked && this.chkIsSearchDbView.Checked)
                {
                    // no filter on entryTypeCd
                    searchInTxt = string.Empty;
                }
                else
                {
                    if (this.chkIsSearchDbCompare.Checked)
                    {
                        searchInTxt += "or entry_type_cd = 'C'";
                    }
                    if (this.chkIsSearchDbProfile.Checked)
                    {
                        searchInTxt += "or entry_type_cd = 'P'";
                    }
                    if (this.chkIsSearchDbView.Checked)
                    {
                        searchInTxt += "or entry_type_cd = 'Q'";
                    }
                    if (searchInTxt.Length > 0)
                    {
                        searchInTxt = "(" + searchInTxt.Substring(3) + ")";
                    }
                }

                // Stays empty when there is neither a date nor a type filter. The blank line then
                // appended leaves the query unfiltered.
                string whereClauseTxt = string.Empty;
                if (timestampTxt.Length > 0 && searchInTxt.Length > 0)
                {
                    whereClauseTxt = "where " + timestampTxt + " and " + searchInTxt;
                }
                else if (timestampTxt.Length > 0 && searchInTxt.Length == 0)
                {
                    whereClauseTxt = "where " + timestampTxt;
                }
                else if (timestampTxt.Length == 0 && searchInTxt.Length > 0)
                {
                    whereClauseTxt = "where " + searchInTxt;
                }

                StringBuilder sbSQL = new StringBuilder();
                // Maps the one-letter codes to labels: C becomes comparison, P becomes profile,
                // and anything else becomes query. The write loop relies on the exact text
                // "comparison" to choose the two-sided layout.
                sbSQL.AppendLine("select case when entry_type_cd = 'C' then 'comparison' when entry_type_cd = 'P' then 'profile' else 'query' end as entry_type, datetime_tx, configuration_tx, connection1_tx, connection2_tx, query1_tx, query2_tx, results_tx");
                sbSQL.AppendLine("from log_tb");
                sbSQL.AppendLine(whereClauseTxt);
                // Newest entries come first, so the top-N cut keeps the first matches in
                // descending datetime_tx order.
                sbSQL.AppendLine("order by datetime_tx desc");

                // Every search writes to this same file name, replacing the previous results.
                string DbViewResultsFile = Path.Combine(clsAppSettings.Application_TempDataFolder_DbView, "DbCompareLog.txt");
                #endregion


                using (SQLiteConnection sqliteConnection = new SQLiteConnection(clsAppLog.ConnectionString))
                {
                    sqliteConnection.Open();
                    using (SQLiteCommand sqliteCommand = new SQLiteCommand(sbSQL.ToString(), sqliteConnection))
                    using (SQLiteDataReader sqliteDataReader = sqliteCommand.ExecuteReader())
                    {
                        // The file is marked read-only at the end of each run. Clearing that
                        // attribute first lets the overwriting StreamWriter below open it again.
                        if (File.Exists(DbViewResultsFile))
                        {
                            FileInfo fileInfo = new FileInfo(DbViewResultsFile);
                            fileInfo.Attributes = FileAttributes.Normal;
                        }

                        string sep0 = new string('=', 80);
                        string sep1 = new string('-', 40);

                        // Passing false opens the file for overwrite rather than append.
                        using (StreamWriter streamWriter = new StreamWriter(DbViewResultsFile, false))
                        {
                            int count = 0;
                            while (sqliteDataReader.Read())
                            {
                                string entryTypeTxt = sqliteDataReader["entry_type"].ToString();
                                // Collapses CRLF to LF and then expands every LF to CRLF, so mixed
                                // line endings become uniform without doubling. For example,
                                // "a\r\nb\nc" becomes "a\nb\nc", then "a\r\nb\r\nc". The regexes
                                // below run on this normalized text.
                                string configurationText = sqliteDataReader["configuration_tx"].ToString().Replace("\r\n", "\n").Replace("\n", "\r\n");
                                string connection1Text = sqliteDataReader["connection1_tx"].ToString().Replace("\r\n", "\n").Replace("\n", "\r\n");
                                string connection2Text = sqliteDataReader["connection2_tx"].ToString().Replace("\r\n", "\n").Replace("\n", "\r\n");
                                string query1Text = sqliteDataReader["query1_tx"].ToString().Replace("\r\n", "\n").Replace("\n", "\r\n");
                                string query2Text = sqliteDataReader["query2_tx"].ToString().Replace("\r\n", "\n").Replace("\n", "\r\n");
                                string resultsText = sqliteDataReader["results_tx"].ToString().Replace("\r\n", "\n").Replace("\n", "\r\n");

                                // A row passes when each non-null regex matches either side of its
                                // pair. Only connection1 and connection2 are tested here, and only
                                // query1 and query2 in the next condition.
                                if (regexFindConnection == null || regexFindConnection.IsMatch(connection1Text) || regexFindConnection.IsMatch(connection2Text))
                                {
                                    if (regexFindSQL == null || regexFindSQL.IsMatch(query1Text) || regexFindSQL.IsMatch(query2Text))
                                    {
                                        // count rises only for rows that passed both regexes, and
                                        // it is tested before writing. With nudTopN at 100,
                                        // matches 1 through 100 are written, and the 101st stops
                                        // the loop. The designer limits the value to 100–500 in
                                        // steps of 100.
                                        if (++count > this.nudTopN.Value)
                                            break;

                                        streamWriter.WriteLine(sep0);
                                        streamWriter.WriteLine(sqliteDataReader["datetime_tx"].ToString() + " (" + entryTypeTxt + ")");
                                        streamWriter.WriteLine(sep0);
                                        streamWriter.WriteLine();

                                        // Comparison entries show configuration plus left and
                                        // right connection and query. Every other type shows only
                                        // the first connection and query.
                                        if (entryTypeTxt == "comparison")
                                        {
                                            streamWriter.WriteLine(sep1);
                                            streamWriter.WriteLine("-- configuration");
                                            streamWriter.WriteLine(sep1);
                                            streamWriter.WriteLine(configurationText);
                                            streamWriter.WriteLine();

                                            streamWriter.WriteLine(sep1);
                                            streamWriter.WriteLine("-- left-side");
                                            streamWriter.WriteLine(sep1);
                                            streamWriter.WriteLine(connection1Text);
                                            streamWriter.WriteLine();
                                            streamWriter.WriteLine(query1Text);
                                            streamWriter.WriteLine();

                                            streamWriter.WriteLine(sep1);
                                            streamWriter.WriteLine("-- right-side");
                                            streamWriter.WriteLine(sep1);
                                            streamWriter.WriteLine(connection2Text);
                                            streamWriter.WriteLine();
                                            streamWriter.WriteLine(query2Text);
                                            streamWriter.WriteLine();

                                            streamWriter.WriteLine(sep1);
                                            streamWriter.WriteLine("-- results");
                                            streamWriter.WriteLine(sep1);
                                            streamWriter.WriteLine(resultsText);
                                            streamWriter.WriteLine();
                                        }
                                        else
                                        {
                                            streamWriter.WriteLine(sep1);
                                            streamWriter.WriteLine("-- connection");
                                            streamWriter.WriteLine(sep1);
                                            streamWriter.WriteLine(connection1Text);
                                            streamWriter.WriteLine();

                                            streamWriter.WriteLine(sep1);
                                            streamWriter.WriteLine("-- query");
                                            streamWriter.WriteLine(sep1);
                                            streamWriter.WriteLine(query1Text);
                                            streamWriter.WriteLine();

                                            streamWriter.WriteLine(sep1);
                                            streamWriter.WriteLine("-- results");
                                            streamWriter.WriteLine(sep1);
                                            streamWriter.WriteLine(resultsText);
                                            streamWriter.WriteLine();
                                        }
                                    }
                                }
                            }
                            // The footer is written even when no row matched, so the file is never
                            // empty.
                            streamWriter.WriteLine(sep0);
                            streamWriter.WriteLine("-- END OF FILE");
                            streamWriter.WriteLine(sep0);

                            streamWriter.Flush(); // just to be safe
                            // Disposal at the end of the using block also closes the writer, so
                            // the file is fully written before its attributes change below.
                            streamWriter.Close();
                        }
                    }
                    sqliteConnection.Close();
                }

                FileInfo fileInfoLog = new FileInfo(DbViewResultsFile);
                // Marks the output read-only. The attribute reset at the start of the next search
                // is what lets it be overwritten again.
                fileInfoLog.Attributes = FileAttributes.ReadOnly;

                clsAppUtility.ShellExecute(DbViewResultsFile);

                // Reached only after the file was written and handed off. Early validation returns
                // leave DialogResult unset, so the dialog stays open.
                this.DialogResult = DialogResult.OK;
            }
            catch
            {
                // Rethrows the original exception with its stack intact; the only effect of this
                // try is the cursor reset in finally.
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Set the timestamp from/to if the user chooses one of the presets.
        /// </summary>      
        private void grpPresets_opt_CheckedChanged(object sender, EventArgs e)
        {

            // This handler is shared by all five preset buttons. It does not test whether the
            // sender is now checked, so it also runs for the button being cleared when another is
            // chosen.
            RadioButton optPresets = (RadioButton)sender;
            DateTime now = DateTime.Now;
            // Clearing both checkboxes also disables both pickers through their own CheckedChanged
            // handlers. The picker values are left as they were.
            if (optPresets == this.optTimestampNone)
            {
                this.chkTimestampFrom.Checked = false;
                this.chkTimestampTo.Checked = false;
            }
            else
            {
                // Checking both boxes enables the pickers, so each preset below produces a between
                // condition on OK.
                this.chkTimestampFrom.Checked = true;
                this.chkTimestampTo.Checked = true;
                if (optPresets == this.optTimestampToday)
                {
                    // Both pickers get the same instant, which lands on the equal-value branch in
                    // btnOK_Click and covers the whole of today.
                    this.dtpTimestampFrom.Value = now;
                    this.dtpTimestampTo.Value = now;
                }
                else if (optPresets == this.optTimestampYesterday)
                {
                    this.dtpTimestampFrom.Value = now.AddDays(-1);
                    this.dtpTimestampTo.Value = now.AddDays(-1);
                }
                else if (optPresets == this.optTimestampLastWeek)
                {
                    // Spans from seven days ago through today. Because the bounds are whole days,
                    // this is eight calendar days inclusive.
                    this.dtpTimestampFrom.Value = now.AddDays(-7);
                    this.dtpTimestampTo.Value = now;
                }
                else if (optPresets == this.optTimestampLastMonth)
                {
                    // Uses a fixed 30 days rather than a calendar month, so the span is 31 days
                    // inclusive.
                    this.dtpTimestampFrom.Value = now.AddDays(-30);
                    this.dtpTimestampTo.Value = now;
                }
            }
        }
    }
}
