/*
 * The alert choices go into cboAlert with a sign rule used throughout: notification codes keep
 * positive ids, and download, sync and backup schedules get negated ids. FillList reads the
 * notification and alert rows, loads each one fully and stores the WtSchedules object in its list
 * item's Tag. Selecting a list item fills the details. Choosing an alert in the combo loads its
 * subject and message. Save writes the schedule, a notification's recipients row and its e-mail
 * settings on one connection inside one transaction, then rebuilds the list. Delete and the New
 * button reset the details through btnNew_Click.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Pelmevia.DataAccess;
using Pelmevia.Generated;
using Pelmevia.Utility;

namespace Pelmevia.NorlaNor
{
	/// <summary>
	/// Tools > Setup Email Alerts: the e-mail schedules the time server runs. A notification is a
	/// schedule of type 5 whose clock_id is its code (the server's EmailNotificationCodes), with its
	/// subject and text in schedules_email_settings; an alert on a download, sync or backup schedule
	/// is a schedule of type 4 whose clock_id is that schedule. The recipients are the addresses in
	/// the description of the type 4 rows of the schedule (an alert's own row; for a notification a
	/// row kept inactive, which the server only reads).
	/// </summary>
	public class FormAlertSetup : System.Windows.Forms.Form
	{
		/// <summary>
		/// These are values of the schedules.type column that this form writes. Types 1 to 3 are
		/// the download, sync and backup schedules listed in Load.
		/// </summary>
		private const int TYPE_EMAIL_ALERT = 4;
		private const int TYPE_EMAIL_NOTIFICATION = 5;

		/// <summary>The time server's EmailNotificationCodes (PelriNex/PelriNex.Types.cs).</summary>
		private static readonly int[] s_anCodes = { 1001, 1002, 1003, 1004, 1005 };
		/// <summary>
		/// This array runs parallel to s_anCodes, so name i labels code i. Both arrays must keep
		/// the same length and order.
		/// </summary>
		private static readonly string[] s_asCodeNames = { "Odd punches per day", "Tardy employees", "Birthdays", "Anniversaries", "Reviews" };

		private System.Windows.Forms.ListView lvAlerts;
		private System.Windows.Forms.ColumnHeader colAlert;
		private System.Windows.Forms.ColumnHeader colRecipients;
		private System.Windows.Forms.ColumnHeader colFrequency;
		private System.Windows.Forms.ColumnHeader colTime;
		private System.Windows.Forms.GroupBox gbDetails;
		private System.Windows.Forms.Label lblAlert;
		private System.Windows.Forms.ComboBox cboAlert;
		private System.Windows.Forms.Label lblRecipients;
		private System.Windows.Forms.TextBox tbRecipients;
		private System.Windows.Forms.Label lblFrequency;
		private System.Windows.Forms.ComboBox cboFrequency;
		private System.Windows.Forms.Label lblTime;
		private System.Windows.Forms.DateTimePicker dtpTime;
		private System.Windows.Forms.Label lblSubject;
		private System.Windows.Forms.TextBox tbSubject;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.TextBox tbMessage;
		private System.Windows.Forms.Button btnNew;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Button btnClose;

		public FormAlertSetup()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lvAlerts = new System.Windows.Forms.ListView();
			this.colAlert = new System.Windows.Forms.ColumnHeader();
			this.colRecipients = new System.Windows.Forms.ColumnHeader();
			this.colFrequency = new System.Windows.Forms.ColumnHeader();
			this.colTime = new System.Windows.Forms.ColumnHeader();
			this.gbDetails = new System.Windows.Forms.GroupBox();
			this.lblAlert = new System.Windows.Forms.Label();
			this.cboAlert = new System.Windows.Forms.ComboBox();
			this.lblRecipients = new System.Windows.Forms.Label();
			this.tbRecipients = new System.Windows.Forms.TextBox();
			this.lblFrequency = new System.Windows.Forms.Label();
			this.cboFrequency = new System.Windows.Forms.ComboBox();
			this.lblTime = new System.Windows.Forms.Label();
			this.dtpTime = new System.Windows.Forms.DateTimePicker();
			this.lblSubject = new System.Windows.Forms.Label();
			this.tbSubject = new System.Windows.Forms.TextBox();
			this.lblMessage = new System.Windows.Forms.Label();
			this.tbMessage = new System.Windows.Forms.TextBox();
			this.btnNew = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.gbDetails.SuspendLayout();
			this.SuspendLayout();
			// 
			// lvAlerts
			// 
			this.lvAlerts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.colAlert,
				this.colRecipients,
				this.colFrequency,
				this.colTime});
			this.lvAlerts.FullRowSelect = true;
			this.lvAlerts.HideSelection = false;
			this.lvAlerts.Location = new System.Drawing.Point(12, 12);
			this.lvAlerts.MultiSelect = false;
			this.lvAlerts.Name = "lvAlerts";
			this.lvAlerts.Size = new System.Drawing.Size(520, 150);
			this.lvAlerts.TabIndex = 0;
			this.lvAlerts.View = System.Windows.Forms.View.Details;
			this.lvAlerts.SelectedIndexChanged += new System.EventHandler(this.lvAlerts_SelectedIndexChanged);
			this.colAlert.Text = "Alert";
			this.colAlert.Width = 160;
			this.colRecipients.Text = "Recipients";
			this.colRecipients.Width = 170;
			this.colFrequency.Text = "Frequency";
			this.colFrequency.Width = 70;
			this.colTime.Text = "Time";
			this.colTime.Width = 110;
			// 
			// gbDetails
			// 
			this.gbDetails.Controls.Add(this.lblAlert);
			this.gbDetails.Controls.Add(this.cboAlert);
			this.gbDetails.Controls.Add(this.lblRecipients);
			this.gbDetails.Controls.Add(this.tbRecipients);
			this.gbDetails.Controls.Add(this.lblFrequency);
			this.gbDetails.Controls.Add(this.cboFrequency);
			this.gbDetails.Controls.Add(this.lblTime);
			this.gbDetails.Controls.Add(this.dtpTime);
			this.gbDetails.Controls.Add(this.lblSubject);
			this.gbDetails.Controls.Add(this.tbSubject);
			this.gbDetails.Controls.Add(this.lblMessage);
			this.gbDetails.Controls.Add(this.tbMessage);
			this.gbDetails.Location = new System.Drawing.Point(12, 170);
			this.gbDetails.Name = "gbDetails";
			this.gbDetails.Size = new System.Drawing.Size(430, 210);
			this.gbDetails.TabStop = false;
			this.gbDetails.Text = "Details";
			// 
			// lblAlert
			// 
			this.lblAlert.Location = new System.Drawing.Point(8, 22);
			this.lblAlert.Name = "lblAlert";
			this.lblAlert.Size = new System.Drawing.Size(80, 16);
			this.lblAlert.Text = "Alert:";
			// 
			// cboAlert
			// 
			this.cboAlert.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboAlert.Location = new System.Drawing.Point(94, 19);
			this.cboAlert.Name = "cboAlert";
			this.cboAlert.Size = new System.Drawing.Size(326, 21);
			this.cboAlert.TabIndex = 1;
			this.cboAlert.SelectedIndexChanged += new System.EventHandler(this.cboAlert_SelectedIndexChanged);
			// 
			// lblRecipients
			// 
			this.lblRecipients.Location = new System.Drawing.Point(8, 49);
			this.lblRecipients.Name = "lblRecipients";
			this.lblRecipients.Size = new System.Drawing.Size(80, 16);
			this.lblRecipients.Text = "Send to:";
			// 
			// tbRecipients
			// 
			this.tbRecipients.Location = new System.Drawing.Point(94, 46);
			this.tbRecipients.Name = "tbRecipients";
			this.tbRecipients.Size = new System.Drawing.Size(326, 20);
			this.tbRecipients.TabIndex = 2;
			// 
			// lblFrequency
			// 
			this.lblFrequency.Location = new System.Drawing.Point(8, 76);
			this.lblFrequency.Name = "lblFrequency";
			this.lblFrequency.Size = new System.Drawing.Size(80, 16);
			this.lblFrequency.Text = "Frequency:";
			// 
			// cboFrequency
			// 
			this.cboFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboFrequency.Items.AddRange(new object[] {
				"Once",
				"Daily",
				"Weekly",
				"Monthly"});
			this.cboFrequency.Location = new System.Drawing.Point(94, 73);
			this.cboFrequency.Name = "cboFrequency";
			this.cboFrequency.Size = new System.Drawing.Size(100, 21);
			this.cboFrequency.TabIndex = 3;
			// 
			// lblTime
			// 
			this.lblTime.Location = new System.Drawing.Point(202, 76);
			this.lblTime.Name = "lblTime";
			this.lblTime.Size = new System.Drawing.Size(60, 16);
			this.lblTime.Text = "Starting:";
			// 
			// dtpTime
			// 
			this.dtpTime.CustomFormat = "yyyy-MM-dd HH:mm";
			this.dtpTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpTime.Location = new System.Drawing.Point(268, 73);
			this.dtpTime.Name = "dtpTime";
			this.dtpTime.Size = new System.Drawing.Size(152, 20);
			this.dtpTime.TabIndex = 4;
			// 
			// lblSubject
			// 
			this.lblSubject.Location = new System.Drawing.Point(8, 103);
			this.lblSubject.Name = "lblSubject";
			this.lblSubject.Size = new System.Drawing.Size(80, 16);
			this.lblSubject.Text = "Subject:";
			// 
			// tbSubject
			// 
			this.tbSubject.Location = new System.Drawing.Point(94, 100);
			this.tbSubject.Name = "tbSubject";
			this.tbSubject.Size = new System.Drawing.Size(326, 20);
			this.tbSubject.TabIndex = 5;
			// 
			// lblMessage
			// 
			this.lblMessage.Location = new System.Drawing.Point(8, 130);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(80, 16);
			this.lblMessage.Text = "Message:";
			// 
			// tbMessage
			// 
			this.tbMessage.Location = new System.Drawing.Point(94, 127);
			this.tbMessage.Multiline = true;
			this.tbMessage.Name = "tbMessage";
			this.tbMessage.Size = new System.Drawing.Size(326, 72);
			this.tbMessage.TabIndex = 6;
			// 
			// btnNew
			// 
			this.btnNew.Location = new System.Drawing.Point(452, 176);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(80, 23);
			this.btnNew.TabIndex = 7;
			this.btnNew.Text = "&New";
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(452, 205);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(80, 23);
			this.btnSave.TabIndex = 8;
			this.btnSave.Text = "&Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(452, 234);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(80, 23);
			this.btnDelete.TabIndex = 9;
			this.btnDelete.Text = "&Delete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.Location = new System.Drawing.Point(12, 390);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(75, 23);
			this.btnHelp.TabIndex = 11;
			this.btnHelp.Text = "&Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnClose.Location = new System.Drawing.Point(457, 390);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 10;
			this.btnClose.Text = "&Close";
			// 
			// FormAlertSetup
			// 
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(544, 425);
			this.Controls.Add(this.lvAlerts);
			this.Controls.Add(this.gbDetails);
			this.Controls.Add(this.btnNew);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAlertSetup";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Setup Email Alerts";
			this.Load += new System.EventHandler(this.FormAlertSetup_Load);
			this.gbDetails.ResumeLayout(false);
			this.gbDetails.PerformLayout();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// The alert kinds: the notifications by code, then one alert for each download, sync and
		/// backup schedule (its id negated, to tell the two apart).
		/// </summary>
		private void FormAlertSetup_Load(object sender, System.EventArgs e)
		{
			this.Icon = PelmeviaMembers.AppIcon;
			// Notifications are added first, so index 0, which btnNew_Click selects, is the first
			// notification code.
			for (int i = 0; i < s_anCodes.Length; i++)
			{
				PelmeviaMembers.WtDualObject item = new PelmeviaMembers.WtDualObject();
				item.Id = s_anCodes[i];
				item.Name = s_asCodeNames[i];
				cboAlert.Items.Add(item);
			}
			WtSqlSelect select = new WtSqlSelect();
			select.AddFromTable("schedules");
			select.AddSelectColumn("schedule_id");
			select.AddSelectColumn("type");
			select.AddSelectColumn("description");
			select.AddSelectColumn("file_name");
			select.AddWhereCriteria("type in (1, 2, 3)");
			select.SetOrderBy("type, schedule_id");
			WtSqlResults results = select.ExecuteSql();
			for (int i = 0; i < results.RowCount; i++)
			{
				PelmeviaMembers.WtDualObject item = new PelmeviaMembers.WtDualObject();
				// The id is negated so a schedule id cannot be mistaken for a notification code.
				// For example, schedule 7 becomes -7, and AlertItem and btnSave_Click get back 7
				// by negation or Math.Abs.
				item.Id = -results.GetValueAsInt("schedule_id", i);
				// This is indexed by the type column. Index 0 is never used because the where
				// clause admits only types 1 to 3.
				string[] asTypes = { "", "Download", "Time sync", "Backup" };
				item.Name = asTypes[results.GetValueAsInt("type", i)] + ": " + results.GetValueAsString("description", i) + " " + results.GetValueAsString("file_name", i);
				cboAlert.Items.Add(item);
			}
			FillList();
			// This runs last so the form opens with no row selected and the first alert chosen.
			// Choosing that alert fires cboAlert_SelectedIndexChanged, which loads its subject and
			// message.
			btnNew_Click(null, EventArgs.Empty);
		}

		/// <summary>The notifications (type 5) and the alerts on schedules (type 4 rows that run).</summary>
		private void FillList()
		{
			lvAlerts.Items.Clear();
			WtSqlSelect select = new WtSqlSelect();
			select.AddFromTable("schedules");
			select.AddSelectColumn("schedule_id");
			// Inactive type 4 rows are notifications' recipients rows, so they are left out of the
			// list and reached through Recipients instead.
			select.AddWhereCriteria("type = 5 or (type = 4 and active <> 0)");
			select.SetOrderBy("schedule_id");
			WtSqlResults results = select.ExecuteSql();
			for (int i = 0; i < results.RowCount; i++)
			{
				// The select only supplies ids, and each row is then loaded again in full by its
				// id.
				WtSchedules sch = Schedule(results.GetValueAsInt("schedule_id", i));
				ListViewItem item = new ListViewItem(AlertItem(sch).Name);
				item.SubItems.Add(Recipients(sch).Description);
				// The frequency is clamped to 0..3 so any stored value can index cboFrequency. For
				// example, 7 shows as Monthly and -1 as Once.
				item.SubItems.Add((string)cboFrequency.Items[Math.Max(0, Math.Min(3, sch.Frequency))]);
				item.SubItems.Add(sch.ScheduleTime.ToString("g"));
				// The Tag keeps the loaded schedule, so selecting, saving and deleting work on
				// this object without another query.
				item.Tag = sch;
				lvAlerts.Items.Add(item);
			}
		}

		private static WtSchedules Schedule(int nScheduleId)
		{
			WtSchedules sch = new WtSchedules();
			sch.AddKeyField("schedule_id");
			sch.ScheduleId = nScheduleId;
			sch.Retrieve();
			return sch;
		}

		/// <summary>The entry of cboAlert the schedule stands for.</summary>
		private PelmeviaMembers.WtDualObject AlertItem(WtSchedules sch)
		{
			// This mirrors the sign rule from Load: a notification's clock_id is its code and is
			// used as is, while an alert's clock_id is a schedule id and is negated.
			int nId = sch.Type == TYPE_EMAIL_NOTIFICATION ? sch.ClockId : -sch.ClockId;
			foreach (PelmeviaMembers.WtDualObject item in cboAlert.Items)
			{
				if (item.Id == nId)
					return item;
			}
			// If no combo entry matches, an entry is still built, named by the schedule's
			// description. lvAlerts_SelectedIndexChanged then adds it to the combo so it can be
			// shown.
			PelmeviaMembers.WtDualObject missing = new PelmeviaMembers.WtDualObject();
			missing.Id = nId;
			missing.Name = sch.Description;
			return missing;
		}

		/// <summary>The row holding the recipients: an alert's own row, a notification's inactive type 4 row (new if none).</summary>
		private static WtSchedules Recipients(WtSchedules sch)
		{
			if (sch.Type == TYPE_EMAIL_ALERT)
				return sch;
			// The recipients row is matched by clock_id equal to this schedule's id, type 4 and
			// active 0, and a missing row raises no error. btnSave_Click inserts a new recipients
			// row when the returned ScheduleId is 0.
			WtSchedules rcpt = new WtSchedules();
			rcpt.AddKeyField("clock_id");
			rcpt.ClockId = sch.ScheduleId;
			rcpt.AddKeyField("type");
			rcpt.Type = TYPE_EMAIL_ALERT;
			rcpt.AddKeyField("active");
			rcpt.Active = 0;
			rcpt.ShouldThrowRetrieveError = false;
			rcpt.Retrieve();
			return rcpt;
		}

		private static WtSchedulesEmailSettings Settings(int nCode)
		{
			// This is keyed by schedule_type 5 and the notification code. A missing row is not an
			// error, and btnSave_Click decides between Insert and Update on its own lookup.
			WtSchedulesEmailSettings settings = new WtSchedulesEmailSettings();
			settings.AddKeyField("schedule_type");
			settings.ScheduleType = TYPE_EMAIL_NOTIFICATION;
			settings.AddKeyField("schedule_code");
			settings.ScheduleCode = nCode;
			settings.ShouldThrowRetrieveError = false;
			settings.Retrieve();
			return settings;
		}

		private WtSchedules SelectedSchedule
		{
			get { return lvAlerts.SelectedItems.Count > 0 ? (WtSchedules)lvAlerts.SelectedItems[0].Tag : null; }
		}

		private void lvAlerts_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			WtSchedules sch = SelectedSchedule;
			if (sch == null)
				return;
			PelmeviaMembers.WtDualObject alert = AlertItem(sch);
			// AlertItem may return an entry that is not yet in the combo, and adding it first lets
			// SelectedItem accept it.
			if (!cboAlert.Items.Contains(alert))
				cboAlert.Items.Add(alert);
			// This fires cboAlert_SelectedIndexChanged, which fills or clears the subject and
			// message.
			cboAlert.SelectedItem = alert;
			tbRecipients.Text = Recipients(sch).Description;
			cboFrequency.SelectedIndex = Math.Max(0, Math.Min(3, sch.Frequency));
			// A stored time at or below MinDate, such as the minimum SQL date on a new row, is
			// rejected by the picker, so the current time is shown instead.
			dtpTime.Value = sch.ScheduleTime > dtpTime.MinDate ? sch.ScheduleTime : DateTime.Now;
		}

		/// <summary>Subject and message belong to a notification code; an alert on a schedule has none.</summary>
		private void cboAlert_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			PelmeviaMembers.WtDualObject alert = (PelmeviaMembers.WtDualObject)cboAlert.SelectedItem;
			// Positive ids are notification codes and negative ids are schedule alerts; null means
			// nothing is chosen.
			bool bNotification = alert != null && alert.Id > 0;
			WtSchedulesEmailSettings settings = bNotification ? Settings(alert.Id) : new WtSchedulesEmailSettings();
			tbSubject.Text = settings.Subject;
			tbMessage.Text = settings.Customtext;
			tbSubject.Enabled = bNotification;
			tbMessage.Enabled = bNotification;
		}

		private void btnNew_Click(object sender, System.EventArgs e)
		{
			// With no selection, SelectedSchedule returns null, so the next Save inserts a new
			// schedule instead of updating one.
			lvAlerts.SelectedItems.Clear();
			cboAlert.SelectedIndex = cboAlert.Items.Count > 0 ? 0 : -1;
			tbRecipients.Text = "";
			// Index 1 is Daily.
			cboFrequency.SelectedIndex = 1;
			dtpTime.Value = DateTime.Now;
		}

		/// <summary>Adds or changes the selected schedule, its recipients and its texts in one transaction.</summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			PelmeviaMembers.WtDualObject alert = (PelmeviaMembers.WtDualObject)cboAlert.SelectedItem;
			if (alert == null || tbRecipients.Text.Trim().Length == 0)
			{
				MessageBox.Show("Choose an alert and enter at least one e-mail address.", this.Text);
				return;
			}
			bool bNotification = alert.Id > 0;
			WtSchedules sch = SelectedSchedule;
			// When the chosen kind differs from the selected row's type, the old schedule, and a
			// notification's recipients row, are deleted. sch is then cleared so the save below
			// inserts a new row.
			if (sch != null && (sch.Type == TYPE_EMAIL_NOTIFICATION) != bNotification)
			{
				Delete(sch);	// changed from an alert to a notification or back
				sch = null;
			}

			SqlConnection conn = null;
			SqlTransaction trans = null;
			try
			{
				conn = WtDbConnectionMgr.GetSqlConnection();
				trans = conn.BeginTransaction();

				bool bNew = sch == null;
				WtSchedules rcpt = null;
				if (bNew)
				{
					sch = new WtSchedules();
					// New rows start with LastRun and ServiceRun at the minimum SQL date.
					sch.LastRun = global::PelmeviaTime.Members.MinSqlDateTime;
					sch.ServiceRun = global::PelmeviaTime.Members.MinSqlDateTime;
				}
				else
				{
					if (bNotification)
						rcpt = Recipients(sch);
					// Resetting the keys to schedule_id alone makes Update touch only this one
					// row.
					sch.ClearKeys();
					sch.AddKeyField("schedule_id");
				}
				sch.Type = bNotification ? TYPE_EMAIL_NOTIFICATION : TYPE_EMAIL_ALERT;
				// Math.Abs undoes the negation from Load: alert -7 stores clock_id 7, and code
				// 1003 stores 1003.
				sch.ClockId = Math.Abs(alert.Id);
				// An alert keeps its recipients in its own description, while a notification's
				// description is its name and its recipients go in the separate row below.
				sch.Description = bNotification ? alert.Name : tbRecipients.Text.Trim();
				sch.Frequency = cboFrequency.SelectedIndex;
				sch.ScheduleTime = dtpTime.Value;
				// Active 1 keeps the row in FillList's results, and the error and try counters
				// start over at 0 on every save.
				sch.Active = 1;
				sch.Error = 0;
				sch.Trys = 0;
				if (bNew)
				{
					// The new identity is stored on sch because the recipients row inserted below
					// references it through clock_id.
					sch.ScheduleId = sch.Insert(conn, trans).GetValueAsInt("Identity", 0);
				}
				else
				{
					sch.Update(conn, trans);
				}

				if (bNotification)
				{
					// A ScheduleId of 0 means Recipients found no row, and a new schedule has no
					// recipients row yet.
					if (rcpt == null || rcpt.ScheduleId == 0)
					{
						rcpt = new WtSchedules();
						rcpt.Type = TYPE_EMAIL_ALERT;
						rcpt.ClockId = sch.ScheduleId;
						rcpt.Active = 0;
						rcpt.Description = tbRecipients.Text.Trim();
						rcpt.Insert(conn, trans);
					}
					else
					{
						// This row was retrieved by clock_id, type and active, so its keys are
						// reset to schedule_id before updating.
						rcpt.ClearKeys();
						rcpt.AddKeyField("schedule_id");
						rcpt.Description = tbRecipients.Text.Trim();
						rcpt.Update(conn, trans);
					}

					WtSchedulesEmailSettings settings = new WtSchedulesEmailSettings();
					settings.AddKeyField("schedule_type");
					settings.ScheduleType = TYPE_EMAIL_NOTIFICATION;
					settings.AddKeyField("schedule_code");
					settings.ScheduleCode = alert.Id;
					settings.ShouldThrowRetrieveError = false;
					// The lookup runs inside the same transaction, and its result picks Update or
					// Insert.
					bool bExists = settings.Retrieve(conn, trans);
					// A blank subject falls back to the alert's name, for example "Birthdays".
					settings.Subject = tbSubject.Text.Trim().Length > 0 ? tbSubject.Text.Trim() : alert.Name;
					settings.Customtext = tbMessage.Text;
					if (bExists)
						settings.Update(conn, trans);
					else
						settings.Insert(conn, trans);
				}
				trans.Commit();
			}
			catch (Exception exc)
			{
				// The rollback undoes every write made in this transaction, and the return skips
				// FillList, so the list keeps its old rows.
				if (trans != null)
					trans.Rollback();
				PelmeviaLogger.Log(WtLogLevel.Error, "FormAlertSetup: save failed: " + exc.Message);
				MessageBox.Show("The alert could not be saved: " + exc.Message, this.Text);
				return;
			}
			finally
			{
				// The connection is closed after both a commit and a rollback.
				WtDbConnectionMgr.CloseConnection(conn);
			}
			FillList();
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			WtSchedules sch = SelectedSchedule;
			if (sch == null)
				return;
			// The prompt names the alert by the selected item's text, which is the Alert column.
			if (MessageBox.Show("Delete the alert " + lvAlerts.SelectedItems[0].Text + "?", this.Text, MessageBoxButtons.YesNo) != DialogResult.Yes)
				return;
			Delete(sch);
			FillList();
			// After the rows are gone, the details are reset so the removed schedule is not left
			// in the fields.
			btnNew_Click(null, EventArgs.Empty);
		}

		/// <summary>The schedule and, for a notification, its recipients row.</summary>
		private static void Delete(WtSchedules sch)
		{
			// The recipients row is found the same way Recipients finds it: type 4, active 0 and
			// clock_id equal to this schedule's id.
			if (sch.Type == TYPE_EMAIL_NOTIFICATION)
			{
				WtSqlDelete deleteRcpt = new WtSqlDelete();
				deleteRcpt.SetTableName("schedules");
				deleteRcpt.AddWhereCriteria("type", "=", TYPE_EMAIL_ALERT);
				deleteRcpt.AddWhereCriteria("active", "=", 0);
				deleteRcpt.AddWhereCriteria("clock_id", "=", sch.ScheduleId);
				deleteRcpt.ExecuteSql();
			}
			WtSqlDelete delete = new WtSqlDelete();
			delete.SetTableName("schedules");
			delete.AddWhereCriteria("schedule_id", "=", sch.ScheduleId);
			delete.ExecuteSql();
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			PelmeviaHelp.ShowHelpTopic(3);
		}
	}
}
