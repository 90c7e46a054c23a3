/*
 * Lists the automatic schedules of the type in m_AutomaticScheduleType and lets the user add, edit
 * or delete them. On Load the form takes its title and button texts from WtLanguageStrings and
 * fills the grid through LoadSchedules. After the EditAutomatic dialog closes, or after a delete
 * is confirmed, LoadSchedules runs again; it reloads the grid and then recomputes the buttons
 * through SetButtonState. A schedule is identified only by the hidden schedule_id cell, which
 * SelectedScheduleId reads.
 */
using System;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Pelmevia.Generated;
using Pelmevia.Utility;
using PelviRix;

namespace ClockSetup
{
	/// <summary>
	/// The automatic schedules of one type (clock downloads, clock time syncs or backups), listed
	/// by AutomaticRules.GetAutomaticSchedules. New and Edit open EditAutomatic for the type; Delete
	/// removes the selected schedule. Set AutomaticScheduleType before showing it.
	/// </summary>
	public class FormAutomatic : System.Windows.Forms.Form
	{
		/// <summary>The schedule types, numbered as schedules.type and EditAutomatic.AutomaticScheduleTypes.</summary>
		public enum AutomaticScheduleTypes : int
		{
			Download = 1,
			Sync = 2,
			Backup = 3
		}

		/// <summary>
		/// Defaults to Download. It is read at Load and again by LoadSchedules, New, Edit and Help,
		/// so a change made later takes effect at the next reload.
		/// </summary>
		private AutomaticScheduleTypes m_AutomaticScheduleType = AutomaticScheduleTypes.Download;

		private WtListGrid.WtListGrid gridSchedules;
		private System.Windows.Forms.Button btnNew;
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Button btnClose;

		public FormAutomatic()
		{
			InitializeComponent();
		}

		public AutomaticScheduleTypes AutomaticScheduleType
		{
			get { return m_AutomaticScheduleType; }
			set { m_AutomaticScheduleType = value; }
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// The grid's DoubleClick shares btnEdit_Click, so double-clicking a row opens it for
		/// editing. btnClose is the CancelButton, so Esc closes the form. The designer texts are
		/// replaced at Load.
		/// </summary>
		private void InitializeComponent()
		{
			this.gridSchedules = new WtListGrid.WtListGrid();
			this.btnNew = new System.Windows.Forms.Button();
			this.btnEdit = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.gridSchedules)).BeginInit();
			this.SuspendLayout();
			// 
			// gridSchedules
			// 
			this.gridSchedules.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gridSchedules.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.gridSchedules.Location = new System.Drawing.Point(8, 8);
			this.gridSchedules.Name = "gridSchedules";
			this.gridSchedules.Size = new System.Drawing.Size(536, 200);
			this.gridSchedules.TabIndex = 0;
			this.gridSchedules.SelectionChanged += new System.EventHandler(this.gridSchedules_SelectionChanged);
			this.gridSchedules.DoubleClick += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnNew
			// 
			this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnNew.Location = new System.Drawing.Point(8, 216);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(75, 23);
			this.btnNew.TabIndex = 1;
			this.btnNew.Text = "**&New";
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnEdit.Location = new System.Drawing.Point(88, 216);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(75, 23);
			this.btnEdit.TabIndex = 2;
			this.btnEdit.Text = "**&Edit";
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDelete.Location = new System.Drawing.Point(168, 216);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(75, 23);
			this.btnDelete.TabIndex = 3;
			this.btnDelete.Text = "**&Delete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnHelp.Location = new System.Drawing.Point(389, 216);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(75, 23);
			this.btnHelp.TabIndex = 4;
			this.btnHelp.Text = "**&Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(469, 216);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 5;
			this.btnClose.Text = "**&Close";
			// 
			// FormAutomatic
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(552, 247);
			this.Controls.Add(this.gridSchedules);
			this.Controls.Add(this.btnNew);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnClose);
			this.MinimizeBox = false;
			this.Name = "FormAutomatic";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "**Automatic Schedules";
			this.Load += new System.EventHandler(this.FormAutomatic_Load);
			((System.ComponentModel.ISupportInitialize)(this.gridSchedules)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private void FormAutomatic_Load(object sender, EventArgs e)
		{
			this.Icon = PelmeviaMembers.AppIcon;
			// A value outside the three cases keeps the designer title.
			switch (m_AutomaticScheduleType)
			{
				case AutomaticScheduleTypes.Download:
					this.Text = WtLanguageStrings.TITLE_AUTOMATICDOWNLOAD;
					break;
				case AutomaticScheduleTypes.Sync:
					this.Text = WtLanguageStrings.TITLE_AUTOMATICSYNC;
					break;
				case AutomaticScheduleTypes.Backup:
					this.Text = WtLanguageStrings.TITLE_AUTOMATICBACKUP;
					break;
			}
			btnNew.Text = WtLanguageStrings.BUTTON_NEW;
			btnEdit.Text = WtLanguageStrings.BUTTON_EDIT;
			btnDelete.Text = WtLanguageStrings.BUTTON_DELETE;
			btnHelp.Text = WtLanguageStrings.BTNHELP;
			btnClose.Text = WtLanguageStrings.BUTTON_CLOSE;
			// This runs after the title is set, because LoadSchedules uses this.Text as the
			// caption of its error box.
			LoadSchedules();
		}

		private void LoadSchedules()
		{
			try
			{
				// The schedule type is passed as its int value, 1 to 3.
				Pelmevia.WtListGridHelper.GridHelper.LoadGridWithWtSqlResults(gridSchedules,
					AutomaticRules.GetAutomaticSchedules((int)m_AutomaticScheduleType));
				// schedule_id is hidden but kept, since SelectedScheduleId reads it. The Contains
				// check lets a result without that column load without throwing here.
				if (gridSchedules.RootTable.Columns.Contains("schedule_id"))
					gridSchedules.RootTable.Columns["schedule_id"].Visible = false;
				gridSchedules.AutoSizeColumns();
			}
			catch (Exception ex)
			{
				PelmeviaLogger.Log(WtLogLevel.Error, ex.ToString());
				MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			// This sits outside the try, so the buttons are recomputed even when loading fails.
			SetButtonState();
		}

		private void SetButtonState()
		{
			// Edit and Delete need a positive id. New, Help and Close stay enabled.
			btnEdit.Enabled = btnDelete.Enabled = SelectedScheduleId() > 0;
		}

		/// <summary>The id of the selected schedule, or 0.</summary>
		private int SelectedScheduleId()
		{
			// Returns 0 when nothing is selected or the selected row is not a record row, so
			// callers treat an id of 0 or less as no selection.
			if (gridSchedules.SelectedItems.Count == 0)
				return 0;
			GridEXRow row = gridSchedules.SelectedItems[0].GetRow();
			if (row == null || row.RowType != RowType.Record)
				return 0;
			return Convert.ToInt32(row.Cells["schedule_id"].Value);
		}

		private void gridSchedules_SelectionChanged(object sender, EventArgs e)
		{
			SetButtonState();
		}

		private void btnNew_Click(object sender, EventArgs e)
		{
			EditAutomatic dlg = new EditAutomatic();
			dlg.AutomaticScheduleType = (int)m_AutomaticScheduleType;
			dlg.EditMode = EditAutomatic.Mode.New;
			dlg.ShowDialog(this);
			// The grid reloads whatever the dialog result, so anything saved in the dialog
			// appears.
			LoadSchedules();
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{
			int nId = SelectedScheduleId();
			// The guard matters because a grid double-click also lands here, including on
			// non-record rows.
			if (nId <= 0)
				return;
			WtSchedules schedule = null;
			// The record is fetched fresh by id. If that fails, an error is shown and neither the
			// dialog nor a reload follows.
			if (!AutomaticRules.RetrieveScheduleRecord(nId, ref schedule))
			{
				MessageBox.Show(WtLanguageStrings.MSG_CANNOTRETRETRIECESCHEDULERECORD, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			EditAutomatic dlg = new EditAutomatic();
			dlg.AutomaticScheduleType = (int)m_AutomaticScheduleType;
			dlg.EditMode = EditAutomatic.Mode.Edit;
			dlg.ScheduleRecord = schedule;
			dlg.ShowDialog(this);
			LoadSchedules();
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			int nId = SelectedScheduleId();
			if (nId <= 0)
				return;
			// Button2 (No) is the default, so pressing Enter does not delete.
			if (MessageBox.Show(WtLanguageStrings.DIALOG_WARNING_SINGLE_DELETE_CONFIRMATION, this.Text,
				MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
				return;
			// The success message appears only when Delete returns true. The grid reloads either
			// way.
			if (AutomaticRules.Delete(nId))
				MessageBox.Show(WtLanguageStrings.MSG_SCHEDULEDELETEOK, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
			LoadSchedules();
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
			switch (m_AutomaticScheduleType)
			{
				case AutomaticScheduleTypes.Sync:
					PelmeviaHelp.ShowHelpTopic(PelmeviaHelp.HelpTopics.CreatingTimeSyncTask);
					break;
				case AutomaticScheduleTypes.Download:
					PelmeviaHelp.ShowHelpTopic(PelmeviaHelp.HelpTopics.CreatingDownloadTask);
					break;
				case AutomaticScheduleTypes.Backup:
					PelmeviaHelp.ShowHelpTopic(PelmeviaHelp.HelpTopics.CreateABackupTask);
					break;
			}
		}
	}
}
