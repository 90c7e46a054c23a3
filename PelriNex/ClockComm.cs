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
        /// The clock request queue: remote calls add a ClockCommRequest to ReqInQue and wait for
        /// ProcDone; Run hands each request to one handler below, which asks the clock manager and
        /// fills the request's out fields, then posts the request to OutQue.
        /// </summary>
        public partial class ClockComm
        {
            public ArrayList ReqInQue = new ArrayList();
            public ArrayList OutQue = new ArrayList();
            // true from the start, so a Run thread started before the flag is set does not end at once
            public bool m_bRunning = true;

            /// <summary>
            /// True once Run has posted the request; it is then taken off OutQue.
            /// </summary>
            public bool ProcDone(ref ClockCommRequest request)
            {
                lock (OutQue)
                {
                    int nIndex = OutQue.IndexOf(request);
                    if (nIndex < 0)
                        return false;
                    request = (ClockCommRequest)OutQue[nIndex];
                    OutQue.RemoveAt(nIndex);
                    return true;
                }
            }

            private delegate void ClockCall(WtClockMgr clockMgr);

            /// <summary>
            /// Runs one request on a clock manager set to the request's clock type. A failure is
            /// logged and leaves the request's out fields at their failure values.
            /// </summary>
            private static void Handle(ClockCommRequest request, ClockCall call)
            {
                try
                {
                    WtClockMgr clockMgr = new WtClockMgr();
                    if (request.inSourceClock != null)
                        clockMgr.WaspClockType = request.inSourceClock.ClockType;
                    call(clockMgr);
                }
                catch (Exception ex)
                {
                    PelriNex.Log(WtLogLevel.Error, "ClockComm " + request.inCommType + ": " + ex.ToString());
                }
            }

            private void GetClockTime(ClockCommRequest request)
            {
                Handle(request, m => request.outClockTime = m.GetClockTime(request.inSourceClock));
            }

            /// <summary>
            /// A request for a clock of the database (inClockId) stores the punches, stamped with
            /// the clock's time zone, and answers their number; the punches stay on the clock.
            /// </summary>
            private void GetPunchesFromClock(ClockCommRequest request)
            {
                Handle(request, m =>
                {
                    ClockPunchRecord[] punches = m.GetPunchesFromClock(request.inSourceClock.IpAddress, request.inSourceClock.Port);
                    request.outClockPunchRecord = punches;
                    if (request.inClockId > 0 && punches != null)
                    {
                        foreach (ClockPunchRecord punch in punches)
                            punch.TimeZone = request.inClockTimeZone;
                        if (PersistPunchRecords(punches))
                            request.outGetPunchesFromClock = punches.Length;
                    }
                });
            }

            private void DeletePunchesFromClock(ClockCommRequest request)
            {
                Handle(request, m => request.outDeletePunchesFromClock = m.DeletePunchesFromClock(request.inSourceClock.IpAddress, request.inSourceClock.Port));
            }

            private void SyncClockTime(ClockCommRequest request)
            {
                Handle(request, m => request.outSyncClockTime = m.SyncClockTime(request.inSourceClock, request.inNewDateTime));
            }

            private void SetIpAddress(ClockCommRequest request)
            {
                Handle(request, m => request.outSetIpAddress = m.SetIpAddress(request.inSourceClock, request.inNewIPAddress));
            }

            private void SetTimeFormat(ClockCommRequest request)
            {
                Handle(request, m => request.outSetTimeFormat = m.SetTimeFormat(request.inSourceClock, request.inNewTimeFormat));
            }

            private void DetermineClockType(ClockCommRequest request)
            {
                Handle(request, m => request.outDetermineClockType = m.DetermineClockType(request.inSourceClock.IpAddress, request.inSourceClock.Port));
            }

            private void GetUserList(ClockCommRequest request)
            {
                Handle(request, m => request.outGetUserList = m.GetUserList(request.inSourceClock));
            }

            private void TransferFingerPrints(ClockCommRequest request)
            {
                Handle(request, m => request.outTransferFingerPrints = m.TransferFingerPrints(request.inSourceClock, request.inDestClock, request.inUserList));
            }

            private void IsPropertySupported(ClockCommRequest request)
            {
                Handle(request, m => request.outPropertySupported = m.IsPropertySupported(request.inPropertySupported));
            }

            private void SearchForClocks(ClockCommRequest request)
            {
                Handle(request, m => request.outClockList = m.SearchForClocks());
            }

            private void SaveFingerPrints(ClockCommRequest request)
            {
                Handle(request, m => request.outSaveFingerPrints = m.SaveFingerPrints(request.inSourceClock));
            }

            private void RestoreFingerPrints(ClockCommRequest request)
            {
                Handle(request, m => request.outRestoreFingerPrints = m.RestoreFingerPrints(request.inSourceClock));
            }

            private void ResetClockToDefault(ClockCommRequest request)
            {
                Handle(request, m => m.ResetClockToDefault(request.inSourceClock, request.inNewIPAddress));
            }

            private void StartRealtimePunchCollection(ClockCommRequest request)
            {
                Handle(request, m => request.outStartRealtimePunchCollection = m.StartRealtimePunchCollection(request.inSourceClock.IpAddress, request.inSourceClock.Port));
            }
        }
    }
}
