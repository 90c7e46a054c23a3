/*
 * Shows one update-check result. The caller fills the three public fields before the form loads,
 * and Load copies them once into the icon, the label and the link text. Clicking the link passes
 * DownloadLink to Process.Start, and a failure there is only logged as a warning.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Pelmevia.Utility;

namespace Pelmevia.NorlaNor
{
    /// <summary>
    /// The answer of the update check (File > Check For Updates, and at start): the message, marked
    /// as a warning (an optional update) or critical (a mandatory update, or the check failed), and
    /// the link to the download, which opens in the browser.
    /// </summary>
    public class CheckVersionMsg : System.Windows.Forms.Form
    {
        public enum MessageSeverityLevel
        {
            WARNING,
            CRITICAL
        }

        public string MessageToDisplay = "";
        public string DownloadLink = "";
        public MessageSeverityLevel MessageSeverity = MessageSeverityLevel.WARNING;

        private System.Windows.Forms.PictureBox pbSeverity;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.LinkLabel llDownload;
        private System.Windows.Forms.Button btnOK;

        public CheckVersionMsg()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.pbSeverity = new System.Windows.Forms.PictureBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.llDownload = new System.Windows.Forms.LinkLabel();
            this.btnOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbSeverity)).BeginInit();
            this.SuspendLayout();
            // 
            // pbSeverity
            // 
            this.pbSeverity.Location = new System.Drawing.Point(12, 12);
            this.pbSeverity.Name = "pbSeverity";
            this.pbSeverity.Size = new System.Drawing.Size(32, 32);
            this.pbSeverity.TabIndex = 0;
            this.pbSeverity.TabStop = false;
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(56, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(320, 64);
            this.lblMessage.TabIndex = 1;
            // 
            // llDownload
            // 
            this.llDownload.Location = new System.Drawing.Point(56, 80);
            this.llDownload.Name = "llDownload";
            this.llDownload.Size = new System.Drawing.Size(320, 16);
            this.llDownload.TabIndex = 2;
            this.llDownload.TabStop = true;
            this.llDownload.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llDownload_LinkClicked);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(301, 108);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            // 
            // CheckVersionMsg
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(388, 143);
            this.Controls.Add(this.pbSeverity);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.llDownload);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CheckVersionMsg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Check For New Version";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.CheckVersionMsg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbSeverity)).EndInit();
            this.ResumeLayout(false);
        }

        private void CheckVersionMsg_Load(object sender, System.EventArgs e)
        {
            this.Icon = PelmeviaMembers.AppIcon;
            // CRITICAL shows the system error icon; WARNING shows the warning icon.
            pbSeverity.Image = (MessageSeverity == MessageSeverityLevel.CRITICAL ? System.Drawing.SystemIcons.Error : System.Drawing.SystemIcons.Warning).ToBitmap();
            lblMessage.Text = MessageToDisplay;
            llDownload.Text = DownloadLink;
        }

        private void llDownload_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Process.Start with a URL string opens it with the shell's default handler; an
                // empty or malformed link throws and is logged.
                Process.Start(DownloadLink);
            }
            catch (Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Warning, "Error opening the download link: " + ex.Message);
            }
        }
    }
}
