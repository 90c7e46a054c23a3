using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Pelmevia.DataAccess;
using Pelmevia.Generated;
using Pelmevia.Utility;
using PelviRix;

namespace Pelmevia.PelmeviaTime
{
	/// <summary>
	/// The login dialog of the PC punch, clock setup and job costing programs. An employee signs in
	/// with the login name and password of his employee record (active, record_status 1; the
	/// password is compared encrypted, as stored). LoginOK, EmployeeSecurityLevel (1 administrator,
	/// 2 manager, 3 employee) and BadgeNumber tell the caller who signed in; the caller decides what
	/// each level may do. While no active employee has a login name, nobody could sign in, so the
	/// dialog lets the user in as administrator without asking.
	/// The dialog also connects to the time server when the calling program has not done so.
	/// </summary>
	public class Login : System.Windows.Forms.Form
	{
		public enum CallingForm
		{
			WaspPunch,
			ClockSetup,
			JobCosting,
		};

		private System.Windows.Forms.Label lblUser;
		private System.Windows.Forms.TextBox txtUser;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;

		private CallingForm m_nCallingForm;
		private bool m_bLoginOK = false;
		private int m_nSecurityLevel = 3;
		private string m_sBadgeNumber = "";

		public Login(CallingForm callingForm)
		{
			InitializeComponent();
			m_nCallingForm = callingForm;
		}

		public bool LoginOK
		{
			get { return m_bLoginOK; }
		}

		public int EmployeeSecurityLevel
		{
			get { return m_nSecurityLevel; }
		}

		public string BadgeNumber
		{
			get { return m_sBadgeNumber; }
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblUser = new System.Windows.Forms.Label();
			this.txtUser = new System.Windows.Forms.TextBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblUser
			// 
			this.lblUser.Location = new System.Drawing.Point(12, 18);
			this.lblUser.Size = new System.Drawing.Size(90, 16);
			this.lblUser.TabIndex = 0;
			this.lblUser.Text = "&User name:";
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
			this.lblPassword.Text = "&Password:";
			// 
			// txtPassword
			// 
			this.txtPassword.Location = new System.Drawing.Point(104, 47);
			this.txtPassword.MaxLength = 50;
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(176, 20);
			this.txtPassword.TabIndex = 3;
			// 
			// btnOK
			// 
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOK.Location = new System.Drawing.Point(124, 84);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(205, 84);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			// 
			// Login
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(292, 119);
			this.Controls.Add(this.lblUser);
			this.Controls.Add(this.txtUser);
			this.Controls.Add(this.lblPassword);
			this.Controls.Add(this.txtPassword);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Login";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Log In";
			this.Load += new System.EventHandler(this.Login_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void Login_Load(object sender, System.EventArgs e)
		{
			try
			{
				if (PelmeviaMembers.AppIcon != null)
					this.Icon = PelmeviaMembers.AppIcon;
				switch (m_nCallingForm)
				{
					case CallingForm.ClockSetup:
						this.Text = WtLanguageStrings.TITLE_CLOCK_SETUP;
						break;
					case CallingForm.JobCosting:
						this.Text = WtLanguageStrings.JOBTRACKING_PRODUCT_NAME;
						break;
					default:
						this.Text = WtLanguageStrings.APP_TITLE;
						break;
				}
				this.btnOK.Text = WtLanguageStrings.BUTTON_OK;
				this.btnCancel.Text = WtLanguageStrings.BUTTON_CANCEL;

				ConnectService();
				ConnectDatabase();

				if (!AnyEmployeeLogin())
				{
					m_bLoginOK = true;
					m_nSecurityLevel = 1;
					this.DialogResult = DialogResult.OK;
				}
			}
			catch (Exception ex)
			{
				PelmeviaLogger.Log(WtLogLevel.Error, "Login: " + ex.Message);
				MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Connects Members.m_RemoteObject to the time server named in the current user's settings
		/// (Options "Time Server Name" and "Time Server Port") when the program has not connected.
		/// </summary>
		public static void ConnectService()
		{
			if (global::PelmeviaTime.Members.m_RemoteObject != null)
				return;
			if (global::PelmeviaTime.Members.m_sServer == null || global::PelmeviaTime.Members.m_sServer.Trim().Length == 0)
			{
				global::PelmeviaTime.Members.m_sServer = PelmeviaRegistry.GetCurrentUserRegistryValueAsString("Options", "Time Server Name", "");
				global::PelmeviaTime.Members.m_nPort = PelmeviaRegistry.GetCurrentUserRegistryValueAsInt("Options", "Time Server Port", 0);
			}
			if (global::PelmeviaTime.Members.m_sServer.Trim().Length == 0 || global::PelmeviaTime.Members.m_nPort == 0)
				return;
			global::PelmeviaTime.Members.m_RemoteObject = (global::PelmeviaTime.PelmeviaTimeRemoteInterface)Activator.GetObject(
				typeof(global::PelmeviaTime.PelmeviaTimeRemoteInterface),
				String.Format("tcp://{0}:{1}/PelmeviaTimeRemote", global::PelmeviaTime.Members.m_sServer, global::PelmeviaTime.Members.m_nPort));
		}

		/// <summary>
		/// A program without database settings of its own (the PC punch) reaches the employees in the
		/// database the time server names in its startup packet, as the fingerprint utility does.
		/// </summary>
		private static void ConnectDatabase()
		{
			global::PelmeviaTime.StartupPacket sp = global::PelmeviaTime.Members.m_StartupPacket;
			if (WtDbConnectionMgr.ConnectionString.Length > 0 || sp == null)
				return;
			string sConnection = "data source=" + sp.sDatabaseServer + ";initial catalog=master;persist security info=False;workstation id=Pelmevia Technologies;packet size=4096;";
			if (sp.sIntegrated == "YES")
				sConnection += "Integrated Security=SSPI;";
			else
				sConnection += "user id=" + sp.sDatabaseUser + ";pwd=" + sp.sDatbasePassword + ";";
			if (sp.nTimeout >= 15 && sp.nTimeout <= 150)
				sConnection += "Connect Timeout=" + sp.nTimeout.ToString();
			WtDbConnectionMgr.ConnectionString = sConnection;
			if (sp.sDatabaseName.Length > 0)
				WtDbConnectionMgr.DatabaseName = sp.sDatabaseName;
			WtDbConnectionMgr.SetAnsiWarningOn = sp.bAnsiWarning;
		}

		/// <summary>
		/// True when at least one active employee has a login name.
		/// </summary>
		private static bool AnyEmployeeLogin()
		{
			WtEmployee emp = new WtEmployee();
			emp.AddKeyField("record_status");
			emp.RecordStatus = 1;
			emp.AddKeyField("status");
			emp.Status = "A";
			foreach (WtEmployee e in emp.RetrieveArray())
			{
				if (e.EmpLogin != null && e.EmpLogin.Trim().Length > 0)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Checks a login name and password against the active employees; on success the dialog's
		/// results are set.
		/// </summary>
		public bool CheckLogin(string sUser, string sPassword)
		{
			WtEmployee emp = new WtEmployee();
			emp.AddKeyField("emp_login");
			emp.EmpLogin = sUser.Trim();
			emp.AddKeyField("emp_password");
			emp.EmpPassword = PelmeviaCrypt.Encrypt(sPassword);
			emp.AddKeyField("record_status");
			emp.RecordStatus = 1;
			emp.AddKeyField("status");
			emp.Status = "A";
			WtEmployee[] found = emp.RetrieveArray();
			if (found.Length != 1)
				return false;

			m_bLoginOK = true;
			m_nSecurityLevel = found[0].EmpSecuritylevel;
			m_sBadgeNumber = found[0].BadgeNo;
			return true;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (CheckLogin(txtUser.Text, txtPassword.Text))
				{
					this.DialogResult = DialogResult.OK;
					Close();
				}
				else
				{
					MessageBox.Show("The user name or password is not valid, or the employee is not active.", this.Text,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
					txtPassword.Text = "";
					txtUser.SelectAll();
					txtUser.Focus();
				}
			}
			catch (Exception ex)
			{
				PelmeviaLogger.Log(WtLogLevel.Error, "Login: " + ex.Message);
				MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
