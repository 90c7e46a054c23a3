/*
 * Declares every call a client can make of the time server. The regions group them as service
 * state and backups, clock polling and plug-in operations, login sessions and passwords, timecards
 * and pay periods, and the lookups of the PC punch program. Clients hold the connected proxy in
 * Members.m_RemoteObject, and Members.GetServerTime forwards to it. Most clock calls take a
 * ClockInfo or an address and port and mirror WaspTimeClockSetupInterface.
 */
using System;
using System.Collections;

namespace PelmeviaTime
{
    /// <summary>
    /// What the time server answers to its clients over .NET Remoting, at
    /// tcp://server:port/PelmeviaTimeRemote. Every program of the suite reaches the server through
    /// this contract; the time server (class PelriNex.PelriNex) implements it.
    /// </summary>
    public interface PelmeviaTimeRemoteInterface
    {
        #region Service
        bool IsServiceUp();
        StartupPacket GetStartupPacket();
        DateTime GetServerTime();
        string GetServerTimeZone();
        ServerProperties GetServerProperties();
        void SetServerProperties(ServerProperties serverProperties);
        void GetSMTPConfiguration(ref string sServer, ref string sSender, ref int nPort, ref string sKey, ref bool bUseSsl, ref bool bLoginRequired);
        bool Restore(string strFileName);
        bool DoBackUp(string strFileName);
        bool BackUp(string strFileName);
        #endregion

        #region Clocks
        bool IsPolling();
        void EnableClockPolling(bool bPoll);
        void AddClockToPollingList(ClockInfo clockInfo);
        int RemoveClockFromPollingList(string sClockAddress);
        DateTime GetClockTime(ClockInfo clockInfo);
        int SyncClockTime(ClockInfo clockInfo, DateTime dtDateTime);
        void ResetClockToDefault(ClockInfo clockInfo, string sIPAddress);
        int RI_SetIpAddress(ClockInfo clockInfo, string sNewIpAddress);
        /// <summary>
        /// nNewTimeFormat takes a ClockTimeFormat value, 0 for a 12-hour and 1 for a 24-hour clock;
        /// only the CipherLab plug-in sets it on the clock.
        /// </summary>
        int SetTimeFormat(ClockInfo clockInfo, int nNewTimeFormat);
        bool DeletePunchesFromClock(ClockInfo clockInfo);
        /// <summary>
        /// This overload serves a clock known only by address, port and ClockType number, with no
        /// ClockInfo.
        /// </summary>
        bool DeletePunchesFromClock(string sIpAddress, int nTcpPort, int clockType);
        /// <summary>
        /// Answers with a ClockType number, for example 3 for a Velocity clock.
        /// </summary>
        int DetermineClockType(string sClockAddress, int nPort);
        /// <summary>
        /// Takes a clock's id instead of a ClockInfo and answers with an int rather than the punch
        /// records.
        /// </summary>
        int GetPunchesFromClock(int nClockId);
        ClockPunchRecord[] GetPunchesFromClock(ClockInfo clockInfo);
        ArrayList SearchForClocks();
        ArrayList GetUserList(ClockInfo clockInfo);
        int TransferFingerPrints(ClockInfo sourceClock, ClockInfo destinationClock, ArrayList userList);
        bool SaveFingerPrints(ClockInfo clock);
        bool RestoreFingerPrints(ClockInfo clock);
        /// <summary>
        /// nPropIndex takes a WaspTimeClockProperty value, such as 5 for GetPunches.
        /// </summary>
        bool IsPropertySupported(int nPropIndex);
        bool StartRealtimePunchCollection(string sIpAddress, int nPort);
        void ProcessPunches();
        #endregion

        #region Users and passwords
        int UserLoggedIn(int nEmpKey, string sMachineName);
        void UserLoggingOut(int nEmpKey, string sMachineName);
        void UserTouch(int nEmpKey, string sMachineName);
        string EnCrypt(string sPassword);
        string DeCrypt(string sEncrypted);
        PasswordPolicy GetPasswordPolicy();
        /// <summary>
        /// Answers 0 when the password meets the policy, else a code from 1 (too short) to 6
        /// (contains the user name), or 7 on error, as PasswordPolicy lists them.
        /// </summary>
        int VerifyPassword(PasswordPolicy policy, string sUserName, string sPassword);
        #endregion

        #region Timecards, pay periods and approvals
        void SetWeeklyTotals(int nEmpKey);
        void UpdateTimecards(int nEmpKey, DateTime dtFrom, DateTime dtTo, int nByEmpKey);
        bool DoesEmpNeedToApproveOrReject(int nTargetEmpKey, int nExecEmpKey, int nPPOffset);
        bool DoEmailNotificationOnTimecardApprovalReset(int nEmpKeyOrig, int nEmpKey, DateTime dtWeekStart, DateTime dtDateChangeEffect);
        DateTime[] GetWeekEndsInPayPeriodListFromPPInterval(DateTime dtStart, DateTime dtEnd);
        DateTime[] GetWeekEndsInPayPeriodList(int nPPOffset);
        /// <summary>
        /// Unlike Members.GetPayPeriod, this returns nothing and only fills the two dates by
        /// reference.
        /// </summary>
        void GetPayPeriod(int nOffset, ref DateTime dtStart, ref DateTime dtEnd);
        /// <summary>
        /// The globals.sys_1st_day value that Members also uses for week starts, 0 being Sunday.
        /// </summary>
        int GetSys1stDay();
        #endregion

        #region PC punch
        int GetEmployeeKeyFromBadgeNumber(string sBadgeNumber);
        string GetEmployeeName(int nEmpKey);
        int GetInOutStatus(string sBadgeNumber);
        double GetHoursToday(string sBadgeNumber);
        PunchHistory[] GetHistoryToday(string sBadgeNumber, DateTime dtDay);
        bool EmployeeNumberConfirm(string sBadgeNumber);
        bool JobNumberConfirm(string sJobNumber);
        /// <summary>
        /// The punch's UseServerTime flag decides whether its PunchDate and PunchTime count or the
        /// server stamps it with its own time.
        /// </summary>
        void DoManualPunch(ClockPunchRecord punch);
        /// <summary>
        /// Callers can check nPCPunchView on the result before they allow a punch from the PC.
        /// </summary>
        EmployeeInfo GetEmployeeInfo1(string sBadgeNumber);
        Top10List[] GetTop10List(int nEmp_Key);
        void SaveTop10List(Top10List tl);
        string GetProjectName(int nProjectID);
        string GetSubProjectName(int nProjectID, int nSubProjectID);
        string GetJobNumber(int nProjectID, int nSubProjectID);
        SubProjectInfo[] GetAllSubProjects();
        string GetNoJobCode();
        /// <summary>
        /// Punches and per-job hours come back in the same JobPunchHistory type, and each call
        /// fills only the fields of its own kind.
        /// </summary>
        JobPunchHistory[] GetWeeklyJobPunches(string sBadgeNumber, DateTime dtStart, DateTime dtEnd);
        JobPunchHistory[] GetWeeklyJobHours(string sBadgeNumber, DateTime dtStart, DateTime dtEnd);
        /// <summary>
        /// The EmployeeHours totals are minutes; Members.GetTimeFromMinutes shows 450 as 7:30, or
        /// as 7.50 when totals are decimal.
        /// </summary>
        EmployeeHours[] GetEmployeeWeeklyHours(string sBadgeNumber, DateTime dtStart, DateTime dtEnd);
        EmployeeHours[] GetEmployeeWeeklyTotals(string sBadgeNumber, DateTime dtStart, DateTime dtEnd);
        EmployeeHours[] GetEmployeePayPeriodTotals(string sBadgeNumber, DateTime dtStart, DateTime dtEnd);
        #endregion
    }
}
