/*
 * Shows a filter screen where the user picks an employee, a project, a subproject and an inclusive
 * date range, previews the matching rows of the vExportData view, and writes those rows to a file.
 * OnFormLoad fills the employee and project combos, then restores saved choices. The combo change
 * handlers keep CurrentEmployee, CurrentProject and CurrentSubproject in step with the selections,
 * and item 0 of each combo means no filter. Refresh Data checks the dates and runs OnLoadData,
 * which stores the rows in CurrentSqlResults and the header map in FieldNames. Export writes those
 * same rows and only then saves the current choices as preferences for the next load.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.Globalization;
using Pelmevia.Utility;
using PelviRix;
using Pelmevia.Generated;
using Pelmevia.DataAccess;

namespace Pelmevia.JobCosting.UI
{
	/// <summary>
	/// Screen that previews recorded hours matching an employee, project, subproject and date
	/// filter, then writes the previewed rows to a user-chosen file.
	/// </summary>
	public class FormExportData : System.Windows.Forms.Form
	{

		public System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.GroupBox groupDisplayData;
		public System.Windows.Forms.GroupBox groupBox2;
		public System.Windows.Forms.Button btnHelp;
		public System.Windows.Forms.Button btnClose;
		public System.Windows.Forms.GroupBox groupDateTimeRangeSelection;
		public System.Windows.Forms.ComboBox cboEmployees;
		public System.Windows.Forms.Label lblEmployee;
		public System.Windows.Forms.ComboBox cboSubprojects;
		public System.Windows.Forms.ComboBox cboProjects;
		public System.Windows.Forms.Label lblProject;
		public System.Windows.Forms.Label lblSubproject;
		public Pelmevia.Utility.WtDateTimePicker dateTimeStart;
		public Pelmevia.Utility.WtDateTimePicker dateTimeEnd;
		public System.Windows.Forms.Label lblFrom;
		public System.Windows.Forms.Label lblTo;
		public System.Windows.Forms.Button btnRefreshData;
		public System.Windows.Forms.Label lblFilename;
		private System.Windows.Forms.TextBox txtFileName;
		public System.Windows.Forms.Button btnExport;
		private System.Windows.Forms.ListView listViewExportData;
		/// <summary>
		/// Designer component container, released in Dispose when disposing is true.
		/// </summary>
		private System.ComponentModel.Container components = null;
		public System.Windows.Forms.Button btnBrowse;
		/// <summary>
		/// Only used to pick a path for txtFileName. The file itself is written by btnExport_Click.
		/// </summary>
		private System.Windows.Forms.SaveFileDialog saveFileDialog;

		#region "projects querying, populating combo"

		/// <summary>
		/// Holds projects in the same order as the project combo entries after item 0.
		/// cboProjects_SelectedIndexChanged indexes it with SelectedIndex - 1, so it has to be
		/// replaced together with a refill of the combo.
		/// </summary>
		private WtProjects[] m_arProjects;
		public WtProjects[] ProjectsCollection
		{
			get { return m_arProjects; }
			set { m_arProjects = value; }
		}

			
		/// <summary>
		/// Retrieves every project and rebuilds the combo as the "all" entry followed by one name
		/// per project, so combo index N is ProjectsCollection[N - 1]. If the retrieve throws, the
		/// combo has not been cleared yet and keeps its earlier items.
		/// </summary>
		private void LoadProjects(ComboBox cbo)
		{
			try
			{
				WtProjects prj = new WtProjects();
				ProjectsCollection = prj.RetrieveArray();

				cbo.Items.Clear();
				cbo.Items.Add(WtLanguageStrings.CBO_FILTER_SELECT_ALL);
				foreach (WtProjects oneProject in ProjectsCollection)
					cbo.Items.Add(oneProject.ProjectName);

			}
			catch (Exception ex)
			{
				PelmeviaMisc.HandleException(ex, false);
			}
		}

		#endregion
			
		#region "subprojects querying, populating combo"

		/// <summary>
		/// Holds only the subprojects of the last project passed to LoadSubProjects, in the same
		/// order as the subproject combo entries after item 0.
		/// </summary>
		private WtvSubprojects[] m_arSubprojects;
		public WtvSubprojects[] SubprojectsCollection
		{
			get { return m_arSubprojects; }
			set { m_arSubprojects = value; }
		}
		/// <summary>
		/// With a null project the combo gets only the "all" entry, and SubprojectsCollection keeps
		/// its old array; only index 0 can then be chosen, which never reads the array. Otherwise
		/// subprojects are queried by the chosen project's id. Both branches clear
		/// CurrentSubproject, so a subproject filter never outlives a project change.
		/// </summary>
		private void LoadSubProjects(WtProjects prj, ComboBox cbo)
		{
			try
			{
				if (prj == null)
				{
					cbo.Items.Clear();
					cbo.Items.Add(WtLanguageStrings.CBO_FILTER_SELECT_ALL);
					CurrentSubproject = null;
				}
				else
				{
					WtvSubprojects sp = new WtvSubprojects();
					sp.ClearKeys();
					sp.AddKeyField("project_id");
					sp.ProjectId = prj.ProjectId;
					SubprojectsCollection = sp.RetrieveArray();
		
					cbo.Items.Clear();
					cbo.Items.Add(WtLanguageStrings.CBO_FILTER_SELECT_ALL);
					foreach (WtvSubprojects oneSubproject in SubprojectsCollection)
						cbo.Items.Add(oneSubproject.SubprojectName);
					CurrentSubproject = null;
				}
			}
			catch (Exception ex)
			{
				PelmeviaMisc.HandleException(ex, false);
			}
		}

		#endregion

		#region "employee querying, populating combo"

		/// <summary>
		/// Holds active employees in last-name order, matching the employee combo entries after
		/// item 0.
		/// </summary>
		private WtEmployee[] m_arEmployees;
		public WtEmployee[] EmployeeCollection
		{
			get { return m_arEmployees; }
			set { m_arEmployees = value; }
		}
		private String MakeEmployeeFullName(WtEmployee e)
		{
			string fullName = string.Empty;
			try
			{
				// For last "Smith", first "Ann" and an empty middle name this gives "Smith, Ann "
				// with a trailing space. Combo entries and saved preferences both come from this
				// helper, so they match exactly.
				fullName = e.EmpLname + ", " + e.EmpFname + " " + e.EmpMname;
			}
			catch (Exception ex)
			{
				PelmeviaMisc.HandleException(ex, false);
			}
			return fullName;
		}
		/// <summary>
		/// Builds the employee combo as the "all" entry followed by one MakeEmployeeFullName text
		/// per employee, which is the text LoadPrefs searches for.
		/// </summary>
		private void LoadEmployees(ComboBox cbo)
		{
			try
			{
				WtEmployee e = new WtEmployee();
				// Only employees with record_status 1 are listed, sorted by last name. The combo
				// order depends on this array order.
				e.AddKeyField("record_status");
				e.RecordStatus = (int)RecordStatus.Active;
				e.AddSortByField("emp_lname", SortDirection.Ascending);
				EmployeeCollection = e.RetrieveArray();

				cboEmployees.Items.Clear();
				cbo.Items.Add(WtLanguageStrings.CBO_FILTER_SELECT_ALL);
				foreach (WtEmployee oneEmployee in EmployeeCollection)
					cbo.Items.Add(MakeEmployeeFullName(oneEmployee));

			}	
			catch (Exception ex)
			{
				PelmeviaMisc.HandleException(ex, false);
			}
		}

		#endregion 

		#region "Filter Data"
		/// <summary>
		/// Current filter choices. Null means OnLoadData adds no criterion for that column. The
		/// combo handlers set them, and LoadSubProjects also clears the subproject.
		/// </summary>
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

		private DateTime m_dtCurrentStartDate = DateTime.Now;
		private DateTime m_dtCurrentEndDate = DateTime.Now;
		public DateTime CurrentStartDate
		{
			get { return m_dtCurrentStartDate; }
			set { m_dtCurrentStartDate = value; }
		}
		public DateTime CurrentEndDate
		{
			get { return m_dtCurrentEndDate; }
			set { m_dtCurrentEndDate = value; }
		}
		private WtEmployee m_wtEmployee;
		public WtEmployee CurrentEmployee
		{
			get { return m_wtEmployee; }
			set { m_wtEmployee = value; }
		}
		#endregion "Filter Data"

		#region "More Data to be exported"

		/// <summary>
		/// Maps view column names to display headers. It stays null until OnLoadData first runs,
		/// and each refresh replaces it.
		/// </summary>
		private Hashtable m_htFieldNames = null;
		public Hashtable FieldNames
		{
			get { return m_htFieldNames; }
			set { m_htFieldNames = value; }
		}

		/// <summary>
		/// Column types given to the preview loader. It is built together with FieldNames in
		/// OnLoadData.
		/// </summary>
		private Hashtable m_htFieldTypes = null;
		public Hashtable FieldTypes
		{
			get { return m_htFieldTypes; }
			set { m_htFieldTypes = value; }
		}

		/// <summary>
		/// Rows from the last refresh. They stay null until one runs, and Export writes exactly
		/// these rows.
		/// </summary>
		private WtSqlResults m_sqlResult = null;
		public WtSqlResults CurrentSqlResults
		{
			get { return m_sqlResult; }
			set { m_sqlResult = value; }
		}
		#endregion

		/// <summary>
		/// Only builds the controls. Texts, combos and saved choices are filled by OnFormLoad.
		/// </summary>
		public FormExportData()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Disposes the designer container when called with disposing set, then lets the base form
		/// release its controls.
		/// </summary>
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
		#region Universal Methods

		/// <summary>
		/// Replaces the designer's placeholder texts on the groups, labels and buttons with
		/// localized strings. The browse button keeps its designer text.
		/// </summary>
		private void LoadLanguageStrings()
		{
			try
			{
				groupDateTimeRangeSelection.Text = WtLanguageStrings.FORM_EXPORT_DATA_GROUP_FILTERSELECTION;
				lblEmployee.Text = WtLanguageStrings.LABEL_EMPLOYEE;
				lblProject.Text = WtLanguageStrings.LABEL_PROJECT;
				lblSubproject.Text = WtLanguageStrings.LABEL_SUBPROJECT;
				lblFrom.Text = WtLanguageStrings.LABEL_FROM_DATE;
				lblTo.Text = WtLanguageStrings.LABEL_TO_DATE;
				btnRefreshData.Text = WtLanguageStrings.BUTTON_REFRESHDATA;
				groupDisplayData.Text = WtLanguageStrings.FORM_EXPORT_DATA_GROUP_EXPORTED;
				lblFilename.Text = WtLanguageStrings.FORM_EXPORT_DATA_LABEL_FILENAME;
				btnExport.Text = WtLanguageStrings.FORM_EXPORT_DATA_BUTTON_EXPORT;
				btnHelp.Text = WtLanguageStrings.BTNHELP;
				btnClose.Text = WtLanguageStrings.BUTTON_CLOSE;
			}
			catch (Exception ex)
			{
				PelmeviaMisc.HandleException(ex, false);
			}
		}

		/// <summary>
		/// The designer leaves CustomFormat empty. Setting the short date pattern here shows only
		/// the date part, which matches the date-only query criteria and the date-only preferences.
		/// </summary>
		private void InitFieldsLayout()
		{
			try
			{
				dateTimeStart.Format = DateTimePickerFormat.Custom;
				// Shows dates in the user's short date pattern.
				dateTimeStart.CustomFormat = DateTimeFormatInfo.CurrentInfo.ShortDatePattern;
				dateTimeEnd.Format = DateTimePickerFormat.Custom;
				dateTimeEnd.CustomFormat = DateTimeFormatInfo.CurrentInfo.ShortDatePattern;
			}
			catch (Exception ex)
			{
				PelmeviaMisc.HandleException(ex, false);
			}
		}

		#region Initializing Preferences

		/// <summary>
		/// Selects combo entries by their text, so it has to run after the employee and project
		/// combos are filled. OnFormLoad calls it last.
		/// </summary>
		private void LoadPrefs()
		{
			try
			{
				// Preference group id; it must match the id used in StorePrefs.
				int pgId = 4;

				if (FormCommon.HasPreferences(pgId))
				{
					int id = 0;
					string name = string.Empty;

					// Saved choices are restored only while no filter has been picked, so they
					// never override a selection already made in this session.
					if (CurrentEmployee == null && CurrentProject == null && CurrentSubproject == null)
					{
						FormCommon.GetPreferences(pgId, "cboEmployees", ref id, ref name);
						// Entries are looked up by their exact display text. A blank or
						// no-longer-listed name gives -1, which leaves the combo with no
						// selection.
						cboEmployees.SelectedIndex = cboEmployees.FindStringExact(name);
					
						// Projects must be restored before subprojects. Setting the project index
						// fires its change handler, which fills the subproject combo that the next
						// lookup searches.
						FormCommon.GetPreferences(pgId, "cboProjects", ref id, ref name);
						cboProjects.SelectedIndex = cboProjects.FindStringExact(name);
					
						// The subproject is saved and read under the key "cboTasks". The key must
						// stay the same in StorePrefs.
						FormCommon.GetPreferences(pgId, "cboTasks", ref id, ref name);
						cboSubprojects.SelectedIndex = cboSubprojects.FindStringExact(name);

						FormCommon.GetPreferences(pgId, "startDate", ref id, ref name);
						// Dates were saved with ToShortDateString in the current culture. If this
						// parse throws, the handler below stops the restore, and the remaining
						// values, including the export file, are not set.
						dateTimeStart.Value = System.Convert.ToDateTime(name);

						FormCommon.GetPreferences(pgId, "endDate", ref id, ref name);
						dateTimeEnd.Value = System.Convert.ToDateTime(name);
				
						FormCommon.GetPreferences(pgId, "exportFile", ref id, ref name);
						txtFileName.Text = name;
					}
				}
				else 
				{
					// With no saved preferences, both ends of the range start on the server's
					// current time.
					dateTimeStart.Value = PelmeviaMisc.GetServerTime();
					dateTimeEnd.Value = PelmeviaMisc.GetServerTime();
				}
			}
			catch (Exception ex)
			{
				PelmeviaMisc.HandleException(ex, false);
			}
		}

		/// <summary>
		/// Saves each filter choice with the same display text the combos hold, so LoadPrefs can
		/// match it exactly. For example, project "Alpha" with id 7 is stored under "cboProjects"
		/// as id 7 and name "Alpha". Filters left unset are stored with id 0 and an empty name.
		/// </summary>
		private void StorePrefs()
		{
			try
			{
				int pgId = 4;

				if (CurrentEmployee != null)
					FormCommon.StorePreferences(pgId, "cboEmployees", 0, MakeEmployeeFullName(CurrentEmployee));
				else 
					FormCommon.StorePreferences(pgId, "cboEmployees", 0, string.Empty);
			
				if (CurrentProject != null)
					FormCommon.StorePreferences(pgId, "cboProjects", CurrentProject.ProjectId, CurrentProject.ProjectName);
				else 
					FormCommon.StorePreferences(pgId, "cboProjects", 0, string.Empty);
			
				if (CurrentSubproject != null)
					FormCommon.StorePreferences(pgId, "cboTasks", CurrentSubproject.SubprojectId, CurrentSubproject.SubprojectName);
				else
					FormCommon.StorePreferences(pgId, "cboTasks", 0, string.Empty);

				// Only the date part is kept, in the current culture's short format. LoadPrefs
				// parses it back with Convert.ToDateTime.
				FormCommon.StorePreferences(pgId, "startDate", 0, dateTimeStart.Value.Date.ToShortDateString());
				FormCommon.StorePreferences(pgId, "endDate", 0, dateTimeEnd.Value.Date.ToShortDateString());

				// The trimmed name is stored, while the export itself used the text as it was
				// typed.
				FormCommon.StorePreferences(pgId, "exportFile", 0, txtFileName.Text.Trim());
			}
			catch (Exception ex)
			{
				PelmeviaMisc.HandleException(ex, false);
			}
		}

		#endregion 

		#endregion 

		/// <summary>
		/// Runs in this order: strings, picker format, employee combo, project combo, saved
		/// choices. Each step catches its own exceptions, so a failing step does not stop the later
		/// ones. The subproject combo is filled indirectly when LoadPrefs selects a project. No
		/// query runs here, so the list stays empty until Refresh Data is clicked.
		/// </summary>
		public void OnFormLoad()
		{
			try
			{
				LoadLanguageStrings();
				InitFieldsLayout();
				LoadEmployees(cboEmployees);
				LoadProjects(cboProjects);
				LoadPrefs();
			}
			catch (Exception ex)
			{
				PelmeviaMisc.HandleException(ex, false);
			}
		}

		/// <summary>
		/// Builds one select on vExportData with both date bounds plus one equality criterion per
		/// non-null filter. For example, with a project and an employee chosen and subprojects on
		/// "all", it has four criteria: two on punch_date, one on project_number and one on emp_id.
		/// If ExecuteSql throws, the handler skips the grid reload, and the cursor is reset in
		/// finally either way.
		/// </summary>
		public void OnLoadData()
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;

				WtSqlSelect sqlSelect1 = new WtSqlSelect();
				sqlSelect1.AddFromTable("vExportData");
				sqlSelect1.AddSelectColumn("*");
				// Both bounds are inclusive, and only the date part of each picker is used.
				sqlSelect1.AddWhereCriteria("punch_date", ">=", dateTimeStart.Value.Date);
				sqlSelect1.AddWhereCriteria("punch_date", "<=", dateTimeEnd.Value.Date);
				// Projects are matched by project number and subprojects by template number, not
				// by their ids.
				if (CurrentProject != null)
					sqlSelect1.AddWhereCriteria("project_number", "=", CurrentProject.ProjectNumber);
				if (CurrentSubproject != null)
					sqlSelect1.AddWhereCriteria("subproject_template_number", "=", CurrentSubproject.SubprojectTemplateNumber);
				if (CurrentEmployee != null)
					sqlSelect1.AddWhereCriteria("emp_id", "=", CurrentEmployee.EmpId);
				
				CurrentSqlResults = sqlSelect1.ExecuteSql();

				ImportExportUtility ieu = new ImportExportUtility();
				
				// Maps view column names to localized headers for the preview. The export reuses
				// this same table, so it must be built before Export is used.
				this.FieldNames = new Hashtable();
				FieldNames.Add("Cost", WtLanguageStrings.EXPORT_DATA_COST);
				FieldNames.Add("emp_fname", WtLanguageStrings.EXPORT_DATA_FIRSTNAME);
				FieldNames.Add("emp_id", WtLanguageStrings.EXPORT_DATA_EMPLOYEEID);
				FieldNames.Add("emp_lname", WtLanguageStrings.EXPORT_DATA_EMPLOYEELASTNAME);
				FieldNames.Add("emp_mname", WtLanguageStrings.EXPORT_DATA_EMPLOYEEMIDDLENAME);
				FieldNames.Add("job_number", WtLanguageStrings.EXPORT_DATA_JOBNUMBER);
				FieldNames.Add("project_name", WtLanguageStrings.EXPORT_DATA_PROJECTNAME);
				FieldNames.Add("project_number", WtLanguageStrings.EXPORT_DATA_PROJECTNUMBER);
				FieldNames.Add("alt_project_number", WtLanguageStrings.EXPORT_DATA_ALTPROJECTNUMBER);
				FieldNames.Add("punch_date", WtLanguageStrings.EXPORT_DATA_PUNCHDATE);
				FieldNames.Add("subproject_name", WtLanguageStrings.EXPORT_DATA_SUBPROJECTNAME);
				FieldNames.Add("subproject_template_number", WtLanguageStrings.EXPORT_DATA_SUBPROJECTTEMPLATENO);
				FieldNames.Add("total_subproject_hours", WtLanguageStrings.EXPORT_DATA_TOTALHOURS);

				FieldTypes = new Hashtable();
				// Only punch_date is marked as a DateTime. Every other column has no entry here.
				FieldTypes.Add("punch_date", typeof(DateTime));

				ieu.FieldNames = FieldNames;
				ieu.FieldTypes = FieldTypes;

				// Layout is suspended while columns and rows are added, so the form is laid out
				// once at the end.
				this.SuspendLayout();
				
				// Columns are built from the result set before the rows are added. The headers
				// come from the FieldNames set on ieu above.
				ieu.LoadGridColumns(listViewExportData, CurrentSqlResults);
				ieu.LoadGridData(listViewExportData, CurrentSqlResults, 25);

				this.ResumeLayout();
				
			}
			catch (Exception ex)
			{
				PelmeviaMisc.HandleException(ex, false);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		#region Windows Generated
		/// <summary>
		/// Designer layout. It also attaches every button click and combo change handler, and the
		/// "*" texts set here are replaced by LoadLanguageStrings.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupDisplayData = new System.Windows.Forms.GroupBox();
			this.listViewExportData = new System.Windows.Forms.ListView();
			this.btnExport = new System.Windows.Forms.Button();
			this.lblFilename = new System.Windows.Forms.Label();
			this.txtFileName = new System.Windows.Forms.TextBox();
			this.btnBrowse = new System.Windows.Forms.Button();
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
			this.btnRefreshData = new System.Windows.Forms.Button();
			this.dateTimeStart = new Pelmevia.Utility.WtDateTimePicker();
			this.lblTo = new System.Windows.Forms.Label();
			this.lblFrom = new System.Windows.Forms.Label();
			this.dateTimeEnd = new Pelmevia.Utility.WtDateTimePicker();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.panel1.SuspendLayout();
			this.groupDisplayData.SuspendLayout();
			this.groupDateTimeRangeSelection.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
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
			this.groupDisplayData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupDisplayData.Controls.Add(this.listViewExportData);
			this.groupDisplayData.Controls.Add(this.btnExport);
			this.groupDisplayData.Controls.Add(this.lblFilename);
			this.groupDisplayData.Controls.Add(this.txtFileName);
			this.groupDisplayData.Controls.Add(this.btnBrowse);
			this.groupDisplayData.Location = new System.Drawing.Point(8, 136);
			this.groupDisplayData.Name = "groupDisplayData";
			this.groupDisplayData.Size = new System.Drawing.Size(752, 488);
			this.groupDisplayData.TabIndex = 1;
			this.groupDisplayData.TabStop = false;
			this.groupDisplayData.Text = "*Data ready to be exported";
			// 
			// listViewExportData
			// 
			this.listViewExportData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listViewExportData.FullRowSelect = true;
			this.listViewExportData.GridLines = true;
			this.listViewExportData.HideSelection = false;
			this.listViewExportData.Location = new System.Drawing.Point(8, 16);
			this.listViewExportData.MultiSelect = false;
			this.listViewExportData.Name = "listViewExportData";
			this.listViewExportData.Size = new System.Drawing.Size(736, 416);
			this.listViewExportData.TabIndex = 0;
			this.listViewExportData.View = System.Windows.Forms.View.Details;
			// 
			// btnExport
			// 
			this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnExport.Location = new System.Drawing.Point(672, 456);
			this.btnExport.Name = "btnExport";
			this.btnExport.TabIndex = 4;
			this.btnExport.Text = "**Export";
			this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
			// 
			// lblFilename
			// 
			this.lblFilename.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblFilename.Location = new System.Drawing.Point(8, 432);
			this.lblFilename.Name = "lblFilename";
			this.lblFilename.Size = new System.Drawing.Size(392, 23);
			this.lblFilename.TabIndex = 1;
			this.lblFilename.Text = "**File Name";
			this.lblFilename.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtFileName
			// 
			this.txtFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txtFileName.Location = new System.Drawing.Point(8, 456);
			this.txtFileName.Name = "txtFileName";
			this.txtFileName.Size = new System.Drawing.Size(392, 20);
			this.txtFileName.TabIndex = 2;
			this.txtFileName.Text = "";
			// 
			// btnBrowse
			// 
			this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnBrowse.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnBrowse.Location = new System.Drawing.Point(408, 456);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(24, 20);
			this.btnBrowse.TabIndex = 3;
			this.btnBrowse.Text = "...";
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Location = new System.Drawing.Point(8, 632);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(752, 8);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			// 
			// btnHelp
			// 
			this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point(8, 656);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.TabIndex = 3;
			this.btnHelp.Text = "**Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnClose.Location = new System.Drawing.Point(688, 656);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 4;
			this.btnClose.Text = "**Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// groupDateTimeRangeSelection
			// 
			this.groupDateTimeRangeSelection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupDateTimeRangeSelection.Controls.Add(this.cboEmployees);
			this.groupDateTimeRangeSelection.Controls.Add(this.lblEmployee);
			this.groupDateTimeRangeSelection.Controls.Add(this.cboSubprojects);
			this.groupDateTimeRangeSelection.Controls.Add(this.cboProjects);
			this.groupDateTimeRangeSelection.Controls.Add(this.lblProject);
			this.groupDateTimeRangeSelection.Controls.Add(this.lblSubproject);
			this.groupDateTimeRangeSelection.Controls.Add(this.btnRefreshData);
			this.groupDateTimeRangeSelection.Controls.Add(this.dateTimeStart);
			this.groupDateTimeRangeSelection.Controls.Add(this.lblTo);
			this.groupDateTimeRangeSelection.Controls.Add(this.lblFrom);
			this.groupDateTimeRangeSelection.Controls.Add(this.dateTimeEnd);
			this.groupDateTimeRangeSelection.Location = new System.Drawing.Point(8, 8);
			this.groupDateTimeRangeSelection.Name = "groupDateTimeRangeSelection";
			this.groupDateTimeRangeSelection.Size = new System.Drawing.Size(752, 120);
			this.groupDateTimeRangeSelection.TabIndex = 0;
			this.groupDateTimeRangeSelection.TabStop = false;
			this.groupDateTimeRangeSelection.Text = "**Filter";
			// 
			// cboEmployees
			// 
			this.cboEmployees.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboEmployees.Location = new System.Drawing.Point(8, 40);
			this.cboEmployees.Name = "cboEmployees";
			this.cboEmployees.Size = new System.Drawing.Size(216, 21);
			this.cboEmployees.TabIndex = 1;
			this.cboEmployees.SelectedIndexChanged += new System.EventHandler(this.cboEmployees_SelectedIndexChanged);
			// 
			// lblEmployee
			// 
			this.lblEmployee.Location = new System.Drawing.Point(8, 16);
			this.lblEmployee.Name = "lblEmployee";
			this.lblEmployee.Size = new System.Drawing.Size(216, 23);
			this.lblEmployee.TabIndex = 0;
			this.lblEmployee.Text = "**Employee";
			this.lblEmployee.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// cboSubprojects
			// 
			this.cboSubprojects.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSubprojects.Location = new System.Drawing.Point(504, 40);
			this.cboSubprojects.Name = "cboSubprojects";
			this.cboSubprojects.Size = new System.Drawing.Size(216, 21);
			this.cboSubprojects.TabIndex = 5;
			this.cboSubprojects.SelectedIndexChanged += new System.EventHandler(this.cboSubprojects_SelectedIndexChanged);
			// 
			// cboProjects
			// 
			this.cboProjects.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboProjects.Location = new System.Drawing.Point(256, 40);
			this.cboProjects.Name = "cboProjects";
			this.cboProjects.Size = new System.Drawing.Size(216, 21);
			this.cboProjects.TabIndex = 3;
			this.cboProjects.SelectedIndexChanged += new System.EventHandler(this.cboProjects_SelectedIndexChanged);
			// 
			// lblProject
			// 
			this.lblProject.Location = new System.Drawing.Point(256, 16);
			this.lblProject.Name = "lblProject";
			this.lblProject.Size = new System.Drawing.Size(216, 23);
			this.lblProject.TabIndex = 2;
			this.lblProject.Text = "**Project";
			this.lblProject.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblSubproject
			// 
			this.lblSubproject.Location = new System.Drawing.Point(504, 16);
			this.lblSubproject.Name = "lblSubproject";
			this.lblSubproject.Size = new System.Drawing.Size(216, 23);
			this.lblSubproject.TabIndex = 4;
			this.lblSubproject.Text = "**Subproject";
			this.lblSubproject.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// btnRefreshData
			// 
			this.btnRefreshData.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnRefreshData.Location = new System.Drawing.Point(504, 88);
			this.btnRefreshData.Name = "btnRefreshData";
			this.btnRefreshData.Size = new System.Drawing.Size(216, 23);
			this.btnRefreshData.TabIndex = 10;
			this.btnRefreshData.Text = "**Refresh Data";
			this.btnRefreshData.Click += new System.EventHandler(this.btnRefreshData_Click);
			// 
			// dateTimeStart
			// 
			this.dateTimeStart.CustomFormat = "";
			this.dateTimeStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimeStart.Location = new System.Drawing.Point(8, 88);
			this.dateTimeStart.Name = "dateTimeStart";
			this.dateTimeStart.Size = new System.Drawing.Size(216, 20);
			this.dateTimeStart.TabIndex = 7;
			this.dateTimeStart.Value = new System.DateTime(2005, 2, 8, 0, 0, 0, 0);
			// 
			// lblTo
			// 
			this.lblTo.Location = new System.Drawing.Point(256, 64);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(216, 23);
			this.lblTo.TabIndex = 8;
			this.lblTo.Text = "**To";
			this.lblTo.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblFrom
			// 
			this.lblFrom.Location = new System.Drawing.Point(8, 64);
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Size = new System.Drawing.Size(216, 23);
			this.lblFrom.TabIndex = 6;
			this.lblFrom.Text = "**From";
			this.lblFrom.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// dateTimeEnd
			// 
			this.dateTimeEnd.CustomFormat = "";
			this.dateTimeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimeEnd.Location = new System.Drawing.Point(256, 88);
			this.dateTimeEnd.Name = "dateTimeEnd";
			this.dateTimeEnd.Size = new System.Drawing.Size(216, 20);
			this.dateTimeEnd.TabIndex = 9;
			this.dateTimeEnd.Value = new System.DateTime(2005, 2, 8, 0, 0, 0, 0);
			// 
			// FormExportData
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(792, 726);
			this.Controls.Add(this.panel1);
			this.Name = "FormExportData";
			this.Text = "FormExportData";
			this.panel1.ResumeLayout(false);
			this.groupDisplayData.ResumeLayout(false);
			this.groupDateTimeRangeSelection.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Keeps CurrentProject in step with the combo and rebuilds the subproject list on every
		/// change. For example, combo index 3 picks ProjectsCollection[2].
		/// </summary>
		private void cboProjects_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (cboProjects.SelectedIndex > 0)
				{
					// Item 0 is the "all" entry, so combo index N maps to collection index N - 1.
					// A SelectedIndex of -1 (nothing selected) matches neither branch and leaves
					// the current project as it was.
					WtProjects prj = ProjectsCollection[cboProjects.SelectedIndex - 1];
					CurrentProject = prj;
					// Selecting a project refills the subproject combo, so a subproject can only
					// be chosen after its project.
					LoadSubProjects(prj, cboSubprojects);
				}
				else if (cboProjects.SelectedIndex == 0) // ALL
				{
					CurrentProject = null;
					LoadSubProjects(null, cboSubprojects);
				}
			}
			catch (Exception ex)
			{
				PelmeviaMisc.HandleException(ex, false);
			}
		}

		/// <summary>
		/// Sets CurrentSubproject from the combo, using the list built by LoadSubProjects for the
		/// current project.
		/// </summary>
		private void cboSubprojects_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (cboSubprojects.SelectedIndex > 0)
				{
					// Same offset as the project combo: the subproject list was filled in
					// collection order after the "all" entry.
					WtvSubprojects sp = SubprojectsCollection[cboSubprojects.SelectedIndex - 1];
					CurrentSubproject = sp;
				}
				else if (cboSubprojects.SelectedIndex == 0) // ALL
				{
					CurrentSubproject = null; 
				}
			}
			catch  (Exception ex)
			{
				PelmeviaMisc.HandleException(ex, false);
			}
		}

		/// <summary>
		/// Sets CurrentEmployee from the combo. For example, index 1 picks the first active
		/// employee by last name.
		/// </summary>
		private void cboEmployees_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (cboEmployees.SelectedIndex > 0)
				{
					// Same offset as the project combo: the employee list was filled in collection
					// order after the "all" entry.
					CurrentEmployee = EmployeeCollection[cboEmployees.SelectedIndex - 1];
				}
				else if (cboEmployees.SelectedIndex == 0) // ALL
				{
					CurrentEmployee = null;
				}
			}
			catch  (Exception ex)
			{
				PelmeviaMisc.HandleException(ex, false);
			}
		}

		/// <summary>
		/// If the date check fails, nothing is queried, and the grid and CurrentSqlResults keep the
		/// previous refresh.
		/// </summary>
		private void btnRefreshData_Click(object sender, System.EventArgs e)
		{
			// Data loads only when the start and end dates pass the shared range check.
			if (FormCommon.CheckFromToDates(dateTimeStart.Value, dateTimeEnd.Value))
				OnLoadData();
		}

		private void btnExport_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;

				// first confirm filename does not already exist
				// msg box: filename already exists, do you wish to overwrite?
				bool doExport = false;
				// The export writes the rows from the last refresh. Filter changes made since then
				// are not applied until Refresh Data is clicked again.
				string exportFileName = txtFileName.Text;
				// An empty file name makes FileInfo throw. The handler below catches it, and
				// nothing is written.
				FileInfo f = new FileInfo(exportFileName);
				if (f.Exists)
				{
					// Only an explicit Yes overwrites an existing file. Any other answer exports
					// nothing.
					if (MessageBox.Show(WtLanguageStrings.EXPORT_FILE_ALREADY_EXISTS_OVERWRITE,
						WtLanguageStrings.JOBTRACKING_PRODUCT_NAME, MessageBoxButtons.YesNo).Equals(DialogResult.Yes))
					{
						doExport = true;
					}
					else
						doExport = false;
				}
				else
					doExport = true;

				// export, end msg == "File exported successfully"
				if (doExport)
				{
					// Only the header map is handed to the exporter here. The rows come from
					// CurrentSqlResults as they were at the last refresh.
					ImportExportUtility ieu = new ImportExportUtility();
					ieu.FieldNames = FieldNames;
					ieu.ExportToFile(exportFileName, CurrentSqlResults);
					// The success message and StorePrefs only run if ExportToFile returns without
					// throwing. A failed write skips both, and the saved preferences stay as they
					// were.
					MessageBox.Show(WtLanguageStrings.EXPORT_FILE_DONE, WtLanguageStrings.JOBTRACKING_PRODUCT_NAME, 
						MessageBoxButtons.OK);
					// store prefs with new file name
					StorePrefs();
				}

			}
			catch (Exception ex)
			{
				PelmeviaMisc.HandleException(ex, false);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Cancelling the dialog leaves txtFileName unchanged. Choosing a path only fills the box,
		/// and nothing is written until Export.
		/// </summary>
		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					this.txtFileName.Text = saveFileDialog.FileName;
				}
			}
			catch (Exception ex)
			{
				PelmeviaMisc.HandleException(ex, false);
			}
		}

		/// <summary>
		/// Hands closing to the main form. StorePrefs is not called here, so closing without
		/// exporting keeps the preferences from the last export.
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// close tab
			JobCostingMainForm.ApplicationMainForm.OnClickClose();
			
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			PelmeviaHelp.ShowHelpTopic(21);
		}
	}
}
