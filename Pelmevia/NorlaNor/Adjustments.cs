/*
 * Shows, in a read-only dialog, the rows of the Adjustments table for one key between two dates,
 * and lets the user print them or export them to CSV. The constructor stores the dates cut to
 * midnight and the key. The Load handler localizes the controls, fills the date box, builds and
 * runs the query, and then formats the date and time columns. The print and export buttons work on
 * whatever the grid holds after Load.
 */
using System;
using System.Windows.Forms;

using Pelmevia.DataAccess;
using Pelmevia.Utility;
using Pelmevia.WtListGridHelper;

namespace Pelmevia.NorlaNor
{
    /// <summary>
    /// The adjustments the group rules made to the working copy's timecards (key nTempKey) in the
    /// timecard's period, in a list that prints and exports.
    /// </summary>
    public class Adjustments : System.Windows.Forms.Form
    {
        #region Vars
        private System.ComponentModel.IContainer components = null;
        private ToolStrip toolStrip;
        private ToolStripButton toolPrint;
        private ToolStripButton toolExport;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Label lblRange;
        private System.Windows.Forms.TextBox tbRange;
        private WtListGrid.WtListGrid gridAdjustments;
        private System.Windows.Forms.Button btnDone;
        private System.Windows.Forms.Button btnHelp;
        #endregion
        #region Private Vars
        private DateTime m_dtFrom;
        private DateTime m_dtTo;
        private int m_nTempKey;
        #endregion

        public Adjustments(DateTime dtFrom, DateTime dtTo, int nTempKey, int nEmpKey)
        {
            InitializeComponent();
            // Cutting both dates to midnight makes the range whole days, which the exclusive upper
            // bound in Load depends on.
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
            this.lblInfo = new System.Windows.Forms.Label();
            this.lblRange = new System.Windows.Forms.Label();
            this.tbRange = new System.Windows.Forms.TextBox();
            this.gridAdjustments = new WtListGrid.WtListGrid();
            this.btnDone = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAdjustments)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolPrint,
            this.toolExport});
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
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(12, 30);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(460, 30);
            this.lblInfo.TabIndex = 1;
            this.lblInfo.Text = "**The changes the group rules made to the punches of this timecard.";
            // 
            // lblRange
            // 
            this.lblRange.AutoSize = true;
            this.lblRange.Location = new System.Drawing.Point(12, 67);
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(90, 13);
            this.lblRange.TabIndex = 2;
            this.lblRange.Text = "**Dates:";
            // 
            // tbRange
            // 
            this.tbRange.Location = new System.Drawing.Point(108, 64);
            this.tbRange.Name = "tbRange";
            this.tbRange.ReadOnly = true;
            this.tbRange.Size = new System.Drawing.Size(364, 20);
            this.tbRange.TabIndex = 3;
            this.tbRange.TabStop = false;
            // 
            // gridAdjustments
            // 
            this.gridAdjustments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.gridAdjustments.Location = new System.Drawing.Point(12, 92);
            this.gridAdjustments.Name = "gridAdjustments";
            this.gridAdjustments.Size = new System.Drawing.Size(460, 220);
            this.gridAdjustments.TabIndex = 4;
            // 
            // btnDone
            // 
            this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDone.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnDone.Location = new System.Drawing.Point(316, 322);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(75, 23);
            this.btnDone.TabIndex = 5;
            this.btnDone.Text = "**&Done";
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(397, 322);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 6;
            this.btnHelp.Text = "**&Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // Adjustments
            // 
            this.AcceptButton = this.btnDone;
            this.CancelButton = this.btnDone;
            this.ClientSize = new System.Drawing.Size(484, 357);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.gridAdjustments);
            this.Controls.Add(this.tbRange);
            this.Controls.Add(this.lblRange);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.toolStrip);
            this.MinimizeBox = false;
            this.Name = "Adjustments";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "**Adjustments";
            this.Load += new System.EventHandler(this.Adjustments_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAdjustments)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void Adjustments_Load(object sender, EventArgs e)
        {
            Icon = PelmeviaMembers.AppIcon;
            // Control texts are loaded under the "ADJ" prefix first, and the title is set
            // explicitly afterwards, so the report title built from Text gets the localized title.
            PelmeviaLanguageStringBuilder.GetLanguageStrings(Controls, "ADJ");
            Text = PelviRix.WtLanguageStrings.GetString("ADJ_WINDOW_TITLE");
            // This must be set before the report title below, which reuses this text.
            tbRange.Text = m_dtFrom.ToLongDateString() + " - " + m_dtTo.ToLongDateString();
            GridHelper.SetDefaultGridSettings(gridAdjustments);
            gridAdjustments.ReportTitle = Text + " " + tbRange.Text;
            WtSqlSelect oSql = new WtSqlSelect();
            oSql.AddFromTable("Adjustments");
            oSql.AddSelectColumn("adj_date");
            oSql.AddSelectColumn("adjust_time");
            oSql.AddSelectColumn("adjustment_type");
            oSql.AddWhereCriteria("emp_key", "=", m_nTempKey);
            oSql.AddWhereCriteria("adj_date", ">=", m_dtFrom);
            // The exclusive bound is the day after m_dtTo, so adjustments at any hour of the last
            // day are included: m_dtTo of 5 March gives adj_date < 6 March 00:00.
            oSql.AddWhereCriteria("adj_date", "<", m_dtTo.AddDays(1));
            oSql.SetOrderBy("adj_date, adjust_time");
            GridHelper.LoadGridWithWtSqlResults(gridAdjustments, oSql.ExecuteSql());
            // The formats name columns from the select list above, and they are applied after the
            // results are loaded.
            GridHelper.SetColumnFormatDate(gridAdjustments, "adj_date");
            GridHelper.SetColumnFormatTime(gridAdjustments, "adjust_time");
        }

        private void toolPrint_Click(object sender, EventArgs e)
        {
            gridAdjustments.PrintGrid();
        }

        private void toolExport_Click(object sender, EventArgs e)
        {
            GridHelper.ExportGridToCSV(gridAdjustments);
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            PelmeviaHelp.ShowHelpTopic(29);
        }
    }
}
