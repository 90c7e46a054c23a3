/*
 * Declares the service's shared enums and the ClockCommRequest object that carries one clock
 * operation, runs the worker loop that carries out those requests, and registers the service with
 * the Windows installer. A caller fills a request's in-prefixed fields and puts it in ReqInQue.
 * ClockComm.Run takes the oldest request and dispatches on inCommType to a handler that writes the
 * out-prefixed fields. It then adds that same request object to OutQue, so results travel back
 * inside the object that was submitted. The queues are locked around each take and add, and Run
 * keeps polling while m_bRunning stays true.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ServiceProcess;
using System.Configuration;
using System.Configuration.Install;
using System.Diagnostics;
using System.Data.SqlClient;
using System.Threading;
using System.IO.Ports;
using System.Security;
using System.Drawing.Imaging;

using System.Net.Sockets;
using System.Web;
using System.Windows.Forms;
using PelriNex;
using PelmeviaTime;
using Pelmevia;
using Pelmevia.Utility;

using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Services;
using System.Drawing.Drawing2D;


namespace PelriNex
{
    public partial class PelriNex : ServiceBase, PelmeviaTimeRemoteInterface, PelmeviaTimeDataInterface
    {
        #region Email Notification
        /// <summary>
        /// Each specific code is the base value 1000 plus one to five, so the codes occupy the
        /// range 1001 to 1005.
        /// </summary>
        public enum EmailNotificationCodes
        {
            UserEmailNotificationCodeBase = 1000,
            OddPunchersPerDay = 1001,
            TardyEmployees = 1002,
            Birthdays = 1003,
            Anniversaries = 1004,
            Reviews = 1005
        };
        #endregion

        #region Login/out objects
        /// <summary>
        /// Pairs the machine a login came from with the time of that login.
        /// </summary>
        private struct LogInFrom
        {
            public string MachineName;
            public DateTime LogInTime;
        }
        #endregion

        #region Etc
        /// <summary>
        /// Explicit numbers fix the integer each member converts to. ScheduleState starts at 1,
        /// while ScheduleTimes and ScheduleTypes start at 0.
        /// </summary>
        private enum ScheduleState
        {
            Active = 1,
            InProcess = 2
        };
        private enum ScheduleTimes
        {
            Once = 0,
            Daily = 1,
            Weekly = 2,
            Monthly = 3
        };
        private enum ScheduleTypes
        {
            None = 0,
            Download = 1,
            Sync = 2,
            Backup = 3,
            EmailAlert = 4,
            EmailNotification = 5
        };

        #region ExportAll
        public enum SpecialServiceFileName
        {
            Backup = 0,
            ClockDownload = 1,
            ClockSync = 2
        };
        #endregion
        #endregion
    }

    #region Facility to synchronize clock access

    /// <summary>
    /// Run has a case for every member here except NoAction. NoAction is the default of inCommType,
    /// so a request submitted without a type goes to Run's default branch and is never added to
    /// OutQue.
    /// </summary>
    public enum TranxType
    {
        NoAction = 1,
        GetClockTime = 2, 
        SyncClockTime = 3,
        GetPunches = 4,
        DeletePunches = 5,
        SetIPAddress = 6,
        SetTimeFormat = 7,
        DetermineClockType = 8,
        GetUserList = 9,
        TransferFingerPrints = 10,
        IsPropertySupported = 11,
        SearchForClocks = 12,
        SaveFingerPrints = 13,
        RestoreFingerPrints = 14,
        ResetClockToDefault = 15,
        StartRealtimePunchCollection = 16
    }
    /// <summary>
    /// One object carries both the arguments and the results of a single clock operation. Run
    /// passes the same instance to the handler and then to OutQue, so whoever holds the reference
    /// reads the results from the out fields. The integer results start at -1 until a handler
    /// assigns them.
    /// </summary>
    public class ClockCommRequest
    {
        public TranxType inCommType = TranxType.NoAction;
        public string inMachineName = "";
        public PelmeviaTime.ClockInfo inSourceClock;
        public PelmeviaTime.ClockInfo inDestClock;
        public DateTime inNewDateTime = new DateTime();
        public string inNewIPAddress = "";
        public string inClockTimeZone = "";
        public long inSubmitTime;
        public int inNewTimeFormat;
        public int inPropertySupported;
        public ArrayList inUserList;
        public int inClockId;

        public DateTime outClockTime = new DateTime ();
        public int outSyncClockTime = -1;
        public int outSetIpAddress = -1;
        public int outSetTimeFormat = -1;
        public int outGetPunchesFromClock = -1;
        public PelmeviaTime.ClockPunchRecord[] outClockPunchRecord;
        public bool outDeletePunchesFromClock;
        public int outTransferFingerPrints = -1;
        public int outDetermineClockType = -1;
        public ArrayList outGetUserList;
        public bool outPropertySupported;
        public ArrayList outClockList;
        public bool outSaveFingerPrints;
        public bool outRestoreFingerPrints;
        public bool outStartRealtimePunchCollection;
    }
    #endregion

    public partial class PelriNex
    {
        #region Clock Sync

        public partial class ClockComm 
        {
            /// <summary>
            /// Runs on its own thread and loops until m_bRunning becomes false. Each pass takes at
            /// most one request, so requests are handled one at a time in the order they were
            /// queued.
            /// </summary>
            public void Run()
            {
                PelriNex.Log(WtLogLevel.Debug, "Inside Clock Communication Run: " + System.Threading.Thread.CurrentThread.Name);

                ClockCommRequest ClockCommReq = null;
               
                string log = "Thread Name: " + System.Threading.Thread.CurrentThread.Name;
                log += "\r\nThread Apartment State: " + System.Threading.Thread.CurrentThread.GetApartmentState().ToString();
                log += "\r\nThread State: " + System.Threading.Thread.CurrentThread.ThreadState.ToString();

                PelriNex.Log(WtLogLevel.Debug, log);

                while (m_bRunning)
                {
                    // The count is checked before the lock is taken. The take and removal then
                    // happen together under the lock, so no other locker of ReqInQue can see the
                    // request between the two steps.
                    if (ReqInQue.Count > 0)
                    {
                        lock (ReqInQue)
                        {
                            // Index 0 is the oldest entry, which makes the queue first-in,
                            // first-out. Remove deletes the first element equal to the request,
                            // which for this class means the same reference.
                            ClockCommReq = (ClockCommRequest)ReqInQue[0];
                            ReqInQue.Remove(ClockCommReq);
                        }
                        // Each listed case calls its handler and then appends the request to
                        // OutQue under OutQue's lock, so a handler's results are in place before
                        // the request becomes visible there.
                        switch (ClockCommReq.inCommType)
                        {
                            case TranxType.GetClockTime:
                                GetClockTime(ClockCommReq);
                                lock (OutQue) { OutQue.Add(ClockCommReq); }
                                break;

                            case TranxType.GetPunches:
                                GetPunchesFromClock(ClockCommReq);
                                lock (OutQue) { OutQue.Add(ClockCommReq); }

                                break;
                            case TranxType.DeletePunches:
                                DeletePunchesFromClock(ClockCommReq);
                                lock (OutQue) { OutQue.Add(ClockCommReq); }
                                break;
                            case TranxType.SyncClockTime:
                                SyncClockTime(ClockCommReq);
                                lock (OutQue) { OutQue.Add(ClockCommReq); }
                                break;
                            case TranxType.SetIPAddress:
                                SetIpAddress(ClockCommReq);
                                lock (OutQue) { OutQue.Add(ClockCommReq); }
                                break;
                            case TranxType.SetTimeFormat:
                                SetTimeFormat(ClockCommReq);
                                lock (OutQue) { OutQue.Add(ClockCommReq); }
                                break;
                            case TranxType.DetermineClockType:
                                DetermineClockType(ClockCommReq);
                                lock (OutQue) { OutQue.Add(ClockCommReq); }
                                break;
                            case TranxType.GetUserList:
                                GetUserList(ClockCommReq);
                                lock (OutQue) { OutQue.Add(ClockCommReq); }
                                break;
                            case TranxType.TransferFingerPrints:
                                TransferFingerPrints(ClockCommReq);
                                lock (OutQue) { OutQue.Add(ClockCommReq); }
                                break;
                            case TranxType.IsPropertySupported:
                                IsPropertySupported(ClockCommReq);
                                lock (OutQue) { OutQue.Add(ClockCommReq); }
                                break;
                            case TranxType.SearchForClocks:
                                SearchForClocks(ClockCommReq);
                                lock (OutQue) { OutQue.Add(ClockCommReq); }
                                break;
                            case TranxType.SaveFingerPrints:
                                SaveFingerPrints(ClockCommReq);
                                lock (OutQue) { OutQue.Add(ClockCommReq); }
                                break;
                            case TranxType.RestoreFingerPrints:
                                RestoreFingerPrints(ClockCommReq);
                                lock (OutQue) { OutQue.Add(ClockCommReq); }
                                break;
                            case TranxType.ResetClockToDefault:
                                ResetClockToDefault(ClockCommReq);
                                lock (OutQue) { OutQue.Add(ClockCommReq); }
                                break;
                            case TranxType.StartRealtimePunchCollection:
                                StartRealtimePunchCollection(ClockCommReq);
                                lock (OutQue) { OutQue.Add(ClockCommReq); }
                                break;
                            default:
                                MessageBox.Show("HELP...MISSING CODE..." + ClockCommReq.inCommType.ToString());
                                break;
                        }
                    }
                    else
                    {
                        // When the queue is empty the loop sleeps for 2000 ms. A new request can
                        // therefore wait about two seconds before it is picked up, and clearing
                        // m_bRunning can take as long to end the loop.
                        Thread.Sleep(2000);
                    }
                }
            }

        }
        #endregion Clock Sync
    }

    /// <summary>
    /// Describes how the service is registered: a process installer sets the account and a service
    /// installer sets the names and start mode. The installer runs both.
    /// </summary>
    public class MyInstaller : System.Configuration.Install.Installer
    {
        public MyInstaller()
        {
            // Instantiate installers for process and services.
            ServiceProcessInstaller process = new ServiceProcessInstaller();
            
            // The services run under the system account.
            process.Account = ServiceAccount.LocalSystem;

            ServiceInstaller service = new ServiceInstaller();
            service.DisplayName = "MeltaVia";
            service.ServiceName = "MeltaVia";

            // Automatic start mode makes Windows start the service at boot without a manual start.
            service.StartType = ServiceStartMode.Automatic;

            // Add installers to collection. Order is not important.
            Installers.Add(process);
            Installers.Add(service);
        }
    }
}
