/*
 * Checks credentials through a Login created for the WaspPunch calling form and reports the result
 * through read-only properties that the caller reads after the dialog closes. ShowRememberPassword
 * must be set before the dialog loads, because Load fills in the saved name and password from the
 * current user's registry only when the checkbox is visible. On success the saved values are
 * rewritten, or blanked if the box is unchecked, and the dialog closes with OK. Closing it any
 * other way leaves the initial values unchanged.
 */
using System;
using System.Windows.Forms;
using Pelmevia.PelmeviaTime;
using Pelmevia.Utility;
using PelviRix;
using PelmeviaTime;

namespace Pelmevia.WaspPunch
{
	/// <summary>
	/// The login asked for before prompt mode is left. It checks the user name and password as the
	/// program's Login does and tells the caller the employee's SecurityLevel (3 until a login
	/// succeeds), or that the dialog was Cancelled. A wrong name or password keeps the dialog open.
	/// With ShowRememberPassword the user may keep the name and password for the next time.
	/// </summary>
	public class PromptLogin : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblUser;
		private System.Windows.Forms.TextBox txtUser;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.CheckBox cbRemember;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		private int m_nSecurityLevel = 3;
		/// <summary>
		/// This becomes false only after CheckLogin passes, so closing with Cancel, Escape or the
		/// window's close box all count as cancelled.
		/// </summary>
		private bool m_bCancelled = true;

		public PromptLogin()
		{
			InitializeComponent();
		}

		public bool ShowRememberPassword
		{
			get { return cbRemember.Visible; }
			set { cbRemember.Visible = value; }
		}

		public int SecurityLevel
		{
			get { return m_nSecurityLevel; }
		}

		public bool Cancelled
		{
			get { return m_bCancelled; }
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblUser = new System.Windows.Forms.Label();
			this.txtUser = new System.Windows.Forms.TextBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.cbRemember = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblUser
			// 
			this.lblUser.Location = new System.Drawing.Point(12, 18);
			this.lblUser.Size = new System.Drawing.Size(90, 16);
			this.lblUser.TabIndex = 0;
			// 
			// txtUser
			// 
			this.txtUser.Location = new System.Drawing.Point(104, 15);
			this.txtUser.MaxLength = 50;
			this.txtUser.Size = new System.Drawing.Size(176, 20);
			this.txtUser.TabIndex = 1;
			// 
			// lblPassword
			// 
			this.lblPassword.Location = new System.Drawing.Point(12, 50);
			this.lblPassword.Size = new System.Drawing.Size(90, 16);
			this.lblPassword.TabIndex = 2;
			// 
			// txtPassword
			// 
			this.txtPassword.Location = new System.Drawing.Point(104, 47);
			this.txtPassword.MaxLength = 50;
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(176, 20);
			this.txtPassword.TabIndex = 3;
			// 
			// cbRemember
			// 
			this.cbRemember.Location = new System.Drawing.Point(104, 74);
			this.cbRemember.Size = new System.Drawing.Size(176, 20);
			this.cbRemember.TabIndex = 4;
			// 
			// btnOK
			// 
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOK.Location = new System.Drawing.Point(124, 102);
			this.btnOK.TabIndex = 5;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(205, 102);
			this.btnCancel.TabIndex = 6;
			// 
			// PromptLogin
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(292, 137);
			this.Controls.Add(this.lblUser);
			this.Controls.Add(this.txtUser);
			this.Controls.Add(this.lblPassword);
			this.Controls.Add(this.txtPassword);
			this.Controls.Add(this.cbRemember);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PromptLogin";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.PromptLogin_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void PromptLogin_Load(object sender, System.EventArgs e)
		{
			if (PelmeviaMembers.AppIcon != null)
				this.Icon = PelmeviaMembers.AppIcon;
			if (Members.IsLORRITOR)
				this.Text = WtLanguageStrings.LORRITOR_FORM_LOGIN_TITLE;
			else
				this.Text = WtLanguageStrings.FORM_LOGIN_TITLE;
			lblUser.Text = WtLanguageStrings.LBL_USER_NAME;
			lblPassword.Text = WtLanguageStrings.LBL_PASSWORD;
			cbRemember.Text = WtLanguageStrings.LBL_REMEMBER_PASSWORD;
			btnOK.Text = WtLanguageStrings.BTN_LOGIN;
			btnCancel.Text = WtLanguageStrings.BTN_CANCEL;

			if (cbRemember.Visible)
			{
				txtUser.Text = PelmeviaRegistry.GetCurrentUserRegistryValueAsString("Options", "PC Punch User", "");
				string sPassword = PelmeviaRegistry.GetCurrentUserRegistryValueAsString("Options", "PC Punch Password", "");
				// The checkbox is ticked only when a password was stored, not merely a name;
				// Decrypt is called only on a non-empty value.
				cbRemember.Checked = sPassword.Length > 0;
				if (sPassword.Length > 0)
					txtPassword.Text = PelmeviaCrypt.Decrypt(sPassword);
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// A blank or whitespace-only name is rejected before any login attempt, but an empty
			// password is passed on to CheckLogin.
			if (txtUser.Text.Trim().Length == 0)
			{
				MessageBox.Show(WtLanguageStrings.MSG_USERNAME, this.Text);
				txtUser.Focus();
				return;
			}
			try
			{
				Login login = new Login(Login.CallingForm.WaspPunch);
				if (!login.CheckLogin(txtUser.Text, txtPassword.Text))
				{
					MessageBox.Show(WtLanguageStrings.ERROR_LOGIN, this.Text);
					// Only the password is cleared, so the user has to retype just that.
					txtPassword.Text = "";
					txtPassword.Focus();
					return;
				}
				m_nSecurityLevel = login.EmployeeSecurityLevel;
				m_bCancelled = false;
				if (cbRemember.Visible)
				{
					// If the box is unchecked, both stored values are overwritten with empty
					// strings, so the next Load shows empty boxes and an unchecked box; a
					// remembered password is stored encrypted with PelmeviaCrypt.
					PelmeviaRegistry.SetCurrentUserRegistryValue("Options", "PC Punch User", cbRemember.Checked ? txtUser.Text.Trim() : "");
					PelmeviaRegistry.SetCurrentUserRegistryValue("Options", "PC Punch Password", cbRemember.Checked ? PelmeviaCrypt.Encrypt(txtPassword.Text) : "");
				}
				this.DialogResult = DialogResult.OK;
				Close();
			}
			catch (Exception ex)
			{
				// Exceptions from the login check or the registry writes are logged and shown, and
				// the dialog stays open so the user can try again.
				PelmeviaLogger.Log(WtLogLevel.Error, "Prompt Login: " + ex.Message);
				MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
