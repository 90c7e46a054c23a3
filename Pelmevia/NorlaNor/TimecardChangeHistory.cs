/*
 * Shows the rows of timecard_edits for one key and an inclusive day range in a grid that the user
 * can print, export to CSV, filter and group. The constructor keeps only the date part of both
 * bounds and stores the key. The Load handler then sets the language strings and grid defaults,
 * runs one select on that key and range, and formats the three time columns. The toolbar handlers
 * pass straight through to the grid: print and export use the grid's own functions, and filter and
 * group switch the filter row and the group-by box to match their buttons' checked state.
 */
using System;
using System.Windows.Forms;

using Pelmevia.DataAccess;
using Pelmevia.Utility;
using Pelmevia.WtListGridHelper;

namespace Pelmevia.NorlaNor
{
    /// <summary>
    /// The manual changes made to the punches of the timecard's period (timecard_edits of the
    /// working copy, key nTempKey), in a list that prints, exports, filters and groups.
    /// </summary>
    public class TimecardChangeHistory : System.Windows.Forms.Form
    {
        #region Vars
        private System.ComponentModel.IContainer components = null;
        private ToolStrip toolStrip;
        private ToolStripButton toolPrint;
        private ToolStripButton toolExport;
        private ToolStripButton toolFilter;
        private ToolStripButton toolGroup;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Label lblReadme;
        private System.Windows.Forms.Label lblRange;
        private System.Windows.Forms.TextBox tbRange;
        private WtListGrid.WtListGrid gridHistory;
        private System.Windows.Forms.Button btnDone;
        private System.Windows.Forms.Button btnHelp;
        #endregion
        #region Private Vars
        /// <summary>
        /// Both bounds are compared with &gt;= and &lt;=, so a range from the 1st to the 7th takes
        /// every row dated the 1st through the 7th, with both end days included.
        /// </summary>
        private DateTime m_dtFrom;
        private DateTime m_dtTo;
        /// <summary>
        /// Matched against tc_edit_emp in the select, while the separate employee key passed to the
        /// constructor is not stored.
        /// </summary>
        private int m_nTempKey;
        #endregion

        public TimecardChangeHistory(DateTime dtFrom, DateTime dtTo, int nTempKey, int nEmpKey)
        {
            InitializeComponent();
            // Taking the date part means a From value of 14:30 still matches that day's rows from
            // midnight.
            m_dtFrom = dtFrom.Date;
            m_dtTo = dtTo.Date;
            m_nTempKey = nTempKey;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolPrint = new System.Windows.Forms.ToolStripButton();
            this.toolExport = new System.Windows.Forms.ToolStripButton();
            this.toolFilter = new System.Windows.Forms.ToolStripButton();
            this.toolGroup = new System.Windows.Forms.ToolStripButton();
            this.lblInfo = new System.Windows.Forms.Label();
            this.lblReadme = new System.Windows.Forms.Label();
            this.lblRange = new System.Windows.Forms.Label();
            this.tbRange = new System.Windows.Forms.TextBox();
            this.gridHistory = new WtListGrid.WtListGrid();
            this.btnDone = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridHistory)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolPrint,
            this.toolExport,
            this.toolFilter,
            this.toolGroup});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip.TabIndex = 0;
            // 
            // toolPrint
            // 
            this.toolPrint.Name = "toolPrint";
            this.toolPrint.Text = "**&Print";
            this.toolPrint.Click += new System.EventHandler(this.toolPrint_Click);
            // 
            // toolExport
            // 
            this.toolExport.Name = "toolExport";
            this.toolExport.Text = "**&Export";
            this.toolExport.Click += new System.EventHandler(this.toolExport_Click);
            // 
            // toolFilter
            // 
            this.toolFilter.CheckOnClick = true;
            this.toolFilter.Name = "toolFilter";
            this.toolFilter.Text = "**&Filter";
            this.toolFilter.Click += new System.EventHandler(this.toolFilter_Click);
            // 
            // toolGroup
            // 
            this.toolGroup.CheckOnClick = true;
            this.toolGroup.Name = "toolGroup";
            this.toolGroup.Text = "**&Group";
            this.toolGroup.Click += new System.EventHandler(this.toolGroup_Click);
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(12, 30);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(560, 16);
            this.lblInfo.TabIndex = 1;
            this.lblInfo.Text = "**The changes made to the punches of this timecard.";
            // 
            // lblReadme
            // 
            this.lblReadme.Location = new System.Drawing.Point(12, 48);
            this.lblReadme.Name = "lblReadme";
            this.lblReadme.Size = new System.Drawing.Size(560, 16);
            this.lblReadme.TabIndex = 2;
            this.lblReadme.Text = "**Changes not yet saved are listed too.";
            // 
            // lblRange
            // 
            this.lblRange.AutoSize = true;
            this.lblRange.Location = new System.Drawing.Point(12, 73);
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(90, 13);
            this.lblRange.TabIndex = 3;
            this.lblRange.Text = "**Dates:";
            // 
            // tbRange
            // 
            this.tbRange.Location = new System.Drawing.Point(108, 70);
            this.tbRange.Name = "tbRange";
            this.tbRange.ReadOnly = true;
            this.tbRange.Size = new System.Drawing.Size(464, 20);
            this.tbRange.TabIndex = 4;
            this.tbRange.TabStop = false;
            // 
            // gridHistory
            // 
            this.gridHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.gridHistory.Location = new System.Drawing.Point(12, 98);
            this.gridHistory.Name = "gridHistory";
            this.gridHistory.Size = new System.Drawing.Size(560, 220);
            this.gridHistory.TabIndex = 5;
            // 
            // btnDone
            // 
            this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDone.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnDone.Location = new System.Drawing.Point(416, 328);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(75, 23);
            this.btnDone.TabIndex = 6;
            this.btnDone.Text = "**&Done";
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(497, 328);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 7;
            this.btnHelp.Text = "**&Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // TimecardChangeHistory
            // 
            this.AcceptButton = this.btnDone;
            this.CancelButton = this.btnDone;
            this.ClientSize = new System.Drawing.Size(584, 363);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.gridHistory);
            this.Controls.Add(this.tbRange);
            this.Controls.Add(this.lblRange);
            this.Controls.Add(this.lblReadme);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.toolStrip);
            this.MinimizeBox = false;
            this.Name = "TimecardChangeHistory";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "**Timecard Change History";
            this.Load += new System.EventHandler(this.TimecardChangeHistory_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridHistory)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void TimecardChangeHistory_Load(object sender, EventArgs e)
        {
            Icon = PelmeviaMembers.AppIcon;
            PelmeviaLanguageStringBuilder.GetLanguageStrings(Controls, "CHHIST");
            // The range line is set before the grid's report title is copied from it, so a
            // printout carries the same dates.
            tbRange.Text = m_dtFrom.ToLongDateString() + " - " + m_dtTo.ToLongDateString();
            GridHelper.SetDefaultGridSettings(gridHistory);
            gridHistory.ReportTitle = tbRange.Text;
            WtSqlSelect oSql = new WtSqlSelect();
            oSql.AddFromTable("timecard_edits");
            oSql.AddSelectColumn("tc_edit_code");
            oSql.AddSelectColumn("tc_prev_time");
            oSql.AddSelectColumn("tc_edit_change_time");
            oSql.AddSelectColumn("tc_edit_name");
            oSql.AddSelectColumn("tc_edit_time");
            oSql.AddWhereCriteria("tc_edit_emp", "=", m_nTempKey);
            oSql.AddWhereCriteria("tc_edit_date", ">=", m_dtFrom);
            oSql.AddWhereCriteria("tc_edit_date", "<=", m_dtTo);
            // Rows come back in tc_edit_time order, so edits appear in the sequence they were
            // made.
            oSql.SetOrderBy("tc_edit_time");
            GridHelper.LoadGridWithWtSqlResults(gridHistory, oSql.ExecuteSql());
            // The formats are applied after the load, once the grid holds the result columns they
            // name.
            GridHelper.SetColumnFormatDateTime(gridHistory, "tc_prev_time");
            GridHelper.SetColumnFormatDateTime(gridHistory, "tc_edit_change_time");
            GridHelper.SetColumnFormatDateTime(gridHistory, "tc_edit_time");
        }

        private void toolPrint_Click(object sender, EventArgs e)
        {
            gridHistory.PrintGrid();
        }

        private void toolExport_Click(object sender, EventArgs e)
        {
            GridHelper.ExportGridToCSV(gridHistory);
        }

        private void toolFilter_Click(object sender, EventArgs e)
        {
            // CheckOnClick toggles Checked before Click fires, so Checked already holds the new
            // on/off value. The same holds for the group button.
            gridHistory.EnableFilter = toolFilter.Checked;
        }

        private void toolGroup_Click(object sender, EventArgs e)
        {
            gridHistory.GroupByBoxVisible = toolGroup.Checked;
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            PelmeviaHelp.ShowHelpTopic(29);
        }
    }
}
