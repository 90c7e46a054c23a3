/*
 * Declares the data side of the time server: licence checks, employee and work-for lists, saved
 * logins, web notes and timecard approvals. Clients call it through
 * Members.m_RemoteDatabaseObject, while Members.m_RemoteObject holds the
 * PelmeviaTimeRemoteInterface side of the same server.
 */
using System;
using PelmeviaTime.Data;

namespace PelmeviaTime
{
    /// <summary>
    /// The time server's data methods: licences, employee lists, login information, web notes and
    /// approvals. Published by the same remoted object as PelmeviaTimeRemoteInterface.
    /// </summary>
    public interface PelmeviaTimeDataInterface
    {
        int Licensed();
        bool ValidLicense(string sLicense);
        void WriteLicense(string sLicense);
        EmployeeInfo GetEmployeeInfoFromKey(int nEmpKey);
        EmployeeInfo[] GetEmployeeInfo();
        int[] GetWorkForKeyList(int empKey);
        /// <summary>
        /// Returns the EmployeeData rows for the employees a manager works for; GetWorkForKeyList
        /// answers the same question with keys only.
        /// </summary>
        EmployeeData[] GetWorkForList(int empKey);
        void SaveLoginInfo(LoginInfo li);
        WebNotesEntry[] GetWebNotes(int nEmpKey);
        int AddWebNote(WebNotesEntry wne);
        int DeleteWebNote(WebNotesEntry wne);
        bool SendNotificationApprovalReset(int nEmpKeyOrig, int nEmpKey, DateTime dtWeekStart, DateTime dtDateChangeEffect);
        bool SendNotificationApprovalReset(int nEmpKeyOrig, int nEmpKeyToRcpt, int nEmpKey, DateTime dtWeekStart, DateTime dtDateChangeEffect);
        /// <summary>
        /// The three overloads differ only in who is told: no recipient key, one recipient key, or
        /// a list of recipient keys.
        /// </summary>
        bool SendNotificationApprovalReset(int nEmpKeyOrig, int[] nEmpKeyNotifyList, int nEmpKey, DateTime dtWeekStart, DateTime dtDateChangeEffect);
        ApprovalEntry[] GetPendingApprovalsCollection(int nEmpKey, DateTime dtStartDate, DateTime dtEndDate);
        bool CheckTimecardWeekError(int nEmpKey, DateTime dtWeekStart);
        void ParseMachineName(string sInput, ref string sIP, ref string sSessionID);
        bool IsMachineMatch(string sMachine1, string sMachine2, bool bMatchIPOnly);
    }
}
