using System;
using System.Collections;
using PelmeviaTime;
using Pelmevia.Utility;
using Pelmevia.Clocks;

namespace PelriNex
{
    public partial class PelriNex
    {
        /// <summary>
        /// The clock thread's queues and the requests it answers. A remote member queues a request in
        /// ReqInQue and polls ProcDone; Run hands the request to the handler of its kind, which asks
        /// the clock's plug-in (WtClockMgr) and fills the request's out fields, and posts it to OutQue.
        /// </summary>
        public partial class ClockComm
        {
            public ArrayList ReqInQue = new ArrayList();
            public ArrayList OutQue = new ArrayList();
            public bool m_bRunning = true;

            /// <summary>True once the request has been answered; it is then taken off OutQue.</summary>
            public bool ProcDone(ref ClockCommRequest request)
            {
                lock (OutQue)
                {
                    if (!OutQue.Contains(request))
                        return false;
                    OutQue.Remove(request);
                    return true;
                }
            }

            /// <summary>The plug-in of the request's clock, or null (logged) when its type has none.</summary>
            private static WaspTimeClockSetupInterface Clock(ClockCommRequest request)
            {
                WaspTimeClockSetupInterface clock = request.inSourceClock == null ? null : WtClockMgr.GetClock(request.inSourceClock.ClockType);
                if (clock == null)
                    PelriNex.Log(WtLogLevel.Error, request.inCommType + ": no clock plug-in for the clock");
                return clock;
            }

            private void GetClockTime(ClockCommRequest request)
            {
                WaspTimeClockSetupInterface clock = Clock(request);
                if (clock != null)
                    request.outClockTime = clock.GetClockTime(request.inSourceClock);
            }

            /// <summary>
            /// Reads the clock's punches. Asked by clock id, the punches are stored (in the clock's
            /// time zone) and deleted from the clock, and the answer is their number.
            /// </summary>
            private void GetPunchesFromClock(ClockCommRequest request)
            {
                WaspTimeClockSetupInterface clock = Clock(request);
                if (clock == null)
                    return;
                ClockPunchRecord[] aPunches = clock.GetPunchesFromClock(request.inSourceClock.IpAddress, request.inSourceClock.Port);
                if (request.inClockId == 0)
                {
                    request.outClockPunchRecord = aPunches;
                    return;
                }
                if (aPunches == null)
                    return;
                foreach (ClockPunchRecord punch in aPunches)
                    punch.TimeZone = request.inClockTimeZone;
                if (PersistPunchRecords(aPunches))
                {
                    clock.DeletePunchesFromClock(request.inSourceClock.IpAddress, request.inSourceClock.Port);
                    request.outGetPunchesFromClock = aPunches.Length;
                }
            }

            private void SyncClockTime(ClockCommRequest request)
            {
                WaspTimeClockSetupInterface clock = Clock(request);
                if (clock != null)
                    request.outSyncClockTime = clock.SyncClockTime(request.inSourceClock, request.inNewDateTime);
            }

            private void SetIpAddress(ClockCommRequest request)
            {
                WaspTimeClockSetupInterface clock = Clock(request);
                if (clock != null)
                    request.outSetIpAddress = clock.SetIpAddress(request.inSourceClock, request.inNewIPAddress);
            }

            private void SetTimeFormat(ClockCommRequest request)
            {
                WaspTimeClockSetupInterface clock = Clock(request);
                if (clock != null)
                    request.outSetTimeFormat = clock.SetTimeFormat(request.inSourceClock, request.inNewTimeFormat);
            }

            /// <summary>The type the first plug-in that knows the clock answers.</summary>
            private void DetermineClockType(ClockCommRequest request)
            {
                foreach (WaspTimeClockSetupInterface clock in WtClockMgr.Clocks.Values)
                {
                    int nType = clock.DetermineClockType(request.inSourceClock.IpAddress, request.inSourceClock.Port);
                    if (nType > 0)
                    {
                        request.outDetermineClockType = nType;
                        return;
                    }
                }
            }

            private void GetUserList(ClockCommRequest request)
            {
                WaspTimeClockSetupInterface clock = Clock(request);
                if (clock != null)
                    request.outGetUserList = clock.GetUserList(request.inSourceClock);
            }

            private void TransferFingerPrints(ClockCommRequest request)
            {
                WaspTimeClockSetupInterface clock = Clock(request);
                if (clock != null)
                    request.outTransferFingerPrints = clock.TransferFingerPrints(request.inSourceClock, request.inDestClock, request.inUserList);
            }

            private void IsPropertySupported(ClockCommRequest request)
            {
                WaspTimeClockSetupInterface clock = Clock(request);
                if (clock != null)
                    request.outPropertySupported = clock.IsPropertySupported(request.inPropertySupported);
            }

            /// <summary>The clocks every plug-in finds.</summary>
            private void SearchForClocks(ClockCommRequest request)
            {
                request.outClockList = new ArrayList();
                foreach (WaspTimeClockSetupInterface clock in WtClockMgr.Clocks.Values)
                {
                    ArrayList found = clock.SearchForClocks();
                    if (found != null)
                        request.outClockList.AddRange(found);
                }
            }

            private void SaveFingerPrints(ClockCommRequest request)
            {
                WaspTimeClockSetupInterface clock = Clock(request);
                if (clock != null)
                    request.outSaveFingerPrints = clock.SaveFingerPrints(request.inSourceClock);
            }

            private void RestoreFingerPrints(ClockCommRequest request)
            {
                WaspTimeClockSetupInterface clock = Clock(request);
                if (clock != null)
                    request.outRestoreFingerPrints = clock.RestoreFingerPrints(request.inSourceClock);
            }

            private void ResetClockToDefault(ClockCommRequest request)
            {
                WaspTimeClockSetupInterface clock = Clock(request);
                if (clock != null)
                    clock.ResetClockToDefault(request.inSourceClock, request.inNewIPAddress);
            }

            /// <summary>Started by the first plug-in that can collect the clock's punches as they happen.</summary>
            private void StartRealtimePunchCollection(ClockCommRequest request)
            {
                foreach (WaspTimeClockSetupInterface clock in WtClockMgr.Clocks.Values)
                {
                    if (clock.StartRealtimePunchCollection(request.inSourceClock.IpAddress, request.inSourceClock.Port))
                    {
                        request.outStartRealtimePunchCollection = true;
                        return;
                    }
                }
            }
        }
    }
}
