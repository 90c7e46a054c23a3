/*
 * Maps one row of approvals onto typed properties; three date columns carry the t letter instead
 * of a property.
 */
using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of table approvals.</summary>
    public class WtApprovals : WtDbRecord<WtApprovals>
    {
        /// <summary>
        /// approval_end, date_approval_requested and rejected_date are typed DateTime by their
        /// letter; a caller sets them with SetFieldValue, which converts the value, or keys on
        /// approval_end through the name in WtApprovalsData.
        /// </summary>
        public WtApprovals() : base("approvals",
            "approval_id,emp_key,approval_start,approval_end:t,approval_complete,approved_manager_id," +
            "minutes_approved,data_approved_by_employee,date_approved_by_manager," +
            "date_approval_requested:t,rejected_date:t,rejected_reason,record_status") { }

        public int ApprovalId { get { return (int)Get("approval_id"); } set { Set("approval_id", value); } }
        public int EmpKey { get { return (int)Get("emp_key"); } set { Set("emp_key", value); } }
        public DateTime ApprovalStart { get { return (DateTime)Get("approval_start"); } set { Set("approval_start", value); } }
        /// <summary>
        /// A loaded value that is not a bool counts as true only when, trimmed and upper-cased, it
        /// is "T": "t " gives true, while "F" or "Y" gives false.
        /// </summary>
        public bool ApprovalComplete { get { return (bool)Get("approval_complete"); } set { Set("approval_complete", value); } }
        public int ApprovedManagerId { get { return (int)Get("approved_manager_id"); } set { Set("approved_manager_id", value); } }
        public int MinutesApproved { get { return (int)Get("minutes_approved"); } set { Set("minutes_approved", value); } }
        /// <summary>
        /// The property name follows the column data_approved_by_employee part by part; renaming
        /// one without the other makes the first construction fail.
        /// </summary>
        public DateTime DataApprovedByEmployee { get { return (DateTime)Get("data_approved_by_employee"); } set { Set("data_approved_by_employee", value); } }
        public DateTime DateApprovedByManager { get { return (DateTime)Get("date_approved_by_manager"); } set { Set("date_approved_by_manager", value); } }
        public string RejectedReason { get { return (string)Get("rejected_reason"); } set { Set("rejected_reason", value); } }
        public int RecordStatus { get { return (int)Get("record_status"); } set { Set("record_status", value); } }
    }
}
