/*
 * Shows one employee's hours on a subproject for one day, as calculated hours plus manual punches,
 * and saves a corrected total as a manual punch. In Edit mode the caller sets the project,
 * subproject, employee and date through the public properties before the form loads. In New mode
 * the user picks them from combo boxes and a date picker that the Load handler fills and shows.
 * Selection and date changes go through OnRefreshTimeView to LoadDataViewTimeUpdates, which
 * rebuilds the history list and CurrentTotalTime. Save calls OnEnterNewTime, which inserts the
 * difference between the typed value and that total inside one transaction, and then reloads the
 * list.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Globalization;
using PelviRix;
using Pelmevia.DataAccess;
using Pelmevia.Utility;
using Pelmevia.Generated;
using Pelmevia.JobCostingCommon;

namespace Pelmevia.JobCosting.UI
{
    public class DialogJobTimeChange : Form
    {
        /// <summary>
        /// Edit shows the caller-supplied selections in read-only text boxes; New lays combo boxes
        /// and a date picker over them so the user chooses. The Load handler reads the mode once,
        /// so it has to be set before the form is shown.
        /// </summary>
        public enum Mode
        {
            Edit,
            New
        };

        #region controls

        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private Form				m_fCaller		= null;
        // need to keep reference to the caller so we can refresh the Job times view

		#endregion

		#region methods exposed by this class (for changing the values in the form)


		public Form CallerForm
		{
			get{ return m_fCaller;}
			set{ m_fCaller = value;}
		}

		/// <summary>
		/// Set by the caller in Edit mode or by the project combo in New mode; ProcessReadyToSave
		/// needs it non-null before Save is enabled.
		/// </summary>
		public WtProjects CurrentProject
		{
			get { return m_wtCurrentProject; }
			set { m_wtCurrentProject = value; }
		}

		/// <summary>
		/// Supplies JobNumber to both history queries and the insert, and SubprojectId to the
		/// totals recalculation; OnEnterNewTime reads it directly, so it has to be set before a
		/// save.
		/// </summary>
		public WtvSubprojects CurrentSubproject
		{
			get { return m_wtCurrentSubproject; }
			set { m_wtCurrentSubproject = value; }
		}

		/// <summary>
		/// When set, both history queries filter on its EmpKey; when null, the employee filter is
		/// left off.
		/// </summary>
		public WtEmployee CurrentEmployee
		{
			get { return m_wtCurrentEmployee; }
			set { m_wtCurrentEmployee = value; }
		}

		/// <summary>
		/// Only the date part is used by the queries and by the Edit-mode insert.
		/// </summary>
		public DateTime CurrentDateTime
		{
			get { return m_dtCurrentDateTime; }
			set { m_dtCurrentDateTime = value; }
		}

		/// <summary>
		/// The baseline for every correction: calculated hours plus manual punches for the current
		/// selection, as set by the last LoadDataViewTimeUpdates or by a committed save.
		/// </summary>
		private decimal CurrentTotalTime
		{
			get { return m_decCurrentTotalTime; }
			set { m_decCurrentTotalTime = value; }
		}

		/// <summary>
		/// Becomes true once the Save button has been clicked and is never reset inside this class,
		/// so the caller can read it after the dialog closes.
		/// </summary>
		public bool SavedEntry
		{
			get { return m_bSavedEntry; }
			set { m_bSavedEntry = value; }
		}

		/// <summary>
		/// Defaults to the local clock; in New mode InitFormFields sets the picker to server time,
		/// and the picker's ValueChanged handler then overwrites this.
		/// </summary>
		private DateTime m_dtCurrentDateTime = System.DateTime.Now;

		#endregion

		#region mode of the screen

		private Button btnCancel;
        
		/// <summary>
		/// Edit is the default, so a caller that never sets CurrentMode gets the read-only layout.
		/// </summary>
		private Mode				m_nMode			= Mode.Edit;
		public Mode CurrentMode						
		{
			get{ return m_nMode; }
			set{ m_nMode = value;}
		}

		#region controls

		private ComboBox	cboEmployees;
        /// <summary>
        /// Hidden in Edit mode; in New mode its ValueChanged handler keeps CurrentDateTime in step
        /// and reloads the history.
        /// </summary>
        private WtDateTimePicker dateTime;
        TextBox txtProject;
		Button btnHelp;
        private ListView listViewTimeUpdates;
		TextBox txtSubproject;
		TextBox txtEmployee;
		Label lblCurrentDateTime;
		Button btnSave;
		TextBox txtDateTime;
		TextBox txtNewTime;
		TextBox txtCurrentTotal;
		ComboBox cboProjects;
		ComboBox cboSubprojects;
		private Button btnRefreshData;
		private Label lblProject;
		private Label lblSubproject;
		private Label lblEmployee;
		private Label lblCurrentHours;
		private Label lblEditTime;
		private GroupBox groupBoxHistoryOfTimeUpdates;
		private System.ComponentModel.Container components = null;

#endregion

		#region data objects

		WtProjects m_wtCurrentProject		= null;
		WtvSubprojects m_wtCurrentSubproject	= null;
		WtEmployee m_wtCurrentEmployee		= null;
		decimal m_decCurrentTotalTime		= new decimal(0);
		bool m_bSavedEntry					= false;
		/// <summary>
		/// Filled by LoadProjects in the same order as the combo items, so a combo index picks the
		/// matching element here.
		/// </summary>
		WtProjects[] m_arProjects			= null;
		public WtProjects[] ProjectsCollection		
		{ 
			get{ return m_arProjects; }
			set{ m_arProjects = value; } 
		}

		/// <summary>
		/// Replaced on each project change together with the subproject combo, which keeps the two
		/// indices aligned.
		/// </summary>
		WtvSubprojects[] m_arSubprojects = null;
		public WtvSubprojects[] SubprojectsCollection		
		{ 
			get{ return m_arSubprojects; }
			set{ m_arSubprojects = value; } 
		}

		/// <summary>
		/// Holds active employees in last-name order, aligned index by index with the employee
		/// combo's items.
		/// </summary>
		WtEmployee[ ] m_arEmployees = null;
		public WtEmployee[ ] EmployeeCollection	
		{
			get{ return m_arEmployees; }
			set{ m_arEmployees = value; } 
		}

#endregion

		#endregion

		#region methods to load the project and employee combos	
		/// <summary>
		/// No key field is added here before RetrieveArray. If the retrieval throws, the combo is
		/// not cleared and the previous collection stays.
		/// </summary>
		private void LoadProjects(ComboBox cbo)
		{
			try
			{
				WtProjects wp = new WtProjects();
				ProjectsCollection = wp.RetrieveArray();
				cbo.Items.Clear();
				foreach( WtProjects prj in ProjectsCollection )
				{
					cbo.Items.Add(prj.ProjectName);
				}
			}
			catch(Exception x)
			{
				PelmeviaMisc.HandleException(x, false);
			}
		}

		/// <summary>
		/// ClearKeys runs first so that project_id is the only key used; the collection and combo
		/// are then refilled in the same order.
		/// </summary>
		private void LoadSubProjects(WtProjects prj, ComboBox cbo)
		{
			try
			{
				WtvSubprojects ws = new WtvSubprojects();
				ws.ClearKeys();
				ws.AddKeyField("project_id");
				ws.ProjectId = prj.ProjectId;
				SubprojectsCollection = ws.RetrieveArray();
				cbo.Items.Clear();
				foreach( WtvSubprojects sprj in SubprojectsCollection )
				{
					cbo.Items.Add(sprj.SubprojectName);
				}
			}
			catch(Exception x)
			{
				PelmeviaMisc.HandleException(x, false);
			}
		}

		/// <summary>
		/// Loads only employees with record_status 1, sorted by last name, and shows each as "Last,
		/// First Middle".
		/// </summary>
		private void LoadEmployees(ComboBox cbo)
		{
			try
			{
				WtEmployee we = new WtEmployee();
				we.AddKeyField("record_status");
				we.RecordStatus = (int)RecordStatus.Active;
				we.AddSortByField("emp_lname", SortDirection.Ascending);
				EmployeeCollection = we.RetrieveArray();
				cboEmployees.Items.Clear();
				foreach( WtEmployee emp in EmployeeCollection )
				{
					cbo.Items.Add(emp.EmpLname + ", " + emp.EmpFname + " " + emp.EmpMname);
				}
			}
			catch(Exception x)
			{
				PelmeviaMisc.HandleException(x, false);
			}
		}
#endregion  

		#region constructor and destructor
		/// <summary>
		/// Guard for ProcessDialogKey; it is true at all times except during that method's call
		/// into the base class.
		/// </summary>
		bool m_bProcessKeys=true;

        /// <summary>
        /// Builds the controls only; data loading waits for the Load event, so properties set
        /// between construction and Show take effect.
        /// </summary>
        public DialogJobTimeChange()
		{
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
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
		#endregion

		/// <summary>
		/// In New mode the picker value becomes the current date before the history is queried.
		/// </summary>
		private void UI2Props()
		{
			try
			{
				if( CurrentMode == Mode.New )
				{
					CurrentDateTime = dateTime.Value;
				}
			}
			catch(Exception x)
			{
				PelmeviaMisc.HandleException(x, false);
			}
		}

		#region methods

		/// <summary>
		/// In New mode the combo boxes and date picker are laid over the read-only text boxes at
		/// the same position and size, so the same layout serves both modes.
		/// </summary>
		private void InitFormFields()
		{
			try
			{
				if( this.CurrentMode == Mode.New )
				{
					LoadProjects(cboProjects);
					LoadEmployees(cboEmployees);
					// The combo handler ignores index -1, so this raises no reload; CurrentProject
					// is cleared to match the empty selection.
					cboProjects.SelectedIndex = -1;
					CurrentProject = null;
                    cboProjects.Location = txtProject.Location;
                    cboProjects.Size = txtProject.Size;
                    cboProjects.BringToFront();
                    cboProjects.Visible = true;

					cboSubprojects.Location = txtSubproject.Location;
					cboSubprojects.Size = txtSubproject.Size;
					cboSubprojects.BringToFront();
					cboSubprojects.Visible = true;

					cboEmployees.Location = txtEmployee.Location;
					cboEmployees.Size = txtEmployee.Size;
					cboEmployees.BringToFront();
					cboEmployees.Visible = true;

					dateTime.Location = txtDateTime.Location;
					dateTime.BringToFront();
					dateTime.Visible = true;

					// Setting the value raises ValueChanged, which refreshes the time view for the
					// server date.
					dateTime.Value = PelmeviaMisc.GetServerTime();
					this.btnRefreshData.Visible = true;
					// Stays disabled until project, subproject and employee are all chosen;
					// ProcessReadyToSave enables it.
					btnSave.Enabled = false;
				}
				else
				{
					// Edit mode hides every picker and the refresh button, leaving only the
					// read-only text boxes, which are filled from the properties below.
					cboProjects.Visible = false;
					cboEmployees.Visible = false;
					cboSubprojects.Visible = false;
					dateTime.Visible = false;
					this.btnRefreshData.Visible = false;
				}
				
				if( CurrentProject != null )
				{
					txtProject.Text = CurrentProject.ProjectName;
				}
				if( CurrentSubproject != null )
				{
					txtSubproject.Text = CurrentSubproject.SubprojectName;
				}
				if( CurrentEmployee != null )
				{
					// The text box shows "First Last", while the New-mode combo lists "Last, First
					// Middle".
					txtEmployee.Text = CurrentEmployee.EmpFname + " " + CurrentEmployee.EmpLname;
				}

				// Shows the date only; in New mode the picker is drawn over this box.
				txtDateTime.Text = CurrentDateTime.Date.ToShortDateString();
			}
			catch(Exception x)
			{
				PelmeviaMisc.HandleException(x, false);
			}
		}

		private void CenterForm()
		{
			try
			{
				// Positioning is left to the main form's helper; a failure there is reported and
				// the dialog still opens.
				JobCostingMainForm.CenterChildForm(this);
			}
			catch(Exception x)
			{
				PelmeviaMisc.HandleException(x, false);
			}
		}

		#endregion

		/// <summary>
		/// Designer-built layout and event wiring; LoadLanguageStrings later replaces the
		/// placeholder texts that start with asterisks.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblProject = new System.Windows.Forms.Label();
			this.txtProject = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnHelp = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btnRefreshData = new System.Windows.Forms.Button();
			this.dateTime = new Pelmevia.Utility.WtDateTimePicker();
			this.cboEmployees = new System.Windows.Forms.ComboBox();
			this.cboSubprojects = new System.Windows.Forms.ComboBox();
			this.cboProjects = new System.Windows.Forms.ComboBox();
			this.txtDateTime = new System.Windows.Forms.TextBox();
			this.lblCurrentDateTime = new System.Windows.Forms.Label();
			this.txtEmployee = new System.Windows.Forms.TextBox();
			this.lblEmployee = new System.Windows.Forms.Label();
			this.txtSubproject = new System.Windows.Forms.TextBox();
			this.lblSubproject = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.listViewTimeUpdates = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.groupBoxHistoryOfTimeUpdates = new System.Windows.Forms.GroupBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.lblEditTime = new System.Windows.Forms.Label();
			this.txtNewTime = new System.Windows.Forms.TextBox();
			this.lblCurrentHours = new System.Windows.Forms.Label();
			this.txtCurrentTotal = new System.Windows.Forms.TextBox();
			this.groupBox2.SuspendLayout();
			this.groupBoxHistoryOfTimeUpdates.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblProject
			// 
			this.lblProject.Location = new System.Drawing.Point(8, 16);
			this.lblProject.Name = "lblProject";
			this.lblProject.Size = new System.Drawing.Size(512, 23);
			this.lblProject.TabIndex = 0;
			this.lblProject.Text = "**Project";
			this.lblProject.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtProject
			// 
			this.txtProject.Location = new System.Drawing.Point(8, 40);
			this.txtProject.Name = "txtProject";
			this.txtProject.ReadOnly = true;
			this.txtProject.Size = new System.Drawing.Size(512, 20);
			this.txtProject.TabIndex = 1;
			this.txtProject.Text = "";
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(8, 584);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(528, 8);
			this.groupBox1.TabIndex = 6;
			this.groupBox1.TabStop = false;
			// 
			// btnHelp
			// 
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point(8, 608);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.TabIndex = 7;
			this.btnHelp.Text = "**Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.btnRefreshData);
			this.groupBox2.Controls.Add(this.dateTime);
			this.groupBox2.Controls.Add(this.cboEmployees);
			this.groupBox2.Controls.Add(this.cboSubprojects);
			this.groupBox2.Controls.Add(this.cboProjects);
			this.groupBox2.Controls.Add(this.txtDateTime);
			this.groupBox2.Controls.Add(this.lblCurrentDateTime);
			this.groupBox2.Controls.Add(this.txtEmployee);
			this.groupBox2.Controls.Add(this.lblEmployee);
			this.groupBox2.Controls.Add(this.txtSubproject);
			this.groupBox2.Controls.Add(this.lblSubproject);
			this.groupBox2.Controls.Add(this.txtProject);
			this.groupBox2.Controls.Add(this.lblProject);
			this.groupBox2.Location = new System.Drawing.Point(8, 8);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(528, 216);
			this.groupBox2.TabIndex = 9;
			this.groupBox2.TabStop = false;
			// 
			// btnRefreshData
			// 
			this.btnRefreshData.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnRefreshData.Location = new System.Drawing.Point(384, 184);
			this.btnRefreshData.Name = "btnRefreshData";
			this.btnRefreshData.Size = new System.Drawing.Size(136, 23);
			this.btnRefreshData.TabIndex = 12;
			this.btnRefreshData.Text = "**Refresh Data";
			this.btnRefreshData.Click += new System.EventHandler(this.btnRefreshData_Click);
			// 
			// dateTime
			// 
			this.dateTime.CustomFormat = "";
			this.dateTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTime.Location = new System.Drawing.Point(144, 184);
			this.dateTime.Name = "dateTime";
			this.dateTime.TabIndex = 11;
			this.dateTime.Value = new System.DateTime(2005, 8, 2, 0, 0, 0, 0);
			((DateTimePicker)this.dateTime).ValueChanged += new System.EventHandler(this.dateTime_ValueChanged);
			// 
			// cboEmployees
			// 
			this.cboEmployees.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboEmployees.Location = new System.Drawing.Point(360, 136);
			this.cboEmployees.Name = "cboEmployees";
			this.cboEmployees.Size = new System.Drawing.Size(121, 21);
			this.cboEmployees.TabIndex = 8;
			this.cboEmployees.SelectedIndexChanged += new System.EventHandler(this.cboEmployees_SelectedIndexChanged);
			// 
			// cboSubprojects
			// 
			this.cboSubprojects.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSubprojects.Location = new System.Drawing.Point(360, 88);
			this.cboSubprojects.Name = "cboSubprojects";
			this.cboSubprojects.Size = new System.Drawing.Size(121, 21);
			this.cboSubprojects.TabIndex = 5;
			this.cboSubprojects.SelectedIndexChanged += new System.EventHandler(this.cboSubprojects_SelectedIndexChanged);
			// 
			// cboProjects
			// 
			this.cboProjects.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboProjects.Location = new System.Drawing.Point(360, 40);
			this.cboProjects.Name = "cboProjects";
			this.cboProjects.Size = new System.Drawing.Size(121, 21);
			this.cboProjects.TabIndex = 2;
			this.cboProjects.SelectedIndexChanged += new System.EventHandler(this.cboProjects_SelectedIndexChanged);
			// 
			// txtDateTime
			// 
			this.txtDateTime.Location = new System.Drawing.Point(8, 184);
			this.txtDateTime.Name = "txtDateTime";
			this.txtDateTime.ReadOnly = true;
			this.txtDateTime.Size = new System.Drawing.Size(120, 20);
			this.txtDateTime.TabIndex = 10;
			this.txtDateTime.Text = "";
			// 
			// lblCurrentDateTime
			// 
			this.lblCurrentDateTime.Location = new System.Drawing.Point(8, 160);
			this.lblCurrentDateTime.Name = "lblCurrentDateTime";
			this.lblCurrentDateTime.Size = new System.Drawing.Size(512, 23);
			this.lblCurrentDateTime.TabIndex = 9;
			this.lblCurrentDateTime.Text = "**DateTime";
			this.lblCurrentDateTime.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtEmployee
			// 
			this.txtEmployee.Location = new System.Drawing.Point(8, 136);
			this.txtEmployee.Name = "txtEmployee";
			this.txtEmployee.ReadOnly = true;
			this.txtEmployee.Size = new System.Drawing.Size(512, 20);
			this.txtEmployee.TabIndex = 7;
			this.txtEmployee.Text = "";
			// 
			// lblEmployee
			// 
			this.lblEmployee.Location = new System.Drawing.Point(8, 112);
			this.lblEmployee.Name = "lblEmployee";
			this.lblEmployee.Size = new System.Drawing.Size(512, 23);
			this.lblEmployee.TabIndex = 6;
			this.lblEmployee.Text = "**Employee";
			this.lblEmployee.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtSubproject
			// 
			this.txtSubproject.Location = new System.Drawing.Point(8, 88);
			this.txtSubproject.Name = "txtSubproject";
			this.txtSubproject.ReadOnly = true;
			this.txtSubproject.Size = new System.Drawing.Size(512, 20);
			this.txtSubproject.TabIndex = 4;
			this.txtSubproject.Text = "";
			// 
			// lblSubproject
			// 
			this.lblSubproject.Location = new System.Drawing.Point(8, 64);
			this.lblSubproject.Name = "lblSubproject";
			this.lblSubproject.Size = new System.Drawing.Size(512, 23);
			this.lblSubproject.TabIndex = 3;
			this.lblSubproject.Text = "**Subproject";
			this.lblSubproject.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(464, 608);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Text = "**Cancel";
			this.btnCancel.Click += new System.EventHandler(this.button3_Click);
			// 
			// listViewTimeUpdates
			// 
			this.listViewTimeUpdates.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								   this.columnHeader1,
																								   this.columnHeader2,
																								   this.columnHeader3,
																								   this.columnHeader4});
			this.listViewTimeUpdates.FullRowSelect = true;
			this.listViewTimeUpdates.GridLines = true;
			this.listViewTimeUpdates.HideSelection = false;
			this.listViewTimeUpdates.Location = new System.Drawing.Point(8, 16);
			this.listViewTimeUpdates.MultiSelect = false;
			this.listViewTimeUpdates.Name = "listViewTimeUpdates";
			this.listViewTimeUpdates.Size = new System.Drawing.Size(520, 280);
			this.listViewTimeUpdates.TabIndex = 0;
			this.listViewTimeUpdates.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "**Type";
			this.columnHeader1.Width = 103;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "**Time";
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "**User";
			this.columnHeader3.Width = 244;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "**Date Added";
			this.columnHeader4.Width = 102;
			// 
			// groupBoxHistoryOfTimeUpdates
			// 
			this.groupBoxHistoryOfTimeUpdates.Controls.Add(this.listViewTimeUpdates);
			this.groupBoxHistoryOfTimeUpdates.Location = new System.Drawing.Point(8, 280);
			this.groupBoxHistoryOfTimeUpdates.Name = "groupBoxHistoryOfTimeUpdates";
			this.groupBoxHistoryOfTimeUpdates.Size = new System.Drawing.Size(536, 304);
			this.groupBoxHistoryOfTimeUpdates.TabIndex = 5;
			this.groupBoxHistoryOfTimeUpdates.TabStop = false;
			this.groupBoxHistoryOfTimeUpdates.Text = "**History of Time Updates";
			// 
			// btnSave
			// 
			this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSave.Location = new System.Drawing.Point(456, 248);
			this.btnSave.Name = "btnSave";
			this.btnSave.TabIndex = 4;
			this.btnSave.Text = "**Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// lblEditTime
			// 
			this.lblEditTime.Location = new System.Drawing.Point(256, 224);
			this.lblEditTime.Name = "lblEditTime";
			this.lblEditTime.Size = new System.Drawing.Size(272, 23);
			this.lblEditTime.TabIndex = 2;
			this.lblEditTime.Text = "**Edit Time on the Job";
			this.lblEditTime.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtNewTime
			// 
			this.txtNewTime.Location = new System.Drawing.Point(256, 248);
			this.txtNewTime.Name = "txtNewTime";
			this.txtNewTime.Size = new System.Drawing.Size(144, 20);
			this.txtNewTime.TabIndex = 3;
			this.txtNewTime.Text = "";
			// 
			// lblCurrentHours
			// 
			this.lblCurrentHours.Location = new System.Drawing.Point(13, 224);
			this.lblCurrentHours.Name = "lblCurrentHours";
			this.lblCurrentHours.Size = new System.Drawing.Size(235, 23);
			this.lblCurrentHours.TabIndex = 0;
			this.lblCurrentHours.Text = "**Current Total Hours";
			this.lblCurrentHours.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtCurrentTotal
			// 
			this.txtCurrentTotal.Location = new System.Drawing.Point(16, 248);
			this.txtCurrentTotal.Name = "txtCurrentTotal";
			this.txtCurrentTotal.ReadOnly = true;
			this.txtCurrentTotal.Size = new System.Drawing.Size(144, 20);
			this.txtCurrentTotal.TabIndex = 1;
			this.txtCurrentTotal.Text = "";
			// 
			// DialogJobTimeChange
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(546, 640);
			this.Controls.Add(this.txtCurrentTotal);
			this.Controls.Add(this.txtNewTime);
			this.Controls.Add(this.lblCurrentHours);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.groupBoxHistoryOfTimeUpdates);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.lblEditTime);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DialogJobTimeChange";
			this.Text = "** Change Job Time";
			this.Load += new System.EventHandler(this.DialogJobTimeChange_Load);
			this.groupBox2.ResumeLayout(false);
			this.groupBoxHistoryOfTimeUpdates.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Rebuilds the history list and CurrentTotalTime for the chosen subproject, employee and
		/// date. OnEnterNewTime computes its difference from this total, so it has to run before
		/// each save.
		/// </summary>
		private void LoadDataViewTimeUpdates()
		{
			try
			{
				// Calculated hours come from the vSubTotalCalcHours view, summed per emp_key. The
				// subproject and employee filters are added only when those are set, while the
				// date filter always applies.
				WtSqlSelect sql = new WtSqlSelect();
				sql.AddFromTable("vSubTotalCalcHours", " as vpt ");
				sql.AddSelectColumn("emp_key");
				sql.AddSelectColumn("SUM(total_hours) as total_subproject_hours");
				if( CurrentSubproject != null )
				{
					sql.AddWhereCriteria("job_number", "=", CurrentSubproject.JobNumber);
				}
				if( CurrentEmployee != null )
				{
					sql.AddWhereCriteria("emp_key", "=", CurrentEmployee.EmpKey);
				}
				sql.AddWhereCriteria("punch_date", "=", CurrentDateTime.Date);
				sql.SetGroupBy("emp_key");

				WtSqlResults results = sql.ExecuteSql();

				listViewTimeUpdates.Items.Clear();
				// Reset so a selection with no rows gives a total of zero instead of the previous
				// selection's total.
				CurrentTotalTime = new decimal(0);
				for( int i=0; i<results.GetRowCount(); i++ )
				{
					ListViewItem lvi = new ListViewItem();
					lvi.Text = WtLanguageStrings.PUNCH_TYPE_CALCULATED;
					// Assigned rather than added: the query is grouped by emp_key, and the manual
					// punches below are added on top of this figure.
					CurrentTotalTime = results.GetValueAsDecimal("total_subproject_hours", i);
					lvi.SubItems.Add(CurrentTotalTime.ToString());
					lvi.SubItems.Add(string.Empty);
					lvi.SubItems.Add(string.Empty);
					listViewTimeUpdates.Items.Add(lvi);
				}

				//--retrieve the manually entered totals for this employee/subproject/date
				WtJobPunches wjp = new WtJobPunches();
				// Keys are cleared first so only the filters added below narrow the punch query.
				wjp.ClearKeys();
				if( CurrentEmployee != null )
				{
					wjp.AddKeyField("emp_key");
					wjp.EmpKey = CurrentEmployee.EmpKey;
				}
				if( CurrentSubproject!=null )
				{
					wjp.AddKeyField("job_number");
					wjp.JobNumber = Convert.ToDecimal(CurrentSubproject.JobNumber);
				}
				wjp.AddKeyField("punch_date");
				wjp.PunchDate = CurrentDateTime.Date;
				wjp.AddKeyField("punch_type");
				// Type 1 marks manual punches; OnEnterNewTime inserts with the same type, so saved
				// corrections show up here and count toward the total.
				wjp.PunchType = 1;

				WtJobPunches[] arr = wjp.RetrieveArray();
				foreach( WtJobPunches punch in arr )
				{
					ListViewItem lvi = new ListViewItem();
					lvi.Text = WtLanguageStrings.PUNCH_TYPE_MANUAL;
					CurrentTotalTime += punch.TotalHours;
					lvi.SubItems.Add(punch.TotalHours.ToString());
					lvi.SubItems.Add(punch.Source);
					// Only the date of the last update is shown; the time of day is dropped.
					lvi.SubItems.Add(punch.DateUpdated.Date.ToShortDateString());
					listViewTimeUpdates.Items.Add(lvi);
				}
				// The total uses decimal's default formatting for the current culture.
				txtCurrentTotal.Text = CurrentTotalTime.ToString();

			}
			catch(Exception x)
			{
				PelmeviaMisc.HandleException(x, false);
			}
		}

		private void LoadImages()
		{
			try
			{
				// A failure to load the icon is reported without stopping the Load sequence.
				this.Icon = WtIcons.App;
			}
			catch(Exception x)
			{
				PelmeviaMisc.HandleException(x, false);
			}
		}

		/// <summary>
		/// Replaces the designer placeholders with localized strings; the cancel button is labelled
		/// with the Close string.
		/// </summary>
		private void LoadLanguageStrings()
		{
			try
			{
				this.lblProject.Text		= WtLanguageStrings.LABEL_PROJECT;
				lblSubproject.Text			= WtLanguageStrings.LABEL_SUBPROJECT;
				lblEmployee.Text			= WtLanguageStrings.LABEL_EMPLOYEE;
				lblCurrentDateTime.Text		= WtLanguageStrings.DIALOG_JOB_TIME_CHANGE_LABEL_CURRENTDATETIME;
				lblCurrentHours.Text		= WtLanguageStrings.DIALOG_JOB_TIME_CHANGE_LABEL_CURRENTHOURS;
				lblEditTime.Text			= WtLanguageStrings.DIALOG_JOB_TIME_CHANGE_LABEL_EDITTIME;
				groupBoxHistoryOfTimeUpdates.Text		= WtLanguageStrings.DIALOG_JOB_TIME_CHANGE_GROUP_HISTORY_OF_TIMEUPDATES;
				columnHeader1.Text		= WtLanguageStrings.DIALOG_JOB_TIME_CHANGE_COLUMNHEADER_TYPE;
				columnHeader2.Text		= WtLanguageStrings.DIALOG_JOB_TIME_CHANGE_COLUMNHEADER_TIME;
				columnHeader3.Text		= WtLanguageStrings.DIALOG_JOB_TIME_CHANGE_COLUMNHEADER_USER;
				columnHeader4.Text		= WtLanguageStrings.DIALOG_JOB_TIME_CHANGE_COLUMNHEADER_DATEADDED;
				btnRefreshData.Text		= WtLanguageStrings.BUTTON_REFRESHDATA;
				btnSave.Text				= WtLanguageStrings.BUTTON_SAVE;
				btnHelp.Text				= WtLanguageStrings.BTNHELP;
				btnCancel.Text				= WtLanguageStrings.BUTTON_CLOSE;

				this.Text					= WtLanguageStrings.DIALOG_JOB_TIME_CHANGE_TITLE;
				
				}
			catch(Exception x)
			{
				PelmeviaMisc.HandleException(x, false);
			}

		}

		private void InitFieldsLayout()
		{
			try
			{
				// The current culture's short date pattern hides the time part, which matches the
				// date-only queries.
				dateTime.Format = DateTimePickerFormat.Custom;
				dateTime.CustomFormat = DateTimeFormatInfo.CurrentInfo.ShortDatePattern;
			}
			catch(Exception x)
			{
				PelmeviaMisc.HandleException(x, false);
			}
		}

		/// <summary>
		/// InitFieldsLayout runs before InitFormFields so the picker already uses the short date
		/// pattern when its value is set. In Edit mode the data comes from the caller, so the
		/// history loads at once; New mode waits for selections.
		/// </summary>
		private void DialogJobTimeChange_Load(object sender, System.EventArgs e)
		{
			try
			{
				LoadLanguageStrings();
				LoadImages();
				CenterForm();
				InitFieldsLayout();
				InitFormFields();
				// Only Edit mode loads here; in New mode the selections and date changes trigger
				// the load.
				if( CurrentMode == Mode.Edit )
				{
					this.LoadDataViewTimeUpdates();
				}
			}
			catch(Exception x)
			{
				PelmeviaMisc.HandleException(x, false);
			}
		}

		/// <summary>
		/// Wired to btnCancel; Escape reaches it as well, through PerformClick in ProcessDialogKey.
		/// </summary>
		private void button3_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Saves the typed total as a correction rather than replacing data: one manual punch (type
		/// 1) holding the difference between the new total and CurrentTotalTime is inserted, and
		/// the subproject totals are recalculated, all in one transaction. Example: current 6.5,
		/// entered 8 inserts +1.5; entered 4 inserts -2.5.
		/// </summary>
		private void OnEnterNewTime()
		{
			SqlConnection sqlConn		= null;
			SqlTransaction sqlTrans	= null;

			WtJobPunches wjp			= new WtJobPunches();

			try
			{
				// Every database step below takes this connection and transaction; the finally
				// block closes the connection on every path, including the early return after a
				// rollback.
				sqlConn = WtDbConnectionMgr.GetSqlConnection();
				sqlTrans = sqlConn.BeginTransaction();
				wjp.ClearKeys();
				wjp.AddKeyField("punch_key");
				wjp.EmpKey = CurrentEmployee.EmpKey;
				wjp.JobNumber = Convert.ToDecimal(CurrentSubproject.JobNumber);
				if( CurrentMode == Mode.Edit)
				{
					// Edit mode uses the date supplied by the caller; New mode uses the date
					// picked in the dialog.
					wjp.PunchDate = CurrentDateTime.Date;
				}
				else
				{
					wjp.PunchDate = this.dateTime.Value.Date;
				}
				// The logged-on user's login becomes the source, which the history list shows in
				// the User column.
				wjp.Source = JobCostingMainForm.CurrentLoggedOnUser.EmpLogin;
				wjp.PunchType = 1;

				// Empty or non-numeric text throws FormatException here, so it gets the same 0 to
				// 24 message as an out-of-range value.
				decimal enteredTime = Convert.ToDecimal(txtNewTime.Text);

				//validations
				if( enteredTime < (decimal)0 || enteredTime > (decimal)24 )
				{
					throw new FormatException();
				}

				// Read inside the same transaction so the check sees the employee's day hours as
				// the insert will.
				decimal empDayHours = PunchDataRules.call_SpGetEmpDayHours(wjp.EmpKey, wjp.PunchDate, sqlConn, sqlTrans);
				// Rejects the change if it would push the employee's whole day over 24 hours.
				// Example: 20 day hours, 4 current, 9 entered gives 20 + 9 - 4 = 25, so it is
				// refused.
				if( (empDayHours + enteredTime - CurrentTotalTime) > (decimal)24 )
				{
					sqlTrans.Rollback();
					MessageBox.Show(WtLanguageStrings.DIALOG_JOB_TIME_CHANGE_MSG_TOOMUCHTIME, WtLanguageStrings.JOBTRACKING_PRODUCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				// Stores only the difference, so calculated punches stay untouched and calculated
				// plus manual still sums to the entered total.
				wjp.TotalHours = enteredTime - this.CurrentTotalTime;
				// DateUpdated and JobStart both come from server time rather than the local clock.
				wjp.DateUpdated = PelmeviaMisc.GetServerTime();
				wjp.SubprojectId = CurrentSubproject.SubprojectId;
				wjp.JobStart = PelmeviaMisc.GetServerTime().Date;
				wjp.Insert(sqlConn, sqlTrans);

				//--now recalculate the totals for the subproject
				FormCommon.call_SpCalcTotals(wjp.SubprojectId, sqlConn, sqlTrans);

				sqlTrans.Commit();
				// Updated only after a successful commit; on any failure the previous total stays
				// the basis for the next difference.
				CurrentTotalTime = enteredTime;
			}
			catch(FormatException)
			{
				// A rollback is attempted only if the transaction was begun; a failure to get a
				// connection skips it.
				if( sqlTrans != null ) sqlTrans.Rollback();
				MessageBox.Show(WtLanguageStrings.DIALOG_JOB_TIME_CHANGE_MSG_JOBTIME0TO24, WtLanguageStrings.JOBTRACKING_PRODUCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch(Exception x)
			{
				// Any other database or runtime error rolls back the same way and is passed to the
				// shared handler, with no message about the 0 to 24 range.
				if( sqlTrans != null ) sqlTrans.Rollback();
				PelmeviaMisc.HandleException(x, false);
			}
			finally
			{
				if( sqlConn != null )
				{
					sqlConn.Close();
				}
			}
		}


		/// <summary>
		/// Only enables Save; nothing here turns it off again.
		/// </summary>
		private void ProcessReadyToSave()
		{
			try
			{
				// All three selections are needed; in Edit mode they come from the caller and Save
				// keeps its designer state.
				if( CurrentProject != null && CurrentSubproject != null && CurrentEmployee != null )
				{
					btnSave.Enabled = true;
				}
			}
			catch(Exception x)
			{
				PelmeviaMisc.HandleException(x, false);
			}
		}

		/// <summary>
		/// Escape closes, F1 opens help and Enter saves. m_bProcessKeys is cleared while the base
		/// class handles other keys so any nested call goes straight to the default handling
		/// instead of these shortcuts.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData) 
		{
			bool bResult = false;
			if(m_bProcessKeys)
			{
				if (keyData == Keys.Escape)
				{
					btnCancel.PerformClick();
					bResult = true;
				}
				else if(keyData == Keys.F1)
				{
					btnHelp.PerformClick();
					bResult = true;
				}
				else if (keyData == Keys.Return)
				{
					// Enter saves from anywhere in the dialog, including from the new-time text
					// box.
					btnSave.PerformClick();
					bResult = true;
				}
			}
            
			if(!bResult)
			{
				m_bProcessKeys = false;
				bResult = base.ProcessDialogKey(keyData);
				m_bProcessKeys = true;
			}
			return bResult;
		}

		/// <summary>
		/// Runs OnEnterNewTime and the reload in that order even when the save was refused or
		/// rolled back, so the list always reflects the database.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			OnEnterNewTime();
			// Reloads so the list and current total include the punch just saved.
			LoadDataViewTimeUpdates();
			SavedEntry = true;
		}

		private void cboProjects_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if( cboProjects.SelectedIndex >= 0 )
				{
					// Combo items are added in the same order as the collection, so SelectedIndex
					// maps straight to the array element.
					WtProjects prj = ProjectsCollection[ cboProjects.SelectedIndex ];
					CurrentProject = prj;
					// The old subproject belongs to the previous project, so it is cleared and
					// Save turned off; ProcessReadyToSave then leaves Save off until a new
					// subproject is picked.
					CurrentSubproject = null;
					btnSave.Enabled = false;
					ProcessReadyToSave();
					// Refills the subproject combo for the newly chosen project.
					LoadSubProjects( prj, cboSubprojects );
					// Runs with CurrentSubproject null, so until a subproject is picked the
					// history query has no job filter.
					OnRefreshTimeView();
				}
			}
			catch(Exception x)
			{
				PelmeviaMisc.HandleException(x, false);
			}
		}

		private void cboSubprojects_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if( cboSubprojects.SelectedIndex >= 0 )
				{
					// Indexes into the collection that LoadSubProjects filled for the current
					// project.
					WtvSubprojects wp = SubprojectsCollection[ cboSubprojects.SelectedIndex ];
					CurrentSubproject = wp;
					ProcessReadyToSave();
					OnRefreshTimeView();
				}
			}
			catch(Exception x)
			{
				PelmeviaMisc.HandleException(x, false);
			}
		}

		private void cboEmployees_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if( cboEmployees.SelectedIndex >= 0 )
				{
					// Matches the active, last-name-sorted order in which LoadEmployees added the
					// items.
					WtEmployee we = EmployeeCollection[ cboEmployees.SelectedIndex ];
					CurrentEmployee = we;
					ProcessReadyToSave();
					OnRefreshTimeView();
				}
			}
			catch(Exception x)
			{
				PelmeviaMisc.HandleException(x, false);
			}
		}

		private void OnRefreshTimeView()
		{
			try
			{
				// UI2Props runs first so that New mode queries the picker's date; the list and
				// total are then rebuilt.
				UI2Props();
				LoadDataViewTimeUpdates();
			}
			catch(Exception x)
			{
				PelmeviaMisc.HandleException(x, false);
			}
		}

		private void btnRefreshData_Click(object sender, System.EventArgs e)
		{
			// Re-runs the query with the current selections and date without changing any of them.
			OnRefreshTimeView();
		}

		private void dateTime_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Keeps only the date part; queries match punches by day.
				CurrentDateTime = dateTime.Value.Date;
				// Setting the picker in InitFormFields also lands here, so the first New-mode load
				// happens before any combo is chosen.
				OnRefreshTimeView();
			}
			catch(Exception x)
			{
				PelmeviaMisc.HandleException(x, false);
			}
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Shows a fixed help topic; F1 reaches this through ProcessDialogKey.
			PelmeviaHelp.ShowHelpTopic(13);
		}
    }
}
