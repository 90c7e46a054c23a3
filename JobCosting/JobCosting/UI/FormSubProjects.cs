/*
 * Shows one subproject for editing and saves it back. A constructor builds the controls and calls
 * Init with a WtFormSubProjectsNode. Init fills the fields from that node's SubProject, looks up
 * actual cost and hours and the status list, links the node back to the form and clears the dirty
 * bit. Save asks the node to copy the form's values and submit them, while Cancel runs Init again
 * on the same node. The node, the tree node taken from it and the status array are the state these
 * calls share.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;

using PelviRix;
using Pelmevia.Utility;
using Pelmevia.DataAccess;
using Pelmevia.Generated;

namespace Pelmevia.JobCosting.UI
{
	/// <summary>
	/// Field watching, dirty-bit handling, date checks and note loading come from the base classes.
	/// This class wires them to its own controls.
	/// </summary>
	public class FormSubProjects : FormCommon
	{
		public System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.GroupBox groupProjects;

		public System.Windows.Forms.TextBox	txtSubProjName;
		private System.Windows.Forms.Label	lblSubprojectName;

		private System.Windows.Forms.Label		lblNotes;
		private System.Windows.Forms.Button		btnSave;
		public System.Windows.Forms.ComboBox	cboStatus;
		private System.Windows.Forms.Label		lblStatus;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Copied from the node in Init. This form only stores it and hands it out through
		/// TreeNodeSource.
		/// </summary>
		private TreeNode m_tnSource = null;
		/// <summary>
		/// Filled in Init in the same order as the cboStatus items, so an index into the combo box
		/// also indexes this array.
		/// </summary>
		private WtSubprojectStatus[] m_arSubProjectStatus;
		private System.Windows.Forms.Button btnCancel;
		public System.Windows.Forms.TextBox txtNotes;
		public WtDateTimePicker dtDueDate;
		private System.Windows.Forms.Label lblDueDate;
		private System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.Label lblActualHours;
		public System.Windows.Forms.TextBox txtActualHoursToDate;
		private System.Windows.Forms.Label lblActualCostToDate;
		public System.Windows.Forms.TextBox txtActualCostToDate;
		public System.Windows.Forms.TextBox txtBudgetCost;
		private System.Windows.Forms.Label lblBudgetCost;
		private System.Windows.Forms.Label lblBudgetHours;
		public System.Windows.Forms.TextBox txtBudgetHours;
		public WtDateTimePicker dtStartDate;
		/// <summary>
		/// Set by Init. Save and Cancel both act on this node.
		/// </summary>
		private WtFormSubProjectsNode m_WtvSubprojectsNode;

		public TreeNode TreeNodeSource
		{
			set{m_tnSource = value;}
			get{return m_tnSource;}
		}

		/// <summary>
		/// Read-only from outside. Each run of Init replaces it with a freshly retrieved array.
		/// </summary>
		public WtSubprojectStatus[] arSubProjectStatus
		{
			get{return m_arSubProjectStatus;}
		}

		public WtFormSubProjectsNode WtvSubprojectsNode
		{
			set{m_WtvSubprojectsNode = value;}
			get {return m_WtvSubprojectsNode;}
		}


		/// <summary>
		/// Any failure here is passed to HandleException with false. Init then carries on with the
		/// labels that were set before the failure.
		/// </summary>
		private void LoadLanguageStrings()
		{
			try
			{
				groupProjects.Text								= WtLanguageStrings.FORM_SUBPROJECTS_GROUP;
				lblSubprojectName.Text							= WtLanguageStrings.FORM_SUBPROJECTS_LABEL_SUBPROJECTNAME;
				lblNotes.Text									= WtLanguageStrings.FORM_SUBPROJECTS_LABEL_NOTES;
				btnSave.Text									= WtLanguageStrings.BUTTON_SAVE;
				btnCancel.Text									= WtLanguageStrings.BUTTON_CANCEL;
				lblStatus.Text									= WtLanguageStrings.FORM_PROJECTS_LABEL_STATUS;
				lblActualCostToDate.Text						= WtLanguageStrings.FORM_PROJECTS_ACTUALCOSTTODATE;
				lblActualHours.Text								= WtLanguageStrings.FORM_PROJECTS_ACTUALHOURSTODATE;
				lblBudgetHours.Text								= WtLanguageStrings.FORM_PROJECTS_BUDGETHOURS;
				lblBudgetCost.Text								= WtLanguageStrings.FORM_PROJECTS_BUDGETCOST;
				lblStartDate.Text								= WtLanguageStrings.FORM_PROJECTS_STARTDATE;
				lblDueDate.Text									= WtLanguageStrings.FORM_PROJECTS_DUEDATE;

				//This form has the same language strings as FormProjects, intentionally
			}
			catch (Exception exception)
			{
				PelmeviaMisc.HandleException(exception, false);
			}

		}
		
		
		
		/// <summary>
		/// Save and Cancel are registered to be told of dirty-bit changes. The name box and the two
		/// actual-to-date boxes are not watched, and the designer makes them read-only.
		/// </summary>
		private void AddDirtyBitProcessing()
		{
			try 
			{
				// Budget fields are watched as NumericFloat, while the dates, notes and status are
				// watched with their default types.
				WatchControl(txtBudgetCost, FieldDataType.NumericFloat);
				WatchControl(txtBudgetHours, FieldDataType.NumericFloat);
				WatchControl(this.dtStartDate);
				WatchControl(this.dtDueDate);
				WatchControl(this.txtNotes);
				WatchControl(this.cboStatus);
			
				AddDirtyBitNotifyButton(btnSave);
				AddDirtyBitNotifyButton(btnCancel);
			}	
			catch (Exception exception)
			{
				PelmeviaMisc.HandleException(exception, false);
			}
		}


		/// <summary>
		/// Replaces the empty CustomFormat that InitializeComponent gives both pickers.
		/// </summary>
		private void InitFieldsLayout()
		{
			try
			{
				this.dtStartDate.Format = DateTimePickerFormat.Custom;
				// Each date picker uses the user's short date pattern, so no time part is shown.
				this.dtStartDate.CustomFormat = System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern;

				this.dtDueDate.Format = DateTimePickerFormat.Custom;
				this.dtDueDate.CustomFormat = System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern;

				//user should not be able to edit this info, it's done through Projects
				txtActualHoursToDate.TabStop = false;
				txtActualCostToDate.TabStop = false;
				
			}	
			catch (Exception exception)
			{
				PelmeviaMisc.HandleException(exception, false);
			}
		}	


		private void OnTextValidate(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// This runs when either date picker loses focus. Cancelling the event keeps focus on
			// that picker until the start and due dates pass CheckFromToDates.
			if (FormCommon.CheckFromToDates(this.dtStartDate.Value, this.dtDueDate.Value) == false)
				e.Cancel = true;
		}

		/// <summary>
		/// Steps run in a fixed order: labels, watches and layout first, then the values, and
		/// SetDirtyBit(false) last. Everything runs inside one try, so a failure at any step leaves
		/// the later fields as they were.
		/// </summary>
		public void Init(WtFormSubProjectsNode p)
		{
			try
			{
				LoadLanguageStrings();
				AddDirtyBitProcessing();
				// With this off, clicking Cancel does not raise Validating on a date picker that
				// holds focus, so Cancel still works while the dates fail CheckFromToDates.
				btnCancel.CausesValidation=false;
				InitFieldsLayout();

				this.dtStartDate.Validating += new CancelEventHandler(OnTextValidate);
				this.dtDueDate.Validating += new CancelEventHandler(OnTextValidate);

				// The node keeps a back-reference to this form, and CopyFromUI reads from that
				// form when saving.
				p.formSubprojects = this;
				
				this.TreeNodeSource = p.TreeNodeSource;

				this.WtvSubprojectsNode = p;

				// The template number and name are joined by " - ". For example, number 4 and name
				// Framing give "4 - Framing".
				txtSubProjName.Text = p.SubProject.SubprojectTemplateNumber + " - " + p.SubProject.SubprojectName;
				txtBudgetCost.Text = FormCommon.getStrFloat2(p.SubProject.SubprojectBudgetCost);
				txtBudgetHours.Text = FormCommon.getStrFloat2(p.SubProject.SubprojectBudgetHours);
				// A stored date earlier than the picker's MinDate would make setting Value throw,
				// so server time is shown in its place. This covers unset dates that hold
				// DateTime.MinValue.
				this.dtStartDate.Value = p.SubProject.SubprojectStartDate.Date < this.dtStartDate.MinDate ? PelmeviaMisc.GetServerTime():p.SubProject.SubprojectStartDate.Date;
				this.dtDueDate.Value = p.SubProject.SubprojectDueDate.Date < this.dtDueDate.MinDate ? PelmeviaMisc.GetServerTime():p.SubProject.SubprojectDueDate.Date;
				
				WtvSubprojectsActualCost cost = new WtvSubprojectsActualCost();
				// Actual cost and hours are looked up by job number alone, not by subproject id.
				cost.AddKeyField("job_number");
				cost.JobNumber = p.SubProject.JobNumber;
				cost.Retrieve();

				txtActualCostToDate.Text = FormCommon.getStrFloat2(cost.TotalCost);
				txtActualHoursToDate.Text = FormCommon.getStrFloat2(cost.TotalHours);

				// No key fields are added before RetrieveArray. Its result becomes both
				// m_arSubProjectStatus and the combo box list.
				WtSubprojectStatus status = new WtSubprojectStatus();
				m_arSubProjectStatus = status.RetrieveArray();

				// The list is cleared first because Init runs again on Cancel, and without this
				// the status entries would be added twice.
				cboStatus.Items.Clear();

				foreach (WtSubprojectStatus wttag in m_arSubProjectStatus)
					cboStatus.Items.Add(wttag.SubprojectStatusDesc);

				// A second object fetches only the stored status, keyed on its id, so its
				// description can be matched against the list just filled.
				WtSubprojectStatus status2 = new WtSubprojectStatus();
				status2.ClearKeys();
				status2.AddKeyField("subproject_status_id");
				// The status id is converted with the current culture. If the stored value is not
				// a valid integer, the exception goes to the handler and the rest of Init is
				// skipped.
				status2.SubprojectStatusId = Convert.ToInt32(p.SubProject.SubprojectStatusId, System.Globalization.CultureInfo.CurrentCulture);
				status2.Retrieve();

				cboStatus.Text = status2.SubprojectStatusDesc;
				// Selecting by exact description makes the list index match the stored status. If
				// no entry matches, FindStringExact returns -1 and nothing is selected.
				cboStatus.SelectedIndex = cboStatus.FindStringExact(cboStatus.Text);

				// Fills txtNotes through the base class's LoadNotes, keyed by SubprojectNotesId.
				this.LoadNotes(3000, p.SubProject.SubprojectNotesId, this.txtNotes);

				// Filling the fields above fires the watched controls' change events, so the dirty
				// bit is cleared last. Otherwise a freshly loaded form would show unsaved changes.
				SetDirtyBit(false);
			}
			catch (Exception exception)
			{
				PelmeviaMisc.HandleException(exception, false);
			}

		}
				  
		public FormSubProjects()
		{
			
			// InitializeComponent must run before Init in both constructors, because Init reads
			// and writes the controls it creates.
			InitializeComponent();
			// The parameterless constructor passes an empty node, so Init works on a subproject
			// with no loaded data.
			Init(new WtFormSubProjectsNode());

		}

		public FormSubProjects(WtFormSubProjectsNode f)
		{
			
			InitializeComponent();
			Init(f);


		}

		/// <summary>
		/// Disposes the designer's component container only when called with disposing true, then
		/// always passes the call to the base class.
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
		/// <summary>
		/// Builds and lays out the controls. LoadLanguageStrings replaces the "**" texts, and
		/// InitFieldsLayout sets the date formats again. The actual-hours and actual-cost boxes are
		/// made ReadOnly here, and InitFieldsLayout also takes them out of the tab order.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupProjects = new System.Windows.Forms.GroupBox();
			this.dtDueDate = new Pelmevia.Utility.WtDateTimePicker();
			this.lblDueDate = new System.Windows.Forms.Label();
			this.dtStartDate = new Pelmevia.Utility.WtDateTimePicker();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.lblActualHours = new System.Windows.Forms.Label();
			this.txtActualHoursToDate = new System.Windows.Forms.TextBox();
			this.lblActualCostToDate = new System.Windows.Forms.Label();
			this.txtActualCostToDate = new System.Windows.Forms.TextBox();
			this.txtBudgetCost = new System.Windows.Forms.TextBox();
			this.lblBudgetCost = new System.Windows.Forms.Label();
			this.lblBudgetHours = new System.Windows.Forms.Label();
			this.txtBudgetHours = new System.Windows.Forms.TextBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.cboStatus = new System.Windows.Forms.ComboBox();
			this.lblStatus = new System.Windows.Forms.Label();
			this.btnSave = new System.Windows.Forms.Button();
			this.lblNotes = new System.Windows.Forms.Label();
			this.txtNotes = new System.Windows.Forms.TextBox();
			this.txtSubProjName = new System.Windows.Forms.TextBox();
			this.lblSubprojectName = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.groupProjects.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.panel1.Controls.Add(this.groupProjects);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(480, 640);
			this.panel1.TabIndex = 0;
			// 
			// groupProjects
			// 
			this.groupProjects.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.groupProjects.Controls.Add(this.dtDueDate);
			this.groupProjects.Controls.Add(this.lblDueDate);
			this.groupProjects.Controls.Add(this.dtStartDate);
			this.groupProjects.Controls.Add(this.lblStartDate);
			this.groupProjects.Controls.Add(this.lblActualHours);
			this.groupProjects.Controls.Add(this.txtActualHoursToDate);
			this.groupProjects.Controls.Add(this.lblActualCostToDate);
			this.groupProjects.Controls.Add(this.txtActualCostToDate);
			this.groupProjects.Controls.Add(this.txtBudgetCost);
			this.groupProjects.Controls.Add(this.lblBudgetCost);
			this.groupProjects.Controls.Add(this.lblBudgetHours);
			this.groupProjects.Controls.Add(this.txtBudgetHours);
			this.groupProjects.Controls.Add(this.btnCancel);
			this.groupProjects.Controls.Add(this.cboStatus);
			this.groupProjects.Controls.Add(this.lblStatus);
			this.groupProjects.Controls.Add(this.btnSave);
			this.groupProjects.Controls.Add(this.lblNotes);
			this.groupProjects.Controls.Add(this.txtNotes);
			this.groupProjects.Controls.Add(this.txtSubProjName);
			this.groupProjects.Controls.Add(this.lblSubprojectName);
			this.groupProjects.Location = new System.Drawing.Point(16, 8);
			this.groupProjects.Name = "groupProjects";
			this.groupProjects.Size = new System.Drawing.Size(448, 600);
			this.groupProjects.TabIndex = 0;
			this.groupProjects.TabStop = false;
			this.groupProjects.Text = "**Subprojects";
			// 
			// dtDueDate
			// 
			this.dtDueDate.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.dtDueDate.CustomFormat = "";
			this.dtDueDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtDueDate.Location = new System.Drawing.Point(232, 96);
			this.dtDueDate.Name = "dtDueDate";
			this.dtDueDate.Size = new System.Drawing.Size(192, 20);
			this.dtDueDate.TabIndex = 5;
			this.dtDueDate.Value = new System.DateTime(2005, 2, 8, 0, 0, 0, 0);
			// 
			// lblDueDate
			// 
			this.lblDueDate.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.lblDueDate.Location = new System.Drawing.Point(232, 72);
			this.lblDueDate.Name = "lblDueDate";
			this.lblDueDate.Size = new System.Drawing.Size(192, 23);
			this.lblDueDate.TabIndex = 4;
			this.lblDueDate.Text = "**Due Date";
			this.lblDueDate.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// dtStartDate
			// 
			this.dtStartDate.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.dtStartDate.CustomFormat = "";
			this.dtStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtStartDate.Location = new System.Drawing.Point(16, 96);
			this.dtStartDate.Name = "dtStartDate";
			this.dtStartDate.Size = new System.Drawing.Size(192, 20);
			this.dtStartDate.TabIndex = 3;
			this.dtStartDate.Value = new System.DateTime(2005, 2, 8, 0, 0, 0, 0);
			// 
			// lblStartDate
			// 
			this.lblStartDate.Location = new System.Drawing.Point(16, 72);
			this.lblStartDate.Name = "lblStartDate";
			this.lblStartDate.Size = new System.Drawing.Size(192, 23);
			this.lblStartDate.TabIndex = 2;
			this.lblStartDate.Text = "**Start Date";
			this.lblStartDate.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblActualHours
			// 
			this.lblActualHours.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.lblActualHours.Location = new System.Drawing.Point(232, 120);
			this.lblActualHours.Name = "lblActualHours";
			this.lblActualHours.Size = new System.Drawing.Size(192, 23);
			this.lblActualHours.TabIndex = 8;
			this.lblActualHours.Text = "**Actual Hours to Date";
			this.lblActualHours.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtActualHoursToDate
			// 
			this.txtActualHoursToDate.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.txtActualHoursToDate.Location = new System.Drawing.Point(232, 144);
			this.txtActualHoursToDate.Name = "txtActualHoursToDate";
			this.txtActualHoursToDate.ReadOnly = true;
			this.txtActualHoursToDate.Size = new System.Drawing.Size(192, 20);
			this.txtActualHoursToDate.TabIndex = 9;
			this.txtActualHoursToDate.Text = "";
			// 
			// lblActualCostToDate
			// 
			this.lblActualCostToDate.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.lblActualCostToDate.Location = new System.Drawing.Point(232, 168);
			this.lblActualCostToDate.Name = "lblActualCostToDate";
			this.lblActualCostToDate.Size = new System.Drawing.Size(192, 23);
			this.lblActualCostToDate.TabIndex = 12;
			this.lblActualCostToDate.Text = "**Actual Cost to Date";
			this.lblActualCostToDate.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtActualCostToDate
			// 
			this.txtActualCostToDate.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.txtActualCostToDate.Location = new System.Drawing.Point(232, 192);
			this.txtActualCostToDate.Name = "txtActualCostToDate";
			this.txtActualCostToDate.ReadOnly = true;
			this.txtActualCostToDate.Size = new System.Drawing.Size(192, 20);
			this.txtActualCostToDate.TabIndex = 13;
			this.txtActualCostToDate.Text = "";
			// 
			// txtBudgetCost
			// 
			this.txtBudgetCost.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.txtBudgetCost.Location = new System.Drawing.Point(16, 192);
			this.txtBudgetCost.Name = "txtBudgetCost";
			this.txtBudgetCost.Size = new System.Drawing.Size(192, 20);
			this.txtBudgetCost.TabIndex = 11;
			this.txtBudgetCost.Text = "";
			// 
			// lblBudgetCost
			// 
			this.lblBudgetCost.Location = new System.Drawing.Point(16, 168);
			this.lblBudgetCost.Name = "lblBudgetCost";
			this.lblBudgetCost.Size = new System.Drawing.Size(192, 23);
			this.lblBudgetCost.TabIndex = 10;
			this.lblBudgetCost.Text = "**Budget Cost";
			this.lblBudgetCost.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblBudgetHours
			// 
			this.lblBudgetHours.Location = new System.Drawing.Point(16, 120);
			this.lblBudgetHours.Name = "lblBudgetHours";
			this.lblBudgetHours.Size = new System.Drawing.Size(192, 23);
			this.lblBudgetHours.TabIndex = 6;
			this.lblBudgetHours.Text = "**Budget Hours";
			this.lblBudgetHours.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtBudgetHours
			// 
			this.txtBudgetHours.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.txtBudgetHours.Location = new System.Drawing.Point(16, 144);
			this.txtBudgetHours.Name = "txtBudgetHours";
			this.txtBudgetHours.Size = new System.Drawing.Size(192, 20);
			this.txtBudgetHours.TabIndex = 7;
			this.txtBudgetHours.Text = "";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(352, 568);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 19;
			this.btnCancel.Text = "**Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// cboStatus
			// 
			this.cboStatus.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.cboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboStatus.Location = new System.Drawing.Point(16, 240);
			this.cboStatus.Name = "cboStatus";
			this.cboStatus.Size = new System.Drawing.Size(408, 21);
			this.cboStatus.TabIndex = 15;
			// 
			// lblStatus
			// 
			this.lblStatus.Location = new System.Drawing.Point(16, 216);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(408, 23);
			this.lblStatus.TabIndex = 14;
			this.lblStatus.Text = "**Status";
			this.lblStatus.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSave.Location = new System.Drawing.Point(264, 568);
			this.btnSave.Name = "btnSave";
			this.btnSave.TabIndex = 18;
			this.btnSave.Text = "**Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// lblNotes
			// 
			this.lblNotes.Location = new System.Drawing.Point(16, 264);
			this.lblNotes.Name = "lblNotes";
			this.lblNotes.Size = new System.Drawing.Size(408, 23);
			this.lblNotes.TabIndex = 16;
			this.lblNotes.Text = "**Notes";
			this.lblNotes.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtNotes
			// 
			this.txtNotes.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.txtNotes.Location = new System.Drawing.Point(16, 288);
			this.txtNotes.MaxLength = 1048576;
			this.txtNotes.Multiline = true;
			this.txtNotes.Name = "txtNotes";
			this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtNotes.Size = new System.Drawing.Size(408, 184);
			this.txtNotes.TabIndex = 17;
			this.txtNotes.Text = "???";
			// 
			// txtSubProjName
			// 
			this.txtSubProjName.AcceptsReturn = true;
			this.txtSubProjName.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.txtSubProjName.Location = new System.Drawing.Point(16, 48);
			this.txtSubProjName.Name = "txtSubProjName";
			this.txtSubProjName.ReadOnly = true;
			this.txtSubProjName.Size = new System.Drawing.Size(408, 20);
			this.txtSubProjName.TabIndex = 1;
			this.txtSubProjName.Text = "";
			// 
			// lblSubprojectName
			// 
			this.lblSubprojectName.Location = new System.Drawing.Point(16, 24);
			this.lblSubprojectName.Name = "lblSubprojectName";
			this.lblSubprojectName.Size = new System.Drawing.Size(408, 24);
			this.lblSubprojectName.TabIndex = 0;
			this.lblSubprojectName.Text = "**Subproject Name";
			this.lblSubprojectName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// FormSubProjects
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(496, 654);
			this.Controls.Add(this.panel1);
			this.Name = "FormSubProjects";
			this.Text = "FormSubProjects";
			this.panel1.ResumeLayout(false);
			this.groupProjects.ResumeLayout(false);
			this.ResumeLayout(false);

		}


		/// <summary>
		/// CopyFromUI runs first, so the node holds the form's current values when SubmitToDatabase
		/// runs.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The dirty bit is cleared before the copy and submit as well as after. If either
				// step throws, the handler catches the exception and the form is marked dirty again.
				SetDirtyBit(false);

				//copy new updated data from UI fields
				WtvSubprojectsNode.CopyFromUI();

				//update the db
				WtvSubprojectsNode.SubmitToDatabase();

				// Reached only when both calls returned without throwing.
				SetDirtyBit(false);
			}
			catch (Exception exception)
			{
				SetDirtyBit(true);
				PelmeviaMisc.HandleException(exception, false);
			}
		}

		
		/// <summary>
		/// The dirty bit is cleared before Init so the reload starts clean, and again after it.
		/// Init catches its own exceptions and can stop before reaching its final SetDirtyBit.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			try
			{
				SetDirtyBit(false);
				// Cancel re-runs Init with the same node, so the stored values are reloaded from
				// the database. Init also re-registers the dirty-bit watches and the date
				// Validating handlers each time it runs.
				Init(WtvSubprojectsNode);
				SetDirtyBit(false);
			}
			catch (Exception exception)
			{
				PelmeviaMisc.HandleException(exception, false);
			}
		}
	}
}
