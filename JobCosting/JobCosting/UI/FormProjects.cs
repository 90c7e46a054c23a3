/*
 * Edits one project. LoadLanguageStrings fills the labels in the current language. Init fills the
 * manager, client and status drop-downs from the database, selects the project's own values by
 * exact text match, and shows the read-only budget, date and actual-cost rollups. Init takes a
 * node that already holds the project and links node and form both ways; both constructors and
 * Cancel call it. Save passes the screen values to the node and writes them, and clears the dirty
 * bit only when the write succeeds. When focus leaves the project number field, non-numeric text
 * or a number already used by another saved project can keep focus there.
 */
namespace Pelmevia.JobCosting.UI
{
	//NOTE NOTE NOTE This form implements ProjectRules!!! If this changes, please update any
	//NOTE NOTE NOTE other forms that implement ProjectRules!!!

	public class FormProjects : FormCommon
	{
		/// <summary>
		/// Active is the client_status value Init filters on, so only clients with that status fill
		/// cboClient.
		/// </summary>
		public enum ClientStatusEnum{Active = 1, Inactive = 2}
		public enum SecurityRoles{Admin = 1, Manager = 2, Employee = 3}
	
		public System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.GroupBox groupProjects;
		public System.Windows.Forms.TextBox txtProjName;
		public System.Windows.Forms.ComboBox cboManager;
		public System.Windows.Forms.ComboBox cboClient;
		public System.Windows.Forms.ComboBox cboStatus;
		
		/// <summary>
		/// Each of these three arrays is rebuilt by Init in the same order as its drop-down's
		/// items, one item per element, so item index i in the list matches element i of the array.
		/// </summary>
		private Pelmevia.Generated.WtProjectStatus[] m_arProjectStatus;
		private Pelmevia.Generated.WtEmployee[] m_arManagers;
		private Pelmevia.Generated.WtClients[] m_arClients;
		/// <summary>
		/// Copied from the node's TreeNodeSource on each Init.
		/// </summary>
		private System.Windows.Forms.TreeNode m_tnSource;
		/// <summary>
		/// Set by Init. Save, Cancel and project number validation all work through this node.
		/// </summary>
		private WtFormProjectsNode m_wtProjectsNode;
		private System.Windows.Forms.Label lblProjectName;
		private System.Windows.Forms.Label lblManager;
		private System.Windows.Forms.Label lblClient;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.Label lblNotes;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Label lblActualCostToDate;
		public System.Windows.Forms.TextBox txtProjectNumber;
		private System.Windows.Forms.Label lblProjectNumber;
		public System.Windows.Forms.TextBox txtAltProjectNumber;
		private System.Windows.Forms.Label lblAltProjectNumber;
		private System.Windows.Forms.Button btnCancel;
		public System.Windows.Forms.TextBox txtNotes;
		public System.Windows.Forms.TextBox txtBudgetCost;
		private System.Windows.Forms.Label lblBudgetCost;
		private System.Windows.Forms.Label lblBudgetHours;
		public System.Windows.Forms.TextBox txtBudgetHours;
		private System.Windows.Forms.Label lblActualHours;
		public System.Windows.Forms.TextBox txtActualHoursToDate;
		private System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.Label lblDueDate;
		/// <summary>
		/// The start and due date boxes are read-only text boxes filled from the rollup view. The
		/// date pickers below are hidden and Init does not set them.
		/// </summary>
		public System.Windows.Forms.TextBox dtDueDate;
		public System.Windows.Forms.TextBox dtStartDate;
		public Pelmevia.Utility.WtDateTimePicker dtPickStartDate;
		public Pelmevia.Utility.WtDateTimePicker dtPickDueDate;
		public System.Windows.Forms.TextBox txtActualCostToDate;

		public Pelmevia.Generated.WtProjectStatus[] arProjectStatus {get {return m_arProjectStatus;} set {m_arProjectStatus = value;} }
		public Pelmevia.Generated.WtEmployee[] arManagers {get {return m_arManagers;} set {m_arManagers = value;} }
		public Pelmevia.Generated.WtClients[] arClients {get {return m_arClients;} set {m_arClients = value;} }
		public System.Windows.Forms.TreeNode TreeNodeSource {get {return m_tnSource;} set {m_tnSource = value;} }
		public WtFormProjectsNode wtProjectsNode {get {return m_wtProjectsNode;} set {m_wtProjectsNode = value;}}
		
		/// <summary>
		/// Replaces the designer's "**" placeholder texts. If one lookup throws, HandleException is
		/// called and every label after it keeps its placeholder.
		/// </summary>
		public void LoadLanguageStrings()
		{
			try
			{
				//Labels
				groupProjects.Text		= PelviRix.WtLanguageStrings.FORM_PROJECTS_GROUP;
				lblProjectName.Text		= PelviRix.WtLanguageStrings.FORM_PROJECTS_LABEL_NAME;
				lblProjectNumber.Text	= PelviRix.WtLanguageStrings.FORM_PROJECTS_LABEL_NUMBER;
				lblAltProjectNumber.Text= PelviRix.WtLanguageStrings.FORM_PROJECTS_LABEL_ALT_PROJECT_NUMBER;
				lblManager.Text			= PelviRix.WtLanguageStrings.FORM_PROJECTS_LABEL_MANAGER;
				lblClient.Text			= PelviRix.WtLanguageStrings.FORM_PROJECTS_LABEL_CLIENT;
				lblStatus.Text			= PelviRix.WtLanguageStrings.FORM_PROJECTS_LABEL_STATUS;
				lblNotes.Text			= PelviRix.WtLanguageStrings.FORM_PROJECTS_LABEL_NOTES;
				btnSave.Text			= PelviRix.WtLanguageStrings.BUTTON_SAVE;
				btnCancel.Text			= PelviRix.WtLanguageStrings.BUTTON_CANCEL;
				lblActualCostToDate.Text= PelviRix.WtLanguageStrings.FORM_PROJECTS_ACTUALCOSTTODATE;
				lblActualHours.Text		= PelviRix.WtLanguageStrings.FORM_PROJECTS_ACTUALHOURSTODATE;
				lblBudgetHours.Text		= PelviRix.WtLanguageStrings.FORM_PROJECTS_BUDGETHOURS;
				lblBudgetCost.Text		= PelviRix.WtLanguageStrings.FORM_PROJECTS_BUDGETCOST;
				lblStartDate.Text		= PelviRix.WtLanguageStrings.FORM_PROJECTS_STARTDATE;
				lblDueDate.Text			= PelviRix.WtLanguageStrings.FORM_PROJECTS_DUEDATE;
			}
			catch(System.Exception exc)
			{
				Pelmevia.Utility.PelmeviaMisc.HandleException(exc, false);
			}
		}

		/// <summary>
		/// This registers the editable fields for change tracking and ties Save and Cancel to the
		/// dirty state.
		/// </summary>
		public virtual void AddDirtyBitProcessing()
		{
			try
			{
				//Watch fields that input dirty data
				//----------------------

				WatchControl(txtProjectNumber, FormCommon.FieldDataType.NumericInt);				
				WatchControl(txtAltProjectNumber);
				WatchControl(txtProjName);
				// Init runs this method on every call, including the reloads done by Cancel and by
				// the duplicate-number prompt.
				WatchControl(cboManager);
				WatchControl(cboClient);
				WatchControl(cboStatus);
				WatchControl(txtNotes);

				//Implement notification buttons
				//----------------------
				AddDirtyBitNotifyButton(btnSave);
				AddDirtyBitNotifyButton(btnCancel);
			}
			catch(System.Exception exc)
			{
				Pelmevia.Utility.PelmeviaMisc.HandleException(exc, false);
			}
		}

		/// <summary>
		/// p must already hold its retrieved Project, because every lookup below keys on it. Each
		/// call refills all three lists and rereads all values, so Init also serves to reload the
		/// form.
		/// </summary>
		public virtual void Init(WtFormProjectsNode p)
		{
			//"p" should have project data already retrieved
			
			try
			{
				// Labels and dirty watching are set up before any field is filled. Filling the
				// fields then raises watch events, which the final SetDirtyBit(false) clears.
				LoadLanguageStrings();
				AddDirtyBitProcessing();
				// Cancel must not trigger validation. Otherwise a bad project number would set
				// e.Cancel in txtProjectNumber_Validating and keep focus, so the user could never
				// cancel.
				btnCancel.CausesValidation=false;
				
				// This links the node back to this form, so the node can find its window.
				p.formProjects = this; //So p can track its window
								
				// Both the tree node and the node itself are stored so that Save, Cancel and
				// validation can reach the project later.
				TreeNodeSource = p.TreeNodeSource;
				
				wtProjectsNode = p;
								
				//Fill Managers - Lock down drop-down list
				//----------------------------------------

					Pelmevia.Generated.WtEmployee empMan = new Pelmevia.Generated.WtEmployee();

					// Key fields act as the filter for RetrieveArray. ClearKeys first means only
					// record_status is matched.
					empMan.ClearKeys();
					empMan.AddKeyField("record_status");
					empMan.RecordStatus = (int)RecordStatus.Active;
					// Managers are sorted by last name. The client and status lists keep the order
					// they are retrieved in.
					empMan.AddSortByField("emp_lname", Pelmevia.DataAccess.SortDirection.Ascending);
					// The old list is replaced, and the drop-down below is cleared and refilled so
					// that indexes stay aligned with m_arManagers.
					m_arManagers = empMan.RetrieveArray();

					cboManager.Items.Clear();
					foreach(Pelmevia.Generated.WtEmployee emp in m_arManagers)
					{	
						// The format is "Last, First Middle". With an empty middle name, "Doe",
						// "Ann" and "" give "Doe, Ann " with a trailing space. watchName below
						// builds the same string, so the two must stay identical for
						// FindStringExact to match.
						cboManager.Items.Add(emp.EmpLname + ", " + emp.EmpFname + " " + emp.EmpMname);
					}

				//Fill clients - Lock down drop-down list
				//---------------------------------------

					Pelmevia.Generated.WtClients clint = new Pelmevia.Generated.WtClients();
					clint.AddKeyField("client_status");
					clint.ClientStatus = (int)ClientStatusEnum.Active;
					// Only client_status is set as a key, so every client with that status is
					// returned.
					m_arClients = clint.RetrieveArray();

					cboClient.Items.Clear();
					foreach(Pelmevia.Generated.WtClients d in m_arClients)
						cboClient.Items.Add(d.ClientName);

				//Fill status - Lock down drop-down list
				//--------------------------------------

					Pelmevia.Generated.WtProjectStatus proj = new Pelmevia.Generated.WtProjectStatus();
					
					// No key field is added, so every project status row is retrieved.
					m_arProjectStatus = proj.RetrieveArray();

					cboStatus.Items.Clear();
					foreach(Pelmevia.Generated.WtProjectStatus d in m_arProjectStatus)
					{	
						cboStatus.Items.Add(d.ProjectStatusDesc);
					}

				//Select the status
				//------------------

					Pelmevia.Generated.WtProjectStatus desc = new Pelmevia.Generated.WtProjectStatus();
					// The project's own status is read by its id, and its description is then
					// looked up in the list filled above.
					desc.ClearKeys();
					desc.AddKeyField("project_status_id");
					desc.ProjectStatusId = p.Project.ProjectStatusId;
					desc.Retrieve();
					cboStatus.Text = desc.ProjectStatusDesc;
					// The status is selected by exact text match. If the stored status text is not
					// in the list, FindStringExact returns -1 and the selection is cleared.
					cboStatus.SelectedIndex = cboStatus.FindStringExact(cboStatus.Text);
						
				//Select the manager
				//------------------------------

					Pelmevia.Generated.WtEmployee m = new Pelmevia.Generated.WtEmployee();
					// The manager is read by emp_key even when that employee is not in the active
					// list built above.
					m.ClearKeys();
					m.AddKeyField("emp_key");
					m.EmpKey = p.Project.ProjectManagerKey;
					m.Retrieve();
						
				//Full manager name
				//-----------------
						
					string watchName = m.EmpLname + ", " + m.EmpFname + " " + m.EmpMname;
					// The list holds only employees with record_status 1. A manager outside that
					// set gives -1, which leaves no manager selected.
					cboManager.SelectedIndex = cboManager.FindStringExact(watchName);
						
				//Select full client name
				//----------------------------------

					Pelmevia.Generated.WtClients cl = new Pelmevia.Generated.WtClients();
					cl.ClearKeys();
					cl.AddKeyField("client_id");
					cl.ClientId = p.Project.ProjectClientId;
					cl.Retrieve();
					cboClient.Text = cl.ClientName;
					// Only clients with status Active are listed. An inactive client's name is not
					// found, so no client is selected.
					cboClient.SelectedIndex = cboClient.FindStringExact(cboClient.Text);
						
				//Copy the retrieved data into their respective text fields - budget
				//-----------------------------------------------------------------
					Pelmevia.Generated.WtvRollupBudgetAndDatesToProjects bgt = new Pelmevia.Generated.WtvRollupBudgetAndDatesToProjects();
					// The budget, hours and dates come from a rollup view keyed by project_id, not
					// from the project record.
					bgt.ClearKeys();
					bgt.AddKeyField("project_id");
					bgt.ProjectId = p.Project.ProjectId;
					bgt.Retrieve();
					
					// Both budget figures are formatted by FormCommon.getStrFloat2 into read-only
					// boxes. They are not watched, so they never set the dirty bit.
					txtBudgetCost.Text = FormCommon.getStrFloat2(bgt.RollupBudgetCost);
					txtBudgetHours.Text = FormCommon.getStrFloat2(bgt.RollupBudgetHours);
					// Dates are shown in the current culture's short date format, with the time
					// dropped.
					dtStartDate.Text = bgt.RollupStartDate.Date.ToShortDateString();
					dtDueDate.Text = bgt.RollupDueDate.Date.ToShortDateString();
					
				//Copy the retrieved data into their respective text fields - cost
				//----------------------------------------------------------------

					Pelmevia.Generated.WtvProjectActualCost pcost = new Pelmevia.Generated.WtvProjectActualCost();
					// Actual cost and hours come from a second view keyed by the same project_id.
					pcost.AddKeyField("project_id");
					pcost.ProjectId = p.Project.ProjectId;
					pcost.Retrieve();
					
					txtActualCostToDate.Text = FormCommon.getStrFloat2(pcost.ProjectTotalCost);
					txtActualHoursToDate.Text = FormCommon.getStrFloat2(pcost.ProjectTotalHours);
					
					txtProjName.Text = p.Project.ProjectName;
				
				//Record proj. & alt. numbers
				//---------------------------

					txtProjectNumber.Text = p.Project.ProjectNumber.ToString();
					txtAltProjectNumber.Text = p.Project.AltProjectNumber.ToString();

					//Load notes
					//----------

					LoadNotes(2000, 
							  p.Project.ProjectNotesId, 
							  txtNotes);
					
					// This runs last so that filling the fields above does not count as user
					// edits.
					SetDirtyBit(false);
			}
			catch(System.Exception exc)
			{
				// When any step above throws, the fields keep whatever they held at that moment,
				// and the final SetDirtyBit(false) is skipped.
				Pelmevia.Utility.PelmeviaMisc.HandleException(exc, false);
			}
		}
		
		//------------------------------------------------------------------
		public FormProjects()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// With no node supplied, Init runs against a freshly constructed WtFormProjectsNode.
			Init(new WtFormProjectsNode());
		}

		public FormProjects(WtFormProjectsNode fproj)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// InitializeComponent must run first, because Init writes to the controls it creates.
			Init(fproj);
			
		}		
		//------------------------------------------------------------------

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Nothing is released here beyond what the base class does.
			base.Dispose(disposing);
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupProjects = new System.Windows.Forms.GroupBox();
			this.dtPickDueDate = new Pelmevia.Utility.WtDateTimePicker();
			this.dtPickStartDate = new Pelmevia.Utility.WtDateTimePicker();
			this.dtDueDate = new System.Windows.Forms.TextBox();
			this.dtStartDate = new System.Windows.Forms.TextBox();
			this.lblDueDate = new System.Windows.Forms.Label();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.lblActualHours = new System.Windows.Forms.Label();
			this.txtActualHoursToDate = new System.Windows.Forms.TextBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.txtAltProjectNumber = new System.Windows.Forms.TextBox();
			this.lblAltProjectNumber = new System.Windows.Forms.Label();
			this.txtProjectNumber = new System.Windows.Forms.TextBox();
			this.lblProjectNumber = new System.Windows.Forms.Label();
			this.lblActualCostToDate = new System.Windows.Forms.Label();
			this.txtActualCostToDate = new System.Windows.Forms.TextBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.lblNotes = new System.Windows.Forms.Label();
			this.cboStatus = new System.Windows.Forms.ComboBox();
			this.lblStatus = new System.Windows.Forms.Label();
			this.txtProjName = new System.Windows.Forms.TextBox();
			this.cboManager = new System.Windows.Forms.ComboBox();
			this.txtBudgetCost = new System.Windows.Forms.TextBox();
			this.lblBudgetCost = new System.Windows.Forms.Label();
			this.lblBudgetHours = new System.Windows.Forms.Label();
			this.lblClient = new System.Windows.Forms.Label();
			this.lblManager = new System.Windows.Forms.Label();
			this.lblProjectName = new System.Windows.Forms.Label();
			this.txtNotes = new System.Windows.Forms.TextBox();
			this.txtBudgetHours = new System.Windows.Forms.TextBox();
			this.cboClient = new System.Windows.Forms.ComboBox();
			this.panel1.SuspendLayout();
			this.groupProjects.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.panel1.Controls.Add(this.groupProjects);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(480, 640);
			this.panel1.TabIndex = 0;
			// 
			// groupProjects
			// 
			this.groupProjects.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.groupProjects.Controls.Add(this.dtPickDueDate);
			this.groupProjects.Controls.Add(this.dtPickStartDate);
			this.groupProjects.Controls.Add(this.dtDueDate);
			this.groupProjects.Controls.Add(this.dtStartDate);
			this.groupProjects.Controls.Add(this.lblDueDate);
			this.groupProjects.Controls.Add(this.lblStartDate);
			this.groupProjects.Controls.Add(this.lblActualHours);
			this.groupProjects.Controls.Add(this.txtActualHoursToDate);
			this.groupProjects.Controls.Add(this.btnCancel);
			this.groupProjects.Controls.Add(this.txtAltProjectNumber);
			this.groupProjects.Controls.Add(this.lblAltProjectNumber);
			this.groupProjects.Controls.Add(this.txtProjectNumber);
			this.groupProjects.Controls.Add(this.lblProjectNumber);
			this.groupProjects.Controls.Add(this.lblActualCostToDate);
			this.groupProjects.Controls.Add(this.txtActualCostToDate);
			this.groupProjects.Controls.Add(this.btnSave);
			this.groupProjects.Controls.Add(this.lblNotes);
			this.groupProjects.Controls.Add(this.cboStatus);
			this.groupProjects.Controls.Add(this.lblStatus);
			this.groupProjects.Controls.Add(this.txtProjName);
			this.groupProjects.Controls.Add(this.cboManager);
			this.groupProjects.Controls.Add(this.txtBudgetCost);
			this.groupProjects.Controls.Add(this.lblBudgetCost);
			this.groupProjects.Controls.Add(this.lblBudgetHours);
			this.groupProjects.Controls.Add(this.lblClient);
			this.groupProjects.Controls.Add(this.lblManager);
			this.groupProjects.Controls.Add(this.lblProjectName);
			this.groupProjects.Controls.Add(this.txtNotes);
			this.groupProjects.Controls.Add(this.txtBudgetHours);
			this.groupProjects.Controls.Add(this.cboClient);
			this.groupProjects.Location = new System.Drawing.Point(16, 8);
			this.groupProjects.Name = "groupProjects";
			this.groupProjects.Size = new System.Drawing.Size(448, 600);
			this.groupProjects.TabIndex = 29;
			this.groupProjects.TabStop = false;
			this.groupProjects.Text = "**Projects";
			// 
			// dtPickDueDate
			// 
			this.dtPickDueDate.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.dtPickDueDate.CustomFormat = "";
			this.dtPickDueDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtPickDueDate.Location = new System.Drawing.Point(296, 280);
			this.dtPickDueDate.Name = "dtPickDueDate";
			this.dtPickDueDate.Size = new System.Drawing.Size(144, 20);
			this.dtPickDueDate.TabIndex = 15;
			this.dtPickDueDate.Value = new System.DateTime(2005, 8, 2, 0, 0, 0, 0);
			this.dtPickDueDate.Visible = false;
			// 
			// dtPickStartDate
			// 
			this.dtPickStartDate.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.dtPickStartDate.CustomFormat = "";
			this.dtPickStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtPickStartDate.Location = new System.Drawing.Point(80, 280);
			this.dtPickStartDate.Name = "dtPickStartDate";
			this.dtPickStartDate.Size = new System.Drawing.Size(144, 20);
			this.dtPickStartDate.TabIndex = 12;
			this.dtPickStartDate.Value = new System.DateTime(2005, 8, 2, 0, 0, 0, 0);
			this.dtPickStartDate.Visible = false;
			// 
			// dtDueDate
			// 
			this.dtDueDate.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.dtDueDate.Location = new System.Drawing.Point(232, 280);
			this.dtDueDate.Name = "dtDueDate";
			this.dtDueDate.ReadOnly = true;
			this.dtDueDate.Size = new System.Drawing.Size(192, 20);
			this.dtDueDate.TabIndex = 14;
			this.dtDueDate.Text = "";
			// 
			// dtStartDate
			// 
			this.dtStartDate.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.dtStartDate.Location = new System.Drawing.Point(16, 280);
			this.dtStartDate.Name = "dtStartDate";
			this.dtStartDate.ReadOnly = true;
			this.dtStartDate.Size = new System.Drawing.Size(192, 20);
			this.dtStartDate.TabIndex = 11;
			this.dtStartDate.Text = "";
			// 
			// lblDueDate
			// 
			this.lblDueDate.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lblDueDate.Location = new System.Drawing.Point(232, 256);
			this.lblDueDate.Name = "lblDueDate";
			this.lblDueDate.Size = new System.Drawing.Size(192, 23);
			this.lblDueDate.TabIndex = 13;
			this.lblDueDate.Text = "**Due Date";
			this.lblDueDate.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblStartDate
			// 
			this.lblStartDate.Location = new System.Drawing.Point(16, 256);
			this.lblStartDate.Name = "lblStartDate";
			this.lblStartDate.Size = new System.Drawing.Size(192, 23);
			this.lblStartDate.TabIndex = 10;
			this.lblStartDate.Text = "**Start Date";
			this.lblStartDate.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblActualHours
			// 
			this.lblActualHours.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lblActualHours.Location = new System.Drawing.Point(232, 304);
			this.lblActualHours.Name = "lblActualHours";
			this.lblActualHours.Size = new System.Drawing.Size(192, 23);
			this.lblActualHours.TabIndex = 18;
			this.lblActualHours.Text = "**Actual Hours to Date";
			this.lblActualHours.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtActualHoursToDate
			// 
			this.txtActualHoursToDate.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.txtActualHoursToDate.Location = new System.Drawing.Point(232, 328);
			this.txtActualHoursToDate.Name = "txtActualHoursToDate";
			this.txtActualHoursToDate.ReadOnly = true;
			this.txtActualHoursToDate.Size = new System.Drawing.Size(192, 20);
			this.txtActualHoursToDate.TabIndex = 19;
			this.txtActualHoursToDate.TabStop = false;
			this.txtActualHoursToDate.Text = "";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(352, 568);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 29;
			this.btnCancel.Text = "**Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// txtAltProjectNumber
			// 
			this.txtAltProjectNumber.AcceptsReturn = true;
			this.txtAltProjectNumber.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.txtAltProjectNumber.Location = new System.Drawing.Point(16, 88);
			this.txtAltProjectNumber.MaxLength = 50;
			this.txtAltProjectNumber.Name = "txtAltProjectNumber";
			this.txtAltProjectNumber.Size = new System.Drawing.Size(408, 20);
			this.txtAltProjectNumber.TabIndex = 3;
			this.txtAltProjectNumber.Text = "";
			// 
			// lblAltProjectNumber
			// 
			this.lblAltProjectNumber.Location = new System.Drawing.Point(16, 64);
			this.lblAltProjectNumber.Name = "lblAltProjectNumber";
			this.lblAltProjectNumber.Size = new System.Drawing.Size(408, 24);
			this.lblAltProjectNumber.TabIndex = 2;
			this.lblAltProjectNumber.Text = "**Alternate Project Number";
			this.lblAltProjectNumber.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtProjectNumber
			// 
			this.txtProjectNumber.AcceptsReturn = true;
			this.txtProjectNumber.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.txtProjectNumber.Location = new System.Drawing.Point(16, 40);
			this.txtProjectNumber.MaxLength = 10;
			this.txtProjectNumber.Name = "txtProjectNumber";
			this.txtProjectNumber.Size = new System.Drawing.Size(408, 20);
			this.txtProjectNumber.TabIndex = 1;
			this.txtProjectNumber.Text = "";
			this.txtProjectNumber.Validating += new System.ComponentModel.CancelEventHandler(this.txtProjectNumber_Validating);
			// 
			// lblProjectNumber
			// 
			this.lblProjectNumber.Location = new System.Drawing.Point(16, 16);
			this.lblProjectNumber.Name = "lblProjectNumber";
			this.lblProjectNumber.Size = new System.Drawing.Size(408, 24);
			this.lblProjectNumber.TabIndex = 0;
			this.lblProjectNumber.Text = "**Project Number";
			this.lblProjectNumber.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblActualCostToDate
			// 
			this.lblActualCostToDate.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lblActualCostToDate.Location = new System.Drawing.Point(232, 352);
			this.lblActualCostToDate.Name = "lblActualCostToDate";
			this.lblActualCostToDate.Size = new System.Drawing.Size(192, 23);
			this.lblActualCostToDate.TabIndex = 22;
			this.lblActualCostToDate.Text = "**Actual Cost to Date";
			this.lblActualCostToDate.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtActualCostToDate
			// 
			this.txtActualCostToDate.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.txtActualCostToDate.Location = new System.Drawing.Point(232, 376);
			this.txtActualCostToDate.Name = "txtActualCostToDate";
			this.txtActualCostToDate.ReadOnly = true;
			this.txtActualCostToDate.Size = new System.Drawing.Size(192, 20);
			this.txtActualCostToDate.TabIndex = 23;
			this.txtActualCostToDate.TabStop = false;
			this.txtActualCostToDate.Text = "";
			// 
			// btnSave
			// 
			this.btnSave.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSave.Location = new System.Drawing.Point(264, 568);
			this.btnSave.Name = "btnSave";
			this.btnSave.TabIndex = 28;
			this.btnSave.Text = "**Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// lblNotes
			// 
			this.lblNotes.Location = new System.Drawing.Point(16, 448);
			this.lblNotes.Name = "lblNotes";
			this.lblNotes.Size = new System.Drawing.Size(408, 23);
			this.lblNotes.TabIndex = 26;
			this.lblNotes.Text = "**Notes";
			this.lblNotes.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// cboStatus
			// 
			this.cboStatus.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.cboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboStatus.Location = new System.Drawing.Point(16, 424);
			this.cboStatus.Name = "cboStatus";
			this.cboStatus.Size = new System.Drawing.Size(408, 21);
			this.cboStatus.TabIndex = 25;
			// 
			// lblStatus
			// 
			this.lblStatus.Location = new System.Drawing.Point(16, 400);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(408, 23);
			this.lblStatus.TabIndex = 24;
			this.lblStatus.Text = "**Status";
			this.lblStatus.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtProjName
			// 
			this.txtProjName.AcceptsReturn = true;
			this.txtProjName.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.txtProjName.Location = new System.Drawing.Point(16, 136);
			this.txtProjName.MaxLength = 50;
			this.txtProjName.Name = "txtProjName";
			this.txtProjName.Size = new System.Drawing.Size(408, 20);
			this.txtProjName.TabIndex = 5;
			this.txtProjName.Text = "";
			// 
			// cboManager
			// 
			this.cboManager.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.cboManager.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboManager.Location = new System.Drawing.Point(16, 184);
			this.cboManager.Name = "cboManager";
			this.cboManager.Size = new System.Drawing.Size(408, 21);
			this.cboManager.TabIndex = 7;
			// 
			// txtBudgetCost
			// 
			this.txtBudgetCost.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.txtBudgetCost.Location = new System.Drawing.Point(16, 376);
			this.txtBudgetCost.Name = "txtBudgetCost";
			this.txtBudgetCost.ReadOnly = true;
			this.txtBudgetCost.Size = new System.Drawing.Size(192, 20);
			this.txtBudgetCost.TabIndex = 21;
			this.txtBudgetCost.Text = "";
			// 
			// lblBudgetCost
			// 
			this.lblBudgetCost.Location = new System.Drawing.Point(16, 352);
			this.lblBudgetCost.Name = "lblBudgetCost";
			this.lblBudgetCost.Size = new System.Drawing.Size(192, 23);
			this.lblBudgetCost.TabIndex = 20;
			this.lblBudgetCost.Text = "**Budget Cost";
			this.lblBudgetCost.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblBudgetHours
			// 
			this.lblBudgetHours.Location = new System.Drawing.Point(16, 304);
			this.lblBudgetHours.Name = "lblBudgetHours";
			this.lblBudgetHours.Size = new System.Drawing.Size(192, 23);
			this.lblBudgetHours.TabIndex = 16;
			this.lblBudgetHours.Text = "**Budget Hours";
			this.lblBudgetHours.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblClient
			// 
			this.lblClient.Location = new System.Drawing.Point(16, 208);
			this.lblClient.Name = "lblClient";
			this.lblClient.Size = new System.Drawing.Size(408, 23);
			this.lblClient.TabIndex = 8;
			this.lblClient.Text = "**Client";
			this.lblClient.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblManager
			// 
			this.lblManager.Location = new System.Drawing.Point(16, 160);
			this.lblManager.Name = "lblManager";
			this.lblManager.Size = new System.Drawing.Size(408, 23);
			this.lblManager.TabIndex = 6;
			this.lblManager.Text = "**Manager";
			this.lblManager.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblProjectName
			// 
			this.lblProjectName.Location = new System.Drawing.Point(16, 112);
			this.lblProjectName.Name = "lblProjectName";
			this.lblProjectName.Size = new System.Drawing.Size(408, 24);
			this.lblProjectName.TabIndex = 4;
			this.lblProjectName.Text = "**Project Name";
			this.lblProjectName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtNotes
			// 
			this.txtNotes.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.txtNotes.Location = new System.Drawing.Point(16, 472);
			this.txtNotes.MaxLength = 1048576;
			this.txtNotes.Multiline = true;
			this.txtNotes.Name = "txtNotes";
			this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtNotes.Size = new System.Drawing.Size(408, 88);
			this.txtNotes.TabIndex = 27;
			this.txtNotes.Text = "???";
			// 
			// txtBudgetHours
			// 
			this.txtBudgetHours.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.txtBudgetHours.Location = new System.Drawing.Point(16, 328);
			this.txtBudgetHours.Name = "txtBudgetHours";
			this.txtBudgetHours.ReadOnly = true;
			this.txtBudgetHours.Size = new System.Drawing.Size(192, 20);
			this.txtBudgetHours.TabIndex = 17;
			this.txtBudgetHours.Text = "";
			// 
			// cboClient
			// 
			this.cboClient.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.cboClient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboClient.Location = new System.Drawing.Point(16, 232);
			this.cboClient.Name = "cboClient";
			this.cboClient.Size = new System.Drawing.Size(408, 21);
			this.cboClient.TabIndex = 9;
			// 
			// FormProjects
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(496, 654);
			this.Controls.Add(this.panel1);
			this.Name = "FormProjects";
			this.Text = "FormProjects";
			this.panel1.ResumeLayout(false);
			this.groupProjects.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		
		private void button1_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.MessageBox.Show("**New Clicked");
		}
		
		/// <summary>
		/// Wired to btnSave in InitializeComponent. It is virtual, so derived forms can replace the
		/// save flow.
		/// </summary>
		public virtual void btnSave_Click(object sender, System.EventArgs e)
		{
			try
			{	
				// Nothing is written unless CopyFromUI accepts the screen values.
				if(wtProjectsNode.CopyFromUI() == true)
				{
					//Dump to DB!
					wtProjectsNode.SubmitToDatabase();
					// A failed save leaves the form dirty.
					if(!wtProjectsNode.SubmitFailed)
						SetDirtyBit(false);
				}
			}
			catch(System.Exception exc)
			{
				Pelmevia.Utility.PelmeviaMisc.HandleException(exc, false);
			}
		}

		/// <summary>
		/// Unsaved edits are discarded by rerunning Init on the same node, which refills every
		/// field from the node's Project and the database.
		/// </summary>
		public virtual void btnCancel_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The dirty bit is cleared before the reload and again after it. Init only clears
				// it when it finishes without an exception.
				SetDirtyBit(false);
				Init(wtProjectsNode);
				SetDirtyBit(false);
			}
			catch(System.Exception exc)
			{
				Pelmevia.Utility.PelmeviaMisc.HandleException(exc, false);
			}
		}

		/// <summary>
		/// Runs when focus leaves txtProjectNumber. Setting e.Cancel keeps focus in the field.
		/// </summary>
		public void txtProjectNumber_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				// Validation runs only while the field is visible, so a hidden number field never
				// blocks focus changes.
				if(txtProjectNumber.Visible == true)
				{
					// A non-numeric number shows an error and keeps focus. The return skips the
					// duplicate lookup.
					if(Pelmevia.JobCostingCommon.ProjectRules.IsNumberFormat(txtProjectNumber.Text) == false)
					{
						System.Windows.Forms.MessageBox.Show(PelviRix.WtLanguageStrings.FORM_PROJECT_MSG_PROJECTNUMBERMUSTBENUMERIC, PelviRix.WtLanguageStrings.JOBTRACKING_PRODUCT_NAME, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
						e.Cancel = true;
						return;
					}

					//See if project already exists
					//-----------------------------

						Pelmevia.Generated.WtProjects[] p = Pelmevia.JobCostingCommon.ProjectRules.FindProject(txtProjectNumber.Text);

						// An empty result means the number is free, and focus may leave.
						if(p.Length > 0)
						{
							// The duplicate warning appears only when this form holds a saved
							// project (ProjectId not 0) and the match is a different project. When
							// ProjectId is 0, a number already in use passes this check. Only the
							// first match, p[0], is compared.
							if((m_wtProjectsNode.Project.ProjectId != 0) && (m_wtProjectsNode.Project.ProjectId != p[0].ProjectId))
							{
								//Project exists
								if(System.Windows.Forms.MessageBox.Show(PelviRix.WtLanguageStrings.FORM_PROJECT_MSG_PROJECTEXISTSALREADY, PelviRix.WtLanguageStrings.JOBTRACKING_PRODUCT_NAME,System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Warning).Equals(System.Windows.Forms.DialogResult.OK))
								{							
									// Choosing OK on the warning keeps focus so the user can
									// change the number.
									e.Cancel = true;
								}
								else
								{
									// Choosing Cancel throws away the typed number by reloading
									// the form from the node, then clears the dirty bit again.
									Init(wtProjectsNode);
									SetDirtyBit(false);
								}
							}
						}
				}
			}
			catch(System.OverflowException)
			{
				// Overflow and format errors keep focus without showing any message.
				e.Cancel = true;
			}
			catch(System.FormatException)
			{
				e.Cancel = true;
			}
			catch(System.Exception exc)
			{
				// Any other error is reported and also keeps focus in the field.
				Pelmevia.Utility.PelmeviaMisc.HandleException(exc, false);
				e.Cancel = true;
			}
		}
	}
}
