/*
 * Drives the service's work with time clock devices: it polls each active auto-poll clock for
 * punches, stores them, clears them from the device, stamps the clock row, and runs the punch
 * rules once any punches arrived. Most public methods follow one pattern: fill a ClockCommRequest,
 * add it to clsClockComm.ReqInQue under a lock on that list, then call ProcDone once a second
 * until it reports completion or a per-method count of seconds runs out, and return the matching
 * out field. The m_bPolling flag is set while ProcessClocks loops and while the two
 * GetPunchesFromClock methods wait, and IsPolling reports it. Polling settings live in the
 * registry and are cached in m_ServerProperties by GetServerProperties.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.ServiceProcess;
using System.Diagnostics;
using System.Configuration.Install;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting;

using PelmeviaTime;
using Pelmevia.Utility;
using Pelmevia.Clocks;
using Pelmevia.JobCostingCommon;
using Pelmevia.DataAccess;
using Pelmevia.Generated;

namespace PelriNex
{
	public partial class PelriNex : System.ServiceProcess.ServiceBase, PelmeviaTime.PelmeviaTimeRemoteInterface, PelmeviaTime.PelmeviaTimeDataInterface
	{
        /// <summary>
        /// Takes its input as object and returns a boxed bool, the same shape as
        /// Worker_DownloadClock, which DoDownloadClock hands to WtTimeoutBackgroundWorker. An
        /// argument that is not a WtClock fails the cast; that exception is caught and logged like
        /// any other, and the method then returns false.
        /// </summary>
        public Object Worker_SyncClock(Object o)
        {
            bool result = false;

            try
            {
                WtClock clock = (WtClock)o;
                result = SyncTheClock(clock);
            }
            catch (Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Fatal, ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Sets a clock to the server's current time expressed in the clock's own time zone, then
        /// reads the clock back to confirm. The result is true when the read-back time is a real
        /// value and lies less than 5 minutes past the time that was sent. Any exception, including
        /// a time zone key missing from the dictionary, is logged and yields false.
        /// </summary>
        private bool SyncTheClock(Pelmevia.Generated.WtClock clock)
        {
            bool result = false;

            try
            {
                PelmeviaTime.ClockInfo clockInfo = new PelmeviaTime.ClockInfo();
                clockInfo.ClockType = clock.ClockType;
                clockInfo.IpAddress = clock.ClockIpAddress;
                // The port comes from the clock type rather than from a stored column, so every
                // clock of one type is reached on the same port.
                clockInfo.Port = PelmeviaTime.ClockUtils.GetDefaultClockPort(clock.ClockType);

                // get the dict of timezones
                System.Collections.Generic.IDictionary<string, Pelmevia.Utility.TimeZoneInfo.TimeZoneInformation> tzDict = Pelmevia.Utility.TimeZoneInfo.GetStaticTimeZones();

                // now convert the local time to the clock timezone
                DateTime dtNewClockTime = Pelmevia.Utility.TimeZoneInfo.ConvertTimeZoneToTimeZone(DateTime.Now, tzDict[Pelmevia.Utility.TimeZoneInfo.LocalTimeZoneKey], tzDict[clock.ClockTimeZone]);

                // The int returned by the queued sync request is not used; success is judged only
                // by reading the clock back below. dtNewClockTime is computed before this call,
                // which can wait up to about 60 seconds in the queue, and the later comparison is
                // made against that earlier value.
                SyncClockTime(clockInfo, dtNewClockTime);

                WtClockMgr clockMgr = new WtClockMgr();
                // This read goes straight through a new WtClockMgr rather than through the request
                // queue used by SyncClockTime.
                DateTime dtClock = clockMgr.GetClockTime(clockInfo);

                TimeSpan ts = dtClock - dtNewClockTime;

                // A dtClock of DateTime.MinValue counts as a failed read. The span is signed: sent
                // 10:00:00 and read back 10:02:30 gives 2.5 minutes, true; read back 10:06:00
                // gives 6, false; a read-back earlier than the sent time gives a negative span,
                // which also passes.
                if (dtClock > DateTime.MinValue && ts.TotalMinutes < 5)
                    result = true;
            }
            catch (Exception e)
            {
                PelmeviaLogger.Log(WtLogLevel.Fatal, "Exception in SyncTheClock " + e.Message);                
            }

            return result;
        }

        /// <summary>
        /// Runs both rule passes one after the other inside a lock on m_RuleClassIsRunning, so two
        /// callers on this instance cannot run them at the same time. The generic punch pass runs
        /// before the WaspTime-specific pass.
        /// </summary>
        private void RunTheRules()
        {
            lock (m_RuleClassIsRunning)
            {
                // now process the punches - only lines marked as new will be processed
                PunchDataRules clsPunchParse = new PunchDataRules();
                clsPunchParse.ProcessNewPunches();

                // process the new Wasp Time specific punches
                WaspTimeRules ptprc = new WaspTimeRules();
                ptprc.ProcessNewPunches();
            }
        }

        #region Worker Threads
        /// <summary>
        /// Worker thread function for doing a clock download
        /// if the download takes longer that nTimeout will return FALSE (default for TCP/IP is 300 seconds)
        /// </summary>
        public bool DoDownloadClock(Pelmevia.Generated.WtClock clock)
        {
            // Runs Worker_DownloadClock through WtTimeoutBackgroundWorker so a clock download can
            // be abandoned after a time limit. It returns false when RunBackgroundTask returns
            // false or when anything in this method throws.
            bool result = false;
            try
            {
                // default is 300 seconds, max on the setup screen is set to 300
                int defaultTimeout = 300000;
                // The timeout is in milliseconds: the registry value named "Timeout DownloadClock"
                // overrides the 300000 default, which is 300 seconds.
                int nTimeout = PelmeviaRegistry.GetRegistryValueAsInt(REGISTRY_KEY_O, "Timeout DownloadClock", defaultTimeout);

                // create our worker thread
                WtTimeoutBackgroundWorker worker = new WtTimeoutBackgroundWorker();
                worker.ObjectParameter = clock;
                worker.Timeout = nTimeout;
                worker.WorkToDo = new WtTimeoutBackgroundWorker_Delegate(Worker_DownloadClock);

                // run it
                if (worker.RunBackgroundTask())
                {
                    // ReturnObject holds the boxed bool returned by Worker_DownloadClock. It is
                    // read only after RunBackgroundTask returns true; otherwise result stays
                    // false.
                    result = (bool)worker.ReturnObject;
                }
            }
            catch (Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Fatal, ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Delegate-shaped wrapper for DownloadClock. It casts the argument back to WtClock and
        /// turns any exception, including a failed cast, into a logged false.
        /// </summary>
        public Object Worker_DownloadClock(Object o)
        {
            bool result = false;

            try
            {
                Pelmevia.Generated.WtClock clock = (Pelmevia.Generated.WtClock)o;
                result = DownloadClock(clock);
            }
            catch (Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Fatal, ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Downloads one clock's punches. It reads them, stamps each with the clock's time zone and
        /// stores them with PersistPunchRecords; only after a successful store does it delete them
        /// from the device, so punches that failed to store stay on the clock. It then writes the
        /// download time and status to the clock row in its own transaction. A clock with no
        /// punches returns true without touching the clock row. An exception while reading, storing
        /// or deleting returns false.
        /// </summary>
        private bool DownloadClock(Pelmevia.Generated.WtClock clock)
        {
            SqlConnection sqlConn = null;
            SqlTransaction trans = null;
            // Starts true so that a clock with no punches counts as a successful download.
            bool result = true;

            try
            {
                // Determine the type of clock and create our clock manager version
                WtClockMgr clockMgr = new WtClockMgr();
                clockMgr.WaspClockType = clock.ClockType;

                // read punches if the clock is active and it hasn't already been tagged
                ClockPunchRecord[] aResults = clockMgr.GetPunchesFromClock(clock.ClockIpAddress, PelmeviaTime.ClockUtils.GetDefaultClockPort(clock.ClockType));
                // A null array and an empty one are handled alike: nothing is stored or deleted
                // and result stays true.
                if (aResults != null && aResults.Length > 0)
                {
                    Log(WtLogLevel.Trace, "ProcessClocks: GetPunchesFromClock retrieves " + aResults.Length.ToString() + " punches");

                    // add the timezone to the punch 
                    foreach (PelmeviaTime.ClockPunchRecord punch in aResults)
                        punch.TimeZone = clock.ClockTimeZone;

                    result = PersistPunchRecords(aResults);
                    if (result)
                    {
                        Log(WtLogLevel.Trace, "ProcessClocks: PersistPunchRecords inserts all punches OK");
                        // From here result is the outcome of the device delete, and that value is
                        // what clock_last_download_status records.
                        result = clockMgr.DeletePunchesFromClock(clock.ClockIpAddress,  PelmeviaTime.ClockUtils.GetDefaultClockPort(clock.ClockType));
                        Log(WtLogLevel.Trace, "ProcessClocks: DeletePunchesFromClock OK");

                        sqlConn = WtDbConnectionMgr.GetSqlConnection();
                        // The connection is opened only after the device delete, so the finally
                        // block has a connection to close only when this step was reached.
                        trans = sqlConn.BeginTransaction();

                        try
                        {
                            WtSqlUpdate clockUpdate = new WtSqlUpdate();
                            clockUpdate.AddColumnValue("clock_last_download", DateTime.Now);
                            clockUpdate.AddColumnValue("clock_last_download_status", result);
                            clockUpdate.SetTableName("clock");
                            clockUpdate.AddWhereCriteria("clock_id", "=", clock.ClockId);
                            clockUpdate.ExecuteSql(sqlConn, trans);
                            trans.Commit();
                        }
                        catch (WtDbException wtEx)
                        {
                            // Database errors from the status update are logged but do not change
                            // result, so a download whose status update failed still returns the
                            // delete outcome. Only the general catch below rolls the transaction
                            // back.
                            Log(WtLogLevel.Fatal, wtEx.ToString());
                        }
                        catch (SqlException sqlEx)
                        {
                            Log(WtLogLevel.Fatal, sqlEx.ToString());
                        }
                        catch (Exception ex)
                        {
                            Log(WtLogLevel.Fatal, ex.ToString());
                            trans.Rollback();
                        }
                    }
                    else
                    {
                        Log(WtLogLevel.Trace, "ProcessClocks: PersistPunchRecords inserts all punches ERROR");
                        result = false;
                    }
                }
                else
                {
                    Log(WtLogLevel.Trace, "ProcessClocks: GetPunchesFromClock retrieves 0 punches");
                }
            }
            catch (WtDbException wtEx)
            {
                Log(WtLogLevel.Fatal, wtEx.ToString());
                result = false;
            }
            catch (SqlException sqlEx)
            {
                Log(WtLogLevel.Fatal, sqlEx.ToString());
                result = false;
            }
            catch (Exception e)
            {
                Log(WtLogLevel.Fatal, "Error Processing Clock: " + clock.ClockIpAddress + "\n" + e.ToString());
                result = false;
            }
            finally
            {
                // Runs on every path out of the try, including the exception paths, so a
                // connection opened for the status update is closed.
                if (sqlConn != null) sqlConn.Close();
            }

            return result;
        }
        #endregion

        /// <summary>
        /// Polls every clock marked active and auto-poll, but only when polling is enabled in
        /// m_ServerProperties. Each clock has its own try block, so a clock that throws is logged
        /// and the loop moves on to the next. Punch counts are summed across clocks, and the rules
        /// run once at the end if at least one punch was read.
        /// </summary>
        private void ProcessClocks()
        {
            if (m_ServerProperties.bPollingClocks)
            {
                int nPunchesRetrieved = 0;

                // ok we want to poll all the clocks we can find in the database.
                // 1.) what type of clock is it?
                // 2.) Create an instance of that clock type
                // 3.) Poll it and write it to the table
                // 4.) Delete it
                Pelmevia.Generated.WtClock clock = new Pelmevia.Generated.WtClock();
                // Both columns are added as key fields with the value 1 before RetrieveArray. This
                // is the same pattern GetPunchesFromClock uses to look up a clock by id and active
                // flag.
                clock.AddKeyField("clock_active_ind");
                clock.AddKeyField("clock_auto_poll");
                clock.ClockActiveInd = 1;
                clock.ClockAutoPoll = 1;
                Pelmevia.Generated.WtClock[] clocks = clock.RetrieveArray();

                // One WtClockMgr serves all clocks. WaspClockType is reset at the top of each
                // iteration before the manager is used.
                WtClockMgr clockMgr = new WtClockMgr();

                // m_bPolling stays true through the whole loop and the rule run, and IsPolling
                // reports it to callers.
                m_bPolling = true;
                foreach (Pelmevia.Generated.WtClock wtClock in clocks)
                {
                    SqlConnection sqlConn = null;
                    SqlTransaction trans = null;

                    try
                    {
                        bool bResult = true;

                        // Determine the type of clock and create our clock manager version
                        clockMgr.WaspClockType = wtClock.ClockType;

                        // read punches if the clock is active and it hasn't already been tagged
                        PelmeviaTime.ClockPunchRecord[] aResults = clockMgr.GetPunchesFromClock(wtClock.ClockIpAddress, PelmeviaTime.ClockUtils.GetDefaultClockPort(wtClock.ClockType));
                        if (aResults != null && aResults.Length > 0)
                        {
                            Log(WtLogLevel.Trace, "ProcessClocks: GetPunchesFromClock retrieves " + aResults.Length.ToString() + " punches");
                            // Punches are counted as soon as they are read, before the store step,
                            // so the rules below also run when storing failed.
                            nPunchesRetrieved += aResults.Length;

                            // add the timezone to the punch 
                            foreach (PelmeviaTime.ClockPunchRecord punch in aResults)
                                punch.TimeZone = wtClock.ClockTimeZone;

                            bResult = PersistPunchRecords(aResults);
                            if (bResult)
                            {
                                Log(WtLogLevel.Trace, "ProcessClocks: PersistPunchRecords inserts all punches OK");
                                // The delete's return value is not kept, so the status written
                                // below reflects only the store step.
                                clockMgr.DeletePunchesFromClock(wtClock.ClockIpAddress,  PelmeviaTime.ClockUtils.GetDefaultClockPort(wtClock.ClockType));
                                Log(WtLogLevel.Trace, "ProcessClocks: DeletePunchesFromClock inserts all punches OK");

                                sqlConn = WtDbConnectionMgr.GetSqlConnection();
                                trans = sqlConn.BeginTransaction();

                                try
                                {
                                    WtSqlUpdate clockUpdate = new WtSqlUpdate();
                                    clockUpdate.AddColumnValue("clock_last_download", DateTime.Now);
                                    // bResult is true whenever this line runs, because the branch
                                    // is entered only after PersistPunchRecords succeeded.
                                    clockUpdate.AddColumnValue("clock_last_download_status", bResult);
                                    clockUpdate.SetTableName("clock");
                                    clockUpdate.AddWhereCriteria("clock_id", "=", wtClock.ClockId);
                                    clockUpdate.ExecuteSql(sqlConn, trans);
                                    trans.Commit();
                                }
                                catch (Exception)
                                {
                                    // A failed status update is rolled back without logging. By
                                    // this point the punches are already stored and deleted from
                                    // the clock.
                                    trans.Rollback();
                                }
                            }
                            else
                            {
                                Log(WtLogLevel.Trace, "ProcessClocks: PersistPunchRecords inserts all punches ERROR");
                            }
                        }
                        else
                        {
                            Log(WtLogLevel.Trace, "ProcessClocks: GetPunchesFromClock retrieves 0 punches");
                        }
                    }
                    catch (Exception e)
                    {
                        Log(WtLogLevel.Fatal, "Error Processing Clock: " + wtClock.ClockIpAddress + "\n" + e.ToString());
                    }
                    finally
                    {
                        if (sqlConn != null) sqlConn.Close();
                    }
                }

                // Example: three clocks yielding 4, 0 and 2 punches give a total of 6, so the
                // rules run once after the loop. If every clock yields none, the rules are
                // skipped.
                if (nPunchesRetrieved > 0)
                    RunTheRules();

                m_bPolling = false;
            }
        }

        /// <summary>
        /// Writes the read interval and polling flag to the registry, then calls
        /// GetServerProperties. That reloads m_ServerProperties from what was just written rather
        /// than from the argument.
        /// </summary>
        public void SetServerProperties(PelmeviaTime.ServerProperties serverProperties)
        {
            // now write them back to the registry
            PelmeviaRegistry.SetRegistryValue(REGISTRY_KEY_O, READ_INTERVAL, serverProperties.nPunchReadIntervalMinutes);
            PelmeviaRegistry.SetRegistryValue(REGISTRY_KEY_O, START_ON_REBOOT, serverProperties.bPollingClocks);

            GetServerProperties();
        }

        public PelmeviaTime.ServerProperties GetServerProperties()
        {
            // first get the service properties: Set the reading interval
            m_ServerProperties.nPunchReadIntervalMinutes = PelmeviaRegistry.GetRegistryValueAsInt(REGISTRY_KEY_O, READ_INTERVAL, 5);
            // The flag is read back as text and parsed with Boolean.Parse, with "False" as the
            // default when no value is present. Text that is not a boolean makes Parse throw
            // FormatException, which this method does not catch.
            m_ServerProperties.bPollingClocks = System.Boolean.Parse(PelmeviaRegistry.GetRegistryValueAsString(REGISTRY_KEY_O, START_ON_REBOOT, "False"));

            return m_ServerProperties;
        }

        /// <summary>
        /// Reports the flag that ProcessClocks and the GetPunchesFromClock methods set while they
        /// work.
        /// </summary>
        public bool IsPolling()
        {
            return m_bPolling;
        }

        /// <summary>
        /// Adds the clock as given with no duplicate check, so the same address can appear more
        /// than once.
        /// </summary>
        public void AddClockToPollingList(PelmeviaTime.ClockInfo clockInfo)
        {
            m_alClockIpAddress.Add(clockInfo);
        }
        /// <summary>
        /// Remove from Polling
        /// </summary>
        public int RemoveClockFromPollingList(String sClockAddress)
        {
            // Removes every entry whose IpAddress equals the given string exactly, which also
            // clears duplicates added by AddClockToPollingList. It returns 0 whether or not
            // anything matched.
            System.Diagnostics.Trace.WriteLine(String.Format("EXE Stop collectin punches for {0}", sClockAddress));

            // Iterating over a ToArray copy lets Remove change m_alClockIpAddress without breaking
            // the enumeration.
            foreach (PelmeviaTime.ClockInfo c in m_alClockIpAddress.ToArray())
            {
                if (c.IpAddress.Equals(sClockAddress))
                {
                    m_alClockIpAddress.Remove(c);
                }
            }
            return (0);
        }

        /// <summary>
        /// Changes the cached flag first, because SetServerProperties writes both the flag and the
        /// current read interval from the object it is given.
        /// </summary>
        public void EnableClockPolling(bool bPoll)
        {
            Log(WtLogLevel.Info, "Polling Set to: " + bPoll);
            m_ServerProperties.bPollingClocks = bPoll;
            SetServerProperties(m_ServerProperties);
        }

        /// <summary>
        /// Queues a GetClockTime request and waits up to about 60 seconds for it. If the wait runs
        /// out or an exception is logged, the method returns whatever outClockTime holds on the
        /// request at that point.
        /// </summary>
        public DateTime GetClockTime(PelmeviaTime.ClockInfo clockInfo)
        {
            int nTimeout = 0;

            ClockCommRequest creqRequest = new ClockCommRequest();
            try
            {
                creqRequest.inCommType = TranxType.GetClockTime;
                creqRequest.inSourceClock = clockInfo;
                creqRequest.inMachineName = System.Environment.MachineName;
                creqRequest.inSubmitTime = System.DateTime.Now.Ticks;

                // Add to clock manager request queue (where queue is Msg Queue)
                lock (clsClockComm.ReqInQue)
                {
                    // ReqInQue is locked for the add so that concurrent callers do not add to the
                    // list at the same time. Every request method in this class uses the same
                    // lock.
                    clsClockComm.ReqInQue.Add(creqRequest);
                }

                // Wait for it to be retrieved
                while (!clsClockComm.ProcDone(ref creqRequest) && nTimeout < 60)
                {
                    // ProcDone takes the request by ref, so it can replace the local request with
                    // the processed one. The loop checks once per second and nTimeout counts the
                    // seconds waited; here the wait ends after 60 checks.
                    nTimeout++;
                    System.Threading.Thread.Sleep(1000);
                }
            }

            catch (Exception ex)
            {
                Log(WtLogLevel.Fatal, ex.ToString());
            }

            return (creqRequest.outClockTime);
        }

        /// <summary>
        /// Queues a request carrying the new date and time for the clock and returns
        /// outSyncClockTime after the same 60-second wait. SyncTheClock ignores this value and
        /// checks the clock by reading it back.
        /// </summary>
        public int SyncClockTime(PelmeviaTime.ClockInfo clockInfo, DateTime dtDateTime)
        {
            int nTimeout = 0;

            ClockCommRequest creqRequest = new ClockCommRequest();

            try
            {
                creqRequest.inCommType = TranxType.SyncClockTime;
                creqRequest.inSourceClock = clockInfo;
                creqRequest.inMachineName = System.Environment.MachineName;
                creqRequest.inSubmitTime = System.DateTime.Now.Ticks;
                creqRequest.inNewDateTime = dtDateTime;

                // Add to clock man.request queue (MsqQueue)
                lock (clsClockComm.ReqInQue)
                {
                    clsClockComm.ReqInQue.Add(creqRequest);
                }

                // Wait for it to be retrieved
                while (!clsClockComm.ProcDone(ref creqRequest) && nTimeout < 60)
                {
                    nTimeout++;
                    System.Threading.Thread.Sleep(1000);
                }
            }
            catch (Exception ex)
            {
                Log(WtLogLevel.Fatal, ex.ToString());
            }

            return (creqRequest.outSyncClockTime);
        }

        /// <summary>
        /// Sends a reset request carrying the new IP address. It returns nothing, so a caller
        /// cannot tell whether the request completed within the 60-second wait. Unlike the other
        /// request builders here, it leaves inMachineName and inSubmitTime unset.
        /// </summary>
        public void ResetClockToDefault(PelmeviaTime.ClockInfo clockInfo, string sIPAddress)
        {
            int nTimeout = 0;

            ClockCommRequest creqRequest = new ClockCommRequest();
            try
            {
                creqRequest.inCommType = TranxType.ResetClockToDefault;
                creqRequest.inNewIPAddress = sIPAddress;
                creqRequest.inSourceClock = clockInfo;

                // Add to clock manager request queue (where queue is Msg Queue)
                lock (clsClockComm.ReqInQue)
                {
                    clsClockComm.ReqInQue.Add(creqRequest);
                }

                // Wait for it to be retrieved
                while (!clsClockComm.ProcDone(ref creqRequest) && nTimeout < 60)
                {
                    nTimeout++;
                    System.Threading.Thread.Sleep(1000);
                }
            }
            catch (Exception ex)
            {
                Log(WtLogLevel.Fatal, ex.ToString());
            }
        }

        /// <summary>
        /// Queues a request to change the clock's IP address to sNewIpAddress and returns
        /// outSetIpAddress after at most about 60 seconds.
        /// </summary>
        public int RI_SetIpAddress(PelmeviaTime.ClockInfo clockInfo, string sNewIpAddress)
        {
            int nTimeout = 0;

            ClockCommRequest creqRequest = new ClockCommRequest();
            try
            {
                creqRequest.inCommType = TranxType.SetIPAddress;
                creqRequest.inSourceClock = clockInfo;
                creqRequest.inMachineName = System.Environment.MachineName;
                creqRequest.inSubmitTime = System.DateTime.Now.Ticks;
                creqRequest.inNewIPAddress = sNewIpAddress;

                // Add to clock man.request queue (MsqQueue)
                lock (clsClockComm.ReqInQue)
                {
                    clsClockComm.ReqInQue.Add(creqRequest);
                }

                // Wait for it to be retrieved
                while (!clsClockComm.ProcDone(ref creqRequest) && nTimeout < 60)
                {
                    nTimeout++;
                    System.Threading.Thread.Sleep(1000);
                }
            }
            catch (Exception ex)
            {
                Log(WtLogLevel.Fatal, ex.ToString());
            }

            return (creqRequest.outSetIpAddress);
        }

        /// <summary>
        /// Queues a time format change using the numeric format code as given and returns
        /// outSetTimeFormat after at most about 60 seconds.
        /// </summary>
        public int SetTimeFormat(PelmeviaTime.ClockInfo clockInfo, int nNewTimeFormat)
        {
            int nTimeout = 0;

            ClockCommRequest creqRequest = new ClockCommRequest();
            try
            {
                creqRequest.inCommType = TranxType.SetTimeFormat;
                creqRequest.inSourceClock = clockInfo;
                creqRequest.inMachineName = System.Environment.MachineName;
                creqRequest.inSubmitTime = System.DateTime.Now.Ticks;
                creqRequest.inNewTimeFormat = nNewTimeFormat;

                // Add to clock man.request queue (MsqQueue)
                lock (clsClockComm.ReqInQue)
                {
                    clsClockComm.ReqInQue.Add(creqRequest);
                }

                // Wait for it to be retrieved
                while (!clsClockComm.ProcDone(ref creqRequest) && nTimeout < 60)
                {
                    nTimeout++;
                    System.Threading.Thread.Sleep(1000);
                }
            }
            catch (Exception ex)
            {
                Log(WtLogLevel.Fatal, ex.ToString());
            }

            return (creqRequest.outSetTimeFormat);
        }

        /// <summary>
        /// Clears punches on the device through the request queue. This overload returns false when
        /// an exception is logged. When the wait runs out, it returns whatever
        /// outDeletePunchesFromClock holds.
        /// </summary>
        public bool DeletePunchesFromClock(PelmeviaTime.ClockInfo clockInfo)
        {
            int nTimeout = 0;

            ClockCommRequest creqRequest = new ClockCommRequest();
            try
            {
                creqRequest.inCommType = TranxType.DeletePunches;
                creqRequest.inSourceClock = clockInfo;
                creqRequest.inMachineName = System.Environment.MachineName;
                creqRequest.inSubmitTime = System.DateTime.Now.Ticks;

                // Add to clock man.request queue (MsqQueue)
                lock (clsClockComm.ReqInQue)
                {
                    clsClockComm.ReqInQue.Add(creqRequest);
                }

                // Wait for it to be retrieved
                while (!clsClockComm.ProcDone(ref creqRequest) && nTimeout < 60)
                {
                    nTimeout++;
                    System.Threading.Thread.Sleep(1000);
                }
            }

            catch (Exception ex)
            {
                Log(WtLogLevel.Fatal, ex.ToString());
                return false;
            }
            return (creqRequest.outDeletePunchesFromClock);
        }

        /// <summary>
        /// Asks the device at the given address and port for its type. ClockInfo is built without a
        /// ClockType because that is the answer being requested; the type comes back in
        /// outDetermineClockType.
        /// </summary>
        public int DetermineClockType(string sClockAddress, int nPort)
        {
            Log(WtLogLevel.Trace, "DetermineClockType: " + sClockAddress + " : " +  nPort.ToString());
            int nTimeout = 0;

            ClockCommRequest creqRequest = new ClockCommRequest();
            try
            {
                PelmeviaTime.ClockInfo clockInfo = new PelmeviaTime.ClockInfo();
                clockInfo.IpAddress = sClockAddress;
                clockInfo.Port = nPort;

                creqRequest.inCommType = TranxType.DetermineClockType;
                creqRequest.inSourceClock = clockInfo;
                creqRequest.inMachineName = System.Environment.MachineName;
                creqRequest.inSubmitTime = System.DateTime.Now.Ticks;

                Log(WtLogLevel.Trace, "DetermineClockType details : " + sClockAddress + " : " + nPort.ToString() + " : " + creqRequest.inMachineName);

                // Add to clock man.request queue (MsqQueue)
                lock (clsClockComm.ReqInQue)
                {
                    clsClockComm.ReqInQue.Add(creqRequest);
                }

                // Wait for it to be retrieved
                while (!clsClockComm.ProcDone(ref creqRequest) && nTimeout < 60)
                {
                    nTimeout++;
                    System.Threading.Thread.Sleep(1000);
                }
            }
            catch (Exception ex)
            {
                Log(WtLogLevel.Fatal, ex.ToString());
            }

            Log(WtLogLevel.Trace,"DetermineClockType end : " + sClockAddress + " : " + nPort.ToString());
            return (creqRequest.outDetermineClockType);
        }

        /// <summary>
        /// Looks up an active clock by id and queues a punch download for it, passing the id and
        /// the clock's time zone with the request, then waits up to about 100 seconds. m_bPolling
        /// is true for the duration and cleared in finally. If no active clock has that id, nothing
        /// is queued and the method returns outGetPunchesFromClock from the fresh request.
        /// </summary>
        public int GetPunchesFromClock(int nClockId)
        {
            int nTimeout = 0;

            ClockCommRequest poc = new ClockCommRequest();
            // Turn polling off so we can ask all of our questions
            m_bPolling = true;

            Log(WtLogLevel.Trace, "PelriNex..GetPunchesFromClock....101");

            try
            {
                Pelmevia.Generated.WtClock clock = new Pelmevia.Generated.WtClock();
                clock.AddKeyField("clock_id");
                clock.AddKeyField("clock_active_ind");
                clock.ClockId = nClockId;
                clock.ClockActiveInd = 1;

                // They could have requested a clock that we don't know about

                if (clock.Retrieve())
                {
                    PelmeviaTime.ClockInfo clockInfo = new PelmeviaTime.ClockInfo();
                    clockInfo.ClockType = clock.ClockType;
                    clockInfo.IpAddress = clock.ClockIpAddress;
                    // As in SyncTheClock, the port comes from the clock type, not from a stored
                    // value.
                    clockInfo.Port = PelmeviaTime.ClockUtils.GetDefaultClockPort(clock.ClockType);

                    poc.inCommType = TranxType.GetPunches;
                    poc.inClockId = nClockId;
                    poc.inSourceClock = clockInfo;
                    poc.inMachineName = System.Environment.MachineName;
                    poc.inSubmitTime = System.DateTime.Now.Ticks;
                    poc.inClockTimeZone = clock.ClockTimeZone;

                    // Add to clock man.request queue (MsqQueue)
                    lock (clsClockComm.ReqInQue)
                    {
                        Log(WtLogLevel.Trace, "WaspTimeClockComm..GetPunchesFromClock..startService..GetPunchesFromClock....102");

                        clsClockComm.ReqInQue.Add(poc);
                    }

                    // Wait for it to be retrieved
                    while (!clsClockComm.ProcDone(ref poc) && nTimeout < 100)
                    {
                        Log(WtLogLevel.Trace, "PelriNex..GetPunchesFromClock....loop.." + nTimeout.ToString());

                        nTimeout++;
                        System.Threading.Thread.Sleep(1000);
                    }
		        }
	        }
            catch (Exception ex)
            {
                Log(WtLogLevel.Fatal, ex.ToString());
            }
            finally
            {
                m_bPolling = false;
            }

            Log(WtLogLevel.Trace, "PelriNex..GetPunchesFromClock....104");
            return (poc.outGetPunchesFromClock);
        }

        /// <summary>
        /// Queues a request for the clock's user list and waits up to about 600 seconds, ten times
        /// the usual wait. The list is returned from outGetUserList.
        /// </summary>
        public ArrayList GetUserList(PelmeviaTime.ClockInfo clockInfo)
        {
            int nTimeout = 0;

            ClockCommRequest pufc = new ClockCommRequest();
            try
            {
                pufc.inCommType = TranxType.GetUserList;
                pufc.inSourceClock = clockInfo;
                pufc.inMachineName = System.Environment.MachineName;
                pufc.inSubmitTime = System.DateTime.Now.Ticks;

                // Add to clock man.request queue (MsqQueue)
                lock (clsClockComm.ReqInQue)
                {
                    clsClockComm.ReqInQue.Add(pufc);
                }

                // Wait for it to be retrieved
                while (!clsClockComm.ProcDone(ref pufc) && nTimeout < 600)
                {
                    nTimeout++;
                    System.Threading.Thread.Sleep(1000);
                }
            }

            catch (Exception ex)
            {
                Log(WtLogLevel.Fatal, ex.ToString());
            }

            return (pufc.outGetUserList);
        }

        /// <summary>
        /// Queues a fingerprint transfer request naming a source clock, a destination clock and
        /// userList. It waits up to about 900 seconds, the longest wait in this class, and returns
        /// outTransferFingerPrints.
        /// </summary>
        public int TransferFingerPrints(PelmeviaTime.ClockInfo sourceClock, PelmeviaTime.ClockInfo destinationClock, ArrayList userList)
        {
            int nTimeout = 0;

            ClockCommRequest pufc = new ClockCommRequest();
            try
            {
                pufc.inCommType = TranxType.TransferFingerPrints;
                pufc.inSourceClock = sourceClock;
                pufc.inDestClock = destinationClock;
                pufc.inUserList = userList;
                pufc.inMachineName = System.Environment.MachineName;
                pufc.inSubmitTime = System.DateTime.Now.Ticks;

                // Add to clock man.request queue (MsqQueue)
                lock (clsClockComm.ReqInQue)
                {
                    clsClockComm.ReqInQue.Add(pufc);
                }

                // Wait for it to be retrieved
                while (!clsClockComm.ProcDone(ref pufc) && nTimeout < 900)
                {
                    nTimeout++;
                    System.Threading.Thread.Sleep(1000);
                }
            }
            catch (Exception ex)
            {
                Log(WtLogLevel.Fatal, ex.ToString());
            }

            return (pufc.outTransferFingerPrints);
        }

        /// <summary>
        /// Queues a SaveFingerPrints request for one clock with a 600-second wait and returns
        /// outSaveFingerPrints.
        /// </summary>
        public bool SaveFingerPrints(PelmeviaTime.ClockInfo clock)
        {
            int nTimeout = 0;

            ClockCommRequest pufc = new ClockCommRequest();
            try
            {
                pufc.inCommType = TranxType.SaveFingerPrints;
                pufc.inSourceClock = clock;
                pufc.inMachineName = System.Environment.MachineName;
                pufc.inSubmitTime = System.DateTime.Now.Ticks;

                // Add to clock man.request queue (MsqQueue)
                lock (clsClockComm.ReqInQue)
                {
                    clsClockComm.ReqInQue.Add(pufc);
                }

                // Wait for it to be retrieved
                while (!clsClockComm.ProcDone(ref pufc) && nTimeout < 600)
                {
                    nTimeout++;
                    System.Threading.Thread.Sleep(1000);
                }
            }

            catch (Exception ex)
            {
                Log(WtLogLevel.Fatal, ex.ToString());
            }
            return (pufc.outSaveFingerPrints);
        }

        /// <summary>
        /// Queues a RestoreFingerPrints request for one clock with the same 600-second wait as
        /// SaveFingerPrints and returns outRestoreFingerPrints.
        /// </summary>
        public bool RestoreFingerPrints(PelmeviaTime.ClockInfo clock)
        {
            int nTimeout = 0;

            ClockCommRequest pufc = new ClockCommRequest();
            try
            {
                pufc.inCommType = TranxType.RestoreFingerPrints;
                pufc.inSourceClock = clock;
                pufc.inMachineName = System.Environment.MachineName;
                pufc.inSubmitTime = System.DateTime.Now.Ticks;

                // Add to clock man.request queue (MsqQueue)
                lock (clsClockComm.ReqInQue)
                {
                    clsClockComm.ReqInQue.Add(pufc);
                }

                // Wait for it to be retrieved
                while (!clsClockComm.ProcDone(ref pufc) && nTimeout < 600)
                {
                    nTimeout++;
                    System.Threading.Thread.Sleep(1000);
                }
            }

            catch (Exception ex)
            {
                Log(WtLogLevel.Fatal, ex.ToString());
            }
            return (pufc.outRestoreFingerPrints);
        }

        /// <summary>
        /// Builds ClockInfo from address, port and type and queues a delete request. Unlike the
        /// ClockInfo overload, an exception here is logged and the method still returns
        /// outDeletePunchesFromClock from the request.
        /// </summary>
        public bool DeletePunchesFromClock(string sIpAddress, int nTcpPort, int clockType)
        {
            int nTimeout = 0;

            ClockCommRequest dftc = new ClockCommRequest();
            try
            {
                PelmeviaTime.ClockInfo clockInfo = new PelmeviaTime.ClockInfo();
                clockInfo.IpAddress = sIpAddress;
                clockInfo.Port = nTcpPort;
                clockInfo.ClockType = clockType;

                dftc.inCommType = TranxType.DeletePunches;
                dftc.inSourceClock = clockInfo;
                dftc.inMachineName = System.Environment.MachineName;
                dftc.inSubmitTime = System.DateTime.Now.Ticks;

                // Add to clock man.request queue (MsqQueue)
                lock (clsClockComm.ReqInQue)
                {
                    clsClockComm.ReqInQue.Add(dftc);
                }

                // Wait for it to be retrieved
                while (!clsClockComm.ProcDone(ref dftc) && nTimeout < 60)
                {
                    nTimeout++;
                    System.Threading.Thread.Sleep(1000);
                }
            }
            catch (Exception ex)
            {
                Log(WtLogLevel.Fatal, ex.ToString());
            }

            return (dftc.outDeletePunchesFromClock);
        }

        #region Depreciated Methods
        /// <summary>
        /// Queues a punch download for a ClockInfo the caller has already built and returns the
        /// records array from outClockPunchRecord. m_bPolling is set after the request is queued
        /// and cleared in finally; the wait is about 60 seconds.
        /// </summary>
        public PelmeviaTime.ClockPunchRecord[] GetPunchesFromClock(PelmeviaTime.ClockInfo clockInfo)
        {
            int nTimeout = 0;

            ClockCommRequest poc = new ClockCommRequest();

            Log(WtLogLevel.Trace, "GetPunchesFromClock....001");

            try
            {
                poc.inCommType = TranxType.GetPunches;
                poc.inSourceClock = clockInfo;
                poc.inMachineName = System.Environment.MachineName;
                poc.inSubmitTime = System.DateTime.Now.Ticks;

                // Add to clock man.request queue (MsqQueue)
                lock (clsClockComm.ReqInQue)
                {
                    Log(WtLogLevel.Trace, "GetPunchesFromClock....002");
                    clsClockComm.ReqInQue.Add(poc);
                }

                // Wait for it to be retrieved
                // Turn polling off so we can ask all of our questions
                m_bPolling = true;
                while (!clsClockComm.ProcDone(ref poc) && nTimeout < 60)
                {
                    Log(WtLogLevel.Trace, "GetPunchesFromClock....loop.." + nTimeout.ToString());
                    nTimeout++;
                    System.Threading.Thread.Sleep(1000);
                }
            }

            catch (Exception ex)
            {
                Log(WtLogLevel.Fatal, ex.ToString());
            }
            finally
            {
                m_bPolling = false;
            }

            Log(WtLogLevel.Trace, "GetPunchesFromClock....004");
            return (poc.outClockPunchRecord);
        }

        /// <summary>
        /// TRUE is the property is supported by the clock
        /// </summary>
        public bool IsPropertySupported(int nPropIndex)
        {
            // Queues a query carrying only the property index, with no source clock set on the
            // request. The answer comes back in outPropertySupported after at most about 60
            // seconds.
            int nTimeout = 0;

            ClockCommRequest creqRequest = new ClockCommRequest();
            try
            {
                creqRequest.inCommType = TranxType.IsPropertySupported;
                creqRequest.inPropertySupported = nPropIndex;
                creqRequest.inMachineName = System.Environment.MachineName;
                creqRequest.inSubmitTime = System.DateTime.Now.Ticks;

                // Add to clock man.request queue (MsqQueue)
                lock (clsClockComm.ReqInQue)
                {
                    clsClockComm.ReqInQue.Add(creqRequest);
                }

                // Wait for it to be retrieved
                while (!clsClockComm.ProcDone(ref creqRequest) && nTimeout < 60)
                {
                    nTimeout++;
                    System.Threading.Thread.Sleep(1000);
                }
            }

            catch (Exception ex)
            {
                Log(WtLogLevel.Fatal, ex.ToString());
            }

            return (creqRequest.outPropertySupported);
        }
        #endregion
    }
}
