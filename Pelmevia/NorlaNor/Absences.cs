/*
 * Edits the absence code and time of one day at a time between the period's first and last date on
 * the working copy. Each day is read once, on first showing, into m_htDays as { code, minutes,
 * loaded code, loaded minutes }; the combo box and time control write their changes into that
 * entry, and Previous and Next move a day. OK walks only the days shown: for each whose code or
 * minutes changed it marks the day's active row removed, adds a new row when there are minutes,
 * and passes the minutes and code to SetAbsenceHours.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using Pelmevia.DataAccess;
using Pelmevia.Generated;
using Pelmevia.NorlaNor.Rules;
using Pelmevia.Utility;

namespace Pelmevia.NorlaNor
{
    /// <summary>
    /// The absence (code and time) of each day of the timecard's period, one day at a time from
    /// SelectedDate, on the working copy (key nTempKey). OK writes the days changed: the day's
    /// active absence is marked removed, the new one added, and the day's timecard carries the
    /// absence as its other hours.
    /// </summary>
    public class Absences : System.Windows.Forms.Form
    {
        #region Vars
        private System.ComponentModel.IContainer components = null;
        private ToolStrip toolStrip;
        private ToolStripButton toolPrevious;
        private ToolStripButton toolNext;
        private System.Windows.Forms.TextBox tbDate;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.ComboBox cbCode;
        private System.Windows.Forms.Label lblTime;
        private WtTime wtTime;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnHelp;
        #endregion
        #region Private Vars
        /// <summary>
        /// Kept as dates only, so the comparisons with the selected day ignore time of day.
        /// </summary>
        private DateTime m_dtFrom;
        private DateTime m_dtTo;
        /// <summary>
        /// Key of the working copy: the absences rows and the first argument of SetAbsenceHours use
        /// it; m_nEmpKey is only passed to SetAbsenceHours.
        /// </summary>
        private int m_nTempKey;
        private int m_nEmpKey;
        private DateTime m_dtSelected;
        /// <summary>The days shown so far: date, then { code, minutes } as loaded and as edited.</summary>
        private Hashtable m_htDays = new Hashtable();
        #endregion

        public Absences(DateTime dtFrom, DateTime dtTo, int nTempKey, int nEmpKey)
        {
            InitializeComponent();
            m_dtFrom = dtFrom.Date;
            m_dtTo = dtTo.Date;
            m_nTempKey = nTempKey;
            m_nEmpKey = nEmpKey;
            // Starts on the first day; a SelectedDate set before showing is checked against the
            // period at Load.
            m_dtSelected = m_dtFrom;
        }

        public DateTime SelectedDate
        {
            get { return m_dtSelected; }
            // The time is dropped so the value matches the date keys of m_htDays, as DateTime
            // equality includes the time.
            set { m_dtSelected = value.Date; }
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
            this.toolPrevious = new System.Windows.Forms.ToolStripButton();
            this.toolNext = new System.Windows.Forms.ToolStripButton();
            this.tbDate = new System.Windows.Forms.TextBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.cbCode = new System.Windows.Forms.ComboBox();
            this.lblTime = new System.Windows.Forms.Label();
            this.wtTime = new Pelmevia.NorlaNor.WtTime();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolPrevious,
            this.toolNext});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip.Size = new System.Drawing.Size(304, 25);
            this.toolStrip.TabIndex = 0;
            // 
            // toolPrevious
            // 
            this.toolPrevious.Name = "toolPrevious";
            this.toolPrevious.Text = "**&Previous";
            this.toolPrevious.Click += new System.EventHandler(this.toolPrevious_Click);
            // 
            // toolNext
            // 
            this.toolNext.Name = "toolNext";
            this.toolNext.Text = "**&Next";
            this.toolNext.Click += new System.EventHandler(this.toolNext_Click);
            // 
            // tbDate
            // 
            this.tbDate.Location = new System.Drawing.Point(12, 34);
            this.tbDate.Name = "tbDate";
            this.tbDate.ReadOnly = true;
            this.tbDate.Size = new System.Drawing.Size(280, 20);
            this.tbDate.TabIndex = 1;
            this.tbDate.TabStop = false;
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(12, 66);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(100, 13);
            this.lblCode.TabIndex = 2;
            this.lblCode.Text = "**Absence Code:";
            // 
            // cbCode
            // 
            this.cbCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCode.Location = new System.Drawing.Point(118, 62);
            this.cbCode.Name = "cbCode";
            this.cbCode.Size = new System.Drawing.Size(174, 21);
            this.cbCode.TabIndex = 3;
            this.cbCode.SelectedIndexChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(12, 96);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(100, 13);
            this.lblTime.TabIndex = 4;
            this.lblTime.Text = "**Time:";
            // 
            // wtTime
            // 
            this.wtTime.IsHours = true;
            this.wtTime.Location = new System.Drawing.Point(118, 92);
            this.wtTime.Name = "wtTime";
            this.wtTime.Size = new System.Drawing.Size(80, 20);
            this.wtTime.TabIndex = 5;
            this.wtTime.TimeChanged += new Pelmevia.NorlaNor.WtTime.TimeChangedHandler(this.wtTime_TimeChanged);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(56, 128);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "**&OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(137, 128);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "**&Cancel";
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(218, 128);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 8;
            this.btnHelp.Text = "**&Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // Absences
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(304, 163);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.wtTime);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.cbCode);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.tbDate);
            this.Controls.Add(this.toolStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Absences";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "**Absences";
            this.Load += new System.EventHandler(this.Absences_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void Absences_Load(object sender, EventArgs e)
        {
            Icon = PelmeviaMembers.AppIcon;
            PelmeviaLanguageStringBuilder.GetLanguageStrings(Controls, "ABS");
            PelmeviaMembers.WtDualObject oNone = new PelmeviaMembers.WtDualObject();
            // Index 0 is the blank entry, selected when the day's code matches no listed code.
            cbCode.Items.Add(oNone);
            WtSqlSelect oSql = new WtSqlSelect();
            oSql.AddFromTable("absent_codes");
            oSql.AddSelectColumn("abs_code");
            oSql.SetOrderBy("abs_code");
            WtSqlResults oResults = oSql.ExecuteSql();
            for (int n = 0; n < oResults.RowCount; n++)
            {
                PelmeviaMembers.WtDualObject oCode = new PelmeviaMembers.WtDualObject();
                // The code number is shown as its own text.
                oCode.Id = oResults.GetValueAsInt("abs_code", n);
                oCode.Name = oCode.Id.ToString();
                cbCode.Items.Add(oCode);
            }
            // A SelectedDate outside the period falls back to the first day.
            if (m_dtSelected < m_dtFrom || m_dtSelected > m_dtTo)
            {
                m_dtSelected = m_dtFrom;
            }
            ShowDay();
        }

        /// <summary>The day's entry { code, minutes, loaded code, loaded minutes }, read from the working copy the first time.</summary>
        private int[] Day(DateTime dtDay)
        {
            int[] anDay = (int[])m_htDays[dtDay];
            if (anDay == null)
            {
                // A day with no active row starts as code 0 and 0 minutes, both as edited and as
                // loaded.
                anDay = new int[4];
                WtSqlSelect oSql = new WtSqlSelect();
                oSql.AddFromTable("absences");
                oSql.AddSelectColumn("absence_code");
                oSql.AddSelectColumn("absence_time");
                oSql.AddWhereCriteria("emp_key", "=", m_nTempKey);
                oSql.AddWhereCriteria("absence_date", "=", dtDay);
                // Only active rows count; when more than one is found, the first returned is used.
                oSql.AddWhereCriteria("record_status", "=", 1);
                WtSqlResults oResults = oSql.ExecuteSql();
                if (oResults.RowCount > 0)
                {
                    anDay[0] = anDay[2] = oResults.GetValueAsInt("absence_code", 0);
                    anDay[1] = anDay[3] = oResults.GetValueAsInt("absence_time", 0);
                }
                // Cached so that coming back to a day shows its edits instead of reading it again.
                m_htDays[dtDay] = anDay;
            }
            return anDay;
        }

        private void ShowDay()
        {
            int[] anDay = Day(m_dtSelected);
            // The controls raise their change events while they are filled; the entry is taken back after.
            int nCode = anDay[0], nMinutes = anDay[1];
            tbDate.Text = m_dtSelected.ToLongDateString();
            cbCode.SelectedIndex = 0;
            for (int i = 0; i < cbCode.Items.Count; i++)
            {
                if (((PelmeviaMembers.WtDualObject)cbCode.Items[i]).Id == nCode)
                {
                    cbCode.SelectedIndex = i;
                }
            }
            wtTime.ValueMinutes = nMinutes;
            anDay[0] = nCode;
            anDay[1] = nMinutes;
            // Disabling at each end keeps the selected day within the period.
            toolPrevious.Enabled = m_dtSelected > m_dtFrom;
            toolNext.Enabled = m_dtSelected < m_dtTo;
        }

        private void Value_Changed(object sender, EventArgs e)
        {
            if (cbCode.SelectedItem != null)
            {
                // SelectedItem is null while nothing is selected, which would leave the code
                // unchanged.
                Day(m_dtSelected)[0] = ((PelmeviaMembers.WtDualObject)cbCode.SelectedItem).Id;
            }
        }

        private void wtTime_TimeChanged(object sender)
        {
            Day(m_dtSelected)[1] = wtTime.ValueMinutes;
        }

        private void toolPrevious_Click(object sender, EventArgs e)
        {
            m_dtSelected = m_dtSelected.AddDays(-1);
            ShowDay();
        }

        private void toolNext_Click(object sender, EventArgs e)
        {
            m_dtSelected = m_dtSelected.AddDays(1);
            ShowDay();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // One server time stamps every row removed or added in this save.
                DateTime dtNow = global::PelmeviaTime.Members.GetServerTime();
                foreach (DateTime dtDay in m_htDays.Keys)
                {
                    int[] anDay = (int[])m_htDays[dtDay];
                    // Time counts only with a code: code 0 with 240 minutes typed saves as 0
                    // minutes.
                    int nMinutes = anDay[0] == 0 ? 0 : anDay[1];
                    // A day edited and then set back to its loaded values, e.g. code 3 and 480
                    // minutes both times, writes nothing.
                    if (anDay[0] == anDay[2] && nMinutes == anDay[3])
                    {
                        continue;
                    }
                    // The day's active rows are marked removed, with who and when, instead of
                    // being deleted.
                    WtSqlUpdate oRemove = new WtSqlUpdate();
                    oRemove.SetTableName("absences");
                    oRemove.AddColumnValue("record_status", 0);
                    oRemove.AddColumnValue("absence_removed_by", global::PelmeviaTime.Members.LoggedInEmployee);
                    oRemove.AddColumnValue("absence_removed_on", dtNow);
                    oRemove.AddWhereCriteria("emp_key", "=", m_nTempKey);
                    oRemove.AddWhereCriteria("absence_date", "=", dtDay);
                    oRemove.AddWhereCriteria("record_status", "=", 1);
                    oRemove.ExecuteSql(null, null);
                    // No new row when the minutes are 0, so clearing a day only removes its
                    // absence.
                    if (nMinutes > 0)
                    {
                        WtAbsences oAbs = new WtAbsences();
                        oAbs.EmpKey = m_nTempKey;
                        oAbs.AbsenceDate = dtDay;
                        oAbs.AbsenceCode = anDay[0];
                        oAbs.AbsenceTime = nMinutes;
                        oAbs.AbsenceAddedBy = global::PelmeviaTime.Members.LoggedInEmployee;
                        oAbs.AbsenceAddedOn = dtNow;
                        oAbs.RecordStatus = 1;
                        oAbs.Insert();
                    }
                    // Runs for each changed day, a cleared one too, where it passes 0 minutes.
                    TimecardUpdateRules.SetAbsenceHours(m_nTempKey, m_nEmpKey, global::PelmeviaTime.Members.DateTimeToTcDate(dtDay), nMinutes, anDay[0], null, null);
                }
                // Reached only when every changed day saved without an exception; otherwise the
                // error is logged and shown and the form stays open.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Error, "Absences: " + ex.Message);
                MessageBox.Show("Failed to save the absences: " + ex.Message, "Error");
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            PelmeviaHelp.ShowHelpTopic(29);
        }
    }
}
