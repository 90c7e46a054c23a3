/*
 * Lists employees from the employee table, with their department and group names, in a grid
 * filtered by record_status: 1 for the first cbShow entry and 2 for the second. LoadEmployees runs
 * on every show change and after each Edit, New or Archive. Each time it reselects an employee by
 * key, or else the first data row. Edit and Archive act on the row that GetSelectedRow returns,
 * which is null, after a message, when no record row is selected. CallerForm must be set before
 * the form loads, because Load uses it to hide New and Archive, and Edit and Help use it to pick
 * the timecard or employee variant.
 */
using System;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Pelmevia.DataAccess;
using Pelmevia.Generated;
using Pelmevia.Utility;
using Pelmevia.WtListGridHelper;
using PelviRix;

namespace Pelmevia.NorlaNor
{
	/// <summary>
	/// The employee list of the Employees and Timecards buttons (CallerForm). It shows the active
	/// employees, or the archived ones (cbShow). Edit opens the selected row's employee form, or its
	/// timecard for the Timecards button, with the rows in the order shown for Previous/Next; New
	/// opens the form on a new employee; Archive takes the selected employee out of the list and,
	/// among the archived ones, brings one back. The list is read again when a form it opened
	/// closes. Export and Print are the list grid's.
	/// </summary>
	public class ListEmployees : Form
	{
		public enum CalledFrom
		{
			Employees,
			Timecards
		}

		/// <summary>
		/// Defaults to Employees, so a caller that never sets CallerForm gets the employee form
		/// behaviour.
		/// </summary>
		private CalledFrom m_CallerForm = CalledFrom.Employees;

		private ToolStrip toolStrip;
		private ToolStripButton toolEdit;
		private ToolStripButton toolButtonNew;
		private ToolStripButton toolDelete;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton toolButtonExport;
		private ToolStripButton toolButtonPrint;
		private GroupBox groupBox1;
		private WtListGrid.WtListGrid gridEmployees;
		private Label lblShow;
		private ComboBox cbShow;
		private Button btnHelp;
		private Button btnExit;

		public ListEmployees()
		{
			InitializeComponent();
		}

		/// <summary>The button the list was opened from: what Edit opens.</summary>
		public CalledFrom CallerForm
		{
			get { return m_CallerForm; }
			set { m_CallerForm = value; }
		}

		#region Windows Designer Generated Code
		private void InitializeComponent()
		{
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.toolEdit = new System.Windows.Forms.ToolStripButton();
			this.toolButtonNew = new System.Windows.Forms.ToolStripButton();
			this.toolDelete = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolButtonExport = new System.Windows.Forms.ToolStripButton();
			this.toolButtonPrint = new System.Windows.Forms.ToolStripButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.gridEmployees = new WtListGrid.WtListGrid();
			this.lblShow = new System.Windows.Forms.Label();
			this.cbShow = new System.Windows.Forms.ComboBox();
			this.btnHelp = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			this.toolStrip.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridEmployees)).BeginInit();
			this.SuspendLayout();
			// 
			// toolStrip
			// 
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolEdit,
			this.toolButtonNew,
			this.toolDelete,
			this.toolStripSeparator1,
			this.toolButtonExport,
			this.toolButtonPrint});
			this.toolStrip.Location = new System.Drawing.Point(0, 0);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Size = new System.Drawing.Size(592, 25);
			this.toolStrip.TabIndex = 0;
			// 
			// toolEdit
			// 
			this.toolEdit.Name = "toolEdit";
			this.toolEdit.Text = "**Edit";
			this.toolEdit.Click += new System.EventHandler(this.toolEdit_Click);
			// 
			// toolButtonNew
			// 
			this.toolButtonNew.Name = "toolButtonNew";
			this.toolButtonNew.Text = "**New";
			this.toolButtonNew.Click += new System.EventHandler(this.toolButtonNew_Click);
			// 
			// toolDelete
			// 
			this.toolDelete.Name = "toolDelete";
			this.toolDelete.Text = "**Archive";
			this.toolDelete.Click += new System.EventHandler(this.toolDelete_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			// 
			// toolButtonExport
			// 
			this.toolButtonExport.Name = "toolButtonExport";
			this.toolButtonExport.Text = "**Export";
			this.toolButtonExport.Click += new System.EventHandler(this.toolButtonExport_Click);
			// 
			// toolButtonPrint
			// 
			this.toolButtonPrint.Name = "toolButtonPrint";
			this.toolButtonPrint.Text = "**Print";
			this.toolButtonPrint.Click += new System.EventHandler(this.toolButtonPrint_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.gridEmployees);
			this.groupBox1.Location = new System.Drawing.Point(8, 56);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(576, 336);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "**Employees";
			// 
			// gridEmployees
			// 
			this.gridEmployees.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridEmployees.Name = "gridEmployees";
			this.gridEmployees.TabIndex = 0;
			this.gridEmployees.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// lblShow
			// 
			this.lblShow.Location = new System.Drawing.Point(8, 32);
			this.lblShow.Name = "lblShow";
			this.lblShow.Size = new System.Drawing.Size(64, 16);
			this.lblShow.TabIndex = 1;
			this.lblShow.Text = "**Show:";
			// 
			// cbShow
			// 
			this.cbShow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbShow.Location = new System.Drawing.Point(76, 29);
			this.cbShow.Name = "cbShow";
			this.cbShow.Size = new System.Drawing.Size(160, 21);
			this.cbShow.TabIndex = 2;
			this.cbShow.SelectedIndexChanged += new System.EventHandler(this.cbShow_SelectedIndexChanged);
			// 
			// btnHelp
			// 
			this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnHelp.Location = new System.Drawing.Point(428, 400);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(75, 23);
			this.btnHelp.TabIndex = 4;
			this.btnHelp.Text = "**&Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// btnExit
			// 
			this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.Location = new System.Drawing.Point(509, 400);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(75, 23);
			this.btnExit.TabIndex = 5;
			this.btnExit.Text = "**E&xit";
			// 
			// ListEmployees
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnExit;
			this.ClientSize = new System.Drawing.Size(592, 432);
			this.Controls.Add(this.toolStrip);
			this.Controls.Add(this.lblShow);
			this.Controls.Add(this.cbShow);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnExit);
			this.MinimizeBox = false;
			this.Name = "ListEmployees";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "**Employees";
			this.Load += new System.EventHandler(this.ListEmployees_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ListEmployees_HelpRequested);
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridEmployees)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region Private Methods
		/// <summary>Reads the list again (active or archived) and selects the employee nSelectEmpKey when it is in it.</summary>
		private void LoadEmployees(int nSelectEmpKey)
		{
			this.Cursor = Cursors.WaitCursor;
			try
			{
				WtSqlSelect sqlEmployees = new WtSqlSelect();
				sqlEmployees.AddFromTable("employee left join department on department.dept_id = employee.dept_id left join groups on groups.grp_id = employee.group_id");
				sqlEmployees.AddSelectColumn("employee.emp_key");
				sqlEmployees.AddSelectColumn("employee.emp_lname");
				sqlEmployees.AddSelectColumn("employee.emp_fname");
				sqlEmployees.AddSelectColumn("employee.emp_mname");
				sqlEmployees.AddSelectColumn("employee.emp_id");
				sqlEmployees.AddSelectColumn("employee.badge_no");
				sqlEmployees.AddSelectColumn("department.dept_name");
				sqlEmployees.AddSelectColumn("groups.grp_name");
				sqlEmployees.AddSelectColumn("employee.status");
				// Index 1 is the second entry added in Load; it selects record_status 2, and
				// anything else selects 1.
				sqlEmployees.AddWhereCriteria("employee.record_status", "=", this.cbShow.SelectedIndex == 1 ? 2 : 1);
				sqlEmployees.SetOrderBy("employee.emp_lname,employee.emp_fname,employee.emp_mname");
				WtSqlResults results = sqlEmployees.ExecuteSql();
				GridHelper.LoadGridWithWtSqlResults(this.gridEmployees, results);
				GridHelper.LoadColumnHeaderFromGroupLabels(this.gridEmployees, WtLabels.ht_Labels, (int)WtLabels.WtEnumLabelGroups.Employees, results);

				// Starts at the first data row, then moves to the row whose emp_key equals
				// nSelectEmpKey; passing 0 keeps the first row unless some employee has key 0.
				int nRow = GridHelper.SelectFirstDataRow(this.gridEmployees);
				foreach(GridEXRow row in this.gridEmployees.GetRows())
				{
					if((int)row.Cells["emp_key"].Value == nSelectEmpKey)
					{
						nRow = row.Position;
					}
				}
				// A negative position leaves the grid without a selection.
				if(nRow >= 0)
				{
					GridHelper.SetSelectedRow(this.gridEmployees, nRow);
				}
			}
			catch(Exception ex)
			{
				// Errors are shown and logged but not rethrown, so callers carry on with whatever
				// the grid holds.
				MessageBox.Show("Error loading the employees: " + ex.Message, "Error");
				PelmeviaLogger.Log(WtLogLevel.Error, "Error loading the employees: " + ex.Message);
			}
			finally
			{
				// Runs on both success and failure, so the wait cursor is always reset.
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>The selected record row, or null after telling the user to select one.</summary>
		private GridEXRow GetSelectedRow()
		{
			// Only Record rows count, so a selected non-record row gets the same message as having
			// no selection.
			if(this.gridEmployees.SelectedItems.Count > 0 && this.gridEmployees.SelectedItems[0].GetRow().RowType == RowType.Record)
			{
				return this.gridEmployees.SelectedItems[0].GetRow();
			}
			MessageBox.Show(WtLanguageStrings.MUST_SELECT_AN_ITEM_IN_LIST, this.Text);
			return null;
		}

		#endregion

		#region Event Handlers
		private void ListEmployees_Load(object sender, System.EventArgs e)
		{
			PelmeviaLanguageStringBuilder.GetLanguageStrings(this.Controls, "ListEmployee");
			this.Text = WtLanguageStrings.DIALOG_LIST_EMPLOYEE_FORM_TITLE;
			this.Icon = WtIcons.App;
			GridHelper.SetDefaultGridSettings(this.gridEmployees);
			// Set after Text so the printed title uses the translated form title.
			this.gridEmployees.ReportTitle = this.Text;
			// These buttons are hidden only if CallerForm was assigned before Load ran.
			if(m_CallerForm == CalledFrom.Timecards)
			{
				this.toolButtonNew.Visible = false;
				this.toolDelete.Visible = false;
			}
			// The order matters: index 0 is active and index 1 is archived, as LoadEmployees and
			// toolDelete_Click read it.
			this.cbShow.Items.Add(WtLanguageStrings.LBL_SHOWACTIVE);
			this.cbShow.Items.Add(WtLanguageStrings.LBL_SHOWINACTIVE);
			// Fires cbShow_SelectedIndexChanged, which performs the first load.
			this.cbShow.SelectedIndex = 0;
		}

		private void cbShow_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			LoadEmployees(0);
		}

		private void toolEdit_Click(object sender, System.EventArgs e)
		{
			GridEXRow row = GetSelectedRow();
			if(row == null)
			{
				return;
			}
			// The key is read before the dialog opens so the same employee can be reselected once
			// the list has been read again.
			int nEmpKey = (int)row.Cells["emp_key"].Value;
			GridEXRow[] rows = this.gridEmployees.GetRows();
			// This is the row's position among all grid rows in their shown order; it is handed to
			// the opened form together with that array.
			int nIndex = Array.IndexOf(rows, row);
			if(m_CallerForm == CalledFrom.Timecards)
			{
				Timecard frmTimecard = new Timecard(nIndex, rows);
				frmTimecard.ShowDialog();
			}
			else
			{
				Employees frmEmployees = new Employees(nIndex, rows, null);
				frmEmployees.ShowDialog();
			}
			LoadEmployees(nEmpKey);
		}

		private void toolButtonNew_Click(object sender, System.EventArgs e)
		{
			WtEmployee newEmployee = Rules.EmployeeRules.New();
			// Index -1 and null rows mean the form works on the new employee object alone.
			Employees frmEmployees = new Employees(-1, null, newEmployee);
			frmEmployees.ShowDialog();
			// Passes 0 because the new employee's key is not known here, so the first data row
			// gets selected.
			LoadEmployees(0);
		}

		// Archives the selected active employee, or brings back the selected archived one.
		private void toolDelete_Click(object sender, System.EventArgs e)
		{
			GridEXRow row = GetSelectedRow();
			if(row == null)
			{
				return;
			}
			int nEmpKey = (int)row.Cells["emp_key"].Value;
			// In the archived view the row is brought back without confirmation; in the active
			// view, archiving asks Yes/No first.
			if(this.cbShow.SelectedIndex == 1)
			{
				if(!Rules.EmployeeRules.UnArchive(nEmpKey))
				{
					MessageBox.Show("The employee could not be unarchived. Please go to the Help and About menu to view your licenses.", this.Text);
				}
			}
			else if(MessageBox.Show(WtLanguageStrings.DIALOG_WARNING_SINGLE_DELETE_CONFIRMATION, this.Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				if(!Rules.EmployeeRules.Archive(nEmpKey))
				{
					MessageBox.Show("Failed to archive the employee.", "Error");
				}
			}
			// Reloads even after No or a failure, selecting the first data row.
			LoadEmployees(0);
		}

		private void toolButtonExport_Click(object sender, System.EventArgs e)
		{
			GridHelper.ExportGridToCSV(this.gridEmployees);
		}

		private void toolButtonPrint_Click(object sender, System.EventArgs e)
		{
			this.gridEmployees.PrintGrid();
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Passes nulls; the handler reads only m_CallerForm.
			ListEmployees_HelpRequested(null, null);
		}

		private void ListEmployees_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// The help topic number is chosen by the caller kind.
			PelmeviaHelp.ShowHelpTopic(m_CallerForm == CalledFrom.Timecards ? 29 : 16);
		}
		#endregion
	}
}
