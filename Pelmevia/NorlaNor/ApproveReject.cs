/*
 * Lists the employee's weeks in one pay period whose open approval row still waits for this
 * approver, then marks every listed row approved or rejected at once. On load, each week end from
 * the remote pay-period list gives a week start six days earlier. The row keyed by employee, that
 * start and record status 1 is retrieved. When Waits finds this approver's part still missing, the
 * row is kept in m_alApprovals in the same order lbWeeks shows it. Approve and Reject then key
 * each kept row by approval_id alone before Update. WeekMinutes supplies both the listed total and
 * the minutes stored with an approval.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using Pelmevia.Generated;
using Pelmevia.Utility;

namespace Pelmevia.NorlaNor
{
    /// <summary>
    /// Approves or rejects the employee's weeks of the pay period ppOffset that wait for the
    /// approver: the employee's own approval (approverKey is the employee, approval_required) or
    /// the manager's (another approver, manager_approval_required), on the open approvals rows
    /// (record_status 1) that start on each week's first day. An approval is complete when every
    /// approval the employee requires is given; a rejection keeps it open with its reason.
    /// </summary>
    public class ApproveReject : System.Windows.Forms.Form
    {
        #region Vars
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblEmployee;
        private System.Windows.Forms.ListBox lbWeeks;
        private System.Windows.Forms.Label lblReason;
        private System.Windows.Forms.TextBox tbReason;
        private System.Windows.Forms.Button btnApprove;
        private System.Windows.Forms.Button btnReject;
        private System.Windows.Forms.Button btnClose;
        #endregion
        #region Private Vars
        private int m_nPPOffset;
        private int m_nEmpKey;
        /// <summary>
        /// Equal to m_nEmpKey means the dialog records the employee's own approval; any other key
        /// records a manager approval under that key.
        /// </summary>
        private int m_nApproverKey;
        /// <summary>
        /// Stays null when no employee record is found; Load then lists no weeks and both action
        /// buttons stay disabled.
        /// </summary>
        private WtEmployee m_Employee;
        /// <summary>The approvals rows waiting for this approver, as lbWeeks lists them.</summary>
        private ArrayList m_alApprovals = new ArrayList();
        #endregion

        public ApproveReject(int nPPOffset, int nEmpKey, int nApproverKey)
        {
            InitializeComponent();
            m_nPPOffset = nPPOffset;
            m_nEmpKey = nEmpKey;
            m_nApproverKey = nApproverKey;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblEmployee = new System.Windows.Forms.Label();
            this.lbWeeks = new System.Windows.Forms.ListBox();
            this.lblReason = new System.Windows.Forms.Label();
            this.tbReason = new System.Windows.Forms.TextBox();
            this.btnApprove = new System.Windows.Forms.Button();
            this.btnReject = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblEmployee
            // 
            this.lblEmployee.Location = new System.Drawing.Point(12, 9);
            this.lblEmployee.Name = "lblEmployee";
            this.lblEmployee.Size = new System.Drawing.Size(360, 16);
            this.lblEmployee.TabIndex = 0;
            // 
            // lbWeeks
            // 
            this.lbWeeks.Location = new System.Drawing.Point(12, 30);
            this.lbWeeks.Name = "lbWeeks";
            this.lbWeeks.Size = new System.Drawing.Size(360, 95);
            this.lbWeeks.TabIndex = 1;
            // 
            // lblReason
            // 
            this.lblReason.Location = new System.Drawing.Point(12, 134);
            this.lblReason.Name = "lblReason";
            this.lblReason.Size = new System.Drawing.Size(360, 16);
            this.lblReason.TabIndex = 2;
            this.lblReason.Text = "Reason for a rejection:";
            // 
            // tbReason
            // 
            this.tbReason.Location = new System.Drawing.Point(12, 152);
            this.tbReason.MaxLength = 200;
            this.tbReason.Name = "tbReason";
            this.tbReason.Size = new System.Drawing.Size(360, 20);
            this.tbReason.TabIndex = 3;
            // 
            // btnApprove
            // 
            this.btnApprove.Location = new System.Drawing.Point(135, 184);
            this.btnApprove.Name = "btnApprove";
            this.btnApprove.Size = new System.Drawing.Size(75, 23);
            this.btnApprove.TabIndex = 4;
            this.btnApprove.Text = "&Approve";
            this.btnApprove.Click += new System.EventHandler(this.btnApprove_Click);
            // 
            // btnReject
            // 
            this.btnReject.Location = new System.Drawing.Point(216, 184);
            this.btnReject.Name = "btnReject";
            this.btnReject.Size = new System.Drawing.Size(75, 23);
            this.btnReject.TabIndex = 5;
            this.btnReject.Text = "&Reject";
            this.btnReject.Click += new System.EventHandler(this.btnReject_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(297, 184);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "&Close";
            // 
            // ApproveReject
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(384, 219);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnReject);
            this.Controls.Add(this.btnApprove);
            this.Controls.Add(this.tbReason);
            this.Controls.Add(this.lblReason);
            this.Controls.Add(this.lbWeeks);
            this.Controls.Add(this.lblEmployee);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ApproveReject";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Approve Timecard";
            this.Load += new System.EventHandler(this.ApproveReject_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void ApproveReject_Load(object sender, EventArgs e)
        {
            Icon = PelmeviaMembers.AppIcon;
            m_Employee = global::PelmeviaTime.Members.GetEmployeeRecord(m_nEmpKey);
            lblEmployee.Text = global::PelmeviaTime.Members.GetEmployeeName(m_nEmpKey);
            foreach (DateTime dtWeekEnd in global::PelmeviaTime.Members.m_RemoteObject.GetWeekEndsInPayPeriodList(m_nPPOffset))
            {
                WtApprovals oApproval = new WtApprovals();
                oApproval.AddKeyField("emp_key");
                oApproval.AddKeyField("approval_start");
                oApproval.AddKeyField("record_status");
                oApproval.EmpKey = m_nEmpKey;
                // A week ending on the 14th starts on the 8th; .Date drops any time of day so the
                // key matches approval_start.
                oApproval.ApprovalStart = dtWeekEnd.AddDays(-6).Date;
                oApproval.RecordStatus = 1;
                oApproval.ShouldThrowRetrieveError = false;
                // The null check comes first because Waits reads m_Employee's flags; a false
                // Retrieve, a completed row or a part already given each skip the week.
                if (m_Employee != null && oApproval.Retrieve() && !oApproval.ApprovalComplete && Waits(oApproval))
                {
                    m_alApprovals.Add(oApproval);
                    lbWeeks.Items.Add(oApproval.ApprovalStart.ToShortDateString() + " - " + dtWeekEnd.ToShortDateString()
                        + "   " + global::PelmeviaTime.Members.GetTimeFromMinutes(WeekMinutes(oApproval.ApprovalStart)));
                }
            }
            // With no waiting week only Close is usable, so neither handler runs on an empty list.
            btnApprove.Enabled = btnReject.Enabled = m_alApprovals.Count > 0;
        }

        /// <summary>Whether the approval waits for this approver's part.</summary>
        private bool Waits(WtApprovals oApproval)
        {
            if (m_nApproverKey == m_nEmpKey)
            {
                // A date at or below MinSqlDateTime counts as not yet given, so a row the employee
                // already approved is not listed again.
                return m_Employee.ApprovalRequired && oApproval.DataApprovedByEmployee <= global::PelmeviaTime.Members.MinSqlDateTime;
            }
            return m_Employee.ManagerApprovalRequired && oApproval.DateApprovedByManager <= global::PelmeviaTime.Members.MinSqlDateTime;
        }

        /// <summary>The week's paid minutes, as the timecard's save counts them for an approval.</summary>
        private int WeekMinutes(DateTime dtWeekStart)
        {
            WtTotalsWeek oWeek = new WtTotalsWeek();
            oWeek.AddKeyField("emp_key");
            oWeek.AddKeyField("first_day");
            oWeek.EmpKey = m_nEmpKey;
            oWeek.FirstDay = dtWeekStart;
            oWeek.ShouldThrowRetrieveError = false;
            if (oWeek.Retrieve())
            {
                // The total is the sum of five week totals; a week with no totals row counts as 0
                // minutes.
                return oWeek.Regular + oWeek.Ot + oWeek.Ot2 + oWeek.CaPlus + oWeek.AbsenceUnpaid;
            }
            return 0;
        }

        private void btnApprove_Click(object sender, EventArgs e)
        {
            DateTime dtNow = global::PelmeviaTime.Members.GetServerTime();
            foreach (WtApprovals oApproval in m_alApprovals)
            {
                // Drops the emp_key, approval_start and record_status keys from Load so Update is
                // keyed on approval_id only.
                oApproval.ClearKeys();
                oApproval.AddKeyField("approval_id");
                if (m_nApproverKey == m_nEmpKey)
                {
                    oApproval.DataApprovedByEmployee = dtNow;
                }
                else
                {
                    oApproval.DateApprovedByManager = dtNow;
                    oApproval.ApprovedManagerId = m_nApproverKey;
                }
                // Minutes are recomputed at the click, so they reflect the totals at that moment
                // rather than those shown at load.
                oApproval.MinutesApproved = WeekMinutes(oApproval.ApprovalStart);
                // Completion is checked for both parts every time: if both are required and only
                // the manager has now approved, the employee date is still at the minimum, so the
                // result is false.
                oApproval.ApprovalComplete = (!m_Employee.ApprovalRequired || oApproval.DataApprovedByEmployee > global::PelmeviaTime.Members.MinSqlDateTime)
                    && (!m_Employee.ManagerApprovalRequired || oApproval.DateApprovedByManager > global::PelmeviaTime.Members.MinSqlDateTime);
                oApproval.Update();
            }
            DialogResult = DialogResult.OK;
        }

        private void btnReject_Click(object sender, EventArgs e)
        {
            DateTime dtNow = global::PelmeviaTime.Members.GetServerTime();
            foreach (WtApprovals oApproval in m_alApprovals)
            {
                oApproval.ClearKeys();
                oApproval.AddKeyField("approval_id");
                // Every listed week gets the same timestamp and the same reason text;
                // ApprovalComplete is left unchanged.
                oApproval.SetFieldValue("rejected_date", dtNow);
                oApproval.RejectedReason = tbReason.Text;
                oApproval.Update();
            }
            DialogResult = DialogResult.OK;
        }
    }
}
