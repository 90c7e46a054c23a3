/*
 * Rebuilds timecards for one employee or for a group's active employees, week by week across pay
 * periods, through the remote timecard updater, with an optional progress form. It also inserts a
 * missing timecard row with scheduled in and out times taken from the group's per-day shift
 * fields, and stores absence minutes as a timecard's other hours. Weekly regular minutes above the
 * group's limit are moved into overtime and double overtime when the group's overtime method is 3.
 * Archiving runs in one transaction over six tables: it locks the rows in a date range, copies
 * them into the matching archive tables, then deletes them. Pay period bounds, week starts, the
 * server time and the remote object all come from the shared PelmeviaTime.Members.
 */
using System;
using System.Data.SqlClient;
using System.Collections;
using System.Windows.Forms;
using Pelmevia.DataAccess;
using Pelmevia.Generated;
using Pelmevia.Utility;
using Pelmevia.NorlaNor;

namespace Pelmevia.NorlaNor.Rules
{
	internal class TimecardUpdateRules
	{		
		/// <summary>
		/// Group id with employee key 0 makes UpdateTimecards build its list from the group, and
		/// offset 0 walks the periods back from the current one.
		/// </summary>
		public static bool UpdateTimecardsGroup(int nGroupId, int nNumberOfPayPeriods)
		{
			return UpdateTimecards(nGroupId, 0, nNumberOfPayPeriods, 0, true);
		}
	
		/// <summary>
		/// Group id 0 sends UpdateTimecards into the single-employee branch.
		/// </summary>
		public static bool UpdateTimecardsEmployee(int nEmpKey, int nNumberOfPayPeriods)
		{
			return UpdateTimecards(0, nEmpKey, nNumberOfPayPeriods, 0, true);
		}
	
		/// <summary>
		/// A positive group id takes precedence over the employee key; if neither is positive the
		/// key list stays empty and nothing is updated. With nOffset 0, nNumberOfPayPeriods periods
		/// ending at the current one are processed. With a nonzero offset that one period is
		/// handled on every pass of the outer loop. Exceptions are logged and not rethrown.
		/// </summary>
		public static bool UpdateTimecards(int nGroupId, int nEmpKey, int nNumberOfPayPeriods, int nOffset, bool bShowProgress)
		{
			try
			{
				PelmeviaLogger.Log(WtLogLevel.Info, "UpdateTimecards: Group : " + nGroupId.ToString() + " : EmpKey : " + nEmpKey.ToString() + 
					" : # PP : " + nNumberOfPayPeriods.ToString() + " : Offset : " + nOffset.ToString());
				// build the list of employee keys to update timecards for
				ArrayList arrEmpKeys = new ArrayList();
				
				// Only employees with record_status 1 in the group are included.
				if (nGroupId > 0)
				{
					WtSqlSelect sqlSelect = new WtSqlSelect();
					sqlSelect.AddFromTable("employee");
					sqlSelect.AddSelectColumn("emp_key");
					sqlSelect.AddWhereCriteria("record_status=1");
					sqlSelect.AddWhereCriteria("group_id=" + nGroupId.ToString());
					WtSqlResults results = sqlSelect.ExecuteSql();
					
					for(int i=0; i<results.RowCount; ++i)
					{
						int empKey = results.GetValueAsInt("emp_key", i);
						arrEmpKeys.Add(empKey);
					}
				}
				else if (nEmpKey > 0)
				{
					arrEmpKeys.Add(nEmpKey);
				}
				
				// An empty key list skips all work, including creating the progress form.
				if (arrEmpKeys.Count > 0)
				{
					// go through each employees timecards
					int nNumberOfWeeks = global::PelmeviaTime.Members.GetMonthlyPayperiodDayCount(DateTime.Today) / 7;
					// Progress maximum is an estimate from today's pay period length: 3 employees,
					// a 14-day period (2 weeks) and 2 periods give 3 * 2 * 2 = 12 steps.
					int nMaxProgressCount = arrEmpKeys.Count * nNumberOfWeeks * nNumberOfPayPeriods;
					PelmeviaProgress frmProgress = null;
					
					if (bShowProgress)
					{
						frmProgress = new PelmeviaProgress();
						frmProgress.ProgressTitle = "Updating Timecard";
						frmProgress.ProgressStart = 0;
						frmProgress.ProgressOfText = "of";
						frmProgress.ProgressMax = nMaxProgressCount;
						frmProgress.ProgressInit();
					}
					
					// Counts down so the oldest period is processed first: with 3 periods the
					// offsets passed are -2, -1, then 0.
					for(int nOuterPP = nNumberOfPayPeriods-1; nOuterPP >= 0; nOuterPP--)
					{
						DateTime dtStart = global::PelmeviaTime.Members.MinSqlDateTime;
						DateTime dtEnd = global::PelmeviaTime.Members.MinSqlDateTime;
						bool bRslt = false;
						
						// Offset 0 walks backwards from the current period, using the loop counter
						// negated.
						if (nOffset == 0)
						{
							bRslt = global::PelmeviaTime.Members.GetPayPeriod(-nOuterPP, ref dtStart, ref dtEnd);
						}
						else
						{
							// A nonzero offset selects the same period on each pass;
							// UpdateTimeCardEmpDate asks for one period, so it runs once.
							bRslt = global::PelmeviaTime.Members.GetPayPeriod(nOffset, ref dtStart, ref dtEnd);
						}
						
						// Widens the range to whole weeks: the start snaps back to its week's
						// first day, and the end snaps to its week's first day plus 6. With
						// Sunday-start weeks, a Wed 3 to Tue 16 period becomes Sun 31 (previous
						// month) to Sat 20.
						dtStart = global::PelmeviaTime.Members.GetFirstDayOfThisWeek(dtStart);
						dtEnd = global::PelmeviaTime.Members.GetFirstDayOfThisWeek(dtEnd);
						dtEnd = dtEnd.AddDays(6);

						// A failed lookup is logged and that period skipped; later periods are
						// still processed.
						if (!bRslt)
						{
							PelmeviaLogger.Log(WtLogLevel.Fatal, "Failed to get the pay period range for timecard update.");
						}
						else
						{						
							for(int ndxEmp=0; ndxEmp < arrEmpKeys.Count; ndxEmp++)
							{
								DateTime dt2 = dtStart;
						
								// for each week in the pay periods
								dt2 = global::PelmeviaTime.Members.GetFirstDayOfThisWeek(dt2);
								// Steps a week at a time from the snapped start; each step covers
								// dt2 through dt2 + 6 days, so the last week ends exactly on
								// dtEnd.
								while (dt2 <= dtEnd)
								{
									int empKey = (int)arrEmpKeys[ndxEmp];
									// The employee key is passed as both the first and the last
									// argument.
									global::PelmeviaTime.Members.m_RemoteObject.UpdateTimecards(empKey, dt2, dt2.AddDays(6), empKey);
									dt2 = dt2.AddDays(7);
									
									// One progress step per employee-week.
									if (frmProgress != null)
									{
										if (bShowProgress)
										{
											frmProgress.ProgressIncrement();
										}
									}
								}
							}// end for each employee
						}
					}// end for each pay period
					
					// The form is closed only on this normal path.
					if (frmProgress != null)
					{
						if (bShowProgress)
						{
							frmProgress.Hide();
							frmProgress.Dispose();
						}
					}
				}// end if ArrayList has entries
			}
			catch(Exception e)
			{			
				// Errors are only logged; the caller sees no exception.
				PelmeviaLogger.Log(WtLogLevel.Fatal, "Error updating timecards: " + e.Message);
			}
		
			return false;
		}// end of function UpdateTimecards
		
		/// <summary>
		/// Finds how many pay periods the week holding dtDate lies from the current period, then
		/// updates that single period for the employee with progress shown.
		/// </summary>
		public static bool UpdateTimeCardEmpDate(int nEmpKey, DateTime dtDate)
		{
			PelmeviaLogger.Log(WtLogLevel.Info, "UpdateTimecardEmpDate: EmpKey: " + nEmpKey.ToString() + " : Date : " + dtDate.ToShortDateString());
			
			// Start and end are seeded with the server time and passed by reference so
			// GetPayPeriod can set the current period's bounds.
			DateTime dtStart = global::PelmeviaTime.Members.GetServerTime();
			DateTime dtEnd = global::PelmeviaTime.Members.GetServerTime();
			global::PelmeviaTime.Members.GetPayPeriod(0, ref dtStart, ref dtEnd);
			DateTime dtFirstDayOfTheWeekForDate = global::PelmeviaTime.Members.GetFirstDayOfThisWeek(dtDate);
			int nOffset = 0;
			
			// need to adjust the offset to pick up the right week
			if (dtDate.Date < dtStart.Date || dtDate.Date > dtEnd.Date)
			{
				// Past dates: steps forward from the week's first day by one period length until
				// reaching the current start, counting one period back per step. With 14-day
				// periods and the current period starting Jan 15, a week starting Dec 25 steps to
				// Jan 8 then Jan 22, giving offset -2.
				if (dtFirstDayOfTheWeekForDate.Date <= dtStart.Date)	// going into the past
				{
					DateTime dtTemp = dtFirstDayOfTheWeekForDate;
					while (dtTemp.Date < dtStart.Date)
					{
						// The period length is taken from the current period's start on every
						// step.
						dtTemp = dtTemp.AddDays(global::PelmeviaTime.Members.GetMonthlyPayperiodDayCount(dtStart));
						nOffset--;
					}
				}
				else	// going into the future
				{
					// -1 since we were over 'the' future
					DateTime dtTemp = dtStart;
					// Future dates: steps forward from the current start while still on or before
					// the week's first day, then subtracts one. With 14-day periods from Jan 15
					// and a week starting Feb 2: Jan 29 (+1), Feb 12 (+2), stop, giving offset 1.
					while (dtTemp.Date <= dtFirstDayOfTheWeekForDate.Date)
					{
						dtTemp = dtTemp.AddDays(global::PelmeviaTime.Members.GetMonthlyPayperiodDayCount(dtStart));
						nOffset++;
					}	
					nOffset--;
				}
			}
			
			// A date inside the current period keeps offset 0.
			return UpdateTimecards(0, nEmpKey, 1, nOffset, true);
		}
		
		/// <summary>
		/// Looks up the timecard keyed by tc_emp = nTempKey and tc_date. Only when it is not found
		/// is a new row built from employee nEmpKey's department and group and inserted in the
		/// caller's transaction. Returns true in both cases.
		/// </summary>
		public static bool CreateTimecard(int nTempKey, int nEmpKey, string tcDate, SqlConnection sqlConn, SqlTransaction sqlTran)
		{
			WtTimecards tc = new WtTimecards();
			tc.AddKeyField("tc_emp");
			tc.AddKeyField("tc_date");
			tc.TcEmp = nTempKey;
			tc.TcDate = tcDate;
			
			// A failed retrieve is treated as "row does not exist".
			bool bRetrieve = tc.Retrieve(sqlConn, sqlTran);
			
			if (!bRetrieve)	// if not there, create it
			{
				WtEmployee emp = new WtEmployee();
				emp.AddKeyField("emp_key");
				emp.EmpKey = nEmpKey;
				emp.Retrieve(sqlConn, sqlTran);
				
				tc.TcEmp = nTempKey;
				tc.TcDate = tcDate;
				tc.TcDeptId = emp.DeptId;
				tc.TcGroup = emp.GroupId;
				// New rows start with zero scheduled hours, no errors and no change flag.
				tc.TcSchedHrs = 0;	// default to 0 schedule hours
				
				// get sched in/out
				DateTime dtMinTime = global::PelmeviaTime.Members.MinSqlDateTime;
				// Out time is taken from the group's shift end for this day and in time from the
				// shift start; each is then passed through DateTimeCombine with the minimum SQL
				// date before being stored.
				tc.TcSchedOut = GetShift((int)emp.GroupId, global::PelmeviaTime.Members.TcDateToDateTime(tcDate), 1);
				tc.TcSchedOut = global::PelmeviaTime.Members.DateTimeCombine(dtMinTime, tc.TcSchedOut);
				tc.TcSchedIn = GetShift((int)emp.GroupId, global::PelmeviaTime.Members.TcDateToDateTime(tcDate), 0);
				tc.TcSchedIn = global::PelmeviaTime.Members.DateTimeCombine(dtMinTime, tc.TcSchedIn);
				tc.TcErrors = 0;
				tc.TcChanged = 0;
				tc.Insert(sqlConn, sqlTran);
			}
			
			return true;
		}
		
		/// <summary>
		/// Keeps a day's absence as its timecard's other hours (the timecard created when missing),
		/// which the payroll export takes out of the day's regular hours.
		/// </summary>
		public static void SetAbsenceHours(int nTempKey, int nEmpKey, string tcDate, int nMinutes, int nCode, SqlConnection sqlConn, SqlTransaction sqlTran)
		{
			// Ensures the row exists first so the update below has a row to change.
			CreateTimecard(nTempKey, nEmpKey, tcDate, sqlConn, sqlTran);
			WtTimecards tc = new WtTimecards();
			tc.AddKeyField("tc_emp");
			tc.AddKeyField("tc_date");
			tc.TcEmp = nTempKey;
			tc.TcDate = tcDate;
			// Other hours hold the minutes, and the absence code is kept only when minutes are
			// positive. TcOther encodes the same minutes as a time on the minimum SQL date: 90
			// minutes gives 01:30.
			tc.TcOthHrs = nMinutes;
			tc.TcOtherCode = nMinutes > 0 ? nCode : 0;
			tc.TcOther = global::PelmeviaTime.Members.MinSqlDateTime.AddMinutes(nMinutes);
			tc.Update(sqlConn, sqlTran);
		}
		
		/// <summary>
		/// Returns the 1-7 position of the date in the configured week, where Sys1stDay + 1 is the
		/// week's first day in Sunday = 1 numbering. Dates before 1900 are logged and give 0, which
		/// matches no case in GetShift.
		/// </summary>
		private static int GetDayNumber(DateTime dtDate)
		{
			int nCompareDay = 1;
			int nDayOfTheWeek = 0;
			
			if (dtDate.Year < 1900)	// make sure the date is valid
			{
				PelmeviaLogger.Log(WtLogLevel.Info, "GetDayNumber Date is out of range. " + dtDate.ToString());
			}
			else
			{
				DayOfWeek dtDay = dtDate.DayOfWeek;
				// Sys1stDay is shifted by one to line up with the Sunday = 1 numbers in the switch
				// below.
				nCompareDay = global::PelmeviaTime.Members.m_Globals.Sys1stDay + 1;
				
				switch(dtDay)
				{
					case DayOfWeek.Sunday:
					{
						nDayOfTheWeek = 1;
						break;
					}
					case DayOfWeek.Monday:
					{
						nDayOfTheWeek = 2;
						break;
					}
					case DayOfWeek.Tuesday:
					{
						nDayOfTheWeek = 3;
						break;
					}
					case DayOfWeek.Wednesday:
					{
						nDayOfTheWeek = 4;
						break;
					}
					case DayOfWeek.Thursday:
					{
						nDayOfTheWeek = 5;
						break;
					}
					case DayOfWeek.Friday:
					{
						nDayOfTheWeek = 6;
						break;
					}
					case DayOfWeek.Saturday:
					{
						nDayOfTheWeek = 7;
						break;
					}
				}
					
				// Days before the first day wrap to the end of the week. With Sys1stDay 1 (compare
				// day 2), Sunday (1) gives 7 - (2 - 1) + 1 = 7 and Wednesday (4) gives 4 - 2 + 1 =
				// 3.
				if (nDayOfTheWeek < nCompareDay)
				{
					nDayOfTheWeek = 7 - (nCompareDay-nDayOfTheWeek)+1;
				}
				else
				{
					nDayOfTheWeek = nDayOfTheWeek - nCompareDay+1;
				}
			}
			
			return nDayOfTheWeek;
		}
		
		/// <summary>
		/// Picks the group's start (nIn 0) or end (any other nIn) field whose number matches the
		/// day's position from GetDayNumber, so field N belongs to the Nth day of the configured
		/// week. If GetDayNumber returns 0, no case matches and the date itself is returned.
		/// </summary>
		private static DateTime GetShift(int nGroupId, DateTime dtDate, int nIn)
		{
			// Stays unchanged when the day number matches no case.
			DateTime result = dtDate;
			int nDayNumber = GetDayNumber(dtDate);
			
			WtGroups grp = new WtGroups();
			grp.AddKeyField("grp_id");
			grp.GrpId = (decimal)nGroupId;
			grp.Retrieve();
			
			DateTime dtDateTimeMin = global::PelmeviaTime.Members.MinSqlDateTime;
			
			switch(nDayNumber)
			{
				case 1:	// Sunday
				{
					if (nIn == 0)
					{
						// Year 1 is DateTime's default value, treated as no shift set, which
						// yields the minimum SQL time.
						if (grp.GrpStart1.Year == 1)
							result = dtDateTimeMin;
						else
							result = global::PelmeviaTime.Members.DateTimeCombine(dtDate, grp.GrpStart1);
					}
					else
					{
						// A start later than the end marks an overnight shift, so the end is
						// placed on the next day: start 22:00 and end 06:00 give an out time of
						// 06:00 the following day.
						if (grp.GrpEnd1.Year == 1)
							result = dtDateTimeMin;
						else if (grp.GrpStart1 > grp.GrpEnd1)
							result = global::PelmeviaTime.Members.DateTimeCombine(dtDate.AddDays(1), grp.GrpEnd1);
						else
							result = global::PelmeviaTime.Members.DateTimeCombine(dtDate, grp.GrpEnd1);
					}
					break;
				}
				case 2: // Monday
				{
					if (nIn == 0)
					{
						if (grp.GrpStart2.Year == 1)
							result = dtDateTimeMin;
						else
							result = global::PelmeviaTime.Members.DateTimeCombine(dtDate, grp.GrpStart2);
					}
					else
					{
						if (grp.GrpEnd2.Year == 1)
							result = dtDateTimeMin;
						else if (grp.GrpStart2 > grp.GrpEnd2)
							result = global::PelmeviaTime.Members.DateTimeCombine(dtDate.AddDays(1), grp.GrpEnd2);
						else
							result = global::PelmeviaTime.Members.DateTimeCombine(dtDate, grp.GrpEnd2);
					}
					break;
				}
				case 3: // Tuesday
				{
					if (nIn == 0)
					{
						if (grp.GrpStart3.Year == 1)
							result = dtDateTimeMin;
						else
							result = global::PelmeviaTime.Members.DateTimeCombine(dtDate, grp.GrpStart3);
					}
					else
					{
						if (grp.GrpEnd3.Year == 1)
							result = dtDateTimeMin;
						else if (grp.GrpStart3 > grp.GrpEnd3)
							result = global::PelmeviaTime.Members.DateTimeCombine(dtDate.AddDays(1), grp.GrpEnd3);
						else
							result = global::PelmeviaTime.Members.DateTimeCombine(dtDate, grp.GrpEnd3);
					}
					break;
				}
				case 4: // Wednesday
				{
					if (nIn == 0)
					{
						if (grp.GrpStart4.Year == 1)
							result = dtDateTimeMin;
						else
							result = global::PelmeviaTime.Members.DateTimeCombine(dtDate, grp.GrpStart4);
					}
					else
					{
						if (grp.GrpEnd4.Year == 1)
							result = dtDateTimeMin;
						else if (grp.GrpStart4 > grp.GrpEnd4)
							result = global::PelmeviaTime.Members.DateTimeCombine(dtDate.AddDays(1), grp.GrpEnd4);
						else
							result = global::PelmeviaTime.Members.DateTimeCombine(dtDate, grp.GrpEnd4);
					}
					break;
				}
				case 5: // Thursday
				{
					if (nIn == 0)
					{
						if (grp.GrpStart5.Year == 1)
							result = dtDateTimeMin;
						else
							result = global::PelmeviaTime.Members.DateTimeCombine(dtDate, grp.GrpStart5);
					}
					else
					{
						if (grp.GrpEnd5.Year == 1)
							result = dtDateTimeMin;
						else if (grp.GrpStart5 > grp.GrpEnd5)
							result = global::PelmeviaTime.Members.DateTimeCombine(dtDate.AddDays(1), grp.GrpEnd5);
						else
							result = global::PelmeviaTime.Members.DateTimeCombine(dtDate, grp.GrpEnd5);
					}
					break;
				}
				case 6: // Friday
				{
					if (nIn == 0)
					{
						if (grp.GrpStart6.Year == 1)
							result = dtDateTimeMin;
						else
							result = global::PelmeviaTime.Members.DateTimeCombine(dtDate, grp.GrpStart6);
					}
					else
					{
						if (grp.GrpEnd6.Year == 1)
							result = dtDateTimeMin;
						else if (grp.GrpStart6 > grp.GrpEnd6)
							result = global::PelmeviaTime.Members.DateTimeCombine(dtDate.AddDays(1), grp.GrpEnd6);
						else
							result = global::PelmeviaTime.Members.DateTimeCombine(dtDate, grp.GrpEnd6);
					}
					break;
				}
				case 7: // Saturday
				{
					if (nIn == 0)
					{
						if (grp.GrpStart7.Year == 1)
							result = dtDateTimeMin;
						else
							result = global::PelmeviaTime.Members.DateTimeCombine(dtDate, grp.GrpStart7);
					}
					else
					{
						if (grp.GrpEnd7.Year == 1)
							result = dtDateTimeMin;
						else if (grp.GrpStart7 > grp.GrpEnd7)
							result = global::PelmeviaTime.Members.DateTimeCombine(dtDate.AddDays(1), grp.GrpEnd7);
						else
							result = global::PelmeviaTime.Members.DateTimeCombine(dtDate, grp.GrpEnd7);
					}
					break;
				}
			}
			
			return result;
		}	
		
		/// <summary>
		/// Acts only when the group's overtime method is 3 and regular minutes exceed the weekly
		/// overtime hours times 60. The excess moves into overtime, and overtime past the
		/// double-overtime point (the double-overtime hours minus the overtime hours, in minutes)
		/// moves into the second overtime bucket.
		/// </summary>
		public static void CheckCaliforniaAndMethod(ref int nTotalReg, ref int nTotalOT, ref int nTotalOT2, WtGroups m_CurrentGroup)
		{
			if (m_CurrentGroup.GrpOvtDayOrWk == 3)
			{
				if (m_CurrentGroup.GrpWklyOvtHrs > 0 && nTotalReg > (int)(m_CurrentGroup.GrpWklyOvtHrs*60))
				{
					int nNewOT = nTotalReg - (int)(m_CurrentGroup.GrpWklyOvtHrs*60);
					int nDblOTPoint = (int)((m_CurrentGroup.GrpWklyOv2Hrs-m_CurrentGroup.GrpWklyOvtHrs)*60);
					// Example: weekly limits 40 h and 48 h give 2400 and a point of 480. With Reg
					// 2700 and OT 300, the new OT is 300 and 600 > 480, so 120 goes to OT2, OT
					// becomes 480 and Reg becomes 2400. When double-overtime hours are 0, the
					// whole excess goes to OT.
					if (nTotalOT+nNewOT > nDblOTPoint && m_CurrentGroup.GrpWklyOv2Hrs > 0)
					{
						int nChange = nNewOT+nTotalOT-nDblOTPoint;
						nTotalOT = nDblOTPoint;
						nTotalOT2 = nTotalOT2 + nChange;
					}
					else if (m_CurrentGroup.GrpWklyOvtHrs > 0)
					{
						nTotalOT = nTotalOT + nNewOT;
					}
					// Regular time is capped at the weekly limit in every branch. A zero
					// overtime limit skips this block, so regular minutes stay as they are.
					nTotalReg = (int)(m_CurrentGroup.GrpWklyOvtHrs*60);
				}
			}
		}// end of function CheckCaliforniaAndMethod
		
		/// <summary>
		/// All six tables are handled inside one transaction, with both date bounds inclusive. Any
		/// exception is logged, the transaction is rolled back and false is returned; the
		/// connection is closed in every case.
		/// </summary>
		public static bool ArchiveTimecards(DateTime dtFrom, DateTime dtTo)
		{
			SqlConnection sqlConn = null;
			SqlTransaction sqlTran = null;
			PelmeviaProgress frmProgress = null;
			bool bResult = false;
			
			try
			{
				sqlConn = WtDbConnectionMgr.GetSqlConnection();
				sqlTran = sqlConn.BeginTransaction();

				// lock the tables
				WtSqlSelect sqlSelect1 = new WtSqlSelect();
				// UPDLOCK selects take update locks on the rows in range before copying, so they
				// are held until the deletes and commit.
				sqlSelect1.Lock_UPDLOCK = true;
				sqlSelect1.AddFromTable(@"timecards");
				sqlSelect1.AddSelectColumn(@"tc_emp");
				// timecards keeps its date in the tc date form, so its bounds are converted with
				// DateTimeToTcDate; the other tables compare against dtFrom.Date and dtTo.Date.
				sqlSelect1.AddWhereCriteria(@"tc_date", ">=", global::PelmeviaTime.Members.DateTimeToTcDate(dtFrom), true);
				sqlSelect1.AddWhereCriteria(@"tc_date", "<=", global::PelmeviaTime.Members.DateTimeToTcDate(dtTo), true);
				sqlSelect1.ExecuteSql(sqlConn, sqlTran);
				
				WtSqlSelect sqlSelect2 = new WtSqlSelect();
				sqlSelect2.Lock_UPDLOCK = true;
				sqlSelect2.AddFromTable(@"attendance_punches");
				sqlSelect2.AddSelectColumn(@"tc_emp");
				sqlSelect2.AddWhereCriteria(@"tc_date", ">=", dtFrom.Date);
				sqlSelect2.AddWhereCriteria(@"tc_date", "<=", dtTo.Date);
				sqlSelect2.ExecuteSql(sqlConn, sqlTran);
				
				WtSqlSelect sqlSelect3 = new WtSqlSelect();
				sqlSelect3.Lock_UPDLOCK = true;
				sqlSelect3.AddFromTable(@"absences");
				sqlSelect3.AddSelectColumn(@"emp_key");
				sqlSelect3.AddWhereCriteria(@"absence_date", ">=", dtFrom.Date);
				sqlSelect3.AddWhereCriteria(@"absence_date", "<=", dtTo.Date);
				sqlSelect3.ExecuteSql(sqlConn, sqlTran);
				
				WtSqlSelect sqlSelect4 = new WtSqlSelect();
				sqlSelect4.Lock_UPDLOCK = true;
				sqlSelect4.AddFromTable(@"totals");
				sqlSelect4.AddSelectColumn(@"emp_key");
				sqlSelect4.AddWhereCriteria(@"first_day", ">=", dtFrom.Date);
				sqlSelect4.AddWhereCriteria(@"first_day", "<=", dtTo.Date);
				sqlSelect4.ExecuteSql(sqlConn, sqlTran);
				
				WtSqlSelect sqlSelect5 = new WtSqlSelect();
				sqlSelect5.Lock_UPDLOCK = true;
				sqlSelect5.AddFromTable(@"totalsweek");
				sqlSelect5.AddSelectColumn(@"emp_key");
				sqlSelect5.AddWhereCriteria(@"first_day", ">=", dtFrom.Date);
				sqlSelect5.AddWhereCriteria(@"first_day", "<=", dtTo.Date);
				sqlSelect5.ExecuteSql(sqlConn, sqlTran);

				WtSqlSelect sqlSelect6 = new WtSqlSelect();
				sqlSelect6.Lock_UPDLOCK = true;
				sqlSelect6.AddFromTable(@"timecard_edits");
				sqlSelect6.AddSelectColumn(@"tc_edit_emp");
				sqlSelect6.AddWhereCriteria(@"tc_edit_date", ">=", dtFrom.Date);
				sqlSelect6.AddWhereCriteria(@"tc_edit_date", "<=", dtTo.Date);
				sqlSelect6.ExecuteSql(sqlConn, sqlTran);


				// create wheres
				WtSqlSelect tcWhere1 = new WtSqlSelect();
				// These builders are used only for their WHERE text, with table-qualified columns,
				// to append to the insert-select statements.
				tcWhere1.AddWhereCriteria(@"attendance_punches.tc_date", ">=", dtFrom.Date);
				tcWhere1.AddWhereCriteria(@"attendance_punches.tc_date", "<=", dtTo.Date);

				WtSqlSelect tcWhere2 = new WtSqlSelect();
				tcWhere2.AddWhereCriteria(@"timecards.tc_date", ">=", global::PelmeviaTime.Members.DateTimeToTcDate(dtFrom), true);
				tcWhere2.AddWhereCriteria(@"timecards.tc_date", "<=", global::PelmeviaTime.Members.DateTimeToTcDate(dtTo), true);

				WtSqlSelect tcWhere3 = new WtSqlSelect();
				tcWhere3.AddWhereCriteria(@"absences.absence_date", ">=", dtFrom.Date);
				tcWhere3.AddWhereCriteria(@"absences.absence_date", "<=", dtTo.Date);

				WtSqlSelect tcWhere4 = new WtSqlSelect();
				tcWhere4.AddWhereCriteria(@"totals.first_day", ">=", dtFrom.Date);
				tcWhere4.AddWhereCriteria(@"totals.first_day", "<=", dtTo.Date);

				WtSqlSelect tcWhere5 = new WtSqlSelect();
				tcWhere5.AddWhereCriteria(@"totalsweek.first_day", ">=", dtFrom.Date);
				tcWhere5.AddWhereCriteria(@"totalsweek.first_day", "<=", dtTo.Date);

				WtSqlSelect tcWhere6 = new WtSqlSelect();
				tcWhere6.AddWhereCriteria(@"timecard_edits.tc_edit_date", ">=", dtFrom.Date);
				tcWhere6.AddWhereCriteria(@"timecard_edits.tc_edit_date", "<=", dtTo.Date);

				// insert into archive, the insert select sql statement
				string sqlText1 = @"insert into attendance_punches_archive select * from attendance_punches ";
				// Each insert-select with select * needs the archive table to have the same
				// columns in the same order as its source.
				sqlText1 += tcWhere1.GetWhereString();
				WtDbConnectionMgr.ExecuteSql(sqlConn, sqlTran, sqlText1);
				
				string sqlText2 = @"insert into timecards_archive select * from timecards ";
				sqlText2 += tcWhere2.GetWhereString();
				WtDbConnectionMgr.ExecuteSql(sqlConn, sqlTran, sqlText2);
				
				string sqlText3 = @"insert into absences_archive select * from absences ";
				sqlText3 += tcWhere3.GetWhereString();
				WtDbConnectionMgr.ExecuteSql(sqlConn, sqlTran, sqlText3);
				
				string sqlText4 = @"insert into totals_archive select * from totals ";
				sqlText4 += tcWhere4.GetWhereString();
				WtDbConnectionMgr.ExecuteSql(sqlConn, sqlTran, sqlText4);
				
				string sqlText5 = @"insert into totalsweek_archive select * from totalsweek ";
				sqlText5 += tcWhere5.GetWhereString();
				WtDbConnectionMgr.ExecuteSql(sqlConn, sqlTran, sqlText5);

				string sqlText6 = @"insert into timecard_edits_archive select * from timecard_edits ";
				sqlText6 += tcWhere6.GetWhereString();
				WtDbConnectionMgr.ExecuteSql(sqlConn, sqlTran, sqlText6);


				// delete sql statements
				WtSqlDelete sqlDelete1 = new WtSqlDelete();
				// Deletes run only after all six copies, so every removed row has already been
				// written to its archive table in this transaction.
				sqlDelete1.SetTableName(@"timecards");
				sqlDelete1.AddWhereCriteria(@"tc_date", ">=", global::PelmeviaTime.Members.DateTimeToTcDate(dtFrom), true);
				sqlDelete1.AddWhereCriteria(@"tc_date", "<=", global::PelmeviaTime.Members.DateTimeToTcDate(dtTo), true);
				sqlDelete1.ExecuteSql(sqlConn, sqlTran);
				
				WtSqlDelete sqlDelete2 = new WtSqlDelete();
				sqlDelete2.SetTableName(@"attendance_punches");
				sqlDelete2.AddWhereCriteria(@"tc_date", ">=", dtFrom.Date);
				sqlDelete2.AddWhereCriteria(@"tc_date", "<=", dtTo.Date);
				sqlDelete2.ExecuteSql(sqlConn, sqlTran);
				
				WtSqlDelete sqlDelete3 = new WtSqlDelete();
				sqlDelete3.SetTableName(@"absences");
				sqlDelete3.AddWhereCriteria(@"absence_date", ">=", dtFrom.Date);
				sqlDelete3.AddWhereCriteria(@"absence_date", "<=", dtTo.Date);
				sqlDelete3.ExecuteSql(sqlConn, sqlTran);
				
				WtSqlDelete sqlDelete4 = new WtSqlDelete();
				sqlDelete4.SetTableName(@"totals");
				sqlDelete4.AddWhereCriteria(@"first_day", ">=", dtFrom.Date);
				sqlDelete4.AddWhereCriteria(@"first_day", "<=", dtTo.Date);
				sqlDelete4.ExecuteSql(sqlConn, sqlTran);
				
				WtSqlDelete sqlDelete5 = new WtSqlDelete();
				sqlDelete5.SetTableName(@"totalsweek");
				sqlDelete5.AddWhereCriteria(@"first_day", ">=", dtFrom.Date);
				sqlDelete5.AddWhereCriteria(@"first_day", "<=", dtTo.Date);
				sqlDelete5.ExecuteSql(sqlConn, sqlTran);

				WtSqlDelete sqlDelete6 = new WtSqlDelete();
				sqlDelete6.SetTableName(@"timecard_edits");
				sqlDelete6.AddWhereCriteria(@"tc_edit_date", ">=", dtFrom.Date);
				sqlDelete6.AddWhereCriteria(@"tc_edit_date", "<=", dtTo.Date);
				sqlDelete6.ExecuteSql(sqlConn, sqlTran);
				
				// Committing after the last delete makes the copy and the removal take effect
				// together.
				sqlTran.Commit();
				bResult = true;
			}
			catch(WtDbException e)
			{
				PelmeviaLogger.Log(WtLogLevel.Fatal, "TimecardRules - Archive WtDbException: " + e.Message);
				// The null check covers failures before BeginTransaction returned.
				if (sqlTran != null)
					sqlTran.Rollback();
			}
			catch(SqlException sqlE)
			{
				PelmeviaLogger.Log(WtLogLevel.Fatal, "TimecardRules - Archive SqlException: " + sqlE.Message);
				if (sqlTran != null)
					sqlTran.Rollback();
			}
			catch(Exception e)
			{
				PelmeviaLogger.Log(WtLogLevel.Fatal, "TimecardRules - Archive Exception: " + e.Message);
				if (sqlTran != null)
					sqlTran.Rollback();
			}
			finally
			{
				// Runs on success and on failure.
				WtDbConnectionMgr.CloseConnection(sqlConn);
				
				if (frmProgress != null)
					frmProgress.Hide();
			}
			
			return bResult;
		}
	}// end of class TimecardUpdateRules
}// end of Pelmevia.NorlaNor.Rules
