/*
 * Edits the SMTP settings the time server uses. Load fills the controls from the remote
 * GetSMTPConfiguration call and decrypts a non-empty stored password for display. The ref values
 * start at port 25, empty strings and false. OK writes each field under
 * SystemSetup.SERVER_OPTIONS_KEY, encrypting a non-empty password, and Cancel writes nothing.
 */
using System;
using System.Windows.Forms;
using Pelmevia.Utility;
using Members = global::PelmeviaTime.Members;

namespace Pelmevia.NorlaNor
{
    /// <summary>
    /// How the time server sends e-mail (system setup, Options): the server's SMTP settings
    /// (GetSMTPConfiguration) are shown, and OK stores them in the values under the server's
    /// Options key that it reads (the password encrypted, as the server decrypts it).
    /// </summary>
    class EmailSettingsDlg : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblServer;
        private TextBox tbServer;
        private Label lblPort;
        private NumericUpDown numPort;
        private Label lblSender;
        private TextBox tbSender;
        private Label lblPassword;
        private TextBox tbPassword;
        private CheckBox cbUseSsl;
        private CheckBox cbLoginRequired;
        private Button btnOK;
        private Button btnCancel;

        public EmailSettingsDlg()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The four label and box rows are laid out in a loop, 30 pixels apart, with tab indexes 2i
        /// and 2i+1, so the port box sits at index 1 of both arrays.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblServer = new System.Windows.Forms.Label();
            this.tbServer = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.numPort = new System.Windows.Forms.NumericUpDown();
            this.lblSender = new System.Windows.Forms.Label();
            this.tbSender = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.cbUseSsl = new System.Windows.Forms.CheckBox();
            this.cbLoginRequired = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numPort)).BeginInit();
            this.SuspendLayout();
            Label[] labels = { lblServer, lblPort, lblSender, lblPassword };
            Control[] boxes = { tbServer, numPort, tbSender, tbPassword };
            string[] names = { "Server", "Port", "Sender", "Password" };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].Location = new System.Drawing.Point(12, 15 + 30 * i);
                labels[i].Name = "lbl" + names[i];
                labels[i].Size = new System.Drawing.Size(120, 20);
                labels[i].TabIndex = 2 * i;
                boxes[i].Location = new System.Drawing.Point(140, 13 + 30 * i);
                boxes[i].Name = (i == 1 ? "num" : "tb") + names[i];
                boxes[i].Size = new System.Drawing.Size(200, 20);
                boxes[i].TabIndex = 2 * i + 1;
                this.Controls.Add(labels[i]);
                this.Controls.Add(boxes[i]);
            }
            this.numPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.tbPassword.PasswordChar = '*';
            // 
            // cbUseSsl
            // 
            this.cbUseSsl.Location = new System.Drawing.Point(12, 135);
            this.cbUseSsl.Name = "cbUseSsl";
            this.cbUseSsl.Size = new System.Drawing.Size(328, 20);
            this.cbUseSsl.TabIndex = 8;
            // 
            // cbLoginRequired
            // 
            this.cbLoginRequired.Location = new System.Drawing.Point(12, 160);
            this.cbLoginRequired.Name = "cbLoginRequired";
            this.cbLoginRequired.Size = new System.Drawing.Size(328, 20);
            this.cbLoginRequired.TabIndex = 9;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(184, 195);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 10;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(265, 195);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            // 
            // EmailSettingsDlg
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(352, 230);
            this.Controls.Add(this.cbUseSsl);
            this.Controls.Add(this.cbLoginRequired);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EmailSettingsDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.EmailSettingsDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numPort)).EndInit();
            this.ResumeLayout(false);
        }

        private void EmailSettingsDlg_Load(object sender, EventArgs e)
        {
            Icon = PelmeviaMembers.AppIcon;
            // Captions come from the EMAILSET language strings; the buttons and check boxes get no
            // text here.
            PelmeviaLanguageStringBuilder.GetLanguageStrings(this, "EMAILSET");
            string sServer = "", sSender = "", sKey = "";
            int nPort = 25;
            bool bUseSsl = false, bLoginRequired = false;
            Members.m_RemoteObject.GetSMTPConfiguration(ref sServer, ref sSender, ref nPort, ref sKey, ref bUseSsl, ref bLoginRequired);
            tbServer.Text = sServer;
            // NumericUpDown rejects values outside 1 to 65535, so the port is clamped first: 0
            // becomes 1 and 70000 becomes 65535.
            numPort.Value = Math.Max(numPort.Minimum, Math.Min(numPort.Maximum, nPort));
            tbSender.Text = sSender;
            tbPassword.Text = sKey.Length > 0 ? PelmeviaCrypt.Decrypt(sKey) : "";
            cbUseSsl.Checked = bUseSsl;
            cbLoginRequired.Checked = bLoginRequired;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            PelmeviaRegistry.SetRegistryValue(SystemSetup.SERVER_OPTIONS_KEY, "SMTP Server", tbServer.Text.Trim());
            // The port is stored as an int, and the two check boxes as 1 or 0.
            PelmeviaRegistry.SetRegistryValue(SystemSetup.SERVER_OPTIONS_KEY, "SMTP Port", (int)numPort.Value);
            PelmeviaRegistry.SetRegistryValue(SystemSetup.SERVER_OPTIONS_KEY, "SMTP Sender", tbSender.Text.Trim());
            // An empty password is stored as an empty string without encryption, which is the case
            // Load checks before decrypting.
            PelmeviaRegistry.SetRegistryValue(SystemSetup.SERVER_OPTIONS_KEY, "SMTP Key", tbPassword.Text.Length > 0 ? PelmeviaCrypt.Encrypt(tbPassword.Text) : "");
            PelmeviaRegistry.SetRegistryValue(SystemSetup.SERVER_OPTIONS_KEY, "SMTP Use SSL", cbUseSsl.Checked ? 1 : 0);
            PelmeviaRegistry.SetRegistryValue(SystemSetup.SERVER_OPTIONS_KEY, "SMTP Login Required", cbLoginRequired.Checked ? 1 : 0);
            DialogResult = DialogResult.OK;
        }
    }
}
