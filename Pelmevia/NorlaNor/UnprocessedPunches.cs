/*
 * Lists the punch_data rows with wasptime_status 0 and status "1" whose badge is held by no
 * employee record with record_status 1. The user can either give a selected punch's badge to an
 * employee or delete that punch. Load fills the employee combo with employees that have
 * record_status 1 and status "A", sorted by last and then first name, and then fills the list.
 * Each list row keeps its badge as the row text and its punch_key in Tag. Assign and Delete both
 * act on the single selected row and then refill the list from the database.
 */
using System;
using System.Windows.Forms;
using Pelmevia.DataAccess;
using Pelmevia.Generated;
using Pelmevia.NorlaNor.Rules;
using Pelmevia.Utility;

namespace Pelmevia.NorlaNor
{
	/// <summary>
	/// Tools > Unprocessed Punches: the new punches of punch_data whose badge no employee has, which
	/// the time server's rules leave unprocessed. A punch's badge is given to an employee
	/// (EmployeeRules.AssignBadge, refused while an active employee holds it) and the server then
	/// processes the punches; a punch is deleted.
	/// </summary>
	public class UnprocessedPunches : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView lvPunches;
		private System.Windows.Forms.ColumnHeader colBadge;
		private System.Windows.Forms.ColumnHeader colTime;
		private System.Windows.Forms.ColumnHeader colSource;
		private System.Windows.Forms.Label lblEmployee;
		private System.Windows.Forms.ComboBox cboEmployee;
		private System.Windows.Forms.Button btnAssign;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Button btnClose;

		public UnprocessedPunches()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lvPunches = new System.Windows.Forms.ListView();
			this.colBadge = new System.Windows.Forms.ColumnHeader();
			this.colTime = new System.Windows.Forms.ColumnHeader();
			this.colSource = new System.Windows.Forms.ColumnHeader();
			this.lblEmployee = new System.Windows.Forms.Label();
			this.cboEmployee = new System.Windows.Forms.ComboBox();
			this.btnAssign = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lvPunches
			// 
			this.lvPunches.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.colBadge,
				this.colTime,
				this.colSource});
			this.lvPunches.FullRowSelect = true;
			this.lvPunches.HideSelection = false;
			this.lvPunches.Location = new System.Drawing.Point(12, 12);
			this.lvPunches.MultiSelect = false;
			this.lvPunches.Name = "lvPunches";
			this.lvPunches.Size = new System.Drawing.Size(420, 220);
			this.lvPunches.TabIndex = 0;
			this.lvPunches.View = System.Windows.Forms.View.Details;
			this.colBadge.Text = "Badge";
			this.colBadge.Width = 110;
			this.colTime.Text = "Punch time";
			this.colTime.Width = 150;
			this.colSource.Text = "Source";
			this.colSource.Width = 140;
			// 
			// lblEmployee
			// 
			this.lblEmployee.Location = new System.Drawing.Point(12, 245);
			this.lblEmployee.Name = "lblEmployee";
			this.lblEmployee.Size = new System.Drawing.Size(70, 16);
			this.lblEmployee.Text = "Employee:";
			// 
			// cboEmployee
			// 
			this.cboEmployee.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboEmployee.Location = new System.Drawing.Point(88, 242);
			this.cboEmployee.Name = "cboEmployee";
			this.cboEmployee.Size = new System.Drawing.Size(182, 21);
			this.cboEmployee.TabIndex = 1;
			// 
			// btnAssign
			// 
			this.btnAssign.Location = new System.Drawing.Point(276, 241);
			this.btnAssign.Name = "btnAssign";
			this.btnAssign.Size = new System.Drawing.Size(75, 23);
			this.btnAssign.TabIndex = 2;
			this.btnAssign.Text = "&Assign";
			this.btnAssign.Click += new System.EventHandler(this.btnAssign_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(357, 241);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(75, 23);
			this.btnDelete.TabIndex = 3;
			this.btnDelete.Text = "&Delete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.Location = new System.Drawing.Point(12, 280);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(75, 23);
			this.btnHelp.TabIndex = 5;
			this.btnHelp.Text = "&Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnClose.Location = new System.Drawing.Point(357, 280);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 4;
			this.btnClose.Text = "&Close";
			// 
			// UnprocessedPunches
			// 
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(444, 315);
			this.Controls.Add(this.lvPunches);
			this.Controls.Add(this.lblEmployee);
			this.Controls.Add(this.cboEmployee);
			this.Controls.Add(this.btnAssign);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UnprocessedPunches";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Unprocessed Punches";
			this.Load += new System.EventHandler(this.UnprocessedPunches_Load);
			this.ResumeLayout(false);
		}

		private void UnprocessedPunches_Load(object sender, System.EventArgs e)
		{
			this.Icon = PelmeviaMembers.AppIcon;
			WtEmployee emps = new WtEmployee();
			emps.AddKeyField("record_status");
			emps.RecordStatus = 1;
			emps.AddKeyField("status");
			emps.Status = "A";
			emps.AddSortByField("emp_lname", SortDirection.Ascending);
			emps.AddSortByField("emp_fname", SortDirection.Ascending);
			foreach (WtEmployee emp in emps.RetrieveArray())
			{
				// Id holds the employee key passed to AssignBadge. Name, in the form "Last, First
				// (badge)", is the text shown in the combo and in the assign confirmation.
				PelmeviaMembers.WtDualObject item = new PelmeviaMembers.WtDualObject();
				item.Id = emp.EmpKey;
				item.Name = emp.EmpLname + ", " + emp.EmpFname + " (" + emp.BadgeNo + ")";
				cboEmployee.Items.Add(item);
			}
			FillList();
		}

		/// <summary>New punches (wasptime_status 0) whose badge no employee record holds, as the server's rules match them.</summary>
		private void FillList()
		{
			// Cleared first, so each refill replaces the rows instead of appending duplicates.
			lvPunches.Items.Clear();
			WtSqlSelect select = new WtSqlSelect();
			select.AddFromTable("punch_data");
			select.AddSelectColumn("punch_key");
			select.AddSelectColumn("badge_no");
			select.AddSelectColumn("punch_timestamp");
			select.AddSelectColumn("source");
			select.AddWhereCriteria("wasptime_status", "=", 0);
			select.AddWhereCriteria("status", "=", "1");
			// The "is not null" filter matters because a NOT IN against a list that contains a
			// null matches no row at all, which would leave the list empty.
			select.AddWhereCriteria("badge_no not in (select badge_no from employee where record_status = 1 and badge_no is not null)");
			// Sorting by badge and then time keeps all punches of one badge together in time
			// order.
			select.SetOrderBy("badge_no, punch_timestamp");
			WtSqlResults results = select.ExecuteSql();
			for (int i = 0; i < results.RowCount; i++)
			{
				ListViewItem item = new ListViewItem(results.GetValueAsString("badge_no", i));
				item.SubItems.Add(results.GetValueAsDateTime("punch_timestamp", i).ToString("g"));
				item.SubItems.Add(results.GetValueAsString("source", i));
				// Both button handlers read the punch key back from Tag with an int cast.
				item.Tag = results.GetValueAsInt("punch_key", i);
				lvPunches.Items.Add(item);
			}
		}

		private void btnAssign_Click(object sender, System.EventArgs e)
		{
			PelmeviaMembers.WtDualObject emp = (PelmeviaMembers.WtDualObject)cboEmployee.SelectedItem;
			// With nothing chosen in the combo, SelectedItem is null and the cast gives null
			// instead of throwing, so this one test covers both missing selections.
			if (lvPunches.SelectedItems.Count == 0 || emp == null)
			{
				MessageBox.Show("Select a punch and the employee it belongs to.", this.Text);
				return;
			}
			string sBadge = lvPunches.SelectedItems[0].Text;
			if (MessageBox.Show("Give badge " + sBadge + " to " + emp.Name + "?", this.Text, MessageBoxButtons.YesNo) != DialogResult.Yes)
			{
				return;
			}

			// Starts at -1, so a refusal is reported as "in use" only when AssignBadge sets a
			// positive key. Any other failure falls through to the log-file message.
			int nInUseByKey = -1;
			if (EmployeeRules.AssignBadge((int)lvPunches.SelectedItems[0].Tag, emp.Id, ref nInUseByKey))
			{
				// The punches are reprocessed only after a successful assignment.
				global::PelmeviaTime.Members.m_RemoteObject.ProcessPunches();
			}
			else if (nInUseByKey > 0)
			{
				MessageBox.Show("Badge " + sBadge + " is in use by " + global::PelmeviaTime.Members.GetEmployeeName(nInUseByKey) + ".", this.Text);
			}
			else
			{
				MessageBox.Show("The badge could not be assigned. Consult the log file for more details.", this.Text);
			}
			// Refilled whatever the outcome, so the list matches punch_data as it now stands.
			FillList();
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if (lvPunches.SelectedItems.Count == 0)
			{
				return;
			}
			if (MessageBox.Show("Delete the punch of badge " + lvPunches.SelectedItems[0].Text + " at " + lvPunches.SelectedItems[0].SubItems[1].Text + "?",
				this.Text, MessageBoxButtons.YesNo) != DialogResult.Yes)
			{
				return;
			}
			WtPunchData punch = new WtPunchData();
			punch.AddKeyField(WtPunchData.sPUNCH_KEY);
			// punch_key is the only key field set, so the delete removes just this one punch and
			// not the other punches of the same badge.
			punch.PunchKey = (int)lvPunches.SelectedItems[0].Tag;
			punch.Delete();
			FillList();
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			PelmeviaHelp.ShowHelpTopic(3);
		}
	}
}
