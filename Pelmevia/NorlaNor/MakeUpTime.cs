/*
 * Edits, one week at a time within a date range, the daily time-off or made-up hours stored in
 * makeup_timeoff under the key m_nTempKey. Day reads each date the first time it is needed and
 * caches it twice: an editable { flag, minutes } array in m_htDays and a clone in m_htLoaded.
 * ShowWeek writes seven cached days into the controls, and Day_Changed copies the controls back
 * into the cache. Previous and Next only move m_dtWeek by seven days. Nothing is written until OK,
 * which compares each cached day with its loaded copy and, for each changed day, deletes the
 * stored row and inserts a new one.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using Pelmevia.DataAccess;
using Pelmevia.Generated;
using Pelmevia.Utility;

namespace Pelmevia.NorlaNor
{
    /// <summary>
    /// Time taken off on some days of a week and made up on others, one week of the timecard's
    /// period at a time from the week of SelectedDate, on the working copy (key nTempKey): one
    /// makeup_timeoff row a day, its hours with flag "O" (time off, cbOut) or "I" (made up, cbIn).
    /// </summary>
    public class MakeUpTime : System.Windows.Forms.Form
    {
        #region Vars
        private System.ComponentModel.IContainer components = null;
        private ToolStrip toolStrip;
        private ToolStripButton toolPrevious;
        private ToolStripButton toolNext;
        private System.Windows.Forms.Label lblPrevious;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Parallel arrays indexed by day offset 0..6 from m_dtWeek; their controls are created in
        /// InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Label[] lblDay = new System.Windows.Forms.Label[7];
        private System.Windows.Forms.CheckBox[] cbOut = new System.Windows.Forms.CheckBox[7];
        private System.Windows.Forms.CheckBox[] cbIn = new System.Windows.Forms.CheckBox[7];
        private WtTime[] wtHours = new WtTime[7];
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnHelp;
        #endregion
        #region Private Vars
        private DateTime m_dtFrom;
        private DateTime m_dtTo;
        /// <summary>
        /// Used as the mk_emp value in every read, delete and insert.
        /// </summary>
        private int m_nTempKey;
        private DateTime m_dtSelected;
        /// <summary>
        /// First day of the shown week, taken from GetFirstDayOfThisWeek and then moved in steps of
        /// 7 days.
        /// </summary>
        private DateTime m_dtWeek;
        /// <summary>The days shown so far: date, then { flag, minutes } as edited and as loaded.</summary>
        private Hashtable m_htDays = new Hashtable();
        /// <summary>
        /// The clone made in Day gives a separate array, so edits to the m_htDays entry do not
        /// change the copy that OK compares against.
        /// </summary>
        private Hashtable m_htLoaded = new Hashtable();
        /// <summary>
        /// True while controls are being set by code, so their change events do not write back into
        /// the cache or recurse.
        /// </summary>
        private bool m_bShowing;
        #endregion

        public MakeUpTime(DateTime dtFrom, DateTime dtTo, int nTempKey, int nEmpKey)
        {
            InitializeComponent();
            m_dtFrom = dtFrom.Date;
            m_dtTo = dtTo.Date;
            m_nTempKey = nTempKey;
            // Defaults to the start of the range; SelectedDate can change this before the form
            // loads.
            m_dtSelected = m_dtFrom;
        }

        public DateTime SelectedDate
        {
            get { return m_dtSelected; }
            // The time part is dropped so it compares cleanly with m_dtFrom and m_dtTo, which are
            // also dates only.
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
            this.lblPrevious = new System.Windows.Forms.Label();
            this.lblInfo = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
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
            // lblPrevious
            // 
            this.lblPrevious.Location = new System.Drawing.Point(12, 30);
            this.lblPrevious.Name = "lblPrevious";
            this.lblPrevious.Size = new System.Drawing.Size(380, 16);
            this.lblPrevious.Text = "**Previous and Next show the other weeks of the pay period.";
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(12, 50);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(380, 30);
            this.lblInfo.Text = "**Time taken off on one day can be made up on another day of the same week.";
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(12, 86);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(130, 16);
            this.lblDate.Text = "**Date";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(150, 86);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 16);
            this.label2.Text = "**Time Off";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(226, 86);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 16);
            this.label3.Text = "**Make Up";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(302, 86);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 16);
            this.label4.Text = "**Hours";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(12, 294);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(380, 16);
            this.label6.Text = "**Time off is taken from the day's hours.";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(12, 312);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(380, 16);
            this.label7.Text = "**Time made up is not overtime.";
            // 
            // the days: date, time off, made up, hours
            // 
            for (int n = 0; n < 7; n++)
            {
                int y = 108 + n * 26;
                this.lblDay[n] = new System.Windows.Forms.Label();
                this.lblDay[n].Location = new System.Drawing.Point(12, y + 3);
                this.lblDay[n].Name = "lblDay" + (n + 1);
                this.lblDay[n].Size = new System.Drawing.Size(130, 16);
                this.cbOut[n] = new System.Windows.Forms.CheckBox();
                this.cbOut[n].Location = new System.Drawing.Point(150, y);
                this.cbOut[n].Name = "cbOut" + (n + 1);
                this.cbOut[n].Size = new System.Drawing.Size(70, 20);
                this.cbOut[n].Text = "**Off";
                this.cbOut[n].CheckedChanged += new System.EventHandler(this.Day_Changed);
                this.cbIn[n] = new System.Windows.Forms.CheckBox();
                this.cbIn[n].Location = new System.Drawing.Point(226, y);
                this.cbIn[n].Name = "cbIn" + (n + 1);
                this.cbIn[n].Size = new System.Drawing.Size(70, 20);
                this.cbIn[n].Text = "**In";
                this.cbIn[n].CheckedChanged += new System.EventHandler(this.Day_Changed);
                this.wtHours[n] = new Pelmevia.NorlaNor.WtTime();
                this.wtHours[n].IsHours = true;
                this.wtHours[n].Location = new System.Drawing.Point(302, y);
                this.wtHours[n].Name = "wtHours" + (n + 1);
                this.wtHours[n].Size = new System.Drawing.Size(80, 20);
                this.wtHours[n].TimeChanged += new Pelmevia.NorlaNor.WtTime.TimeChangedHandler(this.Time_Changed);
                this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblDay[n], this.cbOut[n], this.cbIn[n], this.wtHours[n] });
            }
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(155, 338);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "**&OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(236, 338);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "**&Cancel";
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(317, 338);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.Text = "**&Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // MakeUpTime
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(404, 373);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.btnHelp, this.btnCancel, this.btnOK, this.label7, this.label6, this.label4, this.label3, this.label2,
                this.lblDate, this.lblInfo, this.lblPrevious, this.toolStrip });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MakeUpTime";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "**Makeup Time";
            this.Load += new System.EventHandler(this.MakeUpTime_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void MakeUpTime_Load(object sender, EventArgs e)
        {
            Icon = PelmeviaMembers.AppIcon;
            PelmeviaLanguageStringBuilder.GetLanguageStrings(Controls, "MAKEUP");
            Text = PelviRix.WtLanguageStrings.GetString("MAKEUP_WINDOW_TITLE");
            // A selected date outside the range falls back to m_dtFrom.
            if (m_dtSelected < m_dtFrom || m_dtSelected > m_dtTo)
            {
                m_dtSelected = m_dtFrom;
            }
            // The week can start before m_dtFrom, so a range starting midweek also shows and lets
            // the user edit days before it.
            m_dtWeek = global::PelmeviaTime.Members.GetFirstDayOfThisWeek(m_dtSelected);
            ShowWeek();
        }

        /// <summary>The day's { flag, minutes }, read from the working copy the first time.</summary>
        private object[] Day(DateTime dtDay)
        {
            object[] aoDay = (object[])m_htDays[dtDay];
            if (aoDay == null)
            {
                // With no stored row the day has an empty flag and 0 minutes.
                aoDay = new object[] { "", 0 };
                WtSqlSelect oSql = new WtSqlSelect();
                oSql.AddFromTable("makeup_timeoff");
                oSql.AddSelectColumn("mk_makeup_flag");
                oSql.AddSelectColumn("mk_makeup_hrs");
                oSql.AddWhereCriteria("mk_emp", "=", m_nTempKey);
                oSql.AddWhereCriteria("mk_date", "=", dtDay);
                WtSqlResults oResults = oSql.ExecuteSql();
                if (oResults.RowCount > 0)
                {
                    aoDay[0] = oResults.GetValueAsString("mk_makeup_flag", 0);
                    // Hours are stored as a datetime; their time of day becomes minutes, e.g.
                    // 02:30 gives 150.
                    aoDay[1] = (int)global::PelmeviaTime.Members.EqualizeDate(oResults.GetValueAsDateTime("mk_makeup_hrs", 0)).TimeOfDay.TotalMinutes;
                }
                m_htDays[dtDay] = aoDay;
                m_htLoaded[dtDay] = aoDay.Clone();
            }
            return aoDay;
        }

        private void ShowWeek()
        {
            m_bShowing = true;
            for (int n = 0; n < 7; n++)
            {
                DateTime dtDay = m_dtWeek.AddDays(n);
                object[] aoDay = Day(dtDay);
                lblDay[n].Text = dtDay.ToString("ddd") + " " + dtDay.ToShortDateString();
                // Flag "O" checks Off, "I" checks In, and any other value leaves both unchecked.
                cbOut[n].Checked = (string)aoDay[0] == "O";
                cbIn[n].Checked = (string)aoDay[0] == "I";
                wtHours[n].ValueMinutes = (int)aoDay[1];
                wtHours[n].Enabled = cbOut[n].Checked || cbIn[n].Checked;
            }
            m_bShowing = false;
            // Example: for days 1 to 14 with the week starting on day 1, Previous is off and Next
            // is on (8 ≤ 14); on the week of day 8, Next turns off because 15 > 14.
            toolPrevious.Enabled = m_dtWeek > m_dtFrom;
            toolNext.Enabled = m_dtWeek.AddDays(7) <= m_dtTo;
        }

        /// <summary>A day is time off or made up, not both; the other box is cleared.</summary>
        private void Day_Changed(object sender, EventArgs e)
        {
            if (m_bShowing)
            {
                return;
            }
            m_bShowing = true;
            // All seven days are copied from the controls, not only the one that raised the event;
            // clearing both boxes sets the flag to "" but keeps the minutes.
            for (int n = 0; n < 7; n++)
            {
                if (sender == cbOut[n] && cbOut[n].Checked)
                {
                    // Unchecking the other box raises CheckedChanged again, which returns at once
                    // because m_bShowing is set.
                    cbIn[n].Checked = false;
                }
                else if (sender == cbIn[n] && cbIn[n].Checked)
                {
                    cbOut[n].Checked = false;
                }
                object[] aoDay = Day(m_dtWeek.AddDays(n));
                aoDay[0] = cbOut[n].Checked ? "O" : cbIn[n].Checked ? "I" : "";
                aoDay[1] = wtHours[n].ValueMinutes;
                wtHours[n].Enabled = cbOut[n].Checked || cbIn[n].Checked;
            }
            m_bShowing = false;
        }

        private void Time_Changed(object sender)
        {
            // The WtTime sender matches no checkbox, so only the copying into the cache runs.
            Day_Changed(sender, EventArgs.Empty);
        }

        private void toolPrevious_Click(object sender, EventArgs e)
        {
            // No range check here; Previous and Next are only enabled by ShowWeek when the target
            // week is in range.
            m_dtWeek = m_dtWeek.AddDays(-7);
            ShowWeek();
        }

        private void toolNext_Click(object sender, EventArgs e)
        {
            m_dtWeek = m_dtWeek.AddDays(7);
            ShowWeek();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Only days that were shown, and so cached by Day, can be saved.
                foreach (DateTime dtDay in m_htDays.Keys)
                {
                    object[] aoDay = (object[])m_htDays[dtDay];
                    object[] aoLoaded = (object[])m_htLoaded[dtDay];
                    // A day is skipped when its flag is unchanged and either that flag is empty or
                    // the minutes are unchanged; minute changes on a day with no flag are ignored.
                    if ((string)aoDay[0] == (string)aoLoaded[0] && ((string)aoDay[0] == "" || (int)aoDay[1] == (int)aoLoaded[1]))
                    {
                        continue;
                    }
                    // Any stored row for the day is deleted first; a new row is inserted only when
                    // a flag is set and minutes > 0, so clearing a day or setting 0 hours removes
                    // its row.
                    WtSqlDelete oDel = new WtSqlDelete();
                    oDel.SetTableName("makeup_timeoff");
                    oDel.AddWhereCriteria("mk_emp", "=", m_nTempKey);
                    oDel.AddWhereCriteria("mk_date", "=", dtDay);
                    oDel.ExecuteSql();
                    if ((string)aoDay[0] != "" && (int)aoDay[1] > 0)
                    {
                        WtMakeupTimeoff oMake = new WtMakeupTimeoff();
                        oMake.MkEmp = m_nTempKey;
                        oMake.MkDate = dtDay;
                        oMake.MkTcdate = global::PelmeviaTime.Members.DateTimeToTcDate(dtDay);
                        // Stores minutes as a time of day on MinSqlDateTime, matching how Day
                        // reads them back; e.g. 150 gives 02:30.
                        oMake.MkMakeupHrs = global::PelmeviaTime.Members.MinSqlDateTime.AddMinutes((int)aoDay[1]);
                        oMake.MkMakeupFlag = (string)aoDay[0];
                        oMake.Insert();
                    }
                }
                // Set only after every changed day is processed; on an exception the form stays
                // open with its edits, and m_htLoaded is not updated.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Error, "MakeUpTime: " + ex.Message);
                MessageBox.Show("Failed to save the makeup time: " + ex.Message, "Error");
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            PelmeviaHelp.ShowHelpTopic(29);
        }
    }
}
