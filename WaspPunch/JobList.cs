/*
 * Fills the list on load with a fixed first entry, followed by the server's jobs in the order
 * GetAllSubProjects returns them. The jobs are kept in m_Jobs so that a list position can be
 * turned back into its SubProjectInfo. Select, a double click or Return copies the chosen entry
 * into the output and closes the dialog with OK.
 */
using System;
using System.Windows.Forms;
using Pelmevia.Utility;
using PelviRix;
using PelmeviaTime;

namespace Pelmevia.WaspPunch
{
	/// <summary>
	/// Lists "no project" and every active job the time server knows, shown as the job list of
	/// the punch window shows them ("job number - project: subproject"). SubProjectInfoOut is the
	/// job picked with Select or a double click; for "no project" its sProjectName is
	/// CBO_NO_PROJECT. It stays null when the dialog is cancelled.
	/// </summary>
	public class JobList : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListBox lbJobs;
		private System.Windows.Forms.Button btnSelect;
		private System.Windows.Forms.Button btnCancel;

		/// <summary>
		/// This starts empty, so a failed or null server reply still leaves a list holding only the
		/// first entry; list index i maps to m_Jobs[i - 1].
		/// </summary>
		private SubProjectInfo[] m_Jobs = new SubProjectInfo[0];
		private SubProjectInfo m_SubProjectInfoOut = null;

		public JobList()
		{
			InitializeComponent();
		}

		public SubProjectInfo SubProjectInfoOut
		{
			get { return m_SubProjectInfoOut; }
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lbJobs = new System.Windows.Forms.ListBox();
			this.btnSelect = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbJobs
			// 
			this.lbJobs.Location = new System.Drawing.Point(12, 12);
			this.lbJobs.Size = new System.Drawing.Size(368, 238);
			this.lbJobs.TabIndex = 0;
			this.lbJobs.DoubleClick += new System.EventHandler(this.btnSelect_Click);
			// 
			// btnSelect
			// 
			this.btnSelect.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSelect.Location = new System.Drawing.Point(224, 260);
			this.btnSelect.TabIndex = 1;
			this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(305, 260);
			this.btnCancel.TabIndex = 2;
			// 
			// JobList
			// 
			this.AcceptButton = this.btnSelect;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(392, 295);
			this.Controls.Add(this.lbJobs);
			this.Controls.Add(this.btnSelect);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "JobList";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.JobList_Load);
			this.ResumeLayout(false);
		}
		#endregion

		private void JobList_Load(object sender, System.EventArgs e)
		{
			if (PelmeviaMembers.AppIcon != null)
				this.Icon = PelmeviaMembers.AppIcon;
			this.Text = WtLanguageStrings.JOBLIST_FORM_LOGIN_TITLE;
			btnSelect.Text = WtLanguageStrings.BTN_SELECT;
			btnCancel.Text = WtLanguageStrings.BTN_CANCEL;

			// This is added before the try, so the first entry exists even when the server call
			// throws.
			lbJobs.Items.Add(WtLanguageStrings.CBO_NO_PROJECT);
			try
			{
				WaspPunchGlobal wPunch = new WaspPunchGlobal();
				SubProjectInfo[] jobs = wPunch.remoteObject().GetAllSubProjects();
				if (jobs != null)
					m_Jobs = jobs;
			}
			catch (Exception ex)
			{
				PelmeviaLogger.Log(WtLogLevel.Error, "Job List: " + ex.Message);
				MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			foreach (SubProjectInfo s in m_Jobs)
				lbJobs.Items.Add(s.nJobNumber.ToString() + " - " + s.sProjectName + ": " + s.sSubprojectName);
			// The first entry is preselected so that Select works straight away.
			lbJobs.SelectedIndex = 0;
		}

		private void btnSelect_Click(object sender, System.EventArgs e)
		{
			// With nothing selected the dialog stays open and the output stays null.
			if (lbJobs.SelectedIndex < 0)
				return;
			if (lbJobs.SelectedIndex == 0)
			{
				// The first entry gets a new object whose other fields keep their defaults; any
				// other index maps back through m_Jobs, for example index 3 gives m_Jobs[2].
				m_SubProjectInfoOut = new SubProjectInfo();
				m_SubProjectInfoOut.sProjectName = WtLanguageStrings.CBO_NO_PROJECT;
			}
			else
				m_SubProjectInfoOut = m_Jobs[lbJobs.SelectedIndex - 1];
			this.DialogResult = DialogResult.OK;
			Close();
		}
	}
}
