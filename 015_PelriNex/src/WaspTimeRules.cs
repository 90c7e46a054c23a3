using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using PelmeviaTime;
using Pelmevia.Utility;
using Pelmevia.DataAccess;
using Pelmevia.Generated;

namespace PelriNex
{
    /// <summary>
    /// The time-and-attendance rules of the server. A new punch (punch_data, wasptime_status 0) of a
    /// known badge becomes an attendance punch, and the timecards of its week are recomputed: within
    /// a day the punches pair up in and out, the minutes between them are the day's hours, an odd
    /// count marks the day in error; the minutes of a week beyond the group's weekly overtime hours
    /// are overtime, beyond its weekly overtime-2 hours overtime 2. The week's and the pay period's
    /// totals are summed from the timecards.
    /// </summary>
    public class WaspTimeRules
    {
        public void ProcessNewPunches()
        {
            WtPunchData query = new WtPunchData();
            query.AddKeyField("wasptime_status");
            query.WasptimeStatus = 0;
            query.AddKeyField("status");
            query.Status = "1";
            query.AddSortByField("punch_timestamp", SortDirection.Ascending);

            // The first and last day with new punches, by employee.
            Dictionary<int, DateTime[]> htDays = new Dictionary<int, DateTime[]>();
            foreach (WtPunchData punch in query.RetrieveArray())
            {
                WtEmployee emp = new WtEmployee();
                emp.AddKeyField("badge_no");
                emp.BadgeNo = punch.BadgeNo;
                emp.AddKeyField("record_status");
                emp.RecordStatus = 1;
                if (!emp.Retrieve())
                    continue;   // stays new until the badge is an employee's

                SqlConnection conn = null;
                SqlTransaction tran = null;
                try
                {
                    conn = WtDbConnectionMgr.GetSqlConnection();
                    tran = conn.BeginTransaction();
                    WtAttendancePunches ap = new WtAttendancePunches();
                    ap.AddKeyField("tc_emp");
                    ap.AddKeyField("tc_date");
                    ap.AddKeyField("tc_time");
                    ap.TcEmp = emp.EmpKey;
                    ap.TcDate = punch.PunchTimestamp.Date;
                    ap.TcTime = punch.PunchTimestamp;
                    if (!ap.Retrieve(conn, tran))
                    {
                        ap.TcType = 0;
                        ap.SetFieldValue("tc_PunchId", punch.PunchKey);
                        ap.Insert(conn, tran);
                    }
                    punch.ClearKeys();
                    punch.AddKeyField("punch_key");
                    punch.WasptimeStatus = 1;
                    punch.Update(conn, tran);
                    tran.Commit();
                }
                catch (Exception e)
                {
                    if (tran != null)
                        tran.Rollback();
                    PelmeviaLogger.Log(WtLogLevel.Error, "WaspTimeRules: punch " + punch.PunchKey + ": " + e.Message);
                    continue;
                }
                finally
                {
                    WtDbConnectionMgr.CloseConnection(conn);
                }

                DateTime[] days;
                if (!htDays.TryGetValue(emp.EmpKey, out days))
                    htDays[emp.EmpKey] = days = new DateTime[] { punch.PunchTimestamp.Date, punch.PunchTimestamp.Date };
                days[1] = punch.PunchTimestamp.Date;
            }

            foreach (KeyValuePair<int, DateTime[]> kv in htDays)
                UpdateTimecards(kv.Key, kv.Value[0], kv.Value[1], kv.Key);
        }

        /// <summary>Recomputes the timecards of nTcEmp for every week from dtFrom to dtTo, with nEmpKey's department and group.</summary>
        public void UpdateTimecards(int nTcEmp, DateTime dtFrom, DateTime dtTo, int nEmpKey)
        {
            WtEmployee emp = Members.GetEmployeeRecord(nEmpKey);
            if (emp == null)
                return;
            WtGroups grp = new WtGroups();
            grp.AddKeyField("grp_id");
            grp.GrpId = emp.GroupId;
            bool bGroup = grp.Retrieve();
            int nOtAfter = bGroup && grp.GrpWklyOvtHrs > 0 ? grp.GrpWklyOvtHrs * 60 : int.MaxValue;
            int nOt2After = bGroup && grp.GrpWklyOv2Hrs > 0 ? grp.GrpWklyOv2Hrs * 60 : int.MaxValue;

            for (DateTime dtWeek = Members.GetFirstDayOfThisWeek(dtFrom); dtWeek <= dtTo.Date; dtWeek = dtWeek.AddDays(7))
            {
                int nWeekMinutes = 0;
                for (DateTime dtDay = dtWeek; dtDay < dtWeek.AddDays(7); dtDay = dtDay.AddDays(1))
                {
                    int nPunches = 0;
                    int nMinutes = DayMinutes(nTcEmp, dtDay, ref nPunches);

                    WtTimecards tc = new WtTimecards();
                    tc.AddKeyField("tc_emp");
                    tc.AddKeyField("tc_date");
                    tc.TcEmp = nTcEmp;
                    tc.TcDate = Members.DateTimeToTcDate(dtDay);
                    // Every day of the week has its timecard: the timecard form reads seven a week.
                    bool bExists = tc.Retrieve();

                    int nRegular = Math.Max(0, Math.Min(nMinutes, nOtAfter - nWeekMinutes));
                    int nOt2 = Math.Max(0, Math.Min(nMinutes - nRegular, nWeekMinutes + nMinutes - nOt2After));
                    tc.TcHours = nMinutes;
                    tc.TcRegHrs = nRegular;
                    tc.TcOvtHrs = nMinutes - nRegular - nOt2;
                    tc.TcOvt2Hrs = nOt2;
                    tc.TcErrors = Members.IsOdd(nPunches) ? 1 : 0;
                    // A working copy (the timecard form's, under its own key) keeps the stamp of the
                    // row it copies, which the form's save compares with the employee's row.
                    if (nTcEmp == nEmpKey)
                        tc.TcLastChanged = DateTime.Now;
                    nWeekMinutes += nMinutes;
                    if (bExists)
                    {
                        tc.Update();
                    }
                    else
                    {
                        tc.TcDeptId = emp.DeptId;
                        tc.TcGroup = emp.GroupId;
                        tc.TcSchedHrs = 0;
                        tc.TcSchedIn = Members.MinSqlDateTime;
                        tc.TcSchedOut = Members.MinSqlDateTime;
                        tc.TcChanged = 0;
                        tc.Insert();
                    }
                }
                WriteTotals(nTcEmp, dtWeek);
            }
        }

        /// <summary>The minutes between the day's attendance punches taken in pairs; nPunches gets their number.</summary>
        private static int DayMinutes(int nTcEmp, DateTime dtDay, ref int nPunches)
        {
            WtSqlSelect select = new WtSqlSelect();
            select.AddFromTable("attendance_punches");
            select.AddSelectColumn("tc_time");
            select.AddWhereCriteria("tc_emp", "=", nTcEmp);
            select.AddWhereCriteria("tc_date", "=", dtDay.Date);
            select.SetOrderBy("tc_time");
            WtSqlResults results = select.ExecuteSql();
            nPunches = results.RowCount;
            int nMinutes = 0;
            for (int i = 0; i + 1 < results.RowCount; i += 2)
                nMinutes += (int)(results.GetValueAsDateTime("tc_time", i + 1) - results.GetValueAsDateTime("tc_time", i)).TotalMinutes;
            return nMinutes;
        }

        /// <summary>Writes the totals of the week starting on dtWeek (totalsweek) and of the pay periods it falls in (totals).</summary>
        public void WriteTotals(int nEmpKey, DateTime dtWeek)
        {
            DateTime dtWeekStart = Members.GetFirstDayOfThisWeek(dtWeek);
            WtTotalsWeek week = new WtTotalsWeek();
            SumTimecards(nEmpKey, dtWeekStart, dtWeekStart.AddDays(6), week, null);

            DateTime dtPeriod = Members.GetPayPeriodStart(dtWeekStart);
            while (dtPeriod <= dtWeekStart.AddDays(6))
            {
                int nDays = Members.GetMonthlyPayperiodDayCount(dtPeriod);
                SumTimecards(nEmpKey, dtPeriod, dtPeriod.AddDays(nDays - 1), null, new WtTotals());
                dtPeriod = dtPeriod.AddDays(nDays);
            }
        }

        /// <summary>Replaces the totals row (week or pay period) that starts on dtFirst with the sums of the timecards up to dtLast.</summary>
        private static void SumTimecards(int nEmpKey, DateTime dtFirst, DateTime dtLast, WtTotalsWeek week, WtTotals period)
        {
            WtSqlSelect select = new WtSqlSelect();
            select.AddFromTable("timecards");
            select.AddSelectColumn("*");
            select.AddWhereCriteria("tc_emp", "=", nEmpKey);
            select.AddWhereCriteria("tc_date", ">=", Members.DateTimeToTcDate(dtFirst), true);
            select.AddWhereCriteria("tc_date", "<=", Members.DateTimeToTcDate(dtLast), true);
            WtSqlResults results = select.ExecuteSql();
            int nRegular = 0, nOt = 0, nOt2 = 0, nRaw = 0, nDaysWorked = 0;
            for (int i = 0; i < results.RowCount; i++)
            {
                nRegular += results.GetValueAsInt("tc_reg_hrs", i);
                nOt += results.GetValueAsInt("tc_ovt_hrs", i);
                nOt2 += results.GetValueAsInt("tc_ovt2_hrs", i);
                nRaw += results.GetValueAsInt("tc_hours", i);
                if (results.GetValueAsInt("tc_hours", i) > 0)
                    nDaysWorked++;
            }

            SqlConnection conn = null;
            SqlTransaction tran = null;
            try
            {
                conn = WtDbConnectionMgr.GetSqlConnection();
                tran = conn.BeginTransaction();
                WtSqlDelete delete = new WtSqlDelete();
                delete.SetTableName(week != null ? "totalsweek" : "totals");
                delete.AddWhereCriteria("emp_key", "=", nEmpKey);
                delete.AddWhereCriteria("first_day", "=", dtFirst.Date);
                delete.ExecuteSql(conn, tran);
                if (week != null)
                {
                    week.EmpKey = nEmpKey;
                    week.FirstDay = dtFirst.Date;
                    week.Regular = nRegular;
                    week.Ot = nOt;
                    week.Ot2 = nOt2;
                    week.Raw = nRaw;
                    week.DaysWorked = nDaysWorked;
                    week.LastUpdated = DateTime.Now;
                    week.RecordStatus = 1;
                    week.Insert(conn, tran);
                }
                else
                {
                    period.EmpKey = nEmpKey;
                    period.FirstDay = dtFirst.Date;
                    period.Regular = nRegular;
                    period.Ot = nOt;
                    period.Ot2 = nOt2;
                    period.Raw = nRaw;
                    period.DaysWorked = nDaysWorked;
                    period.DaysInPayPeriod = (dtLast.Date - dtFirst.Date).Days + 1;
                    period.LastUpdated = DateTime.Now;
                    period.RecordStatus = 1;
                    period.Insert(conn, tran);
                }
                tran.Commit();
            }
            catch (Exception e)
            {
                if (tran != null)
                    tran.Rollback();
                PelmeviaLogger.Log(WtLogLevel.Error, "WaspTimeRules: totals of " + nEmpKey + " from " + dtFirst.ToShortDateString() + ": " + e.Message);
            }
            finally
            {
                WtDbConnectionMgr.CloseConnection(conn);
            }
        }

        /// <summary>The keys of the active employees whose manager is the employee.</summary>
        public int[] GetWorkForKeyList(int empKey)
        {
            List<int> keys = new List<int>();
            foreach (PelmeviaTime.EmployeeData e in GetWorkForList(empKey))
                keys.Add(e.nEmpKey);
            return keys.ToArray();
        }

        public PelmeviaTime.EmployeeData[] GetWorkForList(int empKey)
        {
            WtEmployee query = new WtEmployee();
            query.AddKeyField("manager_key");
            query.ManagerKey = empKey;
            query.AddKeyField("record_status");
            query.RecordStatus = 1;
            List<PelmeviaTime.EmployeeData> list = new List<PelmeviaTime.EmployeeData>();
            foreach (WtEmployee emp in query.RetrieveArray())
            {
                PelmeviaTime.EmployeeData e = new PelmeviaTime.EmployeeData();
                e.nEmpKey = emp.EmpKey;
                e.sBadgeNumber = emp.BadgeNo;
                e.sLastName = emp.EmpLname;
                e.sFirstName = emp.EmpFname;
                list.Add(e);
            }
            return list.ToArray();
        }
    }
}
