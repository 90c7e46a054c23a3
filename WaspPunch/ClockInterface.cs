/*
 * Checks a badge and an optional job number against the remote time server, sends a manual punch
 * record, then reads back the employee's name, in/out status and server time for the status line.
 * Each click of Submit gets a new remote object from WaspPunchGlobal and makes all its server
 * calls through it. Load sets the text of each control and hides the job controls on LORRITOR
 * servers. ProcessDialogKey works with the AcceptButton so that Return first moves to the job box
 * and then submits. After a punch succeeds, the Clear handler resets the boxes; after a failure,
 * the typed text stays selected so it can be corrected.
 */
using System;
using System.Windows.Forms;
using Pelmevia.Utility;
using PelviRix;
using PelmeviaTime;

namespace Pelmevia.WaspPunch
{
	/// <summary>
	/// The clock of prompt mode: one PC punches for everyone. An employee types a badge number and,
	/// unless the server is a LORRITOR one, a job number (blank for none), and Submit (or Return)
	/// sends the punch as the punch window does. The line below shows the employee's name, in or
	/// out, and the server's time, or why the punch was refused; then the boxes are cleared for
	/// the next employee. The dialog stays open until it is closed.
	/// </summary>
	public class ClockInterface : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblBadgeNumber;
		private System.Windows.Forms.TextBox txtBadgeNumber;
		private System.Windows.Forms.Label lblJob;
		private System.Windows.Forms.TextBox txtJob;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.Button btnSubmit;
		private System.Windows.Forms.Button btnClear;
		private System.Windows.Forms.Button btnClose;

		public ClockInterface()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblBadgeNumber = new System.Windows.Forms.Label();
			this.txtBadgeNumber = new System.Windows.Forms.TextBox();
			this.lblJob = new System.Windows.Forms.Label();
			this.txtJob = new System.Windows.Forms.TextBox();
			this.lblStatus = new System.Windows.Forms.Label();
			this.btnSubmit = new System.Windows.Forms.Button();
			this.btnClear = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblBadgeNumber
			// 
			this.lblBadgeNumber.Location = new System.Drawing.Point(16, 16);
			this.lblBadgeNumber.Size = new System.Drawing.Size(160, 20);
			this.lblBadgeNumber.TabIndex = 0;
			// 
			// txtBadgeNumber
			// 
			this.txtBadgeNumber.Location = new System.Drawing.Point(16, 36);
			this.txtBadgeNumber.Size = new System.Drawing.Size(160, 20);
			this.txtBadgeNumber.TabIndex = 1;
			// 
			// lblJob
			// 
			this.lblJob.Location = new System.Drawing.Point(188, 16);
			this.lblJob.Size = new System.Drawing.Size(160, 20);
			this.lblJob.TabIndex = 2;
			// 
			// txtJob
			// 
			this.txtJob.Location = new System.Drawing.Point(188, 36);
			this.txtJob.Size = new System.Drawing.Size(160, 20);
			this.txtJob.TabIndex = 3;
			// 
			// lblStatus
			// 
			this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblStatus.Location = new System.Drawing.Point(16, 72);
			this.lblStatus.Size = new System.Drawing.Size(332, 40);
			this.lblStatus.TabIndex = 4;
			// 
			// btnSubmit
			// 
			this.btnSubmit.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSubmit.Location = new System.Drawing.Point(111, 124);
			this.btnSubmit.TabIndex = 5;
			this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
			// 
			// btnClear
			// 
			this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnClear.Location = new System.Drawing.Point(192, 124);
			this.btnClear.TabIndex = 6;
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnClose.Location = new System.Drawing.Point(273, 124);
			this.btnClose.TabIndex = 7;
			// 
			// ClockInterface
			// 
			this.AcceptButton = this.btnSubmit;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(364, 160);
			this.Controls.Add(this.lblBadgeNumber);
			this.Controls.Add(this.txtBadgeNumber);
			this.Controls.Add(this.lblJob);
			this.Controls.Add(this.txtJob);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.btnSubmit);
			this.Controls.Add(this.btnClear);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ClockInterface";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.ClockInterface_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void ClockInterface_Load(object sender, System.EventArgs e)
		{
			if (PelmeviaMembers.AppIcon != null)
				this.Icon = PelmeviaMembers.AppIcon;
			this.Text = WtLanguageStrings.APP_TITLE;
			lblBadgeNumber.Text = WtLanguageStrings.LBL_BADGE_NUMBER;
			lblJob.Text = WtLanguageStrings.LBL_JOB;
			btnSubmit.Text = WtLanguageStrings.BTN_SUBMIT;
			btnClear.Text = WtLanguageStrings.BTN_CLR;
			btnClose.Text = WtLanguageStrings.BTN_CLOSE;
			lblStatus.Text = "";
			if (Members.IsLORRITOR)
			{
				lblJob.Visible = false;
				txtJob.Visible = false;
			}
		}

		/// <summary>
		/// Return is caught only while the badge box has focus and the job box is visible; in every
		/// other case the base handling fires the AcceptButton, so on LORRITOR servers Return in
		/// the badge box submits at once.
		/// </summary>
		protected override bool ProcessDialogKey(System.Windows.Forms.Keys keyData)
		{
			// Return after the badge goes on to the job box, where Return submits.
			if (keyData == Keys.Return && txtBadgeNumber.Focused && txtJob.Visible)
			{
				txtJob.Focus();
				return true;
			}
			return base.ProcessDialogKey(keyData);
		}

		private void btnClear_Click(object sender, System.EventArgs e)
		{
			txtBadgeNumber.Text = "";
			txtJob.Text = "";
			txtBadgeNumber.Focus();
		}

		private void btnSubmit_Click(object sender, System.EventArgs e)
		{
			string sBadge = txtBadgeNumber.Text.Trim();
			// When the job box is hidden the job is empty, so leftover text in it never reaches
			// the server.
			string sJob = txtJob.Visible ? txtJob.Text.Trim() : "";
			// An empty badge only moves focus back to the badge box; the status text stays as it
			// was and no server call is made.
			if (sBadge.Length == 0)
			{
				txtBadgeNumber.Focus();
				return;
			}
			try
			{
				this.Cursor = Cursors.WaitCursor;
				// Submit is disabled while the remote calls run; the finally block turns it back
				// on along every path, including the early returns.
				btnSubmit.Enabled = false;
				PelmeviaTimeRemoteInterface remote = new WaspPunchGlobal().remoteObject();
				if (!remote.EmployeeNumberConfirm(sBadge))
				{
					lblStatus.Text = WtLanguageStrings.LBL_BAD_BADGE_NUMBER;
					txtBadgeNumber.SelectAll();
					txtBadgeNumber.Focus();
					return;
				}
				// A blank job is not confirmed and is punched with an empty job code.
				if (sJob.Length > 0 && !remote.JobNumberConfirm(sJob))
				{
					lblStatus.Text = WtLanguageStrings.LBL_BAD_PROJECT_NUMBER;
					txtJob.SelectAll();
					txtJob.Focus();
					return;
				}
				PelmeviaLogger.Log(WtLogLevel.Debug, "Prompt Punch: " + sBadge);
				ClockPunchRecord cpr = new ClockPunchRecord();
				cpr.IpAddress = "PC PUNCH";
				cpr.PunchID = sBadge;
				cpr.JobCode = sJob;
				cpr.UseServerTime = true;
				cpr.PunchEvent = "0";
				remote.DoManualPunch(cpr);

				// The status code is 0 for out and -1 for no status; any other value means in.
				int nInOut = remote.GetInOutStatus(sBadge);
				lblStatus.Text = remote.GetEmployeeName(remote.GetEmployeeKeyFromBadgeNumber(sBadge)) + "   " +
					(nInOut == 0 ? WtLanguageStrings.LBL_OUT : (nInOut == -1 ? "" : WtLanguageStrings.LBL_IN)) + "   " +
					remote.GetServerTime().ToString();
				// The handler ignores its arguments, so nulls are passed; it clears both boxes and
				// moves focus to the badge box but leaves lblStatus alone, so the result stays on
				// screen.
				btnClear_Click(null, null);
			}
			catch (Exception ex)
			{
				PelmeviaLogger.Log(WtLogLevel.Error, "Prompt Punch Exception " + ex.Message);
				// On an exception the boxes are not cleared, so the same entry can be submitted
				// again.
				lblStatus.Text = ex.Message;
			}
			finally
			{
				this.Cursor = Cursors.Default;
				btnSubmit.Enabled = true;
			}
		}
	}
}
