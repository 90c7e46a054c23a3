/*
 * Asks for a licence key and records whether it was accepted. The Activate button and Enter both
 * call Activate. Activate strips dashes and spaces, has WtBcKey.ValidateKey judge the key, stores
 * the answer in m_bAllowPass and logs it. On acceptance the dialog closes with OK; otherwise a
 * warning is shown and the key is selected for retyping. Exit and Escape close with Cancel and
 * leave AllowPass false. On load the form takes the program's icon when PelmeviaMembers.AppIcon is
 * set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Pelmevia.Utility
{
    /// <summary>
    /// Shown at start when the time server reports that the suite is not activated (startup packet
    /// nPassID other than -1). The user may enter a licence key to activate; the key is checked and
    /// stored by the licence-key library (WtBcKey). AllowPass is true only after a key was
    /// accepted; the caller stops the program otherwise.
    /// </summary>
    public class FormActivateLicense : System.Windows.Forms.Form
    {
        /// <summary>The product number of the suite's keys (the time server's).</summary>
        private const int PRODUCT_ID = 7;

        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Label lblKey;
        private System.Windows.Forms.TextBox txtKey;
        private System.Windows.Forms.Button btnActivate;
        private System.Windows.Forms.Button btnExit;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Each call of Activate sets this, so a refused attempt after an accepted one turns it
        /// back to false.
        /// </summary>
        private bool m_bAllowPass = false;

        public FormActivateLicense()
        {
            InitializeComponent();
        }

        public bool AllowPass
        {
            get { return m_bAllowPass; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblInfo = new System.Windows.Forms.Label();
            this.lblKey = new System.Windows.Forms.Label();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.btnActivate = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(12, 12);
            this.lblInfo.Size = new System.Drawing.Size(336, 48);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "This installation is not activated. Enter your licence key and choose Activate, or choose Exit.";
            // 
            // lblKey
            // 
            this.lblKey.Location = new System.Drawing.Point(12, 72);
            this.lblKey.Size = new System.Drawing.Size(80, 16);
            this.lblKey.TabIndex = 1;
            this.lblKey.Text = "Licence &key:";
            // 
            // txtKey
            // 
            this.txtKey.Location = new System.Drawing.Point(96, 69);
            this.txtKey.Size = new System.Drawing.Size(252, 20);
            this.txtKey.TabIndex = 2;
            // 
            // btnActivate
            // 
            this.btnActivate.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnActivate.Location = new System.Drawing.Point(192, 104);
            this.btnActivate.TabIndex = 3;
            this.btnActivate.Text = "&Activate";
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnExit.Location = new System.Drawing.Point(273, 104);
            this.btnExit.TabIndex = 4;
            this.btnExit.Text = "E&xit";
            // 
            // FormActivateLicense
            // 
            this.AcceptButton = this.btnActivate;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(360, 139);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblKey);
            this.Controls.Add(this.txtKey);
            this.Controls.Add(this.btnActivate);
            this.Controls.Add(this.btnExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormActivateLicense";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Activation";
            this.Load += new System.EventHandler(this.FormActivateLicense_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FormActivateLicense_Load(object sender, EventArgs e)
        {
            if (PelmeviaMembers.AppIcon != null)
                this.Icon = PelmeviaMembers.AppIcon;
        }

        /// <summary>
        /// Has the licence-key library check and store the key; true when it was accepted.
        /// </summary>
        public bool Activate(string sKey)
        {
            // Dashes and spaces are dropped before the check, so "AB12-CD34 EF" is checked as
            // "AB12CD34EF".
            sKey = sKey.Replace("-", "").Replace(" ", "").Trim();
            // A key that is empty after stripping is refused without calling the library.
            m_bAllowPass = sKey.Length > 0 && WtBcKey.ValidateKey(true, PRODUCT_ID, sKey);
            PelmeviaLogger.Log(WtLogLevel.Info, "Activation " + (m_bAllowPass ? "accepted" : "refused"));
            return m_bAllowPass;
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            if (Activate(txtKey.Text))
            {
                this.DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                MessageBox.Show("The licence key was not accepted.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtKey.SelectAll();
                txtKey.Focus();
            }
        }
    }
}
