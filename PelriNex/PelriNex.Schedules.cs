/*
 * Runs the service's scheduled work. RunSchedule calls EnqueueTheSchedules once a minute while
 * m_bRun is set. ProcessSchedules drains m_queue one schedule at a time: it marks the row
 * InProcess through SetDbScheduleStatus, then dispatches by type to backup, clock download or
 * sync, an email alert or an email notification. It reports the result and writes LastRun,
 * ServiceRun, Error, Trys and Active back in a second transaction. A pass that handled a download
 * sets m_bdirty, which makes the punch rules run once after the queue is empty. The remaining
 * helpers create the clock_type 0 row, keep per-topic log files beside the main log, and build
 * alert emails, including one email per manager from employees grouped by manager key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Threading;
using System.ServiceProcess;
using System.Text;
using System.IO;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Diagnostics;
using Pelmevia.Utility;
using Pelmevia.Utility.Email;
using Microsoft.Win32;
using Pelmevia.DataAccess;
using Pelmevia.Generated;
using PelmeviaTime;


namespace PelriNex
{
    public partial class PelriNex : ServiceBase, PelmeviaTimeRemoteInterface, PelmeviaTimeDataInterface
    {
        /// <summary>
        /// Thread body for the schedule loop. It logs the thread's name, apartment state and thread
        /// state at Trace level first. m_bRun is read only at the top of each pass, so after it is
        /// cleared the loop can still sleep up to a minute before exiting.
        /// </summary>
        private void RunSchedule()
        {

            Log(WtLogLevel.Trace, "Inside RunSchedule Method " + System.Threading.Thread.CurrentThread.Name);
            ApartmentState state = System.Threading.Thread.CurrentThread.GetApartmentState();

            string sMsg = "Thread Name: " + System.Threading.Thread.CurrentThread.Name + "\r\n" + 
                            "Thread Apartment State: " + state.ToString() + "\r\n" + 
                            "Thread State: " + System.Threading.Thread.CurrentThread.ThreadState.ToString();

            Log(WtLogLevel.Trace, sMsg);

            while (m_bRun)
            {
                try
                {
                    EnqueueTheSchedules();
                    // The sleep sits after the enqueue inside the try. A database or SQL exception
                    // thrown by EnqueueTheSchedules therefore skips the sleep, and the next pass
                    // starts at once.
                    System.Threading.Thread.Sleep(60000);
                }
                catch (WtDbException de)
                {
                    // Database and SQL errors are logged and the loop keeps running.
                    Log(WtLogLevel.Error, de.ToString());
                }
                catch (SqlException se)
                { 
                    Log(WtLogLevel.Error, se.ToString()); 
                }
                catch (Exception ex)
                {
                    // Any other exception is treated as fatal: after logging, the whole service
                    // process is killed instead of the loop continuing.
                    Log(WtLogLevel.Error, "Error In Run Schedule Method: " + ex.ToString()); 
                    Log(WtLogLevel.Error, ex.StackTrace);
                    Log(WtLogLevel.Error, ex.Source.ToString());
                    Process.GetCurrentProcess().Kill();
                }
            }
            Log(WtLogLevel.Trace, "Exiting Run Method in RunSchedule");
        }
        
        /// <summary>
        /// If needed this will create the all clock
        /// </summary>
        /// <returns></returns>
        static public WtClock EnsureAllClocksEntry()
        {
            // Looks up the clock row keyed only on clock_type 0, and inserts an inactive row
            // described as <All Clocks> if none exists, all inside one transaction.
            SqlConnection conn = null;
            SqlTransaction transaction = null;
            WtClock clock = null;
            try
            {
                conn = WtDbConnectionMgr.GetSqlConnection();
                transaction = conn.BeginTransaction();

                clock = new WtClock();
                clock.AddKeyField("clock_type");
                clock.ClockType = 0;
                if (!clock.Retrieve(conn, transaction))
                {
                    clock.ClockActiveInd = 0;
                    clock.ClockAddress = "";
                    clock.ClockAutoPoll = 0;
                    clock.ClockDescription = "<All Clocks>";
                    clock.ClockIpAddress = "";
                    clock.ClockLastDownload = DateTime.MinValue;
                    clock.ClockLastDownloadStatus = false;
                    clock.ClockMasterInd = 0;
                    clock.ClockTimeFormat = 0;
                    clock.Insert(conn, transaction);
                    // Commit happens only on the insert path. When the row already exists, the
                    // read-only transaction is never committed before the connection is closed.
                    transaction.Commit();
                }
            }
            catch (Exception e)
            {
                Log(WtLogLevel.Error, e.Message);
                // An insert failure is rolled back and logged, not rethrown to the caller.
                transaction.Rollback();
            }
            finally
            {
                if(conn != null) conn.Close();
            }
            // After a failed insert, the object is still returned with the defaults set above, so
            // a non-null result does not prove the row is stored.
            return clock;
        }
        
        /// <summary>
        /// Drains m_queue and returns the bRet of the last schedule dequeued. That is false for an
        /// empty queue or a skipped last schedule, so the result does not summarize the whole pass.
        /// </summary>
        private bool ProcessSchedules()
        {
            // bRet is reset per schedule, so a schedule type with no matching case, or a
            // Report whose target is not found, reports failure to
            // OnResultProcessNotification and to the Error column.
            bool bRet = false;
            try
            {
                while (m_queue.Count > 0)
                {
                    // The cast requires m_queue to hold only WtSchedules objects.
                    WtSchedules schedule = (WtSchedules)m_queue.Dequeue();
                    bRet = false;

                    // The schedule's ClockId is looked up as a clock for every schedule type. For
                    // EmailAlert and EmailNotification the same field carries a schedule id or a
                    // notification code instead.
                    WtClock objClock = new WtClock();

                    objClock.AddKeyField("clock_id");
                    objClock.ClockId = schedule.ClockId;

                    bool bRetrieved = objClock.Retrieve();
                    // A clock row that fails to retrieve keeps its default ClockActiveInd, so
                    // download and sync on it are skipped unless that default is 1; bRet then
                    // stays false.
                    bool bBackupScheduleAndEnabled = objClock.ClockActiveInd == 1;
                    // arrClock is filled only when the target is the type-0 all-clocks row and
                    // that row is inactive. An active all-clocks row goes down the single-clock
                    // path below, and arrClock stays null.
                    WtClock[] arrClock = null;

                    // If we are dealing with an inactive all clocks clock then we must run the function
                    // for each active clock
                    if (bRetrieved && !bBackupScheduleAndEnabled && objClock.ClockType == 0)
                    {
                        WtClock retClock = new WtClock();
                        retClock.AddKeyField("clock_active_ind");
                        retClock.ClockActiveInd = 1;
                        // Returns every clock with clock_active_ind 1. The inactive type-0 row
                        // itself is not among them.
                        arrClock = retClock.RetrieveArray();
                    }

                    

                    // Reads the Active value on the dequeued object, not a fresh database read. A
                    // schedule already InProcess is skipped and its row is left as it is.
                    if (schedule.Active != ((int)ScheduleState.InProcess))
                    {
                        // set the schedule active status
                        if (!SetDbScheduleStatus(schedule.ScheduleId, ScheduleState.InProcess))
                            Log(WtLogLevel.Error, 
                                "SetDbScheduleStatus returned false for: " + schedule.ScheduleId.ToString());
                        else
                        {
                            // The switch runs only after the row was marked InProcess. If marking
                            // fails, nothing runs and no LastRun or Trys update is written for
                            // this schedule.
                            switch (schedule.Type)
                            {
                                case (int)ScheduleTypes.Backup:

                                    // A blank backup file name is replaced by one built from
                                    // server time, so the non-blank check below passes whenever
                                    // this block ran.
                                    if (schedule.FileName == null || schedule.FileName.Length == 0)
                                    {
                                        DateTime dateTemp = Members.GetServerTime();

                                        if (Members.IsLORRITOR)
                                            schedule.FileName = "LORRITOR TimeLine Backup-";
                                        else
                                            schedule.FileName = "WaspTime Backup-";

                                        // Date and time parts are not zero-padded. For example,
                                        // month 3, day 7 and time 9:05:02 contribute "3-7-", then
                                        // the year, then "-9_5_2.bkp".
                                        schedule.FileName += (dateTemp.Month + "-" + dateTemp.Day + "-" + dateTemp.Year + "-" + dateTemp.Hour + "_" + dateTemp.Minute + "_" + dateTemp.Second + ".bkp");
                                    }

                                    if (schedule.FileName != null && schedule.FileName.Length > 0)
                                    {
                                        // The log line is written after DoBackUp returns, whatever
                                        // the outcome; bRet carries the success flag.
                                        bRet = DoBackUp(schedule.FileName);
                                        Log(WtLogLevel.Info, "Process backup request " + schedule.FileName);
                                    }
                                    else
                                        Log(WtLogLevel.Info, "Process backup request failed: File name blank." + schedule.FileName);
                                    break;

                                case (int)ScheduleTypes.Download:
                                    // Every download schedule that reaches the switch marks the
                                    // data dirty, even when no clock is downloaded, so the rules
                                    // run once at the end of the pass.
                                    m_bdirty = true;
                                    // Downloads the target clock itself only when it is active,
                                    // which includes an active all-clocks row.
                                    if (bBackupScheduleAndEnabled)
                                    {
                                        Log(WtLogLevel.Info, "Start download request " + objClock.ClockDescription);
                                        bRet = DoDownloadClock(objClock);
                                        if(!bRet)
                                        { 
                                            Log(WtLogLevel.Trace, "Clock download request failed " + objClock.ClockDescription + "-" + objClock.ClockIpAddress);
                                            // The true argument restarts clockdownload.log, so the
                                            // file holds only the details of the most recent
                                            // failure.
                                            LogToFile(SpecialServiceFileName.ClockDownload, "", true);
                                            LogToFile(SpecialServiceFileName.ClockDownload, string.Format("Clock Description: {0}",objClock.ClockDescription));
                                            LogToFile(SpecialServiceFileName.ClockDownload, string.Format("Clock IP Address: {0}",objClock.ClockIpAddress));
                                            LogToFile(SpecialServiceFileName.ClockDownload, string.Format("Clock MAC Address: {0}",objClock.ClockAddress));
                                            LogToFile(SpecialServiceFileName.ClockDownload, string.Format("Clock Timezone: {0}", objClock.ClockTimeZone));
                                            LogToFile(SpecialServiceFileName.ClockDownload, string.Format("Clock Type: {0}", objClock.ClockType)); 
                                        }
                                        Log(WtLogLevel.Info, "End download request " + objClock.ClockDescription);
                                    }

                                    // if this is the all clocks clock run the download
                                    // for each active clock
                                    if (arrClock != null)
                                    {
                                        // Starts true and is cleared by any failed clock, so an
                                        // empty list of active clocks counts as success.
                                        bRet = true;
                                        foreach (WtClock retClock in arrClock)
                                        {
                                            Log(WtLogLevel.Info, "Start download request " + retClock.ClockDescription);
                                            bool bRetCur = DoDownloadClock(retClock);
                                            if (!bRetCur)
                                            {
                                                Log(WtLogLevel.Trace, "Clock download all clocks request failed " + retClock.ClockDescription + "-" + retClock.ClockIpAddress);
                                                // Each failing clock restarts the file, so after an
                                                // all-clocks run it describes only the last clock
                                                // that failed.
                                                LogToFile(SpecialServiceFileName.ClockDownload, "", true);
                                                LogToFile(SpecialServiceFileName.ClockDownload, string.Format("Clock Description: {0}", retClock.ClockDescription));
                                                LogToFile(SpecialServiceFileName.ClockDownload, string.Format("Clock IP Address: {0}", retClock.ClockIpAddress));
                                                LogToFile(SpecialServiceFileName.ClockDownload, string.Format("Clock MAC Address: {0}", retClock.ClockAddress));
                                                LogToFile(SpecialServiceFileName.ClockDownload, string.Format("Clock Timezone: {0}", retClock.ClockTimeZone));
                                                LogToFile(SpecialServiceFileName.ClockDownload, string.Format("Clock Type: {0}", retClock.ClockType));
                                            }
                                            // Keeps bRet unless this clock failed. For example,
                                            // results true, false, true leave bRet false from the
                                            // second clock onward.
                                            bRet = bRetCur ? bRet : false;
                                            Log(WtLogLevel.Info, "End download request " + retClock.ClockDescription);

                                        }

                                    }
                                    break;

                                case (int)ScheduleTypes.Sync:
                                    // Sync follows the same rules as download but does not set
                                    // m_bdirty, so a sync alone never triggers the rules run.
                                    if (bBackupScheduleAndEnabled)
                                    {

                                        Log(WtLogLevel.Info, "Start sync request " + objClock.ClockDescription);
                                        bRet = DoSyncTheClock(objClock);
                                        Log(WtLogLevel.Info, "End sync request " + objClock.ClockDescription);
                                        if (!bRet)
                                        {
                                            Log(WtLogLevel.Trace, "Clock sync request failed " + objClock.ClockDescription + "-" + objClock.ClockIpAddress);
                                            // The restart flag is on the first detail line here,
                                            // so clocksync.log begins with the clock description
                                            // of the latest failure.
                                            LogToFile(SpecialServiceFileName.ClockSync, string.Format("Clock Description: {0}",objClock.ClockDescription), true);
                                            LogToFile(SpecialServiceFileName.ClockSync, string.Format("Clock IP Address: {0}", objClock.ClockIpAddress));
                                            LogToFile(SpecialServiceFileName.ClockSync, string.Format("Clock MAC Address: {0}", objClock.ClockAddress));
                                            LogToFile(SpecialServiceFileName.ClockSync, string.Format("Clock Timezone: {0}", objClock.ClockTimeZone));
                                            LogToFile(SpecialServiceFileName.ClockSync, string.Format("Clock Type: {0}", objClock.ClockType));
                                        }
                                    }

                                    // if this is the all clocks clock run the sync
                                    // for each active clock
                                    if (arrClock != null)
                                    {
                                        bRet = true;
                                        foreach (WtClock retClock in arrClock)
                                        {
                                            Log(WtLogLevel.Info, "Start sync request " + retClock.ClockDescription);
                                            bool bRetCur = DoSyncTheClock(retClock);
                                            if (!bRetCur)
                                            {
                                                Log(WtLogLevel.Trace, "Clock sync all clocks request failed " + retClock.ClockDescription + "-" + retClock.ClockIpAddress);
                                                LogToFile(SpecialServiceFileName.ClockSync, string.Format("Clock Description: {0}", retClock.ClockDescription), true);
                                                LogToFile(SpecialServiceFileName.ClockSync, string.Format("Clock IP Address: {0}", retClock.ClockIpAddress)); 
                                                LogToFile(SpecialServiceFileName.ClockSync, string.Format("Clock MAC Address: {0}", retClock.ClockAddress));
                                                LogToFile(SpecialServiceFileName.ClockSync, string.Format("Clock Timezone: {0}", retClock.ClockTimeZone));
                                                LogToFile(SpecialServiceFileName.ClockSync, string.Format("Clock Type: {0}", retClock.ClockType)); 
                                            }
                                            bRet = bRetCur ? bRet : false;
                                            Log(WtLogLevel.Info, "End sync request " + retClock.ClockDescription);
                                        }

                                    }
                                    break;

                                case (int)ScheduleTypes.EmailAlert:

                                    // Treats this schedule's ClockId as the id of another schedule
                                    // row and mails using that row. If that row is not found, bRet
                                    // stays false.
                                    WtSchedules sched = new WtSchedules();
                                    sched.AddKeyField("schedule_id");
                                    sched.ScheduleId = schedule.ClockId;

                                    if (sched.Retrieve())
                                    {
                                        WtEmailMessage msg = new WtEmailMessage();
                                        PopulateEmailMessage(sched, ref msg);
                                        EnqueueEmail(msg, sched);
                                        // bRet reports that the row was found and the message was
                                        // handed to EnqueueEmail.
                                        bRet = true;
                                    }
                                    break;

                                case (int)ScheduleTypes.EmailNotification:
                                    {
                                        // For Clock schedules ClockId selects the alert kind from
                                        // EmailNotificationCodes; an unmatched value returns false and is
                                        // recorded as an error.
                                        bRet = OnEmailNotificationMSG(schedule);
                                        break;
                                    }
                            }

                            // The result is reported before the database update below, so the
                            // notification sees bRet even if recording it then fails.
                            OnResultProcessNotification(schedule, bRet);


                            // set the status of this schedule to done or whatever
                            SqlConnection conn2 = null;
                            // A fresh connection re-reads the schedule row rather than writing the
                            // queued object back, so only the fields set below change.
                            SqlTransaction transaction2 = null;
                            try
                            {
                                conn2 = WtDbConnectionMgr.GetSqlConnection();
                                transaction2 = conn2.BeginTransaction();

                                
                                WtSchedules objSched2 = new WtSchedules();

                                objSched2.AddKeyField("schedule_id");

                                objSched2.ScheduleId = schedule.ScheduleId;

                                if (objSched2.Retrieve(conn2, transaction2))
                                {
                                    // LastRun is stamped on every attempt, ServiceRun only on
                                    // success.
                                    objSched2.LastRun = System.DateTime.Now;
                                    if (bRet)
                                        objSched2.ServiceRun = System.DateTime.Now;
                                    objSched2.Error = bRet ? 0 : 1;
                                    // Trys counts consecutive failures: both branches add one on
                                    // failure, and success resets it. For example, fail, fail,
                                    // succeed gives 1, 2, 0.
                                    if (!bRet)
                                    {
                                        if (objSched2.Trys == 0)
                                            objSched2.Trys = 1;
                                        else
                                            objSched2.Trys += 1;
                                    }
                                    else
                                        objSched2.Trys = 0;
                                    // Active releases the InProcess marker set before the run,
                                    // making the schedule eligible again; if this update fails the
                                    // row stays InProcess and later passes skip it.
                                    objSched2.Active = ((int)ScheduleState.Active);
                                    objSched2.Update(conn2, transaction2);
                                    transaction2.Commit();
                                }
                                else
                                {
                                    // When the row is no longer found, nothing is written for this
                                    // schedule and the run moves on.
                                    transaction2.Rollback();
                                    PelmeviaLogger.Log(WtLogLevel.Error, "Couldn't update the LastRun field for schedule: " +
                                        schedule.ScheduleId.ToString());
                                }
                            }
                            catch (WtDbException de)
                            {

                                transaction2.Rollback();
                                PelmeviaLogger.Log(WtLogLevel.Error, "Couldn't update the LastRun field for schedule: " +
                                    de.ToString());
                            }
                            catch (SqlException se)
                            {
                                transaction2.Rollback();
                                PelmeviaLogger.Log(WtLogLevel.Error, "Couldn't update the LastRun field for schedule: " +
                                    se.ToString());
                            }
                            catch (Exception e)
                            {
                                transaction2.Rollback();
                                PelmeviaLogger.Log(WtLogLevel.Error, "Couldn't update the LastRun field for schedule: " +
                                e.Message + " - " + e.StackTrace);
                            }
                            finally
                            {
                                if (conn2 != null) conn2.Close();
                            }
                        }
                    }
                    else
                        PelmeviaLogger.Log(WtLogLevel.Info, "Schedule in process (skipping): " + schedule.ScheduleId.ToString());
                }

                // Runs once after the queue is empty, so several download schedules in one pass
                // cause a single rules run. If an exception ends the pass first, m_bdirty stays
                // set for the next call.
                if (m_bdirty)
                {
                    Log(WtLogLevel.Info, "After processing schedules the data is dirty so run the rules on the punch data.");
                    RunTheRules();
                    m_bdirty = false;
                }
            }
            catch (WtDbException de)
            {
                Log(WtLogLevel.Error, "Process Schedules WtDb Exception: " + de.ToString());
            }
            catch (SqlException se)
            {
                Log(WtLogLevel.Error, "Process Schedules SQL Exception: " + se.ToString());
            }
            catch (Exception e)
            {
                // Unexpected exceptions here are logged at Trace level only, unlike the database
                // errors above.
                Log(WtLogLevel.Trace, "Process Schedules Exception: " +
                e.Message + "\n\n" + e.StackTrace);
            }
            return bRet;
        }

        
        

        /// <summary>
        /// Sets one schedule's active column to nState in its own transaction and returns true once
        /// committed. Any failure rolls back, is logged and returns false.
        /// </summary>
        private bool SetDbScheduleStatus(int nScheduleId, ScheduleState nState)
        {
            SqlConnection conn = null;
            SqlTransaction transaction = null;
            bool bRet = false;
            try
            {
                conn = WtDbConnectionMgr.GetSqlConnection();
                transaction = conn.BeginTransaction();
                
                // A nonzero id updates that single row; id 0 takes the bulk branch below.
                if (nScheduleId != 0)
                {
                    WtSchedules objSched = new WtSchedules();
                        
                    objSched.AddKeyField("schedule_id");

                    objSched.ScheduleId = nScheduleId;

                    // A missing row returns false, which makes ProcessSchedules skip running that
                    // schedule.
                    if (objSched.Retrieve(conn, transaction))
                    {
                        objSched.Active = ((int)nState);
                        objSched.Update(conn, transaction);
                        transaction.Commit();
                        bRet = true;
                    }
                    else
                    {
                        transaction.Rollback();
                        PelmeviaLogger.Log(WtLogLevel.Error, "Couldn't update the LastRun field for schedule");
                    }
                }
                else
                {
                    // Id 0 ignores nState and sets active to 1 on every schedules row whose active
                    // is 2, in one statement.
                    WtSqlUpdate objSql = new WtSqlUpdate();
                    objSql.SetTableName("schedules");
                    objSql.AddColumnValue("active", 1);
                    objSql.AddWhereCriteria("active", "=", 2);
                    objSql.ExecuteSql(conn, transaction);
                    transaction.Commit();
                    bRet = true;
                }
            }
            catch (WtDbException de)
            {
                transaction.Rollback();
                PelmeviaLogger.Log(WtLogLevel.Error, "Couldn't update the LastRun field for schedule");
                PelmeviaLogger.Log(WtLogLevel.Error, de.ToString());

            }
            catch (SqlException se)
            {
                transaction.Rollback();
                PelmeviaLogger.Log(WtLogLevel.Error, "Couldn't update the LastRun field for schedule");
                PelmeviaLogger.Log(WtLogLevel.Error, se.ToString());
            }
            catch (Exception e)
            {
                transaction.Rollback();
                PelmeviaLogger.Log(WtLogLevel.Error, "Couldn't update the LastRun field for schedule");
                PelmeviaLogger.Log(WtLogLevel.Error, e.Message + "\n\n" + e.StackTrace);
            }
            finally
            {
                if(conn != null) conn.Close();
            }

            return bRet;
        }
        /// <summary>
        /// Maps a special log topic to its file name. Any value other than the three listed falls
        /// back to extrainfo.log.
        /// </summary>
        private string GetSpecialFileName(SpecialServiceFileName spc)
        {
            string szFile = string.Empty;
            switch (spc)
            {
                case SpecialServiceFileName.Backup: 
                    szFile = "backup.log";
                    break;
                case SpecialServiceFileName.ClockDownload: 
                    szFile = "clockdownload.log";
                    break;
                case SpecialServiceFileName.ClockSync: 
                    szFile = "clocksync.log";
                    break;
                default:
                    szFile = "extrainfo.log";
                    break;
            }
            return szFile;
        }
        /// <summary>
        /// Appends to the topic's file without restarting it.
        /// </summary>
        private void LogToFile(SpecialServiceFileName spc, string strMsg)
        {
            LogToFile(spc, strMsg, false);
        }

        /// <summary>
        /// Every special-file line is written at Info level.
        /// </summary>
        private void LogToFile(SpecialServiceFileName spc, string strMsg, bool bCreateNew)
        {
            LogToFile(GetSpecialFileName(spc), WtLogLevel.Info, strMsg, bCreateNew);
        }
        /// <summary>
        /// Returns the whole file as one string. It returns an empty string when the file cannot be
        /// opened or read, for example when nothing has been logged to that topic yet.
        /// </summary>
        private string ReadLoggedInfo(SpecialServiceFileName spc)
        {
            string sRet = string.Empty;
            StreamReader sr = null;
            try
            {
	            // Special log files sit in the same folder as the main PelmeviaLogger log file.
	            string sFileName = Path.GetDirectoryName(Pelmevia.Utility.PelmeviaLogger.LogFileName);
	            // Special files live in the main log file's folder. A backslash is added only when
	            // the directory string lacks one, so the file name is joined with exactly one
	            // separator.
	            if(!sFileName.EndsWith("\\"))
		            sFileName += "\\";
	            sFileName += GetSpecialFileName(spc);		
                FileStream fs = new FileStream(sFileName, FileMode.Open);
                sr= new StreamReader(fs);
                sRet = sr.ReadToEnd();
	        }
	        catch (Exception e)
	        {
                PelmeviaLogger.Log(WtLogLevel.Error, "Exception in ReadLoggedInfo " + e.Message);
	        }
	        finally
	        {
		        if(sr != null) sr.Close();
	        }
	        return sRet;
        }
        /// <summary>
        /// Writes one timestamped entry to a file in the main log's folder. With bCreateNew, an
        /// existing file is deleted first. Errors go to the main logger rather than being thrown.
        /// </summary>
        private void LogToFile(string sFileName, WtLogLevel level, string strMsg, bool bCreateNew)
        {
            StreamWriter writer = null;

            try
            {
                string myFileName = Path.GetDirectoryName(Pelmevia.Utility.PelmeviaLogger.LogFileName);
                if (!myFileName.EndsWith("\\"))
                    myFileName += "\\";
                myFileName += sFileName;

                FileInfo fi = new FileInfo(myFileName);
                if (bCreateNew && fi.Exists)
                {
                    try
                    {
                        // A failed delete is logged and the write still goes ahead in append mode,
                        // so the old content stays.
                        fi.Delete();
                    }
                    catch (Exception ex)
                    {
                        PelmeviaLogger.Log(WtLogLevel.Error,"Exception deleting the file: " + myFileName + 
                            " - " + ex.Message);
                    }
                }
                // Append mode creates the file when it is missing.
                FileStream fs = new FileStream(myFileName, FileMode.Append);
                writer = new StreamWriter(fs);

                DateTime dtNow = DateTime.Now;

                StringBuilder sbR = new StringBuilder();
                // Year, month, day, hour, minute, second and millisecond are zero-padded to 4, 2,
                // 2, 2, 2, 2 and 3 digits. For example, 9:05:03 and 7 ms become 09:05:03.007; the
                // level name follows, padded to 11 characters.
                sbR.Append(dtNow.Year.ToString().PadLeft(4, '0'));
                sbR.Append("-");
                sbR.Append(dtNow.Month.ToString().PadLeft(2, '0'));
                sbR.Append("-");
                sbR.Append(dtNow.Day.ToString().PadLeft(2, '0'));
                sbR.Append(" ");
                sbR.Append(dtNow.Hour.ToString().PadLeft(2, '0'));
                sbR.Append(":");
                sbR.Append(dtNow.Minute.ToString().PadLeft(2, '0'));
                sbR.Append(":");
                sbR.Append(dtNow.Second.ToString().PadLeft(2, '0'));
                sbR.Append(".");
                sbR.Append(dtNow.Millisecond.ToString().PadLeft(3, '0'));
                sbR.Append(" ");
                sbR.Append(level.ToString().PadRight(11));
                sbR.Append(" | ");
                // Each CRLF in the message becomes a newline plus spaces and a bar, so
                // continuation lines are indented and marked. A bare LF is left as it is.
                sbR.Append(strMsg.Replace("\r\n", "\n                                    | "));
                sbR.Append("\n");

                // The explicit \n plus WriteLine's own line terminator put an extra line break
                // after every entry.
                writer.WriteLine(sbR.ToString());
            }
            catch (Exception e)
            {
                PelmeviaLogger.Log(WtLogLevel.Error, "Exception in LogToFile " + e.Message); 
            }
            finally
            {
                if (writer != null)
                {
                    writer.Flush();
                    writer.Close();
                }
            }
        }
        /// <summary>
        /// Builds an email addressed only to the employee: the recipients set by
        /// PopulateEmailMessage are cleared and replaced with emp.Email. The body is the bracketed
        /// short date, the fixed text, the name as "Last,First Middle", then the custom text.
        /// </summary>
        WtEmailMessage CreatePersonalNotificationEmail(WtSchedules sch, WtSchedulesEmailSettings objEmailSettings, WtEmployee emp, DateTime dtAppliesTo)
        {
            

            WtEmailMessage msg = new WtEmailMessage();
            PopulateEmailMessage(sch, ref msg);
            msg.BCC.Clear();
            msg.CC.Clear();
            msg.To.Clear();
            msg.To.Add(emp.Email);

            msg.Subject = objEmailSettings.Subject;

            msg.Body = string.Format("{0}\r\n\r\n{1} \r\n{2}\r\n\r\n{3}",
                "[" + dtAppliesTo.Date.ToShortDateString() + "] ",
                objEmailSettings.Fixedtext,
                emp.EmpLname + "," + emp.EmpFname + " " + emp.EmpMname,
                objEmailSettings.Customtext);

            // The second format wraps the first body, so the explanation line and employee name
            // come before the date line.
            msg.Body = string.Format("{0}\r\nEmployee:{1}\r\n\r\n{2}",
               "You received this email because this alert is configured to notify the employee when the alert is triggered.",
               emp.EmpLname + "," + emp.EmpFname + " " + emp.EmpMname,
               msg.Body);

            
           
            return msg;
        }
        /// <summary>
        /// Starts a shared notification with the bracketed date and fixed text, keeping the
        /// recipients PopulateEmailMessage set. Calls go Begin, any Append calls, then
        /// EndNotificationEmail for the custom text.
        /// </summary>
        WtEmailMessage BeginNotificationEmail(WtSchedules sch, WtSchedulesEmailSettings objEmailSettings, DateTime dtAppliesTo)
        {
            WtEmailMessage msg = new WtEmailMessage();
            PopulateEmailMessage(sch, ref msg);

            msg.Subject = objEmailSettings.Subject;

            msg.Body = string.Format("{0}\r\n\r\n{1} ",
                "[" + dtAppliesTo.Date.ToShortDateString() + "] ",
                objEmailSettings.Fixedtext);
            return msg;
        }
        void AppendEmployeeToNotificationEmail(WtEmployee emp, ref WtEmailMessage msgEmpMgr)
        {
			// Names are written "Last,First Middle" on a new line; an empty middle name leaves a
			// trailing space.
			msgEmpMgr.Body	+= string.Format("\r\n{0}",
				emp.EmpLname + "," + emp.EmpFname + " " + emp.EmpMname);            
        }
        void AppendTextToNotificationEmail(string sLine, ref WtEmailMessage msgEmpMgr)
        {
            // Adds one free-text line to the body in the same way as an employee name.
            msgEmpMgr.Body += string.Format("\r\n{0}",sLine);
        }
        void EndNotificationEmail(WtSchedulesEmailSettings objEmailSettings, ref WtEmailMessage msgEmpMgr)
        {
            // Closes the body with a blank line and the custom text. Call it after all appends so
            // the custom text stays last.
            msgEmpMgr.Body += string.Format("\r\n\r\n{0}", objEmailSettings.Customtext);
        }
        /// <summary>
        /// Returns an empty map from a manager's emp_key to the employees to list in that manager's
        /// email. Fill it with AddEmployeeToManagerCollection and send it with
        /// EmailManagerCollection.
        /// </summary>
        Dictionary<int, List<WtEmployee>> BeginManagerEmployeeCollection()
        {
            return new Dictionary<int, List<WtEmployee>>();
        }
        /// <summary>
        /// The first employee for a key creates that key's list. There is no check on the employee,
        /// so adding the same employee twice lists them twice.
        /// </summary>
        void AddEmployeeToManagerCollection(int nManagerKey, WtEmployee emp, ref Dictionary<int, List<WtEmployee>> hashManagerEmails)
        {
            if (hashManagerEmails.ContainsKey(nManagerKey) == false)
            {
                List<WtEmployee> arEmps = new System.Collections.Generic.List<WtEmployee>();
                arEmps.Add(emp);
                hashManagerEmails.Add(nManagerKey, arEmps);
            }
            else
            {
                hashManagerEmails[nManagerKey].Add(emp);
            }
        }
        /// <summary>
        /// Sends one email per manager key, addressed only to that manager. A key whose manager is
        /// not found with status "A" and record_status 1 is skipped without logging.
        /// </summary>
        void EmailManagerCollection(WtSchedules sch, WtSchedulesEmailSettings objEmailSettings, DateTime dtAppliesTo, Dictionary<int, List<WtEmployee>> hashManagerEmails)
        {
            foreach(KeyValuePair<int, List<WtEmployee>> kvp in hashManagerEmails)
            {
                WtEmployee empMgr = new WtEmployee();
                empMgr.AddKeyField("emp_key");
                empMgr.EmpKey = kvp.Key;
                empMgr.AddKeyField("status");
                empMgr.Status = "A";
                empMgr.AddKeyField("record_status");
                empMgr.RecordStatus = 1;
                if (empMgr.Retrieve())
                {
                    WtEmailMessage msgEmpMgr = BeginNotificationEmail(sch, objEmailSettings, dtAppliesTo); 
                    msgEmpMgr.BCC.Clear();
                    msgEmpMgr.CC.Clear();
                    msgEmpMgr.To.Clear();
                    msgEmpMgr.To.Add(empMgr.Email);
                    
                    // The header is wrapped around the body before the employee list is appended.
                    // The manager line therefore sits above the date line, and the names follow
                    // the fixed text.
                    msgEmpMgr.Body = string.Format("{0}\r\nManager:{1}\r\n\r\n{2}",
                        "You received this email because this alert is configured to notify the employees manager when the alert is triggered.",
                        empMgr.EmpLname + "," + empMgr.EmpFname + " " + empMgr.EmpMname,
                        msgEmpMgr.Body);

                    foreach (WtEmployee empAppendThis in kvp.Value)
                    {
                        AppendEmployeeToNotificationEmail(empAppendThis, ref msgEmpMgr);
                    }
                    EndNotificationEmail(objEmailSettings, ref msgEmpMgr);
                    // Enqueue up the email and move on
                    EnqueueEmail(msgEmpMgr, sch);
                }
            }               
        }
        /// <summary>
        /// Dispatches on sch.ClockId to one notification handler and returns its result. An
        /// exception from a handler is logged and yields false, so it counts as a failed run.
        /// </summary>
        bool OnEmailNotificationMSG(WtSchedules sch)
        {
            bool bRet = false;

            try
            {
                switch (sch.ClockId)
                {
                    case (int)EmailNotificationCodes.OddPunchersPerDay:
                        {
                            bRet = OnProcessEmailNotification_OddPunchesPerDay(sch);
                            break;
                        }
                    case (int)EmailNotificationCodes.TardyEmployees:
                        {
                            bRet = OnProcessEmailNotification_TardyEmployees(sch);
                            break;
                        }
                    case (int)EmailNotificationCodes.Birthdays:
                        {
                            bRet = OnProcessEmailNotification_Birthdays(sch);
                            break;
                        }
                    case (int)EmailNotificationCodes.Anniversaries:
                        {
                            bRet = OnProcessEmailNotification_Anniversaries(sch);
                            break;
                        }
                    case (int)EmailNotificationCodes.Reviews:
                        {
                            bRet = OnProcessEmailNotification_Reviews(sch);
                            break;
                        }

                }
            }
            catch (Exception e)
            {
                PelmeviaLogger.Log(WtLogLevel.Error, "Exception in OnEmailNotificationMSG " + e.Message);

            }

            return bRet;
        }

		/// <summary>
		/// Loads emp's manager into empQ when emp has a positive ManagerKey, matching only status
		/// "A" and record_status 1 rows. It returns false for a null employee, a key of 0 or below,
		/// a manager not found, or an exception. On the early false path empQ is left as the caller
		/// passed it.
		/// </summary>
		bool GetEmployeeManager(WtEmployee emp, ref WtEmployee empQ)
		{
			bool bRet = false;
			try
			{
				if(emp != null && emp.ManagerKey > 0)
				{
					empQ = new WtEmployee();
					empQ.AddKeyField("emp_key");
					empQ.EmpKey = emp.ManagerKey;
					empQ.AddKeyField("status");
					empQ.Status = "A";
					empQ.AddKeyField("record_status");
					empQ.RecordStatus = 1;
					bRet = empQ.Retrieve();
				}
			}
			catch (Exception e)
			{
				PelmeviaLogger.Log(WtLogLevel.Error, "Exception in GetEmployeeManager " + e.Message);

			}
			return bRet;
		}


        /// <summary>
        /// Fills the caller's settings object keyed on schedule_type. schedule_code is added as a
        /// second key only for EmailNotification, so other types match on type alone. An exception
        /// is logged and returns false.
        /// </summary>
        bool RetrieveEmailSettingsObject(int nType, int nCode, ref WtSchedulesEmailSettings objSchedEmailSettings)
        {
            bool bRet = false;
            try
            {
                objSchedEmailSettings.AddKeyField("schedule_type");
                objSchedEmailSettings.ScheduleType = nType;
                if (nType == (int)ScheduleTypes.EmailNotification)
                {
                    objSchedEmailSettings.AddKeyField("schedule_code");
                    objSchedEmailSettings.ScheduleCode = nCode;
                }
                bRet = objSchedEmailSettings.Retrieve();
            }
            catch (Exception e)
            {
                PelmeviaLogger.Log(WtLogLevel.Error, "Exception in Alert2UI " + e.Message);

            }
            return bRet;
        }
    }
}
