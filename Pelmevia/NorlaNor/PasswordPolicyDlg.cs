/*
 * A fixed-size dialog with five count boxes and one check box. On Load it fills them from the
 * policy object the remote object returns. OK writes all six values as integers under
 * SystemSetup.SERVER_OPTIONS_KEY and closes with DialogResult.OK. Cancel closes without writing
 * anything.
 */
using System;
using System.Windows.Forms;
using Pelmevia.Utility;
using Members = global::PelmeviaTime.Members;

namespace Pelmevia.NorlaNor
{
    /// <summary>
    /// The password policy that new passwords must keep (system setup, Options): the time server's
    /// policy (GetPasswordPolicy, which VerifyPassword checks) is shown, and OK stores it in the
    /// values under the server's Options key that GetPasswordPolicy reads.
    /// </summary>
    class PasswordPolicyDlg : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblMinLength;
        private NumericUpDown numMinLength;
        private Label lblMinNumbers;
        private NumericUpDown numMinNumbers;
        private Label lblMinSymbols;
        private NumericUpDown numMinSymbols;
        private Label lblMinUpperCase;
        private NumericUpDown numMinUpperCase;
        private Label lblMinLowerCase;
        private NumericUpDown numMinLowerCase;
        private CheckBox cbAllowUserName;
        private Button btnOK;
        private Button btnCancel;

        public PasswordPolicyDlg()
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
        /// The five label and box pairs are laid out in a loop. Row i sits at y 15 + 30i, its label
        /// takes tab index 2i and its box 2i + 1, so the pairs use 0..9 and the check box continues
        /// at 10. Each box runs from 0 to 50; the int array {50, 0, 0, 0} is the decimal 50.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMinLength = new System.Windows.Forms.Label();
            this.numMinLength = new System.Windows.Forms.NumericUpDown();
            this.lblMinNumbers = new System.Windows.Forms.Label();
            this.numMinNumbers = new System.Windows.Forms.NumericUpDown();
            this.lblMinSymbols = new System.Windows.Forms.Label();
            this.numMinSymbols = new System.Windows.Forms.NumericUpDown();
            this.lblMinUpperCase = new System.Windows.Forms.Label();
            this.numMinUpperCase = new System.Windows.Forms.NumericUpDown();
            this.lblMinLowerCase = new System.Windows.Forms.Label();
            this.numMinLowerCase = new System.Windows.Forms.NumericUpDown();
            this.cbAllowUserName = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            Label[] labels = { lblMinLength, lblMinNumbers, lblMinSymbols, lblMinUpperCase, lblMinLowerCase };
            NumericUpDown[] nums = { numMinLength, numMinNumbers, numMinSymbols, numMinUpperCase, numMinLowerCase };
            string[] names = { "MinLength", "MinNumbers", "MinSymbols", "MinUpperCase", "MinLowerCase" };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].Location = new System.Drawing.Point(12, 15 + 30 * i);
                labels[i].Name = "lbl" + names[i];
                labels[i].Size = new System.Drawing.Size(200, 20);
                labels[i].TabIndex = 2 * i;
                nums[i].Location = new System.Drawing.Point(220, 13 + 30 * i);
                nums[i].Maximum = new decimal(new int[] { 50, 0, 0, 0 });
                nums[i].Name = "num" + names[i];
                nums[i].Size = new System.Drawing.Size(60, 20);
                nums[i].TabIndex = 2 * i + 1;
                this.Controls.Add(labels[i]);
                this.Controls.Add(nums[i]);
            }
            // 
            // cbAllowUserName
            // 
            this.cbAllowUserName.Location = new System.Drawing.Point(12, 165);
            this.cbAllowUserName.Name = "cbAllowUserName";
            this.cbAllowUserName.Size = new System.Drawing.Size(268, 20);
            this.cbAllowUserName.TabIndex = 10;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(124, 200);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 11;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(205, 200);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 12;
            // 
            // PasswordPolicyDlg
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(292, 235);
            this.Controls.Add(this.cbAllowUserName);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PasswordPolicyDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.PasswordPolicyDlg_Load);
            this.ResumeLayout(false);
        }

        private void PasswordPolicyDlg_Load(object sender, EventArgs e)
        {
            Icon = PelmeviaMembers.AppIcon;
            PelmeviaLanguageStringBuilder.GetLanguageStrings(this, "PWPOLICY");
            global::PelmeviaTime.PasswordPolicy policy = Members.m_RemoteObject.GetPasswordPolicy();
            // Setting a NumericUpDown's Value above its Maximum throws, so larger policy values
            // are capped for display. For example, a minimum length of 64 shows as 50 and is saved
            // as 50 if OK is pressed.
            numMinLength.Value = Math.Min(numMinLength.Maximum, policy.nMinLength);
            numMinNumbers.Value = Math.Min(numMinNumbers.Maximum, policy.nMinNumbers);
            numMinSymbols.Value = Math.Min(numMinSymbols.Maximum, policy.nMinSymbols);
            numMinUpperCase.Value = Math.Min(numMinUpperCase.Maximum, policy.nMinUpperCase);
            numMinLowerCase.Value = Math.Min(numMinLowerCase.Maximum, policy.nMinLowerCase);
            cbAllowUserName.Checked = policy.bAllowUserName;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Each value is written on its own, so a failure partway leaves the earlier values
            // already written.
            PelmeviaRegistry.SetRegistryValue(SystemSetup.SERVER_OPTIONS_KEY, "Password Min Length", (int)numMinLength.Value);
            PelmeviaRegistry.SetRegistryValue(SystemSetup.SERVER_OPTIONS_KEY, "Password Min Numbers", (int)numMinNumbers.Value);
            PelmeviaRegistry.SetRegistryValue(SystemSetup.SERVER_OPTIONS_KEY, "Password Min Symbols", (int)numMinSymbols.Value);
            PelmeviaRegistry.SetRegistryValue(SystemSetup.SERVER_OPTIONS_KEY, "Password Min Upper Case", (int)numMinUpperCase.Value);
            PelmeviaRegistry.SetRegistryValue(SystemSetup.SERVER_OPTIONS_KEY, "Password Min Lower Case", (int)numMinLowerCase.Value);
            PelmeviaRegistry.SetRegistryValue(SystemSetup.SERVER_OPTIONS_KEY, "Password Allow User Name", cbAllowUserName.Checked ? 1 : 0);
            // The OK button has no DialogResult of its own, so setting it here is what closes the
            // dialog, after all the writes.
            DialogResult = DialogResult.OK;
        }
    }
}
