/*
 * Collects a project name and a choice between tracking by subprojects or having none; callers
 * read ProjectName and NewProjectHasTasks. OK stays disabled until the name holds a non-blank
 * character. The constructor replaces the title, label and button texts from WtLanguageStrings
 * after InitializeComponent.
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
	/// Asks for the name of a new project and whether it is tracked by subprojects (tasks) or as
	/// one job without tasks.
	/// </summary>
	public class DialogPromptNewProject : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtProjectName;
		private System.Windows.Forms.GroupBox groupType;
		private System.Windows.Forms.RadioButton rbWithTasks;
		private System.Windows.Forms.RadioButton rbNoTasks;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnHelp;
		private System.ComponentModel.Container components = null;

		public DialogPromptNewProject()
		{
			InitializeComponent();
			this.Text = WtLanguageStrings.JOBTRACKING_PRODUCT_NAME;
			lblName.Text = WtLanguageStrings.FORM_PROJECTS_LABEL_NAME;
			btnOK.Text = WtLanguageStrings.BUTTON_OK;
			btnCancel.Text = WtLanguageStrings.BUTTON_CANCEL;
			btnHelp.Text = WtLanguageStrings.BTNHELP;
		}

		public string ProjectName
		{
			// Trimmed, so " Alpha " is read as "Alpha", the same test that enables OK.
			get { return txtProjectName.Text.Trim(); }
			set { txtProjectName.Text = value; }
		}

		public bool NewProjectHasTasks
		{
			get { return rbWithTasks.Checked; }
			// Both buttons are set explicitly so the pair always agrees.
			set { rbWithTasks.Checked = value; rbNoTasks.Checked = !value; }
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
		/// <summary>
		/// btnOK starts disabled and is enabled only by TextChanged. MaxLength caps the name at 50
		/// characters.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblName = new System.Windows.Forms.Label();
			this.txtProjectName = new System.Windows.Forms.TextBox();
			this.groupType = new System.Windows.Forms.GroupBox();
			this.rbWithTasks = new System.Windows.Forms.RadioButton();
			this.rbNoTasks = new System.Windows.Forms.RadioButton();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.groupType.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(12, 12);
			this.lblName.Size = new System.Drawing.Size(320, 16);
			this.lblName.TabIndex = 0;
			// 
			// txtProjectName
			// 
			this.txtProjectName.Location = new System.Drawing.Point(12, 32);
			this.txtProjectName.MaxLength = 50;
			this.txtProjectName.Size = new System.Drawing.Size(320, 20);
			this.txtProjectName.TabIndex = 1;
			this.txtProjectName.TextChanged += new System.EventHandler(this.txtProjectName_TextChanged);
			// 
			// groupType
			// 
			this.groupType.Controls.Add(this.rbWithTasks);
			this.groupType.Controls.Add(this.rbNoTasks);
			this.groupType.Location = new System.Drawing.Point(12, 62);
			this.groupType.Size = new System.Drawing.Size(320, 68);
			this.groupType.TabIndex = 2;
			this.groupType.TabStop = false;
			// 
			// rbWithTasks
			// 
			this.rbWithTasks.Checked = true;
			this.rbWithTasks.Location = new System.Drawing.Point(12, 16);
			this.rbWithTasks.Size = new System.Drawing.Size(300, 20);
			this.rbWithTasks.TabIndex = 0;
			this.rbWithTasks.TabStop = true;
			this.rbWithTasks.Text = "The project is tracked by subprojects";
			// 
			// rbNoTasks
			// 
			this.rbNoTasks.Location = new System.Drawing.Point(12, 40);
			this.rbNoTasks.Size = new System.Drawing.Size(300, 20);
			this.rbNoTasks.TabIndex = 1;
			this.rbNoTasks.Text = "The project has no subprojects";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Enabled = false;
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOK.Location = new System.Drawing.Point(176, 142);
			this.btnOK.TabIndex = 3;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(257, 142);
			this.btnCancel.TabIndex = 4;
			// 
			// btnHelp
			// 
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point(12, 142);
			this.btnHelp.TabIndex = 5;
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// DialogPromptNewProject
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(344, 177);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.txtProjectName);
			this.Controls.Add(this.groupType);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnHelp);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.groupType.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void txtProjectName_TextChanged(object sender, EventArgs e)
		{
			// For example, "   " trims to length 0, so OK stays disabled; being the AcceptButton,
			// it then makes Enter do nothing.
			btnOK.Enabled = txtProjectName.Text.Trim().Length > 0;
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
			PelmeviaHelp.ShowHelpTopic((int)JobTrackingHelp.HELP.PROJECTS);
		}
	}
}
