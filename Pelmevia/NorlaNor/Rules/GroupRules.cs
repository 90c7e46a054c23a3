using System;
using System.Data.SqlClient;
using Pelmevia.DataAccess;
using Pelmevia.Generated;
using Pelmevia.Utility;
using PelmeviaTime;

namespace Pelmevia.NorlaNor.Rules
{
	internal class GroupRules
	{
		/// <summary>
		/// Writes the group's schedule onto the timecards of its active employees: for each day the
		/// scheduled in and out (times on MinSqlDateTime, MinSqlDateTime when the day has none), the
		/// scheduled minutes and the group. The span is the current pay period and the
		/// nPayPeriods - 1 before it, widened to whole weeks as the recalculation does. The caller's
		/// connection and transaction are used when given; otherwise the update runs in its own.
		/// Errors are logged and give false.
		/// </summary>
		public static bool UpdateTimecardSchedule(decimal grpId, int nPayPeriods, SqlConnection conn, SqlTransaction tran)
		{
			bool bOwn = conn == null;
			bool bRet = false;
			try
			{
				if (bOwn)
				{
					conn = WtDbConnectionMgr.GetSqlConnection();
					tran = conn.BeginTransaction();
				}

				WtGroups grp = new WtGroups();
				grp.AddKeyField("grp_id");
				grp.GrpId = grpId;
				if (grp.Retrieve(conn, tran) && nPayPeriods > 0)
				{
					DateTime dtStart = DateTime.Today, dtEnd = DateTime.Today, dtDummy = DateTime.Today;
					Members.GetPayPeriod(1 - nPayPeriods, ref dtStart, ref dtDummy);
					Members.GetPayPeriod(0, ref dtDummy, ref dtEnd);
					dtStart = Members.GetFirstDayOfThisWeek(dtStart);
					dtEnd = Members.GetFirstDayOfThisWeek(dtEnd).AddDays(6);

					DateTime[] adtIn = { grp.GrpStart1, grp.GrpStart2, grp.GrpStart3, grp.GrpStart4, grp.GrpStart5, grp.GrpStart6, grp.GrpStart7 };
					DateTime[] adtOut = { grp.GrpEnd1, grp.GrpEnd2, grp.GrpEnd3, grp.GrpEnd4, grp.GrpEnd5, grp.GrpEnd6, grp.GrpEnd7 };
					int nFirstDay = Members.m_Globals != null ? Members.m_Globals.Sys1stDay : 0;

					WtEmployee emp = new WtEmployee();
					emp.AddKeyField("group_id");
					emp.GroupId = grpId;
					emp.AddKeyField("record_status");
					emp.RecordStatus = 1;
					foreach (WtEmployee empGroup in emp.RetrieveArray(conn, tran))
					{
						WtSqlSelect select = new WtSqlSelect();
						select.AddFromTable("timecards");
						select.AddSelectColumn("tc_date");
						select.AddWhereCriteria("tc_emp", "=", empGroup.EmpKey);
						select.AddWhereCriteria("tc_date", ">=", Members.DateTimeToTcDate(dtStart), true);
						select.AddWhereCriteria("tc_date", "<=", Members.DateTimeToTcDate(dtEnd), true);
						WtSqlResults results = select.ExecuteSql(conn, tran);
						for (int i = 0; i < results.RowCount; i++)
						{
							string sTcDate = results.GetValueAsString("tc_date", i);
							int nDay = ((int)Members.TcDateToDateTime(sTcDate).DayOfWeek - nFirstDay + 7) % 7;
							WtTimecards tc = new WtTimecards();
							tc.AddKeyField("tc_emp");
							tc.AddKeyField("tc_date");
							tc.TcEmp = empGroup.EmpKey;
							tc.TcDate = sTcDate;
							tc.TcSchedIn = GroupFuncs.IsTimeSet(adtIn[nDay]) ? Members.EqualizeDate(adtIn[nDay]) : Members.MinSqlDateTime;
							tc.TcSchedOut = GroupFuncs.IsTimeSet(adtOut[nDay]) ? Members.EqualizeDate(adtOut[nDay]) : Members.MinSqlDateTime;
							int nMinutes = 0;
							if (GroupFuncs.IsTimeSet(adtIn[nDay]) && GroupFuncs.IsTimeSet(adtOut[nDay]))
							{
								nMinutes = (int)(tc.TcSchedOut - tc.TcSchedIn).TotalMinutes;
								if (nMinutes <= 0)
									nMinutes += 24 * 60;
							}
							tc.TcSchedHrs = nMinutes;
							tc.TcGroup = grpId;
							tc.Update(conn, tran);
						}
					}
				}

				if (bOwn)
					tran.Commit();
				bRet = true;
			}
			catch (Exception e)
			{
				PelmeviaLogger.Log(WtLogLevel.Fatal, "GroupRules - UpdateTimecardSchedule: " + e.Message);
				if (bOwn && tran != null)
					tran.Rollback();
			}
			finally
			{
				if (bOwn)
					WtDbConnectionMgr.CloseConnection(conn);
			}
			return bRet;
		}
	}
}
