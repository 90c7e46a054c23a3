/*
 * Shows one employee's punches for a single day in a read-only dialog: a time-in and time-out row
 * per punch, plus the project and subproject of the selected punch. The caller sets CallerForm,
 * CurrentEmployee and CurrentDate before showing it. The Load handler then sets the localized text
 * and icon, centres the dialog, fills the employee and date boxes, loads the punches and selects
 * the first row. Selecting a row copies its job number into CurrentJobNumber and runs three
 * lookups in turn: subproject by job number, template by template id, and project by project id.
 * The load steps and the selection handler each catch and report their own exceptions, so the
 * dialog still opens when a step fails.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.Common;
using System.Data.SqlClient;
using System.Resources;
using Pelmevia.DataAccess;
using Pelmevia.Generated;
using Pelmevia.JobCostingCommon;
using PelviRix;
using Pelmevia.Utility;

namespace Pelmevia.JobCosting.UI
{
	/// <summary>
	/// Summary description for DialogViewPunches.
	/// </summary>
	public class DialogViewPunches : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.Button btnOK;
		private System.ComponentModel.Container components;

		/// <summary>
		/// Must be a FormViewJobEmployeeTotals with its own CallerForm set, for CenterForm.
		/// </summary>
		private System.Windows.Forms.Form m_fCaller;
		public System.Windows.Forms.Form CallerForm
		{
			get
			{
				return m_fCaller;
			}
			set
			{
				m_fCaller = value;
			}
		}

		private WtEmployee m_wtEmployee;
		/// <summary>
		/// Must be set before the dialog loads, because LoadTimeCardData reads its EmpKey to filter
		/// the punches.
		/// </summary>
		public WtEmployee CurrentEmployee
		{
			get
			{
				return m_wtEmployee;
			}
			set
			{
				m_wtEmployee = value;
			}
		}

		/// <summary>
		/// Defaults to the moment the dialog is constructed; the whole value, time included, is
		/// assigned to the punch_day key.
		/// </summary>
		private System.DateTime m_dtCurrentDateTime = DateTime.Now;
		public System.DateTime CurrentDate
		{
			get
			{
				return m_dtCurrentDateTime;
			}
			set
			{
				m_dtCurrentDateTime = value;
			}
		}

		/// <summary>
		/// Set from the selected punch; an empty value skips the project and subproject lookups.
		/// </summary>
		private string m_sJobNumber = string.Empty;
		public string CurrentJobNumber
		{
			get
			{
				return m_sJobNumber;
			}
			set
			{
				m_sJobNumber = value;
			}
		}

		/// <summary>
		/// Centres over the caller's own caller rather than over CallerForm, using only that form's
		/// position and size.
		/// </summary>
		private void CenterForm()
		{
			try
			{
				// Any other caller type throws here; the error is reported and the dialog keeps
				// its default position.
				FormViewJobEmployeeTotals fEmpTotal = (FormViewJobEmployeeTotals) this.CallerForm;
				System.Windows.Forms.Form fAdmin = fEmpTotal.CallerForm;
				// Example: an admin form at (100, 50) sized 800×600 and a dialog sized 300×500
				// give X = 100 + 400 - 150 = 350 and Y = 50 + 300 - 250 = 100.
				this.Location = new Point( fAdmin.Location.X + fAdmin.Width / 2 - this.Width / 2, fAdmin.Location.Y + fAdmin.Height / 2 - this.Height / 2 );
			}
			catch( Exception ex )
			{
				PelmeviaMisc.HandleException( ex, false );		
			}
		}


		private System.Windows.Forms.TextBox txtSubproject;
		private System.Windows.Forms.TextBox txtProject;
		private System.Windows.Forms.TextBox txtEmployee;
		private System.Windows.Forms.TextBox txtDate;
		private System.Windows.Forms.ListView listViewTimeCard;
		private System.Windows.Forms.Label lblEmployee;
		private System.Windows.Forms.Label lblDay;
		private System.Windows.Forms.Label lblProject;
		private System.Windows.Forms.Label lblSubproject;
		private System.Windows.Forms.Label lblAllocatedTime;
		private Button btnHelp;
		/// <summary>
		/// True except while base.ProcessDialogKey runs inside ProcessDialogKey.
		/// </summary>
		private bool m_bProcessKeys = true;

		/// <summary>
		/// Only builds the controls. Nothing is read until the Load event, so the properties can be
		/// set after construction.
		/// </summary>
		public DialogViewPunches()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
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
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnHelp = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.lblAllocatedTime = new System.Windows.Forms.Label();
			this.txtSubproject = new System.Windows.Forms.TextBox();
			this.lblSubproject = new System.Windows.Forms.Label();
			this.txtProject = new System.Windows.Forms.TextBox();
			this.lblProject = new System.Windows.Forms.Label();
			this.listViewTimeCard = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.txtDate = new System.Windows.Forms.TextBox();
			this.lblDay = new System.Windows.Forms.Label();
			this.txtEmployee = new System.Windows.Forms.TextBox();
			this.lblEmployee = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point( 16, 432 );
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size( 256, 8 );
			this.groupBox1.TabIndex = 10;
			this.groupBox1.TabStop = false;
			// 
			// btnHelp
			// 
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point( 16, 456 );
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.TabIndex = 11;
			this.btnHelp.Text = "**Help";
			this.btnHelp.Click += new System.EventHandler( this.btnHelp_Click );
			// 
			// btnOK
			// 
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOK.Location = new System.Drawing.Point( 200, 456 );
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 12;
			this.btnOK.Text = "**OK";
			this.btnOK.Click += new System.EventHandler( this.btnOK_Click );
			// 
			// lblAllocatedTime
			// 
			this.lblAllocatedTime.Location = new System.Drawing.Point( 16, 200 );
			this.lblAllocatedTime.Name = "lblAllocatedTime";
			this.lblAllocatedTime.Size = new System.Drawing.Size( 256, 23 );
			this.lblAllocatedTime.TabIndex = 8;
			this.lblAllocatedTime.Text = "**Allocated Time";
			this.lblAllocatedTime.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtSubproject
			// 
			this.txtSubproject.Location = new System.Drawing.Point( 16, 176 );
			this.txtSubproject.Name = "txtSubproject";
			this.txtSubproject.ReadOnly = true;
			this.txtSubproject.Size = new System.Drawing.Size( 256, 20 );
			this.txtSubproject.TabIndex = 7;
			this.txtSubproject.Text = "";
			// 
			// lblSubproject
			// 
			this.lblSubproject.Location = new System.Drawing.Point( 16, 152 );
			this.lblSubproject.Name = "lblSubproject";
			this.lblSubproject.Size = new System.Drawing.Size( 256, 23 );
			this.lblSubproject.TabIndex = 6;
			this.lblSubproject.Text = "**Subproject";
			this.lblSubproject.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtProject
			// 
			this.txtProject.Location = new System.Drawing.Point( 16, 128 );
			this.txtProject.Name = "txtProject";
			this.txtProject.ReadOnly = true;
			this.txtProject.Size = new System.Drawing.Size( 256, 20 );
			this.txtProject.TabIndex = 5;
			this.txtProject.Text = "";
			// 
			// lblProject
			// 
			this.lblProject.Location = new System.Drawing.Point( 16, 104 );
			this.lblProject.Name = "lblProject";
			this.lblProject.Size = new System.Drawing.Size( 256, 23 );
			this.lblProject.TabIndex = 4;
			this.lblProject.Text = "**Project";
			this.lblProject.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// listViewTimeCard
			// 
			this.listViewTimeCard.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
																								 this.columnHeader1,
																								 this.columnHeader2} );
			this.listViewTimeCard.FullRowSelect = true;
			this.listViewTimeCard.GridLines = true;
			this.listViewTimeCard.HideSelection = false;
			this.listViewTimeCard.Location = new System.Drawing.Point( 16, 224 );
			this.listViewTimeCard.MultiSelect = false;
			this.listViewTimeCard.Name = "listViewTimeCard";
			this.listViewTimeCard.Size = new System.Drawing.Size( 256, 192 );
			this.listViewTimeCard.TabIndex = 9;
			this.listViewTimeCard.View = System.Windows.Forms.View.Details;
			this.listViewTimeCard.SelectedIndexChanged += new System.EventHandler( this.listViewTimeCard_SelectedIndexChanged );
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Time In";
			this.columnHeader1.Width = 114;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Time Out";
			this.columnHeader2.Width = 133;
			// 
			// txtDate
			// 
			this.txtDate.Location = new System.Drawing.Point( 16, 80 );
			this.txtDate.Name = "txtDate";
			this.txtDate.ReadOnly = true;
			this.txtDate.Size = new System.Drawing.Size( 256, 20 );
			this.txtDate.TabIndex = 3;
			this.txtDate.Text = "";
			// 
			// lblDay
			// 
			this.lblDay.Location = new System.Drawing.Point( 16, 56 );
			this.lblDay.Name = "lblDay";
			this.lblDay.Size = new System.Drawing.Size( 256, 23 );
			this.lblDay.TabIndex = 2;
			this.lblDay.Text = "**Day";
			this.lblDay.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtEmployee
			// 
			this.txtEmployee.Location = new System.Drawing.Point( 16, 32 );
			this.txtEmployee.Name = "txtEmployee";
			this.txtEmployee.ReadOnly = true;
			this.txtEmployee.Size = new System.Drawing.Size( 256, 20 );
			this.txtEmployee.TabIndex = 1;
			this.txtEmployee.Text = "";
			// 
			// lblEmployee
			// 
			this.lblEmployee.Location = new System.Drawing.Point( 16, 8 );
			this.lblEmployee.Name = "lblEmployee";
			this.lblEmployee.Size = new System.Drawing.Size( 256, 23 );
			this.lblEmployee.TabIndex = 0;
			this.lblEmployee.Text = "**Employee";
			this.lblEmployee.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// DialogViewPunches
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
			this.ClientSize = new System.Drawing.Size( 290, 494 );
			this.Controls.Add( this.btnOK );
			this.Controls.Add( this.btnHelp );
			this.Controls.Add( this.groupBox1 );
			this.Controls.Add( this.txtEmployee );
			this.Controls.Add( this.lblEmployee );
			this.Controls.Add( this.lblAllocatedTime );
			this.Controls.Add( this.txtSubproject );
			this.Controls.Add( this.lblDay );
			this.Controls.Add( this.txtProject );
			this.Controls.Add( this.lblProject );
			this.Controls.Add( this.listViewTimeCard );
			this.Controls.Add( this.lblSubproject );
			this.Controls.Add( this.txtDate );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DialogViewPunches";
			this.Text = "**View Day Punches";
			this.Load += new System.EventHandler( this.DialogViewPunches_Load );
			this.ResumeLayout( false );
		}
		#endregion

		/// <summary>
		/// Only closes. Every box is read-only, so there is nothing to save.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Escape and Enter both press OK, which only closes this view-only dialog; F1 opens help.
		/// </summary>
		protected override bool ProcessDialogKey( Keys keyData )
		{
			bool bReturn = false;

			if ( m_bProcessKeys )
			{
				if ( keyData == Keys.Escape )
				{
					this.btnOK.PerformClick();
	        
					// Returning true marks the key as handled, so the base class never sees it.
					bReturn = true;
				}
				else
				{
					if ( keyData == Keys.F1 )
					{
						this.btnHelp.PerformClick();
	        
						bReturn = true;
					}
					else
					{
						if ( keyData == Keys.Return )
						{
							this.btnOK.PerformClick();
	        
							bReturn = true;
						}
					}
				}
			}

			if ( !bReturn )
			{
				// The flag stops re-entry while the base class handles keys not mapped above.
				m_bProcessKeys = false;
				bReturn = base.ProcessDialogKey( keyData );
				m_bProcessKeys = true;
			}

			return bReturn;
		}

		private void LoadTimeCardData()
		{
			try
			{
				// Loads only this employee's punches for CurrentDate, earliest clock-in first.
				// Without a CurrentEmployee the exception is reported and the list stays empty.
				WtJobPunchCard wtPunchCard = new WtJobPunchCard();
				// Clearing first leaves emp_key and punch_day as the only filter fields, matched
				// by exact value.
				wtPunchCard.ClearKeys();
				wtPunchCard.AddKeyField( "emp_key" );
				wtPunchCard.EmpKey = CurrentEmployee.EmpKey;
				wtPunchCard.AddKeyField( "punch_day" );
				wtPunchCard.PunchDay = CurrentDate;
				wtPunchCard.AddSortByField( "time_in", SortDirection.Ascending );
				// Returns the matching rows ordered by time_in. An empty array leaves the list
				// cleared.
				WtJobPunchCard[] wtPunchCardArray = wtPunchCard.RetrieveArray();

				// Populate the List view.
				this.listViewTimeCard.Items.Clear();
				foreach( WtJobPunchCard wtPunchCardCurrent in wtPunchCardArray )
				{
					ListViewItem lvi = new ListViewItem();
					// Both times use the current culture's short time format, so an 08:05 clock-in
					// shows as 8:05 AM under en-US.
					lvi.Text = wtPunchCardCurrent.TimeIn.ToShortTimeString();
					lvi.SubItems.Add( wtPunchCardCurrent.TimeOut.ToShortTimeString() );
					// The selection handler reads the punch record back from the tag.
					lvi.Tag = wtPunchCardCurrent;
					listViewTimeCard.Items.Add( lvi );
				}
			}
			catch( Exception ex )
			{
				PelmeviaMisc.HandleException( ex, false );
			}
		}

		/// <summary>
		/// If the icon fails to load, the error is reported and the form keeps its default icon.
		/// </summary>
		private void LoadImages()
		{
			try
			{
				this.Icon = WtIcons.App;
			}		
			catch( Exception ex )
			{
				PelmeviaMisc.HandleException( ex, false );
			}
		}
		/// <summary>
		/// Replaces the designer text of the labels, column headers, title and buttons. If one
		/// string throws, the assignments after it keep their designer text.
		/// </summary>
		private void LoadLanguageStrings()
		{
			try
			{
				this.lblEmployee.Text = WtLanguageStrings.LABEL_EMPLOYEE;
				this.lblDay.Text = WtLanguageStrings.LABEL_DAY;
				this.lblProject.Text = WtLanguageStrings.LABEL_PROJECT;
				this.lblSubproject.Text = WtLanguageStrings.LABEL_SUBPROJECT;
				this.lblAllocatedTime.Text = WtLanguageStrings.DIALOG_VIEW_DAY_PUNCHES_LABEL_ALLOCATED_TIME;
				this.columnHeader1.Text = WtLanguageStrings.DIALOG_VIEW_DAY_PUNCHES_COLUMNHEADER_TIMEIN;
				this.columnHeader2.Text = WtLanguageStrings.DIALOG_VIEW_DAY_PUNCHES_COLUMNHEADER_TIMEOUT;
				this.Text = WtLanguageStrings.DIALOG_VIEW_DAY_PUNCHES_TITLE;
				this.btnHelp.Text = WtLanguageStrings.BTNHELP;
				this.btnOK.Text = WtLanguageStrings.BUTTON_OK;
			}
			catch( Exception ex )
			{
				PelmeviaMisc.HandleException( ex, false );		
			}
		}
		/// <summary>
		/// Runs once when the form is first shown, so CallerForm, CurrentEmployee and CurrentDate
		/// must be set before Show or ShowDialog. InitFields and LoadTimeCardData read those
		/// values, and the row selection at the end depends on the list being loaded first.
		/// </summary>
		private void DialogViewPunches_Load(object sender, EventArgs e)
		{
			try
			{
				LoadLanguageStrings();
				LoadImages();
				CenterForm();
				InitFields();
				LoadTimeCardData();
				// Selecting the first row raises SelectedIndexChanged, which fills the project and
				// subproject boxes; with no punches they stay blank.
				if ( this.listViewTimeCard.Items.Count > 0 )
				{
					listViewTimeCard.Items[0].Selected = true;
				}
			}
			catch( Exception ex )
			{
				PelmeviaMisc.HandleException( ex, false );
			}
		}
		private void InitFields()
		{
			try
			{
				// Without an employee the name box stays blank, but the punch lookup still needs
				// one.
				if ( CurrentEmployee != null )
				{
					this.txtEmployee.Text = CurrentEmployee.EmpFname + " " + CurrentEmployee.EmpLname;
				}
				// Only the date part is shown, so a CurrentDate at 14:30 shows the same text as
				// one at midnight on that day.
				this.txtDate.Text = CurrentDate.Date.ToShortDateString();
			}
			catch( Exception ex )
			{
				PelmeviaMisc.HandleException( ex, false );
			}
		}

		private void listViewTimeCard_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// ListView also raises this event when the old row is deselected, with nothing
				// selected; that call does nothing, so the boxes keep their last values.
				if ( listViewTimeCard.SelectedItems.Count > 0 )
				{
					WtJobPunchCard wtPunchCard = (WtJobPunchCard) listViewTimeCard.SelectedItems[0].Tag;
					// The string form of the job number is what the lookups and the special-code
					// checks below compare against.
					this.CurrentJobNumber = wtPunchCard.JobNumber.ToString();
				
					// Get the subproject details
					if ( !CurrentJobNumber.Equals( string.Empty ) )
					{
						WtvSubprojects vwSubproject = new WtvSubprojects();
						vwSubproject.ClearKeys();
						vwSubproject.AddKeyField( "job_number" );
						vwSubproject.JobNumber = CurrentJobNumber;
						// Loads the row for this job number into the same object. Its
						// SubprojectTemplateId and ProjectId feed the next two lookups, so this
						// one must run first.
						vwSubproject.Retrieve();

						// Get the subproject template
						WtSubprojectTemplates wtSubprojectTemplate = new WtSubprojectTemplates();
						wtSubprojectTemplate.ClearKeys();
						wtSubprojectTemplate.AddKeyField( "subproject_template_id" );
						wtSubprojectTemplate.SubprojectTemplateId = vwSubproject.SubprojectTemplateId;
						wtSubprojectTemplate.Retrieve();
						// The subproject box shows the template's name, not a name taken from the
						// subproject row itself.
						this.txtSubproject.Text = wtSubprojectTemplate.SubprojectTemplateName;

						// Get the project.
						WtProjects wtProject = new WtProjects();
						wtProject.ClearKeys();
						wtProject.AddKeyField( "project_id" );
						// If ProjectId does not convert to an int, the error is reported and the
						// project box keeps its previous text.
						wtProject.ProjectId = Convert.ToInt32( vwSubproject.ProjectId );
						wtProject.Retrieve();
						this.txtProject.Text = wtProject.ProjectName;

						// Special case Job codes
						if ( CurrentJobNumber == PunchDataRules.JobCode_NC )
						{
							this.txtProject.Text = WtLanguageStrings.PUNCH_RULES_STATE_EMPLOYEEWORK_OUTOFBUILDING;
							this.txtSubproject.Text = WtLanguageStrings.PUNCH_RULES_STATE_EMPLOYEEWORK_LUNCHBREAK;
						}
						if ( CurrentJobNumber == PunchDataRules.JobCode_NJ )
						{
							this.txtProject.Text = WtLanguageStrings.PUNCH_RULES_STATE_EMPLOYEEINTHEBUILDING;
							this.txtSubproject.Text = WtLanguageStrings.PUNCH_RULES_STATE_EMPLOYEEWORK_OTHERPROJECTS;
						}
					}
				}
			}
			catch( Exception ex )
			{
				PelmeviaMisc.HandleException( ex, false );
			}
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
			// Uses a fixed topic, not a caller-set help topic.
			PelmeviaHelp.ShowHelpTopic(19);
		}
	}
}
