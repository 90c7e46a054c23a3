using System;
using System.Collections.Generic;
using System.Globalization;
using System.ServiceProcess;
using PelmeviaTime;
using Pelmevia.Utility;
using Pelmevia.DataAccess;
using Pelmevia.Generated;
using Pelmevia.JobCostingCommon;

namespace PelriNex
{
    /// <summary>
    /// The remote members of the PC punch and the timecards: an employee's punches, status and
    /// hours, pay periods, manual punches, and the time-and-attendance totals.
    /// </summary>
    public partial class PelriNex : ServiceBase, PelmeviaTimeRemoteInterface, PelmeviaTimeDataInterface
    {
        public void GetPayPeriod(int nOffset, ref DateTime dtStart, ref DateTime dtEnd)
        {
            // the pay periods as System Setup last saved them
            Members.PopulateGlobals();
            Members.GetPayPeriod(nOffset, ref dtStart, ref dtEnd);
        }

        /// <summary>The first day of the week, 0 Sunday to 6 Saturday (globals.sys_1st_day).</summary>
        public int GetSys1stDay()
        {
            Members.PopulateGlobals();
            return Members.m_Globals == null ? 0 : Members.m_Globals.Sys1stDay;
        }

        /// <summary>The active employee with the badge, or null.</summary>
        private static WtEmployee GetEmployeeByBadge(string sBadgeNumber)
        {
            WtEmployee emp = new WtEmployee();
            emp.AddKeyField("badge_no");
            emp.BadgeNo = sBadgeNumber;
            emp.AddKeyField("record_status");
            emp.RecordStatus = 1;
            return emp.Retrieve() ? emp : null;
        }

        /// <summary>The employee's key, -1 for an unknown badge.</summary>
        public int GetEmployeeKeyFromBadgeNumber(string sBadgeNumber)
        {
            WtEmployee emp = GetEmployeeByBadge(sBadgeNumber);
            return emp == null ? -1 : emp.EmpKey;
        }

        public string GetEmployeeName(int nEmpKey)
        {
            return Members.GetEmployeeName(nEmpKey);
        }

        /// <summary>Whether the badge is an active employee's.</summary>
        public bool EmployeeNumberConfirm(string sBadgeNumber)
        {
            WtEmployee emp = GetEmployeeByBadge(sBadgeNumber);
            return emp != null && emp.Status == "A";
        }

        /// <summary>Whether the job is an active subproject's job number, or the no-job code.</summary>
        public bool JobNumberConfirm(string sJobNumber)
        {
            if (sJobNumber == PunchDataRules.JobCode_NJ)
                return true;
            WtvAllActiveSubprojects sub = new WtvAllActiveSubprojects();
            sub.AddKeyField("job_number");
            sub.JobNumber = sJobNumber;
            return sub.Retrieve();
        }

        /// <summary>Stores a punch sent by a client (the PC punch) and runs the punch rules on it.</summary>
        public void DoManualPunch(ClockPunchRecord punch)
        {
            if (punch.UseServerTime)
            {
                DateTime dtNow = DateTime.Now;
                punch.PunchDate = dtNow.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
                punch.PunchTime = dtNow.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
            }
            Log(WtLogLevel.Info, "Manual punch: " + punch.PunchID + " from " + punch.IpAddress + " job " + punch.JobCode);
            if (PersistPunchRecords(new ClockPunchRecord[] { punch }))
            {
                try
                {
                    RunTheRules();
                }
                catch (Exception e)
                {
                    Log(WtLogLevel.Error, "Rules after a manual punch: " + e.ToString());
                }
            }
        }

        /// <summary>The badge's punches from the first day to the last, in time order.</summary>
        private static WtPunchData[] GetPunches(string sBadgeNumber, DateTime dtFirst, DateTime dtLast)
        {
            WtSqlSelect select = new WtSqlSelect();
            select.AddFromTable("punch_data");
            select.AddSelectColumn("*");
            select.AddWhereCriteria("badge_no", "=", sBadgeNumber);
            select.AddWhereCriteria("status", "=", "1");
            select.AddWhereCriteria("punch_timestamp", ">=", dtFirst.Date);
            select.AddWhereCriteria("punch_timestamp", "<", dtLast.Date.AddDays(1));
            select.SetOrderBy("punch_timestamp");
            return WtPunchData.PopulateArray(select.ExecuteSql());
        }

        /// <summary>-1 without a punch today; then punches alternate in (1) and out (0).</summary>
        public int GetInOutStatus(string sBadgeNumber)
        {
            int nPunches = GetPunches(sBadgeNumber, DateTime.Today, DateTime.Today).Length;
            if (nPunches == 0)
                return -1;
            return Members.IsOdd(nPunches) ? 1 : 0;
        }

        /// <summary>Minutes worked today, counting an open in-punch up to now; -1 for an unknown badge.</summary>
        public double GetHoursToday(string sBadgeNumber)
        {
            if (GetEmployeeByBadge(sBadgeNumber) == null)
                return -1;
            WtPunchData[] punches = GetPunches(sBadgeNumber, DateTime.Today, DateTime.Today);
            double dMinutes = 0;
            for (int i = 0; i < punches.Length; i += 2)
            {
                DateTime dtOut = i + 1 < punches.Length ? punches[i + 1].PunchTimestamp : DateTime.Now;
                dMinutes += (dtOut - punches[i].PunchTimestamp).TotalMinutes;
            }
            return Math.Round(dMinutes);
        }

        /// <summary>The punches of the day, the latest first.</summary>
        public PunchHistory[] GetHistoryToday(string sBadgeNumber, DateTime dtDay)
        {
            WtPunchData[] punches = GetPunches(sBadgeNumber, dtDay, dtDay);
            PunchHistory[] history = new PunchHistory[punches.Length];
            for (int i = 0; i < punches.Length; i++)
            {
                history[i] = new PunchHistory();
                history[i].dPunchData = punches[punches.Length - 1 - i].PunchTimestamp;
            }
            return history;
        }

        /// <summary>Every punch of the days, marked In and Out alternately within a day, with its job.</summary>
        public JobPunchHistory[] GetWeeklyJobPunches(string sBadgeNumber, DateTime dtStart, DateTime dtEnd)
        {
            List<JobPunchHistory> list = new List<JobPunchHistory>();
            DateTime dtDay = DateTime.MinValue;
            int nOfDay = 0;
            foreach (WtPunchData punch in GetPunches(sBadgeNumber, dtStart, dtEnd))
            {
                if (punch.PunchTimestamp.Date != dtDay)
                {
                    dtDay = punch.PunchTimestamp.Date;
                    nOfDay = 0;
                }
                JobPunchHistory h = new JobPunchHistory();
                h.dtShiftDate = dtDay;
                h.dtPunchDate = punch.PunchTimestamp;
                h.sPunchType = nOfDay++ % 2 == 0 ? "In" : "Out";
                h.sJobNumber = punch.JobCode;
                list.Add(h);
            }
            return list.ToArray();
        }

        /// <summary>The hours of each job the employee worked on, by day (table job_punches).</summary>
        public JobPunchHistory[] GetWeeklyJobHours(string sBadgeNumber, DateTime dtStart, DateTime dtEnd)
        {
            List<JobPunchHistory> list = new List<JobPunchHistory>();
            WtEmployee emp = GetEmployeeByBadge(sBadgeNumber);
            if (emp == null)
                return list.ToArray();
            WtSqlSelect select = new WtSqlSelect();
            select.AddFromTable("job_punches");
            select.AddSelectColumn("*");
            select.AddWhereCriteria("emp_key", "=", emp.EmpKey);
            select.AddWhereCriteria("punch_date", ">=", dtStart.Date);
            select.AddWhereCriteria("punch_date", "<=", dtEnd.Date);
            select.SetOrderBy("punch_date");
            foreach (WtJobPunches jp in WtJobPunches.PopulateArray(select.ExecuteSql()))
            {
                JobPunchHistory h = new JobPunchHistory();
                h.dtShiftDate = jp.PunchDate;
                h.dtPunchDate = jp.PunchDate;
                h.sJobNumber = jp.JobNumber.ToString();
                h.dPunchHours = (double)jp.TotalHours;
                list.Add(h);
            }
            return list.ToArray();
        }

        /// <summary>Each day's minutes from the timecards, one entry per day.</summary>
        public EmployeeHours[] GetEmployeeWeeklyHours(string sBadgeNumber, DateTime dtStart, DateTime dtEnd)
        {
            List<EmployeeHours> list = new List<EmployeeHours>();
            WtEmployee emp = GetEmployeeByBadge(sBadgeNumber);
            for (DateTime dt = dtStart.Date; emp != null && dt <= dtEnd.Date; dt = dt.AddDays(1))
            {
                EmployeeHours h = new EmployeeHours();
                h.dtPunchDate = dt;
                WtTimecards tc = new WtTimecards();
                tc.AddKeyField("tc_emp");
                tc.TcEmp = emp.EmpKey;
                tc.AddKeyField("tc_date");
                tc.TcDate = Members.DateTimeToTcDate(dt);
                if (tc.Retrieve())
                {
                    h.nTotalRegular = tc.TcRegHrs;
                    h.nTotalOT = tc.TcOvtHrs;
                    h.nTotalOT2 = tc.TcOvt2Hrs;
                }
                list.Add(h);
            }
            return list.ToArray();
        }

        /// <summary>The week's totals (totalsweek) of the week that starts on dtStart.</summary>
        public EmployeeHours[] GetEmployeeWeeklyTotals(string sBadgeNumber, DateTime dtStart, DateTime dtEnd)
        {
            WtEmployee emp = GetEmployeeByBadge(sBadgeNumber);
            WtTotalsWeek week = new WtTotalsWeek();
            week.AddKeyField("emp_key");
            week.AddKeyField("first_day");
            week.EmpKey = emp == null ? -1 : emp.EmpKey;
            week.FirstDay = Members.GetFirstDayOfThisWeek(dtStart);
            if (emp == null || !week.Retrieve())
                return new EmployeeHours[0];
            return new EmployeeHours[] { Hours(week.FirstDay, week.Regular, week.Ot, week.Ot2, week.CaPlus) };
        }

        /// <summary>The totals of the pay period that holds dtStart.</summary>
        public EmployeeHours[] GetEmployeePayPeriodTotals(string sBadgeNumber, DateTime dtStart, DateTime dtEnd)
        {
            WtEmployee emp = GetEmployeeByBadge(sBadgeNumber);
            WtTotals totals = new WtTotals();
            totals.AddKeyField("emp_key");
            totals.AddKeyField("first_day");
            totals.EmpKey = emp == null ? -1 : emp.EmpKey;
            Members.PopulateGlobals();
            totals.FirstDay = Members.GetPayPeriodStart(dtStart);
            if (emp == null || !totals.Retrieve())
                return new EmployeeHours[0];
            return new EmployeeHours[] { Hours(totals.FirstDay, totals.Regular, totals.Ot, totals.Ot2, totals.CaPlus) };
        }

        private static EmployeeHours Hours(DateTime dtDate, int nRegular, int nOT, int nOT2, int nCaPlus)
        {
            EmployeeHours h = new EmployeeHours();
            h.dtPunchDate = dtDate;
            h.nTotalRegular = nRegular;
            h.nTotalOT = nOT;
            h.nTotalOT2 = nOT2;
            h.nTotalCaPlus = nCaPlus;
            return h;
        }

        /// <summary>Writes the totals of every week of the employee that has timecards, and of their pay periods, from the timecards.</summary>
        public void SetWeeklyTotals(int nEmpKey)
        {
            Members.PopulateGlobals();
            WtSqlSelect select = new WtSqlSelect();
            select.AddFromTable("timecards");
            select.AddSelectColumn("tc_date");
            select.AddWhereCriteria("tc_emp", "=", nEmpKey);
            select.SetOrderBy("tc_date");
            WtSqlResults results = select.ExecuteSql();
            DateTime dtWritten = DateTime.MinValue;
            for (int i = 0; i < results.RowCount; i++)
            {
                DateTime dtWeek = Members.GetFirstDayOfThisWeek(Members.TcDateToDateTime(results.GetValueAsString("tc_date", i)));
                if (dtWeek != dtWritten)
                    new WaspTimeRules().WriteTotals(nEmpKey, dtWeek);
                dtWritten = dtWeek;
            }
        }

        /// <summary>
        /// Recomputes the timecards of nEmpKey (as the timecard form's key may be a working copy's)
        /// for the weeks from dtFrom to dtTo from their attendance punches, with the group of the
        /// employee nByEmpKey, and their totals.
        /// </summary>
        public void UpdateTimecards(int nEmpKey, DateTime dtFrom, DateTime dtTo, int nByEmpKey)
        {
            new WaspTimeRules().UpdateTimecards(nEmpKey, dtFrom, dtTo, nByEmpKey);
        }
    }
}
