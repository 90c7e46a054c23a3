using System;

namespace PelmeviaTime.Data
{
    /// <summary>A note shown to employees of a security level (table web_notes).</summary>
    [Serializable]
    public class WebNotesEntry
    {
        public int Id;
        public DateTime DateUpdated;
        public int NoteAddedBy;
        public DateTime NoteExpirationDate;
        public int NoteSecurityLevel;
        public string NoteText1 = "";
        public string NoteText2 = "";
        public int RecordStatus;
    }

    /// <summary>A week of a timecard waiting for approval (table approvals).</summary>
    [Serializable]
    public class ApprovalEntry
    {
        public int nApprovalId;
        public int nEmpKey;
        public DateTime dtDateApprovalRequested;
        public DateTime dtDateApprovedByEmployee;
        public int nApprovedManagerId;
        public DateTime dtDateApprovedByManager;
        public DateTime dtRejectedDate;
        public string sRejectedReason = "";
        public int nMinutesApproved;
        public DateTime dtApprovalStart;
        public DateTime dtApprovalEnd;
    }
}
