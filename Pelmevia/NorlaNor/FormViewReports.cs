/*
 * Shows the stored reports in a list view, one group per report_group value, and opens the chosen
 * one. Load sorts the rows by group and then by name, creates each group the first time its name
 * appears and keeps each report's file name in its item's Tag. The view button, Enter or a
 * double-click joins that name to the reports folder and passes the path to OpenReport, which
 * checks that the file exists before handing it to the viewer.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Pelmevia.DataAccess;
using Pelmevia.Generated;
using Pelmevia.MiviTor;
using Pelmevia.Utility;
using PelviRix;

namespace Pelmevia.NorlaNor
{
    /// <summary>
    /// The report list (Reports button): the reports of table reports under their groups. A report
    /// opens from GetReportsDirectoryPath() in the report viewer with the program's database; its
    /// filter setup comes first where the report asks for it.
    /// </summary>
    public class FormViewReports : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox gbReports;
        private System.Windows.Forms.ListView lvReports;
        private System.Windows.Forms.ColumnHeader colReportName;
        private System.Windows.Forms.Button btnViewReport;
        private System.Windows.Forms.Button btnClose;

        public FormViewReports()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.gbReports = new System.Windows.Forms.GroupBox();
            this.lvReports = new System.Windows.Forms.ListView();
            this.colReportName = new System.Windows.Forms.ColumnHeader();
            this.btnViewReport = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.gbReports.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbReports
            // 
            this.gbReports.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbReports.Controls.Add(this.lvReports);
            this.gbReports.Location = new System.Drawing.Point(8, 8);
            this.gbReports.Name = "gbReports";
            this.gbReports.Size = new System.Drawing.Size(376, 320);
            this.gbReports.TabIndex = 0;
            this.gbReports.TabStop = false;
            // 
            // lvReports
            // 
            this.lvReports.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colReportName });
            this.lvReports.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lvReports.Location = new System.Drawing.Point(8, 20);
            this.lvReports.FullRowSelect = true;
            this.lvReports.HideSelection = false;
            this.lvReports.MultiSelect = false;
            this.lvReports.Name = "lvReports";
            this.lvReports.Size = new System.Drawing.Size(360, 292);
            this.lvReports.TabIndex = 0;
            this.lvReports.View = System.Windows.Forms.View.Details;
            this.lvReports.DoubleClick += new System.EventHandler(this.btnViewReport_Click);
            // 
            // colReportName
            // 
            this.colReportName.Width = 340;
            // 
            // btnViewReport
            // 
            this.btnViewReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnViewReport.Location = new System.Drawing.Point(200, 336);
            this.btnViewReport.Name = "btnViewReport";
            this.btnViewReport.Size = new System.Drawing.Size(88, 24);
            this.btnViewReport.TabIndex = 1;
            this.btnViewReport.Click += new System.EventHandler(this.btnViewReport_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(296, 336);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(88, 24);
            this.btnClose.TabIndex = 2;
            // 
            // FormViewReports
            // 
            this.AcceptButton = this.btnViewReport;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(392, 368);
            this.Controls.Add(this.gbReports);
            this.Controls.Add(this.btnViewReport);
            this.Controls.Add(this.btnClose);
            this.MinimizeBox = false;
            this.Name = "FormViewReports";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FormViewReports_Load);
            this.gbReports.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>The folder of the report files beside the program, ending in the separator.</summary>
        public static string GetReportsDirectoryPath()
        {
            // Path.Combine adds no trailing separator, so one is appended here; callers then
            // concatenate a bare file name, e.g. a Tag of sales.rpt becomes the program's folder,
            // then Reports, then sales.rpt.
            return Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Reports") + Path.DirectorySeparatorChar;
        }

        private void FormViewReports_Load(object sender, System.EventArgs e)
        {
            this.Icon = PelmeviaMembers.AppIcon;
            this.Text = WtLanguageStrings.DIALOG_REPORTS_TITLE;
            gbReports.Text = WtLanguageStrings.DIALOG_REPORTS_LIST_GROUP;
            colReportName.Text = WtLanguageStrings.COL_REPORTNAME;
            btnViewReport.Text = WtLanguageStrings.BTN_VIEWREPORT;
            btnClose.Text = WtLanguageStrings.BTN_CLOSE;
            try
            {
                WtReports reports = new WtReports();
                reports.AddSortByField("report_group", SortDirection.Ascending);
                reports.AddSortByField("report_name", SortDirection.Ascending);
                foreach (WtReports report in reports.RetrieveArray())
                {
                    // The Groups string indexer looks a group up by key and gives null when none
                    // matches, so each group name is added once, serving as both key and header.
                    ListViewGroup group = lvReports.Groups[report.ReportGroup];
                    if (group == null)
                        group = lvReports.Groups.Add(report.ReportGroup, report.ReportGroup);
                    ListViewItem item = new ListViewItem(report.ReportName, group);
                    // Only the file name is kept here; btnViewReport_Click adds the folder in
                    // front of it.
                    item.Tag = report.ReportFilename;
                    lvReports.Items.Add(item);
                }
            }
            catch (Exception ex)
            {
                // A failure keeps any items already added, logs a warning and tells the user; the
                // form stays open.
                PelmeviaLogger.Log(WtLogLevel.Warning, "Error loading the report list: " + ex.Message);
                MessageBox.Show(WtLanguageStrings.MSG_ERRORRETRIEVINGREPORT, this.Text);
            }
        }

        private void btnViewReport_Click(object sender, System.EventArgs e)
        {
            // MultiSelect is off, so at most one item is selected; none is selected when the
            // button or Enter is used before a report is chosen.
            if (lvReports.SelectedItems.Count == 0)
            {
                MessageBox.Show(WtLanguageStrings.MSG_SELECTREPORTLISTTOVIEW, this.Text);
                return;
            }
            OpenReport(GetReportsDirectoryPath() + (string)lvReports.SelectedItems[0].Tag);
        }

        /// <summary>Shows the report file in the viewer with the program's database; a missing file is reported.</summary>
        private void OpenReport(string sReportFile)
        {
            if (!File.Exists(sReportFile))
            {
                MessageBox.Show(WtLanguageStrings.DIALOG_REPORTS_NOT_EXIST + "\n" + sReportFile, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            ShowReport oShow = new ShowReport();
            oShow.ShowFilterCheckBox = true;
            // The viewer gets the connection values of the program's startup packet, so the report
            // reads the same database the program is using.
            oShow.Server = global::PelmeviaTime.Members.m_StartupPacket.sDatabaseServer;
            oShow.Database = global::PelmeviaTime.Members.m_StartupPacket.sDatabaseName;
            oShow.User = global::PelmeviaTime.Members.m_StartupPacket.sDatabaseUser;
            oShow.Password = global::PelmeviaTime.Members.m_StartupPacket.sDatbasePassword;
            oShow.ShowReportViewer(sReportFile);
        }
    }
}
