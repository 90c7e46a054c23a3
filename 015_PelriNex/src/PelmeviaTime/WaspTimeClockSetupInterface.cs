using System;
using System.Collections;

namespace PelmeviaTime
{
    /// <summary>
    /// The contract of a clock plug-in: every call the clock manager makes on one kind of time clock.
    /// </summary>
    public interface WaspTimeClockSetupInterface
    {
        ArrayList SearchForClocks();
        int DetermineClockType(string sIpAddress, int nTcpPort);
        ClockPunchRecord[] GetPunchesFromClock(string sIpAddress, int nTcpPort);
        bool DeletePunchesFromClock(string sIpAddress, int nTcpPort);
        DateTime GetClockTime(ClockInfo clockInfo);
        int SyncClockTime(ClockInfo clockInfo, DateTime dtDateTime);
        int SetIpAddress(ClockInfo clockInfo, string sNewIpAddress);
        int SetTimeFormat(ClockInfo clockInfo, int nNewTimeFormat);
        ArrayList GetUserList(ClockInfo clockInfo);
        int TransferFingerPrints(ClockInfo sourceClock, ClockInfo destinationClock, ArrayList userList);
        bool SaveFingerPrints(ClockInfo clockInfo);
        bool RestoreFingerPrints(ClockInfo clockInfo);
        void ResetClockToDefault(ClockInfo clockInfo, string sIpAddress);
        bool IsPropertySupported(int nPropIndex);
        bool StartRealtimePunchCollection(string sIpAddress, int nPort);
    }

    /// <summary>
    /// The operations a plug-in reports on through IsPropertySupported, by index.
    /// </summary>
    public enum WaspTimeClockProperty
    {
        SyncClockTime = 0,
        DeletePunches = 1,
        DetermineClockType = 2,
        GetClockTime = 3,
        SearchForClock = 4,
        GetPunches = 5
    }
}
