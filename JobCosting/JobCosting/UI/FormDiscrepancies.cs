/*
 * Lists punches that have has_error 1 and status "1", lets the user correct them or mark them
 * deleted, and shows one punch at a time in an edit panel. Selecting a row looks up the punch's
 * subproject by job code, that subproject's project, the active employee with the punch's badge,
 * and the error description. These go into the Current* properties, and CurrentPunch2Fields copies
 * them into the combos. Picking a combo entry replaces a Current* property by indexing the array
 * that LoadProjects, LoadSubProjects or LoadEmployees filled, so each combo's item order must
 * match its array. Save and delete each write every selected punch in one SQL transaction and then
 * rebuild the list. The constructor only builds controls, so OnFormLoad must be called before the
 * form is used.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Pelmevia.Utility;
using Pelmevia.DataAccess;
using ListViewSorter = Pelmevia.Utility.ListViewSorter;
using Pelmevia.Generated;

namespace Pelmevia.JobCosting.UI
{
	
	/// <summary>
	/// Derives from FormCommon, which supplies the SetDirtyBit, WatchControl and
	/// AddDirtyBitNotifyButton calls used below.
	/// </summary>
	public class FormDiscrepancies : FormCommon
	{
		public System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.ListView listViewDiscrepancies;
		private System.Windows.Forms.Button btnDeleteSelection;
		private System.Windows.Forms.GroupBox groupDiscrepancies;
		private System.Windows.Forms.GroupBox groupEmployeeData;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.Label lblEmployee;
		private System.Windows.Forms.Label lblSubproject;
		private System.Windows.Forms.ComboBox cboSubProjects;
		private System.Windows.Forms.Label lblPunchDate;
		private System.Windows.Forms.Label lblPunchTime;
		private System.Windows.Forms.Button btnSelectAll;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnRevert;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.ComboBox cboEmployees;
		private System.Windows.Forms.ComboBox cboProjects;
		private System.Windows.Forms.GroupBox groupBox1;		
		private System.Windows.Forms.TextBox txtProject;
		private System.Windows.Forms.TextBox txtSubproject;
		private System.Windows.Forms.TextBox txtEmployee;
		private System.Windows.Forms.TextBox txtDate;
		private System.Windows.Forms.TextBox txtTime;

		//these data member variables all apply to the record AFTER editing
		private WtProjects[] m_arProjects = null;
		/// <summary>
		/// Filled only by LoadSubProjects, so it holds the subprojects of the last project passed
		/// there and is indexed by cboSubProjects.SelectedIndex.
		/// </summary>
		private WtvSubprojects[] m_arSubprojects = null;
		/// <summary>
		/// Active employees in last-name order, indexed by cboEmployees.SelectedIndex through
		/// cboEmployees_SelectedIndexChanged.
		/// </summary>
		private WtEmployee[] m_arEmployees = null;
		/// <summary>
		/// The punch shown in the edit panel. It is the object stored in the selected row's Tag,
		/// not a fresh copy from the database.
		/// </summary>
		private WtPunchData m_wtCurrentPunch = null;
		/// <summary>
		/// Starts as ViewMode, and OnEditMode and OnViewMode set it along with control visibility.
		/// </summary>
		private Mode m_Mode = Mode.ViewMode;
		/// <summary>
		/// Set by the lookup in OnSelectPunchRecord or by a cboProjects selection, and reset to
		/// null by OnFormLoad.
		/// </summary>
		private WtProjects m_wtCurrentProject = null;
		private WtvSubprojects m_wtCurrentSubproject = null;
		/// <summary>
		/// May hold a retrieved object whose EmpKey is 0. CurrentPunch2Fields treats that the same
		/// as null.
		/// </summary>
		private WtEmployee m_wtCurrentEmployee = null;

		/// <summary>
		/// Replaced on each LoadProjects call, and read by position in
		/// cboProjects_SelectedIndexChanged.
		/// </summary>
		public WtProjects[] ProjectsCollection
		{
			get{return m_arProjects;}
			set{m_arProjects = value;}
		}

		public WtvSubprojects[] SubprojectsCollection
		{
			get{return m_arSubprojects;}
			set{m_arSubprojects = value;}
		}

		public WtEmployee[] EmployeeCollection
		{
			get{return m_arEmployees;}
			set{m_arEmployees = value;}
		}

		public WtPunchData CurrentPunch
		{
			get{return m_wtCurrentPunch;}
			set{m_wtCurrentPunch = value;}
		}
		
		private Mode CurrentMode
		{
			get{ return m_Mode;}
			set{ m_Mode = value;}
		}

		public WtProjects CurrentProject
		{
			get{ return m_wtCurrentProject;}
			set{ m_wtCurrentProject = value;}
		}


		public WtvSubprojects CurrentSubproject
		{
			get{ return m_wtCurrentSubproject;}
			set{ m_wtCurrentSubproject = value;}
		}

		public WtEmployee CurrentEmployee
		{
			get{return m_wtCurrentEmployee;}
			set{m_wtCurrentEmployee = value;}
		}

		/// <summary>
		/// Backed by m_dtCurrentDateTime, which is declared further down and starts at the server
		/// time when the form is constructed.
		/// </summary>
		public DateTime CurrentDateTime
		{
			get{ return m_dtCurrentDateTime;}
			set{ m_dtCurrentDateTime = value;}
		}	

		private System.Windows.Forms.Label lblProject;
		private System.Windows.Forms.GroupBox groupBoxProjectSubproject;
		private System.Windows.Forms.GroupBox groupBoxEmployeeInfo;
		private System.Windows.Forms.GroupBox groupBoxDateTime;
		private System.ComponentModel.Container components;
		/// <summary>
		/// One sorter instance is shared by OnFormLoad, which sets the column data types, and the
		/// column-click handler, which changes its column and order.
		/// </summary>
		private ListViewSorter.WtListViewColumnSorter m_ListSorter = new ListViewSorter.WtListViewColumnSorter();
		/// <summary>
		/// Server time at construction. OnSelectPunchRecord replaces it with the punch timestamp,
		/// and OnFormLoad resets it to server time.
		/// </summary>
		DateTime m_dtCurrentDateTime = PelmeviaMisc.GetServerTime();
		
		/// <summary>
		/// Replaces ProjectsCollection and refills the combo with one project name per element. If
		/// RetrieveArray throws, the exception is reported and neither the array nor the combo
		/// items are changed.
		/// </summary>
		private void LoadProjects(ComboBox cbo)
		{
			try
			{
				WtProjects wtTmp = new WtProjects();

				ProjectsCollection = wtTmp.RetrieveArray();
				cbo.Items.Clear();
				foreach(WtProjects wt in ProjectsCollection)
				{
					// Combo positions must match ProjectsCollection positions, because
					// cboProjects_SelectedIndexChanged indexes the array by SelectedIndex.
					cbo.Items.Add(wt.ProjectName);
				}
			}
			catch(Exception err)
			{
				PelmeviaMisc.HandleException(err,false);
			}
		}

		/// <summary>
		/// Reloads the subproject array and combo for one project. After ClearKeys, project_id is
		/// the only key, so only that project's subprojects are returned. A null prj throws inside
		/// the try, and the catch reports it.
		/// </summary>
		private void LoadSubProjects(WtProjects prj,ComboBox cbo)
		{
			try
			{
				WtvSubprojects wtTmp = new WtvSubprojects();
				wtTmp.ClearKeys();
				wtTmp.AddKeyField("project_id");
				wtTmp.ProjectId = prj.ProjectId;

				// SubprojectsCollection is replaced on each load. It holds only the subprojects of
				// the project passed in, which keeps combo indices aligned with it.
				SubprojectsCollection = wtTmp.RetrieveArray();
				cbo.Items.Clear();
				foreach(WtvSubprojects wt in SubprojectsCollection)
				{
					cbo.Items.Add(wt.SubprojectName);
				}
			}
			catch(Exception err)
			{
				PelmeviaMisc.HandleException(err,false);
			}
		}

		/// <summary>
		/// Loads the employee array and combo together. The display string built here is the format
		/// CurrentPunch2Fields must reproduce to find an employee by text.
		/// </summary>
		private void LoadEmployees(ComboBox cbo)
		{
			try
			{
				WtEmployee wtTmp = new WtEmployee();
				// Only employees with record_status 1 are offered, sorted by last name.
				wtTmp.AddKeyField("record_status");
				wtTmp.RecordStatus = (int)RecordStatus.Active;
				wtTmp.AddSortByField("emp_lname",SortDirection.Ascending);

				EmployeeCollection = wtTmp.RetrieveArray();
				cboEmployees.Items.Clear();
				foreach(WtEmployee wt in EmployeeCollection)
				{
					// SelectedIndex in cboEmployees_SelectedIndexChanged indexes
					// EmployeeCollection directly. Items must therefore be added in array order
					// and never sorted.
					cbo.Items.Add(wt.EmpLname + ", " + wt.EmpFname + " " + wt.EmpMname);
				}
			}
			catch(Exception err)
			{
				PelmeviaMisc.HandleException(err,false);
			}
		}

		/// <summary>
		/// Only creates the controls. Projects, employees and discrepancies are loaded later by
		/// OnFormLoad.
		/// </summary>
		public FormDiscrepancies()
		{
			InitializeComponent();
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here. The base class handles the rest.
			if( disposing )
			{
				if(components != null)
                    components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.groupEmployeeData = new System.Windows.Forms.GroupBox();
            this.groupBoxDateTime = new System.Windows.Forms.GroupBox();
            this.lblPunchTime = new System.Windows.Forms.Label();
            this.lblPunchDate = new System.Windows.Forms.Label();
            this.txtDate = new System.Windows.Forms.TextBox();
            this.txtTime = new System.Windows.Forms.TextBox();
            this.groupBoxEmployeeInfo = new System.Windows.Forms.GroupBox();
            this.lblEmployee = new System.Windows.Forms.Label();
            this.cboEmployees = new System.Windows.Forms.ComboBox();
            this.txtEmployee = new System.Windows.Forms.TextBox();
            this.groupBoxProjectSubproject = new System.Windows.Forms.GroupBox();
            this.cboProjects = new System.Windows.Forms.ComboBox();
            this.lblProject = new System.Windows.Forms.Label();
            this.cboSubProjects = new System.Windows.Forms.ComboBox();
            this.lblSubproject = new System.Windows.Forms.Label();
            this.txtProject = new System.Windows.Forms.TextBox();
            this.txtSubproject = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.btnRevert = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.groupDiscrepancies = new System.Windows.Forms.GroupBox();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.listViewDiscrepancies = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.btnDeleteSelection = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.groupEmployeeData.SuspendLayout();
            this.groupBoxDateTime.SuspendLayout();
            this.groupBoxEmployeeInfo.SuspendLayout();
            this.groupBoxProjectSubproject.SuspendLayout();
            this.groupDiscrepancies.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.btnHelp);
            this.panel1.Controls.Add(this.groupEmployeeData);
            this.panel1.Controls.Add(this.groupDiscrepancies);
            this.panel1.Location = new System.Drawing.Point(8, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(768, 680);
            this.panel1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Location = new System.Drawing.Point(8, 616);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(752, 8);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnClose.Location = new System.Drawing.Point(688, 640);
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "**Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnHelp.Location = new System.Drawing.Point(8, 640);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.TabIndex = 3;
            this.btnHelp.Text = "**Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // groupEmployeeData
            // 
            this.groupEmployeeData.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.groupEmployeeData.Controls.Add(this.groupBoxDateTime);
            this.groupEmployeeData.Controls.Add(this.groupBoxEmployeeInfo);
            this.groupEmployeeData.Controls.Add(this.groupBoxProjectSubproject);
            this.groupEmployeeData.Controls.Add(this.lblDescription);
            this.groupEmployeeData.Controls.Add(this.btnRevert);
            this.groupEmployeeData.Controls.Add(this.btnSave);
            this.groupEmployeeData.Controls.Add(this.txtDescription);
            this.groupEmployeeData.Location = new System.Drawing.Point(408, 8);
            this.groupEmployeeData.Name = "groupEmployeeData";
            this.groupEmployeeData.Size = new System.Drawing.Size(352, 600);
            this.groupEmployeeData.TabIndex = 1;
            this.groupEmployeeData.TabStop = false;
            this.groupEmployeeData.Text = "**Employee Data";
            // 
            // groupBoxDateTime
            // 
            this.groupBoxDateTime.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
            this.groupBoxDateTime.Controls.Add(this.lblPunchTime);
            this.groupBoxDateTime.Controls.Add(this.lblPunchDate);
            this.groupBoxDateTime.Controls.Add(this.txtDate);
            this.groupBoxDateTime.Controls.Add(this.txtTime);
            this.groupBoxDateTime.Location = new System.Drawing.Point(16, 360);
            this.groupBoxDateTime.Name = "groupBoxDateTime";
            this.groupBoxDateTime.Size = new System.Drawing.Size(320, 120);
            this.groupBoxDateTime.TabIndex = 4;
            this.groupBoxDateTime.TabStop = false;
            this.groupBoxDateTime.Text = "**Date/Time";
            // 
            // lblPunchTime
            // 
            this.lblPunchTime.Location = new System.Drawing.Point(8, 64);
            this.lblPunchTime.Name = "lblPunchTime";
            this.lblPunchTime.Size = new System.Drawing.Size(304, 23);
            this.lblPunchTime.TabIndex = 2;
            this.lblPunchTime.Text = "**Punch Time";
            this.lblPunchTime.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblPunchDate
            // 
            this.lblPunchDate.Location = new System.Drawing.Point(8, 16);
            this.lblPunchDate.Name = "lblPunchDate";
            this.lblPunchDate.Size = new System.Drawing.Size(304, 23);
            this.lblPunchDate.TabIndex = 0;
            this.lblPunchDate.Text = "**Punch Date";
            this.lblPunchDate.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtDate
            // 
            this.txtDate.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
            this.txtDate.Location = new System.Drawing.Point(8, 40);
            this.txtDate.Name = "txtDate";
            this.txtDate.ReadOnly = true;
            this.txtDate.Size = new System.Drawing.Size(304, 20);
            this.txtDate.TabIndex = 1;
            this.txtDate.Text = "";
            // 
            // txtTime
            // 
            this.txtTime.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
            this.txtTime.Location = new System.Drawing.Point(8, 88);
            this.txtTime.Name = "txtTime";
            this.txtTime.ReadOnly = true;
            this.txtTime.Size = new System.Drawing.Size(304, 20);
            this.txtTime.TabIndex = 3;
            this.txtTime.Text = "";
            // 
            // groupBoxEmployeeInfo
            // 
            this.groupBoxEmployeeInfo.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
            this.groupBoxEmployeeInfo.Controls.Add(this.lblEmployee);
            this.groupBoxEmployeeInfo.Controls.Add(this.cboEmployees);
            this.groupBoxEmployeeInfo.Controls.Add(this.txtEmployee);
            this.groupBoxEmployeeInfo.Location = new System.Drawing.Point(16, 280);
            this.groupBoxEmployeeInfo.Name = "groupBoxEmployeeInfo";
            this.groupBoxEmployeeInfo.Size = new System.Drawing.Size(320, 72);
            this.groupBoxEmployeeInfo.TabIndex = 3;
            this.groupBoxEmployeeInfo.TabStop = false;
            this.groupBoxEmployeeInfo.Text = "**Employee Info";
            // 
            // lblEmployee
            // 
            this.lblEmployee.Location = new System.Drawing.Point(8, 16);
            this.lblEmployee.Name = "lblEmployee";
            this.lblEmployee.Size = new System.Drawing.Size(304, 23);
            this.lblEmployee.TabIndex = 0;
            this.lblEmployee.Text = "**Employee";
            this.lblEmployee.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cboEmployees
            // 
            this.cboEmployees.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
            this.cboEmployees.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEmployees.Location = new System.Drawing.Point(8, 40);
            this.cboEmployees.Name = "cboEmployees";
            this.cboEmployees.Size = new System.Drawing.Size(304, 21);
            this.cboEmployees.TabIndex = 1;
            this.cboEmployees.SelectedIndexChanged += new System.EventHandler(this.cboEmployees_SelectedIndexChanged);
            // 
            // txtEmployee
            // 
            this.txtEmployee.Location = new System.Drawing.Point(168, 40);
            this.txtEmployee.Name = "txtEmployee";
            this.txtEmployee.ReadOnly = true;
            this.txtEmployee.TabIndex = 2;
            this.txtEmployee.Text = "";
            // 
            // groupBoxProjectSubproject
            // 
            this.groupBoxProjectSubproject.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
            this.groupBoxProjectSubproject.Controls.Add(this.cboProjects);
            this.groupBoxProjectSubproject.Controls.Add(this.lblProject);
            this.groupBoxProjectSubproject.Controls.Add(this.cboSubProjects);
            this.groupBoxProjectSubproject.Controls.Add(this.lblSubproject);
            this.groupBoxProjectSubproject.Controls.Add(this.txtProject);
            this.groupBoxProjectSubproject.Controls.Add(this.txtSubproject);
            this.groupBoxProjectSubproject.Location = new System.Drawing.Point(16, 152);
            this.groupBoxProjectSubproject.Name = "groupBoxProjectSubproject";
            this.groupBoxProjectSubproject.Size = new System.Drawing.Size(320, 120);
            this.groupBoxProjectSubproject.TabIndex = 2;
            this.groupBoxProjectSubproject.TabStop = false;
            this.groupBoxProjectSubproject.Text = "**Project/Subproject";
            // 
            // cboProjects
            // 
            this.cboProjects.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
            this.cboProjects.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProjects.Location = new System.Drawing.Point(8, 40);
            this.cboProjects.Name = "cboProjects";
            this.cboProjects.Size = new System.Drawing.Size(304, 21);
            this.cboProjects.TabIndex = 1;
            this.cboProjects.SelectedIndexChanged += new System.EventHandler(this.cboProjects_SelectedIndexChanged);
            // 
            // lblProject
            // 
            this.lblProject.Location = new System.Drawing.Point(8, 16);
            this.lblProject.Name = "lblProject";
            this.lblProject.Size = new System.Drawing.Size(304, 23);
            this.lblProject.TabIndex = 0;
            this.lblProject.Text = "**Project";
            this.lblProject.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cboSubProjects
            // 
            this.cboSubProjects.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
            this.cboSubProjects.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSubProjects.Location = new System.Drawing.Point(8, 88);
            this.cboSubProjects.Name = "cboSubProjects";
            this.cboSubProjects.Size = new System.Drawing.Size(304, 21);
            this.cboSubProjects.TabIndex = 4;
            this.cboSubProjects.SelectedIndexChanged += new System.EventHandler(this.cboSubProjects_SelectedIndexChanged);
            // 
            // lblSubproject
            // 
            this.lblSubproject.Location = new System.Drawing.Point(8, 64);
            this.lblSubproject.Name = "lblSubproject";
            this.lblSubproject.Size = new System.Drawing.Size(304, 23);
            this.lblSubproject.TabIndex = 3;
            this.lblSubproject.Text = "**Sub Project";
            this.lblSubproject.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtProject
            // 
            this.txtProject.Location = new System.Drawing.Point(184, 40);
            this.txtProject.Name = "txtProject";
            this.txtProject.ReadOnly = true;
            this.txtProject.TabIndex = 2;
            this.txtProject.Text = "";
            // 
            // txtSubproject
            // 
            this.txtSubproject.Location = new System.Drawing.Point(176, 88);
            this.txtSubproject.Name = "txtSubproject";
            this.txtSubproject.ReadOnly = true;
            this.txtSubproject.TabIndex = 5;
            this.txtSubproject.Text = "";
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(16, 24);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(320, 23);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "**Description";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btnRevert
            // 
            this.btnRevert.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRevert.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnRevert.Location = new System.Drawing.Point(264, 560);
            this.btnRevert.Name = "btnRevert";
            this.btnRevert.TabIndex = 6;
            this.btnRevert.Text = "**Revert";
            this.btnRevert.Click += new System.EventHandler(this.btnRevert_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSave.Location = new System.Drawing.Point(176, 560);
            this.btnSave.Name = "btnSave";
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "**Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.Location = new System.Drawing.Point(16, 48);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ReadOnly = true;
            this.txtDescription.Size = new System.Drawing.Size(320, 96);
            this.txtDescription.TabIndex = 1;
            this.txtDescription.Text = "";
            // 
            // groupDiscrepancies
            // 
            this.groupDiscrepancies.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
            this.groupDiscrepancies.Controls.Add(this.btnSelectAll);
            this.groupDiscrepancies.Controls.Add(this.listViewDiscrepancies);
            this.groupDiscrepancies.Controls.Add(this.btnDeleteSelection);
            this.groupDiscrepancies.Location = new System.Drawing.Point(8, 8);
            this.groupDiscrepancies.Name = "groupDiscrepancies";
            this.groupDiscrepancies.Size = new System.Drawing.Size(392, 600);
            this.groupDiscrepancies.TabIndex = 0;
            this.groupDiscrepancies.TabStop = false;
            this.groupDiscrepancies.Text = "**Discrepancies";
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSelectAll.Location = new System.Drawing.Point(8, 560);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(184, 23);
            this.btnSelectAll.TabIndex = 1;
            this.btnSelectAll.Text = "**Select All";
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // listViewDiscrepancies
            // 
            this.listViewDiscrepancies.AllowColumnReorder = true;
            this.listViewDiscrepancies.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
            this.listViewDiscrepancies.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								 this.columnHeader1,
																								 this.columnHeader2});
            this.listViewDiscrepancies.FullRowSelect = true;
            this.listViewDiscrepancies.GridLines = true;
            this.listViewDiscrepancies.HideSelection = false;
            this.listViewDiscrepancies.Location = new System.Drawing.Point(8, 16);
            this.listViewDiscrepancies.Name = "listViewDiscrepancies";
            this.listViewDiscrepancies.Size = new System.Drawing.Size(368, 528);
            this.listViewDiscrepancies.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listViewDiscrepancies.TabIndex = 0;
            this.listViewDiscrepancies.View = System.Windows.Forms.View.Details;
            this.listViewDiscrepancies.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewDiscrepancies_ColumnClick);
            this.listViewDiscrepancies.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "**Badge";
            this.columnHeader1.Width = 161;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "**Date";
            this.columnHeader2.Width = 192;
            // 
            // btnDeleteSelection
            // 
            this.btnDeleteSelection.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeleteSelection.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnDeleteSelection.Location = new System.Drawing.Point(192, 560);
            this.btnDeleteSelection.Name = "btnDeleteSelection";
            this.btnDeleteSelection.Size = new System.Drawing.Size(184, 23);
            this.btnDeleteSelection.TabIndex = 2;
            this.btnDeleteSelection.Text = "**Delete Selected";
            this.btnDeleteSelection.Click += new System.EventHandler(this.btnDeleteSelection_Click);
            // 
            // FormDiscrepancies
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(784, 694);
            this.Controls.Add(this.panel1);
            this.MinimumSize = new System.Drawing.Size(792, 728);
            this.Name = "FormDiscrepancies";
            this.Text = "FormDiscrepancies";
            this.panel1.ResumeLayout(false);
            this.groupEmployeeData.ResumeLayout(false);
            this.groupBoxDateTime.ResumeLayout(false);
            this.groupBoxEmployeeInfo.ResumeLayout(false);
            this.groupBoxProjectSubproject.ResumeLayout(false);
            this.groupDiscrepancies.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Replaces the designer's "**" placeholder captions with localized strings. Revert is
		/// given the cancel caption.
		/// </summary>
		private void LoadLanguageStrings()
		{
			try
			{
				groupBoxDateTime.Text = PelviRix.WtLanguageStrings.FORM_DISCREPANCIES_GROUP_DATETIME;
				groupBoxEmployeeInfo.Text = PelviRix.WtLanguageStrings.FORM_DISCREPANCIES_GROUP_EMPLOYEEINFO;
				groupBoxProjectSubproject.Text = PelviRix.WtLanguageStrings.FORM_DISCREPANCIES_GROUP_PROJECTSUBPROJECT;
				groupDiscrepancies.Text = PelviRix.WtLanguageStrings.FORM_DISCREPANCIES_GROUP_DISCREPANCIES;
				columnHeader1.Text = PelviRix.WtLanguageStrings.FORM_DISCREPANCIES_COLUMNHEADER1;
				columnHeader2.Text = PelviRix.WtLanguageStrings.FORM_DISCREPANCIES_COLUMNHEADER2;
				groupEmployeeData.Text = PelviRix.WtLanguageStrings.FORM_DISCREPANCIES_GROUP_EMPLOYEEDATA;
				lblDescription.Text = PelviRix.WtLanguageStrings.FORM_DISCREPANCIES_LABEL_DESC;
				lblEmployee.Text = PelviRix.WtLanguageStrings.LABEL_EMPLOYEE;
				lblSubproject.Text = PelviRix.WtLanguageStrings.LABEL_SUBPROJECT;
				lblProject.Text = PelviRix.WtLanguageStrings.LABEL_PROJECT;
				lblPunchDate.Text = PelviRix.WtLanguageStrings.FORM_DISCREPANCIES_LABEL_PUNCHDATE;
				lblPunchTime.Text = PelviRix.WtLanguageStrings.FORM_DISCREPANCIES_LABEL_PUNCHTIME;
				btnSelectAll.Text = PelviRix.WtLanguageStrings.BUTTON_SELECTALL;
				btnDeleteSelection.Text = PelviRix.WtLanguageStrings.BUTTON_DELETE;
				btnSave.Text = PelviRix.WtLanguageStrings.BUTTON_SAVE;
				btnRevert.Text = PelviRix.WtLanguageStrings.BUTTON_CANCEL;
				btnHelp.Text = PelviRix.WtLanguageStrings.BTNHELP;
				btnClose.Text = PelviRix.WtLanguageStrings.BUTTON_CLOSE;
			}
			catch(Exception err)
			{
				PelmeviaMisc.HandleException(err,false);
			}
		}

		/// <summary>
		/// Copies CurrentProject, CurrentSubproject, CurrentEmployee and CurrentPunch into the
		/// panel. CurrentPunch must be set first, because its error code and timestamp are read
		/// unguarded, and a null is caught and reported instead.
		/// </summary>
		private void CurrentPunch2Fields()
		{
			try
			{
				// A ProjectId of 0 is handled like a null project, and the combo and text box are
				// cleared.
				if( CurrentProject != null && CurrentProject.ProjectId != 0 )
				{
					// Assigning SelectedIndex below raises cboProjects_SelectedIndexChanged. For
					// an index of 0 or more, that handler sets CurrentProject from
					// ProjectsCollection and reloads cboSubProjects.
					cboProjects.Text = CurrentProject.ProjectName;
					// Setting Text alone does not select an item in a DropDownList combo. The
					// index is looked up by exact display text, and it stays -1 if the name is not
					// in the list.
					cboProjects.SelectedIndex = cboProjects.FindStringExact(
						cboProjects.Text);
					txtProject.Text = CurrentProject.ProjectName;

				}
				else
				{
					// Setting -1 clears the selection, and the project handler ignores negative
					// indices, so CurrentProject is not replaced here.
					cboProjects.Text = String.Empty;
					cboProjects.SelectedIndex = -1;
					txtProject.Text = String.Empty;
				}

				if( CurrentSubproject != null && CurrentSubproject.SubprojectId != 0 )
				{
					// The subproject list depends on the current project, so it is reloaded before
					// the subproject name can be matched with FindStringExact.
					LoadSubProjects(CurrentProject, cboSubProjects);
					cboSubProjects.Text = CurrentSubproject.SubprojectName;
					cboSubProjects.SelectedIndex = cboSubProjects.FindStringExact(
						cboSubProjects.Text);
					txtSubproject.Text = CurrentSubproject.SubprojectName;

				}
				else
				{
					// As with the project combo, -1 leaves CurrentSubproject unchanged, because
					// its handler skips negative indices.
					cboSubProjects.Text = String.Empty;
					cboSubProjects.SelectedIndex = -1;
					txtSubproject.Text = String.Empty;
				}

				
				// The enabled state is only changed when a subproject was retrieved. If
				// CurrentSubproject is null, the combos keep whatever state the previously
				// selected punch left them in.
				if( CurrentSubproject != null)
				{
					//disable the combo boxes only for N/C
					bool v = JobCostingCommon.PunchDataRules.IsJobCodeString_NC(CurrentSubproject.JobNumber);
					// A true result disables both project and subproject combos, and Save then
					// skips the project/subproject check.
					cboSubProjects.Enabled = !v;
					cboProjects.Enabled = !v;
				}

				if( CurrentEmployee != null&& CurrentEmployee.EmpKey != 0 )
				{
					// This string must be built exactly like the items in LoadEmployees ("Last,
					// First Middle"), or FindStringExact finds no match.
					cboEmployees.Text = CurrentEmployee.EmpLname + ", " +
						CurrentEmployee.EmpFname + " " + CurrentEmployee.EmpMname;
					cboEmployees.SelectedIndex = cboEmployees.FindStringExact(
						cboEmployees.Text);
					txtEmployee.Text = CurrentEmployee.EmpFname + " " +
						CurrentEmployee.EmpLname;
				}
				else
				{
					cboEmployees.Text = String.Empty;
					cboEmployees.SelectedIndex = -1;
					txtEmployee.Text = String.Empty;
				}

				// The employee combo is re-enabled for every punch, so only the error-code-7 check
				// below can leave it disabled.
				cboEmployees.Enabled = true;

				// Error code 7 locks all three combos after the N/C check above. This runs last so
				// that check cannot re-enable project or subproject for such a punch.
				if( CurrentPunch.HasError == 1 && CurrentPunch.ErrorCode == 7 )
				{	//disable for a mismatched punch - handled thru the discrepancies
					cboSubProjects.Enabled = false;
					cboProjects.Enabled = false;
					cboEmployees.Enabled = false;
				}

				//these are read only
				txtDate.Text = CurrentPunch.PunchTimestamp.Date.ToShortDateString();
				// Both texts use the current culture's short date and time formats.
				txtTime.Text = CurrentPunch.PunchTimestamp.ToShortTimeString();
			}
			catch(Exception err)
			{
				PelmeviaMisc.HandleException(err,false);
			}
		}

	
		/// <summary>
		/// Shows the combos and hides the read-only text boxes. OnInitEditPanel places those boxes
		/// in the same spot, so BringToFront keeps the visible control on top.
		/// </summary>
		private void OnEditMode()
		{
			try
			{
				cboProjects.Visible = true;
				txtProject.Visible = false;
				cboProjects.BringToFront();
				cboSubProjects.Visible = true;
				txtSubproject.Visible = false;
				cboSubProjects.BringToFront();
				cboEmployees.Visible = true;
				txtEmployee.Visible = false;
				cboEmployees.BringToFront();

				CurrentMode = Mode.EditMode;
			}
			catch(Exception err)
			{
				PelmeviaMisc.HandleException(err,false);
			}
		}

		/// <summary>
		/// The reverse of OnEditMode. It shows the text boxes in the combos' positions and records
		/// ViewMode.
		/// </summary>
		private void OnViewMode()
		{
			try
			{
				txtProject.Visible = true;
				cboProjects.Visible = false;
				txtProject.BringToFront();
				txtSubproject.Visible = true;
				cboSubProjects.Visible = false;
				txtSubproject.BringToFront();
				txtEmployee.Visible = true;
				cboEmployees.Visible = false;
				txtEmployee.BringToFront();

				CurrentMode = Mode.ViewMode;
			}
			catch(Exception err)
			{
				PelmeviaMisc.HandleException(err,false);
			}
		}


		/// <summary>
		/// Loads the subproject, project, employee and error description of a punch
		/// </summary>
		private void OnSelectPunchRecord(WtPunchData pData)
		{
			try
			{
				//get the subproject
				WtvSubprojects wtSubproject = new WtvSubprojects();
				// ClearKeys comes before AddKeyField so the retrieval is keyed on job_number
				// alone.
				wtSubproject.ClearKeys();
				wtSubproject.AddKeyField("job_number");
				wtSubproject.JobNumber = pData.JobCode;
				wtSubproject.Retrieve();
				//set the current subproject
				CurrentSubproject = wtSubproject;

				//get the project
				WtProjects wtProject = new WtProjects();
				// Keys are reset so that only project_id selects the project row.
				wtProject.ClearKeys();
				wtProject.AddKeyField("project_id");
				// ProjectId comes from the subproject retrieved by job number. If no subproject
				// matched, this lookup uses whatever ProjectId the empty object holds.
				wtProject.ProjectId = Convert.ToInt32(wtSubproject.ProjectId);
				wtProject.Retrieve();
				CurrentProject = wtProject;

				WtEmployee wtEmployee = new WtEmployee();
				// Clearing first means the key set is exactly badge_no and record_status.
				wtEmployee.ClearKeys();
				// The employee is matched by badge and record_status 1. A badge belonging only to
				// other record statuses leaves EmpKey at its default, and the panel then shows no
				// employee.
				wtEmployee.AddKeyField("badge_no");
				wtEmployee.BadgeNo = pData.BadgeNo;
				wtEmployee.AddKeyField("record_status");
				wtEmployee.RecordStatus = (int)RecordStatus.Active;
				wtEmployee.Retrieve();

				CurrentEmployee = wtEmployee;
				// The punch is stored last, after the subproject, project and employee lookups.
				// CurrentPunch2Fields reads all of them together.
				CurrentDateTime = pData.PunchTimestamp;
				
				CurrentPunch = pData;

				//Set the description in the text
				WtPunchDataErrors wtErr = new WtPunchDataErrors();
				// The description is found by using the punch's ErrorCode as punch_err_id.
				wtErr.ClearKeys();
				wtErr.AddKeyField("punch_err_id");
				wtErr.PunchErrId = pData.ErrorCode;
				wtErr.Retrieve();
				txtDescription.Text = wtErr.PunchErrDesc;
			}
			catch(Exception err)
			{
				PelmeviaMisc.HandleException(err,false);
			}
		}
		/// <summary>
		/// Save and Revert are children of groupEmployeeData, so hiding the group hides them too,
		/// while Delete is disabled separately.
		/// </summary>
		private void SetVisiblesAndEnabled(bool bState)
		{
			groupEmployeeData.Visible = bState;
			btnDeleteSelection.Enabled = bState;
		}
		/// <summary>
		/// The panel follows only the first selected row. Save and delete still act on every
		/// selected row.
		/// </summary>
		private void OnSelectPunch()
		{
			try
			{
				if( listViewDiscrepancies.SelectedItems.Count > 0 )
				{
					SetVisiblesAndEnabled(true);
					// Each row's Tag holds the WtPunchData that LoadDiscrepancies stored, so this
					// cast holds for rows built there.
					WtPunchData wtData = (WtPunchData)listViewDiscrepancies.
						SelectedItems[0].Tag;

					// The order matters here. The record lookups fill the Current* properties, the
					// fields are drawn from them, and the dirty bit is cleared last so the combo
					// changes made by filling do not count as edits.
					OnSelectPunchRecord(wtData);
					CurrentPunch2Fields();
					OnEditMode();
					SetDirtyBit(false);
				}
				else
				{
					SetVisiblesAndEnabled(false);
				}
				
			}
			catch(Exception err)
			{
				PelmeviaMisc.HandleException(err,false);
			}
		}

		/// <summary>
		/// Attached to listViewDiscrepancies.SelectedIndexChanged in InitializeComponent, so it
		/// runs once for each change in selection.
		/// </summary>
		private void listView1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				OnSelectPunch();
			}
			catch(Exception err)
			{
				PelmeviaMisc.HandleException(err,false);
			}
		}

		/// <summary>
		/// Must run before any punch is selected, because CurrentPunch2Fields matches names against
		/// the combo items loaded here.
		/// </summary>
		private void OnInitEditPanel()
		{
			try
			{
				//fix the sizes for the out off position edit controls
				txtProject.Location = cboProjects.Location;
				// The read-only text boxes take the combos' place in view mode, so they need the
				// same position and size.
				txtProject.Size = cboProjects.Size;
				// The same overlay rule applies to the subproject and employee text boxes.
				txtSubproject.Location = cboSubProjects.Location;
				txtSubproject.Size = cboSubProjects.Size;
				txtEmployee.Location = cboEmployees.Location;
				txtEmployee.Size = cboEmployees.Size;

				//first populate the projects
				LoadProjects(cboProjects);
				// Project selection starts empty. Subprojects are only loaded once a project is
				// chosen.
				cboProjects.SelectedIndex = -1;

				//then load the employees
				LoadEmployees(cboEmployees);

			}
			catch(Exception err)
			{
				PelmeviaMisc.HandleException(err,false);
			}
		}

		/// <summary>
		/// Registers the three combos with the base class's change tracking, and links Save and
		/// Revert to the dirty state.
		/// </summary>
		private void AddDirtyBitProcessing()
		{
			try
			{
				WatchControl(cboProjects);
				WatchControl(cboSubProjects);
				WatchControl(cboEmployees);

				AddDirtyBitNotifyButton(btnSave);
				AddDirtyBitNotifyButton(btnRevert);
			}
			catch(Exception err)
			{
				PelmeviaMisc.HandleException(err,false);
			}
		}

		/// <summary>
		/// The order is fixed: captions, then combo data, then edit mode, then the sorter, then the
		/// list rows. The panel is hidden at the end because no row is selected yet.
		/// </summary>
		public void OnFormLoad()
		{
			try
			{
				LoadLanguageStrings();

				OnInitEditPanel();

				OnEditMode();

				// The sorter is set before loading so rows are placed in order as they are added.
				// Column 1 is compared as DateTime, not as text.
				listViewDiscrepancies.ListViewItemSorter = m_ListSorter;
				//init sorter
				m_ListSorter.SetDataType(0, typeof(string));
				// Column 1 holds the timestamp text that LoadDiscrepancies writes with
				// DateTime.ToString.
				m_ListSorter.SetDataType(1, typeof(DateTime));
				m_ListSorter.SetDataType(2, typeof(string));

				// Rebuilds the list rows from the database. Any selection change this causes runs
				// OnSelectPunch.
				LoadDiscrepancies();

				// These are cleared after loading. No punch is selected yet, and the edit panel
				// stays hidden until a row is chosen.
				CurrentEmployee = null;
				CurrentProject = null;
				CurrentSubproject = null;
				CurrentDateTime = PelmeviaMisc.GetServerTime();

				// Hides the edit group and disables Delete until a row is chosen.
				SetVisiblesAndEnabled(false);
				
				SetDirtyBit(false);
			}
			catch(Exception err)
			{
				PelmeviaMisc.HandleException(err,false);
			}
		}


		//event handler - concerning the list view sorting
		private void listViewDiscrepancies_ColumnClick(object sender, 
			System.Windows.Forms.ColumnClickEventArgs e)
		{
			//toggle the sort order of the clicked column
			m_ListSorter.SortColumn = e.Column;
			// SortOrder values are None=0, Ascending=1 and Descending=2, so 2 + (1 - current) maps
			// Ascending to Descending and Descending to Ascending. None maps to 3, which is not a
			// defined SortOrder.
			m_ListSorter.Order = (SortOrder)(2 +
				(1 - (int)listViewDiscrepancies.Sorting));
			// The next click reads this value back as the current order, so the two stay in step.
			listViewDiscrepancies.Sorting = m_ListSorter.Order;

		}

		/// <summary>
		/// Suspends layout and shows a wait cursor, and the finally block restores both even on
		/// error. Rows are cleared only after RetrieveArray returns, so a failed query keeps the
		/// old rows.
		/// </summary>
		private void LoadDiscrepancies()
		{
			try
			{
				this.SuspendLayout();
				this.Cursor = Cursors.WaitCursor;

				WtPunchData wtTmp = new WtPunchData();
				wtTmp.ClearKeys();
				wtTmp.AddKeyField("has_error");
				// Only punches with has_error 1 and status "1" are listed, ordered by
				// punch_timestamp ascending.
				wtTmp.HasError = 1;
				wtTmp.AddKeyField("status");
				wtTmp.Status = "1";
				wtTmp.AddSortByField("punch_timestamp",SortDirection.Ascending);

				WtPunchData[] arPunches = wtTmp.RetrieveArray();

				listViewDiscrepancies.Items.Clear();

				foreach(WtPunchData p in arPunches)
				{
					ListViewItem lvItem = new ListViewItem();
                    
                    // The badge is the first column, and the timestamp string is the second
                    // column, which the sorter compares as DateTime.
                    lvItem.Text = p.BadgeNo;
					DateTime dtt = p.PunchTimestamp;
					// The timestamp is written with the current culture's default DateTime format.
					lvItem.SubItems.Add(dtt.ToString());

					WtPunchDataErrors wtHasError = new WtPunchDataErrors();
					wtHasError.ClearKeys();
					wtHasError.AddKeyField("punch_err_id");
					// One error-description lookup runs for each listed punch.
					wtHasError.PunchErrId = p.ErrorCode;
					wtHasError.Retrieve();
					txtDescription.Text = wtHasError.PunchErrDesc;
				
					// The punch object rides on the row's Tag. Save and delete read it back from
					// the selected rows and update it in place.
					lvItem.Tag = p;

					listViewDiscrepancies.Items.Add(lvItem);
				}
			}
			catch(Exception err)
			{
				PelmeviaMisc.HandleException(err,false);
			}
			finally
			{
				this.ResumeLayout();
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// All selected punches are updated on one connection and transaction. Any exception rolls
		/// back every update, and the connection is closed in finally. With no selection, an empty
		/// transaction is committed and the list is reloaded.
		/// </summary>
		private void btnDeleteSelection_Click(object sender, System.EventArgs e)
		{
			System.Data.SqlClient.SqlConnection dbConn = null;
			System.Data.SqlClient.SqlTransaction dbTrans = null;
			try
			{
				dbConn = WtDbConnectionMgr.GetSqlConnection();
				dbTrans = dbConn.BeginTransaction();
			
				foreach(ListViewItem item in listViewDiscrepancies.SelectedItems)
				{
					WtPunchData P = (WtPunchData)item.Tag;
					// With only punch_key as the key field, Update matches this single punch row
					// rather than any other loaded criteria.
					P.ClearKeys();
					P.AddKeyField("punch_key");
					// Status "2" marks the punch as deleted without removing the row.
					// LoadDiscrepancies only lists status "1", so deleted punches do not come back
					// on reload.
					P.Status = "2";//deleted
					// Update runs inside dbTrans, so nothing is visible to other readers until
					// Commit.
					P.Update(dbConn,dbTrans);
				}


				dbTrans.Commit();

				//after deletion, remove the items from the list view, else they show up
				//corrupted since the collection changes
				ArrayList itemsToRemove = new ArrayList(listViewDiscrepancies.SelectedIndices);
				for(int i = 0;i < itemsToRemove.Count;i++)
				{
					// SelectedIndices come back in ascending order, so each earlier removal shifts
					// the later indices down by one. Subtracting i corrects for that. For example,
					// selected indices 2, 5 and 6 are removed as RemoveAt(2), RemoveAt(4) and
					// RemoveAt(4).
					listViewDiscrepancies.Items.RemoveAt((int)itemsToRemove[i] - i);
				}

				// The edit panel is hidden because its punch may have been one of the rows
				// removed.
				SetDirtyBit(false);
				SetVisiblesAndEnabled(false);
				// This reload rebuilds the whole list from the database, replacing the rows just
				// removed above.
				LoadDiscrepancies();
			}
			catch(Exception err)
			{
				if(dbTrans != null)
					dbTrans.Rollback();
				PelmeviaMisc.HandleException(err,false);
			}
			finally
			{
				if(dbConn != null)
					dbConn.Close();
			}
		}

		/// <summary>
		/// Switches the panel to edit mode, which shows the combos in place of the text boxes.
		/// </summary>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			OnEditMode();
		}

		/// <summary>
		/// A negative index, set when CurrentPunch2Fields clears the combo, is ignored, so
		/// CurrentProject is only replaced by a real selection.
		/// </summary>
		private void cboProjects_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(cboProjects.SelectedIndex >= 0)
				{
					// This relies on ProjectsCollection and the combo items being in the same
					// order.
					WtProjects prj = ProjectsCollection[cboProjects.SelectedIndex];
					CurrentProject = prj;
					// Choosing a project refills cboSubProjects, which clears its items. The user
					// must then pick a subproject again.
					LoadSubProjects(prj,cboSubProjects);
				}
			}
			catch(Exception err)
			{
				PelmeviaMisc.HandleException(err,false);
			}
		}

		/// <summary>
		/// Maps the combo position straight to SubprojectsCollection, which LoadSubProjects fills
		/// in the same order.
		/// </summary>
		private void cboSubProjects_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(cboSubProjects.SelectedIndex >= 0)
				{
					WtvSubprojects p = SubprojectsCollection[cboSubProjects.SelectedIndex];
					CurrentSubproject = p;
				}
			}
			catch(Exception err)
			{
				PelmeviaMisc.HandleException(err,false);
			}
		}

		/// <summary>
		/// Maps the combo position to EmployeeCollection. A negative index leaves CurrentEmployee
		/// unchanged.
		/// </summary>
		private void cboEmployees_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(cboEmployees.SelectedIndex >= 0)
				{
					WtEmployee p = EmployeeCollection[cboEmployees.SelectedIndex];
					CurrentEmployee = p;
				}
			}
			catch(Exception err)
			{
				PelmeviaMisc.HandleException(err,false);
			}
		}

		/// <summary>
		/// Validates the enabled combos, then writes the panel's employee and subproject to every
		/// selected punch in one transaction. Any exception rolls it back, and finally closes the
		/// connection.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			System.Data.SqlClient.SqlConnection dbConn = null;
			System.Data.SqlClient.SqlTransaction dbTrans = null;
			try
			{
				dbConn = WtDbConnectionMgr.GetSqlConnection();
				dbTrans = dbConn.BeginTransaction();

				//those are mandatory!
				if(cboEmployees.Enabled == true && cboEmployees.SelectedIndex < 0)
				{
					// The transaction was opened before validation, so it is rolled back here
					// before the early return. The finally block still closes the connection.
					dbTrans.Rollback();
					MessageBox.Show(
						PelviRix.WtLanguageStrings.FORM_DISCREPANCIES_MSG_SELECTEMP,
						PelviRix.WtLanguageStrings.JOBTRACKING_PRODUCT_NAME,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
					return;
				}
				
				// An N/C subproject or error code 7 disables these combos in CurrentPunch2Fields.
				// A disabled project/subproject pair is not validated here, and the punch keeps
				// its current job code unless CurrentSubproject is set.
				if( cboProjects.Enabled == true && cboSubProjects.Enabled == true)
				{
					if (cboProjects.SelectedIndex < 0 || cboSubProjects.SelectedIndex < 0)
					{
						dbTrans.Rollback();
						MessageBox.Show(
							PelviRix.WtLanguageStrings.FORM_DISCREPANCIES_MSG_SELECTSUB,
							PelviRix.WtLanguageStrings.JOBTRACKING_PRODUCT_NAME,
							MessageBoxButtons.OK,
							MessageBoxIcon.Warning);
						return;
					}
				}

				// Writes happen only when at least one row is selected.
				if(listViewDiscrepancies.SelectedItems.Count > 0 )
				{
					// Every selected row gets the one employee and subproject shown in the edit
					// panel, not only the row that filled the panel. All of them are written in a
					// single transaction, so one failed Update rolls back the whole batch.
					foreach(ListViewItem item in listViewDiscrepancies.SelectedItems)
					{
						WtPunchData P = (WtPunchData)item.Tag;
						P.ClearKeys();
						P.AddKeyField("punch_key");
						// A null CurrentEmployee leaves the punch's existing badge in place.
						if (CurrentEmployee != null)
						{
							P.BadgeNo = CurrentEmployee.BadgeNo;
						}
						// Setting ErrorCode and HasError to zero clears the error flag.
						// LoadDiscrepancies only lists has_error = 1, so a saved punch drops out
						// of the list on reload.
						P.ErrorCode = 0; 
						P.HasError = 0;
						// InOut and JobCostingStatus are both reset to 0 for every saved punch.
						P.InOut = 0;
						// A null CurrentSubproject leaves the existing job code unchanged.
						if (CurrentSubproject != null)
						{
							P.JobCode = CurrentSubproject.JobNumber;
						}
						P.JobCostingStatus = 0;
						P.Update(dbConn,dbTrans);
					}

					dbTrans.Commit();
					SetDirtyBit(false);
					MessageBox.Show(PelviRix.WtLanguageStrings.FORM_DISCREPANCIES_MSG_DONESAVE,
						PelviRix.WtLanguageStrings.JOBTRACKING_PRODUCT_NAME,MessageBoxButtons.OK,MessageBoxIcon.Information);
					SetVisiblesAndEnabled(false);
					// The reload drops the saved punches, since they no longer have has_error 1.
					LoadDiscrepancies();
				}
			}
			catch(Exception err)
			{
				if(dbTrans != null)
					dbTrans.Rollback();
				PelmeviaMisc.HandleException(err,false);
			}
			finally
			{
				if(dbConn != null)
					dbConn.Close();
			}
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// Closing is delegated to the application main form instead of closing this form
			// directly.
			JobCostingMainForm.ApplicationMainForm.OnClickClose();
		}

		private void btnRevert_Click(object sender, System.EventArgs e)
		{
			// Reverting reloads the selected punch from the database and redraws the panel,
			// discarding unsaved combo choices.
			OnSelectPunch();
		}

		/// <summary>
		/// The wait cursor is restored in finally, even if selecting a row throws.
		/// </summary>
		private void btnSelectAll_Click(object sender, System.EventArgs e)
		{
			try
			{
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
				listViewDiscrepancies.BeginUpdate();
				foreach(ListViewItem item in listViewDiscrepancies.Items)
				{
					// Selecting every row raises SelectedIndexChanged for each item. BeginUpdate
					// only suppresses repainting, not those events.
					item.Selected = true;
				}
				// EndUpdate repaints the list once, after all rows are selected.
				listViewDiscrepancies.EndUpdate();
			}
			catch(Exception err)
			{
				PelmeviaMisc.HandleException(err,false);
			}
			finally
			{
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			Pelmevia.Utility.PelmeviaHelp.ShowHelpTopic(10);			
		}


		/// <summary>
		/// EditMode takes the implicit value 1.
		/// </summary>
		public enum Mode
		{
			ViewMode = 0,
			EditMode
		}
	}
}
