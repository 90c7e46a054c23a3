/*
 * Shows a fixed-size modal prompt for one line of text of at most 50 characters. Callers set
 * Title, Name and HelpTopicID before showing it, then read the trimmed Value. OK and Cancel close
 * the dialog through their DialogResult settings, and OK stays disabled until txtValue_TextChanged
 * sees text that is not blank.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Pelmevia.Utility;
using PelviRix;

namespace Pelmevia.JobCosting.UI
{
	/// <summary>
	/// Asks for one value (a new client's or template's name). Title is the window caption, Name the
	/// prompt shown above the box; OK is enabled once something is typed.
	/// </summary>
	public class DialogPromptValue : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblPrompt;
		private System.Windows.Forms.TextBox txtValue;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnHelp;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Stays -1 unless a caller sets HelpTopicID; btnHelp_Click passes the value unchanged to
		/// PelmeviaHelp.ShowHelpTopic.
		/// </summary>
		private int m_nHelpTopicID = -1;

		public DialogPromptValue()
		{
			InitializeComponent();
			btnOK.Text = WtLanguageStrings.BUTTON_OK;
			btnCancel.Text = WtLanguageStrings.BUTTON_CANCEL;
			btnHelp.Text = WtLanguageStrings.BTNHELP;
		}

		public string Title
		{
			get { return this.Text; }
			set { this.Text = value; }
		}

		/// <summary>
		/// The prompt text; it hides Control.Name, so the callers' "Name =" sets the prompt.
		/// </summary>
		public new string Name
		{
			get { return lblPrompt.Text; }
			set { lblPrompt.Text = value; }
		}

		public int HelpTopicID
		{
			get { return m_nHelpTopicID; }
			set { m_nHelpTopicID = value; }
		}

		public string Value
		{
			// The getter trims, so "  Acme " comes back as "Acme", matching the trimmed test that
			// enables OK; the setter stores the text as given.
			get { return txtValue.Text.Trim(); }
			set { txtValue.Text = value; }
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
			this.lblPrompt = new System.Windows.Forms.Label();
			this.txtValue = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblPrompt
			// 
			this.lblPrompt.Location = new System.Drawing.Point(12, 12);
			this.lblPrompt.Size = new System.Drawing.Size(320, 32);
			this.lblPrompt.TabIndex = 0;
			// 
			// txtValue
			// 
			this.txtValue.Location = new System.Drawing.Point(12, 48);
			this.txtValue.MaxLength = 50;
			this.txtValue.Size = new System.Drawing.Size(320, 20);
			this.txtValue.TabIndex = 1;
			this.txtValue.TextChanged += new System.EventHandler(this.txtValue_TextChanged);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Enabled = false;
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOK.Location = new System.Drawing.Point(176, 84);
			this.btnOK.TabIndex = 2;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(257, 84);
			this.btnCancel.TabIndex = 3;
			// 
			// btnHelp
			// 
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point(12, 84);
			this.btnHelp.TabIndex = 4;
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// DialogPromptValue
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(344, 119);
			this.Controls.Add(this.lblPrompt);
			this.Controls.Add(this.txtValue);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnHelp);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void txtValue_TextChanged(object sender, EventArgs e)
		{
			// Text of spaces only, such as "   ", trims to length 0 and keeps OK disabled. A
			// non-blank Value set before showing raises TextChanged and so enables OK.
			btnOK.Enabled = txtValue.Text.Trim().Length > 0;
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
			PelmeviaHelp.ShowHelpTopic(HelpTopicID);
		}
	}
}
