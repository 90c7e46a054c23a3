/*
 * After ShowDialog returns OK, the caller reads the public date picker and rate box straight off
 * the form. Cancel closes it through its preset DialogResult, and Load relabels the controls from
 * the EMP strings before display.
 */
using System;
using System.Windows.Forms;
using Pelmevia.Utility;
using PelviRix;

namespace Pelmevia.NorlaNor
{
	/// <summary>
	/// Asks for a new pay rate of the employee form and the date it takes effect; the employee form
	/// reads dtEffective and tbRate after OK. Its labels are the employee form's (EMP_ keys).
	/// </summary>
	public class NewRate : Form
	{
		private Label lblRateEffective;
		public DateTimePicker dtEffective;
		private Label lblRate;
		public TextBox tbRate;
		private Button btnOK;
		private Button btnCancel;

		public NewRate()
		{
			InitializeComponent();
		}

		#region Windows Designer Generated Code
		private void InitializeComponent()
		{
			this.lblRateEffective = new System.Windows.Forms.Label();
			this.dtEffective = new System.Windows.Forms.DateTimePicker();
			this.lblRate = new System.Windows.Forms.Label();
			this.tbRate = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblRateEffective
			// 
			this.lblRateEffective.Location = new System.Drawing.Point(8, 12);
			this.lblRateEffective.Name = "lblRateEffective";
			this.lblRateEffective.Size = new System.Drawing.Size(96, 16);
			this.lblRateEffective.TabIndex = 0;
			this.lblRateEffective.Text = "**Effective:";
			// 
			// dtEffective
			// 
			this.dtEffective.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtEffective.Location = new System.Drawing.Point(108, 8);
			this.dtEffective.Name = "dtEffective";
			this.dtEffective.Size = new System.Drawing.Size(111, 20);
			this.dtEffective.TabIndex = 1;
			// 
			// lblRate
			// 
			this.lblRate.Location = new System.Drawing.Point(8, 40);
			this.lblRate.Name = "lblRate";
			this.lblRate.Size = new System.Drawing.Size(96, 16);
			this.lblRate.TabIndex = 2;
			this.lblRate.Text = "**Rate:";
			// 
			// tbRate
			// 
			this.tbRate.Location = new System.Drawing.Point(108, 36);
			this.tbRate.Name = "tbRate";
			this.tbRate.Size = new System.Drawing.Size(111, 20);
			this.tbRate.TabIndex = 3;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(63, 72);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "**&OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(144, 72);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "**&Cancel";
			// 
			// NewRate
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(228, 104);
			this.Controls.Add(this.lblRateEffective);
			this.Controls.Add(this.dtEffective);
			this.Controls.Add(this.lblRate);
			this.Controls.Add(this.tbRate);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NewRate";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "**New Rate";
			this.Load += new System.EventHandler(this.NewRate_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void NewRate_Load(object sender, System.EventArgs e)
		{
			PelmeviaLanguageStringBuilder.GetLanguageStrings(this.Controls, "EMP");
			this.Text = WtLanguageStrings.GetString("EMP_BTNNEWRATE");
			// These are assigned after the EMP lookup, so these shared button texts replace
			// whatever the lookup set.
			this.btnOK.Text = WtLanguageStrings.BTN_OK;
			this.btnCancel.Text = WtLanguageStrings.BTN_CANCEL;
			this.Icon = WtIcons.App;
		}

		// The employee form converts the rate with Convert.ToDecimal: only a number closes the dialog.
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The result is thrown away; the call only tests the text, in the current culture:
				// "12.50" passes where '.' is the decimal separator, while "" or "abc" throw.
				Convert.ToDecimal(this.tbRate.Text);
			}
			catch(Exception ex)
			{
				MessageBox.Show("Rate Error: " + ex.Message, "Error");
				this.tbRate.Focus();
				this.tbRate.SelectAll();
				return;
			}
			this.DialogResult = DialogResult.OK;
		}
	}
}
