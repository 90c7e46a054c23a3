/*
 * Shows the date range of the archived timecards. On Restore, it moves every row of six tables
 * dated in the chosen range back from each table's _archive copy. RestoreTimecards works on one
 * connection and one transaction, inserting each table's rows back and then deleting them from the
 * archive, and commits only after all six tables. Any exception rolls back the whole move and is
 * logged, and the form reports failure and stays open.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Pelmevia.DataAccess;
using Pelmevia.Utility;

namespace Pelmevia.NorlaNor
{
	/// <summary>
	/// Tools > Restore Timecards: the archived timecards, punches, absences, totals and edits of the
	/// date range move back from the archive tables, as TimecardUpdateRules.ArchiveTimecards moved
	/// them there (one transaction; any failure leaves both sides as they were).
	/// </summary>
	public class FormRestore : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelTimecardsGroup;
		private System.Windows.Forms.Label labelFrom;
		private System.Windows.Forms.DateTimePicker dtpFrom;
		private System.Windows.Forms.Label labelTo;
		private System.Windows.Forms.DateTimePicker dtpTo;
		private System.Windows.Forms.GroupBox wtSeparator;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.Button buttonRestore;
		private System.Windows.Forms.Button buttonCancel;

		public FormRestore()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.labelTimecardsGroup = new System.Windows.Forms.Label();
			this.labelFrom = new System.Windows.Forms.Label();
			this.dtpFrom = new System.Windows.Forms.DateTimePicker();
			this.labelTo = new System.Windows.Forms.Label();
			this.dtpTo = new System.Windows.Forms.DateTimePicker();
			this.wtSeparator = new System.Windows.Forms.GroupBox();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.buttonRestore = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelTimecardsGroup
			// 
			this.labelTimecardsGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.labelTimecardsGroup.Location = new System.Drawing.Point(12, 12);
			this.labelTimecardsGroup.Name = "labelTimecardsGroup";
			this.labelTimecardsGroup.Size = new System.Drawing.Size(320, 16);
			this.labelTimecardsGroup.Text = "Restore archived timecards";
			// 
			// labelFrom
			// 
			this.labelFrom.Location = new System.Drawing.Point(12, 43);
			this.labelFrom.Name = "labelFrom";
			this.labelFrom.Size = new System.Drawing.Size(60, 16);
			this.labelFrom.Text = "From:";
			// 
			// dtpFrom
			// 
			this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpFrom.Location = new System.Drawing.Point(78, 40);
			this.dtpFrom.Name = "dtpFrom";
			this.dtpFrom.Size = new System.Drawing.Size(100, 20);
			this.dtpFrom.TabIndex = 0;
			// 
			// labelTo
			// 
			this.labelTo.Location = new System.Drawing.Point(192, 43);
			this.labelTo.Name = "labelTo";
			this.labelTo.Size = new System.Drawing.Size(34, 16);
			this.labelTo.Text = "To:";
			// 
			// dtpTo
			// 
			this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpTo.Location = new System.Drawing.Point(232, 40);
			this.dtpTo.Name = "dtpTo";
			this.dtpTo.Size = new System.Drawing.Size(100, 20);
			this.dtpTo.TabIndex = 1;
			// 
			// wtSeparator
			// 
			this.wtSeparator.Location = new System.Drawing.Point(12, 75);
			this.wtSeparator.Name = "wtSeparator";
			this.wtSeparator.Size = new System.Drawing.Size(320, 3);
			this.wtSeparator.TabStop = false;
			// 
			// buttonHelp
			// 
			this.buttonHelp.Location = new System.Drawing.Point(12, 86);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(75, 23);
			this.buttonHelp.TabIndex = 4;
			this.buttonHelp.Text = "&Help";
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// buttonRestore
			// 
			this.buttonRestore.Location = new System.Drawing.Point(176, 86);
			this.buttonRestore.Name = "buttonRestore";
			this.buttonRestore.Size = new System.Drawing.Size(75, 23);
			this.buttonRestore.TabIndex = 2;
			this.buttonRestore.Text = "&Restore";
			this.buttonRestore.Click += new System.EventHandler(this.buttonRestore_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(257, 86);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "&Cancel";
			// 
			// FormRestore
			// 
			this.AcceptButton = this.buttonRestore;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(344, 121);
			this.Controls.Add(this.labelTimecardsGroup);
			this.Controls.Add(this.labelFrom);
			this.Controls.Add(this.dtpFrom);
			this.Controls.Add(this.labelTo);
			this.Controls.Add(this.dtpTo);
			this.Controls.Add(this.wtSeparator);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.buttonRestore);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormRestore";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Restore Timecards";
			this.Load += new System.EventHandler(this.FormRestore_Load);
			this.ResumeLayout(false);
		}

		private void FormRestore_Load(object sender, System.EventArgs e)
		{
			this.Icon = PelmeviaMembers.AppIcon;
			PelmeviaLanguageStringBuilder.GetLanguageStrings(this, "TCRESTORE");
			// the range of the archived timecards
			WtSqlSelect select = new WtSqlSelect();
			select.AddFromTable("timecards_archive");
			select.AddSelectColumn("min(tc_date) as 'first'");
			select.AddSelectColumn("max(tc_date) as 'last'");
			WtSqlResults results = select.ExecuteSql();
			// The first and last archived tc_date values fill the pickers; when nothing is
			// archived, the pickers keep their default dates.
			if (results.GetValueAsString("first", 0).Length > 0)
			{
				dtpFrom.Value = global::PelmeviaTime.Members.TcDateToDateTime(results.GetValueAsString("first", 0));
				dtpTo.Value = global::PelmeviaTime.Members.TcDateToDateTime(results.GetValueAsString("last", 0));
			}
		}

		private void buttonRestore_Click(object sender, System.EventArgs e)
		{
			DateTime dtFrom = dtpFrom.Value.Date;
			DateTime dtTo = dtpTo.Value.Date;
			// A reversed range is refused before any database work.
			if (dtFrom > dtTo)
			{
				MessageBox.Show("The From date must not be after the To date.", this.Text);
				return;
			}
			this.Cursor = Cursors.WaitCursor;
			bool bOk = RestoreTimecards(dtFrom, dtTo);
			this.Cursor = Cursors.Default;
			if (bOk)
			{
				MessageBox.Show("The timecards were restored.", this.Text);
				// The dialog closes only after a successful restore; on failure it stays open with
				// the same dates.
				this.DialogResult = DialogResult.OK;
			}
			else
			{
				MessageBox.Show("The timecards could not be restored. Consult the log file for more details.", this.Text);
			}
		}

		/// <summary>Each table's rows of the range: copied back from its archive table, then deleted from it.</summary>
		private static bool RestoreTimecards(DateTime dtFrom, DateTime dtTo)
		{
			// Each live table is paired with the column that dates its rows; its archive table has
			// the same name plus _archive.
			string[,] asTables =
			{
				{ "timecards", "tc_date" }, { "attendance_punches", "tc_date" }, { "absences", "absence_date" },
				{ "totals", "first_day" }, { "totalsweek", "first_day" }, { "timecard_edits", "tc_edit_date" }
			};
			SqlConnection sqlConn = null;
			SqlTransaction sqlTran = null;
			try
			{
				sqlConn = WtDbConnectionMgr.GetSqlConnection();
				sqlTran = sqlConn.BeginTransaction();
				for (int i = 0; i < asTables.GetLength(0); i++)
				{
					string sArchive = asTables[i, 0] + "_archive";
					string sColumn = sArchive + "." + asTables[i, 1];
					// timecard dates are kept in their own text format, as ArchiveTimecards compares them
					bool bTcDate = asTables[i, 0] == "timecards";
					// Both bounds are inclusive, so a range where From equals To still restores
					// that day.
					object oFrom = bTcDate ? (object)global::PelmeviaTime.Members.DateTimeToTcDate(dtFrom) : dtFrom;
					object oTo = bTcDate ? (object)global::PelmeviaTime.Members.DateTimeToTcDate(dtTo) : dtTo;

					WtSqlSelect where = new WtSqlSelect();
					where.AddWhereCriteria(sColumn, ">=", oFrom, true);
					where.AddWhereCriteria(sColumn, "<=", oTo, true);
					// select * copies columns by position, so each archive table must list the
					// live table's columns in the same order. The insert runs first, so no row
					// leaves the archive before its copy exists.
					WtDbConnectionMgr.ExecuteSql(sqlConn, sqlTran, "insert into " + asTables[i, 0] + " select * from " + sArchive + where.GetWhereString());

					WtSqlDelete delete = new WtSqlDelete();
					delete.SetTableName(sArchive);
					// The delete uses the same range on the archive table, removing the rows just
					// copied.
					delete.AddWhereCriteria(asTables[i, 1], ">=", oFrom, true);
					delete.AddWhereCriteria(asTables[i, 1], "<=", oTo, true);
					delete.ExecuteSql(sqlConn, sqlTran);
				}
				sqlTran.Commit();
				return true;
			}
			catch (Exception e)
			{
				PelmeviaLogger.Log(WtLogLevel.Error, "FormRestore - Restore Exception: " + e.Message);
				// sqlTran is null when the connection or the transaction could not be opened, and
				// then there is nothing to roll back.
				if (sqlTran != null)
					sqlTran.Rollback();
				return false;
			}
			finally
			{
				// This runs on both success and failure, after the commit or rollback.
				WtDbConnectionMgr.CloseConnection(sqlConn);
			}
		}

		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			PelmeviaHelp.ShowHelpTopic(3);
		}
	}
}
