/*
 * Edits per-day schedule overrides for one timecard period, stepping day by day between the from
 * and to dates. Each day visited has its scheduled in and out read once from the working copy's
 * timecard into a cache keyed by date, stored together with the values as loaded. Edits in the two
 * time controls overwrite the cached pair for the day shown. OK compares each cached day with its
 * loaded pair and writes only the days that differ, so days never visited are left alone.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using Pelmevia.Generated;
using Pelmevia.NorlaNor.Rules;
using Pelmevia.Utility;

namespace Pelmevia.NorlaNor
{
    /// <summary>
    /// The scheduled in and out of each day of the timecard's period, one day at a time from
    /// SelectedDate, on the working copy's timecards (key nTempKey; a day without one gets it from
    /// the group of the employee nEmpKey). OK writes the days changed.
    /// </summary>
    public class ScheduleOverride : System.Windows.Forms.Form
    {
        #region Vars
        private System.ComponentModel.IContainer components = null;
        private ToolStrip toolStrip;
        private ToolStripButton toolPrevious;
        private ToolStripButton toolNext;
        private System.Windows.Forms.Label lblPreviousNext;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox tbDate;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label2;
        private WtTime wtIn;
        private System.Windows.Forms.Label lblOut;
        private WtTime wtOut;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnHelp;
        #endregion
        #region Private Vars
        private DateTime m_dtFrom;
        private DateTime m_dtTo;
        private int m_nEmpKey;
        private int m_nTempKey;
        private DateTime m_dtSelected;
        /// <summary>The days shown so far: date, then { in, out, loaded in, loaded out }.</summary>
        private Hashtable m_htDays = new Hashtable();
        /// <summary>
        /// True while ShowDay fills the controls, so the TimeChanged events this raises are not
        /// taken as edits.
        /// </summary>
        private bool m_bShowing;
        #endregion

        public ScheduleOverride(DateTime dtFrom, DateTime dtTo, int nEmpKey, int nTempKey)
        {
            InitializeComponent();
            // Dates are cut to midnight here, in SelectedDate and through AddDays on the
            // selection, so each day's cache key is always the same DateTime value.
            m_dtFrom = dtFrom.Date;
            m_dtTo = dtTo.Date;
            m_nEmpKey = nEmpKey;
            m_nTempKey = nTempKey;
            m_dtSelected = m_dtFrom;
        }

        public DateTime SelectedDate
        {
            get { return m_dtSelected; }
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
            this.lblPreviousNext = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbDate = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.wtIn = new Pelmevia.NorlaNor.WtTime();
            this.lblOut = new System.Windows.Forms.Label();
            this.wtOut = new Pelmevia.NorlaNor.WtTime();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblInfo = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.toolStrip.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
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
            this.toolStrip.Size = new System.Drawing.Size(344, 25);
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
            // lblPreviousNext
            // 
            this.lblPreviousNext.Location = new System.Drawing.Point(12, 30);
            this.lblPreviousNext.Name = "lblPreviousNext";
            this.lblPreviousNext.Size = new System.Drawing.Size(320, 26);
            this.lblPreviousNext.TabIndex = 1;
            this.lblPreviousNext.Text = "**Previous and Next show the other days of the pay period.";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbDate);
            this.groupBox1.Location = new System.Drawing.Point(12, 60);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(320, 48);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "**Day";
            // 
            // tbDate
            // 
            this.tbDate.Location = new System.Drawing.Point(8, 18);
            this.tbDate.Name = "tbDate";
            this.tbDate.ReadOnly = true;
            this.tbDate.Size = new System.Drawing.Size(304, 20);
            this.tbDate.TabIndex = 0;
            this.tbDate.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.wtIn);
            this.groupBox2.Controls.Add(this.lblOut);
            this.groupBox2.Controls.Add(this.wtOut);
            this.groupBox2.Location = new System.Drawing.Point(12, 114);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(320, 76);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "**Schedule";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "**In:";
            // 
            // wtIn
            // 
            this.wtIn.Location = new System.Drawing.Point(104, 18);
            this.wtIn.Name = "wtIn";
            this.wtIn.Size = new System.Drawing.Size(126, 20);
            this.wtIn.TabIndex = 1;
            this.wtIn.TimeChanged += new Pelmevia.NorlaNor.WtTime.TimeChangedHandler(this.wtTime_TimeChanged);
            // 
            // lblOut
            // 
            this.lblOut.AutoSize = true;
            this.lblOut.Location = new System.Drawing.Point(8, 48);
            this.lblOut.Name = "lblOut";
            this.lblOut.Size = new System.Drawing.Size(90, 13);
            this.lblOut.TabIndex = 2;
            this.lblOut.Text = "**Out:";
            // 
            // wtOut
            // 
            this.wtOut.Location = new System.Drawing.Point(104, 44);
            this.wtOut.Name = "wtOut";
            this.wtOut.Size = new System.Drawing.Size(126, 20);
            this.wtOut.TabIndex = 3;
            this.wtOut.TimeChanged += new Pelmevia.NorlaNor.WtTime.TimeChangedHandler(this.wtTime_TimeChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lblInfo);
            this.groupBox3.Location = new System.Drawing.Point(12, 196);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(320, 60);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "**Information";
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(8, 18);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(304, 36);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "**The schedule set here replaces the group's schedule for the day on this timecard.";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(95, 266);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "**&OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(176, 266);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "**&Close";
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(257, 266);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 7;
            this.btnHelp.Text = "**&Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // ScheduleOverride
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(344, 301);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblPreviousNext);
            this.Controls.Add(this.toolStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScheduleOverride";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "**Schedule Override";
            this.Load += new System.EventHandler(this.ScheduleOverride_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void ScheduleOverride_Load(object sender, EventArgs e)
        {
            Icon = PelmeviaMembers.AppIcon;
            PelmeviaLanguageStringBuilder.GetLanguageStrings(Controls, "SCHOVER");
            wtIn.IsMilitary = wtOut.IsMilitary = global::PelmeviaTime.Members.Military;
            if (m_dtSelected < m_dtFrom || m_dtSelected > m_dtTo)
            {
                // A selection outside the range, set through SelectedDate before the form loads,
                // falls back to the first day.
                m_dtSelected = m_dtFrom;
            }
            ShowDay();
        }

        /// <summary>The day's { in, out, loaded in, loaded out }, read from the working copy's timecard the first time.</summary>
        private DateTime[] Day(DateTime dtDay)
        {
            DateTime[] adtDay = (DateTime[])m_htDays[dtDay];
            // A day not yet cached is read now; a day without a timecard reads as MinSqlDateTime
            // for both in and out, and the time controls then show that value.
            if (adtDay == null)
            {
                adtDay = new DateTime[4];
                WtTimecards oTc = new WtTimecards();
                oTc.AddKeyField("tc_emp");
                oTc.AddKeyField("tc_date");
                oTc.TcEmp = m_nTempKey;
                oTc.TcDate = global::PelmeviaTime.Members.DateTimeToTcDate(dtDay);
                if (oTc.Retrieve())
                {
                    adtDay[0] = global::PelmeviaTime.Members.EqualizeDate(oTc.TcSchedIn);
                    adtDay[1] = global::PelmeviaTime.Members.EqualizeDate(oTc.TcSchedOut);
                }
                else
                {
                    adtDay[0] = adtDay[1] = global::PelmeviaTime.Members.MinSqlDateTime;
                }
                // The loaded copies in slots 2 and 3 are not changed afterwards, so OK can tell an
                // edited day from an untouched one.
                adtDay[2] = adtDay[0];
                adtDay[3] = adtDay[1];
                m_htDays[dtDay] = adtDay;
            }
            return adtDay;
        }

        private void ShowDay()
        {
            DateTime[] adtDay = Day(m_dtSelected);
            // Without this flag, setting wtIn would raise TimeChanged while wtOut still shows the
            // previous day, and that day's out would be stored on the new day.
            m_bShowing = true;
            tbDate.Text = m_dtSelected.ToLongDateString();
            wtIn.Value = adtDay[0];
            wtOut.Value = adtDay[1];
            m_bShowing = false;
            // The buttons stop at the ends of the range, so Previous and Next never leave
            // from..to; when from equals to, both are disabled.
            toolPrevious.Enabled = m_dtSelected > m_dtFrom;
            toolNext.Enabled = m_dtSelected < m_dtTo;
        }

        private void wtTime_TimeChanged(object sender)
        {
            if (!m_bShowing)
            {
                // Both controls share this handler, and the cached array is changed in place, so
                // the whole pair is stored whichever control changed.
                DateTime[] adtDay = Day(m_dtSelected);
                adtDay[0] = wtIn.Value;
                adtDay[1] = wtOut.Value;
            }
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
                foreach (DateTime dtDay in m_htDays.Keys)
                {
                    DateTime[] adtDay = (DateTime[])m_htDays[dtDay];
                    // A day edited and then set back to its loaded values counts as unchanged and
                    // is skipped.
                    if (adtDay[0] == adtDay[2] && adtDay[1] == adtDay[3])
                    {
                        continue;
                    }
                    string sTcDate = global::PelmeviaTime.Members.DateTimeToTcDate(dtDay);
                    // CreateTimecard is called for each changed day, including days that had no
                    // timecard when read, before the schedule columns are updated by key.
                    TimecardUpdateRules.CreateTimecard(m_nTempKey, m_nEmpKey, sTcDate, null, null);
                    WtTimecards oTc = new WtTimecards();
                    oTc.AddKeyField("tc_emp");
                    oTc.AddKeyField("tc_date");
                    oTc.TcEmp = m_nTempKey;
                    oTc.TcDate = sTcDate;
                    oTc.TcSchedIn = adtDay[0];
                    oTc.TcSchedOut = adtDay[1];
                    oTc.Update();
                }
                // DialogResult is set only after the loop finishes; an exception stops it, is
                // logged and shown, and leaves the dialog open.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Error, "ScheduleOverride: " + ex.Message);
                MessageBox.Show("Failed to save the schedule: " + ex.Message, "Error");
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            PelmeviaHelp.ShowHelpTopic(29);
        }
    }
}
