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
    /// a day the punches pair up in and out, the minutes between them are the day's hours (as the
    /// employee's group counts them), an odd count marks the day in error; the days' minutes are
    /// split into regular, overtime and overtime 2 by the group's overtime method. The week's and
    /// the pay period's totals are summed from the timecards.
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
                DateTime dtWorkDay = WorkDay(emp.GroupId, punch.PunchTimestamp);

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
                    ap.TcDate = dtWorkDay;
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
                    htDays[emp.EmpKey] = days = new DateTime[] { dtWorkDay, dtWorkDay };
                days[1] = dtWorkDay;
            }

            foreach (KeyValuePair<int, DateTime[]> kv in htDays)
                UpdateTimecards(kv.Key, kv.Value[0], kv.Value[1], kv.Key);
        }

        /// <summary>
        /// Recomputes the timecards of nTcEmp for every week from dtFrom to dtTo, with nEmpKey's
        /// department and group. The group's settings give each day its minutes (grace, rounding,
        /// early in and late out against the day's schedule, breaks and meals) and split the days
        /// of a week into regular, overtime and overtime 2 by its overtime method.
        /// </summary>
        public void UpdateTimecards(int nTcEmp, DateTime dtFrom, DateTime dtTo, int nEmpKey)
        {
            // the pay periods and the week as System Setup last saved them
            Members.PopulateGlobals();
            WtEmployee emp = Members.GetEmployeeRecord(nEmpKey);
            if (emp == null)
                return;
            WtGroups grp = new WtGroups();
            grp.AddKeyField("grp_id");
            grp.GrpId = emp.GroupId;
            if (!grp.Retrieve())
                grp = null;

            for (DateTime dtWeek = Members.GetFirstDayOfThisWeek(dtFrom); dtWeek <= dtTo.Date; dtWeek = dtWeek.AddDays(7))
            {
                WtTimecards[] atc = new WtTimecards[7];
                bool[] abExists = new bool[7];
                int[] anMinutes = new int[7], anSched = new int[7], anOtOverride = new int[7], anOt2Override = new int[7];
                // paid absences, paid absences counted toward overtime, unpaid absences; made-up minutes
                int[][] aanAbsences = WeekAbsences(nTcEmp, dtWeek);
                int nTimeOff;
                int[] anMadeUp = WeekMakeup(nTcEmp, dtWeek, out nTimeOff);
                for (int nDay = 0; nDay < 7; nDay++)
                {
                    DateTime dtDay = dtWeek.AddDays(nDay);
                    List<DateTime> punches = DayPunches(nTcEmp, dtDay);

                    WtTimecards tc = new WtTimecards();
                    tc.AddKeyField("tc_emp");
                    tc.AddKeyField("tc_date");
                    tc.TcEmp = nTcEmp;
                    tc.TcDate = Members.DateTimeToTcDate(dtDay);
                    // Every day of the week has its timecard: the timecard form reads seven a week.
                    abExists[nDay] = tc.Retrieve();
                    if (!abExists[nDay])
                    {
                        tc.TcSchedIn = GroupTime(grp, nDay, true);
                        tc.TcSchedOut = GroupTime(grp, nDay, false);
                    }
                    DateTime dtIn = Members.MinSqlDateTime, dtOut = Members.MinSqlDateTime;
                    if (grp != null && grp.GrpInOutOnly == 0 && tc.TcSchedIn.TimeOfDay > TimeSpan.Zero && tc.TcSchedOut.TimeOfDay > TimeSpan.Zero)
                    {
                        dtIn = Members.DateTimeCombine(dtDay, tc.TcSchedIn);
                        dtOut = Members.DateTimeCombine(dtDay, tc.TcSchedOut);
                        if (dtOut <= dtIn)
                            dtOut = dtOut.AddDays(1);
                        anSched[nDay] = (int)(dtOut - dtIn).TotalMinutes;
                    }
                    anMinutes[nDay] = DayMinutes(grp, punches, dtIn, dtOut);
                    anOtOverride[nDay] = abExists[nDay] ? tc.TcOtOverride : 0;
                    anOt2Override[nDay] = abExists[nDay] ? tc.TcOt2Override : 0;
                    tc.TcErrors = Members.IsOdd(punches.Count) ? 1 : 0;
                    atc[nDay] = tc;
                }

                int[] anReg = new int[7], anOt = new int[7], anOt2 = new int[7];
                SplitWeek(grp, anMinutes, aanAbsences[1], anSched, anOtOverride, anOt2Override, anMadeUp, nTimeOff, anReg, anOt, anOt2);
                for (int nDay = 0; nDay < 7; nDay++)
                {
                    WtTimecards tc = atc[nDay];
                    if (tc == null)
                        continue;
                    tc.TcHours = anMinutes[nDay];
                    // a paid absence is regular time (the payroll export takes it out as the day's other hours)
                    tc.TcRegHrs = anReg[nDay] + aanAbsences[0][nDay];
                    tc.TcOvtHrs = anOt[nDay];
                    tc.TcOvt2Hrs = anOt2[nDay];
                    // A working copy (the timecard form's, under its own key) keeps the stamp of the
                    // row it copies, which the form's save compares with the employee's row.
                    if (nTcEmp == nEmpKey)
                        tc.TcLastChanged = DateTime.Now;
                    if (abExists[nDay])
                    {
                        tc.Update();
                    }
                    else
                    {
                        tc.TcDeptId = emp.DeptId;
                        tc.TcGroup = emp.GroupId;
                        tc.TcSchedHrs = anSched[nDay];
                        tc.TcChanged = 0;
                        tc.Insert();
                    }
                }
                WriteTotals(nTcEmp, dtWeek);
            }
        }

        /// <summary>The group's scheduled in (or out) of day nDay (0 the week's first day) on MinSqlDateTime; MinSqlDateTime without one.</summary>
        private static DateTime GroupTime(WtGroups grp, int nDay, bool bIn)
        {
            if (grp == null)
                return Members.MinSqlDateTime;
            DateTime[] adt = bIn ? new DateTime[] { grp.GrpStart1, grp.GrpStart2, grp.GrpStart3, grp.GrpStart4, grp.GrpStart5, grp.GrpStart6, grp.GrpStart7 }
                : new DateTime[] { grp.GrpEnd1, grp.GrpEnd2, grp.GrpEnd3, grp.GrpEnd4, grp.GrpEnd5, grp.GrpEnd6, grp.GrpEnd7 };
            return adt[nDay].Year > 1 ? Members.EqualizeDate(adt[nDay]) : Members.MinSqlDateTime;
        }

        /// <summary>The day's attendance punches, in time order.</summary>
        private static List<DateTime> DayPunches(int nTcEmp, DateTime dtDay)
        {
            WtSqlSelect select = new WtSqlSelect();
            select.AddFromTable("attendance_punches");
            select.AddSelectColumn("tc_time");
            select.AddWhereCriteria("tc_emp", "=", nTcEmp);
            select.AddWhereCriteria("tc_date", "=", dtDay.Date);
            select.SetOrderBy("tc_time");
            WtSqlResults results = select.ExecuteSql();
            List<DateTime> punches = new List<DateTime>();
            for (int i = 0; i < results.RowCount; i++)
                punches.Add(results.GetValueAsDateTime("tc_time", i));
            return punches;
        }

        /// <summary>
        /// The minutes of the week's absences by day: { paid, paid and counted toward overtime,
        /// unpaid }, as the absence code's abs_paid and abs_overtime say.
        /// </summary>
        private static int[][] WeekAbsences(int nTcEmp, DateTime dtWeek)
        {
            int[][] aanAbsences = { new int[7], new int[7], new int[7] };
            WtSqlResults results = Absences(nTcEmp, dtWeek, dtWeek.AddDays(6));
            for (int i = 0; i < results.RowCount; i++)
            {
                aanAbsences[AbsenceKind(results, i)][(results.GetValueAsDateTime("absence_date", i).Date - dtWeek).Days] += results.GetValueAsInt("absence_time", i);
            }
            return aanAbsences;
        }

        /// <summary>The absences of the days from dtFirst to dtLast with their codes' abs_paid and abs_overtime.</summary>
        private static WtSqlResults Absences(int nTcEmp, DateTime dtFirst, DateTime dtLast)
        {
            WtSqlSelect select = new WtSqlSelect();
            select.AddFromTable("absences");
            select.AddFromTable("absent_codes");
            select.AddSelectColumn("absences.absence_date");
            select.AddSelectColumn("absences.absence_time");
            select.AddSelectColumn("absent_codes.abs_paid");
            select.AddSelectColumn("absent_codes.abs_overtime");
            select.AddWhereCriteria("absences.emp_key", "=", nTcEmp);
            select.AddWhereCriteria("absences.absence_date", ">=", dtFirst.Date);
            select.AddWhereCriteria("absences.absence_date", "<", dtLast.Date.AddDays(1));
            select.AddWhereCriteria("absences.record_status", "=", 1);
            select.AddWhereCriteria("absences.absence_code", "=", "absent_codes.abs_code", false);
            return select.ExecuteSql();
        }

        /// <summary>0 a paid absence, 1 a paid absence counted toward overtime, 2 an unpaid absence.</summary>
        private static int AbsenceKind(WtSqlResults results, int i)
        {
            return results.GetValueAsInt("abs_paid", i) != 1 ? 2 : results.GetValueAsInt("abs_overtime", i) == 1 ? 1 : 0;
        }

        /// <summary>The minutes made up on each day of the week (makeup_timeoff flag I); nTimeOff the week's time off (flag O).</summary>
        private static int[] WeekMakeup(int nTcEmp, DateTime dtWeek, out int nTimeOff)
        {
            WtSqlSelect select = new WtSqlSelect();
            select.AddFromTable("makeup_timeoff");
            select.AddSelectColumn("mk_date");
            select.AddSelectColumn("mk_makeup_hrs");
            select.AddSelectColumn("mk_makeup_flag");
            select.AddWhereCriteria("mk_emp", "=", nTcEmp);
            select.AddWhereCriteria("mk_date", ">=", dtWeek);
            select.AddWhereCriteria("mk_date", "<", dtWeek.AddDays(7));
            WtSqlResults results = select.ExecuteSql();
            int[] anMadeUp = new int[7];
            nTimeOff = 0;
            for (int i = 0; i < results.RowCount; i++)
            {
                int nMinutes = (int)Members.EqualizeDate(results.GetValueAsDateTime("mk_makeup_hrs", i)).TimeOfDay.TotalMinutes;
                if (results.GetValueAsString("mk_makeup_flag", i) == "O")
                    nTimeOff += nMinutes;
                else if (results.GetValueAsString("mk_makeup_flag", i) == "I")
                    anMadeUp[(results.GetValueAsDateTime("mk_date", i).Date - dtWeek).Days] += nMinutes;
            }
            return anMadeUp;
        }

        /// <summary>
        /// The work day a punch belongs to by the schedule of the group (GroupFuncs, as the group
        /// form shows it): its calendar day unless a shift of the group crosses midnight.
        /// </summary>
        private static DateTime WorkDay(decimal nGroupId, DateTime dtPunch)
        {
            WtGroups grp = new WtGroups();
            grp.AddKeyField("grp_id");
            grp.GrpId = nGroupId;
            if (!grp.Retrieve())
                return dtPunch.Date;
            Pelmevia.NorlaNor.Rules.GroupFuncs funcs = new Pelmevia.NorlaNor.Rules.GroupFuncs();
            funcs.LoadScheduleIntoArray(grp.GrpStart1, grp.GrpStart2, grp.GrpStart3, grp.GrpStart4, grp.GrpStart5, grp.GrpStart6, grp.GrpStart7,
                grp.GrpEnd1, grp.GrpEnd2, grp.GrpEnd3, grp.GrpEnd4, grp.GrpEnd5, grp.GrpEnd6, grp.GrpEnd7);
            funcs.IsAllInOneDay();
            funcs.SetDefaultValuesScheduleArray();
            // from the week before, so that a punch before its week's first work day finds its day
            DateTime dtWeek = Members.GetFirstDayOfThisWeek(dtPunch.Date).AddDays(-7);
            funcs.AdjustScheduleToPayPeriodWeek(dtWeek);
            int nDay = 1;
            while (funcs.GetStartOfWorkDay(nDay + 1) <= dtPunch)
                nDay++;
            return dtWeek.AddDays(nDay - 1);
        }

        /// <summary>
        /// The minutes between the day's punches taken in pairs, in and out. With a group: the
        /// first in and the last out go by the schedule (dtIn/dtOut, none when MinSqlDateTime) as
        /// the group's grace or penalty, early in (or its preliminary period) and late out (or its
        /// concluding period) say; punches the schedule leaves as they are are rounded (only the
        /// first in and last out when rounding is by schedule); then the gaps between pairs are
        /// the breaks and meals, in the order break 1, meal 1, break 2, meal 2.
        /// </summary>
        private static int DayMinutes(WtGroups grp, List<DateTime> punches, DateTime dtIn, DateTime dtOut)
        {
            int nPairs = punches.Count / 2;
            DateTime[] adt = punches.ToArray();
            if (grp != null && nPairs > 0)
            {
                int nLast = nPairs * 2 - 1;
                for (int i = 0; i <= nLast; i++)
                {
                    bool bIn = i % 2 == 0;
                    bool bSched = dtIn > Members.MinSqlDateTime && (i == 0 || i == nLast);
                    DateTime dtAdjusted = !bSched ? adt[i] : bIn ? AdjustIn(grp, adt[i], dtIn) : AdjustOut(grp, adt[i], dtOut);
                    bool bRoundSched = bIn ? grp.GrpInRoundSched != 0 : grp.GrpOutRoundSched != 0;
                    if (dtAdjusted == adt[i] && (i == 0 || i == nLast || !bRoundSched))
                        dtAdjusted = bIn ? Round(adt[i], grp.GrpInRoundTo, grp.GrpInRoundAfter) : Round(adt[i], grp.GrpOutRoundTo, grp.GrpOutRoundAfter);
                    adt[i] = dtAdjusted;
                }
            }

            int nMinutes = 0;
            List<int> alWorkedBefore = new List<int>(), alGaps = new List<int>();
            for (int i = 0; i + 1 < adt.Length; i += 2)
            {
                if (i > 0)
                {
                    alWorkedBefore.Add(nMinutes);
                    alGaps.Add(Math.Max(0, (int)(adt[i] - adt[i - 1]).TotalMinutes));
                }
                nMinutes += Math.Max(0, (int)(adt[i + 1] - adt[i]).TotalMinutes);
            }
            if (grp == null || grp.GrpInOutOnly != 0 || nPairs == 0)
                return nMinutes;

            int[,] anBreaks =
            {
                { grp.GrpBrk1, grp.GrpBrk1Type, grp.GrpBrk1Dur, grp.GrpBrk1Auto, grp.GrpBrk1Req, grp.GrpBrk1Daily, grp.GrpBrkRoundTo, grp.GrpBrkRoundAfter },
                { grp.GrpMeal1, grp.GrpMeal1Type, grp.GrpMeal1Dur, grp.GrpMeal1Auto, grp.GrpMeal1Req, grp.GrpMeal1Daily, grp.GrpMealRoundTo, grp.GrpMealRoundAfter },
                { grp.GrpBrk2, grp.GrpBrk2Type, grp.GrpBrk2Dur, grp.GrpBrk2Auto, grp.GrpBrk2Req, grp.GrpBrk2Daily, grp.GrpBrkRoundTo, grp.GrpBrkRoundAfter },
                { grp.GrpMeal2, grp.GrpMeal2Type, grp.GrpMeal2Dur, grp.GrpMeal2Auto, grp.GrpMeal2Req, grp.GrpMeal2Daily, grp.GrpMealRoundTo, grp.GrpMealRoundAfter },
            };
            int nWorked = nMinutes, nGap = 0;
            for (int b = 0; b < 4; b++)
            {
                if (anBreaks[b, 0] == 0)
                    continue;
                int nRecorded = 0, nPrior = nWorked;
                if (nGap < alGaps.Count)
                {
                    nRecorded = RoundMinutes(alGaps[nGap], anBreaks[b, 6], anBreaks[b, 7]);
                    nPrior = alWorkedBefore[nGap];
                    nGap++;
                }
                int nType = anBreaks[b, 1], nDuration = anBreaks[b, 2], nRequired = anBreaks[b, 4];
                bool bAuto = anBreaks[b, 3] != 0;
                bool bEligible = nRequired <= 0 || (anBreaks[b, 5] != 0 ? nWorked : nPrior) >= nRequired;
                switch (nType)
                {
                    case 0:     // paid: the time recorded is paid
                        if (bEligible)
                            nMinutes += nRecorded;
                        break;
                    case 1:     // unpaid limited: with automatic deduction, the duration when none is recorded
                        if (bAuto && nRecorded == 0 && bEligible)
                            nMinutes -= nDuration;
                        break;
                    case 2:     // paid limited: up to the duration recorded is paid
                        if (bEligible)
                            nMinutes += Math.Min(nRecorded, nDuration);
                        break;
                    case 3:     // paid in: at least the duration is unpaid
                        if ((bAuto && bEligible) || nRecorded > 0)
                            nMinutes -= Math.Max(0, nDuration - nRecorded);
                        break;
                    case 4:     // paid: at least the duration is unpaid, unless eligibility is met and it is paid
                        if (nRequired > 0 && bEligible)
                            nMinutes += nRecorded;
                        else if (bAuto || nRecorded > 0)
                            nMinutes -= Math.Max(0, nDuration - nRecorded);
                        break;
                }
            }
            return Math.Max(0, nMinutes);
        }

        /// <summary>
        /// The first in against the scheduled in: late within the grace minutes counts as the
        /// scheduled in (penalty: as scheduled in plus grace); early counts from the scheduled in,
        /// or from the punch within the preliminary period, unless early in is paid (then a punch
        /// within the preliminary buffer counts from the scheduled in).
        /// </summary>
        private static DateTime AdjustIn(WtGroups grp, DateTime dtPunch, DateTime dtSched)
        {
            if (dtPunch > dtSched)
            {
                if (dtPunch < dtSched.AddMinutes(grp.GrpInGrace))
                    return grp.GrpInPenalty != 0 ? dtSched.AddMinutes(grp.GrpInGrace) : dtSched;
            }
            else if (dtPunch < dtSched)
            {
                if (grp.GrpEarlyIn == 0)
                    return dtPunch < dtSched.AddMinutes(-grp.GrpPrelim) ? dtSched.AddMinutes(-grp.GrpPrelim) : dtPunch;
                if (grp.GrpInBuffer != 0 && dtPunch >= dtSched.AddMinutes(-grp.GrpPrelim))
                    return dtSched;
            }
            return dtPunch;
        }

        /// <summary>The last out against the scheduled out, as AdjustIn with grace before and the concluding period after it.</summary>
        private static DateTime AdjustOut(WtGroups grp, DateTime dtPunch, DateTime dtSched)
        {
            if (dtPunch < dtSched)
            {
                if (dtPunch > dtSched.AddMinutes(-grp.GrpOutGrace))
                    return grp.GrpOutPenalty != 0 ? dtSched.AddMinutes(-grp.GrpOutGrace) : dtSched;
            }
            else if (dtPunch > dtSched)
            {
                if (grp.GrpLateOut == 0)
                    return dtPunch > dtSched.AddMinutes(grp.GrpConclude) ? dtSched.AddMinutes(grp.GrpConclude) : dtPunch;
                if (grp.GrpOutBuffer != 0 && dtPunch <= dtSched.AddMinutes(grp.GrpConclude))
                    return dtSched;
            }
            return dtPunch;
        }

        /// <summary>The punch rounded to a multiple of nTo minutes of its hour: down up to nAfter minutes past one, else up.</summary>
        private static DateTime Round(DateTime dtPunch, int nTo, int nAfter)
        {
            DateTime dt = dtPunch.AddSeconds(-dtPunch.Second).AddMilliseconds(-dtPunch.Millisecond);
            return nTo > 1 ? dt.AddMinutes(RoundMinutes(dt.Minute, nTo, nAfter) - dt.Minute) : dtPunch;
        }

        /// <summary>Minutes rounded to a multiple of nTo: down when at most nAfter past one, else up (no rounding with nTo 0).</summary>
        private static int RoundMinutes(int nMinutes, int nTo, int nAfter)
        {
            if (nTo <= 0)
                return nMinutes;
            int nPast = nMinutes % nTo;
            return nPast > nAfter ? nMinutes - nPast + nTo : nMinutes - nPast;
        }

        /// <summary>
        /// Splits a week's day minutes into regular, overtime and overtime 2 by the group's method
        /// (grp_ovt_day_or_wk): 0 daily only, 1 weekly only (also without a group), 2 best (the
        /// split that pays more, overtime at 1.5 and overtime 2 at 2), 3 daily and weekly as
        /// California has it (TimecardUpdateRules.CheckCaliforniaAndMethod), 4 none. The paid
        /// absences counted toward overtime (anIncluded) come first in the week and in their
        /// day and stay regular: the worked time past the totals is overtime. A day's overtime
        /// override (anOtOverride, anOt2Override) splits the day by its own times, by any method
        /// (the weekly method then splits what it left regular); the minutes made up (anMadeUp)
        /// on a day of a week with as much time off (nTimeOff) are regular, not that day's daily
        /// overtime.
        /// </summary>
        private static void SplitWeek(WtGroups grp, int[] anMinutes, int[] anIncluded, int[] anSched, int[] anOtOverride, int[] anOt2Override,
            int[] anMadeUp, int nTimeOff, int[] anReg, int[] anOt, int[] anOt2)
        {
            int nMethod = grp == null ? 1 : grp.GrpOvtDayOrWk;
            int nOtAfter = grp != null && grp.GrpWklyOvtHrs > 0 ? grp.GrpWklyOvtHrs * 60 : int.MaxValue;
            int nOt2After = grp != null && grp.GrpWklyOv2Hrs > 0 ? grp.GrpWklyOv2Hrs * 60 : int.MaxValue;
            int[] anWReg = new int[7], anWOt = new int[7], anWOt2 = new int[7];
            int nIncluded = 0;
            foreach (int n in anIncluded)
                nIncluded += n;
            int nWeekMinutes = nIncluded;
            for (int nDay = 0; nDay < 7; nDay++)
            {
                int nMinutes = anMinutes[nDay];
                bool bDaily = nMethod == 0 || nMethod == 2 || nMethod == 3;
                if (bDaily || anOtOverride[nDay] != 0 || anOt2Override[nDay] != 0)
                    SplitDay(grp, nDay, nMinutes + anIncluded[nDay], anSched[nDay], bDaily, anOtOverride[nDay], anOt2Override[nDay], ref anReg[nDay], ref anOt[nDay], ref anOt2[nDay]);
                else
                    anReg[nDay] = nMinutes + anIncluded[nDay];
                int nMadeUp = Math.Min(anMadeUp[nDay], nTimeOff);
                nTimeOff -= nMadeUp;
                int nMove = Math.Min(nMadeUp, anOt[nDay] + anOt2[nDay]);
                int nFromOt = Math.Min(nMove, anOt[nDay]);
                anOt[nDay] -= nFromOt;
                anOt2[nDay] -= nMove - nFromOt;
                anReg[nDay] += nMove;

                // weekly: the day's minutes; by the weekly method, those that its override left regular
                int nWeekly = nMethod == 1 ? Math.Max(0, anReg[nDay] - anIncluded[nDay]) : nMinutes;
                int nWorkedReg = Math.Max(0, Math.Min(nWeekly, nOtAfter - nWeekMinutes));
                anWReg[nDay] = anIncluded[nDay] + nWorkedReg;
                anWOt2[nDay] = (int)Math.Max(0, Math.Min(nWeekly - nWorkedReg, (long)nWeekMinutes + nWeekly - nOt2After));
                anWOt[nDay] = nWeekly - nWorkedReg - anWOt2[nDay];
                if (nMethod == 1)
                {
                    anWOt[nDay] += anOt[nDay];
                    anWOt2[nDay] += anOt2[nDay];
                }
                nWeekMinutes += nWeekly;
            }

            if (nMethod == 1 || (nMethod == 2 && Pay(anWOt, anWOt2) > Pay(anOt, anOt2)))
            {
                Array.Copy(anWReg, anReg, 7);
                Array.Copy(anWOt, anOt, 7);
                Array.Copy(anWOt2, anOt2, 7);
            }
            else if (nMethod == 3 && nOtAfter < int.MaxValue)
            {
                // Regular time past the weekly total becomes overtime; when it does and there is a
                // weekly overtime 2 total, overtime past the point (that total less the weekly
                // total) becomes overtime 2.
                int nWeekReg = 0, nWeekOt = 0;
                for (int nDay = 0; nDay < 7; nDay++)
                    nWeekReg += anReg[nDay];
                bool bDouble = nWeekReg > nOtAfter && grp.GrpWklyOv2Hrs > 0;
                int nDblOtPoint = (grp.GrpWklyOv2Hrs - grp.GrpWklyOvtHrs) * 60;
                nWeekReg = nIncluded;
                for (int nDay = 0; nDay < 7; nDay++)
                {
                    int nWorkedReg = Math.Max(0, anReg[nDay] - anIncluded[nDay]);
                    int nMove = Math.Max(0, Math.Min(nWorkedReg, nWeekReg + nWorkedReg - nOtAfter));
                    nWeekReg += nWorkedReg;
                    anReg[nDay] -= nMove;
                    anOt[nDay] += nMove;
                    if (bDouble)
                    {
                        nMove = Math.Max(0, Math.Min(anOt[nDay], nWeekOt + anOt[nDay] - nDblOtPoint));
                        nWeekOt += anOt[nDay];
                        anOt[nDay] -= nMove;
                        anOt2[nDay] += nMove;
                    }
                }
            }
        }

        private static int Pay(int[] anOt, int[] anOt2)
        {
            int nPay = 0;
            for (int i = 0; i < 7; i++)
                nPay += 3 * anOt[i] + 4 * anOt2[i];
            return nPay;
        }

        /// <summary>
        /// A day's minutes by its daily overtime: regular up to its overtime after time, overtime
        /// 2 past its overtime 2 after time. The option kept as 1 minute (grp_ml_inN, grp_ov2N)
        /// makes every minute of the day overtime (overtime 2); 2 makes it the minutes past the
        /// day's schedule. The day's override (tc_ot_override, tc_ot2_override) takes the place of
        /// the group's time (used only with bGroupTimes, by the daily methods): minutes after
        /// which the day is overtime (overtime 2), -1 for none.
        /// </summary>
        private static void SplitDay(WtGroups grp, int nDay, int nMinutes, int nSched, bool bGroupTimes, int nOtOverride, int nOt2Override, ref int nReg, ref int nOt, ref int nOt2)
        {
            DateTime[] adtReg = { grp.GrpReg1, grp.GrpReg2, grp.GrpReg3, grp.GrpReg4, grp.GrpReg5, grp.GrpReg6, grp.GrpReg7 };
            DateTime[] adtRegOption = { grp.GrpMlIn1, grp.GrpMlIn2, grp.GrpMlIn3, grp.GrpMlIn4, grp.GrpMlIn5, grp.GrpMlIn6, grp.GrpMlIn7 };
            DateTime[] adtOt = { grp.GrpOvt1, grp.GrpOvt2, grp.GrpOvt3, grp.GrpOvt4, grp.GrpOvt5, grp.GrpOvt6, grp.GrpOvt7 };
            DateTime[] adtOtOption = { grp.GrpOv21, grp.GrpOv22, grp.GrpOv23, grp.GrpOv24, grp.GrpOv25, grp.GrpOv26, grp.GrpOv27 };
            int nRegAfter = nOtOverride > 0 ? nOtOverride : nOtOverride < 0 || !bGroupTimes ? int.MaxValue : DailyLimit(adtReg[nDay], adtRegOption[nDay], nSched);
            int nOt2After = nOt2Override > 0 ? nOt2Override : nOt2Override < 0 || !bGroupTimes ? int.MaxValue : DailyLimit(adtOt[nDay], adtOtOption[nDay], nSched);
            nOt2 = Math.Max(0, nMinutes - nOt2After);
            nReg = Math.Min(nMinutes - nOt2, nRegAfter);
            nOt = nMinutes - nReg - nOt2;
        }

        private static int DailyLimit(DateTime dtAfter, DateTime dtOption, int nSched)
        {
            int nOption = dtOption.Year > 1 ? dtOption.Minute : 0;
            if (nOption == 1)
                return 0;
            if (nOption == 2)
                return nSched > 0 ? nSched : int.MaxValue;
            int nAfter = dtAfter.Year > 1 ? (int)dtAfter.TimeOfDay.TotalMinutes : 0;
            return nAfter > 0 ? nAfter : int.MaxValue;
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
            int[] anAbsences = new int[3];
            WtSqlResults absences = Absences(nEmpKey, dtFirst, dtLast);
            for (int i = 0; i < absences.RowCount; i++)
                anAbsences[AbsenceKind(absences, i)] += absences.GetValueAsInt("absence_time", i);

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
                    week.AbsencePaid = anAbsences[0];
                    week.AbsencePaidIncluded = anAbsences[1];
                    week.AbsenceUnpaid = anAbsences[2];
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
                    period.AbsencePaid = anAbsences[0];
                    period.AbsencePaidIncluded = anAbsences[1];
                    period.AbsenceUnpaid = anAbsences[2];
                    // the pay period's type (globals.sys_pay_period), of pay period totals (type 1)
                    period.PayType = (int)Members.m_PayPeriodType;
                    period.TotalType = 1;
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
