/*
 * Load moves an out-of-range SelectedDate to the period's first day and starts the shown week at
 * the first day of that date's week. ShowWeek fills seven rows through Day, which reads each
 * date's timecard once and caches it in m_htDays. Checkbox and time edits go through Day_Changed
 * into those cached arrays. Previous and Next move the shown week by seven days, and edits of
 * other weeks stay in the cache. Nothing reaches the database before OK, which writes only the
 * days whose values differ from those loaded.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using Pelmevia.Generated;
using Pelmevia.NorlaNor.Rules;
using Pelmevia.Utility;

namespace Pelmevia.NorlaNor
{
    /// <summary>
    /// Overrides the group's daily overtime and overtime 2 for the days of the timecard's period,
    /// one week at a time from the week of SelectedDate, on the working copy's timecards (key
    /// nTempKey). A day's tc_ot_override / tc_ot2_override is 0 when the group's rule holds, the
    /// minutes after which the day's time is overtime (overtime 2) when overridden with a time,
    /// and -1 when overridden without one (no daily overtime that day).
    /// </summary>
    public class OvertimeOverride : System.Windows.Forms.Form
    {
        #region Vars
        private System.ComponentModel.IContainer components = null;
        private ToolStrip toolStrip;
        private ToolStripButton toolPrevious;
        private ToolStripButton toolNext;
        private System.Windows.Forms.Label lblPreviousNext;
        private System.Windows.Forms.Label lblOverride;
        private System.Windows.Forms.Label lblOT;
        private System.Windows.Forms.Label lblOT2;
        private System.Windows.Forms.Label[] lblDay = new System.Windows.Forms.Label[7];
        private System.Windows.Forms.CheckBox[] cbOver = new System.Windows.Forms.CheckBox[7];
        private System.Windows.Forms.CheckBox[] cbOT = new System.Windows.Forms.CheckBox[7];
        private WtTime[] wtOT = new WtTime[7];
        private System.Windows.Forms.Label[] lblOTHours = new System.Windows.Forms.Label[7];
        private System.Windows.Forms.CheckBox[] cbOT2 = new System.Windows.Forms.CheckBox[7];
        private WtTime[] wtOT2 = new WtTime[7];
        private System.Windows.Forms.Label[] lblOT2Hours = new System.Windows.Forms.Label[7];
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnHelp;
        #endregion
        #region Private Vars
        private DateTime m_dtFrom;
        private DateTime m_dtTo;
        /// <summary>
        /// This key is used as tc_emp for every read and write; m_nEmpKey goes only to
        /// CreateTimecard.
        /// </summary>
        private int m_nTempKey;
        private int m_nEmpKey;
        private DateTime m_dtSelected;
        /// <summary>
        /// Rows are m_dtWeek plus 0 to 6, with no check against m_dtFrom or m_dtTo, so a shown day
        /// outside the period is loaded and saved like any other.
        /// </summary>
        private DateTime m_dtWeek;
        /// <summary>The days shown so far: date, then { ot, ot2, loaded ot, loaded ot2 }.</summary>
        private Hashtable m_htDays = new Hashtable();
        /// <summary>
        /// Setting the controls in ShowWeek fires CheckedChanged and TimeChanged. Without this
        /// flag, Day_Changed would copy the previous week's still-shown values into the new week's
        /// entries.
        /// </summary>
        private bool m_bShowing;
        #endregion

        public OvertimeOverride(DateTime dtFrom, DateTime dtTo, int nTempKey, int nEmpKey)
        {
            InitializeComponent();
            m_dtFrom = dtFrom.Date;
            m_dtTo = dtTo.Date;
            m_nTempKey = nTempKey;
            m_nEmpKey = nEmpKey;
            m_dtSelected = m_dtFrom;
        }

        public DateTime SelectedDate
        {
            get { return m_dtSelected; }
            // Keeping only the date matters for Load's range check: the last day at 15:00 would
            // compare greater than m_dtTo and be moved to m_dtFrom.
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
            this.lblOverride = new System.Windows.Forms.Label();
            this.lblOT = new System.Windows.Forms.Label();
            this.lblOT2 = new System.Windows.Forms.Label();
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
            // lblPreviousNext
            // 
            this.lblPreviousNext.Location = new System.Drawing.Point(12, 30);
            this.lblPreviousNext.Name = "lblPreviousNext";
            this.lblPreviousNext.Size = new System.Drawing.Size(560, 16);
            this.lblPreviousNext.TabIndex = 1;
            this.lblPreviousNext.Text = "**Previous and Next show the other weeks of the pay period.";
            // 
            // lblOverride
            // 
            this.lblOverride.Location = new System.Drawing.Point(150, 52);
            this.lblOverride.Name = "lblOverride";
            this.lblOverride.Size = new System.Drawing.Size(80, 16);
            this.lblOverride.TabIndex = 2;
            this.lblOverride.Text = "**Override";
            // 
            // lblOT
            // 
            this.lblOT.Location = new System.Drawing.Point(236, 52);
            this.lblOT.Name = "lblOT";
            this.lblOT.Size = new System.Drawing.Size(160, 16);
            this.lblOT.TabIndex = 3;
            this.lblOT.Text = "**Overtime After";
            // 
            // lblOT2
            // 
            this.lblOT2.Location = new System.Drawing.Point(404, 52);
            this.lblOT2.Name = "lblOT2";
            this.lblOT2.Size = new System.Drawing.Size(160, 16);
            this.lblOT2.TabIndex = 4;
            this.lblOT2.Text = "**Overtime 2 After";
            // 
            // the days: date, override, overtime after, overtime 2 after
            // 
            for (int n = 0; n < 7; n++)
            {
                int y = 74 + n * 26;
                this.lblDay[n] = new System.Windows.Forms.Label();
                this.lblDay[n].Location = new System.Drawing.Point(12, y + 3);
                this.lblDay[n].Name = "lblDay" + (n + 1);
                this.lblDay[n].Size = new System.Drawing.Size(130, 16);
                this.cbOver[n] = new System.Windows.Forms.CheckBox();
                this.cbOver[n].Location = new System.Drawing.Point(150, y);
                this.cbOver[n].Name = "cbOver" + (n + 1);
                this.cbOver[n].Size = new System.Drawing.Size(80, 20);
                this.cbOver[n].Text = "**Override";
                this.cbOver[n].CheckedChanged += new System.EventHandler(this.Day_Changed);
                this.cbOT[n] = new System.Windows.Forms.CheckBox();
                this.cbOT[n].Location = new System.Drawing.Point(236, y);
                this.cbOT[n].Name = "cbOT" + (n + 1);
                this.cbOT[n].Size = new System.Drawing.Size(44, 20);
                this.cbOT[n].Text = "**OT";
                this.cbOT[n].CheckedChanged += new System.EventHandler(this.Day_Changed);
                this.wtOT[n] = new Pelmevia.NorlaNor.WtTime();
                this.wtOT[n].IsHours = true;
                this.wtOT[n].Location = new System.Drawing.Point(282, y);
                this.wtOT[n].Name = "wtOT" + (n + 1);
                this.wtOT[n].Size = new System.Drawing.Size(70, 20);
                this.wtOT[n].TimeChanged += new Pelmevia.NorlaNor.WtTime.TimeChangedHandler(this.Time_Changed);
                this.lblOTHours[n] = new System.Windows.Forms.Label();
                this.lblOTHours[n].Location = new System.Drawing.Point(354, y + 3);
                this.lblOTHours[n].Name = "label" + (n + 6);
                this.lblOTHours[n].Size = new System.Drawing.Size(44, 16);
                this.lblOTHours[n].Text = "**hours";
                this.cbOT2[n] = new System.Windows.Forms.CheckBox();
                this.cbOT2[n].Location = new System.Drawing.Point(404, y);
                this.cbOT2[n].Name = "cbOT2" + (n + 1);
                this.cbOT2[n].Size = new System.Drawing.Size(44, 20);
                this.cbOT2[n].Text = "**OT2";
                this.cbOT2[n].CheckedChanged += new System.EventHandler(this.Day_Changed);
                this.wtOT2[n] = new Pelmevia.NorlaNor.WtTime();
                this.wtOT2[n].IsHours = true;
                this.wtOT2[n].Location = new System.Drawing.Point(450, y);
                this.wtOT2[n].Name = "wtOT2" + (n + 1);
                this.wtOT2[n].Size = new System.Drawing.Size(70, 20);
                this.wtOT2[n].TimeChanged += new Pelmevia.NorlaNor.WtTime.TimeChangedHandler(this.Time_Changed);
                this.lblOT2Hours[n] = new System.Windows.Forms.Label();
                this.lblOT2Hours[n].Location = new System.Drawing.Point(522, y + 3);
                this.lblOT2Hours[n].Name = "label" + (n + 13);
                this.lblOT2Hours[n].Size = new System.Drawing.Size(44, 16);
                this.lblOT2Hours[n].Text = "**hours";
                this.Controls.AddRange(new System.Windows.Forms.Control[] {
                    this.lblDay[n], this.cbOver[n], this.cbOT[n], this.wtOT[n], this.lblOTHours[n], this.cbOT2[n], this.wtOT2[n], this.lblOT2Hours[n] });
            }
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(329, 264);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "**&OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(410, 264);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "**&Cancel";
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(491, 264);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.Text = "**&Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // OvertimeOverride
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(578, 299);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblOT2);
            this.Controls.Add(this.lblOT);
            this.Controls.Add(this.lblOverride);
            this.Controls.Add(this.lblPreviousNext);
            this.Controls.Add(this.toolStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OvertimeOverride";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "**Overtime Override";
            this.Load += new System.EventHandler(this.OvertimeOverride_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void OvertimeOverride_Load(object sender, EventArgs e)
        {
            Icon = PelmeviaMembers.AppIcon;
            PelmeviaLanguageStringBuilder.GetLanguageStrings(Controls, "OTOVER");
            if (m_dtSelected < m_dtFrom || m_dtSelected > m_dtTo)
            {
                m_dtSelected = m_dtFrom;
            }
            m_dtWeek = global::PelmeviaTime.Members.GetFirstDayOfThisWeek(m_dtSelected);
            ShowWeek();
        }

        /// <summary>The day's { ot, ot2, loaded ot, loaded ot2 }, read from the working copy's timecard the first time.</summary>
        private int[] Day(DateTime dtDay)
        {
            int[] anDay = (int[])m_htDays[dtDay];
            if (anDay == null)
            {
                // A day without a timecard stays all zeros, current and loaded alike, so OK skips
                // it unless it is edited; it is cached too and not read again.
                anDay = new int[4];
                WtTimecards oTc = new WtTimecards();
                oTc.AddKeyField("tc_emp");
                oTc.AddKeyField("tc_date");
                oTc.TcEmp = m_nTempKey;
                oTc.TcDate = global::PelmeviaTime.Members.DateTimeToTcDate(dtDay);
                if (oTc.Retrieve())
                {
                    // Slots 2 and 3 keep the loaded values for OK's change test.
                    anDay[0] = anDay[2] = oTc.TcOtOverride;
                    anDay[1] = anDay[3] = oTc.TcOt2Override;
                }
                m_htDays[dtDay] = anDay;
            }
            return anDay;
        }

        private void ShowWeek()
        {
            m_bShowing = true;
            for (int n = 0; n < 7; n++)
            {
                DateTime dtDay = m_dtWeek.AddDays(n);
                int[] anDay = Day(dtDay);
                lblDay[n].Text = dtDay.ToString("ddd") + " " + dtDay.ToShortDateString();
                // Both -1 and a time count as overridden; Math.Max below shows -1 as an empty time
                // with its box unchecked.
                cbOver[n].Checked = anDay[0] != 0 || anDay[1] != 0;
                cbOT[n].Checked = anDay[0] > 0;
                wtOT[n].ValueMinutes = Math.Max(0, anDay[0]);
                cbOT2[n].Checked = anDay[1] > 0;
                wtOT2[n].ValueMinutes = Math.Max(0, anDay[1]);
                EnableDay(n);
            }
            m_bShowing = false;
            toolPrevious.Enabled = m_dtWeek > m_dtFrom;
            // Next stays enabled while the following week's first day is still in the period: with
            // the week starting on the 8th and m_dtTo on the 14th, the 15th is past it.
            toolNext.Enabled = m_dtWeek.AddDays(7) <= m_dtTo;
        }

        private void EnableDay(int n)
        {
            cbOT[n].Enabled = cbOT2[n].Enabled = cbOver[n].Checked;
            wtOT[n].Enabled = cbOver[n].Checked && cbOT[n].Checked;
            wtOT2[n].Enabled = cbOver[n].Checked && cbOT2[n].Checked;
        }

        /// <summary>Takes the shown days' settings into their entries.</summary>
        private void Day_Changed(object sender, EventArgs e)
        {
            if (m_bShowing)
            {
                return;
            }
            // All seven rows are recomputed from the controls, so the sender is never needed and
            // Time_Changed can forward here.
            for (int n = 0; n < 7; n++)
            {
                int[] anDay = Day(m_dtWeek.AddDays(n));
                // With Override off the value is 0 whatever the boxes say, and with OT unchecked
                // it is -1. A time of 0 minutes becomes 1, so a checked time never reads back as
                // 0, the group's rule.
                anDay[0] = !cbOver[n].Checked ? 0 : cbOT[n].Checked ? Math.Max(1, wtOT[n].ValueMinutes) : -1;
                anDay[1] = !cbOver[n].Checked ? 0 : cbOT2[n].Checked ? Math.Max(1, wtOT2[n].ValueMinutes) : -1;
                EnableDay(n);
            }
        }

        private void Time_Changed(object sender)
        {
            Day_Changed(sender, EventArgs.Empty);
        }

        private void toolPrevious_Click(object sender, EventArgs e)
        {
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
                // This loop covers every day shown in any week since the dialog opened, not only
                // the current one.
                foreach (DateTime dtDay in m_htDays.Keys)
                {
                    int[] anDay = (int[])m_htDays[dtDay];
                    // Turning an override on and back off returns the day to its loaded values, so
                    // it is not written.
                    if (anDay[0] == anDay[2] && anDay[1] == anDay[3])
                    {
                        continue;
                    }
                    string sTcDate = global::PelmeviaTime.Members.DateTimeToTcDate(dtDay);
                    // This runs for each changed day before the keyed update, with the working
                    // copy key and the employee key.
                    TimecardUpdateRules.CreateTimecard(m_nTempKey, m_nEmpKey, sTcDate, null, null);
                    WtTimecards oTc = new WtTimecards();
                    oTc.AddKeyField("tc_emp");
                    oTc.AddKeyField("tc_date");
                    oTc.TcEmp = m_nTempKey;
                    oTc.TcDate = sTcDate;
                    oTc.TcOtOverride = anDay[0];
                    oTc.TcOt2Override = anDay[1];
                    oTc.Update();
                }
                // This is reached only when every changed day was updated. On an exception the
                // dialog stays open, and days already updated are not undone here.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Error, "OvertimeOverride: " + ex.Message);
                MessageBox.Show("Failed to save the overtime override: " + ex.Message, "Error");
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            PelmeviaHelp.ShowHelpTopic(29);
        }
    }
}
