/*
 * On Load, three lists are filled from the database, each entry a WtDualObject whose Id is the row
 * key. Picking a holiday copies its date into the read-only date box, and picking an absence code
 * shows its payroll code. Apply works group by group. It works out the group's scheduled minutes
 * for the date once, then gives an absence to each employee with record_status 1 and status "A"
 * who lacks one of that code, all in one transaction. Timecards are recalculated after the commit,
 * only for employees that got a new absence.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Windows.Forms;
using Pelmevia.DataAccess;
using Pelmevia.Generated;
using Pelmevia.NorlaNor.Rules;
using Pelmevia.Utility;

namespace Pelmevia.NorlaNor
{
	/// <summary>
	/// Tools > Process Holidays: a holiday of system setup's list is given, as an absence of the
	/// chosen code with the minutes of each employee's scheduled day, to the active employees of the
	/// chosen groups; their timecards are then recalculated.
	/// </summary>
	public class ProcessHolidays : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblStep1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cboHoliday;
		private System.Windows.Forms.Label lblHolidayDate;
		/// <summary>
		/// The picker is disabled, so only cboHoliday_SelectedIndexChanged sets its value. Apply
		/// reads the date from here, not from the holiday row.
		/// </summary>
		private System.Windows.Forms.DateTimePicker dtpHolidayDate;
		private System.Windows.Forms.Label lblStep2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblAbsenceCode;
		private System.Windows.Forms.ComboBox cboAbsenceCode;
		private System.Windows.Forms.Label lblPayCode;
		private System.Windows.Forms.TextBox tbPayCode;
		private System.Windows.Forms.Label lblStep3;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckedListBox clbGroups;
		private System.Windows.Forms.Label lblStep4;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Button btnDone;

		public ProcessHolidays()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lblStep1 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.cboHoliday = new System.Windows.Forms.ComboBox();
			this.lblHolidayDate = new System.Windows.Forms.Label();
			this.dtpHolidayDate = new System.Windows.Forms.DateTimePicker();
			this.lblStep2 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lblAbsenceCode = new System.Windows.Forms.Label();
			this.cboAbsenceCode = new System.Windows.Forms.ComboBox();
			this.lblPayCode = new System.Windows.Forms.Label();
			this.tbPayCode = new System.Windows.Forms.TextBox();
			this.lblStep3 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.clbGroups = new System.Windows.Forms.CheckedListBox();
			this.lblStep4 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.btnDone = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblStep1
			// 
			this.lblStep1.Location = new System.Drawing.Point(12, 12);
			this.lblStep1.Name = "lblStep1";
			this.lblStep1.Size = new System.Drawing.Size(60, 16);
			this.lblStep1.Text = "Step 1";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(78, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(330, 16);
			this.label1.Text = "Select the holiday.";
			// 
			// cboHoliday
			// 
			this.cboHoliday.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboHoliday.Location = new System.Drawing.Point(78, 32);
			this.cboHoliday.Name = "cboHoliday";
			this.cboHoliday.Size = new System.Drawing.Size(160, 21);
			this.cboHoliday.TabIndex = 0;
			this.cboHoliday.SelectedIndexChanged += new System.EventHandler(this.cboHoliday_SelectedIndexChanged);
			// 
			// lblHolidayDate
			// 
			this.lblHolidayDate.Location = new System.Drawing.Point(246, 35);
			this.lblHolidayDate.Name = "lblHolidayDate";
			this.lblHolidayDate.Size = new System.Drawing.Size(60, 16);
			this.lblHolidayDate.Text = "Date:";
			// 
			// dtpHolidayDate
			// 
			this.dtpHolidayDate.Enabled = false;
			this.dtpHolidayDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpHolidayDate.Location = new System.Drawing.Point(310, 32);
			this.dtpHolidayDate.Name = "dtpHolidayDate";
			this.dtpHolidayDate.Size = new System.Drawing.Size(98, 20);
			this.dtpHolidayDate.TabIndex = 1;
			// 
			// lblStep2
			// 
			this.lblStep2.Location = new System.Drawing.Point(12, 66);
			this.lblStep2.Name = "lblStep2";
			this.lblStep2.Size = new System.Drawing.Size(60, 16);
			this.lblStep2.Text = "Step 2";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(78, 66);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(330, 16);
			this.label2.Text = "Select the absence code the holiday is paid as.";
			// 
			// lblAbsenceCode
			// 
			this.lblAbsenceCode.Location = new System.Drawing.Point(78, 89);
			this.lblAbsenceCode.Name = "lblAbsenceCode";
			this.lblAbsenceCode.Size = new System.Drawing.Size(86, 16);
			this.lblAbsenceCode.Text = "Absence code:";
			// 
			// cboAbsenceCode
			// 
			this.cboAbsenceCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboAbsenceCode.Location = new System.Drawing.Point(166, 86);
			this.cboAbsenceCode.Name = "cboAbsenceCode";
			this.cboAbsenceCode.Size = new System.Drawing.Size(72, 21);
			this.cboAbsenceCode.TabIndex = 2;
			this.cboAbsenceCode.SelectedIndexChanged += new System.EventHandler(this.cboAbsenceCode_SelectedIndexChanged);
			// 
			// lblPayCode
			// 
			this.lblPayCode.Location = new System.Drawing.Point(246, 89);
			this.lblPayCode.Name = "lblPayCode";
			this.lblPayCode.Size = new System.Drawing.Size(60, 16);
			this.lblPayCode.Text = "Pay code:";
			// 
			// tbPayCode
			// 
			this.tbPayCode.Location = new System.Drawing.Point(310, 86);
			this.tbPayCode.Name = "tbPayCode";
			this.tbPayCode.ReadOnly = true;
			this.tbPayCode.Size = new System.Drawing.Size(98, 20);
			this.tbPayCode.TabStop = false;
			// 
			// lblStep3
			// 
			this.lblStep3.Location = new System.Drawing.Point(12, 120);
			this.lblStep3.Name = "lblStep3";
			this.lblStep3.Size = new System.Drawing.Size(60, 16);
			this.lblStep3.Text = "Step 3";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(78, 120);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(330, 16);
			this.label3.Text = "Check the groups whose employees get the holiday.";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.clbGroups);
			this.groupBox1.Location = new System.Drawing.Point(78, 138);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(330, 130);
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Groups";
			// 
			// clbGroups
			// 
			this.clbGroups.CheckOnClick = true;
			this.clbGroups.Location = new System.Drawing.Point(8, 18);
			this.clbGroups.Name = "clbGroups";
			this.clbGroups.Size = new System.Drawing.Size(314, 100);
			this.clbGroups.TabIndex = 3;
			// 
			// lblStep4
			// 
			this.lblStep4.Location = new System.Drawing.Point(12, 280);
			this.lblStep4.Name = "lblStep4";
			this.lblStep4.Size = new System.Drawing.Size(60, 16);
			this.lblStep4.Text = "Step 4";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(78, 280);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(240, 30);
			this.label4.Text = "Press Apply to add the holiday to the timecards.";
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(333, 278);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(75, 23);
			this.btnApply.TabIndex = 4;
			this.btnApply.Text = "&Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.Location = new System.Drawing.Point(12, 320);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(75, 23);
			this.btnHelp.TabIndex = 6;
			this.btnHelp.Text = "&Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// btnDone
			// 
			this.btnDone.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnDone.Location = new System.Drawing.Point(333, 320);
			this.btnDone.Name = "btnDone";
			this.btnDone.Size = new System.Drawing.Size(75, 23);
			this.btnDone.TabIndex = 5;
			this.btnDone.Text = "&Done";
			// 
			// ProcessHolidays
			// 
			this.AcceptButton = this.btnApply;
			this.CancelButton = this.btnDone;
			this.ClientSize = new System.Drawing.Size(420, 355);
			this.Controls.Add(this.lblStep1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cboHoliday);
			this.Controls.Add(this.lblHolidayDate);
			this.Controls.Add(this.dtpHolidayDate);
			this.Controls.Add(this.lblStep2);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lblAbsenceCode);
			this.Controls.Add(this.cboAbsenceCode);
			this.Controls.Add(this.lblPayCode);
			this.Controls.Add(this.tbPayCode);
			this.Controls.Add(this.lblStep3);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.lblStep4);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnDone);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProcessHolidays";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Process Holidays";
			this.Load += new System.EventHandler(this.ProcessHolidays_Load);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void ProcessHolidays_Load(object sender, System.EventArgs e)
		{
			this.Icon = PelmeviaMembers.AppIcon;
			PelmeviaLanguageStringBuilder.GetLanguageStrings(this, "HOLIDAY");

			WtHolidays holidays = new WtHolidays();
			holidays.AddSortByField("holiday_date", SortDirection.Ascending);
			foreach (WtHolidays holiday in holidays.RetrieveArray())
			{
				PelmeviaMembers.WtDualObject item = new PelmeviaMembers.WtDualObject();
				item.Id = holiday.HolidayId;
				// The date is part of the shown text, so two holidays with the same name in
				// different years can be told apart.
				item.Name = holiday.HolidayName + " (" + holiday.HolidayDate.ToShortDateString() + ")";
				cboHoliday.Items.Add(item);
			}

			WtAbsentCodes codes = new WtAbsentCodes();
			codes.AddSortByField("abs_code", SortDirection.Ascending);
			foreach (WtAbsentCodes code in codes.RetrieveArray())
			{
				PelmeviaMembers.WtDualObject item = new PelmeviaMembers.WtDualObject();
				item.Id = code.AbsCode;
				item.Name = code.AbsCode.ToString();
				cboAbsenceCode.Items.Add(item);
			}

			WtGroups groups = new WtGroups();
			groups.AddKeyField("record_status");
			groups.RecordStatus = 1;
			groups.AddSortByField("grp_name", SortDirection.Ascending);
			foreach (WtGroups group in groups.RetrieveArray())
			{
				PelmeviaMembers.WtDualObject item = new PelmeviaMembers.WtDualObject();
				item.Id = (int)group.GrpId;
				item.Name = group.GrpName;
				clbGroups.Items.Add(item);
			}
		}

		private void cboHoliday_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			WtHolidays holiday = new WtHolidays();
			holiday.AddKeyField("holiday_id");
			// If the holiday row is not found, the picker keeps the previous date.
			holiday.HolidayId = ((PelmeviaMembers.WtDualObject)cboHoliday.SelectedItem).Id;
			if (holiday.Retrieve())
			{
				dtpHolidayDate.Value = holiday.HolidayDate.Date;
			}
		}

		/// <summary>Shows the payroll code the absence code is paid under.</summary>
		private void cboAbsenceCode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The box is cleared first, so a code or payroll code that cannot be found leaves it
			// empty rather than showing the previous code.
			tbPayCode.Text = "";
			WtAbsentCodes code = new WtAbsentCodes();
			code.AddKeyField("abs_code");
			code.AbsCode = ((PelmeviaMembers.WtDualObject)cboAbsenceCode.SelectedItem).Id;
			if (code.Retrieve())
			{
				WtPayrollCodes payroll = new WtPayrollCodes();
				payroll.AddKeyField("paycd_id");
				payroll.PaycdId = code.AbsPayCode;
				if (payroll.Retrieve())
				{
					tbPayCode.Text = payroll.PaycdPayrollCd;
				}
			}
		}

		/// <summary>
		/// One absence per active employee of the checked groups, in one transaction; an employee
		/// who already has an absence of the code on the day is left as he is.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			if (cboHoliday.SelectedItem == null || cboAbsenceCode.SelectedItem == null || clbGroups.CheckedItems.Count == 0)
			{
				MessageBox.Show("Select a holiday, an absence code and at least one group.", this.Text);
				return;
			}

			// Only the date part is kept, so the absence_date lookup and the insert both use
			// midnight of that day.
			DateTime dtHoliday = dtpHolidayDate.Value.Date;
			int nCode = ((PelmeviaMembers.WtDualObject)cboAbsenceCode.SelectedItem).Id;
			// These are the keys of the employees that got a new absence; they are recalculated
			// only after the transaction has committed.
			ArrayList alEmpKeys = new ArrayList();
			SqlConnection conn = null;
			SqlTransaction trans = null;

			try
			{
				this.Cursor = Cursors.WaitCursor;
				conn = WtDbConnectionMgr.GetSqlConnection();
				trans = conn.BeginTransaction();

				foreach (PelmeviaMembers.WtDualObject item in clbGroups.CheckedItems)
				{
					WtGroups group = new WtGroups();
					group.AddKeyField("grp_id");
					group.GrpId = item.Id;
					group.Retrieve(conn, trans);
					// The minutes are worked out once per group, so every employee in the group
					// gets the same value. It is 0 when the group has no schedule that day, and
					// the absence is still inserted with that 0.
					int nMinutes = ScheduledMinutes(group, dtHoliday);

					WtEmployee emps = new WtEmployee();
					emps.AddKeyField("group_id");
					emps.GroupId = item.Id;
					emps.AddKeyField("record_status");
					emps.RecordStatus = 1;
					emps.AddKeyField("status");
					emps.Status = "A";
					foreach (WtEmployee emp in emps.RetrieveArray(conn, trans))
					{
						WtAbsences absence = new WtAbsences();
						absence.AddKeyField("emp_key");
						absence.EmpKey = emp.EmpKey;
						absence.AddKeyField("absence_date");
						absence.AbsenceDate = dtHoliday;
						absence.AddKeyField("absence_code");
						absence.AbsenceCode = nCode;
						absence.AddKeyField("record_status");
						absence.RecordStatus = 1;
						// An employee who already has an active absence of this code on the date
						// gets nothing. That employee is not recalculated and is not counted in
						// the final message.
						if (absence.RetrieveArray(conn, trans).Length > 0)
						{
							continue;
						}
						absence.AbsenceTime = nMinutes;
						absence.AbsenceAddedBy = global::PelmeviaTime.Members.LoggedInEmployee;
						absence.AbsenceAddedOn = DateTime.Now;
						absence.Insert(conn, trans);
						// the day's other hours, as the timecard's Absences dialog keeps them: the payroll export reads them
						TimecardUpdateRules.SetAbsenceHours(emp.EmpKey, emp.EmpKey, global::PelmeviaTime.Members.DateTimeToTcDate(dtHoliday), nMinutes, nCode, conn, trans);
						alEmpKeys.Add(emp.EmpKey);
					}
				}
				// The commit comes only after every checked group, so the absences of all groups
				// stand or fall together.
				trans.Commit();
			}
			catch (Exception exc)
			{
				if (trans != null)
				{
					// Rolling back removes every absence inserted so far, and the return skips the
					// recalculation, so no timecard changes.
					trans.Rollback();
				}
				PelmeviaLogger.Log(WtLogLevel.Error, "ProcessHolidays: " + exc.Message);
				MessageBox.Show("The holiday could not be applied: " + exc.Message, this.Text);
				return;
			}
			finally
			{
				WtDbConnectionMgr.CloseConnection(conn);
				this.Cursor = Cursors.Default;
			}

			foreach (int nEmpKey in alEmpKeys)
			{
				TimecardUpdateRules.UpdateTimeCardEmpDate(nEmpKey, dtHoliday);
			}
			// The count covers only new absences, so employees skipped for an existing absence are
			// left out.
			MessageBox.Show("The holiday was applied to " + alEmpKeys.Count + " employee(s).", this.Text);
		}

		/// <summary>
		/// The minutes from the group's scheduled start to end on the day (day 1 is the system's
		/// first day of the week, as the timecard schedule counts); 0 when the day has no schedule.
		/// </summary>
		private static int ScheduledMinutes(WtGroups group, DateTime dtDay)
		{
			DateTime[] adtStart = { group.GrpStart1, group.GrpStart2, group.GrpStart3, group.GrpStart4, group.GrpStart5, group.GrpStart6, group.GrpStart7 };
			DateTime[] adtEnd = { group.GrpEnd1, group.GrpEnd2, group.GrpEnd3, group.GrpEnd4, group.GrpEnd5, group.GrpEnd6, group.GrpEnd7 };
			// This maps the weekday to a slot 0..6 counted from Sys1stDay, and the +7 keeps the
			// value non-negative before the %. For example, with Sys1stDay 1 and a Sunday
			// (DayOfWeek 0), (0 - 1 + 7) % 7 = 6 selects GrpStart7 and GrpEnd7, while a Monday
			// gives 0 and GrpStart1.
			int nDay = ((int)dtDay.DayOfWeek - global::PelmeviaTime.Members.m_Globals.Sys1stDay + 7) % 7;
			// A start or end in year 1 is treated as unset, so the day counts as unscheduled.
			if (adtStart[nDay].Year == 1 || adtEnd[nDay].Year == 1)
			{
				return 0;
			}
			// Only the times of day are compared, and an end before the start is read as crossing
			// midnight. For example, 22:00 to 06:00 gives -960 + 1440 = 480 minutes, and equal
			// times give 0.
			int nMinutes = (int)(adtEnd[nDay].TimeOfDay - adtStart[nDay].TimeOfDay).TotalMinutes;
			return nMinutes < 0 ? nMinutes + 24 * 60 : nMinutes;
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			PelmeviaHelp.ShowHelpTopic(3);
		}
	}
}
