/*
 * The form asks for an end date and confirms it. It then passes the range from the minimum SQL
 * date through that date to TimecardUpdateRules.ArchiveTimecards. The dialog closes with OK only
 * when that call reports success. On load, the date is set from the pay period that GetPayPeriod
 * returns for -1.
 */
using System;
using System.Windows.Forms;
using Pelmevia.NorlaNor.Rules;
using Pelmevia.Utility;

namespace Pelmevia.NorlaNor
{
	/// <summary>
	/// Tools > Archive Timecards: the timecards, punches, absences, totals and edits up to and
	/// including the picked date move to the archive tables (TimecardUpdateRules.ArchiveTimecards).
	/// </summary>
	public class FormArchive : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelArchiveTCGroup;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label labelPickTime;
		private System.Windows.Forms.DateTimePicker dtpArchiveTo;
		private System.Windows.Forms.GroupBox wtSeparator;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.Button buttonArchive;
		private System.Windows.Forms.Button buttonCancel;

		public FormArchive()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.labelArchiveTCGroup = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.labelPickTime = new System.Windows.Forms.Label();
			this.dtpArchiveTo = new System.Windows.Forms.DateTimePicker();
			this.wtSeparator = new System.Windows.Forms.GroupBox();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.buttonArchive = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelArchiveTCGroup
			// 
			this.labelArchiveTCGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.labelArchiveTCGroup.Location = new System.Drawing.Point(12, 12);
			this.labelArchiveTCGroup.Name = "labelArchiveTCGroup";
			this.labelArchiveTCGroup.Size = new System.Drawing.Size(320, 16);
			this.labelArchiveTCGroup.Text = "Archive Timecards";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 32);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(320, 44);
			this.label1.Text = "Archived timecards are kept but no longer shown or calculated. They can be restored with Restore Timecards.";
			// 
			// labelPickTime
			// 
			this.labelPickTime.Location = new System.Drawing.Point(12, 85);
			this.labelPickTime.Name = "labelPickTime";
			this.labelPickTime.Size = new System.Drawing.Size(190, 16);
			this.labelPickTime.Text = "Archive timecards through:";
			// 
			// dtpArchiveTo
			// 
			this.dtpArchiveTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpArchiveTo.Location = new System.Drawing.Point(208, 82);
			this.dtpArchiveTo.Name = "dtpArchiveTo";
			this.dtpArchiveTo.Size = new System.Drawing.Size(124, 20);
			this.dtpArchiveTo.TabIndex = 0;
			// 
			// wtSeparator
			// 
			this.wtSeparator.Location = new System.Drawing.Point(12, 115);
			this.wtSeparator.Name = "wtSeparator";
			this.wtSeparator.Size = new System.Drawing.Size(320, 3);
			this.wtSeparator.TabStop = false;
			// 
			// buttonHelp
			// 
			this.buttonHelp.Location = new System.Drawing.Point(12, 126);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(75, 23);
			this.buttonHelp.TabIndex = 3;
			this.buttonHelp.Text = "&Help";
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// buttonArchive
			// 
			this.buttonArchive.Location = new System.Drawing.Point(176, 126);
			this.buttonArchive.Name = "buttonArchive";
			this.buttonArchive.Size = new System.Drawing.Size(75, 23);
			this.buttonArchive.TabIndex = 1;
			this.buttonArchive.Text = "&Archive";
			this.buttonArchive.Click += new System.EventHandler(this.buttonArchive_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(257, 126);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "&Cancel";
			// 
			// FormArchive
			// 
			this.AcceptButton = this.buttonArchive;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(344, 161);
			this.Controls.Add(this.labelArchiveTCGroup);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.labelPickTime);
			this.Controls.Add(this.dtpArchiveTo);
			this.Controls.Add(this.wtSeparator);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.buttonArchive);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormArchive";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Archive Timecards";
			this.Load += new System.EventHandler(this.FormArchive_Load);
			this.ResumeLayout(false);
		}

		private void FormArchive_Load(object sender, System.EventArgs e)
		{
			this.Icon = PelmeviaMembers.AppIcon;
			PelmeviaLanguageStringBuilder.GetLanguageStrings(this, "TCARCHIVE");
			// the end of the last closed pay period
			DateTime dtFrom = DateTime.Today, dtTo = DateTime.Today;
			// Both dates are passed by ref and overwritten, and only the period's end is used.
			global::PelmeviaTime.Members.GetPayPeriod(-1, ref dtFrom, ref dtTo);
			dtpArchiveTo.Value = dtTo;
		}

		private void buttonArchive_Click(object sender, System.EventArgs e)
		{
			// The time of day is dropped, and the bare date is passed as the upper bound of the
			// range.
			DateTime dtTo = dtpArchiveTo.Value.Date;
			if (MessageBox.Show("Archive all timecards up to and including " + dtTo.ToShortDateString() + "?", this.Text, MessageBoxButtons.YesNo) != DialogResult.Yes)
			{
				return;
			}
			this.Cursor = Cursors.WaitCursor;
			// The lower bound is the minimum SQL date, so the range covers every timecard on or
			// before dtTo.
			bool bOk = TimecardUpdateRules.ArchiveTimecards(global::PelmeviaTime.Members.MinSqlDateTime, dtTo);
			this.Cursor = Cursors.Default;
			if (bOk)
			{
				MessageBox.Show("The timecards were archived.", this.Text);
				// Setting DialogResult closes the modal form. On failure the form stays open so
				// another date can be tried.
				this.DialogResult = DialogResult.OK;
			}
			else
			{
				MessageBox.Show("The timecards could not be archived. Consult the log file for more details.", this.Text);
			}
		}

		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			PelmeviaHelp.ShowHelpTopic(3);
		}
	}
}
