using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using Pelmevia.DataAccess;
using Pelmevia.Generated;
using Pelmevia.Utility;

namespace Pelmevia.JobCostingCommon
{
    /// <summary>Where a punch stands in job costing (punch_data.job_costing_status).</summary>
    public enum PunchDataStatus
    {
        NEW = 0,
        PROCESSED = 1,
        FILTERED = 2,
        ERROR_DAYLEVEL = 3
    }

    /// <summary>punch_data.has_error.</summary>
    public enum ErrorFlags
    {
        NOT_IN_ERROR = 0,
        IN_ERROR = 1
    }

    /// <summary>punch_data.error_code, the ids of punch_data_errors.</summary>
    public enum ErrorCodes
    {
        NO_ERROR = 0,
        UNKNOWN_BADGE = 1,
        UNKNOWN_JOB = 2
    }

    /// <summary>
    /// The job-costing rules. Within a day an employee's punches pair up in and out; the time of a
    /// pair goes to the job of its in-punch as a calculated job punch (job_punches, punch_type 0),
    /// and the job's task is queued for the totals (QueTaskIDs, worked off by the server's thread
    /// "Calc Job/Task Totals"). A punch without a job, or with the no-job code NJ or NC, books no
    /// time. An unknown badge or job marks the punch in error (a discrepancy to correct); an
    /// in-punch left without its out-punch when the day is over puts the day in error.
    /// </summary>
    public class PunchDataRules
    {
        public const string JobCode_NJ = "NJ";
        public const string JobCode_NC = "NC";

        /// <summary>Subproject (task) ids whose totals wait to be calculated; lock it to use it.</summary>
        public static ArrayList QueTaskIDs = new ArrayList();

        /// <summary>Whether a punch's job code is the no-job code NC (surrounding spaces and case aside).</summary>
        public static bool IsJobCodeString_NC(string sJobCode)
        {
            return sJobCode != null && sJobCode.Trim().ToUpper() == JobCode_NC;
        }

        /// <summary>Whether a punch's job code is the no-job code NJ (surrounding spaces and case aside).</summary>
        public static bool IsJobCodeString_NJ(string sJobCode)
        {
            return sJobCode != null && sJobCode.Trim().ToUpper() == JobCode_NJ;
        }

        /// <summary>
        /// An employee's job hours on one day, over all subprojects (stored procedure SpGetEmpDayHours),
        /// read inside the caller's transaction.
        /// </summary>
        public static decimal call_SpGetEmpDayHours(int nEmpKey, DateTime dtDay, SqlConnection sqlConn, SqlTransaction sqlTran)
        {
            WtStoredProc sp = new WtStoredProc();
            sp.ProcName = "SpGetEmpDayHours";
            sp.AddParm("pEmpKey", nEmpKey);
            sp.AddParm("pPunchDate", dtDay.Date);
            WtSqlResults results = sp.ExecuteSql(sqlConn, sqlTran);
            return results.RowCount > 0 ? results.GetValueAsDecimal(0, 0) : 0m;
        }

        public void ProcessNewPunches()
        {
            WtPunchData query = new WtPunchData();
            query.AddKeyField("job_costing_status");
            query.JobCostingStatus = (int)PunchDataStatus.NEW;
            query.AddKeyField("status");
            query.Status = "1";
            query.AddSortByField("punch_timestamp", SortDirection.Ascending);

            // One pass per badge and day with new punches.
            List<string> done = new List<string>();
            foreach (WtPunchData punch in query.RetrieveArray())
            {
                if (!IsNew(punch))
                    continue;
                string sDay = punch.BadgeNo + "|" + punch.PunchTimestamp.Date.ToString("yyyyMMdd");
                if (done.Contains(sDay))
                    continue;
                done.Add(sDay);
                SqlConnection conn = null;
                SqlTransaction tran = null;
                try
                {
                    conn = WtDbConnectionMgr.GetSqlConnection();
                    tran = conn.BeginTransaction();
                    ProcessDay(punch.BadgeNo, punch.PunchTimestamp.Date, conn, tran);
                    tran.Commit();
                }
                catch (Exception e)
                {
                    if (tran != null)
                        tran.Rollback();
                    PelmeviaLogger.Log(WtLogLevel.Error, "PunchDataRules: " + sDay + ": " + e.Message);
                }
                finally
                {
                    WtDbConnectionMgr.CloseConnection(conn);
                }
            }
        }

        private static void ProcessDay(string sBadge, DateTime dtDay, SqlConnection conn, SqlTransaction tran)
        {
            WtSqlSelect select = new WtSqlSelect();
            select.AddFromTable("punch_data");
            select.AddSelectColumn("*");
            select.AddWhereCriteria("badge_no", "=", sBadge);
            select.AddWhereCriteria("status", "=", "1");
            select.AddWhereCriteria("punch_timestamp", ">=", dtDay);
            select.AddWhereCriteria("punch_timestamp", "<", dtDay.AddDays(1));
            select.SetOrderBy("punch_timestamp");
            WtPunchData[] punches = WtPunchData.PopulateArray(select.ExecuteSql(conn, tran));

            WtEmployee emp = new WtEmployee();
            emp.AddKeyField("badge_no");
            emp.BadgeNo = sBadge;
            emp.AddKeyField("record_status");
            emp.RecordStatus = 1;
            if (!emp.Retrieve(conn, tran))
            {
                foreach (WtPunchData p in punches)
                    if (IsNew(p))
                        Mark(p, PunchDataStatus.NEW, ErrorCodes.UNKNOWN_BADGE, conn, tran);
                return;
            }

            for (int i = 0; i < punches.Length; i += 2)
            {
                WtPunchData pIn = punches[i];
                WtPunchData pOut = i + 1 < punches.Length ? punches[i + 1] : null;
                if (pOut == null)
                {
                    if (IsNew(pIn) && dtDay < DateTime.Today)
                        Mark(pIn, PunchDataStatus.ERROR_DAYLEVEL, ErrorCodes.NO_ERROR, conn, tran);
                    break;
                }
                if (!IsNew(pIn) && !IsNew(pOut))
                    continue;
                ErrorCodes error = BookJobTime(emp, pIn, pOut, conn, tran);
                Mark(pIn, error == ErrorCodes.NO_ERROR ? PunchDataStatus.PROCESSED : PunchDataStatus.NEW, error, conn, tran);
                Mark(pOut, PunchDataStatus.PROCESSED, ErrorCodes.NO_ERROR, conn, tran);
            }
        }

        private static bool IsNew(WtPunchData p)
        {
            return p.JobCostingStatus == (int)PunchDataStatus.NEW && p.HasError == (int)ErrorFlags.NOT_IN_ERROR;
        }

        /// <summary>Books the pair's hours on the in-punch's job (once); the error of its job code, if any.</summary>
        private static ErrorCodes BookJobTime(WtEmployee emp, WtPunchData pIn, WtPunchData pOut, SqlConnection conn, SqlTransaction tran)
        {
            string sJob = pIn.JobCode.Trim();
            if (sJob.Length == 0 || sJob == JobCode_NJ || sJob == JobCode_NC)
                return ErrorCodes.NO_ERROR;

            WtvAllActiveSubprojects sub = new WtvAllActiveSubprojects();
            sub.AddKeyField("job_number");
            sub.JobNumber = sJob;
            decimal dJob;
            if (!decimal.TryParse(sJob, out dJob) || !sub.Retrieve(conn, tran))
                return ErrorCodes.UNKNOWN_JOB;

            WtJobPunches jp = new WtJobPunches();
            jp.AddKeyField("punch_key");
            jp.PunchKey = pIn.PunchKey;
            jp.AddKeyField("punch_type");
            jp.PunchType = 0;
            if (!jp.Retrieve(conn, tran))
            {
                jp.EmpKey = emp.EmpKey;
                jp.SubprojectId = sub.SubprojectId;
                jp.JobNumber = dJob;
                jp.PunchDate = pIn.PunchTimestamp.Date;
                jp.JobStart = pIn.PunchTimestamp;
                jp.TotalHours = Math.Round((decimal)(pOut.PunchTimestamp - pIn.PunchTimestamp).TotalHours, 2);
                jp.Source = pIn.Source;
                jp.DateUpdated = DateTime.Now;
                jp.Insert(conn, tran);
                lock (QueTaskIDs)
                {
                    if (!QueTaskIDs.Contains(sub.SubprojectId))
                        QueTaskIDs.Add(sub.SubprojectId);
                }
            }
            return ErrorCodes.NO_ERROR;
        }

        private static void Mark(WtPunchData p, PunchDataStatus status, ErrorCodes error, SqlConnection conn, SqlTransaction tran)
        {
            p.ClearKeys();
            p.AddKeyField("punch_key");
            p.JobCostingStatus = (int)status;
            p.HasError = error == ErrorCodes.NO_ERROR ? (int)ErrorFlags.NOT_IN_ERROR : (int)ErrorFlags.IN_ERROR;
            p.ErrorCode = (int)error;
            p.Update(conn, tran);
        }
    }
}
