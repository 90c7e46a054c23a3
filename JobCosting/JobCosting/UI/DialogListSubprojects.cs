/*
 * Shows user-defined subproject templates as a checkable, sortable list so a project's set of
 * subprojects can be chosen, then compares that choice with a project tree node's children.
 * Calling LoadSelectedSubprojectsAsChecked before the form loads fills SubprojectTemplatesList and
 * SubprojectsHash from the node's children. Loading then fetches the templates from the database
 * and checks every item whose template id is in that list. OK rebuilds the list from the checked
 * items and closes the form only if at least one item is checked. GetSubprojectsToBeDeleted and
 * GetSubprojectsToBeInserted then diff the same node against the list. SubprojectTemplatesList is
 * the state shared by loading, the uncheck guard and both diff methods.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Pelmevia.DataAccess;
using Pelmevia.Generated;
using Pelmevia.Utility;
using Pelmevia.Utility.ListViewSorter;
using PelviRix;
namespace Pelmevia.JobCosting.UI
{
	public class DialogListSubprojects : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ColumnHeader columnHeaderSubprojectCode;
		private System.Windows.Forms.ColumnHeader columnHeaderSubprojectName;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnNew;
		private System.Windows.Forms.ListView listViewSubprojectTemplates;
		private System.Windows.Forms.Button btnSelectAll;
		private System.Windows.Forms.Button btnClearAll;
		private System.Windows.Forms.GroupBox groupBoxSubprojectList;
		private System.Windows.Forms.GroupBox groupBoxTaskMgmtInstructions;
		private System.Windows.Forms.Label lblTaskMgmtInstructions;
		private System.Windows.Forms.Form m_fCaller;
		/// <summary>
		/// Set as the ListView's sorter on Load, so column clicks only change its column and order.
		/// </summary>
		private WtListViewColumnSorter m_ListSorter = new WtListViewColumnSorter();
		/// <summary>
		/// Cleared while the base class handles a key, so a nested call to ProcessDialogKey during
		/// that time skips the button shortcuts and goes straight to the base.
		/// </summary>
		private bool m_bProcessKeys = true;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Selected templates: filled from the tree node, from checked items on OK, or by the cache
		/// before New; matched by template id, not by reference.
		/// </summary>
		private ArrayList m_arr;
		/// <summary>
		/// Maps a template number, as a string, to the job number of the project's subproject that
		/// uses it; read when an admin unchecks an item.
		/// </summary>
		private Hashtable m_hashSubprojects;

		public Form CallerForm
		{
			get{ return m_fCaller;}
			set{ m_fCaller = value;}
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			bool bRetVal = false;
			// Escape, F1 and Enter run the Cancel, Help and OK buttons, so Enter goes through the
			// same check-count test as a click on OK.
			if( m_bProcessKeys )
				if( keyData == Keys.Escape )
				{
					btnCancel.PerformClick();
					bRetVal = true;
				}
				else if( keyData == Keys.F1 )
				{
					btnHelp.PerformClick();
					bRetVal = true;
				}
				else if( keyData == Keys.Return )
				{
					btnOK.PerformClick();
					bRetVal = true;
				}
			if( !bRetVal )
			{
				m_bProcessKeys = false;
				bRetVal = base.ProcessDialogKey( keyData );
				m_bProcessKeys = true;
			}
			return bRetVal;
		}

		public DialogListSubprojects()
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.listViewSubprojectTemplates = new System.Windows.Forms.ListView();
			this.columnHeaderSubprojectCode = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderSubprojectName = new System.Windows.Forms.ColumnHeader();
			this.groupBoxSubprojectList = new System.Windows.Forms.GroupBox();
			this.btnClearAll = new System.Windows.Forms.Button();
			this.btnSelectAll = new System.Windows.Forms.Button();
			this.btnNew = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btnHelp = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.groupBoxTaskMgmtInstructions = new System.Windows.Forms.GroupBox();
			this.lblTaskMgmtInstructions = new System.Windows.Forms.Label();
			this.groupBoxSubprojectList.SuspendLayout();
			this.groupBoxTaskMgmtInstructions.SuspendLayout();
			this.SuspendLayout();
			// 
			// listViewSubprojectTemplates
			// 
			this.listViewSubprojectTemplates.CheckBoxes = true;
			this.listViewSubprojectTemplates.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																										  this.columnHeaderSubprojectCode,
																										  this.columnHeaderSubprojectName});
			this.listViewSubprojectTemplates.FullRowSelect = true;
			this.listViewSubprojectTemplates.GridLines = true;
			this.listViewSubprojectTemplates.HideSelection = false;
			this.listViewSubprojectTemplates.Location = new System.Drawing.Point(16, 16);
			this.listViewSubprojectTemplates.MultiSelect = false;
			this.listViewSubprojectTemplates.Name = "listViewSubprojectTemplates";
			this.listViewSubprojectTemplates.Size = new System.Drawing.Size(456, 240);
			this.listViewSubprojectTemplates.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listViewSubprojectTemplates.TabIndex = 0;
			this.listViewSubprojectTemplates.View = System.Windows.Forms.View.Details;
			this.listViewSubprojectTemplates.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewSubprojectTemplates_ColumnClick);
			this.listViewSubprojectTemplates.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.listViewSubprojectTemplates_ItemCheck);
			// 
			// columnHeaderSubprojectCode
			// 
			this.columnHeaderSubprojectCode.Text = "**Code";
			this.columnHeaderSubprojectCode.Width = 79;
			// 
			// columnHeaderSubprojectName
			// 
			this.columnHeaderSubprojectName.Text = "**Subproject name";
			this.columnHeaderSubprojectName.Width = 370;
			// 
			// groupBoxSubprojectList
			// 
			this.groupBoxSubprojectList.Controls.Add(this.btnClearAll);
			this.groupBoxSubprojectList.Controls.Add(this.btnSelectAll);
			this.groupBoxSubprojectList.Controls.Add(this.btnNew);
			this.groupBoxSubprojectList.Controls.Add(this.listViewSubprojectTemplates);
			this.groupBoxSubprojectList.Location = new System.Drawing.Point(8, 104);
			this.groupBoxSubprojectList.Name = "groupBoxSubprojectList";
			this.groupBoxSubprojectList.Size = new System.Drawing.Size(488, 296);
			this.groupBoxSubprojectList.TabIndex = 1;
			this.groupBoxSubprojectList.TabStop = false;
			this.groupBoxSubprojectList.Text = "**Subprojects List";
			// 
			// btnClearAll
			// 
			this.btnClearAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnClearAll.Location = new System.Drawing.Point(104, 264);
			this.btnClearAll.Name = "btnClearAll";
			this.btnClearAll.TabIndex = 2;
			this.btnClearAll.Text = "**Clear All";
			this.btnClearAll.Click += new System.EventHandler(this.btnClearAll_Click);
			// 
			// btnSelectAll
			// 
			this.btnSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSelectAll.Location = new System.Drawing.Point(16, 264);
			this.btnSelectAll.Name = "btnSelectAll";
			this.btnSelectAll.TabIndex = 1;
			this.btnSelectAll.Text = "**Select All";
			this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
			// 
			// btnNew
			// 
			this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnNew.Location = new System.Drawing.Point(400, 264);
			this.btnNew.Name = "btnNew";
			this.btnNew.TabIndex = 3;
			this.btnNew.Text = "**New";
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Location = new System.Drawing.Point(8, 408);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(488, 8);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			// 
			// btnHelp
			// 
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point(8, 432);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.TabIndex = 3;
			this.btnHelp.Text = "**Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOK.Location = new System.Drawing.Point(336, 432);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "**OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(424, 432);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "**Cancel";
			// 
			// groupBoxTaskMgmtInstructions
			// 
			this.groupBoxTaskMgmtInstructions.Controls.Add(this.lblTaskMgmtInstructions);
			this.groupBoxTaskMgmtInstructions.Location = new System.Drawing.Point(8, 16);
			this.groupBoxTaskMgmtInstructions.Name = "groupBoxTaskMgmtInstructions";
			this.groupBoxTaskMgmtInstructions.Size = new System.Drawing.Size(488, 80);
			this.groupBoxTaskMgmtInstructions.TabIndex = 0;
			this.groupBoxTaskMgmtInstructions.TabStop = false;
			this.groupBoxTaskMgmtInstructions.Text = "**Task Management Instructions";
			// 
			// lblTaskMgmtInstructions
			// 
			this.lblTaskMgmtInstructions.Location = new System.Drawing.Point(8, 16);
			this.lblTaskMgmtInstructions.Name = "lblTaskMgmtInstructions";
			this.lblTaskMgmtInstructions.Size = new System.Drawing.Size(472, 56);
			this.lblTaskMgmtInstructions.TabIndex = 0;
			this.lblTaskMgmtInstructions.Text = "**Instructions";
			this.lblTaskMgmtInstructions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// DialogListSubprojects
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(512, 470);
			this.Controls.Add(this.groupBoxTaskMgmtInstructions);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBoxSubprojectList);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DialogListSubprojects";
			this.Text = "**Dialog List Subprojects";
			this.Load += new System.EventHandler(this.DialogListSubprojects_Load);
			this.groupBoxSubprojectList.ResumeLayout(false);
			this.groupBoxTaskMgmtInstructions.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region WT specific code.
		/// <summary>
		/// Center the given child form on parent
		/// </summary>
		private void CenterForm()
		{
			try
			{
				JobCostingMainForm.CenterChildForm( this );
			}
			catch( Exception  ex )
			{
				PelmeviaMisc.HandleException( ex );
			}
		}

		/// <summary>
		/// Set up icons for this form from the embedded resources.
		/// </summary>
		private void LoadImages()
		{
			try
			{
				Icon = WtIcons.App;
			}
			catch( Exception  ex )
			{
				PelmeviaMisc.HandleException( ex );
			}		
		}

		
		/// <summary>
		/// Load the labels and captions for this form here.
		/// </summary>
		private void LoadLanguageStrings()
		{
			try
			{
				groupBoxSubprojectList.Text						= WtLanguageStrings.FORM_DIALOG_LIST_SUBPROJECTS_GROUP_SUBPROJECTSLIST;
				
				columnHeaderSubprojectCode.Text					= WtLanguageStrings.FORM_DIALOG_LIST_SUBPROJECTS_COLUMN_CODE;
				columnHeaderSubprojectName.Text					= WtLanguageStrings.FORM_DIALOG_LIST_SUBPROJECTS_COLUMN_SUBPROJECTNAME;
				
				btnSelectAll.Text								= WtLanguageStrings.BUTTON_SELECTALL;
				btnClearAll.Text								= WtLanguageStrings.BUTTON_CLEARALL;
				btnNew.Text										= WtLanguageStrings.BUTTON_NEW;
				btnHelp.Text									= WtLanguageStrings.BTNHELP;
				btnOK.Text										= WtLanguageStrings.BUTTON_OK;
				btnCancel.Text									= WtLanguageStrings.BUTTON_CANCEL0;
				this.Text										= WtLanguageStrings.FORM_DIALOG_LIST_SUBPROJECTS_CAPTION;
				groupBoxTaskMgmtInstructions.Text		        = WtLanguageStrings.FORM_DIALOG_LIST_SUBPROJECTS_GROUP_TASKMGMTINSTRUCTIONS;
				lblTaskMgmtInstructions.Text					= WtLanguageStrings.FORM_DIALOG_LIST_SUBPROJECTS_LABEL_TASKMGMTINSTRUCTIONS;
			}
			catch( Exception ex )
			{
				PelmeviaMisc.HandleException(ex);
			}
		}
		#endregion
		#region Event Handlers
		private void DialogListSubprojects_Load(object sender, System.EventArgs e)
		{
			LoadLanguageStrings();
			LoadImages();
			// Set column data types.
			this.listViewSubprojectTemplates.ListViewItemSorter = m_ListSorter;
			// Column 0 holds the template number and column 1 the name; the sorter must be
			// attached before LoadSubprojectTemplates adds items.
			this.m_ListSorter.SetDataType(0, typeof(System.Int32));
			this.m_ListSorter.SetDataType(1,typeof(System.String));
			CenterForm();
			LoadSubprojectTemplates();
		}

		/// <summary>
		/// Checks or unchecks every item in the list.
		/// </summary>
		private void CheckAll( bool bState )
		{
			try
			{
				// Setting Checked raises ItemCheck for each item, so clearing all still runs the
				// admin and cost checks.
				for( int i = 0; i < listViewSubprojectTemplates.Items.Count; i++ )
				{
					listViewSubprojectTemplates.Items[i].Checked = bState;
				}
				listViewSubprojectTemplates.Refresh();
			}
			catch( Exception ex )
			{
				PelmeviaMisc.HandleException( ex );
			}
		}
		
		private void btnSelectAll_Click(object sender, System.EventArgs e)
		{
			this.CheckAll(true);
		}

		private void btnClearAll_Click(object sender, System.EventArgs e)
		{
			this.CheckAll(false);
		}


		public ArrayList SubprojectTemplatesList
		{ 
			get{ return m_arr; }
			set{ m_arr = value; }
		}

		private Hashtable SubprojectsHash
		{
			get{ return m_hashSubprojects;}
			set{ m_hashSubprojects = value;}
		}
		private void CacheCheckedSubprojectTemplates()
		{
			try
			{
				// With nothing checked the list is left as it was, so the earlier selection
				// survives a trip to the New form.
				if( listViewSubprojectTemplates.CheckedItems.Count > 0 )
				{
					SubprojectTemplatesList = new ArrayList();
					foreach( ListViewItem item in listViewSubprojectTemplates.CheckedItems )
					{
						WtSubprojectTemplates sub = (WtSubprojectTemplates)item.Tag;
						SubprojectTemplatesList.Add(sub);
					}
					
				}
			}
			catch(Exception ex )
			{
				PelmeviaMisc.HandleException( ex );
			}
		}


		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Requires at least one checked item; otherwise a message is shown and the dialog
				// stays open, which works because the button's DialogResult is None.
				if( listViewSubprojectTemplates.CheckedItems.Count > 0 )
				{
					SubprojectTemplatesList = new ArrayList();
					foreach( ListViewItem item in listViewSubprojectTemplates.CheckedItems )
					{
						WtSubprojectTemplates sub = (WtSubprojectTemplates)item.Tag;
						SubprojectTemplatesList.Add(sub);
					}
					DialogResult = DialogResult.OK;
					Close();
				}
				else
					MessageBox.Show(
						WtLanguageStrings.FORM_DIALOG_LIST_SUBPROJECTS_MSG_NOSELECTION,
						WtLanguageStrings.JOBTRACKING_PRODUCT_NAME,
						MessageBoxButtons.OK,
						MessageBoxIcon.Exclamation );
			}
			catch( Exception ex )
			{
				PelmeviaMisc.HandleException( ex );
			}
		}

		private void btnNew_Click(object sender, System.EventArgs e)
		{
			FormSubProjectsTemplate frm = new FormSubProjectsTemplate();
			frm.LaunchedAsDialog = true;
			//Cache the checked subprojectTemplates. This would get lost when this dialog is reloaded after
			//the subprojects template form is shownmodally.
			CacheCheckedSubprojectTemplates();
			frm.ShowDialog();
			// Reloading picks up templates created in the dialog and re-checks items from the list
			// cached above.
			this.LoadSubprojectTemplates();
			this.Refresh();
		}

		#endregion

		private enum SubprojectTemplateFlags
		{
			/// <summary>
			/// Only User is queried in this form.
			/// </summary>
			Internal = 0,	
			User = 1
		}

		public void LoadSelectedSubprojectsAsChecked( TreeNode myNode )
		{
			try
			{
				//Initialize the ArrayList and the Hashtable.
				SubprojectTemplatesList = new ArrayList();
				// Both collections are replaced, so any earlier selection is discarded.
				this.SubprojectsHash = new Hashtable();

				foreach( TreeNode mySubProj in myNode.Nodes )
				{
					// Collect the subproject templates that belong to the selected project so that they can be
					// shown as checked, and remember the job number of each for later cost lookups.
					WtFormSubProjectsNode node = (WtFormSubProjectsNode)mySubProj.Tag;
					WtSubprojectTemplates subprojTempl = new WtSubprojectTemplates();
					subprojTempl.ClearKeys();
					subprojTempl.AddKeyField("subproject_template_id");
					subprojTempl.SubprojectTemplateId = node.SubProject.SubprojectTemplateId;
					// A child whose template can no longer be retrieved is left out of both
					// collections.
					if( subprojTempl.Retrieve() )
					{
						this.SubprojectTemplatesList.Add(subprojTempl);
						// Hashtable.Add throws on a repeated template number; the exception goes
						// to the handler and the remaining children are not processed.
						this.SubprojectsHash.Add(subprojTempl.SubprojectTemplateNumber.ToString(),node.SubProject.JobNumber);
					}
				}
			}
			catch(Exception ex)
			{
				PelmeviaMisc.HandleException(ex);
			}
		}

		/// <summary>
		/// Returns the child TreeNodes, not templates, whose template is no longer selected. For
		/// children with template ids 3 and 5 and a selection of 5 and 7, the node for 3 is
		/// returned.
		/// </summary>
		public System.Collections.ArrayList GetSubprojectsToBeDeleted(TreeNode myNode)
		{
			ArrayList arrDelete = new ArrayList();
			try
			{
				foreach( TreeNode mySubProj in myNode.Nodes )
				{
					WtFormSubProjectsNode node = (WtFormSubProjectsNode)mySubProj.Tag;
					WtSubprojectTemplates subprojTempl = new WtSubprojectTemplates();
					subprojTempl.ClearKeys();
					subprojTempl.AddKeyField("subproject_template_id");
					subprojTempl.SubprojectTemplateId = node.SubProject.SubprojectTemplateId;
					// A child whose template cannot be retrieved is never marked for deletion.
					if( subprojTempl.Retrieve() )
						if(!this.ContainsSubprojectTemplate(subprojTempl))
							arrDelete.Add(mySubProj);
				}
			}
			catch(Exception ex)
			{
				PelmeviaMisc.HandleException(ex);
			}
			return arrDelete;
		}

		/// <summary>
		/// Returns template objects in the selection that no child node uses yet. For child ids 3
		/// and 5 and a selection of 5 and 7, only the template with id 7 is returned.
		/// </summary>
		public System.Collections.ArrayList GetSubprojectsToBeInserted(TreeNode myNode)
		{
			ArrayList arrInsert = new ArrayList();
			try
			{
				ArrayList arrNodes = new ArrayList();
				foreach(TreeNode mySubProj in myNode.Nodes )
				{
					WtFormSubProjectsNode node = (WtFormSubProjectsNode)mySubProj.Tag;
					arrNodes.Add(node.SubProject.SubprojectTemplateId);
				}
				foreach( WtSubprojectTemplates subProjTempl in this.SubprojectTemplatesList )
				{
					if( ! arrNodes.Contains( subProjTempl.SubprojectTemplateId ) )
						arrInsert.Add(subProjTempl);
				}
			}
			catch(Exception ex )
			{
				PelmeviaMisc.HandleException(ex);
			}
			return arrInsert;
		}

		private bool ContainsSubprojectTemplate( WtSubprojectTemplates templ )
		{
			bool bRetVal = false;
			try
			{
				// Compares ids rather than references, because each Retrieve creates a new
				// instance for the same row.
				foreach( WtSubprojectTemplates subProjTempl in this.SubprojectTemplatesList )
				{
					if( subProjTempl.SubprojectTemplateId == templ.SubprojectTemplateId )
					{
						bRetVal = true;
						break;
					}
				}
			}
			catch(Exception ex)
			{
				PelmeviaMisc.HandleException(ex);
			}
			return bRetVal;
		}

		private void LoadSubprojectTemplates()
		{
			try
			{
				//Responsible for loading ONLY user defined subproject templates (subproject_flag = 1)
				WtSubprojectTemplates templ = new WtSubprojectTemplates();
				// Retrieval is filtered on the subproject_flag key, so only templates flagged User
				// are listed.
				templ.AddKeyField("subproject_flag");
				templ.SubprojectFlag = (int)SubprojectTemplateFlags.User;
				WtSubprojectTemplates[] arrSubProjTempl= templ.RetrieveArray();

				// Clearing first keeps the list free of duplicate rows when it is reloaded after
				// New.
				listViewSubprojectTemplates.Items.Clear();
				foreach( WtSubprojectTemplates oTempl in arrSubProjTempl )
				{
					ListViewItem item = new ListViewItem();
					item.Text = oTempl.SubprojectTemplateNumber.ToString();
					item.SubItems.Add( oTempl.SubprojectTemplateName );
					if( this.SubprojectTemplatesList != null )
						item.Checked = this.ContainsSubprojectTemplate(oTempl);
					else
						item.Checked = false;
					item.Tag = oTempl;
					listViewSubprojectTemplates.Items.Add(item);
				}
				// With DialogResult None, a click on OK closes the form only when btnOK_Click sets
				// the result itself.
				this.btnOK.DialogResult = DialogResult.None;
			}
			catch(Exception ex)
			{
				PelmeviaMisc.HandleException(ex);
			}
		}

		private void listViewSubprojectTemplates_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			try
			{
				//Do not allow unchecking a subproject already used by the project unless an admin is logged on.
				if( ContainsSubprojectTemplate((WtSubprojectTemplates)listViewSubprojectTemplates.Items[e.Index].Tag) &&
					e.CurrentValue == CheckState.Checked && e.NewValue == CheckState.Unchecked )
				{
					if( ! JobCostingMainForm.IsAdminLoggedOn() )
					{
						// Changing NewValue inside ItemCheck cancels the uncheck before the
						// ListView applies it.
						e.NewValue = CheckState.Checked;
						MessageBox.Show( 
							WtLanguageStrings.FORM_PROJECT_SUBPROJECTS_MSG_CANNOT_DELETE_SUBPROJECT_NOTADMIN,
							WtLanguageStrings.JOBTRACKING_PRODUCT_NAME,
							MessageBoxButtons.OK,
							MessageBoxIcon.Exclamation );
						return;
					}
					//Check if the subproject has cost against it. If it has a cost against it show a msg box
					//stating the ramifications.
					WtSubprojectTemplates templ = (WtSubprojectTemplates)listViewSubprojectTemplates.Items[e.Index].Tag;
					// The hash has entries only for templates loaded from the project node, so
					// templates selected in this dialog find no job number here.
					string jobNumber = (string)this.SubprojectsHash[templ.SubprojectTemplateNumber.ToString()];
					WtvSubprojectsActualCost actualCost = new WtvSubprojectsActualCost();
					actualCost.AddKeyField("job_number");
					actualCost.JobNumber = jobNumber;
					actualCost.Retrieve();
					// A positive total cost asks for confirmation; answering No keeps the item
					// checked.
					if( actualCost.TotalCost > 0 )
					{
						DialogResult res = MessageBox.Show( 
							WtLanguageStrings.FORM_PROJECT_MSG_WARNING_SUBPROJECTHASCOST,
							WtLanguageStrings.JOBTRACKING_PRODUCT_NAME,
							MessageBoxButtons.YesNo,
							MessageBoxIcon.Question );
						if( res.Equals( DialogResult.No ) )
							e.NewValue = CheckState.Checked;	
					}		
				}
			}
			catch(Exception ex)
			{
				PelmeviaMisc.HandleException(ex);
			}
		}

		
		private void listViewSubprojectTemplates_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			try
			{
				//
				//process the sort column click event.
				//
				m_ListSorter.SortColumn = e.Column;
				// Toggles the order using the SortOrder values Ascending = 1 and Descending = 2.
				// For Ascending, 2 + (1 - 1) = 2 gives Descending; for Descending, 2 + (1 - 2) = 1
				// gives Ascending.
				m_ListSorter.Order = (SortOrder)(2 + (1 - (int) listViewSubprojectTemplates.Sorting));
				// Assigning Sorting makes the ListView re-sort with the column and order just set.
				listViewSubprojectTemplates.Sorting = m_ListSorter.Order;
			}	
			catch(Exception ex)
			{
				PelmeviaMisc.HandleException(ex);
			}	
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			PelmeviaHelp.ShowHelpTopic( (int) PelmeviaHelp.WTHelpTopics.JobCostingTasksDialogBox );
		}

		
	}
}
