using System;
using System.Windows.Forms;
using Pelmevia.NorlaNor.Rules;
using Pelmevia.Utility;
using PelviRix;

namespace Pelmevia.NorlaNor
{
    /// <summary>
    /// The main program's About (Help > About): the versions of the program, the time server it
    /// uses and the database, and the licence (key, employees and managers allowed and in use).
    /// Copy puts these lines on the clipboard.
    /// </summary>
    public class About : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox gbVersion;
        private System.Windows.Forms.Label lblApplicationVersion;
        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.Label lblServerVersion;
        private System.Windows.Forms.Label lblDatabaseVersion;
        private System.Windows.Forms.GroupBox gbLicense;
        private System.Windows.Forms.Label lblLicenseKey;
        private System.Windows.Forms.Label lblEmployeesAllowed;
        private System.Windows.Forms.Label lblEmployeesUsed;
        private System.Windows.Forms.Label lblManagersAllowed;
        private System.Windows.Forms.Label lblManagersUsed;
        private System.Windows.Forms.Label lblCopyright;
        private System.Windows.Forms.Button btnClip;
        private System.Windows.Forms.Button btnDone;

        public About()
        {
            InitializeComponent();
        }

        /// <summary>
        /// No label gets Text here; the captions come from the language strings at Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbVersion = new System.Windows.Forms.GroupBox();
            this.lblApplicationVersion = new System.Windows.Forms.Label();
            this.lblServer = new System.Windows.Forms.Label();
            this.lblServerVersion = new System.Windows.Forms.Label();
            this.lblDatabaseVersion = new System.Windows.Forms.Label();
            this.gbLicense = new System.Windows.Forms.GroupBox();
            this.lblLicenseKey = new System.Windows.Forms.Label();
            this.lblEmployeesAllowed = new System.Windows.Forms.Label();
            this.lblEmployeesUsed = new System.Windows.Forms.Label();
            this.lblManagersAllowed = new System.Windows.Forms.Label();
            this.lblManagersUsed = new System.Windows.Forms.Label();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.btnClip = new System.Windows.Forms.Button();
            this.btnDone = new System.Windows.Forms.Button();
            this.gbVersion.SuspendLayout();
            this.gbLicense.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbVersion
            // 
            this.gbVersion.Controls.Add(this.lblApplicationVersion);
            this.gbVersion.Controls.Add(this.lblServer);
            this.gbVersion.Controls.Add(this.lblServerVersion);
            this.gbVersion.Controls.Add(this.lblDatabaseVersion);
            this.gbVersion.Location = new System.Drawing.Point(12, 12);
            this.gbVersion.Name = "gbVersion";
            this.gbVersion.Size = new System.Drawing.Size(360, 112);
            this.gbVersion.TabIndex = 0;
            this.gbVersion.TabStop = false;
            // 
            // lblApplicationVersion
            // 
            this.lblApplicationVersion.Location = new System.Drawing.Point(12, 20);
            this.lblApplicationVersion.Name = "lblApplicationVersion";
            this.lblApplicationVersion.Size = new System.Drawing.Size(336, 16);
            this.lblApplicationVersion.TabIndex = 0;
            // 
            // lblServer
            // 
            this.lblServer.Location = new System.Drawing.Point(12, 42);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(336, 16);
            this.lblServer.TabIndex = 1;
            // 
            // lblServerVersion
            // 
            this.lblServerVersion.Location = new System.Drawing.Point(12, 64);
            this.lblServerVersion.Name = "lblServerVersion";
            this.lblServerVersion.Size = new System.Drawing.Size(336, 16);
            this.lblServerVersion.TabIndex = 2;
            // 
            // lblDatabaseVersion
            // 
            this.lblDatabaseVersion.Location = new System.Drawing.Point(12, 86);
            this.lblDatabaseVersion.Name = "lblDatabaseVersion";
            this.lblDatabaseVersion.Size = new System.Drawing.Size(336, 16);
            this.lblDatabaseVersion.TabIndex = 3;
            // 
            // gbLicense
            // 
            this.gbLicense.Controls.Add(this.lblLicenseKey);
            this.gbLicense.Controls.Add(this.lblEmployeesAllowed);
            this.gbLicense.Controls.Add(this.lblEmployeesUsed);
            this.gbLicense.Controls.Add(this.lblManagersAllowed);
            this.gbLicense.Controls.Add(this.lblManagersUsed);
            this.gbLicense.Location = new System.Drawing.Point(12, 132);
            this.gbLicense.Name = "gbLicense";
            this.gbLicense.Size = new System.Drawing.Size(360, 134);
            this.gbLicense.TabIndex = 1;
            this.gbLicense.TabStop = false;
            // 
            // lblLicenseKey
            // 
            this.lblLicenseKey.Location = new System.Drawing.Point(12, 20);
            this.lblLicenseKey.Name = "lblLicenseKey";
            this.lblLicenseKey.Size = new System.Drawing.Size(336, 16);
            this.lblLicenseKey.TabIndex = 0;
            // 
            // lblEmployeesAllowed
            // 
            this.lblEmployeesAllowed.Location = new System.Drawing.Point(12, 42);
            this.lblEmployeesAllowed.Name = "lblEmployeesAllowed";
            this.lblEmployeesAllowed.Size = new System.Drawing.Size(336, 16);
            this.lblEmployeesAllowed.TabIndex = 1;
            // 
            // lblEmployeesUsed
            // 
            this.lblEmployeesUsed.Location = new System.Drawing.Point(12, 64);
            this.lblEmployeesUsed.Name = "lblEmployeesUsed";
            this.lblEmployeesUsed.Size = new System.Drawing.Size(336, 16);
            this.lblEmployeesUsed.TabIndex = 2;
            // 
            // lblManagersAllowed
            // 
            this.lblManagersAllowed.Location = new System.Drawing.Point(12, 86);
            this.lblManagersAllowed.Name = "lblManagersAllowed";
            this.lblManagersAllowed.Size = new System.Drawing.Size(336, 16);
            this.lblManagersAllowed.TabIndex = 3;
            // 
            // lblManagersUsed
            // 
            this.lblManagersUsed.Location = new System.Drawing.Point(12, 108);
            this.lblManagersUsed.Name = "lblManagersUsed";
            this.lblManagersUsed.Size = new System.Drawing.Size(336, 16);
            this.lblManagersUsed.TabIndex = 4;
            // 
            // lblCopyright
            // 
            this.lblCopyright.Location = new System.Drawing.Point(12, 274);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(360, 16);
            this.lblCopyright.TabIndex = 2;
            // 
            // btnClip
            // 
            this.btnClip.Location = new System.Drawing.Point(12, 302);
            this.btnClip.Name = "btnClip";
            this.btnClip.Size = new System.Drawing.Size(120, 24);
            this.btnClip.TabIndex = 3;
            this.btnClip.Click += new System.EventHandler(this.btnClip_Click);
            // 
            // btnDone
            // 
            this.btnDone.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnDone.Location = new System.Drawing.Point(252, 302);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(120, 24);
            this.btnDone.TabIndex = 4;
            // 
            // About
            // 
            this.AcceptButton = this.btnDone;
            this.CancelButton = this.btnDone;
            this.ClientSize = new System.Drawing.Size(384, 338);
            this.Controls.Add(this.gbVersion);
            this.Controls.Add(this.gbLicense);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.btnClip);
            this.Controls.Add(this.btnDone);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.Load += new System.EventHandler(this.About_Load);
            this.gbVersion.ResumeLayout(false);
            this.gbLicense.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void About_Load(object sender, System.EventArgs e)
        {
            this.Icon = PelmeviaMembers.AppIcon;
            // The values below are appended with +=, so the captions must be in place first.
            PelmeviaLanguageStringBuilder.GetLanguageStrings(Controls, "ABOUT");
            // The startup packet gives the allowed employee and manager counts.
            global::PelmeviaTime.StartupPacket packet = global::PelmeviaTime.Members.m_StartupPacket;
            lblApplicationVersion.Text += " " + global::PelmeviaTime.Members.m_sAppVersion + " " + WtLanguageStrings.ABOUT_BUILD + " " + global::PelmeviaTime.Members.m_sBuild;
            // Shown as caption, then server name and port joined by ":".
            lblServer.Text += " " + global::PelmeviaTime.Members.m_sServer + ":" + global::PelmeviaTime.Members.m_nPort;
            lblServerVersion.Text += " " + global::PelmeviaTime.Members.m_sServerVersion;
            lblDatabaseVersion.Text += " " + global::PelmeviaTime.Members.m_Globals.SysDbVersion;
            lblLicenseKey.Text += " " + PelmeviaMembers.LicenseKey;
            lblEmployeesAllowed.Text += " " + packet.nAllowedUsers;
            lblManagersAllowed.Text += " " + packet.nAllowedManagers;
            // The counts query the database, so a failure here still leaves every other label
            // filled and the form opens.
            try
            {
                lblEmployeesUsed.Text += " " + EmployeeRules.GetUserCount();
                lblManagersUsed.Text += " " + EmployeeRules.GetManagerCount();
            }
            catch (Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Warning, "About: error counting the employees: " + ex.Message);
            }
        }

        private void btnClip_Click(object sender, System.EventArgs e)
        {
            string sText = "";
            // The clipboard text follows this order, not the order of the controls.
            foreach (Label label in new Label[] { lblApplicationVersion, lblServer, lblServerVersion, lblDatabaseVersion, lblLicenseKey, lblEmployeesAllowed, lblEmployeesUsed, lblManagersAllowed, lblManagersUsed })
                sText += label.Text + Environment.NewLine;
            Clipboard.SetText(sText);
        }
    }
}
