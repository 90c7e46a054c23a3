/*
 * Shows per-day hour totals for each employee on each job within a date range, optionally narrowed
 * to one project, one subproject and one employee. The constructor only builds the controls, so
 * the creator must call OnFormLoad. It fills the combos, applies any preset Current* values, may
 * restore saved filters, and then runs OnLoadData. The combo handlers keep CurrentProject,
 * CurrentSubproject and CurrentEmployee in step with the selections. Each list row carries its
 * query record in Tag, which the punch view and edit actions use to open dialogs.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;

using Pelmevia.DataAccess;
using Pelmevia.Generated;
using Pelmevia.Utility;
using Resources = PelviRix;

namespace Pelmevia.JobCosting.UI
{
	/// <summary>
	/// Shows the daily hour totals per employee for the selected jobs and dates.
	/// </summary>
	public class FormViewJobEmployeeTotals : System.Windows.Forms.Form
	{
		public System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.GroupBox groupDateTimeRangeSelection;
		public Pelmevia.Utility.WtDateTimePicker dateTimeStart;
		public Pelmevia.Utility.WtDateTimePicker dateTimeEnd;
		public System.Windows.Forms.Label lblFrom;
		public System.Windows.Forms.Label lblTo;
		public System.Windows.Forms.Button btnRefreshData;
		public System.Windows.Forms.GroupBox groupBox2;
		public System.Windows.Forms.Button btnHelp;
		public System.Windows.Forms.Button btnClose;
		/// <summary>
		/// In every filter combo, index 0 is the select-all entry and index n maps to element n-1
		/// of the matching collection property; the selection handlers depend on this offset.
		/// </summary>
		public System.Windows.Forms.ComboBox cboSubprojects;
		public System.Windows.Forms.ComboBox cboProjects;
		public System.Windows.Forms.Label lblProject;
		public System.Windows.Forms.Label lblSubproject;
		private System.Windows.Forms.GroupBox groupDisplayData;
		private System.Windows.Forms.ColumnHeader columnHeaderEmployee;
		private System.Windows.Forms.ColumnHeader columnHeaderDate;
		private System.Windows.Forms.ColumnHeader columnHeaderDayTotal;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ListView listViewJobEmployeeTotals;
		private System.Windows.Forms.Button btnViewPunchTimes;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.Button btnNew;
		public System.Windows.Forms.Label lblEmployee;
		public System.Windows.Forms.ComboBox cboEmployees;
		private System.Windows.Forms.ColumnHeader columnHeaderProject;
		private System.Windows.Forms.ColumnHeader columnHeaderSubproject;

		// The Caller form is the one that called this form.  
		// This is set if this is called via a pushbutton rather than from a menu.
		private System.Windows.Forms.Form m_CallerForm;
		public System.Windows.Forms.Form CallerForm
		{
			// This is for setting who called this form.   It is called only if the form
			// is called by one of the non-Menu objects
			get { return m_CallerForm; }
			set { m_CallerForm = value; }
		}

		/// <summary>
		/// Assigned as the list's ListViewItemSorter in OnFormLoad, with a data type per column;
		/// ColumnClick changes its column and direction.
		/// </summary>
		private Utility.ListViewSorter.WtListViewColumnSorter m_ListSorter = new Utility.ListViewSorter.WtListViewColumnSorter();			

		// Initialize the data
		private System.DateTime m_dtCurrentStartDate = System.DateTime.Now;
		private System.DateTime m_dtCurrentEndDate = System.DateTime.Now;

		public FormViewJobEmployeeTotals()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		//////////////////////////
		//
		// Process Projects combo box
		//
		//////////////////////////
		private WtProjects[] m_arProjects;
		/// <summary>
		/// Element i pairs with cboProjects item i+1, because LoadProjects puts the select-all
		/// entry first.
		/// </summary>
		public WtProjects[] ProjectsCollection
		{
			get { return m_arProjects; }
			set { m_arProjects = value; }
		}

		/// <summary>
		/// Retrieves every project with no key filter and replaces ProjectsCollection. On an
		/// exception the error is handled here and not rethrown, so the combo may be left only
		/// partly filled.
		/// </summary>
		private void LoadProjects(ComboBox cbo)
		{
			try
			{
				WtProjects wtProjects = new WtProjects();
				ProjectsCollection = (WtProjects[])wtProjects.RetrieveArray();

				cbo.Items.Clear();
				cbo.Items.Add(Resources.WtLanguageStrings.CBO_FILTER_SELECT_ALL);
                foreach (WtProjects prj in ProjectsCollection)
				{
					cbo.Items.Add(prj.ProjectName);
				}
			}
			catch (System.Exception exp)
			{
				PelmeviaMisc.HandleException(exp, false);
			}
		}

		//////////////////////////
		//
		// Subprojects combo box
		//
		//////////////////////////
		private WtvSubprojects[] m_arSubprojects;
		public WtvSubprojects[] SubprojectsCollection
		{
			get { return m_arSubprojects; }
			set { m_arSubprojects = value; }
		}

		
		/// <summary>
		/// A null project resets the combo to the select-all entry alone and clears
		/// CurrentSubproject. SubprojectsCollection keeps its old contents then, but with only
		/// index 0 in the combo it is never indexed.
		/// </summary>
		private void LoadSubProjects(WtProjects prj, ComboBox cbo)
		{
			try
			{
				if (prj == null)
				{
					cbo.Items.Clear();
					cbo.Items.Add(Resources.WtLanguageStrings.CBO_FILTER_SELECT_ALL);
					CurrentSubproject = null;
					return;
				}

				WtvSubprojects vsub = new WtvSubprojects();
				vsub.ClearKeys();
				// Keys the retrieve on project_id, so only subprojects of the given project are
				// returned, in the order the combo lists them.
				vsub.AddKeyField("project_id");
				vsub.ProjectId = prj.ProjectId;
				SubprojectsCollection = (WtvSubprojects[])vsub.RetrieveArray();

				cbo.Items.Clear();
				cbo.Items.Add(Resources.WtLanguageStrings.CBO_FILTER_SELECT_ALL);
				foreach (WtvSubprojects sub in SubprojectsCollection)
				{
					cbo.Items.Add(sub.SubprojectName);
				}
			}
			catch (System.Exception exp)
			{
				PelmeviaMisc.HandleException(exp, false);
			}
		}

		//////////////////////////
		//
		// Process Employees Combobox 
		//
		//////////////////////////
		private WtEmployee[] m_arEmployees;
		public WtEmployee[] EmployeeCollection
		{
			get { return m_arEmployees; }
			set { m_arEmployees = value; }
		}

		/// <summary>
		/// Lists only active employees, sorted by last name; EmployeeCollection keeps that order so
		/// combo index n maps to element n-1.
		/// </summary>
		private void LoadEmployees(ComboBox cbo)
		{
			try
			{
				WtEmployee employee = new WtEmployee();
				employee.AddKeyField("record_status");
				employee.RecordStatus = (int)RecordStatus.Active;
				employee.AddSortByField("emp_lname", SortDirection.Ascending);
				EmployeeCollection = (WtEmployee[])employee.RetrieveArray();


				cboEmployees.Items.Clear();
				cbo.Items.Add(Resources.WtLanguageStrings.CBO_FILTER_SELECT_ALL);
				foreach (WtEmployee emp in EmployeeCollection)
				{
					cbo.Items.Add(this.MakeEmployeeFullName(emp));
				}
			}
			catch (System.Exception exp)
			{
				PelmeviaMisc.HandleException(exp, false);
			}
		}
		/////////////////////////

		private string MakeEmployeeFullName(WtEmployee e)
		{
			// make the employee full name
			// e. g. "Smith, Fred F.";

			string sRetVal = string.Empty;
			try
			{
				// Concatenating a null part gives an empty string, not an exception. An empty
				// middle name still leaves the trailing space, as in "Smith, Fred ". The same text
				// is matched by FindStringExact when restoring preferences, so both sides must be
				// built this way.
				sRetVal = e.EmpLname + ", " + e.EmpFname + " " + e.EmpMname;
			}
			catch (System.Exception exp)
			{
				PelmeviaMisc.HandleException(exp, false);
			}

			return sRetVal;
		}

		private WtProjects m_wtCurrentProject;
		public WtProjects CurrentProject
		{
			get { return m_wtCurrentProject; }
			set { m_wtCurrentProject = value; }
		}

		private WtvSubprojects m_wtCurrentSubproject;
		public WtvSubprojects CurrentSubproject
		{
			get { return m_wtCurrentSubproject; }
			set { m_wtCurrentSubproject = value; }
		}

		public System.DateTime CurrentStartDate
		{
			get { return m_dtCurrentStartDate; }
			set { m_dtCurrentStartDate = value; }
		}

		public System.DateTime CurrentEndDate
		{
			get { return m_dtCurrentEndDate; }
			set { m_dtCurrentEndDate = value; }
		}

		/// <summary>
		/// Set from cboEmployees_SelectedIndexChanged; OnLoadData adds an emp_key filter only when
		/// it is set.
		/// </summary>
		private WtEmployee m_wtEmployee;		// Will be null if we are doing all employee hours for the project
		public WtEmployee CurrentEmployee
		{
			get { return m_wtEmployee; }
			set { m_wtEmployee = value; }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// imageList1 was created inside components, so disposing the container also releases
			// the image list.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		//
		// Initialize the form fields
		//
		private void InitFormFields()
		{
			try
			{
				// Init the date fields
				dateTimeStart.Value = CurrentStartDate;
				dateTimeEnd.Value = CurrentEndDate;

				//
				// Init the Projects numbers 
				//
				if (CurrentProject != null)
				{
					// The subprojects are loaded before the project is selected so that the later
					// subproject lookup has items to find. Setting SelectedIndex raises
					// cboProjects_SelectedIndexChanged, which keeps CurrentSubproject because the
					// project id is unchanged, and loads the subprojects again.
					LoadSubProjects(CurrentProject, cboSubprojects);
					cboProjects.Text = CurrentProject.ProjectName;
					cboProjects.SelectedIndex = cboProjects.FindStringExact(cboProjects.Text, 0);
				}
				else
				{
					// Selecting index 0 raises the project handler, which sets CurrentProject to
					// null and leaves the subproject combo with the select-all entry only.
					cboProjects.SelectedIndex = 0;
				}
			
				//
				// Init the Subprojects numbers 
				//
				if (CurrentSubproject != null)
				{
					cboSubprojects.Text = CurrentSubproject.SubprojectName;
					// FindStringExact returns -1 when the name is missing. That clears the
					// selection, and the subproject handler then changes nothing.
					cboSubprojects.SelectedIndex = cboSubprojects.FindStringExact(cboSubprojects.Text, 0);
				}
				else
				{
					cboSubprojects.SelectedIndex = 0;
				}


				//
				// Init the Employees 
				//
				btnViewPunchTimes.Enabled = false;
				btnEdit.Enabled = false;

				// This raises cboEmployees_SelectedIndexChanged, which sets CurrentEmployee to
				// null, so the employee filter starts at all employees.
				cboEmployees.SelectedIndex = 0;
			}
			catch (System.Exception exp)
			{
				PelmeviaMisc.HandleException(exp, false);
			}
		}

		//
		// Load language strings
		//
		private void LoadLanguageStrings()
		{
			// Fill in the language dependent strings for this form on a control by control basis by getting the dictionary values

			try
			{
				// All of the labels
				groupDateTimeRangeSelection.Text = Resources.WtLanguageStrings.FORM_VIEW_JOB_EMPLOYEE_TOTALS_GROUP_DATETIME_RANGESELECTION;
				groupDisplayData.Text = Resources.WtLanguageStrings.FORM_VIEW_JOB_EMPLOYEE_TOTALS_GROUP_EMPLOYEE_TOTALS;

				lblEmployee.Text = Resources.WtLanguageStrings.LABEL_EMPLOYEE;
				lblProject.Text = Resources.WtLanguageStrings.LABEL_PROJECT;
				lblSubproject.Text = Resources.WtLanguageStrings.LABEL_SUBPROJECT;
				lblFrom.Text = Resources.WtLanguageStrings.LABEL_FROM_DATE;
				lblTo.Text = Resources.WtLanguageStrings.LABEL_TO_DATE;

				// Set the Listview column header strings
				columnHeaderEmployee.Text = Resources.WtLanguageStrings.LABEL_EMPLOYEE.Replace("&","");
				// Labels mark access keys with '&', but column headers would show it literally, so
				// it is stripped; for example, "&Project" would become "Project".
				columnHeaderProject.Text = Resources.WtLanguageStrings.LABEL_PROJECT.Replace("&","");
				columnHeaderSubproject.Text = Resources.WtLanguageStrings.LABEL_SUBPROJECT.Replace("&","");
				columnHeaderDate.Text = Resources.WtLanguageStrings.FORM_VIEW_JOB_EMPLOYEE_TOTALS_COLUMNHEADER_DATE.Replace("&","");
				columnHeaderDayTotal.Text = Resources.WtLanguageStrings.FORM_VIEW_JOB_EMPLOYEE_TOTALS_COLUMNHEADER_TOTALHOURS_PER_DAY.Replace("&","");
				// All of the button labels
				btnViewPunchTimes.Text = Resources.WtLanguageStrings.BUTTON_VIEW_PUNCH_TIMES;
				btnEdit.Text = Resources.WtLanguageStrings.BUTTON_EDIT;
				btnNew.Text = Resources.WtLanguageStrings.BUTTON_NEW;
				btnClose.Text = Resources.WtLanguageStrings.BUTTON_CLOSE;	
				btnHelp.Text = Resources.WtLanguageStrings.BTNHELP;
				btnRefreshData.Text = Resources.WtLanguageStrings.BUTTON_REFRESHDATA;
			}
			catch (System.Exception exp)
			{
				PelmeviaMisc.HandleException(exp, false);
			}

		}

		//
		// Set the layout of the fields for the various regions
		//
		private void InitFieldsLayout()
		{
			try
			{
				dateTimeStart.Format = DateTimePickerFormat.Custom;
				// With Custom format and the culture's short date pattern, the pickers show only
				// the date; the designer leaves CustomFormat empty, so this step is needed.
				dateTimeStart.CustomFormat = System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern;
				dateTimeEnd.Format = DateTimePickerFormat.Custom;
				dateTimeEnd.CustomFormat = System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern;
			}
			catch (System.Exception exp)
			{
				PelmeviaMisc.HandleException(exp, false);
			}
		}

		private void LoadPrefs()
		{
			try
			{
				// StorePrefs uses the same window number, so both methods read and write the same
				// preference set.
				int nWindowNumber = 2;
				if  (FormCommon.HasPreferences(nWindowNumber))
				{
					//
					// Initialize the Listview
					//
					int nKeyDataNotUsed = 0;
					string sTextData = string.Empty;
					// Saved filters are restored only when the caller preset no project,
					// subproject or employee, so presets win over stored preferences.
					if (CurrentEmployee == null && CurrentProject == null && CurrentSubproject == null)
					{
						FormCommon.GetPreferences(nWindowNumber, "cboEmployees", ref nKeyDataNotUsed, ref sTextData);
						cboEmployees.SelectedIndex = cboEmployees.FindStringExact(sTextData);

						FormCommon.GetPreferences(nWindowNumber, "cboProjects", ref nKeyDataNotUsed, ref sTextData);
						// The project is restored before the subproject because selecting it
						// raises the handler that reloads cboSubprojects; the subproject lookup
						// only succeeds after that.
						cboProjects.SelectedIndex = cboProjects.FindStringExact(sTextData);

						// The subproject name is stored under the "cboTasks" key; StorePrefs
						// writes the same key.
						FormCommon.GetPreferences(nWindowNumber, "cboTasks", ref nKeyDataNotUsed, ref sTextData);
						cboSubprojects.SelectedIndex = cboSubprojects.FindStringExact(sTextData);

						FormCommon.GetPreferences(nWindowNumber, "startDate", ref nKeyDataNotUsed, ref sTextData);
						// The stored short-date string is parsed under the current culture. An
						// empty or unparsable value throws, and the catch then skips the remaining
						// steps, including the end date.
						dateTimeStart.Value = System.Convert.ToDateTime(sTextData);

						FormCommon.GetPreferences(nWindowNumber, "endDate", ref nKeyDataNotUsed, ref sTextData);
						dateTimeEnd.Value = System.Convert.ToDateTime(sTextData);
					}
				}
			}
			catch (System.Exception exp)
			{
				PelmeviaMisc.HandleException(exp, false);
			}
		}

		private void StorePrefs()
		{
			try
			{
				//
				// Save the most recent settings so they can be set again
				//
				int nWindowNumber = 2;

				// Store name of employee and null out key.  
				if (CurrentEmployee != null)
				{
					// Only the employee's display name is stored, with the integer slot at 0;
					// LoadPrefs matches it back against the combo text.
					FormCommon.StorePreferences(nWindowNumber, "cboEmployees", 0, this.MakeEmployeeFullName(CurrentEmployee)); 
				}
				else
				{
					FormCommon.StorePreferences(nWindowNumber, "cboEmployees", 0, string.Empty);
				}

				// Store name and key of project.  
				if (CurrentProject != null)
				{
					FormCommon.StorePreferences(nWindowNumber, "cboProjects", CurrentProject.ProjectId, CurrentProject.ProjectName);
				}
				else
				{
					FormCommon.StorePreferences(nWindowNumber, "cboProjects", 0, string.Empty);
				}

				// Store name and key of subproject.  
				if (CurrentSubproject != null)
				{
					FormCommon.StorePreferences(nWindowNumber, "cboTasks", CurrentSubproject.SubprojectId, CurrentSubproject.SubprojectName);
				}
				else
				{
					FormCommon.StorePreferences(nWindowNumber, "cboTasks", 0, string.Empty);
				}

				// Store starting and ending dates
				FormCommon.StorePreferences(nWindowNumber, "startDate", 0, dateTimeStart.Value.Date.ToShortDateString());
				FormCommon.StorePreferences(nWindowNumber, "endDate", 0, dateTimeEnd.Value.Date.ToShortDateString());
			}
			catch (System.Exception exp)
			{
				PelmeviaMisc.HandleException(exp, false);
			}
		}

		//
		// Handle the Form Load stuff
		//
		public void OnFormLoad()
		{
			try
			{
				//
				// Load Language strings
				//
				LoadLanguageStrings();

				//
				// Init the form fields
				//
				InitFieldsLayout();

				//
				// Init the ComboBoxes
				//
				listViewJobEmployeeTotals.Items.Clear();
				// Both combos must be filled before InitFormFields, which selects items by index.
				LoadProjects(cboProjects);
				LoadEmployees(cboEmployees);
				InitFormFields();
				listViewJobEmployeeTotals.ListViewItemSorter = m_ListSorter;
				// The type indexes follow the column order: employee, project, subproject, date
				// and total hours.
				m_ListSorter.SetDataType(0, typeof(System.String));
				m_ListSorter.SetDataType(1, typeof(System.String));
				m_ListSorter.SetDataType(2, typeof(System.String));
				m_ListSorter.SetDataType(3, typeof(System.DateTime));
				m_ListSorter.SetDataType(4, typeof(System.Int32));

				//
				// Load Preferences
				//
				LoadPrefs();

				OnLoadData();
			}
			catch (System.Exception exp)
			{
				PelmeviaMisc.HandleException(exp, false);
			}
		}

		/// <summary>
		/// Method OnLoadData
		/// </summary>
		private void OnLoadData()
		{
			try
			{
				// Show the hourglass, until the form is loaded 
				Cursor.Current = Cursors.WaitCursor;

				// Each result row is one employee's total hours for one job on one punch date.
				WtSqlSelect sqlSelect = new WtSqlSelect();
				sqlSelect.AddFromTable("vSubprojectTotalHoursDate", " as vpt ");
				sqlSelect.AddSelectColumn("emp_key");
				sqlSelect.AddSelectColumn("project_name");
				sqlSelect.AddSelectColumn("subproject_name");
				sqlSelect.AddSelectColumn("total_hours");
				sqlSelect.AddSelectColumn("job_number");
				sqlSelect.AddSelectColumn("project_id");
				sqlSelect.AddSelectColumn("punch_date");

				// Both bounds compare against the picker dates with the time removed, so the range
				// includes both the start and the end day. The order of the dates is not checked
				// here; only the refresh button checks it.
				sqlSelect.AddWhereCriteria("punch_date", ">=", dateTimeStart.Value.Date);
				sqlSelect.AddWhereCriteria("punch_date", "<=", dateTimeEnd.Value.Date);

				// A subproject can be chosen only after a project, so three cases arise. With a
				// subproject, the query matches its exact job number. With only a project, it
				// matches job numbers that start with the project number (for project number
				// "1200", LIKE "1200%") and the project name. With neither, it adds no job filter.
				if (CurrentProject != null && CurrentSubproject != null)
				{
					sqlSelect.AddWhereCriteria("job_number", "=", CurrentSubproject.JobNumber);
				}

				if (CurrentProject != null && CurrentSubproject == null)
				{
					sqlSelect.AddWhereCriteria("job_number", " LIKE ", CurrentProject.ProjectNumber + "%");
					sqlSelect.AddWhereCriteria("project_name", "=", CurrentProject.ProjectName);					
				}

				if (CurrentEmployee != null)
				{
					sqlSelect.AddWhereCriteria("emp_key", "=", CurrentEmployee.EmpKey);
				}

				WtSqlResults results = sqlSelect.ExecuteSql();

				// Put all the employee keys in a hash table.  Each key is a key to a table entry.
				System.Collections.Hashtable empHashtable = new System.Collections.Hashtable();
				int i;
				int empKey;
				for (i = 0; i < results.GetRowCount(); i++)
				{
					empKey = results.GetValueAsInt("emp_key", i);
					if (!empHashtable.ContainsKey(empKey))
					{
						empHashtable.Add(empKey, string.Empty);
					}
				}

				// Retrieve employee names for those employees we have keys for.
				WtEmployee emp = new WtEmployee();
				emp.AddKeyField("record_status");
				emp.RecordStatus = (int)RecordStatus.Active;
				emp.AddSortByField("emp_lname", SortDirection.Ascending);
				// All active employees are fetched, and only those whose key appears in the
				// results receive a name. A key with no active employee keeps the empty string, so
				// its rows show a blank employee column.
				WtEmployee[] empemp = (WtEmployee[])emp.RetrieveArray();

				foreach (WtEmployee empEmployee in empemp)
				{
					if (empHashtable.ContainsKey(empEmployee.EmpKey))
					{
						empHashtable[empEmployee.EmpKey] = (object)MakeEmployeeFullName(empEmployee);
					}
				}

				// Load our list of results along with employee names.
				listViewJobEmployeeTotals.Items.Clear();

				System.Windows.Forms.ListViewItem item;
				string sPunchdate;
				DateTime dtPunchdate;
				WtvSubprojectTotalHoursDate vSub;

				for (i = 0; i < results.GetRowCount(); i++)
				{
					item = new System.Windows.Forms.ListViewItem();
					// The lookup key is the same int that filled the table, so every row finds its
					// entry; the value is either a name or an empty string.
					item.Text = (string)empHashtable[results.GetValueAsInt("emp_key", i)];
					item.SubItems.Add(results.GetValueAsString("project_name", i));
					item.SubItems.Add(results.GetValueAsString("subproject_name", i));
					sPunchdate = results.GetValueAsString("punch_date", i);
					// The date comes back as a string and is parsed and reformatted to the short
					// date. This drops any time part, so the Date column sorts as DateTime.
					dtPunchdate = System.Convert.ToDateTime(sPunchdate);
					item.SubItems.Add(dtPunchdate.ToShortDateString());
					item.SubItems.Add(results.GetValueAsString("total_hours", i));
					vSub = WtvSubprojectTotalHoursDate.PopulateObject(results, i);
					// The whole row is kept as the view record so that the punch view and edit
					// actions can read its EmpKey, PunchDate, JobNumber and ProjectId.
					item.Tag = vSub;
					listViewJobEmployeeTotals.Items.Add(item);
				}// end for
			}
			catch (System.Exception exp)
			{
				PelmeviaMisc.HandleException(exp, false);
			}
			finally
			{
				// The cursor is restored in finally, so a failed query does not leave the wait
				// cursor showing.
				Cursor.Current = Cursors.Default;
			}
		}//  end OnLoadData

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormViewJobEmployeeTotals));
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupDisplayData = new System.Windows.Forms.GroupBox();
			this.btnViewPunchTimes = new System.Windows.Forms.Button();
			this.listViewJobEmployeeTotals = new System.Windows.Forms.ListView();
			this.columnHeaderEmployee = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderProject = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderSubproject = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderDate = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderDayTotal = new System.Windows.Forms.ColumnHeader();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.btnEdit = new System.Windows.Forms.Button();
			this.btnNew = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btnHelp = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.groupDateTimeRangeSelection = new System.Windows.Forms.GroupBox();
			this.cboEmployees = new System.Windows.Forms.ComboBox();
			this.lblEmployee = new System.Windows.Forms.Label();
			this.cboSubprojects = new System.Windows.Forms.ComboBox();
			this.cboProjects = new System.Windows.Forms.ComboBox();
			this.lblProject = new System.Windows.Forms.Label();
			this.lblSubproject = new System.Windows.Forms.Label();
			this.dateTimeStart = new Pelmevia.Utility.WtDateTimePicker();
			this.dateTimeEnd = new Pelmevia.Utility.WtDateTimePicker();
			this.lblFrom = new System.Windows.Forms.Label();
			this.lblTo = new System.Windows.Forms.Label();
			this.btnRefreshData = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.groupDisplayData.SuspendLayout();
			this.groupDateTimeRangeSelection.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.panel1.Controls.Add(this.groupDisplayData);
			this.panel1.Controls.Add(this.groupBox2);
			this.panel1.Controls.Add(this.btnHelp);
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Controls.Add(this.groupDateTimeRangeSelection);
			this.panel1.Location = new System.Drawing.Point(8, 8);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(768, 696);
			this.panel1.TabIndex = 0;
			// 
			// groupDisplayData
			// 
			this.groupDisplayData.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.groupDisplayData.Controls.Add(this.btnViewPunchTimes);
			this.groupDisplayData.Controls.Add(this.listViewJobEmployeeTotals);
			this.groupDisplayData.Controls.Add(this.btnEdit);
			this.groupDisplayData.Controls.Add(this.btnNew);
			this.groupDisplayData.Location = new System.Drawing.Point(8, 184);
			this.groupDisplayData.Name = "groupDisplayData";
			this.groupDisplayData.Size = new System.Drawing.Size(752, 440);
			this.groupDisplayData.TabIndex = 1;
			this.groupDisplayData.TabStop = false;
			this.groupDisplayData.Text = "*Employee Totals";
			// 
			// btnViewPunchTimes
			// 
			this.btnViewPunchTimes.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnViewPunchTimes.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnViewPunchTimes.Location = new System.Drawing.Point(424, 408);
			this.btnViewPunchTimes.Name = "btnViewPunchTimes";
			this.btnViewPunchTimes.Size = new System.Drawing.Size(144, 23);
			this.btnViewPunchTimes.TabIndex = 1;
			this.btnViewPunchTimes.Text = "**View Punch Times";
			this.btnViewPunchTimes.Click += new System.EventHandler(this.btnViewPunchTimes_Click);
			// 
			// listViewJobEmployeeTotals
			// 
			this.listViewJobEmployeeTotals.Anchor = (System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.listViewJobEmployeeTotals.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																										 this.columnHeaderEmployee,
																										 this.columnHeaderProject,
																										 this.columnHeaderSubproject,
																										 this.columnHeaderDate,
																										 this.columnHeaderDayTotal});
			this.listViewJobEmployeeTotals.FullRowSelect = true;
			this.listViewJobEmployeeTotals.GridLines = true;
			this.listViewJobEmployeeTotals.HideSelection = false;
			this.listViewJobEmployeeTotals.Location = new System.Drawing.Point(8, 24);
			this.listViewJobEmployeeTotals.MultiSelect = false;
			this.listViewJobEmployeeTotals.Name = "listViewJobEmployeeTotals";
			this.listViewJobEmployeeTotals.Size = new System.Drawing.Size(736, 376);
			this.listViewJobEmployeeTotals.SmallImageList = this.imageList1;
			this.listViewJobEmployeeTotals.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listViewJobEmployeeTotals.TabIndex = 0;
			this.listViewJobEmployeeTotals.View = System.Windows.Forms.View.Details;
			this.listViewJobEmployeeTotals.DoubleClick += new System.EventHandler(this.listViewJobEmployeeTotals_DoubleClick);
			this.listViewJobEmployeeTotals.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewJobEmployeeTotals_ColumnClick);
			this.listViewJobEmployeeTotals.SelectedIndexChanged += new System.EventHandler(this.listViewJobEmployeeTotals_SelectedIndexChanged);
			// 
			// columnHeaderEmployee
			// 
			this.columnHeaderEmployee.Text = "**Employee";
			this.columnHeaderEmployee.Width = 186;
			// 
			// columnHeaderProject
			// 
			this.columnHeaderProject.Text = "**Project";
			this.columnHeaderProject.Width = 182;
			// 
			// columnHeaderSubproject
			// 
			this.columnHeaderSubproject.Text = "**Subproject";
			this.columnHeaderSubproject.Width = 193;
			// 
			// columnHeaderDate
			// 
			this.columnHeaderDate.Text = "**Date";
			this.columnHeaderDate.Width = 67;
			// 
			// columnHeaderDayTotal
			// 
			this.columnHeaderDayTotal.Text = "**Total Hours/Day";
			this.columnHeaderDayTotal.Width = 102;
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(9, 9);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// btnEdit
			// 
			this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnEdit.Location = new System.Drawing.Point(584, 408);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.TabIndex = 2;
			this.btnEdit.Text = "**Edit";
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnNew
			// 
			this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnNew.Location = new System.Drawing.Point(672, 408);
			this.btnNew.Name = "btnNew";
			this.btnNew.TabIndex = 3;
			this.btnNew.Text = "**New";
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Location = new System.Drawing.Point(8, 632);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(752, 8);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			// 
			// btnHelp
			// 
			this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point(8, 656);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.TabIndex = 3;
			this.btnHelp.Text = "**Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnClose.Location = new System.Drawing.Point(688, 656);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 4;
			this.btnClose.Text = "**Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// groupDateTimeRangeSelection
			// 
			this.groupDateTimeRangeSelection.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupDateTimeRangeSelection.Controls.Add(this.cboEmployees);
			this.groupDateTimeRangeSelection.Controls.Add(this.lblEmployee);
			this.groupDateTimeRangeSelection.Controls.Add(this.cboSubprojects);
			this.groupDateTimeRangeSelection.Controls.Add(this.cboProjects);
			this.groupDateTimeRangeSelection.Controls.Add(this.lblProject);
			this.groupDateTimeRangeSelection.Controls.Add(this.lblSubproject);
			this.groupDateTimeRangeSelection.Controls.Add(this.dateTimeStart);
			this.groupDateTimeRangeSelection.Controls.Add(this.dateTimeEnd);
			this.groupDateTimeRangeSelection.Controls.Add(this.lblFrom);
			this.groupDateTimeRangeSelection.Controls.Add(this.lblTo);
			this.groupDateTimeRangeSelection.Controls.Add(this.btnRefreshData);
			this.groupDateTimeRangeSelection.Location = new System.Drawing.Point(8, 8);
			this.groupDateTimeRangeSelection.Name = "groupDateTimeRangeSelection";
			this.groupDateTimeRangeSelection.Size = new System.Drawing.Size(752, 168);
			this.groupDateTimeRangeSelection.TabIndex = 0;
			this.groupDateTimeRangeSelection.TabStop = false;
			this.groupDateTimeRangeSelection.Text = "**Date/Time Range Selection";
			// 
			// cboEmployees
			// 
			this.cboEmployees.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboEmployees.Location = new System.Drawing.Point(8, 40);
			this.cboEmployees.Name = "cboEmployees";
			this.cboEmployees.Size = new System.Drawing.Size(248, 21);
			this.cboEmployees.TabIndex = 1;
			this.cboEmployees.SelectedIndexChanged += new System.EventHandler(this.cboEmployees_SelectedIndexChanged);
			// 
			// lblEmployee
			// 
			this.lblEmployee.Location = new System.Drawing.Point(8, 16);
			this.lblEmployee.Name = "lblEmployee";
			this.lblEmployee.Size = new System.Drawing.Size(248, 23);
			this.lblEmployee.TabIndex = 0;
			this.lblEmployee.Text = "**Employee";
			this.lblEmployee.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// cboSubprojects
			// 
			this.cboSubprojects.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSubprojects.Location = new System.Drawing.Point(8, 136);
			this.cboSubprojects.Name = "cboSubprojects";
			this.cboSubprojects.Size = new System.Drawing.Size(248, 21);
			this.cboSubprojects.TabIndex = 5;
			this.cboSubprojects.SelectedIndexChanged += new System.EventHandler(this.cboSubprojects_SelectedIndexChanged);
			// 
			// cboProjects
			// 
			this.cboProjects.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboProjects.Location = new System.Drawing.Point(8, 88);
			this.cboProjects.Name = "cboProjects";
			this.cboProjects.Size = new System.Drawing.Size(248, 21);
			this.cboProjects.TabIndex = 3;
			this.cboProjects.SelectedIndexChanged += new System.EventHandler(this.cboProjects_SelectedIndexChanged);
			// 
			// lblProject
			// 
			this.lblProject.Location = new System.Drawing.Point(8, 64);
			this.lblProject.Name = "lblProject";
			this.lblProject.Size = new System.Drawing.Size(248, 23);
			this.lblProject.TabIndex = 2;
			this.lblProject.Text = "**Project";
			this.lblProject.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblSubproject
			// 
			this.lblSubproject.Location = new System.Drawing.Point(8, 112);
			this.lblSubproject.Name = "lblSubproject";
			this.lblSubproject.Size = new System.Drawing.Size(248, 23);
			this.lblSubproject.TabIndex = 4;
			this.lblSubproject.Text = "**Subproject";
			this.lblSubproject.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// dateTimeStart
			// 
			this.dateTimeStart.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.dateTimeStart.CustomFormat = "";
			this.dateTimeStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimeStart.Location = new System.Drawing.Point(336, 40);
			this.dateTimeStart.Name = "dateTimeStart";
			this.dateTimeStart.TabIndex = 7;
			this.dateTimeStart.Value = new System.DateTime(2005, 2, 8, 0, 0, 0, 0);
			// 
			// dateTimeEnd
			// 
			this.dateTimeEnd.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.dateTimeEnd.CustomFormat = "";
			this.dateTimeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimeEnd.Location = new System.Drawing.Point(544, 40);
			this.dateTimeEnd.Name = "dateTimeEnd";
			this.dateTimeEnd.TabIndex = 9;
			this.dateTimeEnd.Value = new System.DateTime(2005, 2, 8, 0, 0, 0, 0);
			// 
			// lblFrom
			// 
			this.lblFrom.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblFrom.Location = new System.Drawing.Point(336, 16);
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Size = new System.Drawing.Size(200, 23);
			this.lblFrom.TabIndex = 6;
			this.lblFrom.Text = "**From";
			this.lblFrom.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblTo
			// 
			this.lblTo.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblTo.Location = new System.Drawing.Point(544, 16);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(192, 23);
			this.lblTo.TabIndex = 8;
			this.lblTo.Text = "**To";
			this.lblTo.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// btnRefreshData
			// 
			this.btnRefreshData.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRefreshData.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnRefreshData.Location = new System.Drawing.Point(544, 88);
			this.btnRefreshData.Name = "btnRefreshData";
			this.btnRefreshData.Size = new System.Drawing.Size(200, 23);
			this.btnRefreshData.TabIndex = 10;
			this.btnRefreshData.Text = "**Refresh Data";
			this.btnRefreshData.Click += new System.EventHandler(this.btnRefreshData_Click);
			// 
			// FormViewJobEmployeeTotals
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(792, 726);
			this.Controls.Add(this.panel1);
			this.Name = "FormViewJobEmployeeTotals";
			this.Text = "FormViewJobEmployeeTotals";
			this.panel1.ResumeLayout(false);
			this.groupDisplayData.ResumeLayout(false);
			this.groupDateTimeRangeSelection.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// Method LoadDatesEmployeeWorked
		///  This method will display worked dates for the given Employee for last click
		/// </summary>
		private void LoadDatesEmployeeWorked(WtvSubprojectTotalHoursDate vSub, int nInsertionPoint)
		{
			// Inserts one row per punch date for the employee and job in vSub, within the picker
			// range and in ascending date order. The rows go at consecutive positions from
			// nInsertionPoint; for example, from 3 with two results, they land at 3 and 4. The
			// first three columns stay blank.
			try 
			{
				WtEmployee employee = new WtEmployee();
				employee.ClearKeys();
				employee.AddKeyField("emp_key");
				employee.EmpKey = vSub.EmpKey;
				employee.Retrieve();

				WtSqlSelect sqlSelect = new WtSqlSelect();
				sqlSelect.AddFromTable("vSubprojectTotalHoursDate");
				sqlSelect.AddSelectColumn("emp_key");
				sqlSelect.AddSelectColumn("punch_date");
				sqlSelect.AddSelectColumn("total_hours");
				sqlSelect.AddSelectColumn("job_number");

				sqlSelect.AddWhereCriteria("emp_key", "=", vSub.EmpKey);
				sqlSelect.AddWhereCriteria("job_number", "=", vSub.JobNumber.ToString());
				sqlSelect.AddWhereCriteria("punch_date", ">=", dateTimeStart.Value.Date);
				sqlSelect.AddWhereCriteria("punch_date", "<=", dateTimeEnd.Value.Date);
				sqlSelect.SetOrderBy("punch_date ASC ");

				WtSqlResults results = sqlSelect.ExecuteSql();

				int i;
				
				System.Windows.Forms.ListViewItem item;
				decimal dTotalHours;

				for (i = 0; i < results.GetRowCount(); i++)
				{
					item = new System.Windows.Forms.ListViewItem();
					item.SubItems.Add("");		// No Proj Name for this case
					item.SubItems.Add("");		// No Subproj Name for this case
					item.SubItems.Add(results.GetValueAsDateTime("punch_date", i).ToShortDateString());
					dTotalHours = results.GetValueAsDecimal("total_hours", i);
					// A negative total is shown as 0 on a pink background; other rows get a light
					// grey background.
					if (dTotalHours < 0)
					{
						dTotalHours = 0;
						item.BackColor = System.Drawing.Color.LightPink;
					}
					else
					{
						item.BackColor = System.Drawing.Color.WhiteSmoke;
					}
					item.SubItems.Add(dTotalHours.ToString());
					// These rows carry a WtEmployee in Tag, unlike the OnLoadData rows, whose Tag
					// is the view record.
					item.Tag = employee;
		
					listViewJobEmployeeTotals.Items.Insert(nInsertionPoint, item);
					nInsertionPoint++;
				}
			}
			catch (System.Exception exp)
			{
				PelmeviaMisc.HandleException(exp, false);
			}
		}// end LoadDatesEmployeeWorked

		private void listViewJobEmployeeTotals_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				// MultiSelect is off, so SelectedItems[0] is the only selected row.
				if (listViewJobEmployeeTotals.SelectedItems.Count > 0)
				{
					// The item is a date item from a query result.  
					// The target to open is an employee for a punch.line rather than the query result.

					WtvSubprojectTotalHoursDate vSub = (WtvSubprojectTotalHoursDate) listViewJobEmployeeTotals.SelectedItems[0].Tag;
					// The employee is fetched by the row's emp_key and opened in the punch dialog
					// for that row's date. Unlike edit, the list is not reloaded afterwards.
					WtEmployee emp = new WtEmployee();
					emp.ClearKeys();
					emp.AddKeyField("emp_key");
					emp.EmpKey = vSub.EmpKey;
					emp.Retrieve();

					DialogViewPunches dlg = new DialogViewPunches();
					dlg.CallerForm = this;
					dlg.CurrentEmployee = emp;
					dlg.CurrentDate = vSub.PunchDate;
					dlg.ShowDialog();				
				}
			}
			catch (System.Exception exp)
			{
				PelmeviaMisc.HandleException(exp, false);
			}
		}

		private void cboProjects_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Update the combo boxes for subprojects
				if (cboProjects.SelectedIndex > 0)
				{
					// The index is shifted past the select-all entry; for example, combo index 3
					// gives ProjectsCollection[2].
					WtProjects prj = ProjectsCollection[cboProjects.SelectedIndex - 1];
					// The subproject is cleared only when the project actually changes. This lets
					// InitFormFields reselect the same project without losing a preset subproject.
					if (CurrentProject == null || CurrentProject.ProjectId != prj.ProjectId)
					{
						CurrentSubproject = null;
					}
					CurrentProject = prj;
					LoadSubProjects(prj, cboSubprojects);
				}
				else if (cboProjects.SelectedIndex == 0)
				{
					// Do an emptey update of the dependent combo box
					CurrentProject = null;
					LoadSubProjects(null, cboSubprojects);
				}
			}
			catch (System.Exception exp)
			{
				PelmeviaMisc.HandleException(exp, false);
			}
		}

		private void cboSubprojects_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Update the the current subproject selected flag
				if (cboSubprojects.SelectedIndex > 0)
				{
					// SubprojectsCollection holds the subprojects of the current project from the
					// last LoadSubProjects, shifted past the select-all entry. An index of -1
					// matches neither branch and leaves CurrentSubproject unchanged.
					WtvSubprojects sub = SubprojectsCollection[cboSubprojects.SelectedIndex - 1];
					CurrentSubproject = sub;
				}
				else if (cboSubprojects.SelectedIndex == 0)
				{
					CurrentSubproject = null;
				}
			}
			catch (System.Exception exp)
			{
				PelmeviaMisc.HandleException(exp, false);
			}
		}

		private void cboEmployees_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (cboEmployees.SelectedIndex > 0)
				{
					// EmployeeCollection follows the combo order minus the select-all entry, so
					// combo index n gives element n-1.
					CurrentEmployee = EmployeeCollection[cboEmployees.SelectedIndex - 1];
				}
				else if (cboEmployees.SelectedIndex == 0)
				{
					CurrentEmployee = null;
				}
			}
			catch (System.Exception exp)
			{
				PelmeviaMisc.HandleException(exp, false);
			}
		}

		/// <summary>
		/// This does the same as double-clicking a row: it opens the punch dialog for the selected
		/// row's employee and date.
		/// </summary>
		private void btnViewPunchTimes_Click(object sender, System.EventArgs e)
		{
			// The target to open is an employee for a punch.line rather than the query result.
			try
			{
				if (listViewJobEmployeeTotals.SelectedItems.Count > 0)
				{
					WtvSubprojectTotalHoursDate vSub = (WtvSubprojectTotalHoursDate) listViewJobEmployeeTotals.SelectedItems[0].Tag;
					WtEmployee emp = new WtEmployee();
					emp.ClearKeys();
					emp.AddKeyField("emp_key");
					emp.EmpKey = vSub.EmpKey;
					emp.Retrieve();

					DialogViewPunches dlg = new DialogViewPunches();
					dlg.CallerForm = this;
					dlg.CurrentEmployee = emp;
					dlg.CurrentDate = vSub.PunchDate;
					dlg.ShowDialog();	
				}
			}
			catch (System.Exception exp)
			{
				PelmeviaMisc.HandleException(exp, false);
			}
		}

		/// <summary>
		/// Method OnEditEmployeeTime
		/// </summary>
		private void OnEditEmployeeTime()
		{
			try 
			{
				if (listViewJobEmployeeTotals.SelectedItems.Count > 0)
				{
					DialogJobTimeChange dlg = new DialogJobTimeChange();
					dlg.CallerForm = this;

					WtvSubprojectTotalHoursDate vSub = (WtvSubprojectTotalHoursDate) listViewJobEmployeeTotals.SelectedItems[0].Tag;

					WtProjects proj = new WtProjects();
					proj.ClearKeys();
					proj.AddKeyField("project_id");
					// Project, subproject and employee are each re-read by key from the selected
					// row's record, so the dialog gets full objects rather than the view's
					// columns.
					proj.ProjectId = System.Convert.ToInt32(vSub.ProjectId);
					proj.Retrieve();

					WtvSubprojects wtSub = new WtvSubprojects();
					wtSub.ClearKeys();
					wtSub.AddKeyField("job_number");
					wtSub.JobNumber = vSub.JobNumber;
					wtSub.Retrieve();

					WtEmployee emp = new WtEmployee();
					emp.ClearKeys();
					emp.AddKeyField("emp_key");
					emp.EmpKey = vSub.EmpKey;
					emp.Retrieve();

					dlg.CurrentProject = proj;
					dlg.CurrentSubproject = wtSub;
					dlg.CurrentEmployee = emp;
					dlg.CurrentDateTime = vSub.PunchDate;

					dlg.ShowDialog();

					// The list is reloaded after the dialog closes, however it was closed, so any
					// change to the hours shows.
					this.OnLoadData();
				}
			}
			catch (System.Exception exp)
			{
				PelmeviaMisc.HandleException(exp, false);
			}
		}


		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			OnEditEmployeeTime();
		}

		/// <summary>
		/// Method OnNewEmployeeTime
		/// </summary>
		private void OnNewEmployeeTime()
		{
			try
			{
				DialogJobTimeChange dlg = new DialogJobTimeChange();
				dlg.CallerForm = this;
				// In New mode the dialog gets no project, employee or date; the list is reloaded
				// afterwards.
				dlg.CurrentMode = DialogJobTimeChange.Mode.New;
				dlg.ShowDialog();
				this.OnLoadData();
			}
			catch (System.Exception exp)
			{
				PelmeviaMisc.HandleException(exp, false);
			}
		}


		private void btnNew_Click(object sender, System.EventArgs e)
		{
			this.OnNewEmployeeTime();
		}


		private void btnRefreshData_Click(object sender, System.EventArgs e)
		{
			// Only dates accepted by CheckFromToDates are used. Preferences are saved only after
			// such a refresh, so the saved filters are those of the last accepted refresh.
			if (FormCommon.CheckFromToDates(dateTimeStart.Value, dateTimeEnd.Value))
			{
				this.OnLoadData();
				this.StorePrefs();
			}
		}

		private void listViewJobEmployeeTotals_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The buttons are enabled on any selection change, including a deselect. The actions
			// they trigger check SelectedItems.Count themselves.
			btnViewPunchTimes.Enabled = true;
			btnEdit.Enabled = true;
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// Closing is passed to the main application form rather than calling Close on this
			// form.
			JobCostingMainForm.ApplicationMainForm.OnClickClose();
		}

		private void listViewJobEmployeeTotals_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			try
			{
				{
					// Set the the column to be sorted.
					m_ListSorter.SortColumn = e.Column;
					// Toggle the sorting order of the column.
					m_ListSorter.Order = (SortOrder)(SortOrder.Descending + 
						(1 - (int)listViewJobEmployeeTotals.Sorting));
					// Apply the sort order to the ListView.
					listViewJobEmployeeTotals.Sorting = m_ListSorter.Order;
				}
			}
			catch (System.Exception exp)
			{
				PelmeviaMisc.HandleException(exp, false);
			}
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			Utility.PelmeviaHelp.ShowHelpTopic(4);
		}
	}
}
