/*
 * Lists employees for a pay period under one of five approval filters, and sends approval requests
 * by e-mail. The arrow buttons move m_nPayPeriodOffset, and ShowPayPeriod turns it into m_dtFrom
 * and m_dtTo, which both FillList and the request handler read. Changing the filter refills the
 * list. The request handler reads the SMTP settings, records an open approval for each week of the
 * period, sends one mail per employee, reports the counts and then refills the list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;
using Pelmevia.DataAccess;
using Pelmevia.Generated;
using Pelmevia.NorlaNor.Rules;
using Pelmevia.Utility;

namespace Pelmevia.NorlaNor
{
	/// <summary>
	/// Tools > Request Approval: for a pay period, the employees whose timecards need approval, whose
	/// approval was requested, who worked overtime, who are not yet approved and who are approved
	/// (EmployeeRules). Request Approval records a request for each week of the period for everyone
	/// not yet asked and e-mails it to the employee and the manager who approve, through the SMTP
	/// server of the time server's settings.
	/// </summary>
	public class Approvals : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnPrevious;
		private System.Windows.Forms.Label lblPayPeriod;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Label lblShow;
		private System.Windows.Forms.ComboBox cboShow;
		private System.Windows.Forms.ListView lvEmployees;
		private System.Windows.Forms.ColumnHeader colName;
		private System.Windows.Forms.ColumnHeader colEmail;
		private System.Windows.Forms.ColumnHeader colManagerEmail;
		private System.Windows.Forms.Button btnRequest;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Button btnClose;

		/// <summary>
		/// The arrow buttons move this offset one step at a time, with no bound, and GetPayPeriod
		/// turns it into dates.
		/// </summary>
		private int m_nPayPeriodOffset = 0;
		private DateTime m_dtFrom;
		private DateTime m_dtTo;

		public Approvals()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.btnPrevious = new System.Windows.Forms.Button();
			this.lblPayPeriod = new System.Windows.Forms.Label();
			this.btnNext = new System.Windows.Forms.Button();
			this.lblShow = new System.Windows.Forms.Label();
			this.cboShow = new System.Windows.Forms.ComboBox();
			this.lvEmployees = new System.Windows.Forms.ListView();
			this.colName = new System.Windows.Forms.ColumnHeader();
			this.colEmail = new System.Windows.Forms.ColumnHeader();
			this.colManagerEmail = new System.Windows.Forms.ColumnHeader();
			this.btnRequest = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnPrevious
			// 
			this.btnPrevious.Location = new System.Drawing.Point(12, 12);
			this.btnPrevious.Name = "btnPrevious";
			this.btnPrevious.Size = new System.Drawing.Size(30, 23);
			this.btnPrevious.TabIndex = 0;
			this.btnPrevious.Text = "<";
			this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
			// 
			// lblPayPeriod
			// 
			this.lblPayPeriod.Location = new System.Drawing.Point(48, 17);
			this.lblPayPeriod.Name = "lblPayPeriod";
			this.lblPayPeriod.Size = new System.Drawing.Size(200, 16);
			this.lblPayPeriod.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// btnNext
			// 
			this.btnNext.Location = new System.Drawing.Point(254, 12);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(30, 23);
			this.btnNext.TabIndex = 1;
			this.btnNext.Text = ">";
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// lblShow
			// 
			this.lblShow.Location = new System.Drawing.Point(12, 48);
			this.lblShow.Name = "lblShow";
			this.lblShow.Size = new System.Drawing.Size(50, 16);
			this.lblShow.Text = "Show:";
			// 
			// cboShow
			// 
			this.cboShow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboShow.Items.AddRange(new object[] {
				"Timecards that need approval",
				"Approval requested",
				"Overtime worked",
				"Not approved",
				"Approved"});
			this.cboShow.Location = new System.Drawing.Point(68, 45);
			this.cboShow.Name = "cboShow";
			this.cboShow.Size = new System.Drawing.Size(216, 21);
			this.cboShow.TabIndex = 2;
			this.cboShow.SelectedIndexChanged += new System.EventHandler(this.cboShow_SelectedIndexChanged);
			// 
			// lvEmployees
			// 
			this.lvEmployees.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.colName,
				this.colEmail,
				this.colManagerEmail});
			this.lvEmployees.FullRowSelect = true;
			this.lvEmployees.Location = new System.Drawing.Point(12, 75);
			this.lvEmployees.Name = "lvEmployees";
			this.lvEmployees.Size = new System.Drawing.Size(480, 220);
			this.lvEmployees.TabIndex = 3;
			this.lvEmployees.View = System.Windows.Forms.View.Details;
			this.colName.Text = "Employee";
			this.colName.Width = 170;
			this.colEmail.Text = "E-mail";
			this.colEmail.Width = 150;
			this.colManagerEmail.Text = "Manager e-mail";
			this.colManagerEmail.Width = 150;
			// 
			// btnRequest
			// 
			this.btnRequest.Location = new System.Drawing.Point(362, 12);
			this.btnRequest.Name = "btnRequest";
			this.btnRequest.Size = new System.Drawing.Size(130, 23);
			this.btnRequest.TabIndex = 4;
			this.btnRequest.Text = "&Request Approval";
			this.btnRequest.Click += new System.EventHandler(this.btnRequest_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.Location = new System.Drawing.Point(12, 305);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(75, 23);
			this.btnHelp.TabIndex = 6;
			this.btnHelp.Text = "&Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnClose.Location = new System.Drawing.Point(417, 305);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 5;
			this.btnClose.Text = "&Close";
			// 
			// Approvals
			// 
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(504, 340);
			this.Controls.Add(this.btnPrevious);
			this.Controls.Add(this.lblPayPeriod);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.lblShow);
			this.Controls.Add(this.cboShow);
			this.Controls.Add(this.lvEmployees);
			this.Controls.Add(this.btnRequest);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Approvals";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Request Approval";
			this.Load += new System.EventHandler(this.Approvals_Load);
			this.ResumeLayout(false);
		}

		private void Approvals_Load(object sender, System.EventArgs e)
		{
			this.Icon = PelmeviaMembers.AppIcon;
			ShowPayPeriod();
		}

		private void btnPrevious_Click(object sender, System.EventArgs e)
		{
			m_nPayPeriodOffset--;
			ShowPayPeriod();
		}

		private void btnNext_Click(object sender, System.EventArgs e)
		{
			m_nPayPeriodOffset++;
			ShowPayPeriod();
		}

		private void ShowPayPeriod()
		{
			// Both dates are written by ref here and must be set before FillList runs.
			global::PelmeviaTime.Members.GetPayPeriod(m_nPayPeriodOffset, ref m_dtFrom, ref m_dtTo);
			lblPayPeriod.Text = m_dtFrom.ToShortDateString() + " - " + m_dtTo.ToShortDateString();
			// On the first show the index is -1. Setting it raises SelectedIndexChanged, which
			// already calls FillList, so calling FillList here as well would fill the list twice.
			if (cboShow.SelectedIndex < 0)
			{
				cboShow.SelectedIndex = 0;	// fills the list
			}
			else
			{
				FillList();
			}
		}

		private void cboShow_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			FillList();
		}

		private void FillList()
		{
			string sMsg = "";
			ArrayList alEmpKeys;
			// Cases follow the combo's item order. Index 0, and any index not listed, falls to the
			// default "need approval" query.
			switch (cboShow.SelectedIndex)
			{
				case 1:
					alEmpKeys = EmployeeRules.GetEmployeesWhoseTimeCardsHaveSetToBeApproved(m_dtFrom, m_dtTo, ref sMsg);
					break;
				case 2:
					alEmpKeys = EmployeeRules.GetEmployeesWhoWorkOvertime(m_dtFrom, m_dtTo, ref sMsg);
					break;
				case 3:
					alEmpKeys = EmployeeRules.GetEmployeesWhoseTimeCardsNotApproved(m_dtFrom, m_dtTo, ref sMsg);
					break;
				case 4:
					alEmpKeys = EmployeeRules.GetEmployeesWhoseTimeCardsApproved(m_dtFrom, m_dtTo, ref sMsg);
					break;
				default:
					alEmpKeys = EmployeeRules.GetEmployeesWhoNeedTimeCardApproval(m_dtFrom, m_dtTo, ref sMsg);
					break;
			}

			lvEmployees.Items.Clear();
			foreach (int nEmpKey in alEmpKeys)
			{
				ListViewItem item = new ListViewItem(global::PelmeviaTime.Members.GetEmployeeName(nEmpKey));
				item.SubItems.Add(EmployeeRules.GetEmployeeEmail(nEmpKey));
				item.SubItems.Add(EmployeeRules.GetEmployeeManagerEmail(nEmpKey));
				// The employee key is kept in Tag; the displayed name and e-mail columns are
				// looked up again on each fill.
				item.Tag = nEmpKey;
				lvEmployees.Items.Add(item);
			}
			// Any message the query returned by ref is shown after the list is filled, even when
			// rows were found.
			if (sMsg.Length > 0)
			{
				MessageBox.Show(sMsg, this.Text);
			}
		}

		/// <summary>
		/// For each employee whose timecards request approval: an approval row for each week of the
		/// pay period that has none, and one e-mail to the employee (approval required) and to the
		/// manager (manager approval, or approval of overtime only).
		/// </summary>
		private void btnRequest_Click(object sender, System.EventArgs e)
		{
			string sServer = "", sSender = "", sKey = "";
			int nPort = 25;
			bool bSsl = false, bLogin = false;
			global::PelmeviaTime.Members.m_RemoteObject.GetSMTPConfiguration(ref sServer, ref sSender, ref nPort, ref sKey, ref bSsl, ref bLogin);
			// Returns before any approval rows are recorded, so a missing server leaves the
			// database untouched.
			if (sServer.Length == 0)
			{
				MessageBox.Show("No SMTP server is set in the time server's settings.", this.Text);
				return;
			}

			string sMsg = "";
			// The requests act on this query's employees, whatever filter or selection the list
			// currently shows.
			ArrayList alEmpKeys = EmployeeRules.GetEmployeesWhoseTimeCardsRequestApproval(m_dtFrom, m_dtTo, ref sMsg);
			DateTime[] adtWeekEnds = global::PelmeviaTime.Members.m_RemoteObject.GetWeekEndsInPayPeriodListFromPPInterval(m_dtFrom, m_dtTo);
			int nSent = 0;
			List<string> alNotSent = new List<string>();

			try
			{
				this.Cursor = Cursors.WaitCursor;
				using (SmtpClient smtp = new SmtpClient(sServer, nPort))
				{
					smtp.EnableSsl = bSsl;
					// Credentials are set only when the login flag is on; the sender address
					// serves as the user name.
					if (bLogin)
					{
						smtp.Credentials = new NetworkCredential(sSender, PelmeviaCrypt.Decrypt(sKey));
					}

					foreach (int nEmpKey in alEmpKeys)
					{
						foreach (DateTime dtWeekEnd in adtWeekEnds)
						{
							// Each week starts six days before its end date, so a week ending on
							// the 14th runs from the 8th to the 14th, seven days inclusive. Rows
							// are recorded before the addresses are checked, so employees with no
							// address still get them.
							RecordRequest(nEmpKey, dtWeekEnd.Date.AddDays(-6), dtWeekEnd.Date);
						}

						List<string> alTo = new List<string>();
						if (EmployeeRules.EmployeeRequiresEmployeeApproval(nEmpKey) && EmployeeRules.GetEmployeeEmail(nEmpKey).Length > 0)
						{
							alTo.Add(EmployeeRules.GetEmployeeEmail(nEmpKey));
						}
						if ((EmployeeRules.EmployeeRequiresManagerApproval(nEmpKey) || EmployeeRules.EmployeeRequiresManagerApprovalOvertimeOnly(nEmpKey))
							&& EmployeeRules.GetEmployeeManagerEmail(nEmpKey).Length > 0)
						{
							alTo.Add(EmployeeRules.GetEmployeeManagerEmail(nEmpKey));
						}

						string sName = global::PelmeviaTime.Members.GetEmployeeName(nEmpKey);
						// Employees with no recipient are listed in the summary and are not
						// counted as sent.
						if (alTo.Count == 0)
						{
							alNotSent.Add(sName);
							continue;
						}
						using (MailMessage mail = new MailMessage())
						{
							mail.From = new MailAddress(sSender);
							foreach (string sTo in alTo)
							{
								mail.To.Add(sTo);
							}
							mail.Subject = "Timecard approval requested: " + sName + ", " + lblPayPeriod.Text;
							mail.Body = "The timecard of " + sName + " for the pay period " + lblPayPeriod.Text +
								" is ready for approval. Please review and approve it.\r\n";
							// If Send throws, the catch below stops the whole loop: rows already
							// inserted remain, later employees are skipped, and no summary or
							// refill follows.
							smtp.Send(mail);
						}
						nSent++;
					}
				}
			}
			catch (Exception exc)
			{
				PelmeviaLogger.Log(WtLogLevel.Error, "Approvals: request failed: " + exc.Message);
				MessageBox.Show("The approval requests could not be sent: " + exc.Message, this.Text);
				return;
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}

			// nSent counts employees mailed, not weeks recorded or individual recipients.
			string sResult = "Approval was requested of " + nSent + " employee(s).";
			if (alNotSent.Count > 0)
			{
				sResult += "\r\nNo e-mail address for: " + string.Join("; ", alNotSent.ToArray());
			}
			MessageBox.Show(sResult, this.Text);
			// The list is refilled so that the current filter reflects the new requests.
			FillList();
		}

		/// <summary>An open approval of the week, unless the employee has one already.</summary>
		private static void RecordRequest(int nEmpKey, DateTime dtWeekStart, DateTime dtWeekEnd)
		{
			// The key fields make RetrieveArray look for a row of this employee and week start
			// with record_status 1, and only then insert, so repeated requests don't duplicate a
			// week.
			WtApprovals approval = new WtApprovals();
			approval.AddKeyField("emp_key");
			approval.EmpKey = nEmpKey;
			approval.AddKeyField("approval_start");
			approval.ApprovalStart = dtWeekStart;
			approval.AddKeyField("record_status");
			approval.RecordStatus = 1;
			if (approval.RetrieveArray().Length == 0)
			{
				approval.SetFieldValue("approval_end", dtWeekEnd);
				approval.ApprovalComplete = false;
				// The request time is the local time of this machine.
				approval.SetFieldValue("date_approval_requested", DateTime.Now);
				approval.Insert();
			}
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			PelmeviaHelp.ShowHelpTopic(3);
		}
	}
}
