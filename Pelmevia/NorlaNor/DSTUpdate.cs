/*
 * Finds the clock change of the server's configured time zone on a picked date and corrects
 * out-punches on that date. GetChange walks the date hour by hour in UTC and compares offsets;
 * ValueChanged uses it to describe the change and to enable Process. Process calls GetChange again
 * and, in one transaction, reads the date's punches sorted by employee and time. It pairs them by
 * position, shifts each spanning out-punch and commits. After the commit it recalculates each
 * affected employee's timecard for that day.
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
	/// Tools > Process Daylight Savings Time: on the date the server's time zone changes its clocks,
	/// an in and out punch pair that spans the change shows an hour too many (clocks moved ahead) or
	/// too few (moved back). The out-punch of each such pair is corrected by that hour and the
	/// timecards of the employees are recalculated.
	/// </summary>
	public class DSTUpdate : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Label lblChangeDate;
		private System.Windows.Forms.DateTimePicker dtpChangeDate;
		private System.Windows.Forms.Label lblChange;
		private System.Windows.Forms.Button btnProcess;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Button btnClose;

		public DSTUpdate()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lblInfo = new System.Windows.Forms.Label();
			this.lblChangeDate = new System.Windows.Forms.Label();
			this.dtpChangeDate = new System.Windows.Forms.DateTimePicker();
			this.lblChange = new System.Windows.Forms.Label();
			this.btnProcess = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblInfo
			// 
			this.lblInfo.Location = new System.Drawing.Point(12, 12);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(336, 58);
			this.lblInfo.Text = "Punches made before and after the daylight saving time change of the server's time zone count an hour too many or too few. Pick the date of the change and press Process to correct them.";
			// 
			// lblChangeDate
			// 
			this.lblChangeDate.Location = new System.Drawing.Point(12, 81);
			this.lblChangeDate.Name = "lblChangeDate";
			this.lblChangeDate.Size = new System.Drawing.Size(90, 16);
			this.lblChangeDate.Text = "Change date:";
			// 
			// dtpChangeDate
			// 
			this.dtpChangeDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpChangeDate.Location = new System.Drawing.Point(108, 78);
			this.dtpChangeDate.Name = "dtpChangeDate";
			this.dtpChangeDate.Size = new System.Drawing.Size(110, 20);
			this.dtpChangeDate.TabIndex = 0;
			this.dtpChangeDate.ValueChanged += new System.EventHandler(this.dtpChangeDate_ValueChanged);
			// 
			// lblChange
			// 
			this.lblChange.Location = new System.Drawing.Point(12, 108);
			this.lblChange.Name = "lblChange";
			this.lblChange.Size = new System.Drawing.Size(336, 30);
			// 
			// btnProcess
			// 
			this.btnProcess.Location = new System.Drawing.Point(273, 76);
			this.btnProcess.Name = "btnProcess";
			this.btnProcess.Size = new System.Drawing.Size(75, 23);
			this.btnProcess.TabIndex = 1;
			this.btnProcess.Text = "&Process";
			this.btnProcess.Click += new System.EventHandler(this.btnProcess_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.Location = new System.Drawing.Point(12, 146);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(75, 23);
			this.btnHelp.TabIndex = 3;
			this.btnHelp.Text = "&Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnClose.Location = new System.Drawing.Point(273, 146);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = "&Close";
			// 
			// DSTUpdate
			// 
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(360, 181);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.lblChangeDate);
			this.Controls.Add(this.dtpChangeDate);
			this.Controls.Add(this.lblChange);
			this.Controls.Add(this.btnProcess);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DSTUpdate";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Process Daylight Savings Time";
			this.Load += new System.EventHandler(this.DSTUpdate_Load);
			this.ResumeLayout(false);
		}

		private void DSTUpdate_Load(object sender, System.EventArgs e)
		{
			this.Icon = PelmeviaMembers.AppIcon;
			dtpChangeDate.Value = DateTime.Today;
			// Called directly so the label and the Process button match the first date even if
			// setting Value raised no ValueChanged.
			dtpChangeDate_ValueChanged(null, EventArgs.Empty);
		}

		/// <summary>
		/// The moment of the date at which the server's zone changes its clocks (as the clocks read
		/// just before it) and the change; TimeSpan.Zero when the zone does not change on that date.
		/// </summary>
		private static TimeSpan GetChange(DateTime dtDate, ref DateTime dtAt)
		{
			global::PelmeviaTime.Members.PopulateGlobals();
			string sZone = global::PelmeviaTime.Members.m_Globals.SysServerTimeZone;
			// An unknown zone key is treated as no change, which keeps Process disabled.
			if (!Pelmevia.Utility.TimeZoneInfo.GetStaticTimeZones().ContainsKey(sZone))
			{
				return TimeSpan.Zero;
			}
			System.TimeZoneInfo zone = Pelmevia.Utility.TimeZoneInfo.GetTimeZoneFromKey(sZone).Zone;
			// Converts local midnight of the date to UTC, the start of the hourly scan.
			DateTime dtUtc = System.TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind(dtDate.Date, DateTimeKind.Unspecified), zone);
			// For a zone at UTC-5 that moves to UTC-4 at 07:00 UTC, the scan starts at 05:00 UTC.
			// At nHour 2 the offsets at 06:00 and 07:00 differ, so dtAt is 07:00 - 5h = 02:00 and
			// the change is +1 hour. Only the first change in the 24 hours is found.
			for (int nHour = 1; nHour <= 24; nHour++)
			{
				TimeSpan tsBefore = zone.GetUtcOffset(dtUtc.AddHours(nHour - 1));
				TimeSpan tsAfter = zone.GetUtcOffset(dtUtc.AddHours(nHour));
				if (tsAfter != tsBefore)
				{
					dtAt = dtUtc.AddHours(nHour) + tsBefore;
					return tsAfter - tsBefore;
				}
			}
			return TimeSpan.Zero;
		}

		private void dtpChangeDate_ValueChanged(object sender, System.EventArgs e)
		{
			DateTime dtAt = DateTime.MinValue;
			TimeSpan tsChange = GetChange(dtpChangeDate.Value, ref dtAt);
			if (tsChange == TimeSpan.Zero)
				lblChange.Text = "The server's time zone does not change its clocks on this date.";
			else
				lblChange.Text = "At " + dtAt.ToShortTimeString() + " the clocks move " + (tsChange > TimeSpan.Zero ? "ahead " : "back ") + Math.Abs(tsChange.TotalMinutes) + " minutes.";
			// Process is only available for a date on which a change was found.
			btnProcess.Enabled = tsChange != TimeSpan.Zero;
		}

		/// <summary>
		/// The day's punches of each employee pair up in time order; the out-punch of a pair whose
		/// in-punch is before the change and out-punch after it moves by the change, against its sign.
		/// </summary>
		private void btnProcess_Click(object sender, System.EventArgs e)
		{
			DateTime dtDay = dtpChangeDate.Value.Date;
			DateTime dtAt = DateTime.MinValue;
			TimeSpan tsChange = GetChange(dtDay, ref dtAt);
			// Checks again so that a date without a change does nothing.
			if (tsChange == TimeSpan.Zero)
			{
				return;
			}

			ArrayList alEmpKeys = new ArrayList();
			SqlConnection conn = null;
			SqlTransaction trans = null;
			try
			{
				this.Cursor = Cursors.WaitCursor;
				conn = WtDbConnectionMgr.GetSqlConnection();
				trans = conn.BeginTransaction();

				WtAttendancePunches query = new WtAttendancePunches();
				query.AddKeyField("tc_date");
				query.TcDate = dtDay;
				query.AddSortByField("tc_emp", SortDirection.Ascending);
				query.AddSortByField("tc_time", SortDirection.Ascending);
				WtAttendancePunches[] punches = query.RetrieveArray(conn, trans);
				// Punch i and punch i+1 form a pair only when both belong to the same employee and
				// IsPairStart marks i as an in-punch.
				for (int i = 0; i + 1 < punches.Length; i++)
				{
					WtAttendancePunches punchIn = punches[i];
					WtAttendancePunches punchOut = punches[i + 1];
					if (punchOut.TcEmp != punchIn.TcEmp || !IsPairStart(punches, i))
					{
						continue;
					}
					// With +1h at 02:00, an in at 01:30 and an out at 03:30 show 2 hours but span
					// 1, so the out becomes 02:30. With -1h, an out at 02:30 becomes 03:30.
					if (punchIn.TcTime < dtAt && punchOut.TcTime >= dtAt)
					{
						WtSqlUpdate update = new WtSqlUpdate();
						update.SetTableName("attendance_punches");
						// The new time is computed from the value read, and the where clause finds
						// the row by employee, date and the old time.
						update.AddColumnValue("tc_time", punchOut.TcTime - tsChange);
						update.AddWhereCriteria("tc_emp", "=", punchOut.TcEmp);
						update.AddWhereCriteria("tc_date", "=", punchOut.TcDate);
						update.AddWhereCriteria("tc_time", "=", punchOut.TcTime);
						update.ExecuteSql(conn, trans);
						// Each employee is kept once, so each timecard is recalculated only once.
						if (!alEmpKeys.Contains(punchOut.TcEmp))
							alEmpKeys.Add(punchOut.TcEmp);
					}
				}
				trans.Commit();
			}
			catch (Exception exc)
			{
				// Rollback leaves every punch unchanged, and the return skips recalculation and
				// the success message.
				if (trans != null)
					trans.Rollback();
				PelmeviaLogger.Log(WtLogLevel.Error, "DSTUpdate: " + exc.Message);
				MessageBox.Show("The punches could not be corrected: " + exc.Message, this.Text);
				return;
			}
			finally
			{
				// Runs on every path, including the return from the catch.
				WtDbConnectionMgr.CloseConnection(conn);
				this.Cursor = Cursors.Default;
			}

			// Recalculation runs after the commit, outside the transaction.
			foreach (int nEmpKey in alEmpKeys)
			{
				TimecardUpdateRules.UpdateTimeCardEmpDate(nEmpKey, dtDay);
			}
			MessageBox.Show("The punches of " + alEmpKeys.Count + " employee(s) were corrected.", this.Text);
		}

		/// <summary>Whether punch i is an in-punch: it has an even number of punches of its employee before it.</summary>
		private static bool IsPairStart(WtAttendancePunches[] punches, int i)
		{
			int n = 0;
			// Counts the same employee's earlier punches in the sorted array. With indexes 4, 5
			// and 6 for one employee and index 3 for another, i=6 has 2 before it (an in-punch)
			// and i=5 has 1 (an out-punch).
			for (int j = i - 1; j >= 0 && punches[j].TcEmp == punches[i].TcEmp; j--)
				n++;
			return n % 2 == 0;
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			PelmeviaHelp.ShowHelpTopic(3);
		}
	}
}
