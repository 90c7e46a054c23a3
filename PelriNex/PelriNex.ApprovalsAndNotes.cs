/*
 * Runs the service's background work and the approval, notes and pay-period calls served by this
 * class. CalculateTotals drains the shared PunchDataRules.QueTaskIDs list one id at a time under
 * two locks, and WaspTimeListenThread answers UDP discovery polls; both loop until m_bRun is
 * cleared. Web notes are read, inserted and soft-deleted in the web_notes table. The pay-period
 * week-end list feeds DoesEmpNeedToApproveOrReject, and the SendNotificationApprovalReset
 * overloads all funnel into the array form, which builds the recipient list and mails it. Many
 * methods catch and log their exceptions and return a default value instead of throwing.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.ServiceProcess;
using System.Runtime.Remoting;
using System.Threading;
using System.Data.OleDb;
using System.Text;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Net;
using System.Collections.Generic;
using PelmeviaTime;
using PelmeviaTime.Data;
using Pelmevia.Utility;
using Pelmevia.Utility.Email;
using Pelmevia.DataAccess;
using Pelmevia.Generated;
using Pelmevia.JobCostingCommon;
using System.Data.SqlClient;

namespace PelriNex
{
    public partial class PelriNex : ServiceBase, PelmeviaTimeRemoteInterface, PelmeviaTimeDataInterface
    {
        /// <summary>
        /// Worker loop meant to run on its own thread. When the queue is empty it sleeps one
        /// second; otherwise it takes the head id and calculates totals for it. An exception in one
        /// pass is logged and the loop carries on with the next pass.
        /// </summary>
        public void CalculateTotals()
        {
            // Logged once at Debug level when the loop starts, giving the thread's name, apartment
            // state and thread state.
            string strThreadInfo = "Thread Name: " + Thread.CurrentThread.Name +
                "\r\nThread Apartment State: " + Thread.CurrentThread.GetApartmentState().ToString() +
                "\r\nThread State: " + Thread.CurrentThread.ThreadState.ToString();
            Log(WtLogLevel.Debug, strThreadInfo);
            // m_bRun is read at the top of every pass, so clearing it stops the loop once the
            // current sleep or calculation finishes.
            while (m_bRun)
            {
                try
                {
                    //there is nothing to do. Wait a bit.
                    if (PunchDataRules.QueTaskIDs.Count == 0)
                    {
                        // The one-second sleep caps how long a newly queued id waits before its
                        // totals are calculated.
                        Thread.Sleep(1000);
                    }
                    else
                    {
                        int nTaskId = 0;

                        // The rule-class lock is taken before the queue lock. Any other code that
                        // takes both must take them in the same order, or the two could deadlock.
                        // The stored procedure also runs while both are held, so other code
                        // locking QueTaskIDs waits until it returns.
                        lock (m_RuleClassIsRunning)
                        {
                            lock (PunchDataRules.QueTaskIDs)
                            {
                                // Taken off the queue first, so a task whose calculation throws
                                // is not retried at once for ever ahead of the later ones.
                                nTaskId = (int)PunchDataRules.QueTaskIDs[0];
                                PunchDataRules.QueTaskIDs.RemoveAt(0);
                                // An id with no matching subproject row is dropped with an error
                                // log, not put back on the queue.
                                if (ValidTaskID(nTaskId))
                                {
                                    // Totals for the task come from the SpCalcTotals stored
                                    // procedure, which is passed the id as @pTaskID.
                                    WtStoredProc sp = new WtStoredProc();
                                    sp.ProcName = "SpCalcTotals";
                                    sp.AddParm("@pTaskID", nTaskId);
                                    sp.ExecuteSql();
                                }
                                else
                                {
                                    Log(WtLogLevel.Error, "Error in CalculateTotals Thread: Invalid task id - " + nTaskId);
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    //bury it
                    Log(WtLogLevel.Error, "Error in CalculateTotals Thread: " + e);
                }
            }
        }

        /// <summary>
        /// Returns true only when a subproject row with this id is retrieved. A failed retrieve and
        /// an exception both give false, so an id of 0 on an empty table yields false and is not
        /// calculated.
        /// </summary>
        private bool ValidTaskID(int nTaskId)
        {
            bool bRet = true;
            try
            {
                WtSubProjects subproject = new WtSubProjects();
                // The key field named here is paired with the SubprojectId value set on the next
                // line. Every record lookup in this file follows the same pattern.
                subproject.AddKeyField("subproject_id");
                subproject.SubprojectId = nTaskId;
                if (!subproject.Retrieve())
                {
                    bRet = false;
                }
            }
            catch (Exception)
            {
                //here to catch exception thrown by subproject.Retrieve
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// Discovery responder. It binds UDP port 65525 on all interfaces and answers each datagram
        /// matching the poll text with the server name and port read from the registry. Any
        /// exception ends the thread after three error lines; nothing here restarts it.
        /// </summary>
        public void WaspTimeListenThread()
        {
            Thread.CurrentThread.Name = "WaspTimeListenThread";
            try
            {
                // ipep is passed by ref to Receive, which fills it with the sender's endpoint.
                // After the first datagram it holds the last poller's address, not the bind
                // address.
                IPEndPoint ipep = new IPEndPoint(IPAddress.Any, 65525);
                WtUdpClient receivePollRequestUdpClientServer = new WtUdpClient();

                receivePollRequestUdpClientServer.WtBind(ipep);
                while (m_bRun)
                {
                    // Receive blocks until a datagram arrives, so a cleared m_bRun is only seen
                    // after the next datagram.
                    byte[] buffer = receivePollRequestUdpClientServer.Receive(ref ipep);
                    // The bytes are decoded as ASCII and compared exactly. Any other text,
                    // including the same words with different case or trailing bytes, is ignored
                    // without a log.
                    string sMessage = System.Text.Encoding.ASCII.GetString(buffer);
                    if (sMessage.Equals("Polling WaspTime Service"))
                    {
                        Log(WtLogLevel.Debug, "Received a service polling message <" + sMessage + "> from: " + ipep.Address.ToString() + " on port " + ipep.Port.ToString());

                        // The registry is read on every poll, so changes take effect without a
                        // restart. A missing name defaults to empty and a missing port to 0, and
                        // either one suppresses the reply.
                        string strWaspTimeServerName = PelmeviaRegistry.GetRegistryValueAsString(REGISTRY_KEY_O, "Time Server Name", "");
                        int nWaspTimeServerPort = PelmeviaRegistry.GetRegistryValueAsInt(REGISTRY_KEY_O, "Service Port", 0);
                        if (strWaspTimeServerName.Length > 0 && nWaspTimeServerPort > 0)
                        {
                            Thread.Sleep(50);
                            WtUdpClient respondToPollRequestUdpClient = new WtUdpClient();
                            // The reply is a fixed prefix, the server name and the port, joined by
                            // '|'. For example, name SRV1 and port 8085 give prefix|SRV1|8085.
                            Byte[] respondToPollRequest = System.Text.Encoding.ASCII.GetBytes("Response From WaspTime Service|" + strWaspTimeServerName + "|" + nWaspTimeServerPort.ToString());
                            // The reply goes to the registry's Discovery Address on port 65526,
                            // defaulting to the limited broadcast address, and not back to the
                            // poller's endpoint. A new client is created for every reply.
                            respondToPollRequestUdpClient.Send(respondToPollRequest, respondToPollRequest.Length, PelmeviaRegistry.GetRegistryValueAsString(REGISTRY_KEY_O, "Discovery Address", "255.255.255.255"), 65526);

                            Log(WtLogLevel.Debug, "Repond to service polling message: <Response From WaspTime Service|" + strWaspTimeServerName + "|" + nWaspTimeServerPort.ToString() + ">");
                        }
                        else
                        {
                            Log(WtLogLevel.Error, "Failed to respond to WaspTime service polling message. Reason: No valid registry entry for Time Server Name and Port");
                        }
                    }
                    // Each received datagram, matching or not, is followed by a 50 ms pause before
                    // the next Receive.
                    Thread.Sleep(50);
                }
            }
            catch (Exception ex)
            {
                // Three error lines are logged, the second with the full exception text. The
                // method then returns, and the listener stays stopped.
                Log(WtLogLevel.Error, "Error in WaspTimeListener Thread: Cannot resolve IP address");
                Log(WtLogLevel.Error, "Error in WaspTimeListener Thread: " + ex.ToString());
                Log(WtLogLevel.Error, "Error in WaspTimeListener Thread: Application terminating");
            }
        }
        /// <summary>
        /// Returns active notes (record_status 1) whose security level is at least the employee's
        /// level and that are not expired. A failure is logged and whatever was gathered so far is
        /// returned, so the result is an array, possibly empty, and never null.
        /// </summary>
        public WebNotesEntry[] GetWebNotes(
            int nEmpKey)
        {
            List<WebNotesEntry> retWne = new List<WebNotesEntry>();
            try
            {
                WtEmployee emp = new WtEmployee();
                emp.AddKeyField("emp_key");
                emp.EmpKey = nEmpKey;
                emp.Retrieve();
                WtSqlCmd sqlCmd = new WtSqlCmd();
                sqlCmd.AddTable("web_notes");
                sqlCmd.AddSelectColumn("*");
                // Uses a greater-or-equal test, so an employee at level 2 gets notes of level 2, 3
                // and up, but not level-1 notes.
                sqlCmd.AddWhereCriteria("note_security_level", ">=", emp.EmpSecuritylevel);
                sqlCmd.AddWhereCriteria("record_status", "=", 1);
                WtSqlResults sqlResults = sqlCmd.ExecuteSql();

                DateTime dtWnExpDate;
                for (int i = 0; i < sqlResults.RowCount; i++)
                {
                    // An expiration at or below Members.MinSqlDateTime counts as blank and the
                    // note is kept. Otherwise the comparison with DateTime.Now includes the time
                    // of day, so a note expiring earlier today is already dropped.
                    dtWnExpDate = sqlResults.GetValueAsDateTime("note_expiration_date", i);

                    // Add entry if notes are not expired OR if date is blank
                    if ((dtWnExpDate <= Members.MinSqlDateTime) ||
                        (dtWnExpDate >= DateTime.Now))
                    {
                        WebNotesEntry wne = new WebNotesEntry();
                        wne.Id = sqlResults.GetValueAsInt("id", i);
                        wne.DateUpdated = sqlResults.GetValueAsDateTime("date_updated", i);
                        wne.NoteAddedBy = sqlResults.GetValueAsInt("note_added_by", i);
                        wne.NoteExpirationDate = sqlResults.GetValueAsDateTime("note_expiration_date", i);
                        wne.NoteSecurityLevel = sqlResults.GetValueAsInt("note_security_level", i);
                        wne.NoteText1 = sqlResults.GetValueAsString("note_text1", i);
                        wne.NoteText2 = sqlResults.GetValueAsString("note_text2", i);
                        wne.RecordStatus = sqlResults.GetValueAsInt("record_status", i);
                        // Each kept row copies every column into a fresh entry. Rows are returned
                        // in the order the query yields them.
                        retWne.Add(wne);
                    }
                }
            }
            catch (SqlException sqlEx)
            {
                PelmeviaLogger.Log(WtLogLevel.Error, sqlEx.Message);
            }
            catch (Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
            }
            return retWne.ToArray();
        }
        /// <summary>
        /// Inserts a note only when the NoteAddedBy employee has security level 1, and returns 1
        /// after commit and 0 on refusal or error. Id, DateUpdated and RecordStatus of wne are
        /// ignored: date_updated takes the current time and record_status is forced to 1.
        /// </summary>
        public int AddWebNote(
            WebNotesEntry wne)
        {
            int retVal = 0;

            SqlConnection sqlConn = null;
            SqlTransaction sqlTran = null;
            try
            {
                sqlConn = WtDbConnectionMgr.GetSqlConnection();
                // The transaction is opened before the employee lookup, so the lookup and the
                // insert share one connection and transaction. Every path that doesn't commit
                // rolls it back.
                sqlTran = sqlConn.BeginTransaction();

                // only admins can add new messages
                WtEmployee emp = new WtEmployee();
                emp.AddKeyField("emp_key");
                emp.EmpKey = wne.NoteAddedBy;
                emp.Retrieve(sqlConn, sqlTran);
                if (emp.EmpSecuritylevel == 1)
                {
                    WtSqlCmd sqlCmd = new WtSqlCmd();
                    sqlCmd.AddTable("web_notes");
                    sqlCmd.AddColumnValue("date_updated", DateTime.Now);
                    sqlCmd.AddColumnValue("note_added_by", wne.NoteAddedBy);
                    sqlCmd.AddColumnValue("note_expiration_date", wne.NoteExpirationDate);
                    sqlCmd.AddColumnValue("note_security_level", wne.NoteSecurityLevel);
                    sqlCmd.AddColumnValue("note_text1", wne.NoteText1);
                    sqlCmd.AddColumnValue("note_text2", wne.NoteText2);
                    sqlCmd.AddColumnValue("record_status", 1);
                    sqlCmd.ExecuteInsert(sqlConn, sqlTran);
                    sqlTran.Commit();
                    retVal = 1;   // success
                }
                else
                {
                    sqlTran.Rollback();
                    retVal = 0;   // failed
                }
                
            }
            catch (SqlException sqlEx)
            {
                // sqlTran is still null when GetSqlConnection or BeginTransaction threw, so there
                // is nothing to roll back then.
                if (sqlTran != null)
                {
                    sqlTran.Rollback();
                }
                PelmeviaLogger.Log(WtLogLevel.Error, sqlEx.Message);
            }
            catch (Exception ex)
            {
                if (sqlTran != null)
                {
                    sqlTran.Rollback();
                }
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);                
            }
            finally
            {
                // Runs on every path, success included. When no connection was obtained it is
                // passed null.
                WtDbConnectionMgr.CloseConnection(sqlConn);
            }

            return retVal;
        }

        /// <summary>
        /// Soft delete: sets record_status to 2 on the row with wne.Id. GetWebNotes reads only
        /// status 1, so the note drops out of listings while the row stays. The result is 1
        /// whenever the update commits, whatever number of rows it touched.
        /// </summary>
        public int DeleteWebNote(
            WebNotesEntry wne)
        {
            int retVal = 0;

            SqlConnection sqlConn = null;
            SqlTransaction sqlTran = null;
            try
            {
                sqlConn = WtDbConnectionMgr.GetSqlConnection();
                sqlTran = sqlConn.BeginTransaction();

                WtSqlCmd sqlCmd = new WtSqlCmd();
                sqlCmd.AddTable("web_notes");               
                sqlCmd.AddColumnValue("record_status", 2);
                sqlCmd.AddWhereCriteria("id", "=", wne.Id);
                sqlCmd.ExecuteUpdate(sqlConn, sqlTran);

                sqlTran.Commit();
                retVal = 1;   // success

            }
            catch (SqlException sqlEx)
            {
                if (sqlTran != null)
                {
                    sqlTran.Rollback();
                }
                PelmeviaLogger.Log(WtLogLevel.Error, sqlEx.Message);
            }
            catch (Exception ex)
            {
                if (sqlTran != null)
                {
                    sqlTran.Rollback();
                }
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
            }
            finally
            {
                WtDbConnectionMgr.CloseConnection(sqlConn);
            }

            return retVal;
        }
        /// <summary>
        /// Returns the last day (week start plus six days) of each week that overlaps
        /// dtStart..dtEnd. If GetFirstDayOfThisWeek returns the previous Sunday, a Wednesday start
        /// and an end twelve days later (a Monday) span three weeks, giving three Saturdays. An
        /// exception leaves the list as built so far.
        /// </summary>
        public DateTime[] GetWeekEndsInPayPeriodListFromPPInterval(
            DateTime dtStart, DateTime dtEnd)
        {
            List<DateTime> retVal = new List<DateTime>();            
            try
            {
                DateTime dtStartWeek = Members.GetFirstDayOfThisWeek(dtStart);
                // The end is pushed to the last day of dtEnd's week, so that week is included even
                // when dtEnd is its first day.
                DateTime dtEndWeek = Members.GetFirstDayOfThisWeek(dtEnd).AddDays(6);

                DateTime dtWeekEnd = dtStartWeek.AddDays(6);
                DateTime dtWeekStart = dtStartWeek;
                // If dtEnd falls before dtStart's week, the first week end already exceeds
                // dtEndWeek and an empty array is returned.
                while (dtWeekEnd <= dtEndWeek)
                {
                    retVal.Add(dtWeekEnd);
                    // Net effect is that each week end is the previous one plus seven days.
                    dtWeekStart = dtWeekEnd.AddDays(1);
                    dtWeekEnd = dtWeekStart.AddDays(6);
                }     
            
            }
            catch (Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Error, "Exception in GetWeekEndsInPayPeriodListFromPPInterval" + ex.Message);
            }

            return retVal.ToArray();
        }
        /// <summary>
        /// Resolves the pay period for nPPOffset through Members.GetPayPeriod, after
        /// PopulateGlobals, and lists the week ends of its bounds. Any exception gives an empty
        /// array.
        /// </summary>
        public DateTime[] GetWeekEndsInPayPeriodList(
            int nPPOffset)
        {
            DateTime[] retVal = (new List<DateTime>()).ToArray();
            try
            {
                DateTime dtStartsDate = Members.MinSqlDateTime;
                DateTime dtEndDate = Members.MinSqlDateTime;
                Members.PopulateGlobals();
                Members.GetPayPeriod(nPPOffset, ref dtStartsDate, ref dtEndDate);
                retVal = GetWeekEndsInPayPeriodListFromPPInterval(dtStartsDate, dtEndDate);

            }
            catch (Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Error, "Exception in GetWeekEndsInPayPeriodList" + ex.Message);
            }

            return retVal;
        }
        /// <summary>
        /// True if ApprovalNeeded reports any week of the pay period. It also requires that either
        /// the executor is the target and the target needs its own approval, or the executor is
        /// someone else and the target needs manager approval. The loop does not stop at the first
        /// match, so every week is queried.
        /// </summary>
        public bool DoesEmpNeedToApproveOrReject(
            int nTargetEmpKey, int nExecEmpKey, int nPPOffset)
        {
            bool retVal = false;
            try
            {
                List<DateTime> lWeekEndsInPayPeriodList = new List<DateTime>(GetWeekEndsInPayPeriodList(nPPOffset));
                foreach (DateTime weekEnd in lWeekEndsInPayPeriodList)
                {
                    DateTime weekStart = weekEnd.AddDays(-6);
                    WtEmployee emp = Members.GetEmployeeRecord(nExecEmpKey);
                    WtEmployee target_emp = Members.GetEmployeeRecord(nTargetEmpKey);
                    if (ApprovalNeeded(weekStart.Date, weekEnd.Date, nTargetEmpKey))
                    {
                        // Example: when the target is the executor but ApprovalRequired is false,
                        // the else branch is tried. There target_emp.EmpKey equals nExecEmpKey, so
                        // the week adds nothing.
                        if (nTargetEmpKey == nExecEmpKey && target_emp.ApprovalRequired)
                        {
                            retVal = true;
                        }
                        else if (target_emp.ManagerApprovalRequired && target_emp.EmpKey != nExecEmpKey)
                        {
                            retVal = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Error, "Exception in DoesEmpNeedToApproveOrReject" + ex.Message);
            }

            return retVal;
        }

        /// <summary>
        /// Uses the employee as both the recipient and the subject of the notice, the same call the
        /// four-argument overload makes.
        /// </summary>
        public bool DoEmailNotificationOnTimecardApprovalReset(int nEmpKeyOrig, int nEmpKey, DateTime dtWeekStart, DateTime dtDateChangeEffect)
        {
            return SendNotificationApprovalReset(nEmpKeyOrig, nEmpKey, nEmpKey, dtWeekStart, dtDateChangeEffect);
        }

        public bool SendNotificationApprovalReset(int nEmpKeyOrig, int nEmpKey, DateTime dtWeekStart, DateTime dtDateChangeEffect)
        {
            return SendNotificationApprovalReset(nEmpKeyOrig, nEmpKey, nEmpKey, dtWeekStart, dtDateChangeEffect);
        }

        /// <summary>
        /// Wraps the single recipient in a one-element array for the main overload.
        /// </summary>
        public bool SendNotificationApprovalReset(int nEmpKeyOrig, int nEmpKeyToRcpt, int nEmpKey, DateTime dtWeekStart, DateTime dtDateChangeEffect)
        {
            List<int> notifyRcptList = new List<int>();
            notifyRcptList.Add(nEmpKeyToRcpt);
            return SendNotificationApprovalReset(nEmpKeyOrig, notifyRcptList.ToArray(), nEmpKey, dtWeekStart, dtDateChangeEffect);
        }

        /// <summary>
        /// Needs both keys above zero, a sender with an email address (used as From), the
        /// employee's row and an active approval row starting on dtWeekStart's date. Otherwise it
        /// returns false without sending. Returns true only when at least one address was added and
        /// DoMailSend was called.
        /// </summary>
        public bool SendNotificationApprovalReset(int nEmpKeyOrig, int[] nEmpKeyNotifyList, int nEmpKey, DateTime dtWeekStart, DateTime dtDateChangeEffect)
        {
            bool ret = false;

            if (nEmpKey > 0 && nEmpKeyOrig > 0)
            {
                

                // DateTime.MinValue means no change time was given, and the current time is shown
                // as Changed On instead.
                if (dtDateChangeEffect == DateTime.MinValue)
                {
                    dtDateChangeEffect = DateTime.Now;
                }
                
                // notification sender emp - this could be required to pull email address
                WtEmployee empOrig = new WtEmployee();
                empOrig.AddKeyField("emp_key");
                empOrig.EmpKey = nEmpKeyOrig;
                if (empOrig.Retrieve()
                    && !String.IsNullOrEmpty(empOrig.Email))
                {
                    // get employee record first
                    WtEmployee emp = new WtEmployee();
                    emp.AddKeyField("emp_key");
                    emp.EmpKey = nEmpKey;
                    if (emp.Retrieve())
                    {
                        WtApprovals apprs = new WtApprovals();
                        apprs.AddKeyField("approval_start");
                        apprs.AddKeyField("emp_key");
                        apprs.AddKeyField("record_status");
                        apprs.EmpKey = nEmpKey;
                        apprs.ApprovalStart = dtWeekStart.Date;
                        apprs.RecordStatus = 1;
                        // The lookup uses only the date part of dtWeekStart with record_status 1,
                        // so a week without an active approval row sends nothing.
                        if (apprs.Retrieve())
                        {
                            WtEmailMessage msg = new WtEmailMessage();
                            msg.From = empOrig.Email;

                            string empName = Members.GetEmployeeName(nEmpKey, false);
                            string empOrigName = Members.GetEmployeeName(nEmpKeyOrig, false);
                            string weekStart = dtWeekStart.ToShortDateString();
                            string dchngEffDateTime = dtDateChangeEffect.ToShortDateString() + " " + dtDateChangeEffect.ToShortTimeString();
                            // Short date and time formats follow the current culture of the
                            // service thread.
                            msg.Body = String.Format("Email notification alert\n\n" +
                                "The following week requires approval/re-approval. The timecard for the week has changed. \n" +
                                "Week Start: {0}\n" +
                                "Employee:{1}\n\n" +
                                "Changed By: {2} \n\n" +
                                "Changed On: {3}\n",
                                weekStart,
                                empName,
                                empOrigName,
                                dchngEffDateTime
                                );

                            msg.Subject = String.Format("Approval Notification Request; Week Start:{0}, Employee: {1}", weekStart, empName);

                            int nLastId;
                            List<int> relatedEmpIds = new List<int>();
                            WtEmployee related_emp;

                            // Send to manager
                            if (emp.ManagerKey != nEmpKeyOrig)
                            {
                                related_emp = new WtEmployee();
                                related_emp.AddKeyField("emp_key");
                                related_emp.EmpKey = emp.ManagerKey;
                                if (related_emp.Retrieve()
                                    && !String.IsNullOrEmpty(related_emp.Email))
                                {
                                    relatedEmpIds.Add(emp.ManagerKey);
                                }
                            }

                            // Send to employee
                            if (nEmpKey != nEmpKeyOrig)
                            {
                                relatedEmpIds.Add(nEmpKey);
                            }
                            // Send To others (i.e. secondaries, admin, etc.)
                            if (nEmpKeyNotifyList != null)
                            {
                                for (nLastId = 0; nLastId < nEmpKeyNotifyList.Length; ++nLastId)
                                {
                                    if (!relatedEmpIds.Contains(nEmpKeyNotifyList[nLastId]))
                                    {
                                        relatedEmpIds.Add(nEmpKeyNotifyList[nLastId]);
                                    }
                                }
                            }

                            // Check to make sure approval/notification still needed in case the
                            // change storted was to set to not require approval or notification
                            if (!emp.ApprovalRequired && relatedEmpIds.Contains(emp.EmpKey)) 
                            {
                                relatedEmpIds.Remove(emp.EmpKey);
                            }
                            // The list never holds a key twice, so Remove drops it fully. If
                            // manager key 7 also came in the extra list while
                            // ManagerApprovalRequired is false, 7 is still removed.
                            if (!emp.ManagerApprovalRequired && relatedEmpIds.Contains(emp.ManagerKey))
                            {
                                relatedEmpIds.Remove(emp.ManagerKey);
                            }

                            // A key whose row can't be retrieved or has an empty email is skipped
                            // silently.
                            foreach (int empKeyRel in relatedEmpIds)
                            {
                                related_emp = new WtEmployee();
                                related_emp.AddKeyField("emp_key");
                                related_emp.EmpKey = empKeyRel;
                                if (related_emp.Retrieve()
                                    && !String.IsNullOrEmpty(related_emp.Email))
                                {
                                    msg.To.Add(related_emp.Email);
                                }
                            }

                            // Example: when the changer is the employee, the manager is the
                            // changer too, and no extra keys were passed, the list is empty. No
                            // mail goes out and the result is false.
                            if (msg.To != null && msg.To.Count > 0)
                            {
                                DoMailSend(msg);
                                ret = true;
                            }
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns active, incomplete approvals within the dates that the caller may act on. These
        /// are his own rows still awaiting his approval, plus others' rows awaiting manager
        /// approval: all of them at level 1, only GetWorkForKeyList's keys at level 2. Other levels
        /// see only their own rows. On error the list gathered so far is returned.
        /// </summary>
        public static List<ApprovalEntry> GetPendingApprovalsList(
            int nEmpKey, DateTime dtStartDate, DateTime dtEndDate)
        {
            List<ApprovalEntry> retList = new List<ApprovalEntry>();
            try
            {
                // Lookup logged in employee record to determine what managers
                // can view based on security settings
                WtEmployee emp = new WtEmployee();
                emp.AddKeyField("emp_key");
                emp.EmpKey = nEmpKey;
                emp.Retrieve();

                // Get a list of employee key for managers to see. Ignored if secondary manager
                // based on security settings
                WaspTimeRules rules = new WaspTimeRules();
                List<int> emp_key_list = new List<int>();
                // A null key list leaves emp_key_list empty, so a level-2 caller then sees none of
                // other employees' rows.
                if (emp.EmpSecuritylevel == 2)    // secondary managers need restrictions applied
                {
                    int[] nEmpKeyList = rules.GetWorkForKeyList(emp.EmpKey);
                    if (nEmpKeyList != null)
                    {
                        emp_key_list = new List<int>(nEmpKeyList);
                    }
                }

                WtSqlSelect sqlSlct = new WtSqlSelect();
                sqlSlct.AddFromTable("approvals");
                sqlSlct.AddSelectColumn("*");
                // DateTime.MinValue leaves that side open. A row qualifies only when its whole
                // approval period lies inside the days given, with the start taken from the start
                // of its day and the end from the last second of its day.
                if (dtStartDate > DateTime.MinValue)
                {
                    sqlSlct.AddWhereCriteria("approval_start >= '" + dtStartDate.ToString("yyyy-MM-dd 0:0:0.000") + "'");
                }
                if (dtEndDate > DateTime.MinValue)
                {
                    sqlSlct.AddWhereCriteria("approval_end <= '" + dtEndDate.ToString("yyyy-MM-dd 23:59:59.000") + "'");
                }
                sqlSlct.AddWhereCriteria("record_status = 1");
                sqlSlct.AddWhereCriteria("approval_complete = 'F'");

                WtSqlResults sqlRslts = sqlSlct.ExecuteSql();
                    for (int i = 0; i < sqlRslts.GetRowCount(); ++i)
                    {
                        int emp_key = sqlRslts.GetValueAsInt("emp_key", i);

                        ApprovalEntry ae = new ApprovalEntry();
                        ae.nApprovalId = sqlRslts.GetValueAsInt("approval_id", i);
                        ae.nEmpKey = sqlRslts.GetValueAsInt("emp_key", i);
                        ae.dtDateApprovalRequested = sqlRslts.GetValueAsDateTime("date_approval_requested", i);
                        ae.dtDateApprovedByEmployee = sqlRslts.GetValueAsDateTime("data_approved_by_employee", i);
                        ae.nApprovedManagerId = sqlRslts.GetValueAsInt("approved_manager_id", i);
                        ae.dtDateApprovedByManager = sqlRslts.GetValueAsDateTime("date_approved_by_manager", i);
                        ae.dtRejectedDate = sqlRslts.GetValueAsDateTime("rejected_date", i);
                        ae.sRejectedReason = sqlRslts.GetValueAsString("rejected_reason", i);
                        ae.nMinutesApproved = sqlRslts.GetValueAsInt("minutes_approved", i);
                        ae.dtApprovalStart = sqlRslts.GetValueAsDateTime("approval_start", i);
                        ae.dtApprovalEnd = sqlRslts.GetValueAsDateTime("approval_end", i);

                        bool bMgrEmployeeApprovalRequired = false;
                        bool bEmpEmployeeApprovalRequired = false;

                        // Note - not included in the query due to complication and no join with employee needed.
                        WtEmployee empRecord = new WtEmployee();
                        empRecord.AddKeyField("emp_key");
                        empRecord.EmpKey = ae.nEmpKey;
                        // When the employee row can't be retrieved, both flags stay false and the
                        // row is never added.
                        if (empRecord.Retrieve())
                        {
                            bMgrEmployeeApprovalRequired = empRecord.ManagerApprovalRequired;
                            bEmpEmployeeApprovalRequired = empRecord.ApprovalRequired;
                        }

                        bool bAdd = false;
                        // An approval date at or below Members.MinSqlDateTime counts as not yet
                        // approved.
                        if ((ae.nEmpKey == nEmpKey) &&
                            (bEmpEmployeeApprovalRequired) &&
                             ((DateTime)sqlRslts.GetValueAsDateTime("data_approved_by_employee", i) <= Members.MinSqlDateTime))
                        {
                            bAdd = true;
                        }

                        if ((ae.nEmpKey != nEmpKey) &&
                            (bMgrEmployeeApprovalRequired) &&
                             ((DateTime)sqlRslts.GetValueAsDateTime("date_approved_by_manager", i) <= Members.MinSqlDateTime))
                        {
                            // Example: a level-2 caller with list {4, 9} skips a row for employee
                            // 5 awaiting manager approval. Any level other than 1 or 2 leaves bAdd
                            // false.
                            switch (emp.EmpSecuritylevel)
                            {
                                case 1:
                                    bAdd = true;
                                    break;
                                case 2:
                                    bAdd = emp_key_list.Contains(ae.nEmpKey);
                                    break;
                            }
                        }

                        if (bAdd)
                        {
                            retList.Add(ae);
                        }
                    }
            }
            catch (SqlException sqlEx)
            {
                PelmeviaLogger.Log(WtLogLevel.Error, sqlEx.Message);
            }
            catch (Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
            }

            return retList;
        }
        public ApprovalEntry[] GetPendingApprovalsCollection(int nEmpKey, DateTime dtStartDate, DateTime dtEndDate)
        {
            // Same filtering as GetPendingApprovalsList, with the result copied into an array.
            return GetPendingApprovalsList(nEmpKey, dtStartDate, dtEndDate).ToArray();
        }

        // Our method of checking for timecard errors.   So duplicating this here, so if the 
        // client has an issue, cannot 'forget' to see if there is an error. Probably could turn these
        // functions into an rpc service.
        public bool CheckTimecardWeekError(int nEmpKey, DateTime dtWeekStart)
        {
            // The casts pick the transactional overload, passing null for both the connection and
            // the transaction.
            return CheckTimecardWeekError((SqlConnection)null, (SqlTransaction)null, nEmpKey, dtWeekStart);
        }
        // Method of checking for timecard errors that can be called in a transaction
        public bool CheckTimecardWeekError(SqlConnection sqlConn, SqlTransaction sqlTran, int nEmpKey, DateTime dtWeekStart)
        {
            // Returns true when any of the seven days from dtWeekStart has an odd punch count for
            // the employee, or when a query throws. It returns false only when all seven counts
            // are even, zero included.
            bool retVal = false;

            DateTime dtTmp;
            try
            {
                // Get number of punches on the current date
                for (dtTmp = dtWeekStart; dtTmp.Date <= dtWeekStart.AddDays(6).Date; dtTmp = dtTmp.AddDays(1).Date)
                {
                    WtSqlCmd sqlCmd = new WtSqlCmd();
                    sqlCmd.AddTable("attendance_punches");
                    sqlCmd.AddSelectColumn("count (tc_emp)");
                    sqlCmd.AddWhereCriteria("tc_emp", "=", nEmpKey);
                    sqlCmd.AddWhereCriteria("tc_date", "=", dtTmp.Date);
                    WtSqlResults sqlResults = sqlCmd.ExecuteSql(sqlConn, sqlTran);

                    // if odd number of punches, there's an error. Quit checking
                    int nRet = sqlResults.GetValueAsInt(0, 0);
                    if (PelmeviaTime.Members.IsOdd(nRet))
                    {
                        retVal = true;
                        break;          // stop checking further if err
                    }
                }

            }
            catch (Exception ex)
            {
                retVal = true;  // if exception, default to error
                Log(WtLogLevel.Error, "Exception in CheckTimecardWeekError: " + nEmpKey.ToString() + " " + dtWeekStart.ToShortDateString() + " " + ex.Message);
            }
            return retVal;
        }
    }
}
