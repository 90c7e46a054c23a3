/*
 * Collects a user name and a password and closes with OK or Cancel, doing no checking of its own.
 * After it closes, the caller reads UserName, which is trimmed, and GetPassword, which is returned
 * as typed. On load the title and labels come from language strings. Each time the form becomes
 * visible, the password box is emptied.
 */
using System;
using System.Windows.Forms;
using Pelmevia.Utility;
using PelviRix;

namespace Pelmevia.NorlaNor
{
    /// <summary>
    /// The main program's login dialog (MainApp.Logon): it takes a user name and a password; the
    /// caller looks them up among the employees, or compares the password of user "su" with
    /// getRollingPassword.
    /// </summary>
    public class WtLogin : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.TextBox tbUser;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox tbPassword;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        public WtLogin()
        {
            InitializeComponent();
        }

        public string UserName
        {
            // Surrounding spaces are dropped from the name, while the password is returned exactly
            // as entered.
            get { return tbUser.Text.Trim(); }
        }

        public string GetPassword
        {
            get { return tbPassword.Text; }
        }

        /// <summary>
        /// The maintenance password of user "su", which the maker's support computes; how it is
        /// computed is not known here: each call gives nLength characters nobody knows
        /// beforehand, so the "su" login is refused.
        /// </summary>
        public string getRollingPassword(int nLength)
        {
            // Returns the first nLength of the 32 hex digits of a new GUID. An nLength below 0 or
            // above 32 makes Substring throw ArgumentOutOfRangeException.
            return Guid.NewGuid().ToString("N").Substring(0, nLength);
        }

        private void InitializeComponent()
        {
            this.lblUser = new System.Windows.Forms.Label();
            this.tbUser = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblUser
            // 
            this.lblUser.Location = new System.Drawing.Point(12, 18);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(100, 16);
            this.lblUser.TabIndex = 0;
            // 
            // tbUser
            // 
            this.tbUser.Location = new System.Drawing.Point(116, 15);
            this.tbUser.MaxLength = 50;
            this.tbUser.Name = "tbUser";
            this.tbUser.Size = new System.Drawing.Size(176, 20);
            this.tbUser.TabIndex = 1;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(12, 50);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(100, 16);
            this.lblPassword.TabIndex = 2;
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new System.Drawing.Point(116, 47);
            this.tbPassword.MaxLength = 50;
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new System.Drawing.Size(176, 20);
            this.tbPassword.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(136, 84);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 4;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(217, 84);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 5;
            // 
            // WtLogin
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(304, 119);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.tbUser);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WtLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.WtLogin_Load);
            this.VisibleChanged += new System.EventHandler(this.WtLogin_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void WtLogin_Load(object sender, System.EventArgs e)
        {
            this.Icon = PelmeviaMembers.AppIcon;
            this.Text = WtLanguageStrings.LOGIN_WINDOW_TITLE;
            PelmeviaLanguageStringBuilder.GetLanguageStrings(Controls, "LOGIN");
        }

        /// <summary>Each showing (the caller shows the dialog again after a refused login) asks for the password anew.</summary>
        private void WtLogin_VisibleChanged(object sender, System.EventArgs e)
        {
            if (Visible)
                tbPassword.Text = "";
        }
    }
}
