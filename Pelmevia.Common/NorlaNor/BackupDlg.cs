/*
 * Dialog that either queues a one-time database backup or asks the remote server object to restore
 * a file, chosen by the mode passed to the constructor. On load it proposes a file name built from
 * the server date and swaps the designer placeholder texts for localized strings of the current
 * mode. The OK handler rejects names with a path, then for a backup builds a schedule record and
 * saves it through the static Update, which inserts or updates it in one transaction. The help
 * button and the F1 help request both open the help topic of the current mode.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Pelmevia.Utility;
using PelviRix;
using Pelmevia.DataAccess;
using Pelmevia.Generated;

namespace Pelmevia.NorlaNor
{
	public class BackupDlg : System.Windows.Forms.Form
	{
        /// <summary>
        /// Picks the window texts, the OK action and the help topic.
        /// </summary>
        public enum DialogType
        {
            Backup,
            Restore
        }

        /// <summary>
        /// Set once by a constructor and read by the load, OK and help handlers.
        /// </summary>
        DialogType m_dlgType;
        private System.Windows.Forms.Label lblSpec;

		private System.Windows.Forms.Button WtCancelButton;
		private System.Windows.Forms.Button WtOkButton;
		private System.Windows.Forms.Button WtHelpButton;
		private System.Windows.Forms.Label LocationLabel;
		private System.Windows.Forms.TextBox tbLocation;
		private System.Windows.Forms.ToolTip LocationToolTip;
		private System.Windows.Forms.GroupBox WtSeparator;
		private System.Windows.Forms.Label lbl_BackupInfo;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Gives outside code access to the form's controls.
        /// </summary>
        public System.Windows.Forms.Control.ControlCollection FormControls
        {
            get { return this.Controls; }
        }

		/// <summary>
		/// Without an argument the dialog opens in backup mode.
		/// </summary>
		public BackupDlg()
		{
            m_dlgType = DialogType.Backup;
            //
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        public BackupDlg(DialogType dlgType)
		{
            m_dlgType = dlgType;
            //
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Texts starting with "**" are placeholders that LoadLanguageStrings replaces on load, and
		/// the default file name is overwritten by LoadFiles; Cancel closes the dialog through its
		/// DialogResult.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.WtCancelButton = new System.Windows.Forms.Button();
			this.WtOkButton = new System.Windows.Forms.Button();
			this.WtHelpButton = new System.Windows.Forms.Button();
			this.LocationLabel = new System.Windows.Forms.Label();
			this.tbLocation = new System.Windows.Forms.TextBox();
			this.LocationToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.WtSeparator = new System.Windows.Forms.GroupBox();
            this.lblSpec = new System.Windows.Forms.Label();
			this.lbl_BackupInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// WtCancelButton
			// 
			this.WtCancelButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.WtCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.WtCancelButton.Location = new System.Drawing.Point(318, 145);
			this.WtCancelButton.Name = "WtCancelButton";
			this.WtCancelButton.Size = new System.Drawing.Size(75, 23);
			this.WtCancelButton.TabIndex = 3;
			this.WtCancelButton.Text = "**&Cancel";
			// 
			// WtOkButton
			// 
			this.WtOkButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.WtOkButton.Location = new System.Drawing.Point(230, 145);
			this.WtOkButton.Name = "WtOkButton";
			this.WtOkButton.Size = new System.Drawing.Size(75, 23);
			this.WtOkButton.TabIndex = 2;
			this.WtOkButton.Text = "**&Backup";
			this.WtOkButton.Click += new System.EventHandler(this.WtOkButton_Click);
			// 
			// WtHelpButton
			// 
			this.WtHelpButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.WtHelpButton.Location = new System.Drawing.Point(9, 145);
			this.WtHelpButton.Name = "WtHelpButton";
			this.WtHelpButton.Size = new System.Drawing.Size(80, 24);
			this.WtHelpButton.TabIndex = 4;
			this.WtHelpButton.Text = "**&Help";
            this.WtHelpButton.Click += new System.EventHandler(this.WtHelpButton_Click);
			// 
			// LocationLabel
			// 
			this.LocationLabel.Location = new System.Drawing.Point(6, 55);
			this.LocationLabel.Name = "LocationLabel";
			this.LocationLabel.Size = new System.Drawing.Size(368, 16);
			this.LocationLabel.TabIndex = 0;
			this.LocationLabel.Text = "**Backup File Name:";
			// 
			// tbLocation
			// 
			this.tbLocation.Location = new System.Drawing.Point(6, 73);
			this.tbLocation.Name = "tbLocation";
			this.tbLocation.Size = new System.Drawing.Size(376, 20);
			this.tbLocation.TabIndex = 0;
			this.tbLocation.Text = @"PelmeviaTime5_backup.bkp";
			// 
			// WtSeparator
			// 
			this.WtSeparator.Location = new System.Drawing.Point(9, 136);
			this.WtSeparator.Name = "WtSeparator";
			this.WtSeparator.Size = new System.Drawing.Size(384, 3);
			this.WtSeparator.TabIndex = 15;
			this.WtSeparator.TabStop = false;
			// 
			// lblSpec
			// 
			this.lblSpec.Location = new System.Drawing.Point(9, 96);
			this.lblSpec.Name = "lblSpec";
			this.lblSpec.Size = new System.Drawing.Size(376, 37);
			this.lblSpec.TabIndex = 26;
			this.lblSpec.Text = @"**To specify a location for the backup you must change the Backup Location in the system Settings window.";
			// 
			// lbl_BackupInfo
			// 
			this.lbl_BackupInfo.Location = new System.Drawing.Point(9, 9);
			this.lbl_BackupInfo.Name = "lbl_BackupInfo";
			this.lbl_BackupInfo.Size = new System.Drawing.Size(376, 40);
			this.lbl_BackupInfo.TabIndex = 28;
			this.lbl_BackupInfo.Text = "**Specify a file name for the backup then press the backup button. A one time backu" +
				"p will be added to the automatic backup queue and it will  be executed within tw" +
				"o minutes.";
			// 
			// BackupDlg
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(401, 177);
			this.Controls.Add(this.lbl_BackupInfo);
            this.Controls.Add(this.lblSpec);
			this.Controls.Add(this.WtSeparator);
			this.Controls.Add(this.tbLocation);
			this.Controls.Add(this.LocationLabel);
			this.Controls.Add(this.WtCancelButton);
			this.Controls.Add(this.WtOkButton);
			this.Controls.Add(this.WtHelpButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BackupDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "**Backup Database";
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.BackupDlg_HelpRequested);
			this.Load += new System.EventHandler(this.BackupDlg_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

        /// <summary>
        /// Sets the proposed file name first and then the mode's localized texts.
        /// </summary>
        private void BackupDlg_Load(object sender, System.EventArgs e)
        {
            LoadFiles();
            LoadLanguageStrings();
            this.Icon = WtIcons.App;
        }

        /// <summary>
        /// Both branches set the same seven texts, so no placeholder is left in either mode.
        /// </summary>
        private void LoadLanguageStrings()
        {
            if (m_dlgType == DialogType.Backup)
            {
                this.Text = WtLanguageStrings.BACKUP_TITLE;
                lbl_BackupInfo.Text = WtLanguageStrings.Backup_LBL_BACKUPINFO;
                LocationLabel.Text = WtLanguageStrings.Backup_LOCATIONLABEL;
                lblSpec.Text = WtLanguageStrings.Backup_LBLSPEC;
                WtHelpButton.Text = WtLanguageStrings.BTNHELP;
                WtOkButton.Text = WtLanguageStrings.Backup_WTOKBUTTON;
                WtCancelButton.Text = WtLanguageStrings.BTN_CANCEL;
            }
            else
            {
                this.Text = WtLanguageStrings.RESTORE_TITLE;
                lbl_BackupInfo.Text = WtLanguageStrings.Restore_LBL_BACKUPINFO;
                LocationLabel.Text = WtLanguageStrings.Restore_LOCATIONLABEL;
                lblSpec.Text = WtLanguageStrings.Restore_LBLSPEC;
                WtHelpButton.Text = WtLanguageStrings.BTNHELP;
                WtOkButton.Text = WtLanguageStrings.Restore_WTOKBUTTON;
                WtCancelButton.Text = WtLanguageStrings.BTN_CANCEL;
            }
        }

        /// <summary>
        /// Builds the base name plus "-year_month_day.bkp" from the server clock rather than the
        /// local one; month and day are not zero-padded, so month 3 gives "3", not "03".
        /// </summary>
        private void LoadFiles()
		{
            string file = "PelmeviaTime5";
            if (global::PelmeviaTime.Members.IsLORRITOR)
            {
                file = "PartnerClock";
            }
            DateTime currentTime = global::PelmeviaTime.Members.GetServerTime();
            DateTime date = currentTime.Date;
            file = file + "-" + date.Year + "_" + date.Month + "_" + date.Day + ".bkp";
            tbLocation.Text = file;
		}

        /// <summary>
        /// A ScheduleId of 0 means a new schedule and is inserted; otherwise the row is first read
        /// by key and updated only if found. Returns true only when a row was written. A
        /// WtDbException is rolled back, logged and rethrown, while other exceptions are rolled
        /// back, logged and turned into false. The connection is closed on every path.
        /// </summary>
        public static bool Update(WtSchedules sch)
		{
			SqlConnection conn = null;			
			SqlTransaction trans = null;
			bool bret = false;

			try
			{
				//Get db connection
				conn = WtDbConnectionMgr.GetSqlConnection();
				trans = conn.BeginTransaction();

				//If new, insert
				if(sch.ScheduleId == 0)				
				{
					sch.Insert(conn, trans);

					bret = true;
				}
				else
				{
					// The lookup runs on a copy keyed by schedule_id so that the caller's object
					// is not changed by Retrieve.
					WtSchedules check = sch.Clone();
					check.AddKeyField("schedule_id");
					check.ScheduleId = sch.ScheduleId;					

					if (check.Retrieve(conn, trans))
					{						
						sch.Update(conn, trans);

						bret = true;
					}
				}
				// Also reached when the existing row was not found; the commit then writes nothing
				// and the method returns false.
				trans.Commit();
			}
			catch(WtDbException ex)
			{
				if (trans != null) trans.Rollback();
				PelmeviaLogger.Log(WtLogLevel.Error, ex.ToString());
                throw ex;
			}
			catch(SqlException ex)
			{
				if (trans != null) trans.Rollback();
				PelmeviaLogger.Log(WtLogLevel.Error, ex.ToString());
			}
			catch(Exception ex)
			{
				if (trans != null) trans.Rollback();
				PelmeviaLogger.Log(WtLogLevel.Error, ex.ToString());
			}
			finally
			{
				if (conn != null)
				{
					conn.Close();
				}
			}

			return bret;
		}

		/// <summary>
		/// Blank or whitespace names and names with a backslash or colon are rejected, because the
		/// folder comes from the system settings and only a file name is accepted.
		/// </summary>
		private void WtOkButton_Click(object sender, System.EventArgs e)
		{                 
			try
			{
                this.Cursor = Cursors.WaitCursor;

				if (tbLocation.Text.Trim() != "")
				{
                    if (tbLocation.Text.Contains(@"\") || tbLocation.Text.Contains(":"))
                    {
                        MessageBox.Show("The file name can not contain a path. To change the path you can edit the system options.", "Path found.");
                        tbLocation.Focus();
                        tbLocation.SelectAll();

                    }
                    else
                    {
                        if (m_dlgType == DialogType.Backup)
                        {
                            // A one-time, active schedule due one minute after server time that
                            // carries the chosen file name; Update inserts it when its ScheduleId
                            // is 0.
                            WtSchedules item = new WtSchedules();
                            item.Active = 1;
                            item.ClockId = 0;
                            item.Description = @"";
                            item.Frequency = 0;
                            item.LastRun = DateTime.MinValue;
                            item.ScheduleTime = global::PelmeviaTime.Members.GetServerTime().AddMinutes(1);
                            item.Type = 3;
                            item.FileName = tbLocation.Text;

                            if (Update(item))
                            {
                                MessageBox.Show("Database backup schedule successfully updated.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                this.Close();
                            }
                            else
                            {
                                MessageBox.Show("There was an error updating the database backup schedule. Consult the log file for more details.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                        else
                        {
                            // Restore runs straight away on the remote object, and the dialog
                            // stays open afterwards.
                            global::PelmeviaTime.Members.m_RemoteObject.Restore(tbLocation.Text);
                        }
                    }
				}
				else
				{
					MessageBox.Show("Please provide a filename for backup/restore. The file will be saved at the local backup path on the database server.",this.Text,
                        MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
					// Returning here still runs the finally block, so the cursor is restored.
					return;
				}
			}
			catch (Pelmevia.DataAccess.WtDbException exec)
			{
                // Update rethrows WtDbException, so database errors from the backup path arrive
                // here; a timeout gets its own message and other errors show their own text, and
                // both are logged.
                if (exec.GetErrorNumber() == Pelmevia.DataAccess.WtDbException.WT_DBERROR_SQL_TIMEOUT)
                {
                    PelmeviaLogger.Log(WtLogLevel.Error, "Exception on backup restore: " + exec.Message);
                    MessageBox.Show("Current database operation has timed out. Please try again later.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    PelmeviaLogger.Log(WtLogLevel.Error, "Exception on backup restore: " + exec.Message);
                    MessageBox.Show(exec.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
			}
			catch (Exception exctn)
			{
				PelmeviaLogger.Log(WtLogLevel.Error, exctn.Message);
				MessageBox.Show(exctn.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
                // Runs on every exit so the wait cursor never stays on.
                this.Cursor = Cursors.Default;
			}
		}

		private void WtHelpButton_Click(object sender, System.EventArgs e)
		{
            // Reuses the F1 handler; it ignores both arguments, so passing nulls is harmless.
            BackupDlg_HelpRequested(null, null);
        }

        /// <summary>
        /// Opens topic 1 in backup mode and topic 27 in restore mode.
        /// </summary>
        private void BackupDlg_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            if (m_dlgType == DialogType.Backup)
            {
                PelmeviaHelp.ShowHelpTopic(1);
            }
            else
            {
                PelmeviaHelp.ShowHelpTopic(27);
            }
        }
	}
}
