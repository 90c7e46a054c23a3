/*
 * Shows one employee's timecard for one pay period and lets the user edit it. Loading widens the
 * pay period to whole weeks. It then copies that employee's timecard days, punches' source data,
 * totals, absences, makeups, adjustments and edit history for those weeks into the same live
 * tables under the grid control's temp id. The grid and the option dialogs then work only on that
 * copy. Unsaved work is tracked by a dirty flag and by a red Recalculate button. Switching
 * employee or period, printing and closing first pass through a save prompt. Save replaces the
 * live rows of the widened period with the copy in one transaction, checks tc_last_changed stamps
 * for outside changes, and resets approvals after a recalculation.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;

using Janus.Windows.GridEX;
using Pelmevia.DataAccess;
using Pelmevia.Generated;
using Pelmevia.Utility;
using Pelmevia.MiviTor;

namespace Pelmevia.NorlaNor
{
    /// <summary>
    /// Edits one employee's timecard through a working copy in the live tables, keyed by
    /// wtTimecard.m_nTempID. Save writes the copy back under the real employee key in one
    /// transaction.
    /// </summary>
    public class Timecard : System.Windows.Forms.Form
    {
        #region Vars
        /// <summary>
        /// The container owns the two tooltips created with it, so Dispose releases them with the
        /// form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip;
        private ToolStripButton toolAbsences;
        private ToolStripButton toolAdjustments;
        private ToolStripButton toolHistory;
        private ToolStripButton toolOvertime;
        private ToolStripSplitButton toolPrint;
        private ToolStripButton toolSchedule;
        private ToolStripButton toolMakeup;
        private System.Windows.Forms.Button btnDone;
        private System.Windows.Forms.Button btnHelp;
        private ToolStripButton toolPrevious;
        private System.Windows.Forms.TextBox tbGroup;
        private System.Windows.Forms.Label lblGroup;
        private System.Windows.Forms.TextBox tbBadge;
        private System.Windows.Forms.Label lblBadge;
        /// <summary>
        /// A small Courier text box created with the form and added to its controls.
        /// </summary>
        private System.Windows.Forms.TextBox textBox24;
        private System.Windows.Forms.GroupBox gbSeperator;
        private System.Windows.Forms.Button btnSave;
        /// <summary>
        /// The grey read-only boxes textBox14 through textBox33 are the row captions beside the
        /// summary rows of the grid: Punch, Absences, Regular, OT After, Overtime, OT2 After and
        /// Overtime 2.
        /// </summary>
        private System.Windows.Forms.TextBox textBox14;
        private System.Windows.Forms.TextBox textBox15;
        private System.Windows.Forms.TextBox textBox29;
        private System.Windows.Forms.TextBox textBox30;
        private System.Windows.Forms.TextBox textBox31;
        private System.Windows.Forms.TextBox textBox32;
        private System.Windows.Forms.TextBox textBox33;
        /// <summary>
        /// The five tbPPTotal boxes are read-only and written only by UpdatePayPeriodtotals. They
        /// show minutes from the working copy's pay period totals row, formatted by
        /// GetTimeFromMinutes.
        /// </summary>
        private System.Windows.Forms.TextBox tbPPTotalAbsences;
        private System.Windows.Forms.TextBox tbPPTotalPunch;
        private System.Windows.Forms.TextBox tbPPTotalRegular;
        private System.Windows.Forms.TextBox tbPPTotalOT;
        private System.Windows.Forms.TextBox tbPPTotalOT2;
        private System.Windows.Forms.Label lblPPTotal;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// The picker is only a 20-pixel drop-down button beside the period text. Its value is read
        /// when the calendar closes, in dtPayPeriod_CloseUp.
        /// </summary>
        private DateTimePicker dtPayPeriod;
        private System.Windows.Forms.TextBox tbPayPeriod;
        private System.Windows.Forms.Button btnNextPayPeriod;
        private System.Windows.Forms.Button btnPreviousPayPeriod;
        /// <summary>
        /// Besides running a recalculation, the button's BackColor carries state. Red means a
        /// recalculation is pending, and Approve, closing and Save read that colour.
        /// </summary>
        private System.Windows.Forms.Button btnRecalc;
        /// <summary>
        /// The checkbox is mirrored into wtTimecard.Recalculate. While it is checked, the
        /// Recalculate button is hidden.
        /// </summary>
        private System.Windows.Forms.CheckBox cbAutoCalc;
        /// <summary>
        /// The grid control holds the punch lists (m_alPunches), the temp id, the selected cell and
        /// the real period bounds. Its events refresh the totals, report recalculation, set the
        /// Next Day button and add history rows.
        /// </summary>
        private WtTimecard wtTimecard;
        /// <summary>
        /// This is a split button. Its face steps to the next employee, and its drop-down, filled
        /// by PopulateNextList, picks one by emp_key.
        /// </summary>
        private ToolStripSplitButton toolNext;
        private ToolTip toolTip1;
        private ToolTip toolTipPPTotals;
        private System.Windows.Forms.Button btnNextDay;
        /// <summary>
        /// Its Enabled state is recomputed on each PopulateData from the remote service's answer
        /// for the current employee, viewer and offset.
        /// </summary>
        private System.Windows.Forms.Button btnApprove;
        #endregion
        #region Private Vars
        /// <summary>
        /// This is set by totals refreshes and dialog changes, and cleared after each load and
        /// successful save. Navigation, printing and closing ask to save while it is set.
        /// </summary>
        private bool m_bDirty;
        /// <summary>
        /// This is the employee being shown. Its EmpKey is the real key that Save writes to, while
        /// the working copy lives under wtTimecard.m_nTempID. LoadEmployee replaces the object for
        /// each employee.
        /// </summary>
        private WtEmployee m_CurrentEmp;
        /// <summary>
        /// These are the group rules of the current employee, read when the daily summaries are
        /// built. The object is kept across employee changes and replaced only when the group id
        /// differs.
        /// </summary>
        private WtGroups m_CurrentGroup;
        /// <summary>
        /// These are the rows handed in by the caller. Their emp_key, emp_lname and emp_fname cells
        /// drive navigation and the Next list.
        /// </summary>
        private GridEXRow[] m_EmployeeKeys;
        /// <summary>
        /// This is the index into m_EmployeeKeys of the employee shown. Previous and Next wrap it
        /// at both ends, and a pick from the drop-down sets it to the picked row. It is public, so
        /// it can be read from outside the form.
        /// </summary>
        public int m_SelectedEmpIndex;
        /// <summary>
        /// Only GetTCPayPeriod sets these two dates. The queries in PopulateData and most of those
        /// in Save filter on them, so they decide which live rows are copied and which are
        /// replaced.
        /// </summary>
        private DateTime m_dtPeriodStart;
        private DateTime m_dtPeriodEnd;
        /// <summary>
        /// These are the week-aligned bounds computed in GetTCPayPeriod. Once that method finishes
        /// they equal m_dtPeriodStart and m_dtPeriodEnd. Save's archive check reads these two
        /// fields.
        /// </summary>
        private DateTime m_dtDisplayPeriodStart;
        private DateTime m_dtDisplayPeriodEnd;
        private int m_nDaysInPayperiodCount;
        /// <summary>
        /// 0 is the current pay period; negative values are earlier periods and positive values are
        /// later ones.
        /// </summary>
        private int m_PayPeriodOffset;
        /// <summary>
        /// This is the number of seven-day weeks shown. It sizes the punch and summary lists, the
        /// ForceUpdateTCTotals calls and the width cap in Timecard_Resize. It stays 0 until the
        /// first GetTCPayPeriod, which Timecard_Resize reads as not ready.
        /// </summary>
        private int m_nWeekCount;
        /// <summary>
        /// This matches the Tag of the print drop-down item last chosen.
        /// </summary>
        private int m_PrintSelection;
        /// <summary>
        /// Save resets it to false at its start. While it is false, Save compares tc_last_changed
        /// stamps for every day that already exists live.
        /// </summary>
        private bool m_bReloadAnswered;
        /// <summary>
        /// This is the backing field of wtTimecardRecalculated. It starts false, the Recalculating
        /// handler sets it, and Save resets it after its approval step.
        /// </summary>
        private bool m_wtbTimecardRecalculated;
        #endregion
        #region Initialization
        /// <summary>
        /// The component container is disposed only when called with disposing true. The base form
        /// then releases the child controls either way.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, sets their layout and wires every event handler, including the
        /// five grid events. UpdateTotals goes to UpdatePayPeriodtotals, Recalculating to the busy
        /// display, NeedsRecalc to the red mark, NextDayUpdate to the Next Day button and
        /// HistoryChanged to the history writer. Several texts set here are replaced later, because
        /// Timecard_Load runs GetLanguageStrings and then resets the title, toolbar images and some
        /// captions.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Timecard));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolPrevious = new System.Windows.Forms.ToolStripButton();
            this.toolNext = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolAbsences = new System.Windows.Forms.ToolStripButton();
            this.toolAdjustments = new System.Windows.Forms.ToolStripButton();
            this.toolHistory = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolOvertime = new System.Windows.Forms.ToolStripButton();
            this.toolSchedule = new System.Windows.Forms.ToolStripButton();
            this.toolMakeup = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolPrint = new System.Windows.Forms.ToolStripSplitButton();
            this.btnDone = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.tbGroup = new System.Windows.Forms.TextBox();
            this.lblGroup = new System.Windows.Forms.Label();
            this.tbBadge = new System.Windows.Forms.TextBox();
            this.lblBadge = new System.Windows.Forms.Label();
            this.textBox24 = new System.Windows.Forms.TextBox();
            this.gbSeperator = new System.Windows.Forms.GroupBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.textBox14 = new System.Windows.Forms.TextBox();
            this.textBox15 = new System.Windows.Forms.TextBox();
            this.textBox29 = new System.Windows.Forms.TextBox();
            this.textBox30 = new System.Windows.Forms.TextBox();
            this.textBox31 = new System.Windows.Forms.TextBox();
            this.textBox32 = new System.Windows.Forms.TextBox();
            this.textBox33 = new System.Windows.Forms.TextBox();
            this.tbPPTotalAbsences = new System.Windows.Forms.TextBox();
            this.tbPPTotalPunch = new System.Windows.Forms.TextBox();
            this.tbPPTotalRegular = new System.Windows.Forms.TextBox();
            this.tbPPTotalOT = new System.Windows.Forms.TextBox();
            this.tbPPTotalOT2 = new System.Windows.Forms.TextBox();
            this.lblPPTotal = new System.Windows.Forms.Label();
            this.dtPayPeriod = new System.Windows.Forms.DateTimePicker();
            this.tbPayPeriod = new System.Windows.Forms.TextBox();
            this.btnNextPayPeriod = new System.Windows.Forms.Button();
            this.btnPreviousPayPeriod = new System.Windows.Forms.Button();
            this.btnRecalc = new System.Windows.Forms.Button();
            this.cbAutoCalc = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnNextDay = new System.Windows.Forms.Button();
            this.btnApprove = new System.Windows.Forms.Button();
            this.toolTipPPTotals = new System.Windows.Forms.ToolTip(this.components);
            this.wtTimecard = new Pelmevia.NorlaNor.WtTimecard();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolPrevious,
            this.toolNext,
            this.toolStripSeparator1,
            this.toolAbsences,
            this.toolAdjustments,
            this.toolHistory,
            this.toolStripSeparator2,
            this.toolOvertime,
            this.toolSchedule,
            this.toolMakeup,
            this.toolStripSeparator3,
            this.toolPrint});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip.Size = new System.Drawing.Size(847, 52);
            this.toolStrip.TabIndex = 6;
            this.toolStrip.Text = "toolStrip";
            // 
            // toolPrevious
            // 
            this.toolPrevious.Image = ((System.Drawing.Image)(resources.GetObject("toolPrevious.Image")));
            this.toolPrevious.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolPrevious.Name = "toolPrevious";
            this.toolPrevious.Size = new System.Drawing.Size(64, 49);
            this.toolPrevious.Text = "**&Previous";
            this.toolPrevious.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolPrevious.ToolTipText = "Click Previous to view the timecard for the previous employee in the list.";
            this.toolPrevious.Click += new System.EventHandler(this.toolPrevious_Click);
            // 
            // toolNext
            // 
            this.toolNext.Image = ((System.Drawing.Image)(resources.GetObject("toolNext.Image")));
            this.toolNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolNext.Name = "toolNext";
            this.toolNext.Size = new System.Drawing.Size(58, 49);
            this.toolNext.Text = "**&Next";
            this.toolNext.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolNext.ToolTipText = "Click Next to view the timecard for the next employee in the list or select the e" +
    "mployee from the list.";
            this.toolNext.ButtonClick += new System.EventHandler(this.toolNext_ButtonClick);
            this.toolNext.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolNextPick_DropDownItemClicked);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 52);
            // 
            // toolAbsences
            // 
            this.toolAbsences.Image = ((System.Drawing.Image)(resources.GetObject("toolAbsences.Image")));
            this.toolAbsences.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolAbsences.Name = "toolAbsences";
            this.toolAbsences.Size = new System.Drawing.Size(69, 49);
            this.toolAbsences.Text = "**&Absences";
            this.toolAbsences.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolAbsences.ToolTipText = "Click to view and edit absence time for this pay period.";
            this.toolAbsences.Click += new System.EventHandler(this.toolAbsences_Click);
            // 
            // toolAdjustments
            // 
            this.toolAdjustments.Image = ((System.Drawing.Image)(resources.GetObject("toolAdjustments.Image")));
            this.toolAdjustments.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolAdjustments.Name = "toolAdjustments";
            this.toolAdjustments.Size = new System.Drawing.Size(83, 49);
            this.toolAdjustments.Text = "**Ad&justments";
            this.toolAdjustments.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolAdjustments.ToolTipText = "Click to view the adjustments to this timecard that were made by the software ba" +
    "sed on the group rules. ";
            this.toolAdjustments.Click += new System.EventHandler(this.toolAdjustments_Click);
            // 
            // toolHistory
            // 
            this.toolHistory.Image = ((System.Drawing.Image)(resources.GetObject("toolHistory.Image")));
            this.toolHistory.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolHistory.Name = "toolHistory";
            this.toolHistory.Size = new System.Drawing.Size(57, 49);
            this.toolHistory.Text = "**Histor&y";
            this.toolHistory.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolHistory.ToolTipText = "Click to view the manual changes made to this timecard in this window.";
            this.toolHistory.Click += new System.EventHandler(this.toolHistory_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 52);
            // 
            // toolOvertime
            // 
            this.toolOvertime.Image = ((System.Drawing.Image)(resources.GetObject("toolOvertime.Image")));
            this.toolOvertime.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolOvertime.Name = "toolOvertime";
            this.toolOvertime.Size = new System.Drawing.Size(67, 49);
            this.toolOvertime.Text = "**O&vertime";
            this.toolOvertime.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolOvertime.ToolTipText = "Click to override the overtime settings for this employee for this pay period.";
            this.toolOvertime.Click += new System.EventHandler(this.toolOvertime_Click);
            // 
            // toolSchedule
            // 
            this.toolSchedule.Image = ((System.Drawing.Image)(resources.GetObject("toolSchedule.Image")));
            this.toolSchedule.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSchedule.Name = "toolSchedule";
            this.toolSchedule.Size = new System.Drawing.Size(66, 49);
            this.toolSchedule.Text = "**Sc&hedule";
            this.toolSchedule.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolSchedule.ToolTipText = "Click to change the In and Out schedule for this employee for this pay period.";
            this.toolSchedule.Click += new System.EventHandler(this.toolSchedule_Click);
            // 
            // toolMakeup
            // 
            this.toolMakeup.Image = ((System.Drawing.Image)(resources.GetObject("toolMakeup.Image")));
            this.toolMakeup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolMakeup.Name = "toolMakeup";
            this.toolMakeup.Size = new System.Drawing.Size(85, 49);
            this.toolMakeup.Text = "**&Makeup Time";
            this.toolMakeup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolMakeup.ToolTipText = "Click to schedule makeup time for each week in this pay period.";
            this.toolMakeup.Click += new System.EventHandler(this.toolMakeup_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 52);
            // 
            // toolPrint
            // 
            this.toolPrint.Image = ((System.Drawing.Image)(resources.GetObject("toolPrint.Image")));
            this.toolPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolPrint.Name = "toolPrint";
            this.toolPrint.Size = new System.Drawing.Size(57, 49);
            this.toolPrint.Text = "**Prin&t";
            this.toolPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolPrint.ToolTipText = "Click to print this timecard.";
            this.toolPrint.ButtonClick += new System.EventHandler(this.toolPrint_Click);
            this.toolPrint.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolPrint_DropDownItemClicked);
            // 
            // btnDone
            // 
            this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDone.Location = new System.Drawing.Point(762, 546);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(75, 23);
            this.btnDone.TabIndex = 5;
            this.btnDone.Text = "**&Done";
            this.toolTip1.SetToolTip(this.btnDone, "Close the Timecard. If the data needs to be saved you will be given a choice to s" +
        "ave.");
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnHelp.Location = new System.Drawing.Point(8, 547);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 6;
            this.btnHelp.Text = "**&Help (F1)";
            this.toolTip1.SetToolTip(this.btnHelp, "Open the help for this form.");
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // tbGroup
            // 
            this.tbGroup.Location = new System.Drawing.Point(287, 68);
            this.tbGroup.Name = "tbGroup";
            this.tbGroup.ReadOnly = true;
            this.tbGroup.Size = new System.Drawing.Size(180, 20);
            this.tbGroup.TabIndex = 11;
            this.tbGroup.TabStop = false;
            // 
            // lblGroup
            // 
            this.lblGroup.AutoSize = true;
            this.lblGroup.Location = new System.Drawing.Point(237, 72);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(47, 13);
            this.lblGroup.TabIndex = 10;
            this.lblGroup.Text = "**Group:";
            // 
            // tbBadge
            // 
            this.tbBadge.Location = new System.Drawing.Point(94, 68);
            this.tbBadge.Name = "tbBadge";
            this.tbBadge.ReadOnly = true;
            this.tbBadge.Size = new System.Drawing.Size(137, 20);
            this.tbBadge.TabIndex = 7;
            this.tbBadge.TabStop = false;
            // 
            // lblBadge
            // 
            this.lblBadge.AutoSize = true;
            this.lblBadge.Location = new System.Drawing.Point(3, 72);
            this.lblBadge.Name = "lblBadge";
            this.lblBadge.Size = new System.Drawing.Size(89, 13);
            this.lblBadge.TabIndex = 6;
            this.lblBadge.Text = "**Badge Number:";
            // 
            // textBox24
            // 
            this.textBox24.Font = new System.Drawing.Font("Courier New", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox24.Location = new System.Drawing.Point(1159, 211);
            this.textBox24.Name = "textBox24";
            this.textBox24.Size = new System.Drawing.Size(46, 18);
            this.textBox24.TabIndex = 30;
            this.textBox24.Text = "8:24am";
            // 
            // gbSeperator
            // 
            this.gbSeperator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbSeperator.Location = new System.Drawing.Point(1, 539);
            this.gbSeperator.Name = "gbSeperator";
            this.gbSeperator.Size = new System.Drawing.Size(845, 4);
            this.gbSeperator.TabIndex = 65;
            this.gbSeperator.TabStop = false;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(681, 546);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "**&Save";
            this.toolTip1.SetToolTip(this.btnSave, "Save changes to the timecard. ");
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // textBox14
            // 
            this.textBox14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBox14.BackColor = System.Drawing.Color.DarkGray;
            this.textBox14.Location = new System.Drawing.Point(-3, 347);
            this.textBox14.Name = "textBox14";
            this.textBox14.ReadOnly = true;
            this.textBox14.Size = new System.Drawing.Size(62, 20);
            this.textBox14.TabIndex = 85;
            this.textBox14.TabStop = false;
            this.textBox14.Text = "Punch";
            // 
            // textBox15
            // 
            this.textBox15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBox15.BackColor = System.Drawing.Color.DarkGray;
            this.textBox15.Location = new System.Drawing.Point(-3, 366);
            this.textBox15.Name = "textBox15";
            this.textBox15.ReadOnly = true;
            this.textBox15.Size = new System.Drawing.Size(62, 20);
            this.textBox15.TabIndex = 86;
            this.textBox15.TabStop = false;
            this.textBox15.Text = "Absences";
            // 
            // textBox29
            // 
            this.textBox29.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBox29.BackColor = System.Drawing.Color.DarkGray;
            this.textBox29.Location = new System.Drawing.Point(-3, 385);
            this.textBox29.Name = "textBox29";
            this.textBox29.ReadOnly = true;
            this.textBox29.Size = new System.Drawing.Size(62, 20);
            this.textBox29.TabIndex = 87;
            this.textBox29.TabStop = false;
            this.textBox29.Text = "Regular";
            // 
            // textBox30
            // 
            this.textBox30.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBox30.BackColor = System.Drawing.Color.DarkGray;
            this.textBox30.Location = new System.Drawing.Point(-3, 404);
            this.textBox30.Name = "textBox30";
            this.textBox30.ReadOnly = true;
            this.textBox30.Size = new System.Drawing.Size(62, 20);
            this.textBox30.TabIndex = 88;
            this.textBox30.TabStop = false;
            this.textBox30.Text = "OT After";
            // 
            // textBox31
            // 
            this.textBox31.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBox31.BackColor = System.Drawing.Color.DarkGray;
            this.textBox31.Location = new System.Drawing.Point(-3, 423);
            this.textBox31.Name = "textBox31";
            this.textBox31.ReadOnly = true;
            this.textBox31.Size = new System.Drawing.Size(62, 20);
            this.textBox31.TabIndex = 89;
            this.textBox31.TabStop = false;
            this.textBox31.Text = "Overtime";
            // 
            // textBox32
            // 
            this.textBox32.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBox32.BackColor = System.Drawing.Color.DarkGray;
            this.textBox32.Location = new System.Drawing.Point(-3, 442);
            this.textBox32.Name = "textBox32";
            this.textBox32.ReadOnly = true;
            this.textBox32.Size = new System.Drawing.Size(62, 20);
            this.textBox32.TabIndex = 90;
            this.textBox32.TabStop = false;
            this.textBox32.Text = "OT2 After";
            // 
            // textBox33
            // 
            this.textBox33.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBox33.BackColor = System.Drawing.Color.DarkGray;
            this.textBox33.Location = new System.Drawing.Point(-3, 461);
            this.textBox33.Name = "textBox33";
            this.textBox33.ReadOnly = true;
            this.textBox33.Size = new System.Drawing.Size(62, 20);
            this.textBox33.TabIndex = 91;
            this.textBox33.TabStop = false;
            this.textBox33.Text = "Overtime 2";
            // 
            // tbPPTotalAbsences
            // 
            this.tbPPTotalAbsences.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPPTotalAbsences.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPPTotalAbsences.Location = new System.Drawing.Point(797, 366);
            this.tbPPTotalAbsences.Name = "tbPPTotalAbsences";
            this.tbPPTotalAbsences.ReadOnly = true;
            this.tbPPTotalAbsences.Size = new System.Drawing.Size(50, 20);
            this.tbPPTotalAbsences.TabIndex = 108;
            this.tbPPTotalAbsences.TabStop = false;
            this.toolTipPPTotals.SetToolTip(this.tbPPTotalAbsences, "Total paid absence time for the pay period.");
            // 
            // tbPPTotalPunch
            // 
            this.tbPPTotalPunch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPPTotalPunch.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPPTotalPunch.Location = new System.Drawing.Point(797, 347);
            this.tbPPTotalPunch.Name = "tbPPTotalPunch";
            this.tbPPTotalPunch.ReadOnly = true;
            this.tbPPTotalPunch.Size = new System.Drawing.Size(50, 20);
            this.tbPPTotalPunch.TabIndex = 107;
            this.tbPPTotalPunch.TabStop = false;
            this.toolTipPPTotals.SetToolTip(this.tbPPTotalPunch, "Total time after the group rules for the entire pay period.");
            // 
            // tbPPTotalRegular
            // 
            this.tbPPTotalRegular.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPPTotalRegular.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPPTotalRegular.Location = new System.Drawing.Point(797, 385);
            this.tbPPTotalRegular.Name = "tbPPTotalRegular";
            this.tbPPTotalRegular.ReadOnly = true;
            this.tbPPTotalRegular.Size = new System.Drawing.Size(50, 20);
            this.tbPPTotalRegular.TabIndex = 109;
            this.tbPPTotalRegular.TabStop = false;
            this.toolTipPPTotals.SetToolTip(this.tbPPTotalRegular, "Total time that will be paid at the regular rate for this pay period.");
            // 
            // tbPPTotalOT
            // 
            this.tbPPTotalOT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPPTotalOT.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPPTotalOT.Location = new System.Drawing.Point(797, 423);
            this.tbPPTotalOT.Name = "tbPPTotalOT";
            this.tbPPTotalOT.ReadOnly = true;
            this.tbPPTotalOT.Size = new System.Drawing.Size(50, 20);
            this.tbPPTotalOT.TabIndex = 111;
            this.tbPPTotalOT.TabStop = false;
            this.toolTipPPTotals.SetToolTip(this.tbPPTotalOT, "Total time that will be paid at the overtime rate for the pay period.");
            // 
            // tbPPTotalOT2
            // 
            this.tbPPTotalOT2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPPTotalOT2.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPPTotalOT2.Location = new System.Drawing.Point(797, 461);
            this.tbPPTotalOT2.Name = "tbPPTotalOT2";
            this.tbPPTotalOT2.ReadOnly = true;
            this.tbPPTotalOT2.Size = new System.Drawing.Size(50, 20);
            this.tbPPTotalOT2.TabIndex = 113;
            this.tbPPTotalOT2.TabStop = false;
            this.toolTipPPTotals.SetToolTip(this.tbPPTotalOT2, "Total time that will be paid at the overtime 2 rate for the pay period.");
            // 
            // lblPPTotal
            // 
            this.lblPPTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPPTotal.Location = new System.Drawing.Point(797, 300);
            this.lblPPTotal.Name = "lblPPTotal";
            this.lblPPTotal.Size = new System.Drawing.Size(48, 47);
            this.lblPPTotal.TabIndex = 107;
            this.lblPPTotal.Text = "Pay Period Total";
            this.lblPPTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dtPayPeriod
            // 
            this.dtPayPeriod.Location = new System.Drawing.Point(416, 93);
            this.dtPayPeriod.Name = "dtPayPeriod";
            this.dtPayPeriod.Size = new System.Drawing.Size(20, 20);
            this.dtPayPeriod.TabIndex = 2;
            this.toolTip1.SetToolTip(this.dtPayPeriod, "Select the pay period from a calendar. Selecting any day in a pay period will op" +
        "en the timecard for that period.");
            this.dtPayPeriod.ValueChanged += new System.EventHandler(this.dtPayPeriod_ValueChanged);
            this.dtPayPeriod.CloseUp += new System.EventHandler(this.dtPayPeriod_CloseUp);
            // 
            // tbPayPeriod
            // 
            this.tbPayPeriod.Location = new System.Drawing.Point(89, 93);
            this.tbPayPeriod.Name = "tbPayPeriod";
            this.tbPayPeriod.ReadOnly = true;
            this.tbPayPeriod.Size = new System.Drawing.Size(328, 20);
            this.tbPayPeriod.TabIndex = 116;
            this.tbPayPeriod.TabStop = false;
            // 
            // btnNextPayPeriod
            // 
            this.btnNextPayPeriod.Location = new System.Drawing.Point(435, 92);
            this.btnNextPayPeriod.Name = "btnNextPayPeriod";
            this.btnNextPayPeriod.Size = new System.Drawing.Size(32, 22);
            this.btnNextPayPeriod.TabIndex = 3;
            this.btnNextPayPeriod.Text = ">>";
            this.toolTip1.SetToolTip(this.btnNextPayPeriod, "Show the next pay period.");
            this.btnNextPayPeriod.UseVisualStyleBackColor = true;
            this.btnNextPayPeriod.Click += new System.EventHandler(this.btnNextPayPeriod_Click);
            // 
            // btnPreviousPayPeriod
            // 
            this.btnPreviousPayPeriod.Location = new System.Drawing.Point(58, 92);
            this.btnPreviousPayPeriod.Name = "btnPreviousPayPeriod";
            this.btnPreviousPayPeriod.Size = new System.Drawing.Size(32, 22);
            this.btnPreviousPayPeriod.TabIndex = 1;
            this.btnPreviousPayPeriod.Text = "<<";
            this.toolTip1.SetToolTip(this.btnPreviousPayPeriod, "Show the previous pay period.");
            this.btnPreviousPayPeriod.UseVisualStyleBackColor = true;
            this.btnPreviousPayPeriod.Click += new System.EventHandler(this.btnPreviousPayPeriod_Click);
            // 
            // btnRecalc
            // 
            this.btnRecalc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRecalc.Location = new System.Drawing.Point(114, 514);
            this.btnRecalc.Name = "btnRecalc";
            this.btnRecalc.Size = new System.Drawing.Size(106, 23);
            this.btnRecalc.TabIndex = 8;
            this.btnRecalc.Text = "**&Recalculate Now";
            this.toolTip1.SetToolTip(this.btnRecalc, "Recalculate this timecard.");
            this.btnRecalc.UseVisualStyleBackColor = true;
            this.btnRecalc.Click += new System.EventHandler(this.btnRecalc_Click);
            // 
            // cbAutoCalc
            // 
            this.cbAutoCalc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbAutoCalc.AutoSize = true;
            this.cbAutoCalc.Location = new System.Drawing.Point(13, 518);
            this.cbAutoCalc.Name = "cbAutoCalc";
            this.cbAutoCalc.Size = new System.Drawing.Size(95, 17);
            this.cbAutoCalc.TabIndex = 7;
            this.cbAutoCalc.Text = "Auto Calculate";
            this.toolTip1.SetToolTip(this.cbAutoCalc, "When checked, each change to the timecard in this window will recalculate the tot" +
        "als and display the results.");
            this.cbAutoCalc.UseVisualStyleBackColor = true;
            this.cbAutoCalc.CheckedChanged += new System.EventHandler(this.cbAutoCalc_CheckedChanged);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 700;
            this.toolTip1.IsBalloon = true;
            // 
            // btnNextDay
            // 
            this.btnNextDay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNextDay.Location = new System.Drawing.Point(237, 514);
            this.btnNextDay.Name = "btnNextDay";
            this.btnNextDay.Size = new System.Drawing.Size(106, 23);
            this.btnNextDay.TabIndex = 298;
            this.btnNextDay.Text = "**&Next Day";
            this.toolTip1.SetToolTip(this.btnNextDay, "Set the selected punch to the next day\'s date. The resulting punch will look as i" +
        "f it was pulled into this day from the next day.");
            this.btnNextDay.UseVisualStyleBackColor = true;
            this.btnNextDay.Click += new System.EventHandler(this.btnNextDay_Click);
            // 
            // btnApprove
            // 
            this.btnApprove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnApprove.Location = new System.Drawing.Point(361, 514);
            this.btnApprove.Name = "btnApprove";
            this.btnApprove.Size = new System.Drawing.Size(106, 23);
            this.btnApprove.TabIndex = 299;
            this.btnApprove.Text = "Appr&ove";
            this.toolTip1.SetToolTip(this.btnApprove, "Approve the timecards for this pay period.");
            this.btnApprove.UseVisualStyleBackColor = true;
            this.btnApprove.Click += new System.EventHandler(this.btnApprove_Click);
            // 
            // toolTipPPTotals
            // 
            this.toolTipPPTotals.AutomaticDelay = 700;
            this.toolTipPPTotals.IsBalloon = true;
            this.toolTipPPTotals.ToolTipTitle = "Pay Period Totals";
            // 
            // wtTimecard
            // 
            this.wtTimecard.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wtTimecard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.wtTimecard.Location = new System.Drawing.Point(59, 116);
            this.wtTimecard.Name = "wtTimecard";
            this.wtTimecard.Recalculate = false;
            this.wtTimecard.Size = new System.Drawing.Size(739, 365);
            this.wtTimecard.TabIndex = 0;
            this.wtTimecard.UpdateTotals += new Pelmevia.NorlaNor.WtTimecard.UpdateTotalsHandler(this.UpdatePayPeriodtotals);
            this.wtTimecard.Recalculating += new Pelmevia.NorlaNor.WtTimecard.RecalculateingHandler(this.wtTimecard_Recalculating);
            this.wtTimecard.NextDayUpdate += new Pelmevia.NorlaNor.WtTimecard.NextDayHandler(this.wtTimecard_NextDayUpdate);
            this.wtTimecard.NeedsRecalc += new Pelmevia.NorlaNor.WtTimecard.NeedsRecalcHandler(this.wtTimecard_NeedsRecalc);
            this.wtTimecard.HistoryChanged += new Pelmevia.NorlaNor.WtTimecard.HistoryChangeHandler(this.wtTimecard_HistoryChanged);
            // 
            // Timecard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(847, 573);
            this.Controls.Add(this.btnApprove);
            this.Controls.Add(this.btnNextDay);
            this.Controls.Add(this.wtTimecard);
            this.Controls.Add(this.cbAutoCalc);
            this.Controls.Add(this.btnRecalc);
            this.Controls.Add(this.btnPreviousPayPeriod);
            this.Controls.Add(this.btnNextPayPeriod);
            this.Controls.Add(this.tbPayPeriod);
            this.Controls.Add(this.dtPayPeriod);
            this.Controls.Add(this.lblPPTotal);
            this.Controls.Add(this.tbPPTotalOT2);
            this.Controls.Add(this.tbPPTotalOT);
            this.Controls.Add(this.tbPPTotalRegular);
            this.Controls.Add(this.tbPPTotalAbsences);
            this.Controls.Add(this.textBox33);
            this.Controls.Add(this.tbPPTotalPunch);
            this.Controls.Add(this.textBox32);
            this.Controls.Add(this.textBox31);
            this.Controls.Add(this.textBox30);
            this.Controls.Add(this.textBox29);
            this.Controls.Add(this.textBox15);
            this.Controls.Add(this.textBox14);
            this.Controls.Add(this.tbGroup);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblGroup);
            this.Controls.Add(this.gbSeperator);
            this.Controls.Add(this.tbBadge);
            this.Controls.Add(this.lblBadge);
            this.Controls.Add(this.textBox24);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.toolStrip);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(488, 455);
            this.Name = "Timecard";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "**Timecard - (Employee Name) Employee ID";
            this.Load += new System.EventHandler(this.Timecard_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Timecard_FormClosing);
            this.Resize += new System.EventHandler(this.Timecard_Resize);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Stores the caller's employee rows and the index of the one to open. Nothing is read from
        /// the rows here: Timecard_Load reads emp_key from them, and PopulateNextList also reads
        /// emp_lname and emp_fname.
        /// </summary>
        public Timecard(int nSelectedEmpIndex, Janus.Windows.GridEX.GridEXRow[] oRows)
        {
            InitializeComponent();
            m_EmployeeKeys = oRows;
            m_SelectedEmpIndex = nSelectedEmpIndex;
            // Starting clean means no save prompt can appear before anything has been loaded.
            ClearDirty();
        }

        /// <summary>
        /// Sets texts and images, loads the current pay period for the selected employee, builds
        /// the Next list, sizes the form and fills the print menu. All of this runs in one try. Any
        /// exception is logged and shown, and then closes the form.
        /// </summary>
        private void Timecard_Load(object sender, System.EventArgs e)
        {
            try
            {
                // The wait cursor is set directly here. LoadEmployee and PopulateData also disable
                // the whole form while they run.
                Cursor = Cursors.WaitCursor;

                string sFormName = "Timecard";
                // The title and the captions set on the following lines override whatever this
                // call put on those controls.
                PelmeviaLanguageStringBuilder.GetLanguageStrings(Controls, sFormName);
                Text = "Timecard";

                Icon = PelviRix.WtIcons.App;

                // These images from PelviRix.WtImages replace the ones loaded from resources in
                // InitializeComponent.
                toolPrevious.Image = PelviRix.WtImages.previous;
                toolNext.Image = PelviRix.WtImages.next;
                toolAbsences.Image = PelviRix.WtImages.absences;
                toolAdjustments.Image = PelviRix.WtImages.Adjustments;
                toolHistory.Image = PelviRix.WtImages.History;
                toolOvertime.Image = PelviRix.WtImages.overtime;
                toolMakeup.Image = PelviRix.WtImages.makeup_time2;
                toolSchedule.Image = PelviRix.WtImages.schedule;
                toolPrint.Image = PelviRix.WtImages.print;
                // The \n puts the caption on two lines under the image, and & marks the access key
                // letter.
                toolPrevious.Text = "Previous\n&Employee";
                toolNext.Text = "&Next\nEmployee";
                btnNextDay.Text = "Next Da&y";

                ClearDirty();

                // Each opening starts on the current pay period (offset 0), whatever period was
                // shown before.
                m_PayPeriodOffset = 0;
                // The period must be set before LoadEmployee, because PopulateData uses its bounds
                // and week count.
                GetTCPayPeriod();
                // The emp_key cell must hold a boxed int for this cast. A bad index or cast
                // throws, and the catch then closes the form.
                LoadEmployee((int)m_EmployeeKeys[m_SelectedEmpIndex].Cells["emp_key"].Value);
                // The Next list is built once per opening and is not rebuilt when stepping between
                // employees.
                PopulateNextList();

                // The resize runs after loading, because the width cap depends on m_nWeekCount.
                Timecard_Resize(null, null);

                // Setting Checked raises CheckedChanged, which turns on grid recalculation and
                // hides the Recalculate button.
                cbAutoCalc.Checked = true;
                // ButtonFace clears any red pending mark left behind while the grid was filled.
                btnRecalc.BackColor = SystemColors.ButtonFace;

                // The Tag values 0, 1 and 2 match the m_PrintSelection branches in
                // toolPrint_Click.
                toolPrint.DropDownItems.Add("Print Selected Timecard Week (Shows time for all days of the week)");
                toolPrint.DropDownItems.Add("Print Pay Period Timecard (Prints all weeks in pay period)");
                toolPrint.DropDownItems[0].Tag = 0;
                toolPrint.DropDownItems[1].Tag = 1;
                // The summary print is offered only at security level 1.
                if (global::PelmeviaTime.Members.m_LoggedInEmployee.EmpSecuritylevel == 1)
                {
                    toolPrint.DropDownItems.Add("Print Timecard Pay Period Summary");
                    toolPrint.DropDownItems[2].Tag = 2;
                }
                // A plain click on the Print button face starts with the selected-week print until
                // a drop-down item is chosen.
                m_PrintSelection = 0;

                // Loading and the checkbox change can raise totals refreshes, which mark the form
                // dirty.
                ClearDirty();
            }
            catch (Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
                MessageBox.Show("Error opening timecard: " + ex.Message, "Error");
                // Any load failure closes the window after reporting the error.
                Close();
            }
            finally
            {
                // This runs even after the catch has called Close, so the cursor never stays on
                // wait.
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Turns m_PayPeriodOffset into a pay period. It shows that period in the header, gives its
        /// real bounds to the grid, then widens the form's own bounds to whole weeks and derives
        /// the day and week counts. Callers follow it with PopulateData so the copy matches the new
        /// bounds.
        /// </summary>
        private void GetTCPayPeriod()
        {
            // GetPayPeriod fills both dates through ref from the offset, where 0 is the current
            // period and -1 the one before.
            global::PelmeviaTime.Members.GetPayPeriod(m_PayPeriodOffset, ref m_dtPeriodStart, ref m_dtPeriodEnd);
            PelmeviaLogger.Log(WtLogLevel.Debug, m_dtPeriodStart.ToString() + " , " + m_dtPeriodEnd.ToString());
            // This runs before the bounds are widened, so the header shows the real pay period and
            // not the padded weeks.
            SetPayPeriodText();
            // display period is adjusted to start and end with the summaries
            wtTimecard.m_dtDisplayPeriodStart = m_dtPeriodStart;
            wtTimecard.m_dtDisplayPeriodEnd = m_dtPeriodEnd;
            // The start moves back to the first day of its week, and the end moves forward to the
            // last day of its week. wtTimecard keeps the unwidened dates set just above.
            m_dtDisplayPeriodStart = global::PelmeviaTime.Members.GetFirstDayOfThisWeek(m_dtPeriodStart);
            m_dtDisplayPeriodEnd = global::PelmeviaTime.Members.GetFirstDayOfThisWeek(m_dtPeriodEnd).AddDays(6);
            // From here on m_dtPeriodStart and m_dtPeriodEnd hold the whole-week bounds. Every
            // load, save, dialog and period report that uses them covers full weeks. Code that
            // needs the real pay period, such as UpdatePayPeriodtotals and the summary print,
            // calls GetPayPeriod again.
            m_dtPeriodStart = m_dtDisplayPeriodStart;
            m_dtPeriodEnd = m_dtDisplayPeriodEnd;
            if (m_dtDisplayPeriodStart.Year == m_dtDisplayPeriodEnd.Year)
            {
                // Example: a display start on day 100 and an end on day 113 of the same year give
                // 113 - 100 + 1 = 14 days.
                m_nDaysInPayperiodCount = m_dtDisplayPeriodEnd.DayOfYear - m_dtDisplayPeriodStart.DayOfYear + 1;
            }
            else
            {
                // The length of the start year, 365 or 366, is needed to count the days left in
                // it.
                int nDaysInYear = 365;
                if (DateTime.IsLeapYear(m_dtDisplayPeriodStart.Year))
                {
                    nDaysInYear++;
                }
                // This branch handles a period that crosses one year boundary. It counts the days
                // left in the start year plus the days used in the end year. Example: start 27 Dec
                // 2020 (day 362 of a leap year) and end 9 Jan 2021 (day 9) give 366 - 361 + 9 =
                // 14.
                m_nDaysInPayperiodCount = nDaysInYear - (m_dtDisplayPeriodStart.DayOfYear - 1) + m_dtDisplayPeriodEnd.DayOfYear;
            }
            PelmeviaLogger.Log(WtLogLevel.Debug, "GetTCPayPeriod (Offset, Period Start, Period End, Display Period Start, Display Period End, Days in Period) ");
            PelmeviaLogger.Log(WtLogLevel.Debug, m_dtDisplayPeriodStart.ToString() + " , "
                + wtTimecard.m_dtDisplayPeriodStart.ToString() + " , "
                + wtTimecard.m_dtDisplayPeriodEnd.ToString() + " , "
                + m_dtDisplayPeriodStart.ToString() + " ' "
                + m_dtDisplayPeriodEnd.ToString() + " ' "
                + m_nDaysInPayperiodCount.ToString());
            // This is a ceiling division, so a partial week still gets a column set. Example: 14
            // days give 2 weeks, and 15 days give 3.
            m_nWeekCount = m_nDaysInPayperiodCount / 7;
            if (m_nWeekCount * 7 < m_nDaysInPayperiodCount)
            {
                m_nWeekCount++;
            }
        }

        /// <summary>
        /// Populates the list of employee names for the next button and menu based on the selected group and filters from the main form. 
        /// </summary>
        private void PopulateNextList()
        {
            // A null list falls through to the else branch, which disables both stepping buttons.
            if (m_EmployeeKeys != null)
            {
                // With more than 250 employees the drop-down is left empty, but Previous and Next
                // still step through the whole list.
                if (m_EmployeeKeys.Length > 250)
                {
                    toolNext.DropDownItems.Clear();
                }
                else
                {
                    // Items are added in array order, so drop-down item nEmp belongs to row nEmp.
                    // The Tag line below relies on that match.
                    for (int nEmp = 0; nEmp < m_EmployeeKeys.Length; nEmp++)
                    {
                        toolNext.DropDownItems.Add(m_EmployeeKeys[nEmp].Cells["emp_lname"].Value.ToString() + ", " + m_EmployeeKeys[nEmp].Cells["emp_fname"].Value);
                        // The Tag holds emp_key, which toolNextPick_DropDownItemClicked casts back
                        // to int.
                        toolNext.DropDownItems[nEmp].Tag = (int)m_EmployeeKeys[nEmp].Cells["emp_key"].Value;
                    }
                }

                // With a single employee there is nowhere to step, so both buttons are disabled.
                if (m_EmployeeKeys.Length == 1)
                {
                    toolPrevious.Enabled = false;
                    toolNext.Enabled = false;
                }
            }
            else
            {
                // With no list there is nothing to step through, so Previous and Next are disabled
                // as for a one-row list.
                toolPrevious.Enabled = false;
                toolNext.Enabled = false;
            }
        }

        /// <summary>
        /// Deletes every row stored under wtTimecard.m_nTempID, with no date limit, from the seven
        /// tables that PopulateData copies into. It runs before each new copy and again when the
        /// form closes.
        /// </summary>
        private void ClearOldTempData()
        {
            try
            {
                WtSqlDelete oDelete = new WtSqlDelete();
                oDelete.SetTableName("timecards");
                oDelete.AddWhereCriteria("tc_emp", "=", wtTimecard.m_nTempID);
                // Errors only reach the log, so a failed delete leaves old rows that the next load
                // copies alongside the new ones.
                oDelete.ExecuteSql();

                // Each table gets a new delete object, so no where criteria carry over from the
                // previous table.
                oDelete = new WtSqlDelete();
                oDelete.SetTableName("timecard_edits");
                oDelete.AddWhereCriteria("tc_edit_emp", "=", wtTimecard.m_nTempID);
                oDelete.ExecuteSql();

                oDelete = new WtSqlDelete();
                oDelete.SetTableName("Adjustments");
                oDelete.AddWhereCriteria("emp_key", "=", wtTimecard.m_nTempID);
                oDelete.ExecuteSql();

                oDelete = new WtSqlDelete();
                oDelete.SetTableName("totalsweek");
                oDelete.AddWhereCriteria("emp_key", "=", wtTimecard.m_nTempID);
                oDelete.ExecuteSql();

                oDelete = new WtSqlDelete();
                oDelete.SetTableName("totals");
                oDelete.AddWhereCriteria("emp_key", "=", wtTimecard.m_nTempID);
                oDelete.ExecuteSql();

                oDelete = new WtSqlDelete();
                oDelete.SetTableName("makeup_timeoff");
                oDelete.AddWhereCriteria("mk_emp", "=", wtTimecard.m_nTempID);
                oDelete.ExecuteSql();

                oDelete = new WtSqlDelete();
                oDelete.SetTableName("absences");
                oDelete.AddWhereCriteria("emp_key", "=", wtTimecard.m_nTempID);
                oDelete.ExecuteSql();
            }
            catch (Exception ex)
            {
                // All seven deletes share one try, so an exception stops the remaining deletes and
                // is only logged.
                PelmeviaLogger.Log(WtLogLevel.Error, "Error deleting temp data: " + ex.Message);
            }
        }

        /// <summary>
        /// The true branch shows the wait cursor and disables the whole form, and the false branch
        /// restores both. Calls do not nest: the first false call re-enables the form, even while
        /// an outer caller such as LoadEmployee is still working.
        /// </summary>
        private void SetCursor(bool bWait, Cursor oCursor)
        {
            if (bWait)
            {
                Cursor = Cursors.WaitCursor;
                Enabled = false;
            }
            else
            {
                Cursor = Cursors.Default;
                Enabled = true;
            }
        }

        /// <summary>
        /// Copies the current employee's rows for the widened period from the live tables into the
        /// same tables under wtTimecard.m_nTempID. It then builds the punch and summary lists for
        /// the grid and sets which actions are allowed. All dialogs and recalculations edit that
        /// copy until Save writes it back under the real key.
        /// </summary>
        private void PopulateData()
        {
            SetCursor(true, Cursor);
            // Clearing first keeps rows left from a previous employee or period out of the new
            // copy. All temp rows share one key and are not limited by date.
            ClearOldTempData();
            WtSqlSelect oSql;
            WtSqlResults oResults;

            // get and load timecard edits
            oSql = new WtSqlSelect();
            // Edit history rows are copied when their tc_edit_date lies within the widened bounds,
            // the same range Save later replaces.
            oSql.AddFromTable("timecard_edits");
            oSql.AddSelectColumn("changed_by_emp_key");
            oSql.AddSelectColumn("tc_edit_change_date");
            oSql.AddSelectColumn("tc_edit_change_time");
            oSql.AddSelectColumn("tc_edit_code");
            oSql.AddSelectColumn("tc_edit_date");
            oSql.AddSelectColumn("tc_edit_emp");
            oSql.AddSelectColumn("tc_edit_name");
            oSql.AddSelectColumn("tc_edit_time");
            oSql.AddSelectColumn("tc_prev_time");
            oSql.AddWhereCriteria("tc_edit_emp", "=", m_CurrentEmp.EmpKey);
            oSql.AddWhereCriteria("tc_edit_date", ">=", m_dtPeriodStart.Date);
            oSql.AddWhereCriteria("tc_edit_date", "<=", m_dtPeriodEnd.Date);
            oResults = oSql.ExecuteSql();
            for (int n = 0; n < oResults.RowCount; n++)
            {
                WtTimecardEdits oEdits = new WtTimecardEdits();
                oEdits.AddKeyField("tc_edit_date");
                oEdits.AddKeyField("tc_edit_emp");
                oEdits.TcEditChangeDate = oResults.GetValueAsDateTime("tc_edit_change_date", n);
                oEdits.TcEditChangeTime = oResults.GetValueAsDateTime("tc_edit_change_time", n);
                oEdits.TcEditCode = oResults.GetValueAsString("tc_edit_code", n);
                oEdits.TcEditDate = oResults.GetValueAsDateTime("tc_edit_date", n);
                // Only the employee column changes in the copy; every other selected value is
                // written as it was read. The other table copies below follow the same rule.
                oEdits.TcEditEmp = wtTimecard.m_nTempID;
                oEdits.TcEditName = oResults.GetValueAsString("tc_edit_name", n);
                oEdits.TcEditTime = oResults.GetValueAsDateTime("tc_edit_time", n);
                oEdits.TcPrevTime = oResults.GetValueAsDateTime("tc_prev_time", n);
                oEdits.ChangedByEmpKey = oResults.GetValueAsInt("changed_by_emp_key", n);
                oEdits.Insert();
            }

            // get and load makeup
            oSql = new WtSqlSelect();
            oSql.AddFromTable("makeup_timeoff");
            oSql.AddSelectColumn("mk_date");
            oSql.AddSelectColumn("mk_makeup_flag");
            oSql.AddSelectColumn("mk_makeup_hrs");
            oSql.AddSelectColumn("mk_tcdate");
            oSql.AddWhereCriteria("mk_emp", "=", m_CurrentEmp.EmpKey);
            oSql.AddWhereCriteria("mk_date", ">=", m_dtPeriodStart.Date);
            oSql.AddWhereCriteria("mk_date", "<=", m_dtPeriodEnd.Date);
            oResults = oSql.ExecuteSql();
            for (int n = 0; n < oResults.RowCount; n++)
            {
                WtMakeupTimeoff oMake = new WtMakeupTimeoff();
                oMake.AddKeyField("mk_emp");
                oMake.AddKeyField("mk_date");
                oMake.MkEmp = wtTimecard.m_nTempID;
                oMake.MkMakeupFlag = oResults.GetValueAsString("mk_makeup_flag", n);
                oMake.MkMakeupHrs = oResults.GetValueAsDateTime("mk_makeup_hrs", n);
                oMake.MkTcdate = oResults.GetValueAsString("mk_tcdate", n);
                oMake.MkDate = oResults.GetValueAsDateTime("mk_date", n);
                oMake.Insert();
            }

            // get and load adjustments
            oSql = new WtSqlSelect();
            oSql.AddFromTable("Adjustments");
            oSql.AddSelectColumn("adj_date");
            oSql.AddSelectColumn("adjustment_type");
            oSql.AddSelectColumn("adjust_time");
            oSql.AddSelectColumn("emp_key");
            oSql.AddWhereCriteria("emp_key", "=", m_CurrentEmp.EmpKey);
            oSql.AddWhereCriteria("adj_date", ">=", m_dtPeriodStart.Date);
            oSql.AddWhereCriteria("adj_date", "<=", m_dtPeriodEnd.Date);
            oResults = oSql.ExecuteSql();
            for (int n = 0; n < oResults.RowCount; n++)
            {
                WtAdjustments oAdj = new WtAdjustments();
                oAdj.AddKeyField("emp_key");
                oAdj.AddKeyField("adj_date");
                oAdj.AdjDate = oResults.GetValueAsDateTime("adj_date", n);
                oAdj.AdjustmentType = oResults.GetValueAsInt("adjustment_type", n);
                oAdj.AdjustTime = oResults.GetValueAsDateTime("adjust_time", n);
                oAdj.EmpKey = wtTimecard.m_nTempID;
                oAdj.Insert();
            }

            // get and load weekly totals
            oSql = new WtSqlSelect();
            // Weekly totals match on first_day, so a week row is copied when its first day lies
            // inside the widened bounds.
            oSql.AddFromTable("totalsweek");
            oSql.AddSelectColumn("absence_paid");
            oSql.AddSelectColumn("absence_paid_included");
            oSql.AddSelectColumn("absence_unpaid");
            oSql.AddSelectColumn("auto_deduct");
            oSql.AddSelectColumn("ca_plus");
            oSql.AddSelectColumn("days_time");
            oSql.AddSelectColumn("days_worked");
            oSql.AddSelectColumn("emp_key");
            oSql.AddSelectColumn("first_day");
            oSql.AddSelectColumn("last_updated");
            oSql.AddSelectColumn("ot");
            oSql.AddSelectColumn("ot2");
            oSql.AddSelectColumn("ot_calc_method");
            oSql.AddSelectColumn("raw");
            oSql.AddSelectColumn("record_status");
            oSql.AddSelectColumn("regular");
            oSql.AddSelectColumn("pay_regular");
            oSql.AddSelectColumn("pay_overtime");
            oSql.AddSelectColumn("pay_overtime2");
            oSql.AddWhereCriteria("emp_key", "=", m_CurrentEmp.EmpKey);
            oSql.AddWhereCriteria("first_day", ">=", m_dtPeriodStart.Date);
            oSql.AddWhereCriteria("first_day", "<=", m_dtPeriodEnd.Date);
            oResults = oSql.ExecuteSql();
            for (int n = 0; n < oResults.RowCount; n++)
            {
                WtTotalsWeek oTotals = new WtTotalsWeek();
                oTotals.AddKeyField("emp_key");
                oTotals.AddKeyField("first_day");
                oTotals.AbsencePaid = oResults.GetValueAsInt("absence_paid", n);
                oTotals.AbsencePaidIncluded = oResults.GetValueAsInt("absence_paid_included", n);
                oTotals.AbsenceUnpaid = oResults.GetValueAsInt("absence_unpaid", n);
                oTotals.AutoDeduct = oResults.GetValueAsInt("auto_deduct", n);
                oTotals.CaPlus = oResults.GetValueAsInt("ca_plus", n);
                oTotals.DaysTime = oResults.GetValueAsInt("days_time", n);
                oTotals.DaysWorked = oResults.GetValueAsInt("days_worked", n);
                oTotals.EmpKey = wtTimecard.m_nTempID;
                oTotals.FirstDay = oResults.GetValueAsDateTime("first_day", n);
                oTotals.Ot = oResults.GetValueAsInt("ot", n);
                oTotals.Ot2 = oResults.GetValueAsInt("ot2", n);
                oTotals.OtCalcMethod = oResults.GetValueAsInt("ot_calc_method", n);
                oTotals.Raw = oResults.GetValueAsInt("raw", n);
                oTotals.RecordStatus = oResults.GetValueAsInt("record_status", n);
                oTotals.Regular = oResults.GetValueAsInt("regular", n);
                oTotals.LastUpdated = oResults.GetValueAsDateTime("last_updated", n);
                oTotals.PayRegular = oResults.GetValueAsDecimal("pay_regular", n);
                oTotals.PayOvertime = oResults.GetValueAsDecimal("pay_overtime", n);
                oTotals.PayOvertime2 = oResults.GetValueAsDecimal("pay_overtime2", n);
                oTotals.Insert();
            }

            // get and load pay period totals
            oSql = new WtSqlSelect();
            // Pay period totals are also matched on first_day. UpdatePayPeriodtotals later reads
            // the copied row by the real period's first day, which lies inside the widened bounds.
            oSql.AddFromTable("totals");
            oSql.AddSelectColumn("absence_paid");
            oSql.AddSelectColumn("absence_paid_included");
            oSql.AddSelectColumn("absence_unpaid");
            oSql.AddSelectColumn("auto_deduct");
            oSql.AddSelectColumn("ca_plus");
            oSql.AddSelectColumn("days_in_pay_period");
            oSql.AddSelectColumn("days_time");
            oSql.AddSelectColumn("days_worked");
            oSql.AddSelectColumn("emp_key");
            oSql.AddSelectColumn("first_day");
            oSql.AddSelectColumn("last_updated");
            oSql.AddSelectColumn("ot");
            oSql.AddSelectColumn("ot2");
            oSql.AddSelectColumn("ot_calc_method");
            oSql.AddSelectColumn("raw");
            oSql.AddSelectColumn("record_status");
            oSql.AddSelectColumn("regular");
            oSql.AddSelectColumn("total_type");
            oSql.AddSelectColumn("pay_regular");
            oSql.AddSelectColumn("pay_overtime");
            oSql.AddSelectColumn("pay_overtime2");
            oSql.AddSelectColumn("pay_rate");
            oSql.AddSelectColumn("pay_type");
            oSql.AddWhereCriteria("emp_key", "=", m_CurrentEmp.EmpKey);
            oSql.AddWhereCriteria("first_day", ">=", m_dtPeriodStart.Date);
            oSql.AddWhereCriteria("first_day", "<=", m_dtPeriodEnd.Date);
            oResults = oSql.ExecuteSql();
            for (int n = 0; n < oResults.RowCount; n++)
            {
                WtTotals oTotals = new WtTotals();
                oTotals.AddKeyField("emp_key");
                oTotals.AddKeyField("first_day");
                oTotals.AbsencePaid = oResults.GetValueAsInt("absence_paid", n);
                oTotals.AbsencePaidIncluded = oResults.GetValueAsInt("absence_paid_included", n);
                oTotals.AbsenceUnpaid = oResults.GetValueAsInt("absence_unpaid", n);
                oTotals.AutoDeduct = oResults.GetValueAsInt("auto_deduct", n);
                oTotals.CaPlus = oResults.GetValueAsInt("ca_plus", n);
                oTotals.DaysInPayPeriod = oResults.GetValueAsInt("days_in_pay_period", n);
                oTotals.DaysTime = oResults.GetValueAsInt("days_time", n);
                oTotals.DaysWorked = oResults.GetValueAsInt("days_worked", n);
                oTotals.EmpKey = wtTimecard.m_nTempID;
                oTotals.FirstDay = oResults.GetValueAsDateTime("first_day", n);
                oTotals.Ot = oResults.GetValueAsInt("ot", n);
                oTotals.Ot2 = oResults.GetValueAsInt("ot2", n);
                oTotals.OtCalcMethod = oResults.GetValueAsInt("ot_calc_method", n);
                oTotals.Raw = oResults.GetValueAsInt("raw", n);
                oTotals.RecordStatus = oResults.GetValueAsInt("record_status", n);
                oTotals.Regular = oResults.GetValueAsInt("regular", n);
                oTotals.TotalType = oResults.GetValueAsInt("total_type", n);
                oTotals.LastUpdated = oResults.GetValueAsDateTime("last_updated", n);
                oTotals.PayRegular = oResults.GetValueAsDecimal("pay_regular", n);
                oTotals.PayOvertime = oResults.GetValueAsDecimal("pay_overtime", n);
                oTotals.PayOvertime2 = oResults.GetValueAsDecimal("pay_overtime2", n);
                oTotals.PayRate = oResults.GetValueAsDecimal("pay_rate", n);
                oTotals.PayType = oResults.GetValueAsInt("pay_type", n);
                oTotals.Insert();
            }

            // get and load absences
            oSql = new WtSqlSelect();
            oSql.AddFromTable("absences");
            oSql.AddSelectColumn("absence_added_by");
            oSql.AddSelectColumn("absence_added_on");
            oSql.AddSelectColumn("absence_code");
            oSql.AddSelectColumn("absence_date");
            oSql.AddSelectColumn("absence_time");
            oSql.AddWhereCriteria("emp_key", "=", m_CurrentEmp.EmpKey);
            oSql.AddWhereCriteria("absence_date", ">=", m_dtPeriodStart.Date);
            oSql.AddWhereCriteria("absence_date", "<=", m_dtPeriodEnd.Date);
            // Only active absences (record_status 1) are copied, and each copy is inserted as
            // active.
            oSql.AddWhereCriteria("record_status", "=", 1);
            oResults = oSql.ExecuteSql();
            for (int n = 0; n < oResults.RowCount; n++)
            {
                WtAbsences oAbs = new WtAbsences();
                oAbs.AbsenceAddedBy = oResults.GetValueAsInt("absence_added_by", n);
                oAbs.AbsenceAddedOn = oResults.GetValueAsDateTime("absence_added_on", n);
                oAbs.AbsenceCode = oResults.GetValueAsInt("absence_code", n);
                oAbs.AbsenceDate = oResults.GetValueAsDateTime("absence_date", n);
                oAbs.AbsenceTime = oResults.GetValueAsInt("absence_time", n);
                oAbs.RecordStatus = 1;
                oAbs.EmpKey = wtTimecard.m_nTempID;
                oAbs.Insert();
            }

            // get and load timecards
            oSql = new WtSqlSelect();
            oSql.AddFromTable("timecards");
            oSql.AddSelectColumn("tc_hours");
            oSql.AddSelectColumn("tc_reg_hrs");
            oSql.AddSelectColumn("tc_ovt_hrs");
            oSql.AddSelectColumn("tc_ovt2_hrs");
            oSql.AddSelectColumn("tc_ovt3_hrs");
            oSql.AddSelectColumn("tc_oth_hrs");
            oSql.AddSelectColumn("tc_other_code");
            oSql.AddSelectColumn("tc_other");
            oSql.AddSelectColumn("tc_date");
            oSql.AddWhereCriteria("tc_emp", "=", m_CurrentEmp.EmpKey);
            // Timecard days keep tc_date as a string, read with GetValueAsString, so the bounds go
            // through DateTimeToTcDate before the comparison.
            oSql.AddWhereCriteria("tc_date", ">=", global::PelmeviaTime.Members.DateTimeToTcDate(m_dtPeriodStart), true);
            oSql.AddWhereCriteria("tc_date", "<=", global::PelmeviaTime.Members.DateTimeToTcDate(m_dtPeriodEnd), true);
            oSql.SetOrderBy("tc_date");
            // oResults must stay this timecards result until the summary loop below has read it;
            // the punch queries use their own result object. The rows are ordered by tc_date, and
            // the summary loop takes seven consecutive rows per week.
            oResults = oSql.ExecuteSql();
            for (int n = 0; n < oResults.RowCount; n++)
            {
                WtTimecards oTc = new WtTimecards();
                oTc.AddKeyField("tc_emp");
                oTc.AddKeyField("tc_date");
                // The object first targets the live row by the real key, so Retrieve reads that
                // row, and only then is it moved to the temp id.
                oTc.TcEmp = m_CurrentEmp.EmpKey;
                oTc.TcDate = oResults.GetValueAsString("tc_date", n);
                // Retrieve loads the whole live row and its clone inserts every column, so every
                // column is copied under the temp id, not only the selected ones.
                oTc.Retrieve();
                oTc.TcEmp = wtTimecard.m_nTempID;
                oTc.Clone().Insert();
            }

            // Get and load punches
            oSql = new WtSqlSelect();
            // Punches are not copied to a table. They are read from the live attendance_punches
            // into memory, and the grid edits those lists directly.
            oSql.AddFromTable("attendance_punches");
            oSql.AddSelectColumn("tc_date");
            oSql.AddSelectColumn("tc_time");
            oSql.AddSelectColumn("tc_type");
            oSql.AddSelectColumn("tc_PunchId");
            // Ordering by date, then time, makes Row follow the punch order within a day.
            oSql.SetOrderBy("tc_date, tc_time");
            // dt advances one day per inner pass from the widened start, so grid column n holds
            // the date m_dtPeriodStart plus n days.
            DateTime dt = m_dtPeriodStart;

            // alPunches is a list of weeks, each a list of seven day lists, each holding PunchData
            // in time order. wtTimecard.PopulateData receives it, and Save reads the same shape
            // back from wtTimecard.m_alPunches.
            ArrayList alPunches = new ArrayList();
            // The punch loop and the summary loop below both run m_nWeekCount weeks of seven days,
            // so the two lists line up week by week.
            for (int nWeek = 0; nWeek < m_nWeekCount; nWeek++)
            {
                ArrayList alDays = new ArrayList();
                for (int nDay = 0; nDay < 7; nDay++)
                {
                    // Only the where clause is rebuilt for each day; the table, columns and order
                    // stay from above.
                    oSql.ClearWhereCriteria();
                    oSql.AddWhereCriteria("tc_date", "=", dt.Date);
                    oSql.AddWhereCriteria("tc_emp", "=", m_CurrentEmp.EmpKey);
                    // One query runs per day, so a two-week period runs 14 queries. A day without
                    // punches still gets an empty list, so every week holds exactly seven day
                    // lists.
                    WtSqlResults oPunchResults = oSql.ExecuteSql();
                    ArrayList alEntries = new ArrayList();
                    for (int nEntry = 0; nEntry < oPunchResults.RowCount; nEntry++)
                    {
                        global::PelmeviaTime.Members.PunchData oPunch = new global::PelmeviaTime.Members.PunchData();
                        // Freshly loaded punches start unchanged.
                        oPunch.bDirty = false;
                        // Col is the day index across the whole period; for example, day 3 of week
                        // 1 is column 10.
                        oPunch.Col = nDay + (nWeek * 7);
                        oPunch.Row = nEntry;
                        oPunch.nWeek = nWeek;
                        // dtDate holds the punch time from tc_time, and dtPunchDate holds its
                        // stored date. Save writes them back as tc_time and tc_date.
                        oPunch.dtDate = oPunchResults.GetValueAsDateTime("tc_time", nEntry);
                        oPunch.dtPunchDate = oPunchResults.GetValueAsDateTime("tc_date", nEntry);
                        oPunch.nPunchID = oPunchResults.GetValueAsInt("tc_PunchId", nEntry);
                        oPunch.nPunchType = oPunchResults.GetValueAsInt("tc_type", nEntry);
                        alEntries.Add(oPunch);
                    }
                    alDays.Add(alEntries);
                    dt = dt.AddDays(1);
                }
                alPunches.Add(alDays);
            }

            // alSummaries has the same week and day shape as alPunches, but each day holds seven
            // summary numbers instead of punches.
            ArrayList alSummaries = new ArrayList();
            int nCounter = 0; // makes sure that we don't get off line if there isn't a timecard for every day 
            DateTime dtWeekEnd = m_dtPeriodStart.AddDays(6);
            for (int nWeek = 0; nWeek < m_nWeekCount; nWeek++)
            {
                int nWeekTotal = 0;
                int nWeekReg = 0;
                int nWeekOvt = 0;
                int nWeekOth = 0;
                int nWeekOvt2 = 0;
                ArrayList alWeek = new ArrayList();
                // Example: week 1 of a period starting on day 0 ends on day 7 * 2 - 1 = 13.
                dtWeekEnd = m_dtPeriodStart.AddDays(7 * (nWeek + 1) - 1);
                // nCounter counts the weeks found to have no timecard rows. Each such week shifts
                // the row index of later weeks back by seven. Example: in a two-week period with
                // rows only for week 1, week 0 sees a first row dated after its end and becomes
                // empty (nCounter = 1). Week 1 then reads rows 0 to 6.
                int nCheck = (nWeek - nCounter) * 7;
                string sTCDate = "";
                // The default is the day after the week's end, so a week past the last row is
                // treated as empty.
                DateTime dtWTest = dtWeekEnd.AddDays(1);
                if (oResults.RowCount > nCheck)
                {
                    sTCDate = oResults.GetValueAsString("tc_date", (nWeek - nCounter) * 7);
                    // The first row of the slice this week would use is read to learn which week
                    // it belongs to.
                    dtWTest = global::PelmeviaTime.Members.TcDateToDateTime(sTCDate);
                }
            
                if (dtWTest > dtWeekEnd)
                {
                    nCounter++;
                    for (int nDay = 0; nDay < 7; nDay++)
                    {
                        ArrayList alDay = new ArrayList();
                        // Both values start at 1900-01-01 midnight, minute 0, and the switch
                        // replaces them for every nDay from 0 to 6.
                        DateTime dtInSpecial = new DateTime(1900, 1, 1, 0, 0, 0);
                        DateTime dtOutSpecial = new DateTime(1900, 1, 1, 0, 0, 0);
                        // nDay 0 to 6 reads the group fields with suffixes 1 to 7.
                        switch (nDay)
                        {
                            case 0:
                                // The in value uses GrpMlIn with GrpReg as its fallback, and the
                                // out value uses GrpOv2 with GrpOvt as its fallback, for the same
                                // day number.
                                dtInSpecial = CheckForSpecialOvertime(m_CurrentGroup.GrpMlIn1, m_CurrentGroup.GrpReg1);
                                dtOutSpecial = CheckForSpecialOvertime(m_CurrentGroup.GrpOv21, m_CurrentGroup.GrpOvt1);
                                break;
                            case 1:
                                dtInSpecial = CheckForSpecialOvertime(m_CurrentGroup.GrpMlIn2, m_CurrentGroup.GrpReg2);
                                dtOutSpecial = CheckForSpecialOvertime(m_CurrentGroup.GrpOv22, m_CurrentGroup.GrpOvt2);
                                break;
                            case 2:
                                dtInSpecial = CheckForSpecialOvertime(m_CurrentGroup.GrpMlIn3, m_CurrentGroup.GrpReg3);
                                dtOutSpecial = CheckForSpecialOvertime(m_CurrentGroup.GrpOv23, m_CurrentGroup.GrpOvt3);
                                break;
                            case 3:
                                dtInSpecial = CheckForSpecialOvertime(m_CurrentGroup.GrpMlIn4, m_CurrentGroup.GrpReg4);
                                dtOutSpecial = CheckForSpecialOvertime(m_CurrentGroup.GrpOv24, m_CurrentGroup.GrpOvt4);
                                break;
                            case 4:
                                dtInSpecial = CheckForSpecialOvertime(m_CurrentGroup.GrpMlIn5, m_CurrentGroup.GrpReg5);
                                dtOutSpecial = CheckForSpecialOvertime(m_CurrentGroup.GrpOv25, m_CurrentGroup.GrpOvt5);
                                break;
                            case 5:
                                dtInSpecial = CheckForSpecialOvertime(m_CurrentGroup.GrpMlIn6, m_CurrentGroup.GrpReg6);
                                dtOutSpecial = CheckForSpecialOvertime(m_CurrentGroup.GrpOv26, m_CurrentGroup.GrpOvt6);
                                break;
                            case 6:
                                dtInSpecial = CheckForSpecialOvertime(m_CurrentGroup.GrpMlIn7, m_CurrentGroup.GrpReg7);
                                dtOutSpecial = CheckForSpecialOvertime(m_CurrentGroup.GrpOv27, m_CurrentGroup.GrpOvt7);
                                break;
                        }
                        // Each day list holds seven slots in this order: total, other, regular,
                        // in-special minute, overtime, out-special minute, OT2. An empty day
                        // carries only the two minute values from the group rules.
                        alDay.Add(0);
                        alDay.Add(0);
                        alDay.Add(0);
                        alDay.Add(dtInSpecial.Minute);
                        alDay.Add(0);
                        alDay.Add(dtOutSpecial.Minute);
                        alDay.Add(0);
                        alWeek.Add(alDay);
                    }
                    alSummaries.Add(alWeek);
                }
                else
                {
                    int nHours = 0, nMinutes = 0;
                    for (int nDay = 0; nDay < 7; nDay++)
                    {
                        ArrayList alDay = new ArrayList();
                        // A day beyond the last row keeps all five values at zero, so a week whose
                        // rows run out still yields seven day lists.
                        int nTotal = 0, nReg = 0, nOvt = 0, nOth = 0, nOvt2 = 0;
                        // This assumes each week that has rows has one row for each of its seven
                        // days. A week with a missing day shifts later days onto the wrong row.
                        int nDayIndex = nDay + (nWeek - nCounter) * 7;
                        if (oResults.RowCount > nDayIndex)
                        {
                            int nTcOvt3 = oResults.GetValueAsInt("tc_ovt3_hrs", nDayIndex);
                            nTotal = oResults.GetValueAsInt("tc_hours", nDayIndex);
                            nReg = oResults.GetValueAsInt("tc_reg_hrs", nDayIndex);
                            nOvt = oResults.GetValueAsInt("tc_ovt_hrs", nDayIndex);
                            nOth = oResults.GetValueAsInt("tc_oth_hrs", nDayIndex);
                            nOvt2 = oResults.GetValueAsInt("tc_ovt2_hrs", nDayIndex);
                        }
                        nWeekTotal += nTotal;
                        nWeekReg += nReg;
                        nWeekOvt += nOvt;
                        nWeekOth += nOth;
                        nWeekOvt2 += nOvt2;
                        global::PelmeviaTime.Members.ConvertToHoursMinutes(nTotal, ref nHours, ref nMinutes);
                        global::PelmeviaTime.Members.ConvertToHoursMinutes(nReg, ref nHours, ref nMinutes);
                        global::PelmeviaTime.Members.ConvertToHoursMinutes(nOvt, ref nHours, ref nMinutes);
                        global::PelmeviaTime.Members.ConvertToHoursMinutes(nOvt2, ref nHours, ref nMinutes);
                        global::PelmeviaTime.Members.ConvertToHoursMinutes(nOth, ref nHours, ref nMinutes);
                        DateTime dtInSpecial = new DateTime(1900, 1, 1, 0, 0, 0);
                        DateTime dtOutSpecial = new DateTime(1900, 1, 1, 0, 0, 0);
                        switch (nDay)
                        {
                            case 0:
                                dtInSpecial = CheckForSpecialOvertime(m_CurrentGroup.GrpMlIn1, m_CurrentGroup.GrpReg1);
                                dtOutSpecial = CheckForSpecialOvertime(m_CurrentGroup.GrpOv21, m_CurrentGroup.GrpOvt1);
                                break;
                            case 1:
                                dtInSpecial = CheckForSpecialOvertime(m_CurrentGroup.GrpMlIn2, m_CurrentGroup.GrpReg2);
                                dtOutSpecial = CheckForSpecialOvertime(m_CurrentGroup.GrpOv22, m_CurrentGroup.GrpOvt2);
                                break;
                            case 2:
                                dtInSpecial = CheckForSpecialOvertime(m_CurrentGroup.GrpMlIn3, m_CurrentGroup.GrpReg3);
                                dtOutSpecial = CheckForSpecialOvertime(m_CurrentGroup.GrpOv23, m_CurrentGroup.GrpOvt3);
                                break;
                            case 3:
                                dtInSpecial = CheckForSpecialOvertime(m_CurrentGroup.GrpMlIn4, m_CurrentGroup.GrpReg4);
                                dtOutSpecial = CheckForSpecialOvertime(m_CurrentGroup.GrpOv24, m_CurrentGroup.GrpOvt4);
                                break;
                            case 4:
                                dtInSpecial = CheckForSpecialOvertime(m_CurrentGroup.GrpMlIn5, m_CurrentGroup.GrpReg5);
                                dtOutSpecial = CheckForSpecialOvertime(m_CurrentGroup.GrpOv25, m_CurrentGroup.GrpOvt5);
                                break;
                            case 5:
                                dtInSpecial = CheckForSpecialOvertime(m_CurrentGroup.GrpMlIn6, m_CurrentGroup.GrpReg6);
                                dtOutSpecial = CheckForSpecialOvertime(m_CurrentGroup.GrpOv26, m_CurrentGroup.GrpOvt6);
                                break;
                            case 6:
                                dtInSpecial = CheckForSpecialOvertime(m_CurrentGroup.GrpMlIn7, m_CurrentGroup.GrpReg7);
                                dtOutSpecial = CheckForSpecialOvertime(m_CurrentGroup.GrpOv27, m_CurrentGroup.GrpOvt7);
                                break;
                        }
                        // This uses the same slot order as an empty day.
                        alDay.Add(nTotal);
                        alDay.Add(nOth);
                        alDay.Add(nReg);
                        alDay.Add(dtInSpecial.Minute);
                        alDay.Add(nOvt);
                        alDay.Add(dtOutSpecial.Minute);
                        alDay.Add(nOvt2);
                        alWeek.Add(alDay);
                    }
                    alSummaries.Add(alWeek);
                }
            }
            // The grid receives both lists and the widened start. Its own real period bounds were
            // already set in GetTCPayPeriod.
            wtTimecard.PopulateData(alPunches, alSummaries, m_dtPeriodStart);
            // Approve is enabled only when the remote service says this viewer still has to
            // approve or reject this employee for this offset.
            btnApprove.Enabled = global::PelmeviaTime.Members.m_RemoteObject.DoesEmpNeedToApproveOrReject(m_CurrentEmp.EmpKey, global::PelmeviaTime.Members.m_LoggedInEmployee.EmpKey, m_PayPeriodOffset);
            // An employee viewing their own timecard, unless their security level is 1, gets a
            // view where all editing and saving is turned off.
            if (m_CurrentEmp.EmpKey == global::PelmeviaTime.Members.m_LoggedInEmployee.EmpKey
                && global::PelmeviaTime.Members.m_LoggedInEmployee.EmpSecuritylevel != 1)
            {
                cbAutoCalc.Enabled = false;
                toolAbsences.Enabled = false;
                toolOvertime.Enabled = false;
                toolSchedule.Enabled = false;
                toolMakeup.Enabled = false;
                btnNextDay.Enabled = false;
                btnSave.Enabled = false;
            }
            else
            {
                // Any other viewer, and a viewer at security level 1, gets editing back. The flags
                // are set both ways because a previous employee may have turned them off.
                cbAutoCalc.Enabled = true;
                toolAbsences.Enabled = true;
                toolOvertime.Enabled = true;
                toolSchedule.Enabled = true;
                toolMakeup.Enabled = true;
                btnNextDay.Enabled = true;
                btnSave.Enabled = true;
            }
            SetCursor(false, Cursor);
        }

        /// <summary>
        /// Returns a time on 1900-01-01 carrying minute 1 or 2 when the special time's minute is 1
        /// or 2. For any other minute it returns dtRegularTime unchanged. Callers read only the
        /// Minute of the result.
        /// </summary>
        private DateTime CheckForSpecialOvertime(DateTime dtSpecialTime, DateTime dtRegularTime)
        {
            DateTime dtResult = global::PelmeviaTime.Members.MinSqlDateTime;
            if (dtSpecialTime.Minute == 1)
            {
                // Example: a special time of 10:01 gives 1900-01-01 00:01, whose Minute is 1.
                dtResult = new DateTime(1900, 1, 1, 0, 1, 0);
            }
            else if (dtSpecialTime.Minute == 2)
            {
                dtResult = new DateTime(1900, 1, 1, 0, 2, 0);
            }
            else
            {
                // Example: a special time of 10:30 returns dtRegularTime, so the caller reads the
                // regular time's minute instead.
                dtResult = dtRegularTime;
            }
            return dtResult;
        }

        /// <summary>
        /// Fills the five pay period boxes from the working copy's totals row for the real pay
        /// period. It handles the grid's UpdateTotals event and also runs after the dialogs,
        /// Recalculate and a forced recalculation.
        /// </summary>
        public void UpdatePayPeriodtotals(object sender)
        {
            DateTime dtPeriodStart = DateTime.Now;
            DateTime dtPeriodEnd = DateTime.Now;
            // m_dtPeriodStart is the widened week start, so the real pay period is fetched again.
            // The pay period totals row is keyed on its first day.
            global::PelmeviaTime.Members.GetPayPeriod(m_PayPeriodOffset, ref dtPeriodStart, ref dtPeriodEnd);

            WtTotals oTotals = new WtTotals();
            oTotals.AddKeyField("emp_key");
            oTotals.AddKeyField("first_day");
            // The row is looked up under the temp id, so the boxes show the working copy's totals,
            // including recalculations that are not yet saved.
            oTotals.EmpKey = wtTimecard.m_nTempID;
            oTotals.FirstDay = dtPeriodStart.Date;
            if (oTotals.Retrieve())
            {
                // Totals are stored as minutes, and GetTimeFromMinutes turns each sum into display
                // text.
                tbPPTotalPunch.Text = global::PelmeviaTime.Members.GetTimeFromMinutes(oTotals.Raw);
                // The absences box shows the sum of all three absence columns, and the overtime
                // box shows Ot plus CaPlus.
                int nAbsence = oTotals.AbsencePaid + oTotals.AbsencePaidIncluded + oTotals.AbsenceUnpaid;
                tbPPTotalAbsences.Text = global::PelmeviaTime.Members.GetTimeFromMinutes(nAbsence);
                tbPPTotalRegular.Text = global::PelmeviaTime.Members.GetTimeFromMinutes(oTotals.Regular);
                tbPPTotalOT.Text = global::PelmeviaTime.Members.GetTimeFromMinutes(oTotals.Ot + oTotals.CaPlus);
                tbPPTotalOT2.Text = global::PelmeviaTime.Members.GetTimeFromMinutes(oTotals.Ot2);
            }
            else
            {
                // A missing totals row is logged and shown as zero in every box, not raised as an
                // error.
                PelmeviaLogger.Log(WtLogLevel.Warning, "Failed to find pay period total for: " + m_CurrentEmp.EmpKey + " - " + dtPeriodStart.ToShortDateString());
                tbPPTotalPunch.Text = global::PelmeviaTime.Members.GetTimeFromMinutes(0);
                tbPPTotalAbsences.Text = global::PelmeviaTime.Members.GetTimeFromMinutes(0);
                tbPPTotalRegular.Text = global::PelmeviaTime.Members.GetTimeFromMinutes(0);
                tbPPTotalOT.Text = global::PelmeviaTime.Members.GetTimeFromMinutes(0);
                tbPPTotalOT2.Text = global::PelmeviaTime.Members.GetTimeFromMinutes(0);
            }
            // The totals are current after this refresh, so ButtonFace replaces any red pending
            // mark.
            btnRecalc.BackColor = SystemColors.ButtonFace;
            // Any totals refresh marks the form dirty. This includes refreshes raised while the
            // grid is filled, so loaders call ClearDirty after PopulateData.
            MakeDirty();
        }
        #endregion
        #region Employee Load/Save
        /// <summary>
        /// Loads the employee with this key, its group and the working copy for the current bounds,
        /// once the save prompt allows it. GetTCPayPeriod must already have set the bounds. Layout
        /// is suspended and the form disabled around the work.
        /// </summary>
        private void LoadEmployee(int nEmpKey)
        {
            SetCursor(true, Cursor);
            SuspendLayout();
            // If the user cancels the save prompt, the current employee stays loaded and nothing
            // changes.
            if (CheckDirty())
            {
                m_CurrentEmp = new WtEmployee();
                m_CurrentEmp.AddKeyField("emp_key");
                m_CurrentEmp.EmpKey = nEmpKey;
                // If the employee row is not found, the badge box keeps its old text and loading
                // goes on with the key alone.
                if (m_CurrentEmp.Retrieve())
                {
                    tbBadge.Text = m_CurrentEmp.BadgeNo;
                }
                Text = "Timecard for: " + global::PelmeviaTime.Members.GetEmployeeName(m_CurrentEmp.EmpKey);
                // The group must be loaded before PopulateData, which reads m_CurrentGroup for the
                // daily summaries.
                LoadGroup();
                // The grid needs the real key and the group before the copy is built and handed to
                // it.
                wtTimecard.m_nEmpKey = nEmpKey;
                wtTimecard.m_CurrentGroup = m_CurrentGroup;
                PopulateData();
                // This clears the dirty flag set by the totals refreshes that filling the grid
                // raises.
                ClearDirty();
            }
            ResumeLayout();
            SetCursor(false, Cursor);
        }

        /// <summary>
        /// Reads GroupId from m_CurrentEmp, so the employee must be retrieved first. The group name
        /// box changes only when a new group is retrieved.
        /// </summary>
        private void LoadGroup()
        {
            decimal nKey = m_CurrentEmp.GroupId;
            // Example: with no group held, the current key is 0, so any employee with a non-zero
            // group id triggers a retrieve.
            decimal nCurKey = 0;

            if (m_CurrentGroup != null)
            {
                nCurKey = m_CurrentGroup.GrpId;
            }
            // The group is reloaded only when the employee's group id differs from the one held.
            // If Retrieve fails, the previous group, or null, stays in place.
            if (m_CurrentEmp.GroupId != nCurKey)
            {
                WtGroups oGroup = new WtGroups();
                oGroup.AddKeyField("grp_id");
                oGroup.GrpId = nKey;
                if (oGroup.Retrieve())
                {
                    // A clone is kept, so m_CurrentGroup does not share the retrieved object.
                    m_CurrentGroup = (WtGroups)oGroup.Clone();
                    tbGroup.Text = m_CurrentGroup.GrpName;
                }
            }
        }
        #endregion

        #region Help
        /// <summary>
        /// Returning true tells WinForms that F1 was handled. Every other key takes the base form's
        /// result, which includes dialog keys such as Tab and Enter.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            bool bRet = false;

            if (keyData == Keys.F1)
            {
                // F1 is handled here so it opens help from any control on the form.
                bRet = true;
                btnHelp_Click(null, null);
            }
            if (!bRet)
            {
                bRet = base.ProcessDialogKey(keyData);
            }
            return bRet;
        }
        #endregion

        #region Data Flags
        /// <summary>
        /// Returns whether the caller may go on. Switching employee or period, printing and closing
        /// call it first and stop on false. With the flag clear it returns true without asking.
        /// </summary>
        private bool CheckDirty()
        {
            bool bOk = true;
            if (m_bDirty)
            {
                System.Windows.Forms.DialogResult dr = MessageBox.Show("Some times on this timecard have changed. Do you want to save those changes before continuing? If you choose no, the timecard will be reloaded from the last saved data. If you choose cancel the action will be canceled.", "Save?", System.Windows.Forms.MessageBoxButtons.YesNoCancel);
                if (dr == DialogResult.Yes)
                {
                    // Yes saves and lets the caller go on when the save went through. The caller
                    // then reloads, so the working copy is rebuilt from what was saved.
                    bOk = Save();
                }
                else if (dr == DialogResult.No)
                {
                    // No lets the caller go on without saving. The reload that follows replaces
                    // the unsaved working copy.
                    bOk = true;
                }
                else
                {
                    // Cancel, which is also what closing the message box returns, keeps the caller
                    // from acting.
                    bOk = false;
                }
            }
            return bOk;
        }

        private void MakeDirty()
        {
            m_bDirty = true;
        }

        private void ClearDirty()
        {
            m_bDirty = false;
        }
        #endregion
        #region Buttons
        /// <summary>
        /// Steps back one employee in the caller's list once the save prompt allows it.
        /// </summary>
        private void toolPrevious_Click(object sender, System.EventArgs e)
        {
            if (CheckDirty())
            {
                // Example: with five rows, stepping back from index 0 goes to index 4, and from
                // index 3 to index 2.
                if (m_SelectedEmpIndex == 0)
                {
                    // Previous wraps from the first employee to the last.
                    m_SelectedEmpIndex = m_EmployeeKeys.Length - 1;
                }
                else
                {
                    m_SelectedEmpIndex--;
                }
                LoadEmployee((int)m_EmployeeKeys[m_SelectedEmpIndex].Cells["emp_key"].Value);
            }
        }

        /// <summary>
        /// Steps forward one employee, wrapping from the last index to 0, and loads that employee
        /// after the save prompt.
        /// </summary>
        private void toolNext_Click(object sender, System.EventArgs e)
        {
            if (CheckDirty())
            {
                // Next wraps from the last employee to the first.
                if ((m_EmployeeKeys.Length - 1) == m_SelectedEmpIndex)
                {
                    m_SelectedEmpIndex = 0;
                }
                else
                {
                    // Example: with five rows, index 2 becomes 3; only index 4 wraps to 0.
                    m_SelectedEmpIndex++;
                }
                LoadEmployee((int)m_EmployeeKeys[m_SelectedEmpIndex].Cells["emp_key"].Value);
            }
        }

        /// <summary>
        /// Opens the employee picked in the Next drop-down by the emp_key stored in the item's Tag.
        /// It then finds that key's row index so stepping continues from there.
        /// </summary>
        private void toolNextPick_DropDownItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
        {
            if (CheckDirty())
            {
                int nSelectedEmp = 0;
                // PopulateNextList boxed an int into the Tag, so the unboxing cast matches.
                int nSelectedKey = (int)e.ClickedItem.Tag;
                LoadEmployee(nSelectedKey);

                // The picked employee's index is looked up so Previous and Next continue from it.
                // If the key is not found, the index stays unchanged.
                foreach (GridEXRow grExRow in m_EmployeeKeys)
                {
                    // Example: picking the third item finds its key at index 2, and Previous then
                    // goes to index 1.
                    if ((int)m_EmployeeKeys[nSelectedEmp].Cells["emp_key"].Value == nSelectedKey)
                    {
                        m_SelectedEmpIndex = nSelectedEmp;
                        break;
                    }
                    nSelectedEmp++;
                }
            }
        }

        /// <summary>
        /// Handles a click on the Next button face, not its arrow. It steps forward with a wrap,
        /// just as Previous steps back.
        /// </summary>
        private void toolNext_ButtonClick(object sender, System.EventArgs e)
        {
            if (CheckDirty())
            {
                if ((m_EmployeeKeys.Length - 1) == m_SelectedEmpIndex)
                {
                    m_SelectedEmpIndex = 0;
                }
                else
                {
                    m_SelectedEmpIndex++;
                }
                LoadEmployee((int)m_EmployeeKeys[m_SelectedEmpIndex].Cells["emp_key"].Value);
            }

        }

        /// <summary>
        /// Opens the absences dialog on the working copy. The dialog receives the widened bounds,
        /// the temp id and the real key. After OK, every week is recalculated, the totals are
        /// refreshed and the form is marked dirty.
        /// </summary>
        private void toolAbsences_Click(object sender, System.EventArgs e)
        {
            Absences oAbsences = new Absences(m_dtPeriodStart, m_dtPeriodEnd, wtTimecard.m_nTempID, m_CurrentEmp.EmpKey);
            // The dialog opens on the date of the selected cell. m_CurrentCell's Tag must hold a
            // PunchData.
            oAbsences.SelectedDate = ((global::PelmeviaTime.Members.PunchData)wtTimecard.m_CurrentCell.Tag).dtDate;
            if (DialogResult.OK == oAbsences.ShowDialog())
            {
                // After OK, totals are recalculated for every week of the period before the pay
                // period boxes are refreshed.
                wtTimecard.ForceUpdateTCTotals(m_dtPeriodStart, m_nWeekCount);
                UpdatePayPeriodtotals(null);
                MakeDirty();
            }
        }

        /// <summary>
        /// Shows the adjustments stored in the working copy for the widened period.
        /// </summary>
        private void toolAdjustments_Click(object sender, System.EventArgs e)
        {
            Adjustments oAdjustments = new Adjustments(m_dtPeriodStart, m_dtPeriodEnd, wtTimecard.m_nTempID, m_CurrentEmp.EmpKey);
            // The result is ignored; nothing is recalculated or marked dirty.
            oAdjustments.ShowDialog();
        }

        /// <summary>
        /// Shows the edit history of the working copy over the widened period. This includes the
        /// rows wtTimecard_HistoryChanged added under the temp id during this session.
        /// </summary>
        private void toolHistory_Click(object sender, System.EventArgs e)
        {
            TimecardChangeHistory oHist = new TimecardChangeHistory(m_dtPeriodStart, m_dtPeriodEnd, wtTimecard.m_nTempID, m_CurrentEmp.EmpKey);
            oHist.ShowDialog();
        }

        /// <summary>
        /// Opens makeup time on the selected cell's date. OK triggers the same recalculation,
        /// totals refresh and dirty mark as the absences dialog.
        /// </summary>
        private void toolMakeup_Click(object sender, System.EventArgs e)
        {
            MakeUpTime oMakeup = new MakeUpTime(m_dtPeriodStart, m_dtPeriodEnd, wtTimecard.m_nTempID, m_CurrentEmp.EmpKey);
            oMakeup.SelectedDate = ((global::PelmeviaTime.Members.PunchData)wtTimecard.m_CurrentCell.Tag).dtDate;
            DialogResult ret = oMakeup.ShowDialog();
            if (ret == DialogResult.OK)
            {
                wtTimecard.ForceUpdateTCTotals(m_dtPeriodStart, m_nWeekCount);
                UpdatePayPeriodtotals(null);
                MakeDirty();
            }
        }

        /// <summary>
        /// Opens the schedule override on the selected cell's date. OK recalculates all weeks,
        /// refreshes the totals and marks the form dirty.
        /// </summary>
        private void toolSchedule_Click(object sender, System.EventArgs e)
        {
            // This constructor takes the real key before the temp id, unlike the other dialogs
            // here.
            ScheduleOverride oOvr = new ScheduleOverride(m_dtPeriodStart, m_dtPeriodEnd, m_CurrentEmp.EmpKey, wtTimecard.m_nTempID);
            oOvr.SelectedDate = ((global::PelmeviaTime.Members.PunchData)wtTimecard.m_CurrentCell.Tag).dtDate;
            DialogResult ret = oOvr.ShowDialog();
            if (ret == DialogResult.OK)
            {
                wtTimecard.ForceUpdateTCTotals(m_dtPeriodStart, m_nWeekCount);
                UpdatePayPeriodtotals(null);
                MakeDirty();
            }
        }

        /// <summary>
        /// Opens the overtime override on the selected cell's date, passing the temp id first. OK
        /// recalculates all weeks, refreshes the totals and marks the form dirty.
        /// </summary>
        private void toolOvertime_Click(object sender, System.EventArgs e)
        {
            OvertimeOverride oOvr = new OvertimeOverride(m_dtPeriodStart, m_dtPeriodEnd, wtTimecard.m_nTempID, m_CurrentEmp.EmpKey);
            oOvr.SelectedDate = ((global::PelmeviaTime.Members.PunchData)wtTimecard.m_CurrentCell.Tag).dtDate;
            DialogResult ret = oOvr.ShowDialog();
            if (ret == DialogResult.OK)
            {
                wtTimecard.ForceUpdateTCTotals(m_dtPeriodStart, m_nWeekCount);
                UpdatePayPeriodtotals(null);
                MakeDirty();
            }
        }
        
        /// <summary>
        /// Prints one of three reports chosen by m_PrintSelection: the selected week (report row
        /// 1), the widened period (report row 299) or the pay period summary (report row 4). The
        /// save prompt comes first, and Cancel stops the print.
        /// </summary>
        private void toolPrint_Click(object sender, System.EventArgs e)
        {
            // Reports read the live tables under the real key, so unsaved working-copy changes are
            // offered for saving before printing.
            if (CheckDirty())
            {
                ShowReport oShow = new ShowReport();
                oShow.ShowFilterCheckBox = false;
                // The viewer connects to the same database as the application, using the server,
                // database name, user and password from the startup packet.
                oShow.Server = global::PelmeviaTime.Members.m_StartupPacket.sDatabaseServer;
                oShow.Database = global::PelmeviaTime.Members.m_StartupPacket.sDatabaseName;
                oShow.User = global::PelmeviaTime.Members.m_StartupPacket.sDatabaseUser;
                oShow.Password = global::PelmeviaTime.Members.m_StartupPacket.sDatbasePassword;
                string strfileName = "";

                if (m_PrintSelection == 0)
                {
                    oShow.ReportParameters.Clear();
                    oShow.ReportParameters.Add((object)"@pEmpKey", (object)m_CurrentEmp.EmpKey);
                    oShow.ReportParameters.Add((object)"@pDeptId", (object)0);
                    DateTime tc_date = ((global::PelmeviaTime.Members.PunchData)wtTimecard.m_CurrentCell.Tag).dtDate;
                    // The week print covers the seven days from the start of the week holding the
                    // selected cell.
                    DateTime WeekStart = global::PelmeviaTime.Members.GetFirstDayOfThisWeek(tc_date);
                    
                    DateTime prtDate = WeekStart.Date;
                    oShow.ReportParameters.Add((object)"@pStartDate", (object)prtDate);
                    oShow.ReportParameters.Add((object)"@pManagerKey", (object)0);
                    oShow.ReportParameters.Add((object)"@pDays", (object)7);
                    // Both period parameters are set to this one week, so the report treats the
                    // week as the whole period.
                    oShow.ReportParameters.Add((object)"@pPayPeriodStart", (object)prtDate);
                    oShow.ReportParameters.Add((object)"@pPayPeriodEnd", (object)prtDate.AddDays(6));
                    WtReports oRpt = new WtReports();
                    oRpt.AddKeyField("report_id");
                    // Report row 1 supplies the file name of the week report, joined to the
                    // reports directory.
                    oRpt.ReportId = 1;
                    if (oRpt.Retrieve())
                    {
                        strfileName = FormViewReports.GetReportsDirectoryPath() + oRpt.ReportFilename;
                    }
                    else
                    {
                        MessageBox.Show("Failed to get the report file name.", "Database Error");
                        PelmeviaLogger.Log(WtLogLevel.Error, "Timecard report name not found.");
                    }
                }
                else if (m_PrintSelection == 1)
                {
                    oShow.ReportParameters.Clear();
                    oShow.ReportParameters.Add((object)"@pEmpKey", (object)m_CurrentEmp.EmpKey);
                    oShow.ReportParameters.Add((object)"@pDeptId", (object)0);
                    oShow.ReportParameters.Add((object)"@pStartDate", (object)global::PelmeviaTime.Members.GetFirstDayOfThisWeek(m_dtPeriodStart.Date).Date);
                    oShow.ReportParameters.Add((object)"@pManagerKey", (object)0);
                    // The period print spans the widened period, so the day count is the
                    // whole-week count from GetTCPayPeriod.
                    oShow.ReportParameters.Add((object)"@pDays", (object)(m_nDaysInPayperiodCount));
                    oShow.ReportParameters.Add((object)"@pPayPeriodStart", (object)m_dtPeriodStart.Date);
                    oShow.ReportParameters.Add((object)"@pPayPeriodEnd", (object)m_dtPeriodEnd.Date);
                    WtReports oRpt = new WtReports();
                    oRpt.AddKeyField("report_id");
                    // Report row 299 supplies the file name of the period report.
                    oRpt.ReportId = 299;
                    if (oRpt.Retrieve())
                    {
                        strfileName = FormViewReports.GetReportsDirectoryPath() + oRpt.ReportFilename;
                    }
                    else
                    {
                        MessageBox.Show("Failed to get the report file name.", "Database Error");
                        PelmeviaLogger.Log(WtLogLevel.Error, "Timecard report name not found.");
                    }
                }
                else
                {
                    // Selection 2 is offered only at security level 1, as set up in Timecard_Load.
                    // It passes no employee key, only department 0 and the real period dates.
                    oShow.ReportParameters.Add((object)"@pDeptId", (object)0);
                    DateTime dtPayPeriodStart, dtPayPeriodEnd;
                    dtPayPeriodStart = DateTime.Now;
                    dtPayPeriodEnd = DateTime.Now;
                    // The summary print uses the real pay period, not the widened weeks.
                    global::PelmeviaTime.Members.GetPayPeriod(m_PayPeriodOffset, ref dtPayPeriodStart, ref dtPayPeriodEnd);
                    oShow.ReportParameters.Add((object)"pStartDate", (object)dtPayPeriodStart.Date);
                    oShow.ReportParameters.Add((object)"pEndDate", (object)dtPayPeriodEnd.Date);
                    oShow.ReportParameters.Add((object)"pFirstWeekStartDate", (object)dtPayPeriodStart.Date);
                    oShow.ReportParameters.Add((object)"pLastWeekEndDate", (object)dtPayPeriodEnd.Date);

                    WtReports oRpt = new WtReports();
                    oRpt.AddKeyField("report_id");
                    oRpt.ReportId = 4;  // id of the summary report
                    if (oRpt.Retrieve())
                    {
                        strfileName = FormViewReports.GetReportsDirectoryPath() + oRpt.ReportFilename;
                    }
                    else
                    {
                        MessageBox.Show("Failed to get the report file name.", "Database Error");
                        PelmeviaLogger.Log(WtLogLevel.Error, "Timecard report name not found.");
                    }
                }


                // strfileName is still empty when the report row lookup failed.
                oShow.ShowReportViewer(strfileName);
            }
        }

        /// <summary>
        /// Prints the chosen kind at once, passing null for the sender and arguments, which
        /// toolPrint_Click does not read.
        /// </summary>
        private void toolPrint_DropDownItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
        {
            // The choice is remembered, so later clicks on the main Print button print the same
            // kind.
            m_PrintSelection = (int)e.ClickedItem.Tag;
            toolPrint_Click(null, null);
        }

        /// <summary>
        /// Moves one pay period forward for the same employee after the save prompt, rebuilding the
        /// bounds and the working copy.
        /// </summary>
        private void btnNextPayPeriod_Click(object sender, System.EventArgs e)
        {
            SetCursor(true, Cursor);

            try
            {
                if (CheckDirty())
                {
                    // The offset counts pay periods relative to the current one, which is 0.
                    m_PayPeriodOffset++;
                    GetTCPayPeriod();
                    PopulateData();
                    // As in LoadEmployee, the flag set by totals refreshes during the rebuild is
                    // reset.
                    ClearDirty();
                }
            }
            catch (Exception expn)
            {
                // Errors on this path are logged without a message box, unlike the date picker
                // path.
                PelmeviaLogger.Log(WtLogLevel.Error, "Displaying pay period: " + expn.Message);
            }
            finally
            {
                // The finally re-enables the form even if PopulateData threw after disabling it.
                SetCursor(false, Cursor);
            }
        }

        /// <summary>
        /// Moves one pay period back for the same employee after the save prompt, rebuilding the
        /// bounds and the working copy.
        /// </summary>
        private void btnPreviousPayPeriod_Click(object sender, System.EventArgs e)
        {
            SetCursor(true, Cursor);

            try
            {
                if (CheckDirty())
                {
                    m_PayPeriodOffset--;
                    GetTCPayPeriod();
                    PopulateData();
                    ClearDirty();
                }
            }
            catch (Exception expn)
            {
                PelmeviaLogger.Log(WtLogLevel.Error, "Displaying pay period: " + expn.Message);
            }
            finally
            {
                SetCursor(false, Cursor);
            }
        }

        /// <summary>
        /// Changing the value does nothing by itself; the work happens when the calendar closes.
        /// </summary>
        private void dtPayPeriod_ValueChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Turns the picked date into an offset from the current period (0) and loads that period
        /// for the same employee. Both loops step by GetMonthlyPayperiodDayCount of the current
        /// period's start.
        /// </summary>
        private void dtPayPeriod_CloseUp(object sender, System.EventArgs e)
        {
            try
            {
                if (CheckDirty())
                {
                    // GetPayPeriod overwrites both server times with the bounds of offset 0.
                    DateTime dtPrevPeriodStart = global::PelmeviaTime.Members.GetServerTime();
                    DateTime dtPrevPeriodEnd = global::PelmeviaTime.Members.GetServerTime();
                    global::PelmeviaTime.Members.GetPayPeriod(0, ref dtPrevPeriodStart, ref dtPrevPeriodEnd);

                    // The loops compare the week start of the picked date, so every day of one
                    // week maps to the same offset.
                    DateTime dtFirstDayThen = global::PelmeviaTime.Members.GetFirstDayOfThisWeek(dtPayPeriod.Value);
                    int nOffset = 0;
                    // A date inside the current period (offset 0) keeps offset 0. Otherwise the
                    // offset is counted in steps of the period length, taken from the current
                    // period's start.
                    if (dtPayPeriod.Value.Date < dtPrevPeriodStart.Date || dtPayPeriod.Value.Date > dtPrevPeriodEnd.Date)
                    {
                        if (dtFirstDayThen.Date <= dtPrevPeriodStart.Date)
                        {
                            DateTime dtTest = dtFirstDayThen;
                            while (dtTest.Date < dtPrevPeriodStart.Date)
                            {
                                // Counting backwards starts from the picked date's week start.
                                // Example: with 14-day periods starting 1 Jan and a week start of
                                // 10 Dec, the steps reach 24 Dec and then 7 Jan, giving -2, the
                                // period of 4 to 17 Dec.
                                dtTest = dtTest.AddDays(global::PelmeviaTime.Members.GetMonthlyPayperiodDayCount(dtPrevPeriodStart));
                                nOffset--;
                            }
                        }
                        else
                        {
                            DateTime dtTest = dtPrevPeriodStart;
                            while (dtTest.Date <= dtFirstDayThen.Date)
                            {
                                dtTest = dtTest.AddDays(global::PelmeviaTime.Members.GetMonthlyPayperiodDayCount(dtPrevPeriodStart));
                                nOffset++;
                            }
                            // The loop overshoots by one period, which is taken back here.
                            // Example: with 14-day periods starting 1 Jan and a week start of 18
                            // Jan, the steps reach 15 Jan and then 29 Jan, giving 2 - 1 = 1.
                            nOffset--;
                        }
                    }
                    m_PayPeriodOffset = nOffset;

                    GetTCPayPeriod();
                    PopulateData();
                    ClearDirty();
                }
            }
            catch (Exception expn)
            {
                // Unlike the arrow buttons, this path shows the error to the user as well as
                // logging it.
                MessageBox.Show("PayPeriod_CloseUp Exception: " + expn.Message, "Error");
                PelmeviaLogger.Log(WtLogLevel.Error, "PayPeriod_CloseUp Exception: " + expn.Message);
            }
        }

        /// <summary>
        /// Shows "start to end" in long date format, using the two period fields as they are at the
        /// moment of the call.
        /// </summary>
        private void SetPayPeriodText()
        {
            tbPayPeriod.Text = m_dtPeriodStart.ToLongDateString() + " to " + m_dtPeriodEnd.ToLongDateString();
        }
        #endregion

        /// <summary>
        /// Snaps the form size to whole grid cells. The width becomes a whole number of day
        /// columns, capped at eight per week, and the height a whole number of rows, capped by
        /// wtTimecard.m_nMaxRows. Timecard_Load also calls it directly after loading.
        /// </summary>
        private void Timecard_Resize(object sender, EventArgs e)
        {
            // Before the period is known (a resize while the form is created) there are no columns
            // to fit; the load sizes the form.
            if (m_nWeekCount == 0)
            {
                return;
            }
            SuspendLayout();

            const int nTimecardLMargin = 118;
            int nWidth = Width;
            // Neighbouring cells share a one-pixel border, so each column adds m_nCellWidth - 1.
            // Example: with a cell width of 51 and a form width of 847, (847 - 118) / 50 = 14
            // columns, and the width snaps to 14 * 50 + 118 = 818.
            int nColsFit = (nWidth - nTimecardLMargin) / (wtTimecard.m_nCellWidth - 1);
            int nNewWidth = (nColsFit * (wtTimecard.m_nCellWidth - 1));

            // The width never grows beyond eight columns per week of the period. That cap depends
            // on m_nWeekCount, so this must run after GetTCPayPeriod.
            if (nColsFit <= m_nWeekCount * 8)
            {
                // Setting Width raises Resize again. The snapped width yields the same column
                // count on that pass, so the size settles.
                Width = nNewWidth + nTimecardLMargin;
            }
            else
            {
                // Example: with two weeks and a cell width of 51, the cap is 2 * 8 * 50 + 118 =
                // 918.
                Width = m_nWeekCount * 8 * (wtTimecard.m_nCellWidth - 1) + nTimecardLMargin;
            }

            // sizes are calcualted by the startup Y plus the margin which is NN - 1
            int nTimecardVMargin = 607 - 10 * (wtTimecard.m_nCellHeight - 1);
            int nHeight = this.Height;
            // Example: with a cell height of 20 the margin is 607 - 190 = 417. A form height of
            // 600 then fits (600 - 417) / 19 = 9 rows and snaps to 9 * 19 + 417 = 588.
            int nRowsFit = (nHeight - nTimecardVMargin) / (wtTimecard.m_nCellHeight - 1);
            int nNewHeight = (nRowsFit * (wtTimecard.m_nCellHeight - 1));

            if (nRowsFit <= wtTimecard.m_nMaxRows)
            {
                Height = nNewHeight + nTimecardVMargin;
            }
            else
            {
                // Example: with m_nMaxRows of 12 and a cell height of 20, the cap is 12 * 19 + 417
                // = 645.
                Height = wtTimecard.m_nMaxRows * (wtTimecard.m_nCellHeight - 1) + nTimecardVMargin;
            }

            ResumeLayout();
        }

        /// <summary>
        /// Copies the checkbox into wtTimecard.Recalculate and shows the Recalculate button only
        /// while auto calculation is off.
        /// </summary>
        private void cbAutoCalc_CheckedChanged(object sender, EventArgs e)
        {
            wtTimecard.Recalculate = cbAutoCalc.Checked;

            if (cbAutoCalc.Checked)
            {
                // A red Recalculate button marks a pending recalculation. Turning auto calculate
                // on runs it now, because the button is hidden next. Approve, closing and Save
                // test the same colour.
                if (btnRecalc.BackColor == Color.Red)
                {
                    btnRecalc_Click(null, null);
                }
                btnRecalc.Visible = false;
            }
            else
            {
                btnRecalc.Visible = true;
            }
        }

        /// <summary>
        /// Recalculates every week from the widened start, then refreshes the pay period boxes.
        /// That refresh also clears the red mark and sets the dirty flag.
        /// </summary>
        private void btnRecalc_Click(object sender, EventArgs e)
        {
            wtTimecard.ForceUpdateTCTotals(m_dtPeriodStart, m_nWeekCount);
            UpdatePayPeriodtotals(null);
        }

        private void wtTimecard_NeedsRecalc(object sender)
        {
            // Red is the pending mark read by Approve, FormClosing and Save. UpdatePayPeriodtotals
            // and Processing set other colours, which clears it.
            btnRecalc.BackColor = Color.Red;
        }

        /// <summary>
        /// Asks the grid to move or reset the selected punch. The grid reports the button's next
        /// state through NextDayUpdate.
        /// </summary>
        private void btnNextDay_Click(object sender, EventArgs e)
        {
            wtTimecard.NextDay();
        }

        private void wtTimecard_NextDayUpdate(object sender, int nNextDay)
        {
            // 1 offers moving the selected punch to the next day, and 2 offers making it current.
            // Any other value disables the button.
            if (nNextDay == 1)
            {
                btnNextDay.Enabled = true;
                btnNextDay.Text = "Next Da&y";
                toolTip1.SetToolTip(btnNextDay, "Set the selected punch to the next day's date. The resulting punch will look as if it was pulled into this day from the next day.");
            }

            else if (nNextDay == 2)
            {
                btnNextDay.Enabled = true;
                btnNextDay.Text = "Make &Current";
                toolTip1.SetToolTip(btnNextDay, "Set the selected punch to today's date so that it happened today. ");
            }
            else
            {
                btnNextDay.Enabled = false;
            }
        }

        /// <summary>
        /// Writes one history row under the temp id for each punch change the grid reports. The row
        /// records the old and new times and the logged-in user.
        /// </summary>
        private void wtTimecard_HistoryChanged(object sender, DateTime dtOld, DateTime dtNew)
        {
            try
            {
                WtTimecardEdits oEdit = new WtTimecardEdits();
                oEdit.AddKeyField("tc_edit_date");
                oEdit.AddKeyField("tc_edit_emp");
                // The change date and time come from the new punch time, so a deleted punch
                // records the minimum date it was reported with.
                oEdit.TcEditChangeDate = dtNew.Date;
                oEdit.TcEditChangeTime = dtNew;
                // A minimum SQL date marks a missing side: no old time means the punch was added,
                // and no new time means it was deleted.
                if (dtOld <= global::PelmeviaTime.Members.MinSqlDateTime)
                {
                    oEdit.TcEditCode = "Added";
                }
                else if (dtNew <= global::PelmeviaTime.Members.MinSqlDateTime)
                {
                    oEdit.TcEditCode = "Deleted";
                }
                else
                {
                    oEdit.TcEditCode = "Changed";
                }
                
                // tc_edit_date holds the server date of the edit, not the punch date. The load and
                // Save both filter on it by the widened period.
                oEdit.TcEditDate = global::PelmeviaTime.Members.GetServerTime().Date;
                oEdit.TcEditTime = global::PelmeviaTime.Members.GetServerTime();
                // The history row goes under the temp id, so Save copies it back with the other
                // edits.
                oEdit.TcEditEmp = wtTimecard.m_nTempID;
                oEdit.TcEditName = global::PelmeviaTime.Members.m_LoggedInEmployeeName;
                oEdit.TcPrevTime = dtOld;
                oEdit.ChangedByEmpKey = global::PelmeviaTime.Members.m_LoggedInEmployee.EmpKey;
                oEdit.Insert();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Timecard_HistoryChanged Exception: " + ex.Message, "Error");
                PelmeviaLogger.Log(WtLogLevel.Error, "Timecard_HistoryChanged Exception: " + ex.Message);
            }
        }

        /// <summary>
        /// Shows this form's help topic; F1 reaches the same method through ProcessDialogKey.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            PelmeviaHelp.ShowHelpTopic(29);
        }

        /// <summary>
        /// Switches the form between its busy display during a grid recalculation and its normal
        /// state afterwards.
        /// </summary>
        private void Processing(bool bProcessing)
        {
            if (bProcessing)
            {
                // The whole form is disabled while the grid recalculates. Refresh paints the
                // Processing state, because the UI thread stays busy until the recalculation
                // finishes.
                Enabled = false;
                btnRecalc.Visible = true;
                btnRecalc.Text = "Processing";
                btnRecalc.BackColor = Color.Green;
                btnRecalc.ForeColor = Color.Red;
                Refresh();
            }
            else
            {
                btnRecalc.Text = "Recalculate Now";
                if (cbAutoCalc.Checked)
                {
                    // With auto calculation on, the button that showed Processing is hidden again.
                    btnRecalc.Visible = false;
                }
                btnRecalc.BackColor = Color.White;
                btnRecalc.ForeColor = Color.Black;
                Enabled = true;
                Refresh();
            }
        }
        
        /// <summary>
        /// If the timecard is recalculated, this will be set to true.
        /// </summary>
        public bool wtTimecardRecalculated
        {
            get { return m_wtbTimecardRecalculated; }
            set { m_wtbTimecardRecalculated = value; }
        }

        /// <summary>
        /// Mirrors the grid's recalculation state in the form and records that the totals may have
        /// changed.
        /// </summary>
        private void wtTimecard_Recalculating(object sender, bool bRecalculating)
        {
            Processing(bRecalculating);
            // The flag is set when a recalculation starts and again when it ends. Save reads it to
            // decide whether approvals are reset.
            wtTimecardRecalculated = true;
        }

        #region Approval and closing

        /// <summary>
        /// Opens the approve and reject dialog for the current employee and offset. It does so only
        /// when nothing is unsaved and no recalculation is pending, offering a save first when
        /// needed.
        /// </summary>
        private void btnApprove_Click(object sender, System.EventArgs e)
        {
            // Unsaved edits or a pending recalculation must be saved before approving. If the user
            // answers No, the approval dialog is not shown.
            if(m_bDirty || (!cbAutoCalc.Checked && btnRecalc.BackColor == Color.Red))
            {
                // Before we reach the event,the data has been changed, so we need to save the changes.
                DialogResult dr = MessageBox.Show("Some times on this timecard have changed. " +
                                                  "Do you must save the changes before approving the timecard. Do you want to save now?",
                    "Save?", System.Windows.Forms.MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    this.Save();
                }
            }
            // This is tested again after Save, because only a save that reaches the commit clears
            // the dirty flag.
            if (!m_bDirty && (cbAutoCalc.Checked || btnRecalc.BackColor != Color.Red))
            {
                ApproveReject oApprove = new ApproveReject(m_PayPeriodOffset, m_CurrentEmp.EmpKey, global::PelmeviaTime.Members.LoggedInEmployee);
                oApprove.ShowDialog();
            }
        }

        /// <summary>
        /// Runs any pending recalculation and asks about saving. If closing goes ahead, it deletes
        /// the working copy and tells the grid the card is closing.
        /// </summary>
        private void Timecard_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                this.btnDone.Focus();
                // A pending recalculation is run before the dirty check, so its totals are part of
                // what the user is asked to save.
                if (!cbAutoCalc.Checked && btnRecalc.BackColor == Color.Red)
                {
                    btnRecalc_Click(null, null);
                }
                // Cancel in the save prompt keeps the window open. The working copy is deleted
                // only when closing goes ahead.
                if (CheckDirty())
                {
                    ClearOldTempData();
                    wtTimecard.TimecardClosing();
                }
                else
                {
                    e.Cancel = true;
                }
            }
            catch(Exception ex)
            {
                // An exception before the cancel line leaves e.Cancel false, so the form still
                // closes after this message.
                MessageBox.Show("Timecard_FormClosing Exception Data may have been lost: " + ex.Message, "Error");
                PelmeviaLogger.Log(WtLogLevel.Error, "Timecard_FormClosing Exception: " + ex.Message);
            }
        }

        /// <summary>
        /// The result is not needed here, because Save shows its own messages on failure.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            Save();
        }

        private void btnDone_Click(object sender, System.EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, which passes through
            // Timecard_FormClosing and its save prompt.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
        #endregion
        #region Save
        /// <summary>
        /// Writes the working copy back to the live tables under the real key and returns whether
        /// it committed. One transaction covers the archive check, the punches, the timecard days
        /// with their stamp check, the other tables of the widened period and the approval reset.
        /// On success the copy is rebuilt and approval reset notices are sent.
        /// </summary>
        private bool Save()
        {
            bool bOk = true;
            m_bReloadAnswered = false;
            System.Data.SqlClient.SqlConnection oConn = null;
            System.Data.SqlClient.SqlTransaction oTran = null;

            #region try
            try
            {
                // The connection is closed in finally on every path, including the early returns
                // below.
                oConn = WtDbConnectionMgr.GetSqlConnection();
                // All live-table writes below use this transaction, so the delete-and-reinsert
                // steps commit or roll back together.
                oTran = oConn.BeginTransaction();

                // if the auto recalc is off, we must recalc one last time.
                if (!cbAutoCalc.Checked && btnRecalc.BackColor == Color.Red)
                {
                    btnRecalc_Click(null, null);
                }

                // The archive check uses the display bounds, which equal the widened bounds once
                // GetTCPayPeriod has run.
                WtSqlSelect oSqlArch = new WtSqlSelect();
                oSqlArch.AddFromTable("timecards_archive");
                oSqlArch.AddSelectColumn("tc_emp");
                oSqlArch.AddWhereCriteria("tc_emp", "=", m_CurrentEmp.EmpKey);
                oSqlArch.AddWhereCriteria("tc_date", ">=", global::PelmeviaTime.Members.DateTimeToTcDate(m_dtDisplayPeriodStart), true);
                oSqlArch.AddWhereCriteria("tc_date", "<=", global::PelmeviaTime.Members.DateTimeToTcDate(m_dtDisplayPeriodEnd), true);
                WtSqlResults oResArch = oSqlArch.ExecuteSql();
                // Any archived day in the widened period blocks the whole save. The form stays
                // dirty, and the edits remain in the working copy.
                if (oResArch.RowCount > 0)
                {
                    MessageBox.Show("There are archived timecards for one or more days in this pay period for this employee. You must restore the archive before editing it.", "Can not save.");
                    // No write has happened yet at this point, so the rollback only ends the
                    // transaction.
                    oTran.Rollback();
                    return false;
                }

                #region Save punches
                // delete old punches
                WtSqlDelete oDel = new WtSqlDelete();
                oDel.SetTableName("attendance_punches");
                oDel.AddWhereCriteria("tc_emp", "=", m_CurrentEmp.EmpKey);
                oDel.AddWhereCriteria("tc_date", ">=", m_dtPeriodStart.Date);
                // The upper bound is the day after the end, with a strict less-than, so punches
                // dated on the last day are included whatever their time part.
                oDel.AddWhereCriteria("tc_date", "<", m_dtPeriodEnd.AddDays(1).Date);
                oDel.ExecuteSql(oConn, oTran);
                for (int nWeek = 0; nWeek < m_nWeekCount; nWeek++)
                {
                    // Punches are written from the grid's in-memory lists, not from a temp table.
                    // Every punch of the widened period is replaced.
                    ArrayList alDays = (ArrayList)wtTimecard.m_alPunches[nWeek];
                    for (int nDay = 0; nDay < 7; nDay++)
                    {
                        ArrayList alEntries = (ArrayList)alDays[nDay];
                        for (int nEntry = 0; nEntry < alEntries.Count; nEntry++)
                        {
                            WtAttendancePunches oPunch = new WtAttendancePunches();
                            oPunch.AddKeyField("tc_emp");
                            oPunch.AddKeyField("tc_date");
                            oPunch.AddKeyField("tc_time");
                            oPunch.TcEmp = m_CurrentEmp.EmpKey;
                            // Each punch keeps its own punch date, so a punch moved with Next Day
                            // is stored under that date, not under the grid column's date.
                            oPunch.TcDate = ((global::PelmeviaTime.Members.PunchData)alEntries[nEntry]).dtPunchDate.Date;
                            oPunch.TcTime = ((global::PelmeviaTime.Members.PunchData)alEntries[nEntry]).dtDate;
                            oPunch.TcType = ((global::PelmeviaTime.Members.PunchData)alEntries[nEntry]).nPunchType;
                            // Each insert joins the transaction, so a later failure also restores
                            // the punches deleted above.
                            oPunch.Insert(oConn, oTran);
                        }
                    }
                }
                #endregion
                #region Save edits
                // get and load timecards
                WtSqlSelect oSql = new WtSqlSelect();
                oSql.AddFromTable("timecards");
                oSql.AddSelectColumn("tc_date");
                oSql.AddSelectColumn("tc_hours");
                oSql.AddSelectColumn("tc_other_code");
                oSql.AddSelectColumn("tc_oth_hrs");
                oSql.AddSelectColumn("tc_ovt_hrs");
                oSql.AddSelectColumn("tc_reg_hrs");
                oSql.AddSelectColumn("tc_ot2_override");
                oSql.AddSelectColumn("tc_ot_override");
                oSql.AddSelectColumn("tc_ovt2_hrs");
                oSql.AddSelectColumn("tc_other");
                oSql.AddSelectColumn("tc_sched_in");
                oSql.AddSelectColumn("tc_sched_out");
                oSql.AddSelectColumn("tc_last_changed");
                // The day rows come from the working copy, and each is matched to the live row
                // with the same tc_date.
                oSql.AddWhereCriteria("tc_emp", "=", wtTimecard.m_nTempID);
                oSql.AddWhereCriteria("tc_date", ">=", global::PelmeviaTime.Members.DateTimeToTcDate(m_dtPeriodStart.Date), true);
                oSql.AddWhereCriteria("tc_date", "<=", global::PelmeviaTime.Members.DateTimeToTcDate(m_dtPeriodEnd.Date), true);
                WtSqlResults oResults = oSql.ExecuteSql(oConn, oTran);
                for (int n = 0; n < oResults.RowCount; n++)
                {
                    WtTimecards oTc = new WtTimecards();
                    oTc.AddKeyField("tc_date");
                    oTc.AddKeyField("tc_emp");
                    oTc.TcDate = oResults.GetValueAsString("tc_date", n);
                    oTc.TcEmp = m_CurrentEmp.EmpKey;
                    // Retrieve fills every live column. The columns listed below are then
                    // overwritten from the working copy, and any column not listed keeps its live
                    // value.
                    bool exists = oTc.Retrieve(oConn, oTran);
                    // The stamp check runs only for days that already exist live; new days have no
                    // stamp to compare.
                    if (exists && !m_bReloadAnswered)
                    {
                        DateTime dtOriginalLastChanged = oTc.TcLastChanged;
                        DateTime dtCurrentLastChanged = oResults.GetValueAsDateTime("tc_last_changed", n);
                        // The working copy's tc_last_changed came from the live row at load time.
                        // A mismatch therefore means the live day changed after loading. The save
                        // is rolled back and the card is reloaded, which drops the unsaved edits.
                        if (dtOriginalLastChanged != dtCurrentLastChanged)
                        {
                            MessageBox.Show("Some timecard data has changed since you began editing this employee. This can happen if the clocks download new punches or if someone else update this employee's timecard. This time card must be reloaded. You will have to reenter your changes.", "Data Changed");
                            oTran.Rollback();
                            ClearDirty();
                            // The bounds are recomputed from the same offset, and the copy is
                            // rebuilt from the live data the other change left.
                            GetTCPayPeriod();
                            PopulateData();
                            // false makes CheckDirty's caller stay put, even though the working
                            // copy was replaced.
                            return false;
                        }
                    }
                    
                    oTc.TcHours = oResults.GetValueAsInt("tc_hours", n);
                    // The live row is stamped with the server time, so another window still
                    // holding an older copy sees the change when it saves.
                    oTc.TcLastChanged = global::PelmeviaTime.Members.GetServerTime();
                    oTc.TcOt2Override = oResults.GetValueAsInt("tc_ot2_override", n);
                    oTc.TcOther = oResults.GetValueAsDateTime("tc_other", n);
                    oTc.TcOtherCode = oResults.GetValueAsInt("tc_other_code", n);
                    oTc.TcOthHrs = oResults.GetValueAsInt("tc_oth_hrs", n);
                    oTc.TcOtOverride = oResults.GetValueAsInt("tc_ot_override", n);
                    oTc.TcOvt2Hrs = oResults.GetValueAsInt("tc_ovt2_hrs", n);
                    oTc.TcOvtHrs = oResults.GetValueAsInt("tc_ovt_hrs", n);
                    oTc.TcOthHrs = oResults.GetValueAsInt("tc_oth_hrs", n);
                    oTc.TcRegHrs = oResults.GetValueAsInt("tc_reg_hrs", n);
                    oTc.TcSchedIn = oResults.GetValueAsDateTime("tc_sched_in", n);
                    oTc.TcSchedOut = oResults.GetValueAsDateTime("tc_sched_out", n);
                    if (exists)
                    {
                        oTc.Update(oConn, oTran);
                    }
                    else
                    {
                        // A day that has a working-copy row but no live row is inserted, not
                        // updated.
                        oTc.Insert(oConn, oTran);
                    }
                }
                #endregion
                #region Save time card edits
                // delete old timecard edits
                oDel = new WtSqlDelete();
                oDel.SetTableName("timecard_edits");
                oDel.AddWhereCriteria("tc_edit_emp", "=", m_CurrentEmp.EmpKey);
                oDel.AddWhereCriteria("tc_edit_date", ">=", m_dtPeriodStart.Date);
                oDel.AddWhereCriteria("tc_edit_date", "<=", m_dtPeriodEnd.Date);
                // Edits, adjustments, weekly totals, period totals, absences, makeups and the
                // daily weekly overtime rows all follow the same pattern. The live rows in the
                // period are deleted, then the working-copy rows are inserted under the real key.
                oDel.ExecuteSql(oConn, oTran);

                // get and load timecard edits
                oSql = new WtSqlSelect();
                oSql.AddFromTable("timecard_edits");
                oSql.AddSelectColumn("changed_by_emp_key");
                oSql.AddSelectColumn("tc_edit_change_date");
                oSql.AddSelectColumn("tc_edit_change_time");
                oSql.AddSelectColumn("tc_edit_code");
                oSql.AddSelectColumn("tc_edit_date");
                oSql.AddSelectColumn("tc_edit_emp");
                oSql.AddSelectColumn("tc_edit_name");
                oSql.AddSelectColumn("tc_edit_time");
                oSql.AddSelectColumn("tc_prev_time");
                oSql.AddWhereCriteria("tc_edit_emp", "=", wtTimecard.m_nTempID);
                oSql.AddWhereCriteria("tc_edit_date", ">=", m_dtPeriodStart.Date);
                oSql.AddWhereCriteria("tc_edit_date", "<=", m_dtPeriodEnd.Date);
                oResults = oSql.ExecuteSql(oConn, oTran);
                for (int n = 0; n < oResults.RowCount; n++)
                {
                    WtTimecardEdits oEdits = new WtTimecardEdits();
                    oEdits.AddKeyField("tc_edit_date");
                    oEdits.AddKeyField("tc_edit_emp");
                    oEdits.TcEditChangeDate = oResults.GetValueAsDateTime("tc_edit_change_date", n);
                    oEdits.TcEditChangeTime = oResults.GetValueAsDateTime("tc_edit_change_time", n);
                    oEdits.TcEditCode = oResults.GetValueAsString("tc_edit_code", n);
                    oEdits.TcEditDate = oResults.GetValueAsDateTime("tc_edit_date", n);
                    // Edit rows change only their employee column back to the real key; every
                    // other value is written as read from the copy.
                    oEdits.TcEditEmp = m_CurrentEmp.EmpKey;
                    oEdits.TcEditName = oResults.GetValueAsString("tc_edit_name", n);
                    oEdits.TcEditTime = oResults.GetValueAsDateTime("tc_edit_time", n);
                    oEdits.TcPrevTime = oResults.GetValueAsDateTime("tc_prev_time", n);
                    oEdits.ChangedByEmpKey = oResults.GetValueAsInt("changed_by_emp_key", n);
                    oEdits.Insert(oConn, oTran);
                }
                #endregion
                #region Save adjustments
                // delete old adjustments
                oDel = new WtSqlDelete();
                oDel.SetTableName("Adjustments");
                oDel.AddWhereCriteria("emp_key", "=", m_CurrentEmp.EmpKey);
                oDel.AddWhereCriteria("adj_date", ">=", m_dtPeriodStart.Date);
                oDel.AddWhereCriteria("adj_date", "<=", m_dtPeriodEnd.Date);
                oDel.ExecuteSql(oConn, oTran);

                // get and load adjustments
                oSql = new WtSqlSelect();
                oSql.AddFromTable("Adjustments");
                oSql.AddSelectColumn("adj_date");
                oSql.AddSelectColumn("adjustment_type");
                oSql.AddSelectColumn("adjust_time");
                oSql.AddSelectColumn("emp_key");
                oSql.AddWhereCriteria("emp_key", "=", wtTimecard.m_nTempID);
                oSql.AddWhereCriteria("adj_date", ">=", m_dtPeriodStart.Date);
                oSql.AddWhereCriteria("adj_date", "<=", m_dtPeriodEnd.Date);
                oResults = oSql.ExecuteSql(oConn, oTran);
                for (int n = 0; n < oResults.RowCount; n++)
                {
                    WtAdjustments oAdj = new WtAdjustments();
                    oAdj.AddKeyField("adj_date");
                    oAdj.AddKeyField("emp_key");
                    oAdj.AdjDate = oResults.GetValueAsDateTime("adj_date", n);
                    oAdj.EmpKey = m_CurrentEmp.EmpKey;
                    oAdj.AdjustmentType = oResults.GetValueAsInt("adjustment_type", n);
                    oAdj.AdjustTime = oResults.GetValueAsDateTime("adjust_time", n);
                    oAdj.Insert(oConn, oTran);
                }
                #endregion
                #region Save weekly totals
                // delete old  weekly totals
                oDel = new WtSqlDelete();
                oDel.SetTableName("totalsweek");
                oDel.AddWhereCriteria("emp_key", "=", m_CurrentEmp.EmpKey);
                oDel.AddWhereCriteria("first_day", ">=", m_dtPeriodStart.Date);
                oDel.AddWhereCriteria("first_day", "<=", m_dtPeriodEnd.Date);
                oDel.ExecuteSql(oConn, oTran);

                // get and load weekly totals
                oSql = new WtSqlSelect();
                oSql.AddFromTable("totalsweek");
                oSql.AddSelectColumn("absence_paid");
                oSql.AddSelectColumn("absence_paid_included");
                oSql.AddSelectColumn("absence_unpaid");
                oSql.AddSelectColumn("auto_deduct");
                oSql.AddSelectColumn("ca_plus");
                oSql.AddSelectColumn("days_time");
                oSql.AddSelectColumn("days_worked");
                oSql.AddSelectColumn("emp_key");
                oSql.AddSelectColumn("first_day");
                oSql.AddSelectColumn("last_updated");
                oSql.AddSelectColumn("ot");
                oSql.AddSelectColumn("ot2");
                oSql.AddSelectColumn("ot_calc_method");
                oSql.AddSelectColumn("raw");
                oSql.AddSelectColumn("record_status");
                oSql.AddSelectColumn("regular");
                oSql.AddSelectColumn("pay_regular");
                oSql.AddSelectColumn("pay_overtime");
                oSql.AddSelectColumn("pay_overtime2");
                oSql.AddWhereCriteria("emp_key", "=", wtTimecard.m_nTempID);
                oSql.AddWhereCriteria("first_day", ">=", m_dtPeriodStart.Date);
                oSql.AddWhereCriteria("first_day", "<=", m_dtPeriodEnd.Date);
                oResults = oSql.ExecuteSql(oConn, oTran);
                for (int n = 0; n < oResults.RowCount; n++)
                {
                    WtTotalsWeek oTotals = new WtTotalsWeek();
                    oTotals.AddKeyField("emp_key");
                    oTotals.AddKeyField("first_day");
                    oTotals.AbsencePaid = oResults.GetValueAsInt("absence_paid", n);
                    oTotals.AbsencePaidIncluded = oResults.GetValueAsInt("absence_paid_included", n);
                    oTotals.AbsenceUnpaid = oResults.GetValueAsInt("absence_unpaid", n);
                    oTotals.AutoDeduct = oResults.GetValueAsInt("auto_deduct", n);
                    oTotals.CaPlus = oResults.GetValueAsInt("ca_plus", n);
                    oTotals.DaysTime = oResults.GetValueAsInt("days_time", n);
                    oTotals.DaysWorked = oResults.GetValueAsInt("days_worked", n);
                    oTotals.EmpKey = m_CurrentEmp.EmpKey;
                    oTotals.FirstDay = oResults.GetValueAsDateTime("first_day", n);
                    oTotals.Ot = oResults.GetValueAsInt("ot", n);
                    oTotals.Ot2 = oResults.GetValueAsInt("ot2", n);
                    oTotals.OtCalcMethod = oResults.GetValueAsInt("ot_calc_method", n);
                    oTotals.Raw = oResults.GetValueAsInt("raw", n);
                    oTotals.RecordStatus = oResults.GetValueAsInt("record_status", n);
                    oTotals.Regular = oResults.GetValueAsInt("regular", n);
                    oTotals.LastUpdated = oResults.GetValueAsDateTime("last_updated", n);
                    oTotals.PayRegular = oResults.GetValueAsDecimal("pay_regular", n);
                    oTotals.PayOvertime = oResults.GetValueAsDecimal("pay_overtime", n);
                    oTotals.PayOvertime2 = oResults.GetValueAsDecimal("pay_overtime2", n);
                    oTotals.Insert(oConn, oTran);
                }
                #endregion
                #region Save pay period totals
                // delete old pay period totals
                oDel = new WtSqlDelete();
                oDel.SetTableName("totals");
                oDel.AddWhereCriteria("emp_key", "=", m_CurrentEmp.EmpKey);
                oDel.AddWhereCriteria("first_day", ">=", m_dtPeriodStart.Date);
                oDel.AddWhereCriteria("first_day", "<=", m_dtPeriodEnd.Date);
                oDel.ExecuteSql(oConn, oTran);

                // get and load pay period totals
                oSql = new WtSqlSelect();
                oSql.AddFromTable("totals");
                oSql.AddSelectColumn("absence_paid");
                oSql.AddSelectColumn("absence_paid_included");
                oSql.AddSelectColumn("absence_unpaid");
                oSql.AddSelectColumn("auto_deduct");
                oSql.AddSelectColumn("ca_plus");
                oSql.AddSelectColumn("days_in_pay_period");
                oSql.AddSelectColumn("days_time");
                oSql.AddSelectColumn("days_worked");
                oSql.AddSelectColumn("emp_key");
                oSql.AddSelectColumn("first_day");
                oSql.AddSelectColumn("last_updated");
                oSql.AddSelectColumn("ot");
                oSql.AddSelectColumn("ot2");
                oSql.AddSelectColumn("ot_calc_method");
                oSql.AddSelectColumn("raw");
                oSql.AddSelectColumn("record_status");
                oSql.AddSelectColumn("regular");
                oSql.AddSelectColumn("total_type");
                oSql.AddSelectColumn("pay_regular");
                oSql.AddSelectColumn("pay_overtime");
                oSql.AddSelectColumn("pay_overtime2");
                oSql.AddSelectColumn("pay_rate");
                oSql.AddSelectColumn("pay_type");
                oSql.AddWhereCriteria("emp_key", "=", wtTimecard.m_nTempID);
                oSql.AddWhereCriteria("first_day", ">=", m_dtPeriodStart.Date);
                oSql.AddWhereCriteria("first_day", "<=", m_dtPeriodEnd.Date);
                oResults = oSql.ExecuteSql(oConn, oTran);
                for (int n = 0; n < oResults.RowCount; n++)
                {
                    WtTotals oTotals = new WtTotals();
                    oTotals.AddKeyField("emp_key");
                    oTotals.AddKeyField("first_day");
                    oTotals.AbsencePaid = oResults.GetValueAsInt("absence_paid", n);
                    oTotals.AbsencePaidIncluded = oResults.GetValueAsInt("absence_paid_included", n);
                    oTotals.AbsenceUnpaid = oResults.GetValueAsInt("absence_unpaid", n);
                    oTotals.AutoDeduct = oResults.GetValueAsInt("auto_deduct", n);
                    oTotals.CaPlus = oResults.GetValueAsInt("ca_plus", n);
                    oTotals.DaysInPayPeriod = oResults.GetValueAsInt("days_in_pay_period", n);
                    oTotals.DaysTime = oResults.GetValueAsInt("days_time", n);
                    oTotals.DaysWorked = oResults.GetValueAsInt("days_worked", n);
                    oTotals.EmpKey = m_CurrentEmp.EmpKey;
                    oTotals.FirstDay = oResults.GetValueAsDateTime("first_day", n);
                    oTotals.Ot = oResults.GetValueAsInt("ot", n);
                    oTotals.Ot2 = oResults.GetValueAsInt("ot2", n);
                    oTotals.OtCalcMethod = oResults.GetValueAsInt("ot_calc_method", n);
                    oTotals.Raw = oResults.GetValueAsInt("raw", n);
                    oTotals.RecordStatus = oResults.GetValueAsInt("record_status", n);
                    oTotals.Regular = oResults.GetValueAsInt("regular", n);
                    oTotals.TotalType = oResults.GetValueAsInt("total_type", n);
                    oTotals.LastUpdated = oResults.GetValueAsDateTime("last_updated", n);
                    oTotals.PayRegular = oResults.GetValueAsDecimal("pay_regular", n);
                    oTotals.PayOvertime = oResults.GetValueAsDecimal("pay_overtime", n);
                    oTotals.PayOvertime2 = oResults.GetValueAsDecimal("pay_overtime2", n);
                    oTotals.PayRate = oResults.GetValueAsDecimal("pay_rate", n);
                    oTotals.PayType = oResults.GetValueAsInt("pay_type", n);
                    oTotals.Insert(oConn, oTran);
                }
                #endregion
                #region Save absences
                // delete old absences
                oDel = new WtSqlDelete();
                oDel.SetTableName("absences");
                oDel.AddWhereCriteria("emp_key", "=", m_CurrentEmp.EmpKey);
                oDel.AddWhereCriteria("absence_date", ">=", m_dtPeriodStart.Date);
                oDel.AddWhereCriteria("absence_date", "<=", m_dtPeriodEnd.Date);
                // Only active live absences (record_status 1) are deleted; rows with other
                // statuses stay. Working-copy rows are inserted with whatever status they now
                // carry.
                oDel.AddWhereCriteria("record_status", "=", 1);
                oDel.ExecuteSql(oConn, oTran);

                // get and load absences
                oSql = new WtSqlSelect();
                oSql.AddFromTable("absences");
                oSql.AddSelectColumn("absence_added_by");
                oSql.AddSelectColumn("absence_added_on");
                oSql.AddSelectColumn("absence_code");
                oSql.AddSelectColumn("absence_date");
                oSql.AddSelectColumn("absence_time");
                oSql.AddSelectColumn("absence_removed_by");
                oSql.AddSelectColumn("absence_removed_on");
                oSql.AddSelectColumn("record_status");
                oSql.AddWhereCriteria("emp_key", "=", wtTimecard.m_nTempID);
                oSql.AddWhereCriteria("absence_date", ">=", m_dtPeriodStart.Date);
                oSql.AddWhereCriteria("absence_date", "<=", m_dtPeriodEnd.Date);
                oResults = oSql.ExecuteSql(oConn, oTran);
                for (int n = 0; n < oResults.RowCount; n++)
                {
                    WtAbsences oAbs = new WtAbsences();
                    oAbs.AbsenceAddedBy = oResults.GetValueAsInt("absence_added_by", n);
                    oAbs.AbsenceAddedOn = oResults.GetValueAsDateTime("absence_added_on", n);
                    oAbs.AbsenceCode = oResults.GetValueAsInt("absence_code", n);
                    oAbs.AbsenceDate = oResults.GetValueAsDateTime("absence_date", n);
                    oAbs.AbsenceTime = oResults.GetValueAsInt("absence_time", n);
                    oAbs.AbsenceRemovedBy = oResults.GetValueAsInt("absence_removed_by", n);
                    oAbs.AbsenceRemovedOn = oResults.GetValueAsDateTime("absence_removed_on", n);
                    oAbs.RecordStatus = oResults.GetValueAsInt("record_status", n);
                    oAbs.EmpKey = m_CurrentEmp.EmpKey;
                    oAbs.Insert(oConn, oTran);
                }
                #endregion
                #region Save makeups
                // delete old makeups
                oDel = new WtSqlDelete();
                oDel.SetTableName("makeup_timeoff");
                oDel.AddWhereCriteria("mk_emp", "=", m_CurrentEmp.EmpKey);
                oDel.AddWhereCriteria("mk_date", ">=", m_dtPeriodStart.Date);
                oDel.AddWhereCriteria("mk_date", "<=", m_dtPeriodEnd.Date);
                oDel.ExecuteSql(oConn, oTran);

                // get and load makeup
                oSql = new WtSqlSelect();
                oSql.AddFromTable("makeup_timeoff");
                oSql.AddSelectColumn("mk_date");
                oSql.AddSelectColumn("mk_emp");
                oSql.AddSelectColumn("mk_makeup_flag");
                oSql.AddSelectColumn("mk_makeup_hrs");
                oSql.AddSelectColumn("mk_tcdate");
                oSql.AddWhereCriteria("mk_emp", "=", wtTimecard.m_nTempID);
                oSql.AddWhereCriteria("mk_date", ">=", m_dtPeriodStart.Date);
                oSql.AddWhereCriteria("mk_date", "<=", m_dtPeriodEnd.Date);
                oResults = oSql.ExecuteSql(oConn, oTran);
                for (int n = 0; n < oResults.RowCount; n++)
                {
                    WtMakeupTimeoff oMake = new WtMakeupTimeoff();
                    oMake.AddKeyField("mk_date");
                    oMake.AddKeyField("mk_emp");
                    oMake.MkDate = oResults.GetValueAsDateTime("mk_date", n);
                    oMake.MkEmp = m_CurrentEmp.EmpKey;
                    oMake.MkMakeupFlag = oResults.GetValueAsString("mk_makeup_flag", n);
                    oMake.MkMakeupHrs = oResults.GetValueAsDateTime("mk_makeup_hrs", n);
                    oMake.MkTcdate = oResults.GetValueAsString("mk_tcdate", n);
                    oMake.Insert(oConn, oTran);
                }
                #endregion
                #region Save daily weekly report
                // delete the daily weekly overtime report records
                oDel = new WtSqlDelete();
                oDel.SetTableName("daily_weekly_ovt_rpt");
                oDel.AddWhereCriteria("dw_emp", "=", m_CurrentEmp.EmpKey);
                oDel.AddWhereCriteria("dw_date", ">=", m_dtPeriodStart.Date);
                oDel.AddWhereCriteria("dw_date", "<=", m_dtPeriodEnd.Date);
                oDel.ExecuteSql(oConn, oTran);

                // add the new daily weekly overtime report records
                oSql = new WtSqlSelect();
                oSql.AddFromTable("daily_weekly_ovt_rpt");
                oSql.AddSelectColumn("dw_date");
                oSql.AddSelectColumn("dw_daily_ovt");
                oSql.AddSelectColumn("dw_daily_ovt2");
                oSql.AddSelectColumn("dw_emp");
                oSql.AddSelectColumn("dw_ovt_used");
                oSql.AddSelectColumn("dw_payroll_week");
                oSql.AddSelectColumn("dw_reg_hrs");
                oSql.AddSelectColumn("dw_weekly_ovt");
                oSql.AddSelectColumn("dw_weekly_ovt2");
                oSql.AddWhereCriteria("dw_emp", "=", wtTimecard.m_nTempID);
                oSql.AddWhereCriteria("dw_date", ">=", m_dtPeriodStart.Date);
                oSql.AddWhereCriteria("dw_date", "<=", m_dtPeriodEnd.Date);
                oResults = oSql.ExecuteSql(oConn, oTran);
                for (int n = 0; n < oResults.RowCount; n++)
                {
                    WtDailyWeeklyOvtRpt oAbs = new WtDailyWeeklyOvtRpt();
                    oAbs.AddKeyField("dw_date");
                    oAbs.AddKeyField("dw_emp");
                    oAbs.DwDate = oResults.GetValueAsDateTime("dw_date", n);
                    oAbs.DwEmp = m_CurrentEmp.EmpKey;
                    oAbs.DwDailyOvt = oResults.GetValueAsInt("dw_daily_ovt", n);
                    oAbs.DwDailyOvt2 = oResults.GetValueAsInt("dw_daily_ovt2", n);
                    oAbs.DwOvtUsed = oResults.GetValueAsString("dw_ovt_used", n);
                    oAbs.DwPayrollWeek = oResults.GetValueAsInt("dw_payroll_week", n);
                    oAbs.DwRegHrs = oResults.GetValueAsInt("dw_reg_hrs", n);
                    oAbs.DwWeeklyOvt = oResults.GetValueAsInt("dw_weekly_ovt", n);
                    oAbs.DwWeeklyOvt2 = oResults.GetValueAsInt("dw_weekly_ovt2", n);
                    oAbs.Insert(oConn, oTran);
                }
                #endregion

                #region Approval reset
                // Check if the approval is invalid , if yes , set the approval record status to 2
                List<ApprovalResetParam> oApprovalResetParamlist = new List<ApprovalResetParam>();
                // Get the list of active approvals in this period.
                oSql = new WtSqlSelect();
                oSql.AddFromTable("approvals");
                oSql.AddSelectColumn("approval_id");
                oSql.AddWhereCriteria("emp_key", "=", m_CurrentEmp.EmpKey);
                oSql.AddWhereCriteria("record_status", "=", 1);
                // Only active approvals (record_status 1) whose start lies within the widened
                // period are considered.
                oSql.AddWhereCriteria("approval_start", ">=", m_dtPeriodStart.Date);
                oSql.AddWhereCriteria("approval_start", "<=", m_dtPeriodEnd.Date);
                oResults = oSql.ExecuteSql(oConn, oTran);
                // If the timecard was recalculated, reset the approval status
                for (int n = 0; n < oResults.RowCount; n++)
                {
                    WtApprovals oApproval = new WtApprovals();
                    oApproval.AddKeyField("approval_id");
                    oApproval.ApprovalId = oResults.GetValueAsInt("approval_id", n);
                    // An approval row that cannot be retrieved is skipped.
                    if (oApproval.Retrieve(oConn,oTran))
                    {
                        WtApprovals newApproval = (WtApprovals)oApproval.Clone();
                        // Clearing the id makes Insert create a new approval row instead of
                        // overwriting the old one.
                        newApproval.NullColumn("approval_id");
                        // The clone starts unapproved: both approval dates are set to the minimum
                        // SQL date and the manager id to 0.
                        newApproval.DataApprovedByEmployee = global::PelmeviaTime.Members.MinSqlDateTime;
                        newApproval.DateApprovedByManager = global::PelmeviaTime.Members.MinSqlDateTime;
                        newApproval.ApprovedManagerId = 0;
                        newApproval.ApprovalComplete = false;
                        WtTotalsWeek oWtTotalsWeek = new WtTotalsWeek();
                        oWtTotalsWeek.AddKeyField("first_day");
                        oWtTotalsWeek.AddKeyField("emp_key");
                        oWtTotalsWeek.EmpKey = m_CurrentEmp.EmpKey;
                        // The weekly totals row for the approval's start is looked up. If none
                        // exists, MinutesApproved keeps the cloned value.
                        oWtTotalsWeek.FirstDay = newApproval.ApprovalStart;
                        // The weekly totals are read inside the transaction, so they are the rows
                        // just inserted above.
                        if(oWtTotalsWeek.Retrieve(oConn,oTran))
                        {
                            // Example: regular 2400 + ot 120 + ot2 0 + ca_plus 30 + unpaid absence
                            // 60 gives 2610 minutes.
                            newApproval.MinutesApproved = oWtTotalsWeek.Regular + oWtTotalsWeek.Ot + oWtTotalsWeek.Ot2 + oWtTotalsWeek.CaPlus + oWtTotalsWeek.AbsenceUnpaid;
                        }
                        // Approvals are replaced only when a recalculation happened since the last
                        // save. Without one, the rows above are read but nothing is written.
                        if (wtTimecardRecalculated)
                        {
                            // The recalculate result changed totals , so invalidate the approval.
                            newApproval.Insert(oConn, oTran);
                            // Update current approval status
                            oApproval.ClearKeys();
                            oApproval.AddKeyField("approval_id");
                            // The old row keeps its id and gets status 2, with a timestamped note
                            // appended to its reason. The clone inserted above is the replacement.
                            oApproval.RecordStatus = 2;
                            // DateTime.Now is the local clock, unlike the server time used for the
                            // timecard stamps in this method.
                            oApproval.RejectedReason = oApproval.RejectedReason + " Approval invalidated due to timecard change. " + System.DateTime.Now.ToString();
                            oApproval.Update(oConn, oTran);
                            ApprovalResetParam newParam = new ApprovalResetParam();
                            newParam.dtChangedDate = DateTime.MinValue;
                            newParam.dtWeekStart = newApproval.ApprovalStart;
                            newParam.iKeyEmp = m_CurrentEmp.EmpKey;
                            newParam.iKeyOrig = global::PelmeviaTime.Members.LoggedInEmployee;
                            oApprovalResetParamlist.Add(newParam);                           
                        }
                    }
                }

                // The flag is reset even when no approval was touched, so the next save starts
                // clean.
                wtTimecardRecalculated = false;
                #endregion

                // From here the deleted and reinserted rows, the updated days and the approval
                // changes all take effect together.
                oTran.Commit();
                // After the commit the working copy is rebuilt from the live tables. Save has just
                // stamped tc_last_changed on the live rows with the server time. Without this
                // reload, the next save would see the old stamps in the copy and report a
                // conflict.
                PopulateData();
                ClearDirty();
                // Send the notifications after the timecard has been saved
                if (null != global::PelmeviaTime.Members.m_RemoteObject)
                {
                    // Notifications are sent only after the commit, so a rolled-back save sends
                    // none.
                    foreach (ApprovalResetParam item in oApprovalResetParamlist)
                    {
                        // One notice is sent for each invalidated approval week, with the
                        // logged-in employee as the originator.
                        global::PelmeviaTime.Members.m_RemoteObject.DoEmailNotificationOnTimecardApprovalReset(item.iKeyOrig, item.iKeyEmp, item.dtWeekStart, item.dtChangedDate);
                    }
                }

            }
            catch (Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Error, "Exception saving timecards: " + ex.Message);
                MessageBox.Show("Failed to save the timecards: " + ex.Message, "Error");
                oTran.Rollback();
                bOk = false;
            }
            #endregion
            finally
            {
                WtDbConnectionMgr.CloseConnection(oConn);
            }
            // This is true only when the commit was reached; the archive and stamp-conflict exits
            // return false before it.
            return bOk;
        }	
        #endregion
	
    }
}
