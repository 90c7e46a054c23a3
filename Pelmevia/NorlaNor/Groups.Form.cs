/*
 * Edits one row of the groups table through a tabbed form. Groups_Load sets the day labels and
 * fills the three payroll code combos, then LoadGroup copies a group into the controls: a stored
 * row found by the grp_id cell of the chosen list row, or a new or copied WtGroups. LoadGroup ends
 * by recording the schedule baseline and clearing the dirty state. Save reads the same controls
 * back into that one object, m_CurrentGroup, and inserts or updates it keyed on grp_id. Per-day
 * controls are reached through array properties indexed by the row counted from the system's first
 * day of the week, and the column suffixes 1 to 7 follow that row order.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Pelmevia.DataAccess;
using Pelmevia.Generated;
using Pelmevia.Utility;
using PelmeviaTime;
using PelviRix;

namespace Pelmevia.NorlaNor
{
	/// <summary>
	/// The group form's controls and its load and save: one row of table groups, the group of the
	/// list's selected row (Previous and Next walk the list's rows) or a new one (from defaults, or
	/// from a copy). The rest of the form's logic is in Groups.cs and Groups.Designer.cs.
	/// </summary>
	public partial class Groups : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolPrevious;
		private System.Windows.Forms.ToolStripButton toolNext;
		private System.Windows.Forms.GroupBox gbGroupName;
		private System.Windows.Forms.TextBox tbGroupName;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabSchedule;
		private System.Windows.Forms.TabPage tabInOut;
		private System.Windows.Forms.TabPage tabBreaks;
		private System.Windows.Forms.TabPage tabMeals;
		private System.Windows.Forms.TabPage tabOvertime;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.CheckBox cbPrior;
		/// <summary>
		/// Number of prior periods, up to 26; LoadGroup resets it to 0 for every group, and it is
		/// not among the values Save writes to the row.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numPrior;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblDay1;
		private Pelmevia.NorlaNor.WtTime wtScheduleIn1;
		private Pelmevia.NorlaNor.WtTime wtScheduleOut1;
		private System.Windows.Forms.Label lblDay2;
		private Pelmevia.NorlaNor.WtTime wtScheduleIn2;
		private Pelmevia.NorlaNor.WtTime wtScheduleOut2;
		private System.Windows.Forms.Label lblDay3;
		private Pelmevia.NorlaNor.WtTime wtScheduleIn3;
		private Pelmevia.NorlaNor.WtTime wtScheduleOut3;
		private System.Windows.Forms.Label lblDay4;
		private Pelmevia.NorlaNor.WtTime wtScheduleIn4;
		private Pelmevia.NorlaNor.WtTime wtScheduleOut4;
		private System.Windows.Forms.Label lblDay5;
		private Pelmevia.NorlaNor.WtTime wtScheduleIn5;
		private Pelmevia.NorlaNor.WtTime wtScheduleOut5;
		private System.Windows.Forms.Label lblDay6;
		private Pelmevia.NorlaNor.WtTime wtScheduleIn6;
		private Pelmevia.NorlaNor.WtTime wtScheduleOut6;
		private System.Windows.Forms.Label lblDay7;
		private Pelmevia.NorlaNor.WtTime wtScheduleIn7;
		private Pelmevia.NorlaNor.WtTime wtScheduleOut7;
		private System.Windows.Forms.CheckBox cbInOutOnly;
		private System.Windows.Forms.CheckBox cbReportTardyEmployees;
		private System.Windows.Forms.GroupBox gbOvernight;
		private System.Windows.Forms.Label lblOvernight;
		private System.Windows.Forms.DateTimePicker dtPickPunch;
		private System.Windows.Forms.Label lblVisualDay;
		private System.Windows.Forms.Label lblVisualSchedule;
		private System.Windows.Forms.TextBox tbDayStart1;
		private System.Windows.Forms.TextBox tbDayEnd1;
		private System.Windows.Forms.TextBox tbDayStart2;
		private System.Windows.Forms.TextBox tbDayEnd2;
		private System.Windows.Forms.TextBox tbDayStart3;
		private System.Windows.Forms.TextBox tbDayEnd3;
		private System.Windows.Forms.TextBox tbDayStart4;
		private System.Windows.Forms.TextBox tbDayEnd4;
		private System.Windows.Forms.TextBox tbDayStart5;
		private System.Windows.Forms.TextBox tbDayEnd5;
		private System.Windows.Forms.TextBox tbDayStart6;
		private System.Windows.Forms.TextBox tbDayEnd6;
		private System.Windows.Forms.TextBox tbDayStart7;
		private System.Windows.Forms.TextBox tbDayEnd7;
		private System.Windows.Forms.GroupBox gbIn;
		private System.Windows.Forms.Label lblGrace;
		private System.Windows.Forms.NumericUpDown numInGrace;
		private System.Windows.Forms.RadioButton rbInGrace;
		private System.Windows.Forms.RadioButton rbInPenalty;
		private System.Windows.Forms.Label lblInGraceInfo;
		private System.Windows.Forms.Label lblRoundTo;
		private System.Windows.Forms.NumericUpDown numInRoundTo;
		private System.Windows.Forms.Label lblRoundUp;
		private System.Windows.Forms.NumericUpDown numInRoundAfter;
		private System.Windows.Forms.CheckBox cbInSchedule;
		private System.Windows.Forms.Label lblInRoundInfo;
		private System.Windows.Forms.CheckBox cbEarlyIn;
		private System.Windows.Forms.Label lblInEarlyInInfo;
		private System.Windows.Forms.CheckBox checkInShiftBuffer;
		private System.Windows.Forms.Label lblPrelim;
		private System.Windows.Forms.NumericUpDown numPrelim;
		private System.Windows.Forms.Label lblPrelimInfo;
		private System.Windows.Forms.GroupBox gbOut;
		private System.Windows.Forms.Label lblOutGrace;
		private System.Windows.Forms.NumericUpDown numOutGrace;
		private System.Windows.Forms.RadioButton rbOutGrace;
		private System.Windows.Forms.RadioButton rbOutPenalty;
		private System.Windows.Forms.Label lblOutGraceInfo;
		private System.Windows.Forms.Label lblOutRoundTo;
		private System.Windows.Forms.NumericUpDown numOutRoundTo;
		private System.Windows.Forms.Label lblOutAfter;
		private System.Windows.Forms.NumericUpDown numOutRoundAfter;
		private System.Windows.Forms.CheckBox cbOutSchedule;
		private System.Windows.Forms.Label lblOutRoundInfo;
		private System.Windows.Forms.CheckBox cbLateOut;
		private System.Windows.Forms.Label lblOutLateOutInfo;
		private System.Windows.Forms.CheckBox checkOutShiftBuffer;
		private System.Windows.Forms.Label lblConclude;
		private System.Windows.Forms.NumericUpDown numConclude;
		private System.Windows.Forms.Label lblConcludeInfo;
		private System.Windows.Forms.CheckBox cbBreak1;
		private System.Windows.Forms.GroupBox gbBreak1;
		private System.Windows.Forms.Label lblB1Type;
		private System.Windows.Forms.ComboBox cbB1Type;
		private System.Windows.Forms.Label lblB1Durration;
		private Pelmevia.NorlaNor.WtTime wtTimeB1Duration;
		private System.Windows.Forms.CheckBox cbB1Auto;
		private System.Windows.Forms.GroupBox gbB1Eligibility;
		private System.Windows.Forms.Label lblB1EligTime;
		private Pelmevia.NorlaNor.WtTime wtTimeB1Required;
		private System.Windows.Forms.Label lblB1EligTimeUnits;
		private System.Windows.Forms.RadioButton rbB1Prior;
		private System.Windows.Forms.RadioButton rbB1Daily;
		private System.Windows.Forms.Label lblB1TypeInfo;
		private System.Windows.Forms.CheckBox cbMeal1;
		private System.Windows.Forms.GroupBox gbMeal1;
		private System.Windows.Forms.Label lblM1Type;
		private System.Windows.Forms.ComboBox cbM1Type;
		private System.Windows.Forms.Label lblM1Duration;
		private Pelmevia.NorlaNor.WtTime wtTimeM1Duration;
		private System.Windows.Forms.CheckBox cbM1Auto;
		private System.Windows.Forms.GroupBox gbM1Eligible;
		private System.Windows.Forms.Label lblM1TimeRequired;
		private Pelmevia.NorlaNor.WtTime wtTimeM1Required;
		private System.Windows.Forms.RadioButton rbM1Prior;
		private System.Windows.Forms.RadioButton rbM1Daily;
		private System.Windows.Forms.Label lblM1TypeInfo;
		private System.Windows.Forms.CheckBox cbBreak2;
		private System.Windows.Forms.GroupBox gbBreak2;
		private System.Windows.Forms.Label lblB2Type;
		private System.Windows.Forms.ComboBox cbB2Type;
		private System.Windows.Forms.Label lblB2Duration;
		private Pelmevia.NorlaNor.WtTime wtTimeB2Duration;
		private System.Windows.Forms.CheckBox cbB2Auto;
		private System.Windows.Forms.GroupBox gbB2Eligibility;
		private System.Windows.Forms.Label lblB2EligTime;
		private Pelmevia.NorlaNor.WtTime wtTimeB2Required;
		private System.Windows.Forms.Label lblB2EligTimeUnits;
		private System.Windows.Forms.RadioButton rbB2Prior;
		private System.Windows.Forms.RadioButton rbB2Daily;
		private System.Windows.Forms.Label lblB2TypeInfo;
		private System.Windows.Forms.CheckBox cbMeal2;
		private System.Windows.Forms.GroupBox gbMeal2;
		private System.Windows.Forms.Label lblM2Type;
		private System.Windows.Forms.ComboBox cbM2Type;
		private System.Windows.Forms.Label lblM2Duration;
		private Pelmevia.NorlaNor.WtTime wtTimeM2Duration;
		private System.Windows.Forms.CheckBox cbM2Auto;
		private System.Windows.Forms.GroupBox gbM2Eligible;
		private System.Windows.Forms.Label lblM2TimeRequired;
		private Pelmevia.NorlaNor.WtTime wtTimeM2Required;
		private System.Windows.Forms.RadioButton rbM2Prior;
		private System.Windows.Forms.RadioButton rbM2Daily;
		private System.Windows.Forms.Label lblM2TypeInfo;
		private System.Windows.Forms.GroupBox gbRounding;
		private System.Windows.Forms.Label lblBreakRoundTo;
		private System.Windows.Forms.NumericUpDown numBreakRoundTo;
		private System.Windows.Forms.Label lblBreakRoundAfter;
		private System.Windows.Forms.NumericUpDown numBreakRoundAfter;
		private System.Windows.Forms.Label lblBreakRoundInfo;
		private System.Windows.Forms.GroupBox gbMealRounding;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown numMealRoundTo;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown numMealRoundAfter;
		private System.Windows.Forms.Label lblMealRoundInfo;
		private System.Windows.Forms.GroupBox gbOTDefault;
		private System.Windows.Forms.RadioButton rbOTNone;
		private System.Windows.Forms.RadioButton rbOTDaily;
		private System.Windows.Forms.RadioButton rbOTWeekly;
		private System.Windows.Forms.RadioButton rbOTBest;
		private System.Windows.Forms.RadioButton rbOTAnd;
		private System.Windows.Forms.GroupBox gbOTOptions;
		private System.Windows.Forms.CheckBox cbOTOptionCalifornia;
		private System.Windows.Forms.CheckBox cbOTOptionsExportScheduleOnly;
		private System.Windows.Forms.GroupBox gbOTTotal;
		private System.Windows.Forms.Label lblOTWeeklyTotal;
		private System.Windows.Forms.NumericUpDown numOTTotal;
		private System.Windows.Forms.GroupBox gbOT2Total;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.NumericUpDown numOT2Total;
		private System.Windows.Forms.GroupBox gbOTAfter;
		private System.Windows.Forms.GroupBox gbOT2After;
		private System.Windows.Forms.Label lblOTDay1;
		private Pelmevia.NorlaNor.WtTime wtTimeOTDay1;
		private System.Windows.Forms.ComboBox cbOTOverDay1;
		private Pelmevia.NorlaNor.WtTime wtTimeOT2Day1;
		private System.Windows.Forms.ComboBox cbOT2OverDay1;
		private System.Windows.Forms.Label lblOTDay2;
		private Pelmevia.NorlaNor.WtTime wtTimeOTDay2;
		private System.Windows.Forms.ComboBox cbOTOverDay2;
		private Pelmevia.NorlaNor.WtTime wtTimeOT2Day2;
		private System.Windows.Forms.ComboBox cbOT2OverDay2;
		private System.Windows.Forms.Label lblOTDay3;
		private Pelmevia.NorlaNor.WtTime wtTimeOTDay3;
		private System.Windows.Forms.ComboBox cbOTOverDay3;
		private Pelmevia.NorlaNor.WtTime wtTimeOT2Day3;
		private System.Windows.Forms.ComboBox cbOT2OverDay3;
		private System.Windows.Forms.Label lblOTDay4;
		private Pelmevia.NorlaNor.WtTime wtTimeOTDay4;
		private System.Windows.Forms.ComboBox cbOTOverDay4;
		private Pelmevia.NorlaNor.WtTime wtTimeOT2Day4;
		private System.Windows.Forms.ComboBox cbOT2OverDay4;
		private System.Windows.Forms.Label lblOTDay5;
		private Pelmevia.NorlaNor.WtTime wtTimeOTDay5;
		private System.Windows.Forms.ComboBox cbOTOverDay5;
		private Pelmevia.NorlaNor.WtTime wtTimeOT2Day5;
		private System.Windows.Forms.ComboBox cbOT2OverDay5;
		private System.Windows.Forms.Label lblOTDay6;
		private Pelmevia.NorlaNor.WtTime wtTimeOTDay6;
		private System.Windows.Forms.ComboBox cbOTOverDay6;
		private Pelmevia.NorlaNor.WtTime wtTimeOT2Day6;
		private System.Windows.Forms.ComboBox cbOT2OverDay6;
		private System.Windows.Forms.Label lblOTDay7;
		private Pelmevia.NorlaNor.WtTime wtTimeOTDay7;
		private System.Windows.Forms.ComboBox cbOTOverDay7;
		private Pelmevia.NorlaNor.WtTime wtTimeOT2Day7;
		private System.Windows.Forms.ComboBox cbOT2OverDay7;
		private System.Windows.Forms.GroupBox gbRegularHours;
		private System.Windows.Forms.ComboBox cbPayrollCode;
		private System.Windows.Forms.GroupBox gbOTPayroll;
		private System.Windows.Forms.ComboBox cbOTPayrollCode;
		private System.Windows.Forms.GroupBox gbOT2Payroll;
		private System.Windows.Forms.ComboBox cbOT2PayrollCode;

		/// <summary>
		/// The group being shown and saved. LoadGroup replaces it and Save writes every control
		/// into it, so after a failed save the object still holds the edited values. A GrpId of
		/// zero or less makes Save insert rather than update.
		/// </summary>
		private WtGroups m_CurrentGroup;
		private bool m_bDirty;
		// the scheduled ins as loaded or saved at 0-6 by DayOfWeek, the outs at 7-13
		private ArrayList m_FirstScheduleI = new ArrayList();
		/// <summary>
		/// The list's rows, read only through their grp_id cells; it may be null, which keeps
		/// Previous and Next disabled.
		/// </summary>
		private GridEXRow[] m_GroupGridRows;
		/// <summary>
		/// Index into m_GroupGridRows of the shown group; -1 marks a new group and stays -1 after
		/// that group is saved, so LoadGroupNext then opens another blank group.
		/// </summary>
		private int m_SelectedGroupIndex;

		/// <summary>
		/// nSelectedGroupIndex is the row of oRows (the list's rows, column grp_id) to edit; -1
		/// makes a new group, from oGroup (a copy, whose id is 0) or from the defaults when null.
		/// </summary>
		public Groups(int nSelectedGroupIndex, GridEXRow[] oRows, WtGroups oGroup)
		{
			// The constructor only stores its arguments; the database reads and the filling of
			// controls wait for Groups_Load.
			InitializeComponent();
			m_GroupGridRows = oRows;
			m_SelectedGroupIndex = nSelectedGroupIndex;
			m_CurrentGroup = oGroup;
		}

		/// <summary>
		/// Each of these properties builds a fresh array on every access. The index is the row
		/// counted from the system's first day of the week, and it equals the column suffix minus
		/// one.
		/// </summary>
		private WtTime[] ScheduleIns { get { return new WtTime[] { wtScheduleIn1, wtScheduleIn2, wtScheduleIn3, wtScheduleIn4, wtScheduleIn5, wtScheduleIn6, wtScheduleIn7 }; } }
		private WtTime[] ScheduleOuts { get { return new WtTime[] { wtScheduleOut1, wtScheduleOut2, wtScheduleOut3, wtScheduleOut4, wtScheduleOut5, wtScheduleOut6, wtScheduleOut7 }; } }
		private WtTime[] OTTimes { get { return new WtTime[] { wtTimeOTDay1, wtTimeOTDay2, wtTimeOTDay3, wtTimeOTDay4, wtTimeOTDay5, wtTimeOTDay6, wtTimeOTDay7 }; } }
		private WtTime[] OT2Times { get { return new WtTime[] { wtTimeOT2Day1, wtTimeOT2Day2, wtTimeOT2Day3, wtTimeOT2Day4, wtTimeOT2Day5, wtTimeOT2Day6, wtTimeOT2Day7 }; } }
		private ComboBox[] OTOvers { get { return new ComboBox[] { cbOTOverDay1, cbOTOverDay2, cbOTOverDay3, cbOTOverDay4, cbOTOverDay5, cbOTOverDay6, cbOTOverDay7 }; } }
		private ComboBox[] OT2Overs { get { return new ComboBox[] { cbOT2OverDay1, cbOT2OverDay2, cbOT2OverDay3, cbOT2OverDay4, cbOT2OverDay5, cbOT2OverDay6, cbOT2OverDay7 }; } }
		/// <summary>
		/// The order fixes the stored method number: index 0 is Daily, 1 Weekly, 2 Best, 3 And and
		/// 4 None. LoadGroup checks OTMethods[GrpOvtDayOrWk] and Save stores the checked index, so
		/// reordering this array changes the meaning of saved rows; a new group's value of 1 shows
		/// Weekly.
		/// </summary>
		private RadioButton[] OTMethods { get { return new RadioButton[] { rbOTDaily, rbOTWeekly, rbOTBest, rbOTAnd, rbOTNone }; } }

		private void Groups_Load(object sender, System.EventArgs e)
		{
			PelmeviaLanguageStringBuilder.GetLanguageStrings(this.Controls, "GROUP");
			this.Icon = WtIcons.App;
			this.Text = WtLanguageStrings.EDIT_GROUPFORM_TITLE;
			this.btnSave.Text = WtLanguageStrings.BTN_SAVE;
			this.toolPrevious.Image = WtImages.previous;
			this.toolNext.Image = WtImages.next;
			// Walking is allowed only for an existing group opened from the list; a new or copied
			// group has no row to move from.
			this.toolPrevious.Enabled = this.toolNext.Enabled = m_GroupGridRows != null && m_SelectedGroupIndex >= 0;

			// Row n is the nth day from the system's first day of the week (Jan 6 2008 was a Sunday).
			DateTime dtFirst = new DateTime(2008, 1, 6).AddDays(Members.m_Globals.Sys1stDay);
			// Example: with Sys1stDay 1, dtFirst is the Monday after that Sunday, so row 0 reads
			// Monday and row 6 reads Sunday. Names come from the current culture, in full for the
			// schedule rows and abbreviated (ddd) for the overtime rows.
			Label[] alblDays = { lblDay1, lblDay2, lblDay3, lblDay4, lblDay5, lblDay6, lblDay7 };
			Label[] alblOTDays = { lblOTDay1, lblOTDay2, lblOTDay3, lblOTDay4, lblOTDay5, lblOTDay6, lblOTDay7 };
			for (int i = 0; i < 7; i++)
			{
				alblDays[i].Text = dtFirst.AddDays(i).ToString("dddd");
				alblOTDays[i].Text = dtFirst.AddDays(i).ToString("ddd");
				// Only the schedule in and out boxes follow the Military setting; the overtime,
				// break and meal time boxes are set up with IsHours true in InitializeComponent.
				ScheduleIns[i].IsMilitary = ScheduleOuts[i].IsMilitary = Members.Military;
			}

			// Only active codes (record_status 1) are offered, ordered by code text. The combos
			// must be filled before LoadGroup runs, because SelectPayrollCode searches their items
			// by id.
			WtSqlSelect sqlCodes = new WtSqlSelect();
			sqlCodes.AddFromTable("payroll_codes");
			sqlCodes.AddSelectColumn("paycd_id");
			sqlCodes.AddSelectColumn("paycd_payroll_cd");
			sqlCodes.AddWhereCriteria("record_status", "=", 1);
			sqlCodes.SetOrderBy("paycd_payroll_cd");
			WtSqlResults results = sqlCodes.ExecuteSql();
			foreach (ComboBox cb in new ComboBox[] { cbPayrollCode, cbOTPayrollCode, cbOT2PayrollCode })
			{
				// Every combo starts with an empty item of id 0, which is what a group without a
				// code stores and what SelectPayrollCode falls back to.
				cb.Items.Add(new PelmeviaMembers.WtDualObject { Id = 0, Name = "" });
				for (int i = 0; i < results.RowCount; i++)
					cb.Items.Add(new PelmeviaMembers.WtDualObject { Id = results.GetValueAsInt("paycd_id", i), Name = results.GetValueAsString("paycd_payroll_cd", i) });
			}

			// An existing group is read again from the database by the grp_id in its list row;
			// otherwise the constructor's copy, or null for the defaults, goes straight to
			// LoadGroup.
			if (m_SelectedGroupIndex >= 0)
				LoadGroup(Convert.ToDecimal(m_GroupGridRows[m_SelectedGroupIndex].Cells["grp_id"].Value));
			else
				LoadGroup(m_CurrentGroup);
		}

		/// <summary>The group with this id, as it is stored.</summary>
		private void LoadGroup(decimal grpId)
		{
			// The object is keyed on grp_id alone before Retrieve, and it is then handed on as the
			// group to show and later save.
			WtGroups grp = new WtGroups();
			grp.AddKeyField("grp_id");
			grp.GrpId = grpId;
			grp.Retrieve();
			LoadGroup(grp);
		}

		/// <summary>
		/// Shows the group's settings; null shows a new group's: no schedule, weekly overtime
		/// after 40 hours, early in and late out paid (as the table's defaults have them).
		/// </summary>
		private void LoadGroup(WtGroups grp)
		{
			// Only these five fields are set; GrpOvtDayOrWk 1 selects Weekly in OTMethods, which
			// goes with the 40 weekly hours.
			if (grp == null)
			{
				grp = new WtGroups();
				grp.GrpName = "";
				grp.GrpOvtDayOrWk = 1;
				grp.GrpWklyOvtHrs = 40;
				grp.GrpEarlyIn = 1;
				grp.GrpLateOut = 1;
			}
			m_CurrentGroup = grp;
			tbGroupName.Text = grp.GrpName;

			// Each array lists columns 1 to 7 in row order. The overtime option arrays read the
			// same columns, grp_ml_in and grp_ov2 with suffixes, that Save writes through
			// SaveOvertime.
			DateTime[] adtIn = { grp.GrpStart1, grp.GrpStart2, grp.GrpStart3, grp.GrpStart4, grp.GrpStart5, grp.GrpStart6, grp.GrpStart7 };
			DateTime[] adtOut = { grp.GrpEnd1, grp.GrpEnd2, grp.GrpEnd3, grp.GrpEnd4, grp.GrpEnd5, grp.GrpEnd6, grp.GrpEnd7 };
			DateTime[] adtOT = { grp.GrpReg1, grp.GrpReg2, grp.GrpReg3, grp.GrpReg4, grp.GrpReg5, grp.GrpReg6, grp.GrpReg7 };
			DateTime[] adtOTOver = { grp.GrpMlIn1, grp.GrpMlIn2, grp.GrpMlIn3, grp.GrpMlIn4, grp.GrpMlIn5, grp.GrpMlIn6, grp.GrpMlIn7 };
			DateTime[] adtOT2 = { grp.GrpOvt1, grp.GrpOvt2, grp.GrpOvt3, grp.GrpOvt4, grp.GrpOvt5, grp.GrpOvt6, grp.GrpOvt7 };
			DateTime[] adtOT2Over = { grp.GrpOv21, grp.GrpOv22, grp.GrpOv23, grp.GrpOv24, grp.GrpOv25, grp.GrpOv26, grp.GrpOv27 };
			for (int i = 0; i < 7; i++)
			{
				ScheduleIns[i].Value = adtIn[i];
				ScheduleOuts[i].Value = adtOut[i];
				OTTimes[i].Value = adtOT[i];
				// The stored option is a datetime, which LoadOvertime turns into a combo index.
				OTOvers[i].SelectedIndex = LoadOvertime(adtOTOver[i]);
				OT2Times[i].Value = adtOT2[i];
				OT2Overs[i].SelectedIndex = LoadOvertime(adtOT2Over[i]);
			}
			cbReportTardyEmployees.Checked = grp.GrpReportTardy != 0;

			numInRoundTo.Value = grp.GrpInRoundTo;
			numInRoundAfter.Value = grp.GrpInRoundAfter;
			numInGrace.Value = grp.GrpInGrace;
			rbInGrace.Checked = grp.GrpInPenalty == 0;
			rbInPenalty.Checked = grp.GrpInPenalty != 0;
			cbInSchedule.Checked = grp.GrpInRoundSched != 0;
			cbEarlyIn.Checked = grp.GrpEarlyIn != 0;
			// Setting Checked raises CheckedChanged only when the value changes, so the handler is
			// also called directly; this brings the dependent controls in line with the loaded
			// value either way, and the same pattern follows for late out and in/out only.
			cbEarlyIn_CheckedChanged(null, null);
			if (cbEarlyIn.Checked)
			{
				// The stored buffer flag is read only when early in is on.
				checkInShiftBuffer.Checked = grp.GrpInBuffer != 0;
				checkInShiftBuffer_CheckedChanged(null, null);
			}
			numPrelim.Value = grp.GrpPrelim;

			numOutRoundTo.Value = grp.GrpOutRoundTo;
			numOutRoundAfter.Value = grp.GrpOutRoundAfter;
			numOutGrace.Value = grp.GrpOutGrace;
			rbOutGrace.Checked = grp.GrpOutPenalty == 0;
			rbOutPenalty.Checked = grp.GrpOutPenalty != 0;
			cbOutSchedule.Checked = grp.GrpOutRoundSched != 0;
			cbLateOut.Checked = grp.GrpLateOut != 0;
			cbLateOut_CheckedChanged(null, null);
			if (cbLateOut.Checked)
			{
				checkOutShiftBuffer.Checked = grp.GrpOutBuffer != 0;
				checkOutShiftBuffer_CheckedChanged(null, null);
			}
			numConclude.Value = grp.GrpConclude;

			// The same routine fills each of the four panels. The bMeal argument is false for
			// breaks and true for meals, and the six integers are that panel's columns in the
			// order on, type, duration, auto, required, daily.
			LoadBreakMeal(cbBreak1, gbBreak1, cbB1Type, wtTimeB1Duration, cbB1Auto, wtTimeB1Required, rbB1Prior, rbB1Daily, lblB1TypeInfo, false,
				grp.GrpBrk1, grp.GrpBrk1Type, grp.GrpBrk1Dur, grp.GrpBrk1Auto, grp.GrpBrk1Req, grp.GrpBrk1Daily);
			LoadBreakMeal(cbBreak2, gbBreak2, cbB2Type, wtTimeB2Duration, cbB2Auto, wtTimeB2Required, rbB2Prior, rbB2Daily, lblB2TypeInfo, false,
				grp.GrpBrk2, grp.GrpBrk2Type, grp.GrpBrk2Dur, grp.GrpBrk2Auto, grp.GrpBrk2Req, grp.GrpBrk2Daily);
			LoadBreakMeal(cbMeal1, gbMeal1, cbM1Type, wtTimeM1Duration, cbM1Auto, wtTimeM1Required, rbM1Prior, rbM1Daily, lblM1TypeInfo, true,
				grp.GrpMeal1, grp.GrpMeal1Type, grp.GrpMeal1Dur, grp.GrpMeal1Auto, grp.GrpMeal1Req, grp.GrpMeal1Daily);
			LoadBreakMeal(cbMeal2, gbMeal2, cbM2Type, wtTimeM2Duration, cbM2Auto, wtTimeM2Required, rbM2Prior, rbM2Daily, lblM2TypeInfo, true,
				grp.GrpMeal2, grp.GrpMeal2Type, grp.GrpMeal2Dur, grp.GrpMeal2Auto, grp.GrpMeal2Req, grp.GrpMeal2Daily);
			numBreakRoundTo.Value = grp.GrpBrkRoundTo;
			numBreakRoundAfter.Value = grp.GrpBrkRoundAfter;
			numMealRoundTo.Value = grp.GrpMealRoundTo;
			numMealRoundAfter.Value = grp.GrpMealRoundAfter;
			cbInOutOnly.Checked = grp.GrpInOutOnly != 0;
			cbInOutOnly_CheckedChanged(null, null);

			// The stored method is clamped to the five buttons, e.g. 7 checks None and -1 checks
			// Daily, so an out-of-range value cannot index past the array.
			OTMethods[Math.Max(0, Math.Min(4, grp.GrpOvtDayOrWk))].Checked = true;
			cbOTOptionCalifornia.Checked = grp.GrpOtCalifornia != 0;
			// Only exactly 1 checks this box, while the other flags treat any nonzero value as on;
			// Save writes 0 or 1.
			cbOTOptionsExportScheduleOnly.Checked = grp.GrpExpSchOrAct == 1;
			// NumericUpDown throws when Value is above Maximum, which is 168 here, so larger
			// stored hours are cut to 168.
			numOTTotal.Value = Math.Min(numOTTotal.Maximum, grp.GrpWklyOvtHrs);
			numOT2Total.Value = Math.Min(numOT2Total.Maximum, grp.GrpWklyOv2Hrs);
			SelectPayrollCode(cbPayrollCode, grp.GrpRegularPayrollCodeId);
			SelectPayrollCode(cbOTPayrollCode, grp.GrpOtPayrollCodeId);
			SelectPayrollCode(cbOT2PayrollCode, grp.GrpOt2PayrollCodeId);
			// The choice to recalculate prior periods is not loaded from the group, and it starts
			// unchecked at 0 for every group shown.
			cbPrior.Checked = false;
			numPrior.Value = 0;

			// Order matters here. The labels and the schedule baseline are built from the loaded
			// values, and then the work-day boxes are emptied. ClearDirty comes last because the
			// assignments above fire handlers such as Setting_Changed, which mark the form as
			// changed.
			UpdateInLabel();
			UpdateOutLabel();
			KeepSchedule();
			ClearTestData();
			ClearDirty();
		}

		/// <summary>The option of an overtime combo, as SaveOvertime keeps it (1 or 2 minutes past MinSqlDateTime; else 0).</summary>
		private static int LoadOvertime(DateTime dtOption)
		{
			// Example: MinSqlDateTime plus 2 minutes gives 2 (Over Schedule) and plus 1 minute
			// gives 1 (All Hours). DateTime.MinValue, whose year is 1, or any other minute gives 0
			// (Hours Over).
			return dtOption.Year > 1 && (dtOption.Minute == 1 || dtOption.Minute == 2) ? dtOption.Minute : 0;
		}

		/// <summary>
		/// Fills one break or meal panel from its stored integers, whose durations are counted in
		/// minutes.
		/// </summary>
		private void LoadBreakMeal(CheckBox cbOn, GroupBox gb, ComboBox cbType, WtTime wtDuration, CheckBox cbAuto, WtTime wtRequired,
			RadioButton rbPrior, RadioButton rbDaily, Label lblInfo, bool bMeal, int nOn, int nType, int nDuration, int nAuto, int nRequired, int nDaily)
		{
			cbOn.Checked = nOn != 0;
			// SelectedIndex is set first and clamped to the five type items (0 to 4). Setting it
			// may fire the type combo's handler, so the times and checks assigned after it are the
			// values that stay.
			cbType.SelectedIndex = Math.Max(0, Math.Min(4, nType));
			// Minutes become a time offset from MinSqlDateTime, e.g. 15 shows as 0:15; zero or
			// less shows the empty DateTime.MinValue.
			wtDuration.Value = nDuration > 0 ? Members.MinSqlDateTime.AddMinutes(nDuration) : DateTime.MinValue;
			wtRequired.Value = nRequired > 0 ? Members.MinSqlDateTime.AddMinutes(nRequired) : DateTime.MinValue;
			cbAuto.Checked = nAuto != 0;
			rbPrior.Checked = nDaily == 0;
			rbDaily.Checked = nDaily != 0;
			// Both calls take the index the combo ended up with, not nType, so the panel reflects
			// a clamped type.
			BreakMealTypeChangedNoValueReset(cbType.SelectedIndex, wtDuration, cbAuto, wtRequired, rbPrior, rbDaily);
			BreakMealInfoChanged(lblInfo, cbType.SelectedIndex, wtDuration, cbAuto, wtRequired, rbPrior, rbDaily, bMeal);
			// The panel is enabled only while its on box is checked; its values are loaded even
			// when that box is off.
			gb.Enabled = cbOn.Checked;
		}

		/// <summary>
		/// Starts on the blank item and selects the last item whose id matches. An id that is not
		/// among the active codes, or 0, leaves the blank item selected.
		/// </summary>
		private static void SelectPayrollCode(ComboBox cb, int nCodeId)
		{
			cb.SelectedIndex = 0;
			for (int i = 0; i < cb.Items.Count; i++)
			{
				if (((PelmeviaMembers.WtDualObject)cb.Items[i]).Id == nCodeId)
					cb.SelectedIndex = i;
			}
		}

		/// <summary>Pins the schedule's rows to their days and keeps them (m_FirstScheduleI), for ScheduleChanged.</summary>
		private void KeepSchedule()
		{
			// SetAllRelativeDates runs before the values are copied, so the baseline holds the
			// values as that call leaves them.
			SetAllRelativeDates();
			// Fourteen null slots are made up front because the ArrayList indexer cannot add
			// entries; assigning past Count would throw.
			m_FirstScheduleI = new ArrayList(new object[14]);
			for (int i = 0; i < 7; i++)
			{
				// Row i is day (Sys1stDay + i) mod 7 in DayOfWeek numbering. For example, with
				// Sys1stDay 1, row 6 goes to slot 0 (Sunday) and its out time to slot 7, so the
				// baseline is keyed by weekday rather than by row.
				int nDay = (Members.m_Globals.Sys1stDay + i) % 7;
				m_FirstScheduleI[nDay] = ScheduleIns[i].Value;
				m_FirstScheduleI[nDay + 7] = ScheduleOuts[i].Value;
			}
		}

		/// <summary>
		/// Saves the form into one row of groups: the name must be given and no other active group
		/// may have it, and the overtime setup must pass CheckValidOvertimeSetup (unless there is
		/// no overtime). A saved group that existed before has its employees' timecards
		/// recalculated (Recalc). False when nothing was saved.
		/// </summary>
		private bool Save()
		{
			// The name is trimmed, so a name made only of spaces counts as empty and the stored
			// name has no outer spaces.
			string sName = tbGroupName.Text.Trim();
			if (sName.Length == 0)
			{
				MessageBox.Show("Enter a name for this group.", "Group Name");
				tbGroupName.Focus();
				return false;
			}
			// Counts active rows with the same name. Leaving out this group's own id lets an
			// existing group keep its name when it is saved again.
			WtSqlSelect sqlName = new WtSqlSelect();
			sqlName.AddFromTable("groups");
			sqlName.AddSelectColumn("count(grp_id) as 'groups'");
			sqlName.AddWhereCriteria("grp_name", "=", sName);
			sqlName.AddWhereCriteria("record_status", "=", 1);
			sqlName.AddWhereCriteria("grp_id", "<>", m_CurrentGroup.GrpId);
			if (sqlName.ExecuteSql().GetValueAsInt("groups", 0) > 0)
			{
				MessageBox.Show("Another group is already named " + sName + ". Group names must be unique.", "Group Name");
				tbGroupName.Focus();
				return false;
			}
			// The checked button's index is the method number stored below; 4 (None) needs no
			// per-day setup, so only the other methods go through the check.
			int nMethod = Array.FindIndex(OTMethods, rb => rb.Checked);
			if (nMethod != 4 && !CheckValidOvertimeSetup(nMethod))
				return false;

			WtGroups grp = m_CurrentGroup;
			// An id of zero or less, as a copy has, means the row is inserted rather than updated.
			bool bNew = grp.GrpId <= 0;
			try
			{
				if (bNew)
				{
					// The new id is the highest id in the table plus one, e.g. 12 gives 13. The
					// query has no status filter, so inactive rows count too and their ids are not
					// reused.
					WtSqlSelect sqlId = new WtSqlSelect();
					sqlId.AddFromTable("groups");
					sqlId.AddSelectColumn("max(grp_id) as 'grp_id'");
					grp.GrpId = sqlId.ExecuteSql().GetValueAsDecimal("grp_id", 0) + 1;
					// Only a new row's status is set; an updated row keeps the status it had.
					grp.RecordStatus = 1;
				}
				grp.GrpName = sName;
				for (int i = 0; i < 7; i++)
				{
					// Columns are named by suffix 1 to 7 in row order, e.g. row 0 writes
					// grp_start1, the column LoadGroup reads into the first schedule row.
					string n = (i + 1).ToString();
					grp.SetFieldValue("grp_start" + n, SaveTime(ScheduleIns[i]));
					grp.SetFieldValue("grp_end" + n, SaveTime(ScheduleOuts[i]));
					grp.SetFieldValue("grp_reg" + n, SaveTime(OTTimes[i]));
					// The overtime option goes into a datetime column next to its hours, and
					// SaveOvertime receives the hours box as well.
					grp.SetFieldValue("grp_ml_in" + n, SaveOvertime(OTOvers[i], OTTimes[i]));
					grp.SetFieldValue("grp_ovt" + n, SaveTime(OT2Times[i]));
					grp.SetFieldValue("grp_ov2" + n, SaveOvertime(OT2Overs[i], OT2Times[i]));
				}
				grp.GrpInOutOnly = cbInOutOnly.Checked ? 1 : 0;
				grp.GrpReportTardy = cbReportTardyEmployees.Checked ? 1 : 0;
				grp.GrpInGrace = (int)numInGrace.Value;
				grp.GrpInPenalty = rbInPenalty.Checked ? 1 : 0;
				grp.GrpInRoundTo = (int)numInRoundTo.Value;
				grp.GrpInRoundAfter = (int)numInRoundAfter.Value;
				grp.GrpInRoundSched = cbInSchedule.Checked ? 1 : 0;
				grp.GrpEarlyIn = cbEarlyIn.Checked ? 1 : 0;
				grp.GrpInBuffer = checkInShiftBuffer.Checked ? 1 : 0;
				grp.GrpPrelim = (int)numPrelim.Value;
				grp.GrpOutGrace = (int)numOutGrace.Value;
				grp.GrpOutPenalty = rbOutPenalty.Checked ? 1 : 0;
				grp.GrpOutRoundTo = (int)numOutRoundTo.Value;
				grp.GrpOutRoundAfter = (int)numOutRoundAfter.Value;
				grp.GrpOutRoundSched = cbOutSchedule.Checked ? 1 : 0;
				grp.GrpLateOut = cbLateOut.Checked ? 1 : 0;
				grp.GrpOutBuffer = checkOutShiftBuffer.Checked ? 1 : 0;
				grp.GrpConclude = (int)numConclude.Value;
				SaveBreakMeal(grp, "grp_brk1", cbBreak1, cbB1Type, wtTimeB1Duration, cbB1Auto, wtTimeB1Required, rbB1Daily);
				SaveBreakMeal(grp, "grp_brk2", cbBreak2, cbB2Type, wtTimeB2Duration, cbB2Auto, wtTimeB2Required, rbB2Daily);
				SaveBreakMeal(grp, "grp_meal1", cbMeal1, cbM1Type, wtTimeM1Duration, cbM1Auto, wtTimeM1Required, rbM1Daily);
				SaveBreakMeal(grp, "grp_meal2", cbMeal2, cbM2Type, wtTimeM2Duration, cbM2Auto, wtTimeM2Required, rbM2Daily);
				grp.GrpBrkRoundTo = (int)numBreakRoundTo.Value;
				grp.GrpBrkRoundAfter = (int)numBreakRoundAfter.Value;
				grp.GrpMealRoundTo = (int)numMealRoundTo.Value;
				grp.GrpMealRoundAfter = (int)numMealRoundAfter.Value;
				grp.GrpOvtDayOrWk = nMethod;
				grp.GrpOtCalifornia = cbOTOptionCalifornia.Checked ? 1 : 0;
				grp.GrpExpSchOrAct = cbOTOptionsExportScheduleOnly.Checked ? 1 : 0;
				grp.GrpWklyOvtHrs = (int)numOTTotal.Value;
				grp.GrpWklyOv2Hrs = (int)numOT2Total.Value;
				// The cast needs a selected item; LoadGroup always leaves one selected, at least
				// the blank item of id 0.
				grp.GrpRegularPayrollCodeId = ((PelmeviaMembers.WtDualObject)cbPayrollCode.SelectedItem).Id;
				grp.GrpOtPayrollCodeId = ((PelmeviaMembers.WtDualObject)cbOTPayrollCode.SelectedItem).Id;
				grp.GrpOt2PayrollCodeId = ((PelmeviaMembers.WtDualObject)cbOT2PayrollCode.SelectedItem).Id;

				// Keys are reset to grp_id alone, so the write is keyed on grp_id whatever keys
				// the object carried before.
				grp.ClearKeys();
				grp.AddKeyField("grp_id");
				if (bNew)
					grp.Insert();
				else
				{
					grp.Update();
					Recalc();
				}
				// The baseline is taken again from the saved values, so later schedule changes are
				// judged against what is now stored.
				KeepSchedule();
				MessageBox.Show(WtLanguageStrings.SUCCESS_GROUP_SAVED, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return true;
			}
			catch (Exception ex)
			{
				PelmeviaLogger.Log(WtLogLevel.Error, "Error saving group: " + ex.Message);
				MessageBox.Show(ex.Message, WtLanguageStrings.ERROR_ERROR);
				// A failed insert puts the id back to 0. The next try then counts as new and asks
				// for a fresh id, instead of updating a row that was never written.
				if (bNew)
					grp.GrpId = 0;
				return false;
			}
		}

		/// <summary>A time kept as the table keeps times of day (on MinSqlDateTime); an empty one as NULL (DateTime.MinValue).</summary>
		private static DateTime SaveTime(WtTime wtTime)
		{
			return wtTime.Value > Members.MinSqlDateTime ? Members.EqualizeDate(wtTime.Value) : DateTime.MinValue;
		}

		/// <summary>
		/// Writes one panel into columns named from the prefix, e.g. grp_brk1 gives grp_brk1_type
		/// and grp_brk1_dur. The Prior button is not stored, since a daily value of 0 stands for
		/// it, as LoadBreakMeal reads it back.
		/// </summary>
		private static void SaveBreakMeal(WtGroups grp, string sColumn, CheckBox cbOn, ComboBox cbType, WtTime wtDuration, CheckBox cbAuto, WtTime wtRequired, RadioButton rbDaily)
		{
			grp.SetFieldValue(sColumn, cbOn.Checked ? 1 : 0);
			// SelectedIndex is -1 when nothing is selected, which stores type 0.
			grp.SetFieldValue(sColumn + "_type", Math.Max(0, cbType.SelectedIndex));
			// ValueMinutes goes into the column that LoadBreakMeal reads as minutes and turns into
			// a time offset.
			grp.SetFieldValue(sColumn + "_dur", wtDuration.ValueMinutes);
			grp.SetFieldValue(sColumn + "_auto", cbAuto.Checked ? 1 : 0);
			grp.SetFieldValue(sColumn + "_req", wtRequired.ValueMinutes);
			grp.SetFieldValue(sColumn + "_daily", rbDaily.Checked ? 1 : 0);
		}

		/// <summary>
		/// After a save: the next row of the list (after the last, the first) for a group of the
		/// list; a new group's form again for a new one.
		/// </summary>
		private void LoadGroupNext()
		{
			// This is the same test that enables the toolbar in Groups_Load: a group from the list
			// moves on to the next row, and anything else starts blank.
			if (m_GroupGridRows != null && m_SelectedGroupIndex >= 0)
				toolNext_Click(null, null);
			else
				LoadGroup((WtGroups)null);
		}

		private void toolNext_Click(object sender, System.EventArgs e)
		{
			// The form moves only when CheckDirty returns true; otherwise the current group stays.
			if (CheckDirty())
			{
				// Wraps around: with 5 rows, index 4 goes to 0, and the new row is read again from
				// the database by its grp_id.
				m_SelectedGroupIndex = (m_SelectedGroupIndex + 1) % m_GroupGridRows.Length;
				LoadGroup(Convert.ToDecimal(m_GroupGridRows[m_SelectedGroupIndex].Cells["grp_id"].Value));
			}
		}

		private void toolPrevious_Click(object sender, System.EventArgs e)
		{
			if (CheckDirty())
			{
				// Adding Length before the modulo keeps the operand non-negative, since C# % keeps
				// the sign of the left side: with 5 rows, index 0 gives (0 + 5 - 1) % 5 = 4.
				m_SelectedGroupIndex = (m_SelectedGroupIndex + m_GroupGridRows.Length - 1) % m_GroupGridRows.Length;
				LoadGroup(Convert.ToDecimal(m_GroupGridRows[m_SelectedGroupIndex].Cells["grp_id"].Value));
			}
		}

		/// <summary>Empties the work days shown for the picked punch date, which a schedule change makes stale.</summary>
		private void ClearTestData()
		{
			// Fourteen read-only boxes, a start and an end for each of the seven rows.
			foreach (TextBox tb in new TextBox[] { tbDayStart1, tbDayStart2, tbDayStart3, tbDayStart4, tbDayStart5, tbDayStart6, tbDayStart7,
				tbDayEnd1, tbDayEnd2, tbDayEnd3, tbDayEnd4, tbDayEnd5, tbDayEnd6, tbDayEnd7 })
				tb.Text = "";
		}

		/// <summary>
		/// False, which CheckValidOvertimeSetup reports as "Overtime after must be set up for each
		/// day that has a schedule", when the day has a scheduled in but neither an overtime after
		/// time nor an overtime option.
		/// </summary>
		private bool CheckValidOTSetup(WtTime wtIn, WtTime wtOT, ComboBox cbOT, WtTime wtOT2, ComboBox cbOT2)
		{
			// Example: a scheduled in of 8:00 with overtime after 0:00 and Hours Over (index 0)
			// gives false. An empty in (not past MinSqlDateTime), an overtime time above zero, or
			// All Hours or Over Schedule gives true.
			return !(wtIn.Value > Members.MinSqlDateTime) || wtOT.Value.TimeOfDay > TimeSpan.Zero || cbOT.SelectedIndex > 0;
		}

		private void dtPickPunch_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateTestData();
		}

		private void Setting_Changed(object sender, System.EventArgs e)
		{
			// Shared by the overtime buttons, options, totals and per-day combos, which only need
			// to call MakeDirty.
			MakeDirty();
		}

		/// <summary>
		/// Does the same as Setting_Changed for the overtime time boxes, whose TimeChanged handler
		/// carries only the sender.
		/// </summary>
		private void SettingTime_Changed(object sender)
		{
			MakeDirty();
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// Close raises FormClosing, so the dirty check there also guards this button. Because
			// btnClose is the CancelButton, Escape leads here too.
			Close();
		}

		private void Groups_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Cancels closing, whatever its cause, when CheckDirty returns false.
			e.Cancel = !CheckDirty();
		}

		private void cbBreak2_CheckedChanged(object sender, System.EventArgs e)
		{
			Break2Setup();
			// With in/out only on, the break 2 type is not applied; the info text and the enabling
			// still run.
			if(!cbInOutOnly.Checked)
				BreakMealTypeChangedNoValueReset(cbB2Type.SelectedIndex, wtTimeB2Duration, cbB2Auto, wtTimeB2Required, rbB2Prior, rbB2Daily);
			B2Info_Changed(null, null);
			gbBreak2.Enabled = cbBreak2.Checked;
		}

		private void cbB2Type_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			BreakMealTypeChanged(cbB2Type.SelectedIndex, wtTimeB2Duration, cbB2Auto, wtTimeB2Required, rbB2Prior, rbB2Daily);
			B2Info_Changed(null, null);
		}

		private void B2Info_Changed(object sender, System.EventArgs e)
		{
			BreakMealInfoChanged(lblB2TypeInfo, cbB2Type.SelectedIndex, wtTimeB2Duration, cbB2Auto, wtTimeB2Required, rbB2Prior, rbB2Daily, false);
		}

		private void wtTimeB2_TimeChanged(object sender)
		{
			// Wired to both the duration and the required box of break 2, so either change
			// refreshes the info text.
			B2Info_Changed(null, null);
		}

		private void cbMeal1_CheckedChanged(object sender, System.EventArgs e)
		{
			// Checking or clearing meal 1 applies its type again without the in/out-only test that
			// cbBreak2_CheckedChanged makes. It then refreshes the info text and enables or
			// disables the panel.
			BreakMealTypeChangedNoValueReset(cbM1Type.SelectedIndex, wtTimeM1Duration, cbM1Auto, wtTimeM1Required, rbM1Prior, rbM1Daily);
			M1Info_Changed(null, null);
			gbMeal1.Enabled = cbMeal1.Checked;
		}

		private void cbM1Type_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// A type change goes through BreakMealTypeChanged, not the NoValueReset form that the
			// load and the on boxes use, and then updates the info text.
			BreakMealTypeChanged(cbM1Type.SelectedIndex, wtTimeM1Duration, cbM1Auto, wtTimeM1Required, rbM1Prior, rbM1Daily);
			M1Info_Changed(null, null);
		}

		private void M1Info_Changed(object sender, System.EventArgs e)
		{
			BreakMealInfoChanged(lblM1TypeInfo, cbM1Type.SelectedIndex, wtTimeM1Duration, cbM1Auto, wtTimeM1Required, rbM1Prior, rbM1Daily, true);
		}

		private void wtTimeM1_TimeChanged(object sender)
		{
			M1Info_Changed(null, null);
		}

		private void cbMeal2_CheckedChanged(object sender, System.EventArgs e)
		{
			BreakMealTypeChangedNoValueReset(cbM2Type.SelectedIndex, wtTimeM2Duration, cbM2Auto, wtTimeM2Required, rbM2Prior, rbM2Daily);
			M2Info_Changed(null, null);
			gbMeal2.Enabled = cbMeal2.Checked;
		}

		private void cbM2Type_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			BreakMealTypeChanged(cbM2Type.SelectedIndex, wtTimeM2Duration, cbM2Auto, wtTimeM2Required, rbM2Prior, rbM2Daily);
			M2Info_Changed(null, null);
		}

		private void M2Info_Changed(object sender, System.EventArgs e)
		{
			BreakMealInfoChanged(lblM2TypeInfo, cbM2Type.SelectedIndex, wtTimeM2Duration, cbM2Auto, wtTimeM2Required, rbM2Prior, rbM2Daily, true);
		}

		private void wtTimeM2_TimeChanged(object sender)
		{
			M2Info_Changed(null, null);
		}

		private void numMealRoundTo_ValueChanged(object sender, System.EventArgs e)
		{
			// Validation runs before the info label is built, so the text reflects whatever values
			// the validation leaves.
			BreakMealRoundToValidate(numMealRoundTo, numMealRoundAfter);
			BreakMealRoundInfo(lblMealRoundInfo, numMealRoundTo, numMealRoundAfter, true);
		}

		private void numMealRoundAfter_ValueChanged(object sender, System.EventArgs e)
		{
			// Unlike the round-to handler, no validation runs here; only the info text is rebuilt.
			BreakMealRoundInfo(lblMealRoundInfo, numMealRoundTo, numMealRoundAfter, true);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Builds and wires every control, and its limits bound what LoadGroup may assign: grace
		/// and round-after go up to 59, round-to to 60, prelim and conclude to 120, weekly totals
		/// to 168 and prior periods to 26. The five items of each type combo and the three items of
		/// each overtime combo fix the indices that are stored. Each break and meal panel starts
		/// disabled until its box is checked. The two rounding boxes share one position on separate
		/// tabs.
		/// </summary>
		private void InitializeComponent()
		{
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolPrevious = new System.Windows.Forms.ToolStripButton();
			this.toolNext = new System.Windows.Forms.ToolStripButton();
			this.gbGroupName = new System.Windows.Forms.GroupBox();
			this.tbGroupName = new System.Windows.Forms.TextBox();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabSchedule = new System.Windows.Forms.TabPage();
			this.tabInOut = new System.Windows.Forms.TabPage();
			this.tabBreaks = new System.Windows.Forms.TabPage();
			this.tabMeals = new System.Windows.Forms.TabPage();
			this.tabOvertime = new System.Windows.Forms.TabPage();
			this.btnHelp = new System.Windows.Forms.Button();
			this.cbPrior = new System.Windows.Forms.CheckBox();
			this.numPrior = new System.Windows.Forms.NumericUpDown();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lblDay1 = new System.Windows.Forms.Label();
			this.wtScheduleIn1 = new Pelmevia.NorlaNor.WtTime();
			this.wtScheduleOut1 = new Pelmevia.NorlaNor.WtTime();
			this.lblDay2 = new System.Windows.Forms.Label();
			this.wtScheduleIn2 = new Pelmevia.NorlaNor.WtTime();
			this.wtScheduleOut2 = new Pelmevia.NorlaNor.WtTime();
			this.lblDay3 = new System.Windows.Forms.Label();
			this.wtScheduleIn3 = new Pelmevia.NorlaNor.WtTime();
			this.wtScheduleOut3 = new Pelmevia.NorlaNor.WtTime();
			this.lblDay4 = new System.Windows.Forms.Label();
			this.wtScheduleIn4 = new Pelmevia.NorlaNor.WtTime();
			this.wtScheduleOut4 = new Pelmevia.NorlaNor.WtTime();
			this.lblDay5 = new System.Windows.Forms.Label();
			this.wtScheduleIn5 = new Pelmevia.NorlaNor.WtTime();
			this.wtScheduleOut5 = new Pelmevia.NorlaNor.WtTime();
			this.lblDay6 = new System.Windows.Forms.Label();
			this.wtScheduleIn6 = new Pelmevia.NorlaNor.WtTime();
			this.wtScheduleOut6 = new Pelmevia.NorlaNor.WtTime();
			this.lblDay7 = new System.Windows.Forms.Label();
			this.wtScheduleIn7 = new Pelmevia.NorlaNor.WtTime();
			this.wtScheduleOut7 = new Pelmevia.NorlaNor.WtTime();
			this.cbInOutOnly = new System.Windows.Forms.CheckBox();
			this.cbReportTardyEmployees = new System.Windows.Forms.CheckBox();
			this.gbOvernight = new System.Windows.Forms.GroupBox();
			this.lblOvernight = new System.Windows.Forms.Label();
			this.dtPickPunch = new System.Windows.Forms.DateTimePicker();
			this.lblVisualDay = new System.Windows.Forms.Label();
			this.lblVisualSchedule = new System.Windows.Forms.Label();
			this.tbDayStart1 = new System.Windows.Forms.TextBox();
			this.tbDayEnd1 = new System.Windows.Forms.TextBox();
			this.tbDayStart2 = new System.Windows.Forms.TextBox();
			this.tbDayEnd2 = new System.Windows.Forms.TextBox();
			this.tbDayStart3 = new System.Windows.Forms.TextBox();
			this.tbDayEnd3 = new System.Windows.Forms.TextBox();
			this.tbDayStart4 = new System.Windows.Forms.TextBox();
			this.tbDayEnd4 = new System.Windows.Forms.TextBox();
			this.tbDayStart5 = new System.Windows.Forms.TextBox();
			this.tbDayEnd5 = new System.Windows.Forms.TextBox();
			this.tbDayStart6 = new System.Windows.Forms.TextBox();
			this.tbDayEnd6 = new System.Windows.Forms.TextBox();
			this.tbDayStart7 = new System.Windows.Forms.TextBox();
			this.tbDayEnd7 = new System.Windows.Forms.TextBox();
			this.gbIn = new System.Windows.Forms.GroupBox();
			this.lblGrace = new System.Windows.Forms.Label();
			this.numInGrace = new System.Windows.Forms.NumericUpDown();
			this.rbInGrace = new System.Windows.Forms.RadioButton();
			this.rbInPenalty = new System.Windows.Forms.RadioButton();
			this.lblInGraceInfo = new System.Windows.Forms.Label();
			this.lblRoundTo = new System.Windows.Forms.Label();
			this.numInRoundTo = new System.Windows.Forms.NumericUpDown();
			this.lblRoundUp = new System.Windows.Forms.Label();
			this.numInRoundAfter = new System.Windows.Forms.NumericUpDown();
			this.cbInSchedule = new System.Windows.Forms.CheckBox();
			this.lblInRoundInfo = new System.Windows.Forms.Label();
			this.cbEarlyIn = new System.Windows.Forms.CheckBox();
			this.lblInEarlyInInfo = new System.Windows.Forms.Label();
			this.checkInShiftBuffer = new System.Windows.Forms.CheckBox();
			this.lblPrelim = new System.Windows.Forms.Label();
			this.numPrelim = new System.Windows.Forms.NumericUpDown();
			this.lblPrelimInfo = new System.Windows.Forms.Label();
			this.gbOut = new System.Windows.Forms.GroupBox();
			this.lblOutGrace = new System.Windows.Forms.Label();
			this.numOutGrace = new System.Windows.Forms.NumericUpDown();
			this.rbOutGrace = new System.Windows.Forms.RadioButton();
			this.rbOutPenalty = new System.Windows.Forms.RadioButton();
			this.lblOutGraceInfo = new System.Windows.Forms.Label();
			this.lblOutRoundTo = new System.Windows.Forms.Label();
			this.numOutRoundTo = new System.Windows.Forms.NumericUpDown();
			this.lblOutAfter = new System.Windows.Forms.Label();
			this.numOutRoundAfter = new System.Windows.Forms.NumericUpDown();
			this.cbOutSchedule = new System.Windows.Forms.CheckBox();
			this.lblOutRoundInfo = new System.Windows.Forms.Label();
			this.cbLateOut = new System.Windows.Forms.CheckBox();
			this.lblOutLateOutInfo = new System.Windows.Forms.Label();
			this.checkOutShiftBuffer = new System.Windows.Forms.CheckBox();
			this.lblConclude = new System.Windows.Forms.Label();
			this.numConclude = new System.Windows.Forms.NumericUpDown();
			this.lblConcludeInfo = new System.Windows.Forms.Label();
			this.cbBreak1 = new System.Windows.Forms.CheckBox();
			this.gbBreak1 = new System.Windows.Forms.GroupBox();
			this.lblB1Type = new System.Windows.Forms.Label();
			this.cbB1Type = new System.Windows.Forms.ComboBox();
			this.lblB1Durration = new System.Windows.Forms.Label();
			this.wtTimeB1Duration = new Pelmevia.NorlaNor.WtTime();
			this.cbB1Auto = new System.Windows.Forms.CheckBox();
			this.gbB1Eligibility = new System.Windows.Forms.GroupBox();
			this.lblB1EligTime = new System.Windows.Forms.Label();
			this.wtTimeB1Required = new Pelmevia.NorlaNor.WtTime();
			this.lblB1EligTimeUnits = new System.Windows.Forms.Label();
			this.rbB1Prior = new System.Windows.Forms.RadioButton();
			this.rbB1Daily = new System.Windows.Forms.RadioButton();
			this.lblB1TypeInfo = new System.Windows.Forms.Label();
			this.cbMeal1 = new System.Windows.Forms.CheckBox();
			this.gbMeal1 = new System.Windows.Forms.GroupBox();
			this.lblM1Type = new System.Windows.Forms.Label();
			this.cbM1Type = new System.Windows.Forms.ComboBox();
			this.lblM1Duration = new System.Windows.Forms.Label();
			this.wtTimeM1Duration = new Pelmevia.NorlaNor.WtTime();
			this.cbM1Auto = new System.Windows.Forms.CheckBox();
			this.gbM1Eligible = new System.Windows.Forms.GroupBox();
			this.lblM1TimeRequired = new System.Windows.Forms.Label();
			this.wtTimeM1Required = new Pelmevia.NorlaNor.WtTime();
			this.rbM1Prior = new System.Windows.Forms.RadioButton();
			this.rbM1Daily = new System.Windows.Forms.RadioButton();
			this.lblM1TypeInfo = new System.Windows.Forms.Label();
			this.cbBreak2 = new System.Windows.Forms.CheckBox();
			this.gbBreak2 = new System.Windows.Forms.GroupBox();
			this.lblB2Type = new System.Windows.Forms.Label();
			this.cbB2Type = new System.Windows.Forms.ComboBox();
			this.lblB2Duration = new System.Windows.Forms.Label();
			this.wtTimeB2Duration = new Pelmevia.NorlaNor.WtTime();
			this.cbB2Auto = new System.Windows.Forms.CheckBox();
			this.gbB2Eligibility = new System.Windows.Forms.GroupBox();
			this.lblB2EligTime = new System.Windows.Forms.Label();
			this.wtTimeB2Required = new Pelmevia.NorlaNor.WtTime();
			this.lblB2EligTimeUnits = new System.Windows.Forms.Label();
			this.rbB2Prior = new System.Windows.Forms.RadioButton();
			this.rbB2Daily = new System.Windows.Forms.RadioButton();
			this.lblB2TypeInfo = new System.Windows.Forms.Label();
			this.cbMeal2 = new System.Windows.Forms.CheckBox();
			this.gbMeal2 = new System.Windows.Forms.GroupBox();
			this.lblM2Type = new System.Windows.Forms.Label();
			this.cbM2Type = new System.Windows.Forms.ComboBox();
			this.lblM2Duration = new System.Windows.Forms.Label();
			this.wtTimeM2Duration = new Pelmevia.NorlaNor.WtTime();
			this.cbM2Auto = new System.Windows.Forms.CheckBox();
			this.gbM2Eligible = new System.Windows.Forms.GroupBox();
			this.lblM2TimeRequired = new System.Windows.Forms.Label();
			this.wtTimeM2Required = new Pelmevia.NorlaNor.WtTime();
			this.rbM2Prior = new System.Windows.Forms.RadioButton();
			this.rbM2Daily = new System.Windows.Forms.RadioButton();
			this.lblM2TypeInfo = new System.Windows.Forms.Label();
			this.gbRounding = new System.Windows.Forms.GroupBox();
			this.lblBreakRoundTo = new System.Windows.Forms.Label();
			this.numBreakRoundTo = new System.Windows.Forms.NumericUpDown();
			this.lblBreakRoundAfter = new System.Windows.Forms.Label();
			this.numBreakRoundAfter = new System.Windows.Forms.NumericUpDown();
			this.lblBreakRoundInfo = new System.Windows.Forms.Label();
			this.gbMealRounding = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.numMealRoundTo = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.numMealRoundAfter = new System.Windows.Forms.NumericUpDown();
			this.lblMealRoundInfo = new System.Windows.Forms.Label();
			this.gbOTDefault = new System.Windows.Forms.GroupBox();
			this.rbOTNone = new System.Windows.Forms.RadioButton();
			this.rbOTDaily = new System.Windows.Forms.RadioButton();
			this.rbOTWeekly = new System.Windows.Forms.RadioButton();
			this.rbOTBest = new System.Windows.Forms.RadioButton();
			this.rbOTAnd = new System.Windows.Forms.RadioButton();
			this.gbOTOptions = new System.Windows.Forms.GroupBox();
			this.cbOTOptionCalifornia = new System.Windows.Forms.CheckBox();
			this.cbOTOptionsExportScheduleOnly = new System.Windows.Forms.CheckBox();
			this.gbOTTotal = new System.Windows.Forms.GroupBox();
			this.lblOTWeeklyTotal = new System.Windows.Forms.Label();
			this.numOTTotal = new System.Windows.Forms.NumericUpDown();
			this.gbOT2Total = new System.Windows.Forms.GroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.numOT2Total = new System.Windows.Forms.NumericUpDown();
			this.gbOTAfter = new System.Windows.Forms.GroupBox();
			this.gbOT2After = new System.Windows.Forms.GroupBox();
			this.lblOTDay1 = new System.Windows.Forms.Label();
			this.wtTimeOTDay1 = new Pelmevia.NorlaNor.WtTime();
			this.cbOTOverDay1 = new System.Windows.Forms.ComboBox();
			this.wtTimeOT2Day1 = new Pelmevia.NorlaNor.WtTime();
			this.cbOT2OverDay1 = new System.Windows.Forms.ComboBox();
			this.lblOTDay2 = new System.Windows.Forms.Label();
			this.wtTimeOTDay2 = new Pelmevia.NorlaNor.WtTime();
			this.cbOTOverDay2 = new System.Windows.Forms.ComboBox();
			this.wtTimeOT2Day2 = new Pelmevia.NorlaNor.WtTime();
			this.cbOT2OverDay2 = new System.Windows.Forms.ComboBox();
			this.lblOTDay3 = new System.Windows.Forms.Label();
			this.wtTimeOTDay3 = new Pelmevia.NorlaNor.WtTime();
			this.cbOTOverDay3 = new System.Windows.Forms.ComboBox();
			this.wtTimeOT2Day3 = new Pelmevia.NorlaNor.WtTime();
			this.cbOT2OverDay3 = new System.Windows.Forms.ComboBox();
			this.lblOTDay4 = new System.Windows.Forms.Label();
			this.wtTimeOTDay4 = new Pelmevia.NorlaNor.WtTime();
			this.cbOTOverDay4 = new System.Windows.Forms.ComboBox();
			this.wtTimeOT2Day4 = new Pelmevia.NorlaNor.WtTime();
			this.cbOT2OverDay4 = new System.Windows.Forms.ComboBox();
			this.lblOTDay5 = new System.Windows.Forms.Label();
			this.wtTimeOTDay5 = new Pelmevia.NorlaNor.WtTime();
			this.cbOTOverDay5 = new System.Windows.Forms.ComboBox();
			this.wtTimeOT2Day5 = new Pelmevia.NorlaNor.WtTime();
			this.cbOT2OverDay5 = new System.Windows.Forms.ComboBox();
			this.lblOTDay6 = new System.Windows.Forms.Label();
			this.wtTimeOTDay6 = new Pelmevia.NorlaNor.WtTime();
			this.cbOTOverDay6 = new System.Windows.Forms.ComboBox();
			this.wtTimeOT2Day6 = new Pelmevia.NorlaNor.WtTime();
			this.cbOT2OverDay6 = new System.Windows.Forms.ComboBox();
			this.lblOTDay7 = new System.Windows.Forms.Label();
			this.wtTimeOTDay7 = new Pelmevia.NorlaNor.WtTime();
			this.cbOTOverDay7 = new System.Windows.Forms.ComboBox();
			this.wtTimeOT2Day7 = new Pelmevia.NorlaNor.WtTime();
			this.cbOT2OverDay7 = new System.Windows.Forms.ComboBox();
			this.gbRegularHours = new System.Windows.Forms.GroupBox();
			this.cbPayrollCode = new System.Windows.Forms.ComboBox();
			this.gbOTPayroll = new System.Windows.Forms.GroupBox();
			this.cbOTPayrollCode = new System.Windows.Forms.ComboBox();
			this.gbOT2Payroll = new System.Windows.Forms.GroupBox();
			this.cbOT2PayrollCode = new System.Windows.Forms.ComboBox();
			((System.ComponentModel.ISupportInitialize)(this.numPrior)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numInGrace)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numInRoundTo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numInRoundAfter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numPrelim)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numOutGrace)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numOutRoundTo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numOutRoundAfter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numConclude)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numBreakRoundTo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numBreakRoundAfter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numMealRoundTo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numMealRoundAfter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numOTTotal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numOT2Total)).BeginInit();
			this.toolStrip1.SuspendLayout();
			this.gbGroupName.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabSchedule.SuspendLayout();
			this.tabInOut.SuspendLayout();
			this.tabBreaks.SuspendLayout();
			this.tabMeals.SuspendLayout();
			this.tabOvertime.SuspendLayout();
			this.gbOvernight.SuspendLayout();
			this.gbIn.SuspendLayout();
			this.gbOut.SuspendLayout();
			this.gbBreak1.SuspendLayout();
			this.gbB1Eligibility.SuspendLayout();
			this.gbMeal1.SuspendLayout();
			this.gbM1Eligible.SuspendLayout();
			this.gbBreak2.SuspendLayout();
			this.gbB2Eligibility.SuspendLayout();
			this.gbMeal2.SuspendLayout();
			this.gbM2Eligible.SuspendLayout();
			this.gbRounding.SuspendLayout();
			this.gbMealRounding.SuspendLayout();
			this.gbOTDefault.SuspendLayout();
			this.gbOTOptions.SuspendLayout();
			this.gbOTTotal.SuspendLayout();
			this.gbOT2Total.SuspendLayout();
			this.gbOTAfter.SuspendLayout();
			this.gbOT2After.SuspendLayout();
			this.gbRegularHours.SuspendLayout();
			this.gbOTPayroll.SuspendLayout();
			this.gbOT2Payroll.SuspendLayout();
			this.SuspendLayout();
			// toolStrip1
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolPrevious, this.toolNext });
			this.toolStrip1.Name = "toolStrip1";
			// toolPrevious
			this.toolPrevious.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolPrevious.Name = "toolPrevious";
			this.toolPrevious.Text = "Previous";
			this.toolPrevious.Click += new System.EventHandler(this.toolPrevious_Click);
			// toolNext
			this.toolNext.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolNext.Name = "toolNext";
			this.toolNext.Text = "Next";
			this.toolNext.Click += new System.EventHandler(this.toolNext_Click);
			// gbGroupName
			this.gbGroupName.Controls.AddRange(new System.Windows.Forms.Control[] { this.tbGroupName });
			this.gbGroupName.Location = new System.Drawing.Point(8, 30);
			this.gbGroupName.Name = "gbGroupName";
			this.gbGroupName.Size = new System.Drawing.Size(704, 46);
			this.gbGroupName.Text = "Group Name";
			// tbGroupName
			this.tbGroupName.Location = new System.Drawing.Point(10, 17);
			this.tbGroupName.Name = "tbGroupName";
			this.tbGroupName.Size = new System.Drawing.Size(300, 20);
			this.tbGroupName.MaxLength = 50;
			this.tbGroupName.TextChanged += new System.EventHandler(this.tbGroupName_TextChanged);
			// tabControl1
			this.tabControl1.Controls.AddRange(new System.Windows.Forms.Control[] { this.tabSchedule, this.tabInOut, this.tabBreaks, this.tabMeals, this.tabOvertime });
			this.tabControl1.Location = new System.Drawing.Point(8, 82);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.Size = new System.Drawing.Size(704, 400);
			// tabSchedule
			this.tabSchedule.Controls.AddRange(new System.Windows.Forms.Control[] { this.label1, this.label2, this.lblDay1, this.wtScheduleIn1, this.wtScheduleOut1, this.lblDay2, this.wtScheduleIn2, this.wtScheduleOut2, this.lblDay3, this.wtScheduleIn3, this.wtScheduleOut3, this.lblDay4, this.wtScheduleIn4, this.wtScheduleOut4, this.lblDay5, this.wtScheduleIn5, this.wtScheduleOut5, this.lblDay6, this.wtScheduleIn6, this.wtScheduleOut6, this.lblDay7, this.wtScheduleIn7, this.wtScheduleOut7, this.cbInOutOnly, this.cbReportTardyEmployees, this.gbOvernight });
			this.tabSchedule.Location = new System.Drawing.Point(4, 22);
			this.tabSchedule.Name = "tabSchedule";
			this.tabSchedule.Size = new System.Drawing.Size(696, 374);
			this.tabSchedule.UseVisualStyleBackColor = true;
			this.tabSchedule.Text = "Schedule";
			// tabInOut
			this.tabInOut.Controls.AddRange(new System.Windows.Forms.Control[] { this.gbIn, this.gbOut });
			this.tabInOut.Location = new System.Drawing.Point(4, 22);
			this.tabInOut.Name = "tabInOut";
			this.tabInOut.Size = new System.Drawing.Size(696, 374);
			this.tabInOut.UseVisualStyleBackColor = true;
			this.tabInOut.Text = "InOut";
			// tabBreaks
			this.tabBreaks.Controls.AddRange(new System.Windows.Forms.Control[] { this.cbBreak1, this.gbBreak1, this.cbBreak2, this.gbBreak2, this.gbRounding });
			this.tabBreaks.Location = new System.Drawing.Point(4, 22);
			this.tabBreaks.Name = "tabBreaks";
			this.tabBreaks.Size = new System.Drawing.Size(696, 374);
			this.tabBreaks.UseVisualStyleBackColor = true;
			this.tabBreaks.Text = "Breaks";
			// tabMeals
			this.tabMeals.Controls.AddRange(new System.Windows.Forms.Control[] { this.cbMeal1, this.gbMeal1, this.cbMeal2, this.gbMeal2, this.gbMealRounding });
			this.tabMeals.Location = new System.Drawing.Point(4, 22);
			this.tabMeals.Name = "tabMeals";
			this.tabMeals.Size = new System.Drawing.Size(696, 374);
			this.tabMeals.UseVisualStyleBackColor = true;
			this.tabMeals.Text = "Meals";
			// tabOvertime
			this.tabOvertime.Controls.AddRange(new System.Windows.Forms.Control[] { this.gbOTDefault, this.gbOTOptions, this.gbOTTotal, this.gbOT2Total, this.gbOTAfter, this.gbOT2After, this.gbRegularHours, this.gbOTPayroll, this.gbOT2Payroll });
			this.tabOvertime.Location = new System.Drawing.Point(4, 22);
			this.tabOvertime.Name = "tabOvertime";
			this.tabOvertime.Size = new System.Drawing.Size(696, 374);
			this.tabOvertime.UseVisualStyleBackColor = true;
			this.tabOvertime.Text = "Overtime";
			// btnHelp
			this.btnHelp.Location = new System.Drawing.Point(8, 490);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(75, 23);
			this.btnHelp.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.btnHelp.Text = "Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// cbPrior
			this.cbPrior.Location = new System.Drawing.Point(96, 492);
			this.cbPrior.Name = "cbPrior";
			this.cbPrior.Size = new System.Drawing.Size(300, 20);
			this.cbPrior.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.cbPrior.Text = "Recalculate prior pay periods";
			// numPrior
			this.numPrior.Location = new System.Drawing.Point(400, 491);
			this.numPrior.Name = "numPrior";
			this.numPrior.Size = new System.Drawing.Size(45, 20);
			this.numPrior.Maximum = new decimal(new int[] { 26, 0, 0, 0 });
			this.numPrior.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			// btnSave
			this.btnSave.Location = new System.Drawing.Point(556, 490);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnSave.Enabled = false;
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// btnClose
			this.btnClose.Location = new System.Drawing.Point(637, 490);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// label1
			this.label1.Location = new System.Drawing.Point(110, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(126, 16);
			this.label1.Text = "In";
			// label2
			this.label2.Location = new System.Drawing.Point(250, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(126, 16);
			this.label2.Text = "Out";
			// lblDay1
			this.lblDay1.Location = new System.Drawing.Point(8, 31);
			this.lblDay1.Name = "lblDay1";
			this.lblDay1.Size = new System.Drawing.Size(95, 16);
			this.lblDay1.Text = "";
			// wtScheduleIn1
			this.wtScheduleIn1.Location = new System.Drawing.Point(110, 28);
			this.wtScheduleIn1.Name = "wtScheduleIn1";
			this.wtScheduleIn1.Size = new System.Drawing.Size(126, 20);
			this.wtScheduleIn1.IsHours = false;
			this.wtScheduleIn1.TimeChanged += new Pelmevia.NorlaNor.WtTime.TimeChangedHandler(this.wtScheduleIn1_TimeChanged);
			this.wtScheduleIn1.Enter += new System.EventHandler(this.wtScheduleIn1_Enter);
			this.wtScheduleIn1.Validating += new System.ComponentModel.CancelEventHandler(this.wtScheduleIn1_Validating);
			// wtScheduleOut1
			this.wtScheduleOut1.Location = new System.Drawing.Point(250, 28);
			this.wtScheduleOut1.Name = "wtScheduleOut1";
			this.wtScheduleOut1.Size = new System.Drawing.Size(126, 20);
			this.wtScheduleOut1.IsHours = false;
			this.wtScheduleOut1.TimeChanged += new Pelmevia.NorlaNor.WtTime.TimeChangedHandler(this.wtScheduleOut1_TimeChanged);
			this.wtScheduleOut1.Enter += new System.EventHandler(this.wtScheduleOut1_Enter);
			this.wtScheduleOut1.Validating += new System.ComponentModel.CancelEventHandler(this.wtScheduleOut1_Validating);
			// lblDay2
			this.lblDay2.Location = new System.Drawing.Point(8, 61);
			this.lblDay2.Name = "lblDay2";
			this.lblDay2.Size = new System.Drawing.Size(95, 16);
			this.lblDay2.Text = "";
			// wtScheduleIn2
			this.wtScheduleIn2.Location = new System.Drawing.Point(110, 58);
			this.wtScheduleIn2.Name = "wtScheduleIn2";
			this.wtScheduleIn2.Size = new System.Drawing.Size(126, 20);
			this.wtScheduleIn2.IsHours = false;
			this.wtScheduleIn2.TimeChanged += new Pelmevia.NorlaNor.WtTime.TimeChangedHandler(this.wtScheduleIn2_TimeChanged);
			this.wtScheduleIn2.Enter += new System.EventHandler(this.wtScheduleIn2_Enter);
			this.wtScheduleIn2.Validating += new System.ComponentModel.CancelEventHandler(this.wtScheduleIn2_Validating);
			// wtScheduleOut2
			this.wtScheduleOut2.Location = new System.Drawing.Point(250, 58);
			this.wtScheduleOut2.Name = "wtScheduleOut2";
			this.wtScheduleOut2.Size = new System.Drawing.Size(126, 20);
			this.wtScheduleOut2.IsHours = false;
			this.wtScheduleOut2.TimeChanged += new Pelmevia.NorlaNor.WtTime.TimeChangedHandler(this.wtScheduleOut2_TimeChanged);
			this.wtScheduleOut2.Enter += new System.EventHandler(this.wtScheduleOut2_Enter);
			this.wtScheduleOut2.Validating += new System.ComponentModel.CancelEventHandler(this.wtScheduleOut2_Validating);
			// lblDay3
			this.lblDay3.Location = new System.Drawing.Point(8, 91);
			this.lblDay3.Name = "lblDay3";
			this.lblDay3.Size = new System.Drawing.Size(95, 16);
			this.lblDay3.Text = "";
			// wtScheduleIn3
			this.wtScheduleIn3.Location = new System.Drawing.Point(110, 88);
			this.wtScheduleIn3.Name = "wtScheduleIn3";
			this.wtScheduleIn3.Size = new System.Drawing.Size(126, 20);
			this.wtScheduleIn3.IsHours = false;
			this.wtScheduleIn3.TimeChanged += new Pelmevia.NorlaNor.WtTime.TimeChangedHandler(this.wtScheduleIn3_TimeChanged);
			this.wtScheduleIn3.Enter += new System.EventHandler(this.wtScheduleIn3_Enter);
			this.wtScheduleIn3.Validating += new System.ComponentModel.CancelEventHandler(this.wtScheduleIn3_Validating);
			// wtScheduleOut3
			this.wtScheduleOut3.Location = new System.Drawing.Point(250, 88);
			this.wtScheduleOut3.Name = "wtScheduleOut3";
			this.wtScheduleOut3.Size = new System.Drawing.Size(126, 20);
			this.wtScheduleOut3.IsHours = false;
			this.wtScheduleOut3.TimeChanged += new Pelmevia.NorlaNor.WtTime.TimeChangedHandler(this.wtScheduleOut3_TimeChanged);
			this.wtScheduleOut3.Enter += new System.EventHandler(this.wtScheduleOut3_Enter);
			this.wtScheduleOut3.Validating += new System.ComponentModel.CancelEventHandler(this.wtScheduleOut3_Validating);
			// lblDay4
			this.lblDay4.Location = new System.Drawing.Point(8, 121);
			this.lblDay4.Name = "lblDay4";
			this.lblDay4.Size = new System.Drawing.Size(95, 16);
			this.lblDay4.Text = "";
			// wtScheduleIn4
			this.wtScheduleIn4.Location = new System.Drawing.Point(110, 118);
			this.wtScheduleIn4.Name = "wtScheduleIn4";
			this.wtScheduleIn4.Size = new System.Drawing.Size(126, 20);
			this.wtScheduleIn4.IsHours = false;
			this.wtScheduleIn4.TimeChanged += new Pelmevia.NorlaNor.WtTime.TimeChangedHandler(this.wtScheduleIn4_TimeChanged);
			this.wtScheduleIn4.Enter += new System.EventHandler(this.wtScheduleIn4_Enter);
			this.wtScheduleIn4.Validating += new System.ComponentModel.CancelEventHandler(this.wtScheduleIn4_Validating);
			// wtScheduleOut4
			this.wtScheduleOut4.Location = new System.Drawing.Point(250, 118);
			this.wtScheduleOut4.Name = "wtScheduleOut4";
			this.wtScheduleOut4.Size = new System.Drawing.Size(126, 20);
			this.wtScheduleOut4.IsHours = false;
			this.wtScheduleOut4.TimeChanged += new Pelmevia.NorlaNor.WtTime.TimeChangedHandler(this.wtScheduleOut4_TimeChanged);
			this.wtScheduleOut4.Enter += new System.EventHandler(this.wtScheduleOut4_Enter);
			this.wtScheduleOut4.Validating += new System.ComponentModel.CancelEventHandler(this.wtScheduleOut4_Validating);
			// lblDay5
			this.lblDay5.Location = new System.Drawing.Point(8, 151);
			this.lblDay5.Name = "lblDay5";
			this.lblDay5.Size = new System.Drawing.Size(95, 16);
			this.lblDay5.Text = "";
			// wtScheduleIn5
			this.wtScheduleIn5.Location = new System.Drawing.Point(110, 148);
			this.wtScheduleIn5.Name = "wtScheduleIn5";
			this.wtScheduleIn5.Size = new System.Drawing.Size(126, 20);
			this.wtScheduleIn5.IsHours = false;
			this.wtScheduleIn5.TimeChanged += new Pelmevia.NorlaNor.WtTime.TimeChangedHandler(this.wtScheduleIn5_TimeChanged);
			this.wtScheduleIn5.Enter += new System.EventHandler(this.wtScheduleIn5_Enter);
			this.wtScheduleIn5.Validating += new System.ComponentModel.CancelEventHandler(this.wtScheduleIn5_Validating);
			// wtScheduleOut5
			this.wtScheduleOut5.Location = new System.Drawing.Point(250, 148);
			this.wtScheduleOut5.Name = "wtScheduleOut5";
			this.wtScheduleOut5.Size = new System.Drawing.Size(126, 20);
			this.wtScheduleOut5.IsHours = false;
			this.wtScheduleOut5.TimeChanged += new Pelmevia.NorlaNor.WtTime.TimeChangedHandler(this.wtScheduleOut5_TimeChanged);
			this.wtScheduleOut5.Enter += new System.EventHandler(this.wtScheduleOut5_Enter);
			this.wtScheduleOut5.Validating += new System.ComponentModel.CancelEventHandler(this.wtScheduleOut5_Validating);
			// lblDay6
			this.lblDay6.Location = new System.Drawing.Point(8, 181);
			this.lblDay6.Name = "lblDay6";
			this.lblDay6.Size = new System.Drawing.Size(95, 16);
			this.lblDay6.Text = "";
			// wtScheduleIn6
			this.wtScheduleIn6.Location = new System.Drawing.Point(110, 178);
			this.wtScheduleIn6.Name = "wtScheduleIn6";
			this.wtScheduleIn6.Size = new System.Drawing.Size(126, 20);
			this.wtScheduleIn6.IsHours = false;
			this.wtScheduleIn6.TimeChanged += new Pelmevia.NorlaNor.WtTime.TimeChangedHandler(this.wtScheduleIn6_TimeChanged);
			this.wtScheduleIn6.Enter += new System.EventHandler(this.wtScheduleIn6_Enter);
			this.wtScheduleIn6.Validating += new System.ComponentModel.CancelEventHandler(this.wtScheduleIn6_Validating);
			// wtScheduleOut6
			this.wtScheduleOut6.Location = new System.Drawing.Point(250, 178);
			this.wtScheduleOut6.Name = "wtScheduleOut6";
			this.wtScheduleOut6.Size = new System.Drawing.Size(126, 20);
			this.wtScheduleOut6.IsHours = false;
			this.wtScheduleOut6.TimeChanged += new Pelmevia.NorlaNor.WtTime.TimeChangedHandler(this.wtScheduleOut6_TimeChanged);
			this.wtScheduleOut6.Enter += new System.EventHandler(this.wtScheduleOut6_Enter);
			this.wtScheduleOut6.Validating += new System.ComponentModel.CancelEventHandler(this.wtScheduleOut6_Validating);
			// lblDay7
			this.lblDay7.Location = new System.Drawing.Point(8, 211);
			this.lblDay7.Name = "lblDay7";
			this.lblDay7.Size = new System.Drawing.Size(95, 16);
			this.lblDay7.Text = "";
			// wtScheduleIn7
			this.wtScheduleIn7.Location = new System.Drawing.Point(110, 208);
			this.wtScheduleIn7.Name = "wtScheduleIn7";
			this.wtScheduleIn7.Size = new System.Drawing.Size(126, 20);
			this.wtScheduleIn7.IsHours = false;
			this.wtScheduleIn7.TimeChanged += new Pelmevia.NorlaNor.WtTime.TimeChangedHandler(this.wtScheduleIn7_TimeChanged);
			this.wtScheduleIn7.Enter += new System.EventHandler(this.wtScheduleIn7_Enter);
			this.wtScheduleIn7.Validating += new System.ComponentModel.CancelEventHandler(this.wtScheduleIn7_Validating);
			// wtScheduleOut7
			this.wtScheduleOut7.Location = new System.Drawing.Point(250, 208);
			this.wtScheduleOut7.Name = "wtScheduleOut7";
			this.wtScheduleOut7.Size = new System.Drawing.Size(126, 20);
			this.wtScheduleOut7.IsHours = false;
			this.wtScheduleOut7.TimeChanged += new Pelmevia.NorlaNor.WtTime.TimeChangedHandler(this.wtScheduleOut7_TimeChanged);
			this.wtScheduleOut7.Enter += new System.EventHandler(this.wtScheduleOut7_Enter);
			this.wtScheduleOut7.Validating += new System.ComponentModel.CancelEventHandler(this.wtScheduleOut7_Validating);
			// cbInOutOnly
			this.cbInOutOnly.Location = new System.Drawing.Point(8, 245);
			this.cbInOutOnly.Name = "cbInOutOnly";
			this.cbInOutOnly.Size = new System.Drawing.Size(370, 20);
			this.cbInOutOnly.Text = "In/out only";
			this.cbInOutOnly.CheckedChanged += new System.EventHandler(this.cbInOutOnly_CheckedChanged);
			// cbReportTardyEmployees
			this.cbReportTardyEmployees.Location = new System.Drawing.Point(8, 270);
			this.cbReportTardyEmployees.Name = "cbReportTardyEmployees";
			this.cbReportTardyEmployees.Size = new System.Drawing.Size(370, 20);
			this.cbReportTardyEmployees.Text = "Report tardy employees";
			this.cbReportTardyEmployees.CheckedChanged += new System.EventHandler(this.cbReportTardyEmployees_CheckedChanged);
			// gbOvernight
			this.gbOvernight.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblOvernight, this.dtPickPunch, this.lblVisualDay, this.lblVisualSchedule, this.tbDayStart1, this.tbDayEnd1, this.tbDayStart2, this.tbDayEnd2, this.tbDayStart3, this.tbDayEnd3, this.tbDayStart4, this.tbDayEnd4, this.tbDayStart5, this.tbDayEnd5, this.tbDayStart6, this.tbDayEnd6, this.tbDayStart7, this.tbDayEnd7 });
			this.gbOvernight.Location = new System.Drawing.Point(392, 4);
			this.gbOvernight.Name = "gbOvernight";
			this.gbOvernight.Size = new System.Drawing.Size(296, 362);
			this.gbOvernight.Text = "Work days";
			// lblOvernight
			this.lblOvernight.Location = new System.Drawing.Point(8, 18);
			this.lblOvernight.Name = "lblOvernight";
			this.lblOvernight.Size = new System.Drawing.Size(280, 30);
			this.lblOvernight.Text = "";
			// dtPickPunch
			this.dtPickPunch.Location = new System.Drawing.Point(8, 50);
			this.dtPickPunch.Name = "dtPickPunch";
			this.dtPickPunch.Size = new System.Drawing.Size(280, 20);
			this.dtPickPunch.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtPickPunch.ValueChanged += new System.EventHandler(this.dtPickPunch_ValueChanged);
			// lblVisualDay
			this.lblVisualDay.Location = new System.Drawing.Point(8, 78);
			this.lblVisualDay.Name = "lblVisualDay";
			this.lblVisualDay.Size = new System.Drawing.Size(136, 16);
			this.lblVisualDay.Text = "Start";
			// lblVisualSchedule
			this.lblVisualSchedule.Location = new System.Drawing.Point(150, 78);
			this.lblVisualSchedule.Name = "lblVisualSchedule";
			this.lblVisualSchedule.Size = new System.Drawing.Size(136, 16);
			this.lblVisualSchedule.Text = "End";
			// tbDayStart1
			this.tbDayStart1.Location = new System.Drawing.Point(8, 98);
			this.tbDayStart1.Name = "tbDayStart1";
			this.tbDayStart1.Size = new System.Drawing.Size(136, 20);
			this.tbDayStart1.ReadOnly = true;
			this.tbDayStart1.TabStop = false;
			// tbDayEnd1
			this.tbDayEnd1.Location = new System.Drawing.Point(150, 98);
			this.tbDayEnd1.Name = "tbDayEnd1";
			this.tbDayEnd1.Size = new System.Drawing.Size(136, 20);
			this.tbDayEnd1.ReadOnly = true;
			this.tbDayEnd1.TabStop = false;
			// tbDayStart2
			this.tbDayStart2.Location = new System.Drawing.Point(8, 128);
			this.tbDayStart2.Name = "tbDayStart2";
			this.tbDayStart2.Size = new System.Drawing.Size(136, 20);
			this.tbDayStart2.ReadOnly = true;
			this.tbDayStart2.TabStop = false;
			// tbDayEnd2
			this.tbDayEnd2.Location = new System.Drawing.Point(150, 128);
			this.tbDayEnd2.Name = "tbDayEnd2";
			this.tbDayEnd2.Size = new System.Drawing.Size(136, 20);
			this.tbDayEnd2.ReadOnly = true;
			this.tbDayEnd2.TabStop = false;
			// tbDayStart3
			this.tbDayStart3.Location = new System.Drawing.Point(8, 158);
			this.tbDayStart3.Name = "tbDayStart3";
			this.tbDayStart3.Size = new System.Drawing.Size(136, 20);
			this.tbDayStart3.ReadOnly = true;
			this.tbDayStart3.TabStop = false;
			// tbDayEnd3
			this.tbDayEnd3.Location = new System.Drawing.Point(150, 158);
			this.tbDayEnd3.Name = "tbDayEnd3";
			this.tbDayEnd3.Size = new System.Drawing.Size(136, 20);
			this.tbDayEnd3.ReadOnly = true;
			this.tbDayEnd3.TabStop = false;
			// tbDayStart4
			this.tbDayStart4.Location = new System.Drawing.Point(8, 188);
			this.tbDayStart4.Name = "tbDayStart4";
			this.tbDayStart4.Size = new System.Drawing.Size(136, 20);
			this.tbDayStart4.ReadOnly = true;
			this.tbDayStart4.TabStop = false;
			// tbDayEnd4
			this.tbDayEnd4.Location = new System.Drawing.Point(150, 188);
			this.tbDayEnd4.Name = "tbDayEnd4";
			this.tbDayEnd4.Size = new System.Drawing.Size(136, 20);
			this.tbDayEnd4.ReadOnly = true;
			this.tbDayEnd4.TabStop = false;
			// tbDayStart5
			this.tbDayStart5.Location = new System.Drawing.Point(8, 218);
			this.tbDayStart5.Name = "tbDayStart5";
			this.tbDayStart5.Size = new System.Drawing.Size(136, 20);
			this.tbDayStart5.ReadOnly = true;
			this.tbDayStart5.TabStop = false;
			// tbDayEnd5
			this.tbDayEnd5.Location = new System.Drawing.Point(150, 218);
			this.tbDayEnd5.Name = "tbDayEnd5";
			this.tbDayEnd5.Size = new System.Drawing.Size(136, 20);
			this.tbDayEnd5.ReadOnly = true;
			this.tbDayEnd5.TabStop = false;
			// tbDayStart6
			this.tbDayStart6.Location = new System.Drawing.Point(8, 248);
			this.tbDayStart6.Name = "tbDayStart6";
			this.tbDayStart6.Size = new System.Drawing.Size(136, 20);
			this.tbDayStart6.ReadOnly = true;
			this.tbDayStart6.TabStop = false;
			// tbDayEnd6
			this.tbDayEnd6.Location = new System.Drawing.Point(150, 248);
			this.tbDayEnd6.Name = "tbDayEnd6";
			this.tbDayEnd6.Size = new System.Drawing.Size(136, 20);
			this.tbDayEnd6.ReadOnly = true;
			this.tbDayEnd6.TabStop = false;
			// tbDayStart7
			this.tbDayStart7.Location = new System.Drawing.Point(8, 278);
			this.tbDayStart7.Name = "tbDayStart7";
			this.tbDayStart7.Size = new System.Drawing.Size(136, 20);
			this.tbDayStart7.ReadOnly = true;
			this.tbDayStart7.TabStop = false;
			// tbDayEnd7
			this.tbDayEnd7.Location = new System.Drawing.Point(150, 278);
			this.tbDayEnd7.Name = "tbDayEnd7";
			this.tbDayEnd7.Size = new System.Drawing.Size(136, 20);
			this.tbDayEnd7.ReadOnly = true;
			this.tbDayEnd7.TabStop = false;
			// gbIn
			this.gbIn.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblGrace, this.numInGrace, this.rbInGrace, this.rbInPenalty, this.lblInGraceInfo, this.lblRoundTo, this.numInRoundTo, this.lblRoundUp, this.numInRoundAfter, this.cbInSchedule, this.lblInRoundInfo, this.cbEarlyIn, this.lblInEarlyInInfo, this.checkInShiftBuffer, this.lblPrelim, this.numPrelim, this.lblPrelimInfo });
			this.gbIn.Location = new System.Drawing.Point(6, 6);
			this.gbIn.Name = "gbIn";
			this.gbIn.Size = new System.Drawing.Size(338, 362);
			this.gbIn.Text = "In";
			// lblGrace
			this.lblGrace.Location = new System.Drawing.Point(8, 20);
			this.lblGrace.Name = "lblGrace";
			this.lblGrace.Size = new System.Drawing.Size(90, 16);
			this.lblGrace.Text = "Grace";
			// numInGrace
			this.numInGrace.Location = new System.Drawing.Point(100, 18);
			this.numInGrace.Name = "numInGrace";
			this.numInGrace.Size = new System.Drawing.Size(50, 20);
			this.numInGrace.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
			this.numInGrace.ValueChanged += new System.EventHandler(this.numInGrace_ValueChanged);
			this.numInGrace.Enter += new System.EventHandler(this.numInGrace_Enter);
			this.numInGrace.Leave += new System.EventHandler(this.numInGrace_Leave);
			// rbInGrace
			this.rbInGrace.Location = new System.Drawing.Point(160, 18);
			this.rbInGrace.Name = "rbInGrace";
			this.rbInGrace.Size = new System.Drawing.Size(85, 20);
			this.rbInGrace.Checked = true;
			this.rbInGrace.Text = "Grace";
			this.rbInGrace.CheckedChanged += new System.EventHandler(this.rbInGrace_CheckedChanged);
			// rbInPenalty
			this.rbInPenalty.Location = new System.Drawing.Point(245, 18);
			this.rbInPenalty.Name = "rbInPenalty";
			this.rbInPenalty.Size = new System.Drawing.Size(85, 20);
			this.rbInPenalty.Text = "Penalty";
			this.rbInPenalty.CheckedChanged += new System.EventHandler(this.rbInPenalty_CheckedChanged);
			// lblInGraceInfo
			this.lblInGraceInfo.Location = new System.Drawing.Point(8, 42);
			this.lblInGraceInfo.Name = "lblInGraceInfo";
			this.lblInGraceInfo.Size = new System.Drawing.Size(322, 56);
			this.lblInGraceInfo.Text = "";
			// lblRoundTo
			this.lblRoundTo.Location = new System.Drawing.Point(8, 104);
			this.lblRoundTo.Name = "lblRoundTo";
			this.lblRoundTo.Size = new System.Drawing.Size(90, 16);
			this.lblRoundTo.Text = "Round to";
			// numInRoundTo
			this.numInRoundTo.Location = new System.Drawing.Point(100, 102);
			this.numInRoundTo.Name = "numInRoundTo";
			this.numInRoundTo.Size = new System.Drawing.Size(50, 20);
			this.numInRoundTo.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
			this.numInRoundTo.ValueChanged += new System.EventHandler(this.numInRoundTo_ValueChanged);
			this.numInRoundTo.Enter += new System.EventHandler(this.numInRoundTo_Enter);
			this.numInRoundTo.Leave += new System.EventHandler(this.numInRoundTo_Leave);
			// lblRoundUp
			this.lblRoundUp.Location = new System.Drawing.Point(160, 104);
			this.lblRoundUp.Name = "lblRoundUp";
			this.lblRoundUp.Size = new System.Drawing.Size(90, 16);
			this.lblRoundUp.Text = "After";
			// numInRoundAfter
			this.numInRoundAfter.Location = new System.Drawing.Point(255, 102);
			this.numInRoundAfter.Name = "numInRoundAfter";
			this.numInRoundAfter.Size = new System.Drawing.Size(50, 20);
			this.numInRoundAfter.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
			this.numInRoundAfter.ValueChanged += new System.EventHandler(this.numInRoundAfter_ValueChanged);
			this.numInRoundAfter.Enter += new System.EventHandler(this.numInRoundAfter_Enter);
			this.numInRoundAfter.Leave += new System.EventHandler(this.numInRoundAfter_Leave);
			// cbInSchedule
			this.cbInSchedule.Location = new System.Drawing.Point(8, 126);
			this.cbInSchedule.Name = "cbInSchedule";
			this.cbInSchedule.Size = new System.Drawing.Size(322, 20);
			this.cbInSchedule.Enabled = false;
			this.cbInSchedule.Text = "Round only the scheduled punch";
			this.cbInSchedule.CheckedChanged += new System.EventHandler(this.cbInSchedule_CheckedChanged);
			// lblInRoundInfo
			this.lblInRoundInfo.Location = new System.Drawing.Point(8, 148);
			this.lblInRoundInfo.Name = "lblInRoundInfo";
			this.lblInRoundInfo.Size = new System.Drawing.Size(322, 70);
			this.lblInRoundInfo.Text = "";
			// cbEarlyIn
			this.cbEarlyIn.Location = new System.Drawing.Point(8, 222);
			this.cbEarlyIn.Name = "cbEarlyIn";
			this.cbEarlyIn.Size = new System.Drawing.Size(322, 20);
			this.cbEarlyIn.Text = "Early in";
			this.cbEarlyIn.CheckedChanged += new System.EventHandler(this.cbEarlyIn_CheckedChanged);
			// lblInEarlyInInfo
			this.lblInEarlyInInfo.Location = new System.Drawing.Point(8, 244);
			this.lblInEarlyInInfo.Name = "lblInEarlyInInfo";
			this.lblInEarlyInInfo.Size = new System.Drawing.Size(322, 30);
			this.lblInEarlyInInfo.Text = "";
			// checkInShiftBuffer
			this.checkInShiftBuffer.Location = new System.Drawing.Point(8, 276);
			this.checkInShiftBuffer.Name = "checkInShiftBuffer";
			this.checkInShiftBuffer.Size = new System.Drawing.Size(322, 20);
			this.checkInShiftBuffer.Enabled = false;
			this.checkInShiftBuffer.Text = "Shift buffer";
			this.checkInShiftBuffer.CheckedChanged += new System.EventHandler(this.checkInShiftBuffer_CheckedChanged);
			// lblPrelim
			this.lblPrelim.Location = new System.Drawing.Point(8, 300);
			this.lblPrelim.Name = "lblPrelim";
			this.lblPrelim.Size = new System.Drawing.Size(140, 16);
			this.lblPrelim.Text = "";
			// numPrelim
			this.numPrelim.Location = new System.Drawing.Point(150, 298);
			this.numPrelim.Name = "numPrelim";
			this.numPrelim.Size = new System.Drawing.Size(50, 20);
			this.numPrelim.Maximum = new decimal(new int[] { 120, 0, 0, 0 });
			this.numPrelim.ValueChanged += new System.EventHandler(this.numPrelim_ValueChanged);
			this.numPrelim.Enter += new System.EventHandler(this.numPrelim_Enter);
			this.numPrelim.Leave += new System.EventHandler(this.numPrelim_Leave);
			// lblPrelimInfo
			this.lblPrelimInfo.Location = new System.Drawing.Point(8, 320);
			this.lblPrelimInfo.Name = "lblPrelimInfo";
			this.lblPrelimInfo.Size = new System.Drawing.Size(322, 36);
			this.lblPrelimInfo.Text = "";
			// gbOut
			this.gbOut.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblOutGrace, this.numOutGrace, this.rbOutGrace, this.rbOutPenalty, this.lblOutGraceInfo, this.lblOutRoundTo, this.numOutRoundTo, this.lblOutAfter, this.numOutRoundAfter, this.cbOutSchedule, this.lblOutRoundInfo, this.cbLateOut, this.lblOutLateOutInfo, this.checkOutShiftBuffer, this.lblConclude, this.numConclude, this.lblConcludeInfo });
			this.gbOut.Location = new System.Drawing.Point(352, 6);
			this.gbOut.Name = "gbOut";
			this.gbOut.Size = new System.Drawing.Size(338, 362);
			this.gbOut.Text = "Out";
			// lblOutGrace
			this.lblOutGrace.Location = new System.Drawing.Point(8, 20);
			this.lblOutGrace.Name = "lblOutGrace";
			this.lblOutGrace.Size = new System.Drawing.Size(90, 16);
			this.lblOutGrace.Text = "Grace";
			// numOutGrace
			this.numOutGrace.Location = new System.Drawing.Point(100, 18);
			this.numOutGrace.Name = "numOutGrace";
			this.numOutGrace.Size = new System.Drawing.Size(50, 20);
			this.numOutGrace.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
			this.numOutGrace.ValueChanged += new System.EventHandler(this.numOutGrace_ValueChanged);
			this.numOutGrace.Enter += new System.EventHandler(this.numOutGrace_Enter);
			this.numOutGrace.Leave += new System.EventHandler(this.numOutGrace_Leave);
			// rbOutGrace
			this.rbOutGrace.Location = new System.Drawing.Point(160, 18);
			this.rbOutGrace.Name = "rbOutGrace";
			this.rbOutGrace.Size = new System.Drawing.Size(85, 20);
			this.rbOutGrace.Checked = true;
			this.rbOutGrace.Text = "Grace";
			this.rbOutGrace.CheckedChanged += new System.EventHandler(this.rbOutGrace_CheckedChanged);
			// rbOutPenalty
			this.rbOutPenalty.Location = new System.Drawing.Point(245, 18);
			this.rbOutPenalty.Name = "rbOutPenalty";
			this.rbOutPenalty.Size = new System.Drawing.Size(85, 20);
			this.rbOutPenalty.Text = "Penalty";
			this.rbOutPenalty.CheckedChanged += new System.EventHandler(this.rbOutPenalty_CheckedChanged);
			// lblOutGraceInfo
			this.lblOutGraceInfo.Location = new System.Drawing.Point(8, 42);
			this.lblOutGraceInfo.Name = "lblOutGraceInfo";
			this.lblOutGraceInfo.Size = new System.Drawing.Size(322, 56);
			this.lblOutGraceInfo.Text = "";
			// lblOutRoundTo
			this.lblOutRoundTo.Location = new System.Drawing.Point(8, 104);
			this.lblOutRoundTo.Name = "lblOutRoundTo";
			this.lblOutRoundTo.Size = new System.Drawing.Size(90, 16);
			this.lblOutRoundTo.Text = "Round to";
			// numOutRoundTo
			this.numOutRoundTo.Location = new System.Drawing.Point(100, 102);
			this.numOutRoundTo.Name = "numOutRoundTo";
			this.numOutRoundTo.Size = new System.Drawing.Size(50, 20);
			this.numOutRoundTo.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
			this.numOutRoundTo.ValueChanged += new System.EventHandler(this.numOutRoundTo_ValueChanged);
			this.numOutRoundTo.Enter += new System.EventHandler(this.numOutRoundTo_Enter);
			this.numOutRoundTo.Leave += new System.EventHandler(this.numOutRoundTo_Leave);
			// lblOutAfter
			this.lblOutAfter.Location = new System.Drawing.Point(160, 104);
			this.lblOutAfter.Name = "lblOutAfter";
			this.lblOutAfter.Size = new System.Drawing.Size(90, 16);
			this.lblOutAfter.Text = "After";
			// numOutRoundAfter
			this.numOutRoundAfter.Location = new System.Drawing.Point(255, 102);
			this.numOutRoundAfter.Name = "numOutRoundAfter";
			this.numOutRoundAfter.Size = new System.Drawing.Size(50, 20);
			this.numOutRoundAfter.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
			this.numOutRoundAfter.ValueChanged += new System.EventHandler(this.numOutRoundAfter_ValueChanged);
			this.numOutRoundAfter.Enter += new System.EventHandler(this.numOutRoundAfter_Enter);
			this.numOutRoundAfter.Leave += new System.EventHandler(this.numOutRoundAfter_Leave);
			// cbOutSchedule
			this.cbOutSchedule.Location = new System.Drawing.Point(8, 126);
			this.cbOutSchedule.Name = "cbOutSchedule";
			this.cbOutSchedule.Size = new System.Drawing.Size(322, 20);
			this.cbOutSchedule.Enabled = false;
			this.cbOutSchedule.Text = "Round only the scheduled punch";
			this.cbOutSchedule.CheckedChanged += new System.EventHandler(this.cbOutSchedule_CheckedChanged);
			// lblOutRoundInfo
			this.lblOutRoundInfo.Location = new System.Drawing.Point(8, 148);
			this.lblOutRoundInfo.Name = "lblOutRoundInfo";
			this.lblOutRoundInfo.Size = new System.Drawing.Size(322, 70);
			this.lblOutRoundInfo.Text = "";
			// cbLateOut
			this.cbLateOut.Location = new System.Drawing.Point(8, 222);
			this.cbLateOut.Name = "cbLateOut";
			this.cbLateOut.Size = new System.Drawing.Size(322, 20);
			this.cbLateOut.Text = "Late out";
			this.cbLateOut.CheckedChanged += new System.EventHandler(this.cbLateOut_CheckedChanged);
			// lblOutLateOutInfo
			this.lblOutLateOutInfo.Location = new System.Drawing.Point(8, 244);
			this.lblOutLateOutInfo.Name = "lblOutLateOutInfo";
			this.lblOutLateOutInfo.Size = new System.Drawing.Size(322, 30);
			this.lblOutLateOutInfo.Text = "";
			// checkOutShiftBuffer
			this.checkOutShiftBuffer.Location = new System.Drawing.Point(8, 276);
			this.checkOutShiftBuffer.Name = "checkOutShiftBuffer";
			this.checkOutShiftBuffer.Size = new System.Drawing.Size(322, 20);
			this.checkOutShiftBuffer.Enabled = false;
			this.checkOutShiftBuffer.Text = "Shift buffer";
			this.checkOutShiftBuffer.CheckedChanged += new System.EventHandler(this.checkOutShiftBuffer_CheckedChanged);
			// lblConclude
			this.lblConclude.Location = new System.Drawing.Point(8, 300);
			this.lblConclude.Name = "lblConclude";
			this.lblConclude.Size = new System.Drawing.Size(140, 16);
			this.lblConclude.Text = "";
			// numConclude
			this.numConclude.Location = new System.Drawing.Point(150, 298);
			this.numConclude.Name = "numConclude";
			this.numConclude.Size = new System.Drawing.Size(50, 20);
			this.numConclude.Maximum = new decimal(new int[] { 120, 0, 0, 0 });
			this.numConclude.ValueChanged += new System.EventHandler(this.numConclude_ValueChanged);
			this.numConclude.Enter += new System.EventHandler(this.numConclude_Enter);
			this.numConclude.Leave += new System.EventHandler(this.numConclude_Leave);
			// lblConcludeInfo
			this.lblConcludeInfo.Location = new System.Drawing.Point(8, 320);
			this.lblConcludeInfo.Name = "lblConcludeInfo";
			this.lblConcludeInfo.Size = new System.Drawing.Size(322, 36);
			this.lblConcludeInfo.Text = "";
			// cbBreak1
			this.cbBreak1.Location = new System.Drawing.Point(6, 6);
			this.cbBreak1.Name = "cbBreak1";
			this.cbBreak1.Size = new System.Drawing.Size(300, 20);
			this.cbBreak1.Text = "Break 1";
			this.cbBreak1.CheckedChanged += new System.EventHandler(this.cbBreak1_CheckedChanged);
			// gbBreak1
			this.gbBreak1.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblB1Type, this.cbB1Type, this.lblB1Durration, this.wtTimeB1Duration, this.cbB1Auto, this.gbB1Eligibility, this.lblB1TypeInfo });
			this.gbBreak1.Location = new System.Drawing.Point(6, 28);
			this.gbBreak1.Name = "gbBreak1";
			this.gbBreak1.Size = new System.Drawing.Size(338, 230);
			this.gbBreak1.Enabled = false;
			this.gbBreak1.Enter += new System.EventHandler(this.gbBreak1_Enter);
			this.gbBreak1.Leave += new System.EventHandler(this.gbBreak1_Leave);
			// lblB1Type
			this.lblB1Type.Location = new System.Drawing.Point(8, 22);
			this.lblB1Type.Name = "lblB1Type";
			this.lblB1Type.Size = new System.Drawing.Size(80, 16);
			this.lblB1Type.Text = "Type";
			// cbB1Type
			this.cbB1Type.Location = new System.Drawing.Point(90, 20);
			this.cbB1Type.Name = "cbB1Type";
			this.cbB1Type.Size = new System.Drawing.Size(240, 21);
			this.cbB1Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbB1Type.Items.AddRange(new object[] { "Paid", "Unpaid Limited", "Paid Limited", "Paid In", "Paid If Eligible" });
			this.cbB1Type.SelectedIndexChanged += new System.EventHandler(this.cbB1Type_SelectedIndexChanged);
			// lblB1Durration
			this.lblB1Durration.Location = new System.Drawing.Point(8, 50);
			this.lblB1Durration.Name = "lblB1Durration";
			this.lblB1Durration.Size = new System.Drawing.Size(80, 16);
			this.lblB1Durration.Text = "Duration";
			// wtTimeB1Duration
			this.wtTimeB1Duration.Location = new System.Drawing.Point(90, 48);
			this.wtTimeB1Duration.Name = "wtTimeB1Duration";
			this.wtTimeB1Duration.Size = new System.Drawing.Size(126, 20);
			this.wtTimeB1Duration.IsHours = true;
			this.wtTimeB1Duration.TimeChanged += new Pelmevia.NorlaNor.WtTime.TimeChangedHandler(this.wtTimeB1Duration_TimeChanged);
			// cbB1Auto
			this.cbB1Auto.Location = new System.Drawing.Point(8, 74);
			this.cbB1Auto.Name = "cbB1Auto";
			this.cbB1Auto.Size = new System.Drawing.Size(322, 20);
			this.cbB1Auto.Text = "Automatic";
			this.cbB1Auto.CheckedChanged += new System.EventHandler(this.cbB1Auto_CheckedChanged);
			// gbB1Eligibility
			this.gbB1Eligibility.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblB1EligTime, this.wtTimeB1Required, this.lblB1EligTimeUnits, this.rbB1Prior, this.rbB1Daily });
			this.gbB1Eligibility.Location = new System.Drawing.Point(8, 98);
			this.gbB1Eligibility.Name = "gbB1Eligibility";
			this.gbB1Eligibility.Size = new System.Drawing.Size(322, 70);
			this.gbB1Eligibility.Text = "Eligibility";
			// lblB1EligTime
			this.lblB1EligTime.Location = new System.Drawing.Point(8, 20);
			this.lblB1EligTime.Name = "lblB1EligTime";
			this.lblB1EligTime.Size = new System.Drawing.Size(80, 16);
			this.lblB1EligTime.Text = "Required";
			// wtTimeB1Required
			this.wtTimeB1Required.Location = new System.Drawing.Point(90, 18);
			this.wtTimeB1Required.Name = "wtTimeB1Required";
			this.wtTimeB1Required.Size = new System.Drawing.Size(126, 20);
			this.wtTimeB1Required.IsHours = true;
			this.wtTimeB1Required.TimeChanged += new Pelmevia.NorlaNor.WtTime.TimeChangedHandler(this.wtTimeB1Required_TimeChanged);
			// lblB1EligTimeUnits
			this.lblB1EligTimeUnits.Location = new System.Drawing.Point(220, 20);
			this.lblB1EligTimeUnits.Name = "lblB1EligTimeUnits";
			this.lblB1EligTimeUnits.Size = new System.Drawing.Size(96, 16);
			this.lblB1EligTimeUnits.Text = "";
			// rbB1Prior
			this.rbB1Prior.Location = new System.Drawing.Point(8, 44);
			this.rbB1Prior.Name = "rbB1Prior";
			this.rbB1Prior.Size = new System.Drawing.Size(150, 20);
			this.rbB1Prior.Checked = true;
			this.rbB1Prior.Text = "Prior";
			this.rbB1Prior.CheckedChanged += new System.EventHandler(this.rbB1Prior_CheckedChanged);
			// rbB1Daily
			this.rbB1Daily.Location = new System.Drawing.Point(160, 44);
			this.rbB1Daily.Name = "rbB1Daily";
			this.rbB1Daily.Size = new System.Drawing.Size(150, 20);
			this.rbB1Daily.Text = "Daily";
			this.rbB1Daily.CheckedChanged += new System.EventHandler(this.rbB1Daily_CheckedChanged);
			// lblB1TypeInfo
			this.lblB1TypeInfo.Location = new System.Drawing.Point(8, 172);
			this.lblB1TypeInfo.Name = "lblB1TypeInfo";
			this.lblB1TypeInfo.Size = new System.Drawing.Size(322, 54);
			this.lblB1TypeInfo.Text = "";
			// cbMeal1
			this.cbMeal1.Location = new System.Drawing.Point(6, 6);
			this.cbMeal1.Name = "cbMeal1";
			this.cbMeal1.Size = new System.Drawing.Size(300, 20);
			this.cbMeal1.Text = "Meal 1";
			this.cbMeal1.CheckedChanged += new System.EventHandler(this.cbMeal1_CheckedChanged);
			// gbMeal1
			this.gbMeal1.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblM1Type, this.cbM1Type, this.lblM1Duration, this.wtTimeM1Duration, this.cbM1Auto, this.gbM1Eligible, this.lblM1TypeInfo });
			this.gbMeal1.Location = new System.Drawing.Point(6, 28);
			this.gbMeal1.Name = "gbMeal1";
			this.gbMeal1.Size = new System.Drawing.Size(338, 230);
			this.gbMeal1.Enabled = false;
			// lblM1Type
			this.lblM1Type.Location = new System.Drawing.Point(8, 22);
			this.lblM1Type.Name = "lblM1Type";
			this.lblM1Type.Size = new System.Drawing.Size(80, 16);
			this.lblM1Type.Text = "Type";
			// cbM1Type
			this.cbM1Type.Location = new System.Drawing.Point(90, 20);
			this.cbM1Type.Name = "cbM1Type";
			this.cbM1Type.Size = new System.Drawing.Size(240, 21);
			this.cbM1Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbM1Type.Items.AddRange(new object[] { "Paid", "Unpaid Limited", "Paid Limited", "Paid In", "Paid If Eligible" });
			this.cbM1Type.SelectedIndexChanged += new System.EventHandler(this.cbM1Type_SelectedIndexChanged);
			// lblM1Duration
			this.lblM1Duration.Location = new System.Drawing.Point(8, 50);
			this.lblM1Duration.Name = "lblM1Duration";
			this.lblM1Duration.Size = new System.Drawing.Size(80, 16);
			this.lblM1Duration.Text = "Duration";
			// wtTimeM1Duration
			this.wtTimeM1Duration.Location = new System.Drawing.Point(90, 48);
			this.wtTimeM1Duration.Name = "wtTimeM1Duration";
			this.wtTimeM1Duration.Size = new System.Drawing.Size(126, 20);
			this.wtTimeM1Duration.IsHours = true;
			this.wtTimeM1Duration.TimeChanged += new Pelmevia.NorlaNor.WtTime.TimeChangedHandler(this.wtTimeM1_TimeChanged);
			// cbM1Auto
			this.cbM1Auto.Location = new System.Drawing.Point(8, 74);
			this.cbM1Auto.Name = "cbM1Auto";
			this.cbM1Auto.Size = new System.Drawing.Size(322, 20);
			this.cbM1Auto.Text = "Automatic";
			this.cbM1Auto.CheckedChanged += new System.EventHandler(this.M1Info_Changed);
			// gbM1Eligible
			this.gbM1Eligible.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblM1TimeRequired, this.wtTimeM1Required, this.rbM1Prior, this.rbM1Daily });
			this.gbM1Eligible.Location = new System.Drawing.Point(8, 98);
			this.gbM1Eligible.Name = "gbM1Eligible";
			this.gbM1Eligible.Size = new System.Drawing.Size(322, 70);
			this.gbM1Eligible.Text = "Eligibility";
			// lblM1TimeRequired
			this.lblM1TimeRequired.Location = new System.Drawing.Point(8, 20);
			this.lblM1TimeRequired.Name = "lblM1TimeRequired";
			this.lblM1TimeRequired.Size = new System.Drawing.Size(80, 16);
			this.lblM1TimeRequired.Text = "Required";
			// wtTimeM1Required
			this.wtTimeM1Required.Location = new System.Drawing.Point(90, 18);
			this.wtTimeM1Required.Name = "wtTimeM1Required";
			this.wtTimeM1Required.Size = new System.Drawing.Size(126, 20);
			this.wtTimeM1Required.IsHours = true;
			this.wtTimeM1Required.TimeChanged += new Pelmevia.NorlaNor.WtTime.TimeChangedHandler(this.wtTimeM1_TimeChanged);
			// rbM1Prior
			this.rbM1Prior.Location = new System.Drawing.Point(8, 44);
			this.rbM1Prior.Name = "rbM1Prior";
			this.rbM1Prior.Size = new System.Drawing.Size(150, 20);
			this.rbM1Prior.Checked = true;
			this.rbM1Prior.Text = "Prior";
			this.rbM1Prior.CheckedChanged += new System.EventHandler(this.M1Info_Changed);
			// rbM1Daily
			this.rbM1Daily.Location = new System.Drawing.Point(160, 44);
			this.rbM1Daily.Name = "rbM1Daily";
			this.rbM1Daily.Size = new System.Drawing.Size(150, 20);
			this.rbM1Daily.Text = "Daily";
			this.rbM1Daily.CheckedChanged += new System.EventHandler(this.M1Info_Changed);
			// lblM1TypeInfo
			this.lblM1TypeInfo.Location = new System.Drawing.Point(8, 172);
			this.lblM1TypeInfo.Name = "lblM1TypeInfo";
			this.lblM1TypeInfo.Size = new System.Drawing.Size(322, 54);
			this.lblM1TypeInfo.Text = "";
			// cbBreak2
			this.cbBreak2.Location = new System.Drawing.Point(352, 6);
			this.cbBreak2.Name = "cbBreak2";
			this.cbBreak2.Size = new System.Drawing.Size(300, 20);
			this.cbBreak2.Text = "Break 2";
			this.cbBreak2.CheckedChanged += new System.EventHandler(this.cbBreak2_CheckedChanged);
			// gbBreak2
			this.gbBreak2.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblB2Type, this.cbB2Type, this.lblB2Duration, this.wtTimeB2Duration, this.cbB2Auto, this.gbB2Eligibility, this.lblB2TypeInfo });
			this.gbBreak2.Location = new System.Drawing.Point(352, 28);
			this.gbBreak2.Name = "gbBreak2";
			this.gbBreak2.Size = new System.Drawing.Size(338, 230);
			this.gbBreak2.Enabled = false;
			// lblB2Type
			this.lblB2Type.Location = new System.Drawing.Point(8, 22);
			this.lblB2Type.Name = "lblB2Type";
			this.lblB2Type.Size = new System.Drawing.Size(80, 16);
			this.lblB2Type.Text = "Type";
			// cbB2Type
			this.cbB2Type.Location = new System.Drawing.Point(90, 20);
			this.cbB2Type.Name = "cbB2Type";
			this.cbB2Type.Size = new System.Drawing.Size(240, 21);
			this.cbB2Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbB2Type.Items.AddRange(new object[] { "Paid", "Unpaid Limited", "Paid Limited", "Paid In", "Paid If Eligible" });
			this.cbB2Type.SelectedIndexChanged += new System.EventHandler(this.cbB2Type_SelectedIndexChanged);
			// lblB2Duration
			this.lblB2Duration.Location = new System.Drawing.Point(8, 50);
			this.lblB2Duration.Name = "lblB2Duration";
			this.lblB2Duration.Size = new System.Drawing.Size(80, 16);
			this.lblB2Duration.Text = "Duration";
			// wtTimeB2Duration
			this.wtTimeB2Duration.Location = new System.Drawing.Point(90, 48);
			this.wtTimeB2Duration.Name = "wtTimeB2Duration";
			this.wtTimeB2Duration.Size = new System.Drawing.Size(126, 20);
			this.wtTimeB2Duration.IsHours = true;
			this.wtTimeB2Duration.TimeChanged += new Pelmevia.NorlaNor.WtTime.TimeChangedHandler(this.wtTimeB2_TimeChanged);
			// cbB2Auto
			this.cbB2Auto.Location = new System.Drawing.Point(8, 74);
			this.cbB2Auto.Name = "cbB2Auto";
			this.cbB2Auto.Size = new System.Drawing.Size(322, 20);
			this.cbB2Auto.Text = "Automatic";
			this.cbB2Auto.CheckedChanged += new System.EventHandler(this.B2Info_Changed);
			// gbB2Eligibility
			this.gbB2Eligibility.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblB2EligTime, this.wtTimeB2Required, this.lblB2EligTimeUnits, this.rbB2Prior, this.rbB2Daily });
			this.gbB2Eligibility.Location = new System.Drawing.Point(8, 98);
			this.gbB2Eligibility.Name = "gbB2Eligibility";
			this.gbB2Eligibility.Size = new System.Drawing.Size(322, 70);
			this.gbB2Eligibility.Text = "Eligibility";
			// lblB2EligTime
			this.lblB2EligTime.Location = new System.Drawing.Point(8, 20);
			this.lblB2EligTime.Name = "lblB2EligTime";
			this.lblB2EligTime.Size = new System.Drawing.Size(80, 16);
			this.lblB2EligTime.Text = "Required";
			// wtTimeB2Required
			this.wtTimeB2Required.Location = new System.Drawing.Point(90, 18);
			this.wtTimeB2Required.Name = "wtTimeB2Required";
			this.wtTimeB2Required.Size = new System.Drawing.Size(126, 20);
			this.wtTimeB2Required.IsHours = true;
			this.wtTimeB2Required.TimeChanged += new Pelmevia.NorlaNor.WtTime.TimeChangedHandler(this.wtTimeB2_TimeChanged);
			// lblB2EligTimeUnits
			this.lblB2EligTimeUnits.Location = new System.Drawing.Point(220, 20);
			this.lblB2EligTimeUnits.Name = "lblB2EligTimeUnits";
			this.lblB2EligTimeUnits.Size = new System.Drawing.Size(96, 16);
			this.lblB2EligTimeUnits.Text = "";
			// rbB2Prior
			this.rbB2Prior.Location = new System.Drawing.Point(8, 44);
			this.rbB2Prior.Name = "rbB2Prior";
			this.rbB2Prior.Size = new System.Drawing.Size(150, 20);
			this.rbB2Prior.Checked = true;
			this.rbB2Prior.Text = "Prior";
			this.rbB2Prior.CheckedChanged += new System.EventHandler(this.B2Info_Changed);
			// rbB2Daily
			this.rbB2Daily.Location = new System.Drawing.Point(160, 44);
			this.rbB2Daily.Name = "rbB2Daily";
			this.rbB2Daily.Size = new System.Drawing.Size(150, 20);
			this.rbB2Daily.Text = "Daily";
			this.rbB2Daily.CheckedChanged += new System.EventHandler(this.B2Info_Changed);
			// lblB2TypeInfo
			this.lblB2TypeInfo.Location = new System.Drawing.Point(8, 172);
			this.lblB2TypeInfo.Name = "lblB2TypeInfo";
			this.lblB2TypeInfo.Size = new System.Drawing.Size(322, 54);
			this.lblB2TypeInfo.Text = "";
			// cbMeal2
			this.cbMeal2.Location = new System.Drawing.Point(352, 6);
			this.cbMeal2.Name = "cbMeal2";
			this.cbMeal2.Size = new System.Drawing.Size(300, 20);
			this.cbMeal2.Text = "Meal 2";
			this.cbMeal2.CheckedChanged += new System.EventHandler(this.cbMeal2_CheckedChanged);
			// gbMeal2
			this.gbMeal2.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblM2Type, this.cbM2Type, this.lblM2Duration, this.wtTimeM2Duration, this.cbM2Auto, this.gbM2Eligible, this.lblM2TypeInfo });
			this.gbMeal2.Location = new System.Drawing.Point(352, 28);
			this.gbMeal2.Name = "gbMeal2";
			this.gbMeal2.Size = new System.Drawing.Size(338, 230);
			this.gbMeal2.Enabled = false;
			// lblM2Type
			this.lblM2Type.Location = new System.Drawing.Point(8, 22);
			this.lblM2Type.Name = "lblM2Type";
			this.lblM2Type.Size = new System.Drawing.Size(80, 16);
			this.lblM2Type.Text = "Type";
			// cbM2Type
			this.cbM2Type.Location = new System.Drawing.Point(90, 20);
			this.cbM2Type.Name = "cbM2Type";
			this.cbM2Type.Size = new System.Drawing.Size(240, 21);
			this.cbM2Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbM2Type.Items.AddRange(new object[] { "Paid", "Unpaid Limited", "Paid Limited", "Paid In", "Paid If Eligible" });
			this.cbM2Type.SelectedIndexChanged += new System.EventHandler(this.cbM2Type_SelectedIndexChanged);
			// lblM2Duration
			this.lblM2Duration.Location = new System.Drawing.Point(8, 50);
			this.lblM2Duration.Name = "lblM2Duration";
			this.lblM2Duration.Size = new System.Drawing.Size(80, 16);
			this.lblM2Duration.Text = "Duration";
			// wtTimeM2Duration
			this.wtTimeM2Duration.Location = new System.Drawing.Point(90, 48);
			this.wtTimeM2Duration.Name = "wtTimeM2Duration";
			this.wtTimeM2Duration.Size = new System.Drawing.Size(126, 20);
			this.wtTimeM2Duration.IsHours = true;
			this.wtTimeM2Duration.TimeChanged += new Pelmevia.NorlaNor.WtTime.TimeChangedHandler(this.wtTimeM2_TimeChanged);
			// cbM2Auto
			this.cbM2Auto.Location = new System.Drawing.Point(8, 74);
			this.cbM2Auto.Name = "cbM2Auto";
			this.cbM2Auto.Size = new System.Drawing.Size(322, 20);
			this.cbM2Auto.Text = "Automatic";
			this.cbM2Auto.CheckedChanged += new System.EventHandler(this.M2Info_Changed);
			// gbM2Eligible
			this.gbM2Eligible.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblM2TimeRequired, this.wtTimeM2Required, this.rbM2Prior, this.rbM2Daily });
			this.gbM2Eligible.Location = new System.Drawing.Point(8, 98);
			this.gbM2Eligible.Name = "gbM2Eligible";
			this.gbM2Eligible.Size = new System.Drawing.Size(322, 70);
			this.gbM2Eligible.Text = "Eligibility";
			// lblM2TimeRequired
			this.lblM2TimeRequired.Location = new System.Drawing.Point(8, 20);
			this.lblM2TimeRequired.Name = "lblM2TimeRequired";
			this.lblM2TimeRequired.Size = new System.Drawing.Size(80, 16);
			this.lblM2TimeRequired.Text = "Required";
			// wtTimeM2Required
			this.wtTimeM2Required.Location = new System.Drawing.Point(90, 18);
			this.wtTimeM2Required.Name = "wtTimeM2Required";
			this.wtTimeM2Required.Size = new System.Drawing.Size(126, 20);
			this.wtTimeM2Required.IsHours = true;
			this.wtTimeM2Required.TimeChanged += new Pelmevia.NorlaNor.WtTime.TimeChangedHandler(this.wtTimeM2_TimeChanged);
			// rbM2Prior
			this.rbM2Prior.Location = new System.Drawing.Point(8, 44);
			this.rbM2Prior.Name = "rbM2Prior";
			this.rbM2Prior.Size = new System.Drawing.Size(150, 20);
			this.rbM2Prior.Checked = true;
			this.rbM2Prior.Text = "Prior";
			this.rbM2Prior.CheckedChanged += new System.EventHandler(this.M2Info_Changed);
			// rbM2Daily
			this.rbM2Daily.Location = new System.Drawing.Point(160, 44);
			this.rbM2Daily.Name = "rbM2Daily";
			this.rbM2Daily.Size = new System.Drawing.Size(150, 20);
			this.rbM2Daily.Text = "Daily";
			this.rbM2Daily.CheckedChanged += new System.EventHandler(this.M2Info_Changed);
			// lblM2TypeInfo
			this.lblM2TypeInfo.Location = new System.Drawing.Point(8, 172);
			this.lblM2TypeInfo.Name = "lblM2TypeInfo";
			this.lblM2TypeInfo.Size = new System.Drawing.Size(322, 54);
			this.lblM2TypeInfo.Text = "";
			// gbRounding
			this.gbRounding.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblBreakRoundTo, this.numBreakRoundTo, this.lblBreakRoundAfter, this.numBreakRoundAfter, this.lblBreakRoundInfo });
			this.gbRounding.Location = new System.Drawing.Point(6, 264);
			this.gbRounding.Name = "gbRounding";
			this.gbRounding.Size = new System.Drawing.Size(684, 104);
			this.gbRounding.Text = "Rounding";
			this.gbRounding.Enter += new System.EventHandler(this.gbRounding_Enter);
			this.gbRounding.Leave += new System.EventHandler(this.gbRounding_Leave);
			// lblBreakRoundTo
			this.lblBreakRoundTo.Location = new System.Drawing.Point(8, 22);
			this.lblBreakRoundTo.Name = "lblBreakRoundTo";
			this.lblBreakRoundTo.Size = new System.Drawing.Size(90, 16);
			this.lblBreakRoundTo.Text = "Round to";
			// numBreakRoundTo
			this.numBreakRoundTo.Location = new System.Drawing.Point(100, 20);
			this.numBreakRoundTo.Name = "numBreakRoundTo";
			this.numBreakRoundTo.Size = new System.Drawing.Size(50, 20);
			this.numBreakRoundTo.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
			this.numBreakRoundTo.ValueChanged += new System.EventHandler(this.numBreakRoundTo_ValueChanged);
			// lblBreakRoundAfter
			this.lblBreakRoundAfter.Location = new System.Drawing.Point(160, 22);
			this.lblBreakRoundAfter.Name = "lblBreakRoundAfter";
			this.lblBreakRoundAfter.Size = new System.Drawing.Size(90, 16);
			this.lblBreakRoundAfter.Text = "After";
			// numBreakRoundAfter
			this.numBreakRoundAfter.Location = new System.Drawing.Point(252, 20);
			this.numBreakRoundAfter.Name = "numBreakRoundAfter";
			this.numBreakRoundAfter.Size = new System.Drawing.Size(50, 20);
			this.numBreakRoundAfter.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
			this.numBreakRoundAfter.Enabled = false;
			this.numBreakRoundAfter.ValueChanged += new System.EventHandler(this.numBreakRoundAfter_ValueChanged);
			// lblBreakRoundInfo
			this.lblBreakRoundInfo.Location = new System.Drawing.Point(320, 16);
			this.lblBreakRoundInfo.Name = "lblBreakRoundInfo";
			this.lblBreakRoundInfo.Size = new System.Drawing.Size(356, 84);
			this.lblBreakRoundInfo.Text = "";
			// gbMealRounding
			this.gbMealRounding.Controls.AddRange(new System.Windows.Forms.Control[] { this.label3, this.numMealRoundTo, this.label4, this.numMealRoundAfter, this.lblMealRoundInfo });
			this.gbMealRounding.Location = new System.Drawing.Point(6, 264);
			this.gbMealRounding.Name = "gbMealRounding";
			this.gbMealRounding.Size = new System.Drawing.Size(684, 104);
			this.gbMealRounding.Text = "Rounding";
			// label3
			this.label3.Location = new System.Drawing.Point(8, 22);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(90, 16);
			this.label3.Text = "Round to";
			// numMealRoundTo
			this.numMealRoundTo.Location = new System.Drawing.Point(100, 20);
			this.numMealRoundTo.Name = "numMealRoundTo";
			this.numMealRoundTo.Size = new System.Drawing.Size(50, 20);
			this.numMealRoundTo.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
			this.numMealRoundTo.ValueChanged += new System.EventHandler(this.numMealRoundTo_ValueChanged);
			// label4
			this.label4.Location = new System.Drawing.Point(160, 22);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(90, 16);
			this.label4.Text = "After";
			// numMealRoundAfter
			this.numMealRoundAfter.Location = new System.Drawing.Point(252, 20);
			this.numMealRoundAfter.Name = "numMealRoundAfter";
			this.numMealRoundAfter.Size = new System.Drawing.Size(50, 20);
			this.numMealRoundAfter.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
			this.numMealRoundAfter.Enabled = false;
			this.numMealRoundAfter.ValueChanged += new System.EventHandler(this.numMealRoundAfter_ValueChanged);
			// lblMealRoundInfo
			this.lblMealRoundInfo.Location = new System.Drawing.Point(320, 16);
			this.lblMealRoundInfo.Name = "lblMealRoundInfo";
			this.lblMealRoundInfo.Size = new System.Drawing.Size(356, 84);
			this.lblMealRoundInfo.Text = "";
			// gbOTDefault
			this.gbOTDefault.Controls.AddRange(new System.Windows.Forms.Control[] { this.rbOTNone, this.rbOTDaily, this.rbOTWeekly, this.rbOTBest, this.rbOTAnd });
			this.gbOTDefault.Location = new System.Drawing.Point(6, 6);
			this.gbOTDefault.Name = "gbOTDefault";
			this.gbOTDefault.Size = new System.Drawing.Size(200, 150);
			this.gbOTDefault.Text = "Method";
			// rbOTNone
			this.rbOTNone.Location = new System.Drawing.Point(10, 20);
			this.rbOTNone.Name = "rbOTNone";
			this.rbOTNone.Size = new System.Drawing.Size(180, 20);
			this.rbOTNone.Text = "None";
			this.rbOTNone.CheckedChanged += new System.EventHandler(this.Setting_Changed);
			// rbOTDaily
			this.rbOTDaily.Location = new System.Drawing.Point(10, 44);
			this.rbOTDaily.Name = "rbOTDaily";
			this.rbOTDaily.Size = new System.Drawing.Size(180, 20);
			this.rbOTDaily.Text = "Daily";
			this.rbOTDaily.CheckedChanged += new System.EventHandler(this.Setting_Changed);
			// rbOTWeekly
			this.rbOTWeekly.Location = new System.Drawing.Point(10, 68);
			this.rbOTWeekly.Name = "rbOTWeekly";
			this.rbOTWeekly.Size = new System.Drawing.Size(180, 20);
			this.rbOTWeekly.Text = "Weekly";
			this.rbOTWeekly.CheckedChanged += new System.EventHandler(this.Setting_Changed);
			// rbOTBest
			this.rbOTBest.Location = new System.Drawing.Point(10, 92);
			this.rbOTBest.Name = "rbOTBest";
			this.rbOTBest.Size = new System.Drawing.Size(180, 20);
			this.rbOTBest.Text = "Best";
			this.rbOTBest.CheckedChanged += new System.EventHandler(this.Setting_Changed);
			// rbOTAnd
			this.rbOTAnd.Location = new System.Drawing.Point(10, 116);
			this.rbOTAnd.Name = "rbOTAnd";
			this.rbOTAnd.Size = new System.Drawing.Size(180, 20);
			this.rbOTAnd.Text = "And";
			this.rbOTAnd.CheckedChanged += new System.EventHandler(this.Setting_Changed);
			// gbOTOptions
			this.gbOTOptions.Controls.AddRange(new System.Windows.Forms.Control[] { this.cbOTOptionCalifornia, this.cbOTOptionsExportScheduleOnly });
			this.gbOTOptions.Location = new System.Drawing.Point(6, 160);
			this.gbOTOptions.Name = "gbOTOptions";
			this.gbOTOptions.Size = new System.Drawing.Size(200, 70);
			this.gbOTOptions.Text = "Options";
			// cbOTOptionCalifornia
			this.cbOTOptionCalifornia.Location = new System.Drawing.Point(10, 20);
			this.cbOTOptionCalifornia.Name = "cbOTOptionCalifornia";
			this.cbOTOptionCalifornia.Size = new System.Drawing.Size(180, 20);
			this.cbOTOptionCalifornia.Text = "California";
			this.cbOTOptionCalifornia.CheckedChanged += new System.EventHandler(this.Setting_Changed);
			// cbOTOptionsExportScheduleOnly
			this.cbOTOptionsExportScheduleOnly.Location = new System.Drawing.Point(10, 44);
			this.cbOTOptionsExportScheduleOnly.Name = "cbOTOptionsExportScheduleOnly";
			this.cbOTOptionsExportScheduleOnly.Size = new System.Drawing.Size(180, 20);
			this.cbOTOptionsExportScheduleOnly.Text = "Export schedule only";
			this.cbOTOptionsExportScheduleOnly.CheckedChanged += new System.EventHandler(this.Setting_Changed);
			// gbOTTotal
			this.gbOTTotal.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblOTWeeklyTotal, this.numOTTotal });
			this.gbOTTotal.Location = new System.Drawing.Point(6, 234);
			this.gbOTTotal.Name = "gbOTTotal";
			this.gbOTTotal.Size = new System.Drawing.Size(200, 46);
			this.gbOTTotal.Text = "Weekly total";
			// lblOTWeeklyTotal
			this.lblOTWeeklyTotal.Location = new System.Drawing.Point(10, 20);
			this.lblOTWeeklyTotal.Name = "lblOTWeeklyTotal";
			this.lblOTWeeklyTotal.Size = new System.Drawing.Size(110, 16);
			this.lblOTWeeklyTotal.Text = "Hours";
			// numOTTotal
			this.numOTTotal.Location = new System.Drawing.Point(130, 18);
			this.numOTTotal.Name = "numOTTotal";
			this.numOTTotal.Size = new System.Drawing.Size(55, 20);
			this.numOTTotal.Maximum = new decimal(new int[] { 168, 0, 0, 0 });
			this.numOTTotal.ValueChanged += new System.EventHandler(this.Setting_Changed);
			// gbOT2Total
			this.gbOT2Total.Controls.AddRange(new System.Windows.Forms.Control[] { this.label5, this.numOT2Total });
			this.gbOT2Total.Location = new System.Drawing.Point(6, 284);
			this.gbOT2Total.Name = "gbOT2Total";
			this.gbOT2Total.Size = new System.Drawing.Size(200, 46);
			this.gbOT2Total.Text = "Weekly total 2";
			// label5
			this.label5.Location = new System.Drawing.Point(10, 20);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(110, 16);
			this.label5.Text = "Hours";
			// numOT2Total
			this.numOT2Total.Location = new System.Drawing.Point(130, 18);
			this.numOT2Total.Name = "numOT2Total";
			this.numOT2Total.Size = new System.Drawing.Size(55, 20);
			this.numOT2Total.Maximum = new decimal(new int[] { 168, 0, 0, 0 });
			this.numOT2Total.ValueChanged += new System.EventHandler(this.Setting_Changed);
			// gbOTAfter
			this.gbOTAfter.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblOTDay1, this.wtTimeOTDay1, this.cbOTOverDay1, this.lblOTDay2, this.wtTimeOTDay2, this.cbOTOverDay2, this.lblOTDay3, this.wtTimeOTDay3, this.cbOTOverDay3, this.lblOTDay4, this.wtTimeOTDay4, this.cbOTOverDay4, this.lblOTDay5, this.wtTimeOTDay5, this.cbOTOverDay5, this.lblOTDay6, this.wtTimeOTDay6, this.cbOTOverDay6, this.lblOTDay7, this.wtTimeOTDay7, this.cbOTOverDay7 });
			this.gbOTAfter.Location = new System.Drawing.Point(212, 6);
			this.gbOTAfter.Name = "gbOTAfter";
			this.gbOTAfter.Size = new System.Drawing.Size(240, 250);
			this.gbOTAfter.Text = "Overtime after";
			// gbOT2After
			this.gbOT2After.Controls.AddRange(new System.Windows.Forms.Control[] { this.wtTimeOT2Day1, this.cbOT2OverDay1, this.wtTimeOT2Day2, this.cbOT2OverDay2, this.wtTimeOT2Day3, this.cbOT2OverDay3, this.wtTimeOT2Day4, this.cbOT2OverDay4, this.wtTimeOT2Day5, this.cbOT2OverDay5, this.wtTimeOT2Day6, this.cbOT2OverDay6, this.wtTimeOT2Day7, this.cbOT2OverDay7 });
			this.gbOT2After.Location = new System.Drawing.Point(458, 6);
			this.gbOT2After.Name = "gbOT2After";
			this.gbOT2After.Size = new System.Drawing.Size(232, 250);
			this.gbOT2After.Text = "Overtime 2 after";
			// lblOTDay1
			this.lblOTDay1.Location = new System.Drawing.Point(6, 23);
			this.lblOTDay1.Name = "lblOTDay1";
			this.lblOTDay1.Size = new System.Drawing.Size(56, 16);
			this.lblOTDay1.Text = "";
			// wtTimeOTDay1
			this.wtTimeOTDay1.Location = new System.Drawing.Point(64, 20);
			this.wtTimeOTDay1.Name = "wtTimeOTDay1";
			this.wtTimeOTDay1.Size = new System.Drawing.Size(80, 20);
			this.wtTimeOTDay1.IsHours = true;
			this.wtTimeOTDay1.TimeChanged += new Pelmevia.NorlaNor.WtTime.TimeChangedHandler(this.SettingTime_Changed);
			// cbOTOverDay1
			this.cbOTOverDay1.Location = new System.Drawing.Point(148, 20);
			this.cbOTOverDay1.Name = "cbOTOverDay1";
			this.cbOTOverDay1.Size = new System.Drawing.Size(86, 21);
			this.cbOTOverDay1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOTOverDay1.Items.AddRange(new object[] { "Hours Over", "All Hours", "Over Schedule" });
			this.cbOTOverDay1.SelectedIndexChanged += new System.EventHandler(this.Setting_Changed);
			// wtTimeOT2Day1
			this.wtTimeOT2Day1.Location = new System.Drawing.Point(8, 20);
			this.wtTimeOT2Day1.Name = "wtTimeOT2Day1";
			this.wtTimeOT2Day1.Size = new System.Drawing.Size(80, 20);
			this.wtTimeOT2Day1.IsHours = true;
			this.wtTimeOT2Day1.TimeChanged += new Pelmevia.NorlaNor.WtTime.TimeChangedHandler(this.SettingTime_Changed);
			// cbOT2OverDay1
			this.cbOT2OverDay1.Location = new System.Drawing.Point(92, 20);
			this.cbOT2OverDay1.Name = "cbOT2OverDay1";
			this.cbOT2OverDay1.Size = new System.Drawing.Size(132, 21);
			this.cbOT2OverDay1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOT2OverDay1.Items.AddRange(new object[] { "Hours Over", "All Hours", "Over Schedule" });
			this.cbOT2OverDay1.SelectedIndexChanged += new System.EventHandler(this.Setting_Changed);
			// lblOTDay2
			this.lblOTDay2.Location = new System.Drawing.Point(6, 55);
			this.lblOTDay2.Name = "lblOTDay2";
			this.lblOTDay2.Size = new System.Drawing.Size(56, 16);
			this.lblOTDay2.Text = "";
			// wtTimeOTDay2
			this.wtTimeOTDay2.Location = new System.Drawing.Point(64, 52);
			this.wtTimeOTDay2.Name = "wtTimeOTDay2";
			this.wtTimeOTDay2.Size = new System.Drawing.Size(80, 20);
			this.wtTimeOTDay2.IsHours = true;
			this.wtTimeOTDay2.TimeChanged += new Pelmevia.NorlaNor.WtTime.TimeChangedHandler(this.SettingTime_Changed);
			// cbOTOverDay2
			this.cbOTOverDay2.Location = new System.Drawing.Point(148, 52);
			this.cbOTOverDay2.Name = "cbOTOverDay2";
			this.cbOTOverDay2.Size = new System.Drawing.Size(86, 21);
			this.cbOTOverDay2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOTOverDay2.Items.AddRange(new object[] { "Hours Over", "All Hours", "Over Schedule" });
			this.cbOTOverDay2.SelectedIndexChanged += new System.EventHandler(this.Setting_Changed);
			// wtTimeOT2Day2
			this.wtTimeOT2Day2.Location = new System.Drawing.Point(8, 52);
			this.wtTimeOT2Day2.Name = "wtTimeOT2Day2";
			this.wtTimeOT2Day2.Size = new System.Drawing.Size(80, 20);
			this.wtTimeOT2Day2.IsHours = true;
			this.wtTimeOT2Day2.TimeChanged += new Pelmevia.NorlaNor.WtTime.TimeChangedHandler(this.SettingTime_Changed);
			// cbOT2OverDay2
			this.cbOT2OverDay2.Location = new System.Drawing.Point(92, 52);
			this.cbOT2OverDay2.Name = "cbOT2OverDay2";
			this.cbOT2OverDay2.Size = new System.Drawing.Size(132, 21);
			this.cbOT2OverDay2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOT2OverDay2.Items.AddRange(new object[] { "Hours Over", "All Hours", "Over Schedule" });
			this.cbOT2OverDay2.SelectedIndexChanged += new System.EventHandler(this.Setting_Changed);
			// lblOTDay3
			this.lblOTDay3.Location = new System.Drawing.Point(6, 87);
			this.lblOTDay3.Name = "lblOTDay3";
			this.lblOTDay3.Size = new System.Drawing.Size(56, 16);
			this.lblOTDay3.Text = "";
			// wtTimeOTDay3
			this.wtTimeOTDay3.Location = new System.Drawing.Point(64, 84);
			this.wtTimeOTDay3.Name = "wtTimeOTDay3";
			this.wtTimeOTDay3.Size = new System.Drawing.Size(80, 20);
			this.wtTimeOTDay3.IsHours = true;
			this.wtTimeOTDay3.TimeChanged += new Pelmevia.NorlaNor.WtTime.TimeChangedHandler(this.SettingTime_Changed);
			// cbOTOverDay3
			this.cbOTOverDay3.Location = new System.Drawing.Point(148, 84);
			this.cbOTOverDay3.Name = "cbOTOverDay3";
			this.cbOTOverDay3.Size = new System.Drawing.Size(86, 21);
			this.cbOTOverDay3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOTOverDay3.Items.AddRange(new object[] { "Hours Over", "All Hours", "Over Schedule" });
			this.cbOTOverDay3.SelectedIndexChanged += new System.EventHandler(this.Setting_Changed);
			// wtTimeOT2Day3
			this.wtTimeOT2Day3.Location = new System.Drawing.Point(8, 84);
			this.wtTimeOT2Day3.Name = "wtTimeOT2Day3";
			this.wtTimeOT2Day3.Size = new System.Drawing.Size(80, 20);
			this.wtTimeOT2Day3.IsHours = true;
			this.wtTimeOT2Day3.TimeChanged += new Pelmevia.NorlaNor.WtTime.TimeChangedHandler(this.SettingTime_Changed);
			// cbOT2OverDay3
			this.cbOT2OverDay3.Location = new System.Drawing.Point(92, 84);
			this.cbOT2OverDay3.Name = "cbOT2OverDay3";
			this.cbOT2OverDay3.Size = new System.Drawing.Size(132, 21);
			this.cbOT2OverDay3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOT2OverDay3.Items.AddRange(new object[] { "Hours Over", "All Hours", "Over Schedule" });
			this.cbOT2OverDay3.SelectedIndexChanged += new System.EventHandler(this.Setting_Changed);
			// lblOTDay4
			this.lblOTDay4.Location = new System.Drawing.Point(6, 119);
			this.lblOTDay4.Name = "lblOTDay4";
			this.lblOTDay4.Size = new System.Drawing.Size(56, 16);
			this.lblOTDay4.Text = "";
			// wtTimeOTDay4
			this.wtTimeOTDay4.Location = new System.Drawing.Point(64, 116);
			this.wtTimeOTDay4.Name = "wtTimeOTDay4";
			this.wtTimeOTDay4.Size = new System.Drawing.Size(80, 20);
			this.wtTimeOTDay4.IsHours = true;
			this.wtTimeOTDay4.TimeChanged += new Pelmevia.NorlaNor.WtTime.TimeChangedHandler(this.SettingTime_Changed);
			// cbOTOverDay4
			this.cbOTOverDay4.Location = new System.Drawing.Point(148, 116);
			this.cbOTOverDay4.Name = "cbOTOverDay4";
			this.cbOTOverDay4.Size = new System.Drawing.Size(86, 21);
			this.cbOTOverDay4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOTOverDay4.Items.AddRange(new object[] { "Hours Over", "All Hours", "Over Schedule" });
			this.cbOTOverDay4.SelectedIndexChanged += new System.EventHandler(this.Setting_Changed);
			// wtTimeOT2Day4
			this.wtTimeOT2Day4.Location = new System.Drawing.Point(8, 116);
			this.wtTimeOT2Day4.Name = "wtTimeOT2Day4";
			this.wtTimeOT2Day4.Size = new System.Drawing.Size(80, 20);
			this.wtTimeOT2Day4.IsHours = true;
			this.wtTimeOT2Day4.TimeChanged += new Pelmevia.NorlaNor.WtTime.TimeChangedHandler(this.SettingTime_Changed);
			// cbOT2OverDay4
			this.cbOT2OverDay4.Location = new System.Drawing.Point(92, 116);
			this.cbOT2OverDay4.Name = "cbOT2OverDay4";
			this.cbOT2OverDay4.Size = new System.Drawing.Size(132, 21);
			this.cbOT2OverDay4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOT2OverDay4.Items.AddRange(new object[] { "Hours Over", "All Hours", "Over Schedule" });
			this.cbOT2OverDay4.SelectedIndexChanged += new System.EventHandler(this.Setting_Changed);
			// lblOTDay5
			this.lblOTDay5.Location = new System.Drawing.Point(6, 151);
			this.lblOTDay5.Name = "lblOTDay5";
			this.lblOTDay5.Size = new System.Drawing.Size(56, 16);
			this.lblOTDay5.Text = "";
			// wtTimeOTDay5
			this.wtTimeOTDay5.Location = new System.Drawing.Point(64, 148);
			this.wtTimeOTDay5.Name = "wtTimeOTDay5";
			this.wtTimeOTDay5.Size = new System.Drawing.Size(80, 20);
			this.wtTimeOTDay5.IsHours = true;
			this.wtTimeOTDay5.TimeChanged += new Pelmevia.NorlaNor.WtTime.TimeChangedHandler(this.SettingTime_Changed);
			// cbOTOverDay5
			this.cbOTOverDay5.Location = new System.Drawing.Point(148, 148);
			this.cbOTOverDay5.Name = "cbOTOverDay5";
			this.cbOTOverDay5.Size = new System.Drawing.Size(86, 21);
			this.cbOTOverDay5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOTOverDay5.Items.AddRange(new object[] { "Hours Over", "All Hours", "Over Schedule" });
			this.cbOTOverDay5.SelectedIndexChanged += new System.EventHandler(this.Setting_Changed);
			// wtTimeOT2Day5
			this.wtTimeOT2Day5.Location = new System.Drawing.Point(8, 148);
			this.wtTimeOT2Day5.Name = "wtTimeOT2Day5";
			this.wtTimeOT2Day5.Size = new System.Drawing.Size(80, 20);
			this.wtTimeOT2Day5.IsHours = true;
			this.wtTimeOT2Day5.TimeChanged += new Pelmevia.NorlaNor.WtTime.TimeChangedHandler(this.SettingTime_Changed);
			// cbOT2OverDay5
			this.cbOT2OverDay5.Location = new System.Drawing.Point(92, 148);
			this.cbOT2OverDay5.Name = "cbOT2OverDay5";
			this.cbOT2OverDay5.Size = new System.Drawing.Size(132, 21);
			this.cbOT2OverDay5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOT2OverDay5.Items.AddRange(new object[] { "Hours Over", "All Hours", "Over Schedule" });
			this.cbOT2OverDay5.SelectedIndexChanged += new System.EventHandler(this.Setting_Changed);
			// lblOTDay6
			this.lblOTDay6.Location = new System.Drawing.Point(6, 183);
			this.lblOTDay6.Name = "lblOTDay6";
			this.lblOTDay6.Size = new System.Drawing.Size(56, 16);
			this.lblOTDay6.Text = "";
			// wtTimeOTDay6
			this.wtTimeOTDay6.Location = new System.Drawing.Point(64, 180);
			this.wtTimeOTDay6.Name = "wtTimeOTDay6";
			this.wtTimeOTDay6.Size = new System.Drawing.Size(80, 20);
			this.wtTimeOTDay6.IsHours = true;
			this.wtTimeOTDay6.TimeChanged += new Pelmevia.NorlaNor.WtTime.TimeChangedHandler(this.SettingTime_Changed);
			// cbOTOverDay6
			this.cbOTOverDay6.Location = new System.Drawing.Point(148, 180);
			this.cbOTOverDay6.Name = "cbOTOverDay6";
			this.cbOTOverDay6.Size = new System.Drawing.Size(86, 21);
			this.cbOTOverDay6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOTOverDay6.Items.AddRange(new object[] { "Hours Over", "All Hours", "Over Schedule" });
			this.cbOTOverDay6.SelectedIndexChanged += new System.EventHandler(this.Setting_Changed);
			// wtTimeOT2Day6
			this.wtTimeOT2Day6.Location = new System.Drawing.Point(8, 180);
			this.wtTimeOT2Day6.Name = "wtTimeOT2Day6";
			this.wtTimeOT2Day6.Size = new System.Drawing.Size(80, 20);
			this.wtTimeOT2Day6.IsHours = true;
			this.wtTimeOT2Day6.TimeChanged += new Pelmevia.NorlaNor.WtTime.TimeChangedHandler(this.SettingTime_Changed);
			// cbOT2OverDay6
			this.cbOT2OverDay6.Location = new System.Drawing.Point(92, 180);
			this.cbOT2OverDay6.Name = "cbOT2OverDay6";
			this.cbOT2OverDay6.Size = new System.Drawing.Size(132, 21);
			this.cbOT2OverDay6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOT2OverDay6.Items.AddRange(new object[] { "Hours Over", "All Hours", "Over Schedule" });
			this.cbOT2OverDay6.SelectedIndexChanged += new System.EventHandler(this.Setting_Changed);
			// lblOTDay7
			this.lblOTDay7.Location = new System.Drawing.Point(6, 215);
			this.lblOTDay7.Name = "lblOTDay7";
			this.lblOTDay7.Size = new System.Drawing.Size(56, 16);
			this.lblOTDay7.Text = "";
			// wtTimeOTDay7
			this.wtTimeOTDay7.Location = new System.Drawing.Point(64, 212);
			this.wtTimeOTDay7.Name = "wtTimeOTDay7";
			this.wtTimeOTDay7.Size = new System.Drawing.Size(80, 20);
			this.wtTimeOTDay7.IsHours = true;
			this.wtTimeOTDay7.TimeChanged += new Pelmevia.NorlaNor.WtTime.TimeChangedHandler(this.SettingTime_Changed);
			// cbOTOverDay7
			this.cbOTOverDay7.Location = new System.Drawing.Point(148, 212);
			this.cbOTOverDay7.Name = "cbOTOverDay7";
			this.cbOTOverDay7.Size = new System.Drawing.Size(86, 21);
			this.cbOTOverDay7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOTOverDay7.Items.AddRange(new object[] { "Hours Over", "All Hours", "Over Schedule" });
			this.cbOTOverDay7.SelectedIndexChanged += new System.EventHandler(this.Setting_Changed);
			// wtTimeOT2Day7
			this.wtTimeOT2Day7.Location = new System.Drawing.Point(8, 212);
			this.wtTimeOT2Day7.Name = "wtTimeOT2Day7";
			this.wtTimeOT2Day7.Size = new System.Drawing.Size(80, 20);
			this.wtTimeOT2Day7.IsHours = true;
			this.wtTimeOT2Day7.TimeChanged += new Pelmevia.NorlaNor.WtTime.TimeChangedHandler(this.SettingTime_Changed);
			// cbOT2OverDay7
			this.cbOT2OverDay7.Location = new System.Drawing.Point(92, 212);
			this.cbOT2OverDay7.Name = "cbOT2OverDay7";
			this.cbOT2OverDay7.Size = new System.Drawing.Size(132, 21);
			this.cbOT2OverDay7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOT2OverDay7.Items.AddRange(new object[] { "Hours Over", "All Hours", "Over Schedule" });
			this.cbOT2OverDay7.SelectedIndexChanged += new System.EventHandler(this.Setting_Changed);
			// gbRegularHours
			this.gbRegularHours.Controls.AddRange(new System.Windows.Forms.Control[] { this.cbPayrollCode });
			this.gbRegularHours.Location = new System.Drawing.Point(212, 262);
			this.gbRegularHours.Name = "gbRegularHours";
			this.gbRegularHours.Size = new System.Drawing.Size(156, 50);
			this.gbRegularHours.Text = "Payroll code";
			// cbPayrollCode
			this.cbPayrollCode.Location = new System.Drawing.Point(8, 20);
			this.cbPayrollCode.Name = "cbPayrollCode";
			this.cbPayrollCode.Size = new System.Drawing.Size(140, 21);
			this.cbPayrollCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPayrollCode.SelectedIndexChanged += new System.EventHandler(this.cbPayrollCode_SelectedIndexChanged);
			// gbOTPayroll
			this.gbOTPayroll.Controls.AddRange(new System.Windows.Forms.Control[] { this.cbOTPayrollCode });
			this.gbOTPayroll.Location = new System.Drawing.Point(374, 262);
			this.gbOTPayroll.Name = "gbOTPayroll";
			this.gbOTPayroll.Size = new System.Drawing.Size(156, 50);
			this.gbOTPayroll.Text = "Payroll code";
			// cbOTPayrollCode
			this.cbOTPayrollCode.Location = new System.Drawing.Point(8, 20);
			this.cbOTPayrollCode.Name = "cbOTPayrollCode";
			this.cbOTPayrollCode.Size = new System.Drawing.Size(140, 21);
			this.cbOTPayrollCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOTPayrollCode.SelectedIndexChanged += new System.EventHandler(this.cbPayrollCode_SelectedIndexChanged);
			// gbOT2Payroll
			this.gbOT2Payroll.Controls.AddRange(new System.Windows.Forms.Control[] { this.cbOT2PayrollCode });
			this.gbOT2Payroll.Location = new System.Drawing.Point(536, 262);
			this.gbOT2Payroll.Name = "gbOT2Payroll";
			this.gbOT2Payroll.Size = new System.Drawing.Size(154, 50);
			this.gbOT2Payroll.Text = "Payroll code";
			// cbOT2PayrollCode
			this.cbOT2PayrollCode.Location = new System.Drawing.Point(8, 20);
			this.cbOT2PayrollCode.Name = "cbOT2PayrollCode";
			this.cbOT2PayrollCode.Size = new System.Drawing.Size(138, 21);
			this.cbOT2PayrollCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOT2PayrollCode.SelectedIndexChanged += new System.EventHandler(this.cbPayrollCode_SelectedIndexChanged);
			// Groups
			this.AcceptButton = this.btnSave;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(720, 521);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.toolStrip1, this.gbGroupName, this.tabControl1, this.btnHelp, this.cbPrior, this.numPrior, this.btnSave, this.btnClose });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Groups";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Group";
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.Groups_HelpRequested);
			this.Load += new System.EventHandler(this.Groups_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Groups_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.numPrior)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numInGrace)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numInRoundTo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numInRoundAfter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numPrelim)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numOutGrace)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numOutRoundTo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numOutRoundAfter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numConclude)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numBreakRoundTo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numBreakRoundAfter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numMealRoundTo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numMealRoundAfter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numOTTotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numOT2Total)).EndInit();
			this.toolStrip1.ResumeLayout(false);
			this.gbGroupName.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabSchedule.ResumeLayout(false);
			this.tabInOut.ResumeLayout(false);
			this.tabBreaks.ResumeLayout(false);
			this.tabMeals.ResumeLayout(false);
			this.tabOvertime.ResumeLayout(false);
			this.gbOvernight.ResumeLayout(false);
			this.gbIn.ResumeLayout(false);
			this.gbOut.ResumeLayout(false);
			this.gbBreak1.ResumeLayout(false);
			this.gbB1Eligibility.ResumeLayout(false);
			this.gbMeal1.ResumeLayout(false);
			this.gbM1Eligible.ResumeLayout(false);
			this.gbBreak2.ResumeLayout(false);
			this.gbB2Eligibility.ResumeLayout(false);
			this.gbMeal2.ResumeLayout(false);
			this.gbM2Eligible.ResumeLayout(false);
			this.gbRounding.ResumeLayout(false);
			this.gbMealRounding.ResumeLayout(false);
			this.gbOTDefault.ResumeLayout(false);
			this.gbOTOptions.ResumeLayout(false);
			this.gbOTTotal.ResumeLayout(false);
			this.gbOT2Total.ResumeLayout(false);
			this.gbOTAfter.ResumeLayout(false);
			this.gbOT2After.ResumeLayout(false);
			this.gbRegularHours.ResumeLayout(false);
			this.gbOTPayroll.ResumeLayout(false);
			this.gbOT2Payroll.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
