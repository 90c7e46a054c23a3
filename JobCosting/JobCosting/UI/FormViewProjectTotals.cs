/*
 * Shows total hours per project for a chosen date range in a list that can expand to show
 * per-subproject totals. OnLoadForm sets the localized captions and defaults both date pickers to
 * the server's date. It then lets stored preferences override those dates and queries the project
 * totals, so later steps see the final range. Expanding a project row inserts its subproject rows
 * directly beneath it, and collapsing removes them. A subproject row opens the employee totals
 * form through the caller form. Refresh reloads the list and saves the dates only after the date
 * check passes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using Pelmevia.Generated;
using Pelmevia.DataAccess;
using PelviRix;
using Pelmevia.Utility;

namespace Pelmevia.JobCosting.UI
{
	public class FormViewProjectTotals : System.Windows.Forms.Form
	{
		public Pelmevia.Utility.WtDateTimePicker dateTimeStart;
		public WtDateTimePicker dateTimeEnd;
		public System.Windows.Forms.Panel panel1;

		public System.Windows.Forms.Label lblFrom;
		public System.Windows.Forms.Label lblTo;
		public System.Windows.Forms.Button btnRefreshData;
		public System.Windows.Forms.GroupBox groupDateTimeRangeSelection;
		private System.Windows.Forms.GroupBox groupDisplayTotals;
		private System.Windows.Forms.ListView listViewProjectTotals;
		private System.Windows.Forms.ColumnHeader columnHeaderProject;
		private System.Windows.Forms.ColumnHeader columnHeaderSubproject;
		private System.Windows.Forms.ColumnHeader columnHeaderSubprojectTotal;
		private System.Windows.Forms.ColumnHeader columnHeaderProjectTotal;
		private System.Windows.Forms.ImageList imageList1;
		public System.Windows.Forms.GroupBox groupBox2;
		public System.Windows.Forms.Button btnHelp;
		public System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnViewDetails;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Cast to JobCostingMainForm when details are launched, so it must hold that type;
		/// otherwise the cast throws and the error is handled there.
		/// </summary>
		private Form m_CallerForm;
		public Form CallerForm
		{
			get { return m_CallerForm; }
			set { m_CallerForm = value; }
		}

		#region Constructor / Dispose
		
		/// <summary>
		/// Only builds the controls; the list stays empty until OnLoadForm or a refresh runs a
		/// query.
		/// </summary>
		public FormViewProjectTotals()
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
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Form Events

		/// <summary>
		/// Replaces the designer's placeholder captions; if one string lookup throws, the captions
		/// after it keep their placeholder text.
		/// </summary>
		private void LoadLanguageStrings()
		{
			try
			{
				this.groupDateTimeRangeSelection.Text = WtLanguageStrings.FORM_VIEW_PROJECT_TOTALS_GROUP_DATETIMESELECTION;
				this.lblFrom.Text = WtLanguageStrings.FORM_VIEW_PROJECT_TOTALS_LABEL_FROM;
				this.lblTo.Text = WtLanguageStrings.FORM_VIEW_PROJECT_TOTALS_LABEL_TO;

				this.groupDisplayTotals.Text = WtLanguageStrings.FORM_VIEW_PROJECT_TOTALS_GROUP_DISPLAY_TOTALS;
				this.columnHeaderProject.Text = WtLanguageStrings.FORM_VIEW_PROJECT_TOTALS_COLUMN_HEADER_PROJECT;
				this.columnHeaderSubproject.Text = WtLanguageStrings.FORM_VIEW_PROJECT_TOTALS_COLUMN_HEADER_SUBPROJECT;
				this.columnHeaderSubprojectTotal.Text = WtLanguageStrings.FORM_VIEW_PROJECT_TOTALS_COLUMN_HEADER_SUBPROJECT_TOTAL_TIME;
				this.columnHeaderProjectTotal.Text = WtLanguageStrings.FORM_VIEW_PROJECT_TOTALS_COLUMN_HEADER_PROJECT_TOTAL_TIME;

				this.btnRefreshData.Text = WtLanguageStrings.BUTTON_REFRESHDATA;
				this.btnViewDetails.Text = WtLanguageStrings.BUTTON_DETAILS;
				this.btnHelp.Text = WtLanguageStrings.BTNHELP;
				this.btnClose.Text = WtLanguageStrings.BUTTON_CLOSE;
			}
			catch (Exception ex)
			{
				PelmeviaMisc.HandleException(ex, false);
			}
		}

		private void InitFieldsLayout()
		{
			try
			{
				//configure 'From' date field to display dates only
				this.dateTimeStart.Format = DateTimePickerFormat.Custom;
				// A custom format using the culture's short date pattern hides the time part,
				// since queries compare dates only.
				this.dateTimeStart.CustomFormat = DateTimeFormatInfo.CurrentInfo.ShortDatePattern;

				//configure 'To' date field to display dates only
				this.dateTimeEnd.Format = DateTimePickerFormat.Custom;
				this.dateTimeEnd.CustomFormat = DateTimeFormatInfo.CurrentInfo.ShortDatePattern;

				// Both pickers start at the server date at midnight, so the default range covers
				// one day.
				this.dateTimeStart.Value =  PelmeviaMisc.GetServerTime().Date;
				this.dateTimeEnd.Value = PelmeviaMisc.GetServerTime().Date;
			}
			catch (Exception ex)
			{
				PelmeviaMisc.HandleException(ex, false);
			}
		}

		#region Manage prefernces
		private void LoadPrefs()
		{
			try
			{
				// The same form id is used in StorePrefs; the two must match or saved dates will
				// not be found.
				int FormId = 1;
				if (FormCommon.HasPreferences(FormId))
				{
					int nPreferenceItemId = 0;
					string sValue = String.Empty;
					//set starting date
					FormCommon.GetPreferences(FormId, "startDate", ref nPreferenceItemId, ref sValue);
					// The value was written by ToShortDateString in the current culture and is
					// parsed back with it; if parsing fails, the start date may already be set
					// while the end date keeps its default.
					this.dateTimeStart.Value = Convert.ToDateTime(sValue);

					//set ending date
					FormCommon.GetPreferences(FormId, "endDate", ref nPreferenceItemId, ref sValue);
					this.dateTimeEnd.Value = Convert.ToDateTime(sValue);
				}
			}
			catch (Exception ex)
			{
				PelmeviaMisc.HandleException(ex, false);
			}
		}
			
		private void StorePrefs()
		{
			try
			{
				int FormId = 1;
				
				// Only the date part is stored, so any time of day is dropped.
				FormCommon.StorePreferences(FormId, "startDate", 0, dateTimeStart.Value.Date.ToShortDateString());
				FormCommon.StorePreferences(FormId, "endDate", 0, dateTimeEnd.Value.Date.ToShortDateString());
			}
			catch (Exception ex)
			{
				PelmeviaMisc.HandleException(ex, false);
			}
		}
		#endregion

		public void OnLoadForm()
		{
			try
			{
				LoadLanguageStrings();
				InitFieldsLayout();
				// Must run after InitFieldsLayout so stored dates win over the server-date
				// defaults, and before the query so it uses them.
				LoadPrefs();
				LoadDataFromViewJobPunches();
				// Stays disabled until a selection change enables it.
				btnViewDetails.Enabled = false;
			}
			catch (Exception ex)
			{
				PelmeviaMisc.HandleException(ex, false);
			}
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormViewProjectTotals));
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btnHelp = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.groupDisplayTotals = new System.Windows.Forms.GroupBox();
			this.btnViewDetails = new System.Windows.Forms.Button();
			this.listViewProjectTotals = new System.Windows.Forms.ListView();
			this.columnHeaderProject = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderSubproject = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderSubprojectTotal = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderProjectTotal = new System.Windows.Forms.ColumnHeader();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.groupDateTimeRangeSelection = new System.Windows.Forms.GroupBox();
			this.dateTimeStart = new Pelmevia.Utility.WtDateTimePicker();
			this.dateTimeEnd = new Pelmevia.Utility.WtDateTimePicker();
			this.lblFrom = new System.Windows.Forms.Label();
			this.lblTo = new System.Windows.Forms.Label();
			this.btnRefreshData = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.groupDisplayTotals.SuspendLayout();
			this.groupDateTimeRangeSelection.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.Controls.Add(this.groupBox2);
			this.panel1.Controls.Add(this.btnHelp);
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Controls.Add(this.groupDisplayTotals);
			this.panel1.Controls.Add(this.groupDateTimeRangeSelection);
			this.panel1.Location = new System.Drawing.Point(8, 8);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(776, 696);
			this.panel1.TabIndex = 0;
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
			// groupDisplayTotals
			// 
			this.groupDisplayTotals.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupDisplayTotals.Controls.Add(this.btnViewDetails);
			this.groupDisplayTotals.Controls.Add(this.listViewProjectTotals);
			this.groupDisplayTotals.Location = new System.Drawing.Point(8, 96);
			this.groupDisplayTotals.Name = "groupDisplayTotals";
			this.groupDisplayTotals.Size = new System.Drawing.Size(752, 520);
			this.groupDisplayTotals.TabIndex = 1;
			this.groupDisplayTotals.TabStop = false;
			this.groupDisplayTotals.Text = "**Project/Subprojects Time Totals";
			// 
			// btnViewDetails
			// 
			this.btnViewDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnViewDetails.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnViewDetails.Location = new System.Drawing.Point(600, 488);
			this.btnViewDetails.Name = "btnViewDetails";
			this.btnViewDetails.Size = new System.Drawing.Size(144, 23);
			this.btnViewDetails.TabIndex = 1;
			this.btnViewDetails.Text = "**View Details";
			this.btnViewDetails.Click += new System.EventHandler(this.btnViewDetails_Click);
			// 
			// listViewProjectTotals
			// 
			this.listViewProjectTotals.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listViewProjectTotals.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderProject,
            this.columnHeaderSubproject,
            this.columnHeaderSubprojectTotal,
            this.columnHeaderProjectTotal});
			this.listViewProjectTotals.FullRowSelect = true;
			this.listViewProjectTotals.GridLines = true;
			this.listViewProjectTotals.HideSelection = false;
			this.listViewProjectTotals.Location = new System.Drawing.Point(8, 16);
			this.listViewProjectTotals.MultiSelect = false;
			this.listViewProjectTotals.Name = "listViewProjectTotals";
			this.listViewProjectTotals.Size = new System.Drawing.Size(736, 464);
			this.listViewProjectTotals.SmallImageList = this.imageList1;
			this.listViewProjectTotals.TabIndex = 0;
			this.listViewProjectTotals.View = System.Windows.Forms.View.Details;
			this.listViewProjectTotals.Click += new System.EventHandler(this.listViewProjectTotals_Click);
			this.listViewProjectTotals.DoubleClick += new System.EventHandler(this.listViewProjectTotals_DoubleClick);
			this.listViewProjectTotals.SelectedIndexChanged += new System.EventHandler(this.listViewProjectTotals_SelectedIndexChanged);
			// 
			// columnHeaderProject
			// 
			this.columnHeaderProject.Text = "**Project";
			this.columnHeaderProject.Width = 256;
			// 
			// columnHeaderSubproject
			// 
			this.columnHeaderSubproject.Text = "**Subproj";
			this.columnHeaderSubproject.Width = 199;
			// 
			// columnHeaderSubprojectTotal
			// 
			this.columnHeaderSubprojectTotal.Text = "**Subprojects Total Time";
			this.columnHeaderSubprojectTotal.Width = 143;
			// 
			// columnHeaderProjectTotal
			// 
			this.columnHeaderProjectTotal.Text = "**Projects Total Time";
			this.columnHeaderProjectTotal.Width = 116;
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(9, 9);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// groupDateTimeRangeSelection
			// 
			this.groupDateTimeRangeSelection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupDateTimeRangeSelection.Controls.Add(this.dateTimeStart);
			this.groupDateTimeRangeSelection.Controls.Add(this.dateTimeEnd);
			this.groupDateTimeRangeSelection.Controls.Add(this.lblFrom);
			this.groupDateTimeRangeSelection.Controls.Add(this.lblTo);
			this.groupDateTimeRangeSelection.Controls.Add(this.btnRefreshData);
			this.groupDateTimeRangeSelection.Location = new System.Drawing.Point(8, 8);
			this.groupDateTimeRangeSelection.Name = "groupDateTimeRangeSelection";
			this.groupDateTimeRangeSelection.Size = new System.Drawing.Size(752, 80);
			this.groupDateTimeRangeSelection.TabIndex = 0;
			this.groupDateTimeRangeSelection.TabStop = false;
			this.groupDateTimeRangeSelection.Text = "**Date/Time Range Selection";
			// 
			// dateTimeStart
			// 
			this.dateTimeStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.dateTimeStart.CustomFormat = "";
			this.dateTimeStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimeStart.Location = new System.Drawing.Point(8, 48);
			this.dateTimeStart.Name = "dateTimeStart";
			this.dateTimeStart.TabIndex = 1;
			this.dateTimeStart.Value = new System.DateTime(2005, 2, 8, 0, 0, 0, 0);
			// 
			// dateTimeEnd
			// 
			this.dateTimeEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.dateTimeEnd.CustomFormat = "";
			this.dateTimeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimeEnd.Location = new System.Drawing.Point(216, 48);
			this.dateTimeEnd.Name = "dateTimeEnd";
			this.dateTimeEnd.TabIndex = 3;
			this.dateTimeEnd.Value = new System.DateTime(2005, 2, 8, 0, 0, 0, 0);
			// 
			// lblFrom
			// 
			this.lblFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblFrom.Location = new System.Drawing.Point(8, 24);
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Size = new System.Drawing.Size(200, 23);
			this.lblFrom.TabIndex = 0;
			this.lblFrom.Text = "**From";
			this.lblFrom.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblTo
			// 
			this.lblTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblTo.Location = new System.Drawing.Point(216, 24);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(192, 23);
			this.lblTo.TabIndex = 2;
			this.lblTo.Text = "**To";
			this.lblTo.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// btnRefreshData
			// 
			this.btnRefreshData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRefreshData.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnRefreshData.Location = new System.Drawing.Point(544, 48);
			this.btnRefreshData.Name = "btnRefreshData";
			this.btnRefreshData.Size = new System.Drawing.Size(200, 23);
			this.btnRefreshData.TabIndex = 4;
			this.btnRefreshData.Text = "**Refresh Data";
			this.btnRefreshData.Click += new System.EventHandler(this.btnRefreshData_Click);
			// 
			// FormViewProjectTotals
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(792, 726);
			this.Controls.Add(this.panel1);
			this.Name = "FormViewProjectTotals";
			this.Text = "FormViewProjectTotals";
			this.panel1.ResumeLayout(false);
			this.groupDisplayTotals.ResumeLayout(false);
			this.groupDateTimeRangeSelection.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void LaunchViewJobEmployeeTotals()
		{
			try
			{
				// Shadows the CallerForm property with a typed local of the same name.
				JobCostingMainForm CallerForm = (JobCostingMainForm) this.CallerForm;

				//setup the new form.
				FormViewJobEmployeeTotals FormViewEmplTotals	= new FormViewJobEmployeeTotals();
				FormViewEmplTotals.CallerForm					= CallerForm;
				FormViewEmplTotals.CurrentStartDate				= dateTimeStart.Value;
				FormViewEmplTotals.CurrentEndDate				= dateTimeEnd.Value;

				//Load the selected subproject into the form
				WtvSubprojects CurrentSubproject = new WtvSubprojects();
				CurrentSubproject.ClearKeys();
				CurrentSubproject.AddKeyField("job_number");
				// The selected row's Tag holds the job number set in LoadSubProjectTotals; callers
				// reach this only while a row is selected.
				CurrentSubproject.JobNumber = (String)listViewProjectTotals.SelectedItems[0].Tag;
				CurrentSubproject.Retrieve();
				FormViewEmplTotals.CurrentSubproject = CurrentSubproject;

				//Load the appropriate project into the form
				WtProjects CurrentProject = new WtProjects();
				CurrentProject.ClearKeys();
				CurrentProject.AddKeyField("project_id");
				// The project is looked up from the retrieved subproject, so the subproject must
				// be retrieved first.
				CurrentProject.ProjectId = Convert.ToInt32(CurrentSubproject.ProjectId);
				CurrentProject.Retrieve();
				FormViewEmplTotals.CurrentProject = CurrentProject;

				CallerForm.OnClickViewEmployeeTotals(FormViewEmplTotals, CallerForm.taskItemViewJobEmployeeTotals, null);
			}
			catch (Exception sysEx)
			{
				PelmeviaMisc.HandleException(sysEx, false);
			}
		}

		private void listViewProjectTotals_DoubleClick(object sender, System.EventArgs e)
		{
			//most expandable functionality moved to OnDoubleClick()
			// The Click handler already acts on the leftmost 20 px.
			if (listViewProjectTotals.PointToClient(Control.MousePosition).X < 20)
				return;
			// Reached only for double-clicks to the right of the leftmost 20 pixels.
			OnDoubleClick();
		}

		private void OnDoubleClick()
		{
			ListViewItem listItem;
			
			try
			{
				// With nothing selected, the call does nothing, which covers a button press before
				// any row is chosen.
				if (listViewProjectTotals.SelectedIndices.Count > 0)
				{
					listItem = listViewProjectTotals.SelectedItems[0];
					// Subproject rows never get Text set, so empty Text marks them; project rows
					// carry the project name.
					if (listItem.Text.Equals(String.Empty))
					{
						//a Subproject row has been clicked
						LaunchViewJobEmployeeTotals();
					}
					else
					{
						// ImageIndex 0 means collapsed and 1 means expanded; the later 1 -
						// ImageIndex flips 0 to 1 and 1 to 0.
						if (listItem.ImageIndex == 0) //image index corresponds to closed tree
						{
							//insert Subproject listings under the Project
							int nInsertionPoint = listViewProjectTotals.SelectedIndices[0] + 1;
							String sProjectId = (String) listItem.Tag;
							LoadSubProjectTotals(sProjectId, nInsertionPoint);

							//change color of list items
							listItem.BackColor = Color.LightGray;
							listViewProjectTotals.Refresh();
						}
						else //we execute this if a Project has been reclicked
						{
							listItem.BackColor = Color.White;
							//remove child nodes
							while ((listViewProjectTotals.Items.Count > listViewProjectTotals.SelectedIndices[0]+1) && 
								(listViewProjectTotals.Items[listViewProjectTotals.SelectedIndices[0]+1].Text == ""))
							{
								listViewProjectTotals.Items[listViewProjectTotals.SelectedIndices[0]+1].Remove();
							}
						}
						//toggle the image
						listItem.ImageIndex = 1 - listItem.ImageIndex;
					}
				}
			}
			catch (Exception sysEx)
			{
				PelmeviaMisc.HandleException(sysEx, false);
			}
		}

		/// <summary>
		/// Loads the subproject totals of the given project for the selected date range
		/// and inserts them below the project row, starting at the insertion point
		/// </summary>
		private void LoadSubProjectTotals(String sProjectId, int nInsertionPoint)
		{
			try
			{
				// Sums hours per job number for one project. Both date bounds are inclusive and
				// use date parts only.
				WtSqlSelect selectPunches = new WtSqlSelect();
				selectPunches.AddFromTable("vSubprojectTotalHoursDate", " as vpt ");
				selectPunches.AddSelectColumn("job_number");
				selectPunches.AddSelectColumn("SUM(total_hours) as total_subproject_hours");
				selectPunches.AddWhereCriteria("punch_date", ">=", dateTimeStart.Value.Date);
				selectPunches.AddWhereCriteria("punch_date", "<=", dateTimeEnd.Value.Date);
				selectPunches.AddWhereCriteria("project_id", "=", sProjectId);
				selectPunches.SetGroupBy("job_number");

				WtSqlResults punchResults = selectPunches.ExecuteSql();
				
				ListViewItem item;
				WtvSubprojects subproject;
				decimal subprojTotalTime;
				for (int i = 0; i < punchResults.GetRowCount(); i++)
				{
					item = new ListViewItem();
					
					subproject = new WtvSubprojects();
					subproject.ClearKeys();
					subproject.AddKeyField("job_number");
					subproject.JobNumber = punchResults.GetValueAsString("job_number", i);
					subproject.Retrieve();

					// SubItems[0] is the empty item text, so this lands in the Subproject column
					// and the total lands in the third column.
					item.SubItems.Add(subproject.SubprojectName);
					
					
					subprojTotalTime = punchResults.GetValueAsDecimal("total_subproject_hours", i);
					// A negative sum is shown as 0 with a pink row so it stands out; otherwise the
					// row gets a light background that marks it as a child row.
					if (subprojTotalTime < 0)
					{
						subprojTotalTime = 0;
						item.BackColor = Color.LightPink;	
					}
					else
						item.BackColor = Color.WhiteSmoke;
					
					item.SubItems.Add(subprojTotalTime.ToString());
					item.Tag = punchResults.GetValueAsString("job_number", i).ToString();
					// Incrementing the index keeps the rows in query order beneath the project.
					listViewProjectTotals.Items.Insert(nInsertionPoint, item);
					nInsertionPoint++;
				}
			}
			catch (Exception sysEx)
			{
				PelmeviaMisc.HandleException(sysEx, false);
			}
		}

		private void LoadDataFromViewJobPunches()
		{
			try
			{
				WtSqlSelect selectPunches = new WtSqlSelect();
				// Sums hours per project over the inclusive date range, comparing dates only.
				selectPunches.AddFromTable("vProjectTotalHoursDate", " as vpt ");
				selectPunches.AddSelectColumn("project_id");
				selectPunches.AddSelectColumn("SUM(total_hours) as total_project_hours");
				selectPunches.AddWhereCriteria("punch_date", ">=", dateTimeStart.Value.Date);
				selectPunches.AddWhereCriteria("punch_date", "<=", dateTimeEnd.Value.Date);
				selectPunches.SetGroupBy("project_id");

				WtSqlResults punchResults = selectPunches.ExecuteSql();

				// Cleared only after the query succeeds, so a failing query leaves the old rows in
				// place; every project returns collapsed.
				listViewProjectTotals.Items.Clear();
				ListViewItem item;
				int nProjectId;
				WtProjects project;
				decimal projTotalTime = new decimal(0);

				for (int i = 0; i < punchResults.GetRowCount(); i++)
				{
					item = new ListViewItem();
					nProjectId = punchResults.GetValueAsInt("project_id", i);
					
					project = new WtProjects();
					project.ClearKeys();
					project.AddKeyField("project_id");
					project.ProjectId = nProjectId;
					project.Retrieve();

					item.Text = project.ProjectName;
					// Two blank subitems push the project total into the fourth column, leaving
					// the subproject columns empty.
					item.SubItems.Add("");
					item.SubItems.Add("");
					
					projTotalTime = punchResults.GetValueAsDecimal("total_project_hours", i);
					// Negative totals display as 0 on a pink row, as for subprojects.
					if (projTotalTime < 0)
					{
						projTotalTime = 0;
						item.BackColor = Color.LightPink;
					}
					item.SubItems.Add(projTotalTime.ToString());
					item.ImageIndex = 0; //tree is iniitally closed when load
					// Stored as a string because OnDoubleClick reads the Tag back as a String and
					// passes it to LoadSubProjectTotals.
					item.Tag = nProjectId.ToString(); //project id stored in the item tag

					listViewProjectTotals.Items.Add(item);	
				}
			}
			catch (Exception sysEx)
			{
				PelmeviaMisc.HandleException(sysEx, false);
			}

		}

		private void btnRefreshData_Click(object sender, System.EventArgs e)
		{
			//check valid fiels, then call routines
			if (FormCommon.CheckFromToDates(dateTimeStart.Value, dateTimeEnd.Value))
			{
				LoadDataFromViewJobPunches();
				// Preferences are saved after the reload, so only ranges that passed the check are
				// stored.
				StorePrefs();
			}
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// Closing goes through the application's main form rather than closing this form
			// directly.
			JobCostingMainForm.ApplicationMainForm.OnClickClose();
		}

		private void btnViewDetails_Click(object sender, System.EventArgs e)
		{
			OnDoubleClick();
		}

		private void listViewProjectTotals_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Never turned off again after the first selection, so the button stays enabled.
			btnViewDetails.Enabled = true;
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			PelmeviaHelp.ShowHelpTopic(8);
		}

		/// <summary>
		/// A single click in the leftmost 20 pixels, where the row image sits, acts like a
		/// double-click, so expanding or collapsing takes one click.
		/// </summary>
		private void listViewProjectTotals_Click(object sender, System.EventArgs e)
		{
			Point point = listViewProjectTotals.PointToClient(Control.MousePosition);
						
			if (point.X < 20)
			{
				OnDoubleClick();
			}
		}
	}
}
