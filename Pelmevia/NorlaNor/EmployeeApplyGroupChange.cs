/*
 * A fixed dialog with a spin box that starts at 1 and cannot go lower; after the designer setup,
 * the Load handler replaces only the OK text and the icon, so the label and title keep their
 * designer strings.
 */
using System;
using System.Windows.Forms;
using PelviRix;

namespace Pelmevia.NorlaNor
{
	/// <summary>
	/// Shown after an employee's group changed: how many pay periods, the current one included,
	/// take the new group's schedule. The employee form reads numPP when it closes.
	/// </summary>
	public class EmployeeApplyGroupChange : Form
	{
		private Label lblInfo;
		public NumericUpDown numPP;
		private Button btnOK;

		public EmployeeApplyGroupChange()
		{
			InitializeComponent();
		}

		#region Windows Designer Generated Code
		private void InitializeComponent()
		{
			this.lblInfo = new System.Windows.Forms.Label();
			this.numPP = new System.Windows.Forms.NumericUpDown();
			this.btnOK = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numPP)).BeginInit();
			this.SuspendLayout();
			// 
			// lblInfo
			// 
			this.lblInfo.Location = new System.Drawing.Point(8, 8);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(280, 32);
			this.lblInfo.TabIndex = 0;
			this.lblInfo.Text = "**Pay periods to apply the new group to, the current one included:";
			// 
			// numPP
			// 
			this.numPP.Location = new System.Drawing.Point(8, 48);
			this.numPP.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numPP.Name = "numPP";
			this.numPP.Size = new System.Drawing.Size(56, 20);
			this.numPP.TabIndex = 1;
			this.numPP.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(213, 48);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "**&OK";
			// 
			// EmployeeApplyGroupChange
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(296, 80);
			this.ControlBox = false;
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.numPP);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "EmployeeApplyGroupChange";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "**Group Change";
			this.Load += new System.EventHandler(this.EmployeeApplyGroupChange_Load);
			((System.ComponentModel.ISupportInitialize)(this.numPP)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private void EmployeeApplyGroupChange_Load(object sender, System.EventArgs e)
		{
			this.btnOK.Text = WtLanguageStrings.BTN_OK;
			this.Icon = WtIcons.App;
		}
	}
}
