using System;
using System.Drawing.Printing;
using System.Globalization;
using Pelmevia.DataAccess;
using Pelmevia.Generated;

namespace PelmeviaTime
{
    /// <summary>
    /// What a program of the suite shares between its parts once it is connected: the time
    /// server's remote object and startup packet, the system settings (table globals), the
    /// logged-in employee, and the date arithmetic of weeks, pay periods and timecards.
    /// </summary>
    public static class Members
    {
        /// <summary>A punch as the timecard grid holds it.</summary>
        public class PunchData
        {
            public bool bDirty;
            public int Col;
            public int Row;
            public int nWeek;
            public int nPunchID;
            public int nPunchType;
            public DateTime dtDate;
            public DateTime dtPunchDate;
        }

        /// <summary>Pay period kinds (globals.sys_pay_period).</summary>
        public enum PayPeriodType
        {
            Weekly = 0,
            BiWeekly = 1,
            SemiMonthly = 2,
            Monthly = 3
        }

        public static string m_sServer = "";
        public static int m_nPort;
        public static PelmeviaTimeRemoteInterface m_RemoteObject;
        public static PelmeviaTimeDataInterface m_RemoteDatabaseObject;
        public static StartupPacket m_StartupPacket;
        public static WtGlobals m_Globals;

        public static int LoggedInEmployee;
        public static WtEmployee m_LoggedInEmployee;
        public static string m_LoggedInEmployeeName = "";
        public static PrinterSettings m_PrinterSettings;
        public static PageSettings m_PageSettings;

        public static string m_sAppVersion = "";
        public static string m_sBuild = "";
        public static string m_sServerVersion = "";
        public static bool IsLORRITOR;
        public static bool UseDemographics;
        public static bool Military;
        public static bool m_bTotalsDecimal;
        public static bool DoNotMsgIfAlreadyCurrentVersion;
        public static int KeyLevel;

        public static DateTime m_ServerTime;
        public static DateTime m_LastLocalTime;
        public static DateTime m_HeartbeatTime;

        /// <summary>The smallest date SQL Server stores; times of day are kept on this date.</summary>
        public static readonly DateTime MinSqlDateTime = new DateTime(1900, 1, 1);

        /// <summary>The pay period settings of globals, read by PopulateGlobals.</summary>
        public static PayPeriodType m_PayPeriodType = PayPeriodType.Weekly;
        public static DateTime m_dtPayPeriodStart = MinSqlDateTime;
        public static int m_nPayPeriodDay1 = 1;
        public static int m_nPayPeriodDay2 = 16;

        /// <summary>
        /// Reads the system settings (globals, sys_id 1). A database without the pay period columns
        /// gives weekly pay periods that start on the system's first day of the week.
        /// </summary>
        public static void PopulateGlobals()
        {
            WtGlobals globals = new WtGlobals();
            globals.AddKeyField("sys_id");
            globals.SysId = 1;
            if (globals.Retrieve())
                m_Globals = globals;

            WtSqlSelect select = new WtSqlSelect();
            select.AddFromTable("globals");
            select.AddSelectColumn("*");
            select.AddWhereCriteria("sys_id", "=", 1);
            WtSqlResults results = select.ExecuteSql();
            // set once read: the time server reads them again while other threads use them
            PayPeriodType type = PayPeriodType.Weekly;
            DateTime dtStart = MinSqlDateTime;
            for (int nCol = 0; results.RowCount > 0 && nCol < results.ColumnCount; nCol++)
            {
                switch (results.GetColumnName(nCol).ToLower())
                {
                    case "sys_pay_period":
                        type = (PayPeriodType)results.GetValueAsInt(nCol, 0);
                        break;
                    case "sys_pay_period_start":
                        dtStart = results.GetValueAsDateTime("sys_pay_period_start", 0);
                        break;
                    case "sys_pay_period_day1":
                        m_nPayPeriodDay1 = Math.Max(1, results.GetValueAsInt(nCol, 0));
                        break;
                    case "sys_pay_period_day2":
                        m_nPayPeriodDay2 = Math.Max(1, results.GetValueAsInt(nCol, 0));
                        break;
                }
            }
            m_PayPeriodType = type;
            m_dtPayPeriodStart = dtStart;
        }

        /// <summary>The server's clock, asked of the time server.</summary>
        public static DateTime GetServerTime()
        {
            return m_RemoteObject.GetServerTime();
        }

        /// <summary>"Last, First Middle"; "Error Loading Employee Name" when the employee can't be read.</summary>
        public static string GetEmployeeName(int nEmpKey)
        {
            return GetEmployeeName(nEmpKey, true);
        }

        /// <summary>The employee's name, last name first ("Last, First Middle") or not ("First Middle Last").</summary>
        public static string GetEmployeeName(int nEmpKey, bool bLastNameFirst)
        {
            try
            {
                WtEmployee emp = GetEmployeeRecord(nEmpKey);
                if (emp != null)
                {
                    string sFirst = (emp.EmpFname + " " + emp.EmpMname).Trim();
                    return bLastNameFirst ? emp.EmpLname + ", " + sFirst : (sFirst + " " + emp.EmpLname).Trim();
                }
            }
            catch (Exception)
            {
            }
            return "Error Loading Employee Name";
        }

        /// <summary>The employee row, or null when there is none.</summary>
        public static WtEmployee GetEmployeeRecord(int nEmpKey)
        {
            WtEmployee emp = new WtEmployee();
            emp.AddKeyField("emp_key");
            emp.EmpKey = nEmpKey;
            return emp.Retrieve() ? emp : null;
        }

        private static int Sys1stDay
        {
            get
            {
                if (m_Globals == null)
                    PopulateGlobals();
                return m_Globals == null ? 0 : m_Globals.Sys1stDay;
            }
        }

        /// <summary>The first day (0:00) of this week, the week starting on the system's first day (globals.sys_1st_day, 0 Sunday).</summary>
        public static DateTime GetFirstDayOfThisWeek()
        {
            return GetFirstDayOfThisWeek(DateTime.Today);
        }

        public static DateTime GetFirstDayOfThisWeek(DateTime dtDate)
        {
            int nBack = ((int)dtDate.DayOfWeek - Sys1stDay + 14) % 7;
            return dtDate.Date.AddDays(-nBack);
        }

        private static DateTime DayOfMonth(int nYear, int nMonth, int nDay)
        {
            return new DateTime(nYear, nMonth, Math.Min(nDay, DateTime.DaysInMonth(nYear, nMonth)));
        }

        /// <summary>The first day of the pay period that holds the date.</summary>
        public static DateTime GetPayPeriodStart(DateTime dtDate)
        {
            if (m_Globals == null)
                PopulateGlobals();
            DateTime dt = dtDate.Date;
            switch (m_PayPeriodType)
            {
                case PayPeriodType.SemiMonthly:
                {
                    int nDay1 = Math.Min(m_nPayPeriodDay1, m_nPayPeriodDay2);
                    int nDay2 = Math.Max(m_nPayPeriodDay1, m_nPayPeriodDay2);
                    DateTime dtFirst = DayOfMonth(dt.Year, dt.Month, nDay1);
                    DateTime dtSecond = DayOfMonth(dt.Year, dt.Month, nDay2);
                    if (dt >= dtSecond)
                        return dtSecond;
                    if (dt >= dtFirst)
                        return dtFirst;
                    DateTime dtPrev = dt.AddMonths(-1);
                    return DayOfMonth(dtPrev.Year, dtPrev.Month, nDay2);
                }
                case PayPeriodType.Monthly:
                {
                    DateTime dtStart = DayOfMonth(dt.Year, dt.Month, m_nPayPeriodDay1);
                    if (dt >= dtStart)
                        return dtStart;
                    DateTime dtPrev = dt.AddMonths(-1);
                    return DayOfMonth(dtPrev.Year, dtPrev.Month, m_nPayPeriodDay1);
                }
                default:
                {
                    int nLength = m_PayPeriodType == PayPeriodType.BiWeekly ? 14 : 7;
                    DateTime dtAnchor = m_dtPayPeriodStart > MinSqlDateTime ? m_dtPayPeriodStart.Date : GetFirstDayOfThisWeek(dt);
                    int nDays = (dt - dtAnchor).Days;
                    int nPeriods = nDays >= 0 ? nDays / nLength : -((-nDays + nLength - 1) / nLength);
                    return dtAnchor.AddDays(nPeriods * nLength);
                }
            }
        }

        /// <summary>
        /// The first and last day of a pay period: offset 0 is the period that holds today, -1 the
        /// one before, 1 the next. The kind of period comes from the system settings.
        /// </summary>
        public static bool GetPayPeriod(int nOffset, ref DateTime dtFrom, ref DateTime dtTo)
        {
            if (m_Globals == null)
                PopulateGlobals();
            DateTime dtStart = GetPayPeriodStart(DateTime.Today);
            for (; nOffset < 0; nOffset++)
                dtStart = GetPayPeriodStart(dtStart.AddDays(-1));
            for (; nOffset > 0; nOffset--)
                dtStart = dtStart.AddDays(GetMonthlyPayperiodDayCount(dtStart));
            dtFrom = dtStart;
            dtTo = dtStart.AddDays(GetMonthlyPayperiodDayCount(dtStart) - 1);
            return true;
        }

        /// <summary>The number of days of the pay period that holds the date.</summary>
        public static int GetMonthlyPayperiodDayCount(DateTime dtDate)
        {
            if (m_Globals == null)
                PopulateGlobals();
            DateTime dtStart = GetPayPeriodStart(dtDate);
            DateTime dtNext = dtStart;
            switch (m_PayPeriodType)
            {
                case PayPeriodType.Weekly:
                    return 7;
                case PayPeriodType.BiWeekly:
                    return 14;
                default:
                    // The next period starts on the first day the start search no longer maps back here.
                    do
                        dtNext = dtNext.AddDays(1);
                    while (GetPayPeriodStart(dtNext) == dtStart);
                    return (dtNext - dtStart).Days;
            }
        }

        /// <summary>A timecard's date as the table timecards keeps it: "yyyyMMdd".</summary>
        public static string DateTimeToTcDate(DateTime dtDate)
        {
            return dtDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
        }

        public static DateTime TcDateToDateTime(string sTcDate)
        {
            return DateTime.ParseExact(sTcDate.Trim(), "yyyyMMdd", CultureInfo.InvariantCulture);
        }

        /// <summary>The time of day of the date, on MinSqlDateTime, so times of different days compare.</summary>
        public static DateTime EqualizeDate(DateTime dtDate)
        {
            return MinSqlDateTime.Add(dtDate.TimeOfDay);
        }

        /// <summary>The day of the first with the time of day of the second.</summary>
        public static DateTime DateTimeCombine(DateTime dtDate, DateTime dtTime)
        {
            return dtDate.Date.Add(dtTime.TimeOfDay);
        }

        public static void ConvertToHoursMinutes(int nMinutes, ref int nHours, ref int nMins)
        {
            nHours = nMinutes / 60;
            nMins = nMinutes % 60;
        }

        /// <summary>Minutes as hours: "7:30", or "7.50" when totals show as decimals.</summary>
        public static string GetTimeFromMinutes(int nMinutes)
        {
            if (m_bTotalsDecimal)
                return (nMinutes / 60.0).ToString("0.00");
            string sSign = nMinutes < 0 ? "-" : "";
            nMinutes = Math.Abs(nMinutes);
            return sSign + (nMinutes / 60).ToString() + ":" + (nMinutes % 60).ToString("00");
        }

        public static bool IsOdd(int nValue)
        {
            return nValue % 2 != 0;
        }
    }
}
