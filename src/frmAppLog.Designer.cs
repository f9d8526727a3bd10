namespace DaldaTra.Common
{
    partial class frmAppLog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAppLog));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.nudTopN = new System.Windows.Forms.NumericUpDown();
            this.txtFindSQL = new System.Windows.Forms.TextBox();
            this.lblFindWhat = new System.Windows.Forms.Label();
            this.dtpTimestampTo = new System.Windows.Forms.DateTimePicker();
            this.dtpTimestampFrom = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.chkTimestampTo = new System.Windows.Forms.CheckBox();
            this.chkTimestampFrom = new System.Windows.Forms.CheckBox();
            this.txtFindConnection = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grpDatePresets = new System.Windows.Forms.GroupBox();
            this.optTimestampNone = new System.Windows.Forms.RadioButton();
            this.optTimestampLastMonth = new System.Windows.Forms.RadioButton();
            this.optTimestampLastWeek = new System.Windows.Forms.RadioButton();
            this.optTimestampYesterday = new System.Windows.Forms.RadioButton();
            this.optTimestampToday = new System.Windows.Forms.RadioButton();
            this.lblLogFile = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tipForm = new System.Windows.Forms.ToolTip(this.components);
            this.chkIsSearchDbView = new System.Windows.Forms.CheckBox();
            this.chkIsSearchDbCompare = new System.Windows.Forms.CheckBox();
            this.chkIsSearchDbProfile = new System.Windows.Forms.CheckBox();
            this.grpSearchIn = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudTopN)).BeginInit();
            this.grpDatePresets.SuspendLayout();
            this.grpSearchIn.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(600, 322);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 28);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(600, 285);
            this.btnOK.Margin = new System.Windows.Forms.Padding(4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 28);
            this.btnOK.TabIndex = 16;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // nudTopN
            // 
            this.nudTopN.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudTopN.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudTopN.Location = new System.Drawing.Point(110, 203);
            this.nudTopN.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.nudTopN.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudTopN.Name = "nudTopN";
            this.nudTopN.Size = new System.Drawing.Size(78, 23);
            this.nudTopN.TabIndex = 13;
            this.nudTopN.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // txtFindSQL
            // 
            this.txtFindSQL.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFindSQL.Location = new System.Drawing.Point(110, 78);
            this.txtFindSQL.Name = "txtFindSQL";
            this.txtFindSQL.Size = new System.Drawing.Size(408, 23);
            this.txtFindSQL.TabIndex = 6;
            // 
            // lblFindWhat
            // 
            this.lblFindWhat.AutoSize = true;
            this.lblFindWhat.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFindWhat.Location = new System.Drawing.Point(57, 81);
            this.lblFindWhat.Name = "lblFindWhat";
            this.lblFindWhat.Size = new System.Drawing.Size(47, 16);
            this.lblFindWhat.TabIndex = 5;
            this.lblFindWhat.Text = "&Query";
            // 
            // dtpTimestampTo
            // 
            this.dtpTimestampTo.CustomFormat = "MM/dd/yyyy";
            this.dtpTimestampTo.Enabled = false;
            this.dtpTimestampTo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpTimestampTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTimestampTo.Location = new System.Drawing.Point(110, 155);
            this.dtpTimestampTo.MaxDate = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
            this.dtpTimestampTo.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtpTimestampTo.Name = "dtpTimestampTo";
            this.dtpTimestampTo.Size = new System.Drawing.Size(124, 23);
            this.dtpTimestampTo.TabIndex = 11;
            // 
            // dtpTimestampFrom
            // 
            this.dtpTimestampFrom.CustomFormat = "MM/dd/yyyy";
            this.dtpTimestampFrom.Enabled = false;
            this.dtpTimestampFrom.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpTimestampFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTimestampFrom.Location = new System.Drawing.Point(110, 125);
            this.dtpTimestampFrom.MaxDate = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
            this.dtpTimestampFrom.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtpTimestampFrom.Name = "dtpTimestampFrom";
            this.dtpTimestampFrom.Size = new System.Drawing.Size(124, 23);
            this.dtpTimestampFrom.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(22, 205);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 16);
            this.label2.TabIndex = 12;
            this.label2.Text = "&Return first";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(194, 205);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 16);
            this.label3.TabIndex = 14;
            this.label3.Text = "matches";
            // 
            // chkTimestampTo
            // 
            this.chkTimestampTo.AutoSize = true;
            this.chkTimestampTo.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkTimestampTo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTimestampTo.Location = new System.Drawing.Point(60, 158);
            this.chkTimestampTo.Name = "chkTimestampTo";
            this.chkTimestampTo.Size = new System.Drawing.Size(44, 20);
            this.chkTimestampTo.TabIndex = 10;
            this.chkTimestampTo.Text = "&To";
            this.chkTimestampTo.UseVisualStyleBackColor = true;
            this.chkTimestampTo.CheckedChanged += new System.EventHandler(this.chkTimestampTo_CheckedChanged);
            // 
            // chkTimestampFrom
            // 
            this.chkTimestampFrom.AutoSize = true;
            this.chkTimestampFrom.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkTimestampFrom.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTimestampFrom.Location = new System.Drawing.Point(45, 129);
            this.chkTimestampFrom.Name = "chkTimestampFrom";
            this.chkTimestampFrom.Size = new System.Drawing.Size(59, 20);
            this.chkTimestampFrom.TabIndex = 8;
            this.chkTimestampFrom.Text = "&From";
            this.chkTimestampFrom.UseVisualStyleBackColor = true;
            this.chkTimestampFrom.CheckedChanged += new System.EventHandler(this.chkTimestampFrom_CheckedChanged);
            // 
            // txtFindConnection
            // 
            this.txtFindConnection.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFindConnection.Location = new System.Drawing.Point(110, 48);
            this.txtFindConnection.Name = "txtFindConnection";
            this.txtFindConnection.Size = new System.Drawing.Size(408, 23);
            this.txtFindConnection.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(22, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "&Connection";
            // 
            // grpDatePresets
            // 
            this.grpDatePresets.Controls.Add(this.optTimestampNone);
            this.grpDatePresets.Controls.Add(this.optTimestampLastMonth);
            this.grpDatePresets.Controls.Add(this.optTimestampLastWeek);
            this.grpDatePresets.Controls.Add(this.optTimestampYesterday);
            this.grpDatePresets.Controls.Add(this.optTimestampToday);
            this.grpDatePresets.Location = new System.Drawing.Point(263, 125);
            this.grpDatePresets.Name = "grpDatePresets";
            this.grpDatePresets.Size = new System.Drawing.Size(302, 49);
            this.grpDatePresets.TabIndex = 10;
            this.grpDatePresets.TabStop = false;
            // 
            // optTimestampNone
            // 
            this.optTimestampNone.AutoSize = true;
            this.optTimestampNone.Location = new System.Drawing.Point(206, 9);
            this.optTimestampNone.Name = "optTimestampNone";
            this.optTimestampNone.Size = new System.Drawing.Size(49, 17);
            this.optTimestampNone.TabIndex = 4;
            this.optTimestampNone.TabStop = true;
            this.optTimestampNone.Text = "none";
            this.optTimestampNone.UseVisualStyleBackColor = true;
            this.optTimestampNone.CheckedChanged += new System.EventHandler(this.grpPresets_opt_CheckedChanged);
            // 
            // optTimestampLastMonth
            // 
            this.optTimestampLastMonth.AutoSize = true;
            this.optTimestampLastMonth.Location = new System.Drawing.Point(105, 27);
            this.optTimestampLastMonth.Name = "optTimestampLastMonth";
            this.optTimestampLastMonth.Size = new System.Drawing.Size(73, 17);
            this.optTimestampLastMonth.TabIndex = 3;
            this.optTimestampLastMonth.TabStop = true;
            this.optTimestampLastMonth.Text = "last month";
            this.optTimestampLastMonth.UseVisualStyleBackColor = true;
            this.optTimestampLastMonth.CheckedChanged += new System.EventHandler(this.grpPresets_opt_CheckedChanged);
            // 
            // optTimestampLastWeek
            // 
            this.optTimestampLastWeek.AutoSize = true;
            this.optTimestampLastWeek.Location = new System.Drawing.Point(105, 9);
            this.optTimestampLastWeek.Name = "optTimestampLastWeek";
            this.optTimestampLastWeek.Size = new System.Drawing.Size(70, 17);
            this.optTimestampLastWeek.TabIndex = 2;
            this.optTimestampLastWeek.TabStop = true;
            this.optTimestampLastWeek.Text = "last week";
            this.optTimestampLastWeek.UseVisualStyleBackColor = true;
            this.optTimestampLastWeek.CheckedChanged += new System.EventHandler(this.grpPresets_opt_CheckedChanged);
            // 
            // optTimestampYesterday
            // 
            this.optTimestampYesterday.AutoSize = true;
            this.optTimestampYesterday.Location = new System.Drawing.Point(6, 27);
            this.optTimestampYesterday.Name = "optTimestampYesterday";
            this.optTimestampYesterday.Size = new System.Drawing.Size(70, 17);
            this.optTimestampYesterday.TabIndex = 1;
            this.optTimestampYesterday.TabStop = true;
            this.optTimestampYesterday.Text = "yesterday";
            this.optTimestampYesterday.UseVisualStyleBackColor = true;
            this.optTimestampYesterday.CheckedChanged += new System.EventHandler(this.grpPresets_opt_CheckedChanged);
            // 
            // optTimestampToday
            // 
            this.optTimestampToday.AutoSize = true;
            this.optTimestampToday.Location = new System.Drawing.Point(6, 9);
            this.optTimestampToday.Name = "optTimestampToday";
            this.optTimestampToday.Size = new System.Drawing.Size(51, 17);
            this.optTimestampToday.TabIndex = 0;
            this.optTimestampToday.TabStop = true;
            this.optTimestampToday.Text = "today";
            this.optTimestampToday.UseVisualStyleBackColor = true;
            this.optTimestampToday.CheckedChanged += new System.EventHandler(this.grpPresets_opt_CheckedChanged);
            // 
            // lblLogFile
            // 
            this.lblLogFile.AutoSize = true;
            this.lblLogFile.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLogFile.ForeColor = System.Drawing.Color.Gray;
            this.lblLogFile.Location = new System.Drawing.Point(104, 9);
            this.lblLogFile.Name = "lblLogFile";
            this.lblLogFile.Size = new System.Drawing.Size(76, 16);
            this.lblLogFile.TabIndex = 1;
            this.lblLogFile.Text = "<Log File>";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(46, 9);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(58, 16);
            this.label9.TabIndex = 0;
            this.label9.Text = "Log File";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label4.Location = new System.Drawing.Point(517, 51);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 16);
            this.label4.TabIndex = 4;
            this.label4.Text = "(regex)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label5.Location = new System.Drawing.Point(517, 81);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 16);
            this.label5.TabIndex = 7;
            this.label5.Text = "(regex)";
            // 
            // chkIsSearchDbView
            // 
            this.chkIsSearchDbView.AutoSize = true;
            this.chkIsSearchDbView.Checked = true;
            this.chkIsSearchDbView.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIsSearchDbView.Location = new System.Drawing.Point(13, 26);
            this.chkIsSearchDbView.Name = "chkIsSearchDbView";
            this.chkIsSearchDbView.Size = new System.Drawing.Size(98, 20);
            this.chkIsSearchDbView.TabIndex = 0;
            this.chkIsSearchDbView.Text = "db&View log";
            this.chkIsSearchDbView.UseVisualStyleBackColor = true;
            // 
            // chkIsSearchDbCompare
            // 
            this.chkIsSearchDbCompare.AutoSize = true;
            this.chkIsSearchDbCompare.Checked = true;
            this.chkIsSearchDbCompare.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIsSearchDbCompare.Location = new System.Drawing.Point(13, 52);
            this.chkIsSearchDbCompare.Name = "chkIsSearchDbCompare";
            this.chkIsSearchDbCompare.Size = new System.Drawing.Size(124, 20);
            this.chkIsSearchDbCompare.TabIndex = 1;
            this.chkIsSearchDbCompare.Text = "dbCo&mpare log";
            this.chkIsSearchDbCompare.UseVisualStyleBackColor = true;
            // 
            // chkIsSearchDbProfile
            // 
            this.chkIsSearchDbProfile.AutoSize = true;
            this.chkIsSearchDbProfile.Checked = true;
            this.chkIsSearchDbProfile.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIsSearchDbProfile.Location = new System.Drawing.Point(13, 78);
            this.chkIsSearchDbProfile.Name = "chkIsSearchDbProfile";
            this.chkIsSearchDbProfile.Size = new System.Drawing.Size(107, 20);
            this.chkIsSearchDbProfile.TabIndex = 2;
            this.chkIsSearchDbProfile.Text = "db&Profile log";
            this.chkIsSearchDbProfile.UseVisualStyleBackColor = true;
            // 
            // grpSearchIn
            // 
            this.grpSearchIn.Controls.Add(this.chkIsSearchDbProfile);
            this.grpSearchIn.Controls.Add(this.chkIsSearchDbView);
            this.grpSearchIn.Controls.Add(this.chkIsSearchDbCompare);
            this.grpSearchIn.Location = new System.Drawing.Point(12, 241);
            this.grpSearchIn.Name = "grpSearchIn";
            this.grpSearchIn.Size = new System.Drawing.Size(233, 109);
            this.grpSearchIn.TabIndex = 15;
            this.grpSearchIn.TabStop = false;
            this.grpSearchIn.Text = " Logs to Search";
            // 
            // frmAppLog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(713, 361);
            this.Controls.Add(this.grpSearchIn);
            this.Controls.Add(this.grpDatePresets);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtFindConnection);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.lblLogFile);
            this.Controls.Add(this.nudTopN);
            this.Controls.Add(this.chkTimestampTo);
            this.Controls.Add(this.chkTimestampFrom);
            this.Controls.Add(this.txtFindSQL);
            this.Controls.Add(this.lblFindWhat);
            this.Controls.Add(this.dtpTimestampTo);
            this.Controls.Add(this.dtpTimestampFrom);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAppLog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Search Application Logs";
            this.Shown += new System.EventHandler(this.frmAppLog_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.nudTopN)).EndInit();
            this.grpDatePresets.ResumeLayout(false);
            this.grpDatePresets.PerformLayout();
            this.grpSearchIn.ResumeLayout(false);
            this.grpSearchIn.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.NumericUpDown nudTopN;
        private System.Windows.Forms.TextBox txtFindSQL;
        private System.Windows.Forms.Label lblFindWhat;
        private System.Windows.Forms.DateTimePicker dtpTimestampTo;
        private System.Windows.Forms.DateTimePicker dtpTimestampFrom;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkTimestampTo;
        private System.Windows.Forms.CheckBox chkTimestampFrom;
        private System.Windows.Forms.TextBox txtFindConnection;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox grpDatePresets;
        private System.Windows.Forms.RadioButton optTimestampNone;
        private System.Windows.Forms.RadioButton optTimestampLastMonth;
        private System.Windows.Forms.RadioButton optTimestampLastWeek;
        private System.Windows.Forms.RadioButton optTimestampYesterday;
        private System.Windows.Forms.RadioButton optTimestampToday;
        private System.Windows.Forms.Label lblLogFile;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ToolTip tipForm;
        private System.Windows.Forms.CheckBox chkIsSearchDbView;
        private System.Windows.Forms.CheckBox chkIsSearchDbCompare;
        private System.Windows.Forms.CheckBox chkIsSearchDbProfile;
        private System.Windows.Forms.GroupBox grpSearchIn;
    }
}
