/*
 * Collects a new user's badge, name, password and rights. The public properties read the controls
 * directly, so the caller reads them after ShowDialog returns OK.
 */
using System;
using System.Windows.Forms;

namespace Pelmevia.Bio
{
    /// <summary>
    /// Asks for a new clock user: badge number (1 to 65534), screen name, numeric password and
    /// clock rights. FrmMain stores the answer with NewUser.
    /// </summary>
    public class NewEmployee : System.Windows.Forms.Form
    {
        private NumericUpDown numBadge;
        private TextBox txtName;
        private TextBox txtPassword;
        private ComboBox cboPrivilege;
        private Button btnOK;
        private Button btnCancel;

        public int Badge { get { return (int)numBadge.Value; } }
        public string EmpName { get { return txtName.Text; } }
        public string Password { get { return txtPassword.Text; } }
        /// <summary>
        /// The drop-down list starts at index 0, so the index is the rights level from 0 to 3, and
        /// no selection reads as 0.
        /// </summary>
        public int UserPrivilege { get { return cboPrivilege.SelectedIndex < 0 ? 0 : cboPrivilege.SelectedIndex; } }

        public NewEmployee()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.numBadge = new System.Windows.Forms.NumericUpDown();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.cboPrivilege = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numBadge)).BeginInit();
            this.SuspendLayout();
            string[] asLabels = { "Badge Number:", "Screen Name:", "Password:", "Clock Rights:" };
            for (int i = 0; i < asLabels.Length; i++)
            {
                Label label = new Label();
                label.Location = new System.Drawing.Point(12, 16 + 28 * i);
                label.Size = new System.Drawing.Size(90, 16);
                label.Text = asLabels[i];
                label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.Controls.Add(label);
            }
            // 
            // numBadge
            // 
            this.numBadge.Location = new System.Drawing.Point(108, 14);
            this.numBadge.Maximum = 65534;
            this.numBadge.Minimum = 1;
            this.numBadge.Size = new System.Drawing.Size(125, 20);
            this.numBadge.TabIndex = 0;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(108, 42);
            this.txtName.MaxLength = 8;
            this.txtName.Size = new System.Drawing.Size(125, 20);
            this.txtName.TabIndex = 1;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(108, 70);
            this.txtPassword.MaxLength = 5;
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(125, 20);
            this.txtPassword.TabIndex = 2;
            // 
            // cboPrivilege
            // 
            this.cboPrivilege.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrivilege.Items.AddRange(new object[] { "Punch Only", "Enroller", "Admin", "Supervisor" });
            this.cboPrivilege.Location = new System.Drawing.Point(108, 98);
            this.cboPrivilege.SelectedIndex = 0;
            this.cboPrivilege.Size = new System.Drawing.Size(125, 21);
            this.cboPrivilege.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(77, 134);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(158, 134);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "&Cancel";
            // 
            // NewEmployee
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(248, 170);
            this.Controls.Add(this.numBadge);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.cboPrivilege);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewEmployee";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add New User";
            ((System.ComponentModel.ISupportInitialize)(this.numBadge)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The clock keeps passwords as numbers, as FrmMain's password box requires.
            int nPassword;
            // An empty password is allowed. Anything else must parse as an int, so "12a" is
            // refused and the dialog stays open.
            if (txtPassword.Text != "" && !int.TryParse(txtPassword.Text, out nPassword))
            {
                MessageBox.Show("Password must be numeric");
                return;
            }
            // OK has no DialogResult of its own, so this line is the only way it closes the
            // dialog.
            this.DialogResult = DialogResult.OK;
        }
    }
}
