/*
 * Lists the active employees, sorted by last name and then first name, and for the selected
 * employee lists its active job rates, newest first. Rate edits stay in the Tag records of the
 * rate list items until OnSave runs. OnSave deletes the employee's stored rows and inserts every
 * listed record in one transaction, and Cancel reloads the rates from the database. Changing
 * employee and Close both go through OnBeforeSelectionChanged, which offers to save while the
 * FormCommon dirty bit is set. Save and Cancel are registered through AddDirtyBitNotifyButton.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using Pelmevia.DataAccess;
using Pelmevia.Generated;
using Pelmevia.Utility;
using PelviRix;

namespace Pelmevia.JobCosting.UI
{
	/// <summary>
	/// Administration of the employees' job-costing rates: the active employees on the left, the
	/// selected employee's job rate history (job_rate_history) on the right. A rate is added or
	/// changed through FormEditRateHistory; Save writes the employee's whole history in one
	/// transaction.
	/// </summary>
	public class FormEmployees : Pelmevia.JobCosting.UI.FormCommon
	{
		public System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.GroupBox groupEmployees;
		private System.Windows.Forms.ListView listViewEmployees;
		private System.Windows.Forms.ColumnHeader columnHeaderEmpId;
		private System.Windows.Forms.ColumnHeader columnHeaderEmpName;
		private System.Windows.Forms.GroupBox groupRates;
		private System.Windows.Forms.ListView listViewRates;
		private System.Windows.Forms.ColumnHeader columnHeaderDate;
		private System.Windows.Forms.ColumnHeader columnHeaderRate;
		private System.Windows.Forms.Button btnNewRate;
		private System.Windows.Forms.Button btnEditRate;
		private System.Windows.Forms.Button btnDeleteRate;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnHelp;
		private System.ComponentModel.Container components = null;

		private System.Windows.Forms.Form m_fCaller;
		/// <summary>
		/// The employee whose rates are listed, and whose emp_key OnSave writes under. It is null
		/// until an employee is selected, and LoadRates, btnNewRate_Click and OnSave do nothing
		/// while it is null.
		/// </summary>
		private WtEmployee m_CurrentEmployee = null;

		/// <summary>
		/// The main form; FormEditRateHistory centres itself over it.
		/// </summary>
		public System.Windows.Forms.Form CallerForm
		{
			get { return m_fCaller; }
			set { m_fCaller = value; }
		}

		public FormEmployees()
		{
			InitializeComponent();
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
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupEmployees = new System.Windows.Forms.GroupBox();
			this.listViewEmployees = new System.Windows.Forms.ListView();
			this.columnHeaderEmpId = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderEmpName = new System.Windows.Forms.ColumnHeader();
			this.groupRates = new System.Windows.Forms.GroupBox();
			this.listViewRates = new System.Windows.Forms.ListView();
			this.columnHeaderDate = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderRate = new System.Windows.Forms.ColumnHeader();
			this.btnNewRate = new System.Windows.Forms.Button();
			this.btnEditRate = new System.Windows.Forms.Button();
			this.btnDeleteRate = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.groupEmployees.SuspendLayout();
			this.groupRates.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.groupEmployees);
			this.panel1.Controls.Add(this.groupRates);
			this.panel1.Controls.Add(this.btnSave);
			this.panel1.Controls.Add(this.btnCancel);
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Controls.Add(this.btnHelp);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(760, 520);
			this.panel1.TabIndex = 0;
			// 
			// groupEmployees
			// 
			this.groupEmployees.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.groupEmployees.Controls.Add(this.listViewEmployees);
			this.groupEmployees.Location = new System.Drawing.Point(8, 8);
			this.groupEmployees.Size = new System.Drawing.Size(360, 464);
			this.groupEmployees.TabIndex = 0;
			this.groupEmployees.TabStop = false;
			this.groupEmployees.Text = "Employees";
			// 
			// listViewEmployees
			// 
			this.listViewEmployees.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							 this.columnHeaderEmpId,
																							 this.columnHeaderEmpName});
			this.listViewEmployees.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewEmployees.FullRowSelect = true;
			this.listViewEmployees.HideSelection = false;
			this.listViewEmployees.MultiSelect = false;
			this.listViewEmployees.TabIndex = 0;
			this.listViewEmployees.View = System.Windows.Forms.View.Details;
			this.listViewEmployees.SelectedIndexChanged += new System.EventHandler(this.listViewEmployees_SelectedIndexChanged);
			this.columnHeaderEmpId.Width = 100;
			this.columnHeaderEmpName.Width = 230;
			// 
			// groupRates
			// 
			this.groupRates.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.groupRates.Controls.Add(this.listViewRates);
			this.groupRates.Controls.Add(this.btnNewRate);
			this.groupRates.Controls.Add(this.btnEditRate);
			this.groupRates.Controls.Add(this.btnDeleteRate);
			this.groupRates.Location = new System.Drawing.Point(376, 8);
			this.groupRates.Size = new System.Drawing.Size(376, 464);
			this.groupRates.TabIndex = 1;
			this.groupRates.TabStop = false;
			this.groupRates.Text = "Job rate history";
			// 
			// listViewRates
			// 
			this.listViewRates.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.listViewRates.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						 this.columnHeaderDate,
																						 this.columnHeaderRate});
			this.listViewRates.FullRowSelect = true;
			this.listViewRates.HideSelection = false;
			this.listViewRates.Location = new System.Drawing.Point(8, 16);
			this.listViewRates.MultiSelect = false;
			this.listViewRates.Size = new System.Drawing.Size(360, 400);
			this.listViewRates.TabIndex = 0;
			this.listViewRates.View = System.Windows.Forms.View.Details;
			this.listViewRates.DoubleClick += new System.EventHandler(this.btnEditRate_Click);
			this.columnHeaderDate.Width = 160;
			this.columnHeaderRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeaderRate.Width = 120;
			// 
			// btnNewRate, btnEditRate, btnDeleteRate
			// 
			this.btnNewRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnNewRate.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnNewRate.Location = new System.Drawing.Point(8, 428);
			this.btnNewRate.TabIndex = 1;
			this.btnNewRate.Click += new System.EventHandler(this.btnNewRate_Click);
			this.btnEditRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnEditRate.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnEditRate.Location = new System.Drawing.Point(88, 428);
			this.btnEditRate.TabIndex = 2;
			this.btnEditRate.Click += new System.EventHandler(this.btnEditRate_Click);
			this.btnDeleteRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDeleteRate.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnDeleteRate.Location = new System.Drawing.Point(168, 428);
			this.btnDeleteRate.TabIndex = 3;
			this.btnDeleteRate.Click += new System.EventHandler(this.btnDeleteRate_Click);
			// 
			// btnHelp, btnSave, btnCancel, btnClose
			// 
			this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point(8, 484);
			this.btnHelp.TabIndex = 2;
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSave.Location = new System.Drawing.Point(512, 484);
			this.btnSave.TabIndex = 3;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(592, 484);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnClose.Location = new System.Drawing.Point(672, 484);
			this.btnClose.TabIndex = 5;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// FormEmployees
			// 
			this.ClientSize = new System.Drawing.Size(768, 528);
			this.Controls.Add(this.panel1);
			this.Name = "FormEmployees";
			this.panel1.ResumeLayout(false);
			this.groupEmployees.ResumeLayout(false);
			this.groupRates.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void LoadLanguageStrings()
		{
			try
			{
				groupEmployees.Text = WtLanguageStrings.FORM_JOBCOSTING_EXPANDO_EMPLOYEES;
				columnHeaderEmpId.Text = WtLanguageStrings.EXPORT_DATA_EMPLOYEEID;
				columnHeaderEmpName.Text = WtLanguageStrings.LABEL_EMPLOYEE.Replace("&", "");
				columnHeaderDate.Text = WtLanguageStrings.FORM_RATEHISTORY_DATETIME.Replace("&", "");
				columnHeaderRate.Text = WtLanguageStrings.FORM_RATEHISTORY_RATE.Replace("&", "");
				btnNewRate.Text = WtLanguageStrings.BUTTON_NEW;
				btnEditRate.Text = WtLanguageStrings.BUTTON_EDIT;
				btnDeleteRate.Text = WtLanguageStrings.BUTTON_DELETE;
				btnSave.Text = WtLanguageStrings.BUTTON_SAVE;
				btnCancel.Text = WtLanguageStrings.BUTTON_CANCEL;
				btnClose.Text = WtLanguageStrings.BUTTON_CLOSE;
				btnHelp.Text = WtLanguageStrings.BTNHELP;
			}
			catch (Exception x)
			{
				PelmeviaMisc.HandleException(x, false);
			}
		}

		/// <summary>
		/// Fills the view, which the main form shows in panelHost (its support panel): the active
		/// employees, the first one selected with its rates.
		/// </summary>
		public void OnLoadForm(Panel panelHost)
		{
			try
			{
				LoadLanguageStrings();
				// The buttons are registered before loading, and SetDirtyBit(false) comes after
				// LoadEmployees, so the view starts clean however the first selection went.
				// LoadEmployees loads no rates itself; they come from the SelectedIndexChanged
				// handler when it selects the first row.
				AddDirtyBitNotifyButton(btnSave);
				AddDirtyBitNotifyButton(btnCancel);
				LoadEmployees();
				SetDirtyBit(false);
			}
			catch (Exception x)
			{
				PelmeviaMisc.HandleException(x, false);
			}
		}

		private void LoadEmployees()
		{
			WtEmployee emp = new WtEmployee();
			// The Active value in the record_status key field limits the retrieval to active
			// employees.
			emp.AddKeyField("record_status");
			emp.RecordStatus = (int)WtDataStates.Active;
			emp.AddSortByField("emp_lname", SortDirection.Ascending);
			emp.AddSortByField("emp_fname", SortDirection.Ascending);

			listViewEmployees.Items.Clear();
			foreach (WtEmployee e in emp.RetrieveArray())
			{
				ListViewItem lit = new ListViewItem(e.EmpId.ToString());
				// Shows the name as "last, first", for example "Smith, Anna".
				lit.SubItems.Add(e.EmpLname + ", " + e.EmpFname);
				// The Tag keeps the WtEmployee, so the selection handler reads it back without
				// another query.
				lit.Tag = e;
				listViewEmployees.Items.Add(lit);
			}
			// With no employees nothing gets selected, so the rate buttons are turned off here;
			// otherwise selecting row 0 loads that employee's rates.
			if (listViewEmployees.Items.Count > 0)
				listViewEmployees.Items[0].Selected = true;
			else
				EnableRates(false);
		}

		private void EnableRates(bool bEnabled)
		{
			btnNewRate.Enabled = bEnabled;
			btnEditRate.Enabled = bEnabled;
			btnDeleteRate.Enabled = bEnabled;
		}

		private void LoadRates()
		{
			// The list is cleared before the null test, so with no current employee the rate list
			// is left empty.
			listViewRates.Items.Clear();
			if (m_CurrentEmployee == null)
				return;

			WtJobRateHistory rate = new WtJobRateHistory();
			rate.AddKeyField("emp_key");
			rate.EmpKey = m_CurrentEmployee.EmpKey;
			rate.AddKeyField("record_status");
			rate.RecordStatus = (int)WtDataStates.Active;
			rate.AddSortByField("rate_effective_date", SortDirection.Descending);
			foreach (WtJobRateHistory r in rate.RetrieveArray())
				AddRateItem(r);
			// Turns the rate buttons back on, which LoadEmployees may have turned off.
			EnableRates(true);
		}

		private ListViewItem AddRateItem(WtJobRateHistory r)
		{
			ListViewItem lit = new ListViewItem();
			// Creates the second column's subitem so that ShowRateItem can write SubItems[1].
			lit.SubItems.Add("");
			lit.Tag = r;
			ShowRateItem(lit);
			listViewRates.Items.Add(lit);
			return lit;
		}

		private void ShowRateItem(ListViewItem lit)
		{
			WtJobRateHistory r = (WtJobRateHistory)lit.Tag;
			// Shows only the date part of the effective date. The rate column gets the text
			// FormCommon.getStrFloat2 makes of the decimal rate.
			lit.Text = r.RateEffectiveDate.ToShortDateString();
			lit.SubItems[1].Text = FormCommon.getStrFloat2(r.Rate);
		}

		/// <summary>
		/// Offers to save unsaved rate changes of the employee shown before the view changes.
		/// </summary>
		public void OnBeforeSelectionChanged()
		{
			try
			{
				// The save runs only when the view is dirty and the user agrees.
				// SetDirtyBit(false) runs in either case, and the caller then reloads the rates or
				// closes the view.
				if (IsFormDirty() && PromptDoYouWantToSave())
					OnSave();
				SetDirtyBit(false);
			}
			catch (Exception x)
			{
				PelmeviaMisc.HandleException(x, false);
			}
		}

		private void listViewEmployees_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Returns when no row is selected. A move between rows can raise this event with
				// nothing selected before the new row is.
				if (listViewEmployees.SelectedItems.Count == 0)
					return;
				// Must run before m_CurrentEmployee changes, because OnSave writes the listed
				// rates under the current employee's emp_key.
				OnBeforeSelectionChanged();
				m_CurrentEmployee = (WtEmployee)listViewEmployees.SelectedItems[0].Tag;
				LoadRates();
			}
			catch (Exception x)
			{
				PelmeviaMisc.HandleException(x, false);
			}
		}

		/// <summary>
		/// Hands the record to FormEditRateHistory and returns dlg.Success. Callers redisplay the
		/// record and set the dirty bit only when this returns true.
		/// </summary>
		private bool EditRate(WtJobRateHistory r, bool bNew)
		{
			FormEditRateHistory dlg = new FormEditRateHistory();
			dlg.CallerForm = this;
			dlg.RateHistoryRecord = r;
			dlg.NewRecord = bNew;
			dlg.HelpTopicID = (int)JobTrackingHelp.HELP.EMPLOYEES;
			dlg.ShowDialog();
			return dlg.Success;
		}

		private void btnNewRate_Click(object sender, EventArgs e)
		{
			try
			{
				if (m_CurrentEmployee == null)
					return;
				// A new rate starts at 0 and takes effect on the server's current date, with .Date
				// dropping the time of day. It is active and belongs to the current employee.
				WtJobRateHistory r = new WtJobRateHistory();
				r.EmpKey = m_CurrentEmployee.EmpKey;
				r.Rate = 0m;
				r.RateEffectiveDate = PelmeviaMisc.GetServerTime().Date;
				r.RecordStatus = (int)WtDataStates.Active;
				if (EditRate(r, true))
				{
					// The new item goes at the end of the list, outside the date order, until the
					// rates are loaded again.
					AddRateItem(r).Selected = true;
					SetDirtyBit(true);
				}
			}
			catch (Exception x)
			{
				PelmeviaMisc.HandleException(x, false);
			}
		}

		private void btnEditRate_Click(object sender, EventArgs e)
		{
			try
			{
				if (listViewRates.SelectedItems.Count == 0)
					return;
				ListViewItem lit = listViewRates.SelectedItems[0];
				if (EditRate((WtJobRateHistory)lit.Tag, false))
				{
					ShowRateItem(lit);
					SetDirtyBit(true);
				}
			}
			catch (Exception x)
			{
				PelmeviaMisc.HandleException(x, false);
			}
		}

		private void btnDeleteRate_Click(object sender, EventArgs e)
		{
			try
			{
				if (listViewRates.SelectedItems.Count == 0)
					return;
				if (MessageBox.Show(WtLanguageStrings.FORM_CLIENTS_MSG_PROMPTDELETERATE, WtLanguageStrings.JOBTRACKING_PRODUCT_NAME,
					MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					// Only the list item goes here; the stored row disappears at the next Save,
					// which rewrites the whole history from the list.
					listViewRates.Items.Remove(listViewRates.SelectedItems[0]);
					SetDirtyBit(true);
				}
			}
			catch (Exception x)
			{
				PelmeviaMisc.HandleException(x, false);
			}
		}

		/// <summary>
		/// Replaces the employee's job rate history with the rates listed, in one transaction.
		/// </summary>
		private void OnSave()
		{
			if (m_CurrentEmployee == null)
				return;
			SqlConnection cn = null;
			SqlTransaction tran = null;
			try
			{
				cn = WtDbConnectionMgr.GetSqlConnection();
				tran = cn.BeginTransaction();

				// The delete's only criterion is emp_key, so every job_rate_history row of the
				// employee goes, whatever its record_status, before the listed rates are inserted.
				WtSqlDelete del = new WtSqlDelete();
				del.SetTableName("job_rate_history");
				del.AddWhereCriteria("emp_key", "=", m_CurrentEmployee.EmpKey);
				del.ExecuteSql(cn, tran);

				// A single server time stamps the DateUpdated of every inserted row.
				DateTime dtNow = PelmeviaMisc.GetServerTime();
				foreach (ListViewItem lit in listViewRates.Items)
				{
					WtJobRateHistory r = (WtJobRateHistory)lit.Tag;
					r.EmpKey = m_CurrentEmployee.EmpKey;
					r.DateUpdated = dtNow;
					r.RecordStatus = (int)WtDataStates.Active;
					r.Insert(cn, tran);
				}
				// The commit comes only after every insert has succeeded. A failure rolls back the
				// delete as well, and the dirty bit stays set.
				tran.Commit();
				SetDirtyBit(false);
			}
			catch (Exception x)
			{
				if (tran != null)
					tran.Rollback();
				PelmeviaMisc.HandleException(x, false);
			}
			finally
			{
				// Closes the connection after a commit and after a rollback alike.
				if (cn != null)
					cn.Close();
			}
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			OnSave();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			try
			{
				// Discards the unsaved edits by reading the employee's rates from the database
				// again.
				LoadRates();
				SetDirtyBit(false);
			}
			catch (Exception x)
			{
				PelmeviaMisc.HandleException(x, false);
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			// Offers to save pending changes before the main form closes the view.
			OnBeforeSelectionChanged();
			JobCostingMainForm.ApplicationMainForm.OnClickClose();
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
			PelmeviaHelp.ShowHelpTopic((int)JobTrackingHelp.HELP.EMPLOYEES);
		}
	}
}
