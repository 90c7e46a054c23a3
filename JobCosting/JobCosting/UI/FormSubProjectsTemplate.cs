/*
 * Edits the subproject templates that carry the User flag. They are loaded into a sortable list
 * view, and the selected one's number and name are shown in two text boxes. Changes are written
 * back through the generated data-access classes inside SQL transactions. Selecting a row runs
 * OnSelectSubprojectTemplate, which first offers to save the previous edits
 * (OnBeforeSelectionChanged) and then fills the editor (SubprojectTemplate2UI). Saving runs
 * UI2SubprojectTemplate to validate and copy the text into the template, then OnSave to update or
 * insert it. m_CurrentSubT and m_CurrentListItemSelection hold the row being edited between these
 * calls, and the Load handler opens a new-template prompt before the form is shown.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Pelmevia.DataAccess;
using Pelmevia.Generated;
using Pelmevia.JobCostingCommon;
using PelviRix;
using Pelmevia.Utility.ListViewSorter;
using Pelmevia.Utility;
using Pelmevia.Menus.UI;

namespace Pelmevia.JobCosting.UI
{
	/// <summary>
	/// WatchControl, SetDirtyBit, IsFormDirty, PromptDoYouWantToSave, SetFieldDefaults and
	/// GetNextAutoId are called unqualified and are not declared in this class, so they come from
	/// FormCommon.
	/// </summary>
	public class FormSubProjectsTemplate : FormCommon
	{
		public Panel panel1;
		private ImageList imageListSubprojectsTemplate;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Assigned to the list view in OnLoadForm; each column click changes its column and order.
		/// </summary>
		private WtListViewColumnSorter m_ListSorter = new WtListViewColumnSorter();
		private Button btnDelete;
		private Button btnNew;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private GroupBox groupBox3;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Button btnClose;
		private Button btnSave;
		private Button btnCancel;
		private TextBox txtSubprojectNumber;
		private Label lblSubprojectNumber;
		private GroupBox groupBoxSubprojectTemplateProperties;
		private GroupBox groupSubprojectTemplates;
		private ListView listViewSubprojectTemplates;
		private TextBox txtSubprojectTemplateName;
		private Label lblSubprojectTemplateName;
		private ImageList imageMenu;
		private WtMenuImage m_wtContextMenu;
		private ContextMenu contextMenuSubTemplates;
		private MenuItem menuItemNew;
		private MenuItem menuItemDelete;		
		
		//Internal is the task template that have a task id inside
		//User is for generic task templates and subproject templates
		enum SubprojectTemplateFlags {Internal=0,User};
		private Label lblInformation;
		
		/// <summary>
		/// The template being edited; set on selection and by btnSave_Click_1, filled by
		/// UI2SubprojectTemplate and written by OnSave. While the selection is changing it still
		/// points at the previous template, which is what lets pending edits be saved to the right
		/// record.
		/// </summary>
		private WtSubprojectTemplates m_CurrentSubT;
		/// <summary>
		/// The list row for m_CurrentSubT; after a save OnSave copies the stored number and name
		/// back into it.
		/// </summary>
		private ListViewItem m_CurrentListItemSelection;


		#region Support methods
		private void CenterForm()
		{
			try
			{
				JobCostingMainForm.CenterChildForm(this);
			}
			catch(Exception ex)
			{
				PelmeviaMisc.HandleException(ex,false);
			}
		}


		/// <summary>
		/// The number box is watched as an integer field, so typing in either box marks the form
		/// dirty. New and its menu item are registered with a false flag, unlike Save and Cancel.
		/// </summary>
		private void AddDirtyBitProcessing()
		{
			try
			{
				WatchControl(txtSubprojectNumber,FieldDataType.NumericInt);
				WatchControl(txtSubprojectTemplateName);
										
				AddDirtyBitNotifyButton(btnSave);
				AddDirtyBitNotifyButton(btnCancel);
				AddDirtyBitNotifyButton(btnNew,false);
				AddDirtyBitNotifyButton(menuItemNew,false);

			}
			catch(Exception ex)
			{
				PelmeviaMisc.HandleException(ex,false);
			}
		}

		/// <summary>
		/// False hides the editor, shows the information label and clears both boxes. True only
		/// shows the controls, so callers fill them first. Hiding the number box also turns off the
		/// format and duplicate checks, which run only while it is visible.
		/// </summary>
		private void EnableUI(bool bEnabled)
		{
			try
			{
				if(!bEnabled)
				{
					groupBoxSubprojectTemplateProperties.Visible=false;
					lblInformation.Visible=true;
					txtSubprojectNumber.Text=string.Empty;
					txtSubprojectTemplateName.Text=string.Empty;

					txtSubprojectNumber.Visible=false;
					txtSubprojectTemplateName.Visible=false;					
				}
				else
				{
					groupBoxSubprojectTemplateProperties.Visible=true;
					lblInformation.Visible=false;
					txtSubprojectNumber.Visible=true;
					txtSubprojectTemplateName.Visible=true;
				}
			}
			catch(Exception ex)
			{
				PelmeviaMisc.HandleException(ex,false);
			}
		}
	
		/// <summary>
		/// Cleared before adding so that New lands at index 0 and Delete at index 1, the indexes
		/// OnLoadForm gives to the context menu items.
		/// </summary>
		private void OnLoadImages()
		{
			try
			{
					
				this.Icon=PelviRix.WtIcons.App;

				imageMenu.Images.Clear();
				imageMenu.Images.Add(PelviRix.WtIcons.New_icon);
				imageMenu.Images.Add(PelviRix.WtIcons.DeleteIco);
				imageMenu.Images.Add(PelviRix.WtImages.clients);
				imageMenu.Images.Add(PelviRix.WtImages.clients);				
			}
			catch(Exception ex)
			{
				PelmeviaMisc.HandleException(ex,false);
			}
		}


		/// <summary>
		/// Strings, images, dirty tracking and the sorter are set before LoadData, because LoadData
		/// selects the first row, and that selection fills the boxes. SetDirtyBit(false) comes last
		/// so that this initial fill does not count as an edit.
		/// </summary>
		public void OnLoadForm()
		{
			try
			{
				CenterForm();
				
				//load language strings
				LoadLanguageStrings();
				
				OnLoadImages();

				AddDirtyBitProcessing();

				// Cancel and Close must work even while the number field holds an invalid value.
				btnCancel.CausesValidation=false;
				btnClose.CausesValidation=false;

				// Both columns compare as strings, so the number column sorts by text: "200" comes
				// after "1000".
				listViewSubprojectTemplates.ListViewItemSorter = this.m_ListSorter;
				m_ListSorter.SetDataType(0,typeof(string));
				m_ListSorter.SetDataType(1,typeof(string));

				m_wtContextMenu.SetMenuImage(menuItemNew,0);
				m_wtContextMenu.SetMenuImage(menuItemDelete,1);

				LoadData();

				SetDirtyBit(false);
				
			}			
			catch(Exception ex)
			{
				PelmeviaMisc.HandleException(ex,false);
			}
		}

		
		/// <summary>
		/// Making subproject_flag the key field with the value User limits the retrieve to User
		/// rows. Selecting Items[0], the first row in sort order, raises SelectedIndexChanged and
		/// so loads that template into the editor.
		/// </summary>
		private void LoadData()
		{
			try
			{		
				WtSubprojectTemplates ts_SubTask = new WtSubprojectTemplates();
				ts_SubTask.AddKeyField(WtSubprojectTemplates.FIELD_subproject_flag);
				ts_SubTask.SubprojectFlag=(int)SubprojectTemplateFlags.User;
				WtSubprojectTemplates[] TasskTempl_arr = ts_SubTask.RetrieveArray();
				
				this.SuspendLayout();
				foreach (WtSubprojectTemplates ts in TasskTempl_arr)
				{
					ListViewItem item = new ListViewItem();					
					item.Text = ts.SubprojectTemplateNumber.ToString();
					item.SubItems.Add(ts.SubprojectTemplateName);
					item.Tag = ts;					
					listViewSubprojectTemplates.Items.Add(item);
				}
				this.ResumeLayout();			

				//if there is not lands in the list
				//disable controls
				if (TasskTempl_arr.Length == 0)
				{
					EnableUI(false);
					btnDelete.Enabled=false;
					btnNew.Enabled=true;
				}
				else
				{					
					btnDelete.Enabled=true;
					btnNew.Enabled=true;
					listViewSubprojectTemplates.Items[0].Selected=true;
				}
			}
			catch(Exception ex)
			{
				PelmeviaMisc.HandleException(ex,false);
			}			
		}

		private void LoadLanguageStrings()
		{
			try
			{
				//Set Form title
				this.Text=WtLanguageStrings.FORM_TASK_TEMPLATES_TITLE;

				//groups
				groupSubprojectTemplates.Text = WtLanguageStrings.FORM_SUBPROJECTS_GROUP;
				groupBoxSubprojectTemplateProperties.Text = WtLanguageStrings.FORM_SUBPROJECTS_GROUP_PROPERTIES;

				//list columns of languages			
				columnHeader1.Text=WtLanguageStrings.FORM_SUBPROJECTS_LABEL_NUMBER;
				columnHeader2.Text=WtLanguageStrings.FORM_SUBPROJECTS_LABEL_NAME;
				
				//main action buttons
				btnNew.Text = WtLanguageStrings.BUTTON_NEW;
				btnDelete.Text = WtLanguageStrings.BUTTON_DELETE;
				btnSave.Text = WtLanguageStrings.BUTTON_SAVE;
				btnCancel.Text = WtLanguageStrings.BUTTON_CANCEL;
				btnClose.Text = WtLanguageStrings.BUTTON_CLOSE;
				btnHelp.Text = WtLanguageStrings.BTNHELP;

				
				//FormSubprojectsTemplates Labels
				lblSubprojectNumber.Text=WtLanguageStrings.FORM_SUBPROJECTS_LABEL_TEMPLATE_NUMBER;
				lblSubprojectTemplateName.Text=WtLanguageStrings.FORM_SUBPROJECTS_LABEL_TEMPLATE_NAME;

				//context menu
				menuItemNew.Text=WtLanguageStrings.BUTTON_NEW;
				menuItemDelete.Text=WtLanguageStrings.BUTTON_DELETE;

				lblInformation.Text=WtLanguageStrings.FORM_TASKTEMPLATE_LABEL_INFORMATION;
			
			}
			catch(Exception ex)
			{
				PelmeviaMisc.HandleException(ex,false);
			}
		}

		/// <summary>
		/// Writing the text boxes fires the dirty tracking, so every caller resets the dirty bit
		/// afterwards. The selected row's text and Tag are refreshed to match the template.
		/// </summary>
		private void SubprojectTemplate2UI(WtSubprojectTemplates ts)
		{
			try
			{
				txtSubprojectNumber.Text = ts.SubprojectTemplateNumber.ToString();
				txtSubprojectTemplateName.Text = ts.SubprojectTemplateName.ToString();

				if (listViewSubprojectTemplates.SelectedItems.Count > 0)
				{
					ListViewItem item = listViewSubprojectTemplates.SelectedItems[0];
					item.Text = this.txtSubprojectNumber.Text;
					item.SubItems[1].Text = this.txtSubprojectTemplateName.Text;
					item.Tag = ts;					
					listViewSubprojectTemplates.Refresh();
				}
			}
			catch(Exception ex)
			{
				PelmeviaMisc.HandleException(ex,false);
			}
		}

		/// <summary>
		/// Returns false when the number is not in the 4-digit format, or when
		/// FindSubprojectTemplate's first match has a different id from the current template
		/// (another template already uses the number). Both checks are skipped while the number box
		/// is hidden.
		/// </summary>
		bool UI2SubprojectTemplate(ref WtSubprojectTemplates ts)
		{
			try
			{
				//Check if the task number already exists. 
				if(txtSubprojectNumber.Visible)
				{
					//Make sure number is always 4 digits long.
					if (!SubprojectTemplateRules.Is4DigitNumberFormat(txtSubprojectNumber.Text))
					{
						System.Windows.Forms.MessageBox.Show(WtLanguageStrings.FORM_TASKTEMPLATE_MSG_TASKRESERVED, WtLanguageStrings.JOBTRACKING_PRODUCT_NAME,MessageBoxButtons.OK,MessageBoxIcon.Warning);
						return false;
					}

					WtSubprojectTemplates[] SubproTask_arr = SubprojectTemplateRules.FindSubprojectTemplate(this.txtSubprojectNumber.Text);
					if (SubproTask_arr.Length > 0)
					{
						if (CurrentSubprojectTemplate.SubprojectTemplateId!=SubproTask_arr[0].SubprojectTemplateId)
						{
							// Choosing Cancel reverts the boxes through OnCancel; with either
							// answer nothing is written, because the method returns false.
							if(!System.Windows.Forms.MessageBox.Show(WtLanguageStrings.FORM_TASKTEMPLATE_MSG_TASKEXISTSALREADY, WtLanguageStrings.JOBTRACKING_PRODUCT_NAME,MessageBoxButtons.OKCancel,MessageBoxIcon.Warning).Equals(DialogResult.OK))
							{
								OnCancel();
							}
							return false;
						}
					}
				}


				//Number
				ts.SubprojectTemplateNumber = System.Convert.ToInt32(txtSubprojectNumber.Text,System.Globalization.CultureInfo.CurrentCulture);
				
				//Name
				ts.SubprojectTemplateName = txtSubprojectTemplateName.Text;				
			}
			catch(Exception ex)
			{
				PelmeviaMisc.HandleException(ex,false);
			}

			return true;
		}

		//Before selection changes, we are going to check
		//If the current working item is dirty, then 
		//ask if the user want to save before move on to the
		//next item
		public void OnBeforeSelectionChanged()
		{
			try
			{
				if (IsFormDirty()==true && PromptDoYouWantToSave()==true)
				{
					if (UI2SubprojectTemplate(ref m_CurrentSubT))
					{
						OnSave();
					}
				}
			}
			catch(Exception ex)
			{
				PelmeviaMisc.HandleException(ex,false);
			}
		}


		/// <summary>
		/// Moving the selection makes ListView raise this event for the deselection as well; that
		/// call sees zero selected items and only disables Delete.
		/// </summary>
		private void OnSelectSubprojectTemplate()
		{
			try
			{
				
				if (this.listViewSubprojectTemplates.SelectedItems.Count>0)
				{
					OnBeforeSelectionChanged();						
					
					WtSubprojectTemplates ts_SubTask = (WtSubprojectTemplates)listViewSubprojectTemplates.SelectedItems[0].Tag;					
					
					//As soon as a subproject template from listview, it is selected
					//Save his value, to keep track for the Datagrid, do not wait until is save
					//because the user click another one a save, we will lost referance in the record
					this.CurrentListViewItemSelection = listViewSubprojectTemplates.SelectedItems[0];
					this.CurrentSubprojectTemplate=ts_SubTask;

					SubprojectTemplate2UI(ts_SubTask);
					
					EnableUI(true);
					this.txtSubprojectNumber.Focus();
					this.SetDirtyBit(false);

					menuItemDelete.Enabled=true;
					btnDelete.Enabled=true;
					groupBoxSubprojectTemplateProperties.Visible=true;
				}
				else
				{
					btnDelete.Enabled=false;
					menuItemDelete.Enabled=false;
				}


				// After the last row is deleted, this resets the editor to the empty state.
				if (listViewSubprojectTemplates.Items.Count==0)
				{
					EnableUI(false);
					btnDelete.Enabled=false;
					btnNew.Enabled=true;
				}

			}
			catch(Exception ex)
			{
				PelmeviaMisc.HandleException(ex,false);
			}
		}
		#endregion


		#region GENERATED CODE
		/// <summary>
		/// Only builds the controls; loading starts in FormSubProjectsTemplate_Load.
		/// </summary>
		public FormSubProjectsTemplate()
		{
			InitializeComponent();			
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormSubProjectsTemplate));
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupBoxSubprojectTemplateProperties = new System.Windows.Forms.GroupBox();
			this.txtSubprojectTemplateName = new System.Windows.Forms.TextBox();
			this.lblSubprojectTemplateName = new System.Windows.Forms.Label();
			this.txtSubprojectNumber = new System.Windows.Forms.TextBox();
			this.lblSubprojectNumber = new System.Windows.Forms.Label();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.btnHelp = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.groupSubprojectTemplates = new System.Windows.Forms.GroupBox();
			this.listViewSubprojectTemplates = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.contextMenuSubTemplates = new System.Windows.Forms.ContextMenu();
			this.menuItemNew = new System.Windows.Forms.MenuItem();
			this.menuItemDelete = new System.Windows.Forms.MenuItem();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnNew = new System.Windows.Forms.Button();
			this.lblInformation = new System.Windows.Forms.Label();
			this.imageListSubprojectsTemplate = new System.Windows.Forms.ImageList(this.components);
			this.imageMenu = new System.Windows.Forms.ImageList(this.components);
			this.m_wtContextMenu = new WtMenuImage(this.components);
			this.panel1.SuspendLayout();
			this.groupBoxSubprojectTemplateProperties.SuspendLayout();
			this.groupSubprojectTemplates.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.Controls.Add(this.groupBoxSubprojectTemplateProperties);
			this.panel1.Controls.Add(this.groupBox3);
			this.panel1.Controls.Add(this.btnHelp);
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Controls.Add(this.groupSubprojectTemplates);
			this.panel1.Controls.Add(this.lblInformation);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(802, 698);
			this.panel1.TabIndex = 0;
			// 
			// groupBoxSubprojectTemplateProperties
			// 
			this.groupBoxSubprojectTemplateProperties.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxSubprojectTemplateProperties.Controls.Add(this.txtSubprojectTemplateName);
			this.groupBoxSubprojectTemplateProperties.Controls.Add(this.lblSubprojectTemplateName);
			this.groupBoxSubprojectTemplateProperties.Controls.Add(this.txtSubprojectNumber);
			this.groupBoxSubprojectTemplateProperties.Controls.Add(this.lblSubprojectNumber);
			this.groupBoxSubprojectTemplateProperties.Controls.Add(this.btnSave);
			this.groupBoxSubprojectTemplateProperties.Controls.Add(this.btnCancel);
			this.groupBoxSubprojectTemplateProperties.Location = new System.Drawing.Point(336, 8);
			this.groupBoxSubprojectTemplateProperties.Name = "groupBoxSubprojectTemplateProperties";
			this.groupBoxSubprojectTemplateProperties.Size = new System.Drawing.Size(418, 594);
			this.groupBoxSubprojectTemplateProperties.TabIndex = 1;
			this.groupBoxSubprojectTemplateProperties.TabStop = false;
			this.groupBoxSubprojectTemplateProperties.Text = "**Subproject Properties";
			// 
			// txtSubprojectTemplateName
			// 
			this.txtSubprojectTemplateName.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtSubprojectTemplateName.Location = new System.Drawing.Point(16, 96);
			this.txtSubprojectTemplateName.MaxLength = 50;
			this.txtSubprojectTemplateName.Name = "txtSubprojectTemplateName";
			this.txtSubprojectTemplateName.Size = new System.Drawing.Size(386, 20);
			this.txtSubprojectTemplateName.TabIndex = 3;
			this.txtSubprojectTemplateName.Text = "";
			// 
			// lblSubprojectTemplateName
			// 
			this.lblSubprojectTemplateName.Location = new System.Drawing.Point(16, 72);
			this.lblSubprojectTemplateName.Name = "lblSubprojectTemplateName";
			this.lblSubprojectTemplateName.Size = new System.Drawing.Size(392, 23);
			this.lblSubprojectTemplateName.TabIndex = 2;
			this.lblSubprojectTemplateName.Text = "**Subproject Name";
			this.lblSubprojectTemplateName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtSubprojectNumber
			// 
			this.txtSubprojectNumber.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtSubprojectNumber.Location = new System.Drawing.Point(16, 48);
			this.txtSubprojectNumber.MaxLength = 4;
			this.txtSubprojectNumber.Name = "txtSubprojectNumber";
			this.txtSubprojectNumber.Size = new System.Drawing.Size(386, 20);
			this.txtSubprojectNumber.TabIndex = 1;
			this.txtSubprojectNumber.Text = "";
			this.txtSubprojectNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSubprojectNumber_KeyPress);
			this.txtSubprojectNumber.Validating += new CancelEventHandler(this.txtSubprojectNumber_Validating);

			// 
			// lblSubprojectNumber
			// 
			this.lblSubprojectNumber.Location = new System.Drawing.Point(16, 24);
			this.lblSubprojectNumber.Name = "lblSubprojectNumber";
			this.lblSubprojectNumber.Size = new System.Drawing.Size(392, 23);
			this.lblSubprojectNumber.TabIndex = 0;
			this.lblSubprojectNumber.Text = "**Subproject Number";
			this.lblSubprojectNumber.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSave.Location = new System.Drawing.Point(242, 554);
			this.btnSave.Name = "btnSave";
			this.btnSave.TabIndex = 4;
			this.btnSave.Text = "**Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click_1);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(330, 554);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "**Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox3.Location = new System.Drawing.Point(8, 626);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(746, 8);
			this.groupBox3.TabIndex = 3;
			this.groupBox3.TabStop = false;
			// 
			// btnHelp
			// 
			this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point(8, 650);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.TabIndex = 4;
			this.btnHelp.Text = "**Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnClose.Location = new System.Drawing.Point(682, 650);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 5;
			this.btnClose.Text = "**Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// groupSubprojectTemplates
			// 
			this.groupSubprojectTemplates.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.groupSubprojectTemplates.Controls.Add(this.listViewSubprojectTemplates);
			this.groupSubprojectTemplates.Controls.Add(this.btnDelete);
			this.groupSubprojectTemplates.Controls.Add(this.btnNew);
			this.groupSubprojectTemplates.Location = new System.Drawing.Point(8, 8);
			this.groupSubprojectTemplates.Name = "groupSubprojectTemplates";
			this.groupSubprojectTemplates.Size = new System.Drawing.Size(312, 594);
			this.groupSubprojectTemplates.TabIndex = 0;
			this.groupSubprojectTemplates.TabStop = false;
			this.groupSubprojectTemplates.Text = "**Subproject Templates";
			// 
			// listViewSubprojectTemplates
			// 
			this.listViewSubprojectTemplates.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.listViewSubprojectTemplates.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																											  this.columnHeader1,
																											  this.columnHeader2});
			this.listViewSubprojectTemplates.ContextMenu = this.contextMenuSubTemplates;
			this.listViewSubprojectTemplates.FullRowSelect = true;
			this.listViewSubprojectTemplates.GridLines = true;
			this.listViewSubprojectTemplates.HideSelection = false;
			this.listViewSubprojectTemplates.Location = new System.Drawing.Point(8, 16);
			this.listViewSubprojectTemplates.Name = "listViewSubprojectTemplates";
			this.listViewSubprojectTemplates.Size = new System.Drawing.Size(296, 530);
			this.listViewSubprojectTemplates.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listViewSubprojectTemplates.TabIndex = 0;
			this.listViewSubprojectTemplates.View = System.Windows.Forms.View.Details;
			this.listViewSubprojectTemplates.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewSubprojectTemplates_ColumnClick);
			this.listViewSubprojectTemplates.SelectedIndexChanged += new System.EventHandler(this.listViewSubprojectTemplates_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "**Number";
			this.columnHeader1.Width = 74;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "**Name";
			this.columnHeader2.Width = 212;
			// 
			// contextMenuSubTemplates
			// 
			this.contextMenuSubTemplates.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																									 this.menuItemNew,
																									 this.menuItemDelete});
			// 
			// menuItemNew
			// 
			this.menuItemNew.Index = 0;
			this.menuItemNew.Text = "**New";
			this.menuItemNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// menuItemDelete
			// 
			this.menuItemDelete.Index = 1;
			this.menuItemDelete.Text = "**Delete";
			this.menuItemDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnDelete.Location = new System.Drawing.Point(104, 554);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.TabIndex = 2;
			this.btnDelete.Text = "**Delete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnNew
			// 
			this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnNew.Location = new System.Drawing.Point(16, 554);
			this.btnNew.Name = "btnNew";
			this.btnNew.TabIndex = 1;
			this.btnNew.Text = "**New";
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// lblInformation
			// 
			this.lblInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblInformation.Location = new System.Drawing.Point(352, 24);
			this.lblInformation.Name = "lblInformation";
			this.lblInformation.Size = new System.Drawing.Size(384, 280);
			this.lblInformation.TabIndex = 2;
			this.lblInformation.Text = "**Please click New to add a new client or select a client from the list";
			this.lblInformation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// imageListSubprojectsTemplate
			// 
			this.imageListSubprojectsTemplate.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListSubprojectsTemplate.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSubprojectsTemplate.ImageStream")));
			this.imageListSubprojectsTemplate.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// imageMenu
			// 
			this.imageMenu.ImageSize = new System.Drawing.Size(16, 16);
			this.imageMenu.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageMenu.ImageStream")));
			this.imageMenu.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// m_wtContextMenu
			// 
			this.m_wtContextMenu.ImageList = this.imageMenu;
			// 
			// FormSubProjectsTemplate
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(802, 696);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSubProjectsTemplate";
			this.ShowInTaskbar = false;
			this.Text = "FormSubProjectsTemplate";
			this.Load += new System.EventHandler(this.FormSubProjectsTemplate_Load);
			this.panel1.ResumeLayout(false);
			this.groupBoxSubprojectTemplateProperties.ResumeLayout(false);
			this.groupSubprojectTemplates.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#endregion

		#region Lists events
		private void listViewSubprojectTemplates_SelectedIndexChanged(object sender, System.EventArgs e)
		{				
			OnSelectSubprojectTemplate();	
		}
		
		private void listViewSubprojectTemplates_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{		
			try
			{
				m_ListSorter.SortColumn = e.Column; 
				// SortOrder has None=0, Ascending=1 and Descending=2, so 3 minus the current value
				// flips Ascending (1) to 2 and Descending (2) to 1. The designer starts the list
				// at Ascending, and each click, on any column, flips the order.
				m_ListSorter.Order = (System.Windows.Forms.SortOrder) (((int)System.Windows.Forms.SortOrder.Descending) + 1 - ((int)listViewSubprojectTemplates.Sorting));
				listViewSubprojectTemplates.Sorting = m_ListSorter.Order;
			}
			catch(Exception ex)
			{
				PelmeviaMisc.HandleException(ex,false);
			}
			
		}
		#endregion

		#region ButtonPressed
		//This is for deleting if for instance subproject_template has
		//not been assigned to a task
		private bool CheckSubprojectTemplateInUse(WtSubprojectTemplates subT)
		{
			bool bIdUsed = false;

			try
			{
				WtvSubprojects vSub = new WtvSubprojects();
				vSub.AddKeyField(WtvSubprojects.FIELD_subproject_template_number);
				vSub.SubprojectTemplateNumber = subT.SubprojectTemplateNumber;
				WtvSubprojects[] vSub_arr = vSub.RetrieveArray();
			
				if (vSub_arr.Length > 0)
				{
					string LblMsg = WtLanguageStrings.FORM_TASKTEMPLATE_MSG_TASKTEMPLATEINUSE + "\n\n" + subT.SubprojectTemplateName;
					System.Windows.Forms.MessageBox.Show(LblMsg, WtLanguageStrings.JOBTRACKING_PRODUCT_NAME,MessageBoxButtons.OK,MessageBoxIcon.Error);
					bIdUsed = true;
				}
			}
			catch(Exception ex)
			{
				PelmeviaMisc.HandleException(ex,false);
			}

			return bIdUsed;
		}

		/// <summary>
		/// Stops at the first selected template that is in use, so nothing is deleted and only one
		/// message appears.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{

			try
			{
				bool bContinues = true;
				if (this.listViewSubprojectTemplates.SelectedItems.Count > 0)
				{
					foreach (ListViewItem item in this.listViewSubprojectTemplates.SelectedItems)
					{
						WtSubprojectTemplates subT = (WtSubprojectTemplates) item.Tag;
						if (CheckSubprojectTemplateInUse(subT))
						{
							bContinues = false;
							break;
						}
					}

					if (bContinues)
					{
						OnDelete();
					}
				}
			}
			catch(Exception ex)
			{
				PelmeviaMisc.HandleException(ex,false);
			}			
		}

		/// <summary>
		/// The transaction is opened before the confirmation, so answering No rolls it back. All
		/// selected rows are deleted by id under one transaction and committed together.
		/// </summary>
		private void OnDelete()
		{
			SqlConnection mDatabaseConnection=null;
			SqlTransaction iSqlTrans=null;
			try
			{
				mDatabaseConnection = WtDbConnectionMgr.GetSqlConnection();
				iSqlTrans = mDatabaseConnection.BeginTransaction();

				DialogResult If = System.Windows.Forms.MessageBox.Show(WtLanguageStrings.FORM_SUBPROJECTS_MSG_AREYOUSURETODELETE, WtLanguageStrings.FORM_SUBPROJECTS_GROUP, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
				if (If.Equals(DialogResult.No))
				{
					iSqlTrans.Rollback();
					return;
				}

				if (this.listViewSubprojectTemplates.SelectedItems.Count > 0)
				{
					foreach (ListViewItem item in this.listViewSubprojectTemplates.SelectedItems)
					{
						WtSubprojectTemplates subT = (WtSubprojectTemplates) item.Tag;

						subT.ClearKeys();
						subT.AddKeyField(WtSubprojectTemplates.FIELD_subproject_template_id);
						subT.Delete(mDatabaseConnection,iSqlTrans);
						
						this.listViewSubprojectTemplates.Items.Remove(item);
						this.listViewSubprojectTemplates.Refresh();
					}

					iSqlTrans.Commit();

					this.groupBoxSubprojectTemplateProperties.Visible=false;
					// Re-runs the selection logic so the Delete buttons and the empty-list state
					// match the remaining rows.
					this.OnSelectSubprojectTemplate();
				}
			}
			catch(Exception ex)
			{
				// After a commit or rollback a SqlTransaction's Connection is null, so this skips
				// a second rollback.
				if (iSqlTrans != null && iSqlTrans.Connection != null)
				{
					iSqlTrans.Rollback();
				}
				PelmeviaMisc.HandleException(ex,false);
			}
			finally
			{
				if (mDatabaseConnection != null)
				{
					mDatabaseConnection.Close();
				}
				// Runs even on failure, so the form is never left marked dirty after a delete
				// attempt.
				this.SetDirtyBit(false);
			}
		}		
	

		private void btnNew_Click(object sender, System.EventArgs e)
		{
			OnNewTaskTemplate();
		}

		/// <summary>
		/// Asks for a name. On OK it inserts a template with the field defaults, that name and the
		/// next number from GetNextAutoId. The returned dialog result tells the Load handler
		/// whether to show the form.
		/// </summary>
		private DialogResult OnNewTaskTemplate()
		{
			SqlConnection mDatabaseConnection=null;
			SqlTransaction iSqlTrans=null;
			DialogResult rs = DialogResult.None;

			try
			{
				mDatabaseConnection = WtDbConnectionMgr.GetSqlConnection();				
				iSqlTrans = mDatabaseConnection.BeginTransaction();

				DialogPromptValue PromptLand = new DialogPromptValue();
				PromptLand.Title=WtLanguageStrings.JOBTRACKING_PRODUCT_NAME;
				PromptLand.Name=WtLanguageStrings.FORM_TASKTEMPLATE_LABEL_ENTERNAME;
				PromptLand.HelpTopicID = 18;
				rs = PromptLand.ShowDialog();
				
				if (rs.Equals(DialogResult.OK))
				{	
					WtSubprojectTemplates taskTempl = new WtSubprojectTemplates();
					SetFieldDefaults(ref taskTempl);
					taskTempl.SubprojectTemplateName = PromptLand.Value;
					taskTempl.SubprojectTemplateNumber = System.Convert.ToInt32(GetNextAutoId("subprojects_templates", WtSubprojectTemplates.FIELD_subproject_template_number, true,1000),System.Globalization.CultureInfo.CurrentCulture);

					WtSqlResults iRs = taskTempl.Insert(mDatabaseConnection,iSqlTrans);
					// The insert's result set carries the new row's id in an "Identity" column; it
					// is stored here so that later updates and deletes keyed by id reach this row.
					taskTempl.SubprojectTemplateId=System.Convert.ToInt32(iRs.GetValueAsString("Identity", 0),System.Globalization.CultureInfo.CurrentCulture);
										
					taskTempl.ClearDirty(WtSubprojectTemplates.FIELD_subproject_template_id);				
				
					iSqlTrans.Commit();
				
					ListViewItem item = new ListViewItem();
					item.Text=taskTempl.SubprojectTemplateNumber.ToString();

					item.SubItems.Add(taskTempl.SubprojectTemplateName);
					item.Tag = taskTempl;
				
					this.listViewSubprojectTemplates.Items.Add(item);
				
					// Clearing other selections first leaves only the new row selected, and
					// selecting it loads it into the editor through SelectedIndexChanged.
					foreach (ListViewItem item2 in this.listViewSubprojectTemplates.SelectedItems)
					{
						item2.Selected=false;
					}

					btnDelete.Enabled=true;
					item.Selected=true;

					this.SetDirtyBit(true);
				}
				else
				{
					iSqlTrans.Rollback();
				}

								
			}
			catch(Exception ex)
			{
				if (iSqlTrans != null && iSqlTrans.Connection != null)
				{
					iSqlTrans.Rollback();
				}
				PelmeviaMisc.HandleException(ex,false);
			}
			finally
			{
				if (mDatabaseConnection != null)
				{
					mDatabaseConnection.Close();
				}
			}

			return rs;
			
		}

		
		private WtSubprojectTemplates CurrentSubprojectTemplate
		{
			set
			{
				m_CurrentSubT=value;
			}

			get
			{
				return m_CurrentSubT;
			}
		}

		private ListViewItem CurrentListViewItemSelection
		{
			set
			{
				m_CurrentListItemSelection=value;
			}

			get
			{
				return m_CurrentListItemSelection;
			}
		}

		/// <summary>
		/// Takes the template from the selected row's Tag, so the save targets what is shown even
		/// if m_CurrentSubT pointed at another row.
		/// </summary>
		private void btnSave_Click_1(object sender, System.EventArgs e)
		{
			try
			{
				if (this.listViewSubprojectTemplates.SelectedItems.Count > 0)
				{
					ListViewItem item = (ListViewItem) this.listViewSubprojectTemplates.SelectedItems[0];
					m_CurrentSubT = (WtSubprojectTemplates)item.Tag;
				
					if (this.UI2SubprojectTemplate(ref m_CurrentSubT))
					{
						this.OnSave();
					}
				}
			}
			catch(Exception ex)
			{
				PelmeviaMisc.HandleException(ex,false);
			}			
		}
		
		/// <summary>
		/// A fresh retrieve by id decides the path: if the row exists it is updated by id, if not
		/// it is inserted. Both paths set the User flag, Active status and the server time.
		/// </summary>
		private void OnSave()
		{
			SqlConnection mDatabaseConnection=null;
			SqlTransaction iSqlTrans=null;
			
			try
			{
				mDatabaseConnection = WtDbConnectionMgr.GetSqlConnection();				
				iSqlTrans = mDatabaseConnection.BeginTransaction();

				if (this.CurrentSubprojectTemplate != null)
				{
					WtSubprojectTemplates item = CurrentSubprojectTemplate;
					
					WtSubprojectTemplates task = new WtSubprojectTemplates();
					task.ClearKeys();
					task.AddKeyField(WtSubprojectTemplates.FIELD_subproject_template_id);
					task.SubprojectTemplateId=item.SubprojectTemplateId;
					if (task.Retrieve(mDatabaseConnection, iSqlTrans))
					{
						item.ClearKeys();
						item.AddKeyField(WtSubprojectTemplates.FIELD_subproject_template_id);

						item.SubprojectFlag=(int)SubprojectTemplateFlags.User;
						item.RecordStatus=(int)RecordStatus.Active;
						item.DateUpdated = PelmeviaMisc.GetServerTime();
						item.Update(mDatabaseConnection, iSqlTrans);
					}
					else
					{
						item.SubprojectFlag=(int)SubprojectTemplateFlags.User;
						item.RecordStatus=(int)RecordStatus.Active;
						item.DateUpdated = PelmeviaMisc.GetServerTime();
						item.Insert(mDatabaseConnection, iSqlTrans);
					}

					iSqlTrans.Commit();

					this.SetDirtyBit(false);

					// The list row shows the saved values only after the commit succeeds.
					this.CurrentListViewItemSelection.Text=this.CurrentSubprojectTemplate.SubprojectTemplateNumber.ToString();
					this.CurrentListViewItemSelection.SubItems[1].Text=this.CurrentSubprojectTemplate.SubprojectTemplateName;
				}				
			}
			catch(Exception ex)
			{
				if (iSqlTrans != null && iSqlTrans.Connection != null)
				{
					iSqlTrans.Rollback();
				}
				PelmeviaMisc.HandleException(ex,false);
			}
			finally
			{
				if (mDatabaseConnection != null)
				{
					mDatabaseConnection.Close();
				}
			}
		}
		
		/// <summary>
		/// The form stays hidden while it is set up. It is shown only if the user confirms a new
		/// template name; otherwise it closes without appearing.
		/// </summary>
		private void FormSubProjectsTemplate_Load(object sender, System.EventArgs e)
		{
			this.Hide();
			OnLoadForm();
		
			if(this.OnNewTaskTemplate().Equals(DialogResult.OK))
			{
				this.Show();
				return;			
			}  

			Close();
			return;
		}

		/// <summary>
		/// Restores the boxes from the selected row's Tag object and clears the dirty bit.
		/// </summary>
		private void OnCancel()
		{
			try
			{
				if (this.listViewSubprojectTemplates.SelectedItems.Count > 0)
				{
					WtSubprojectTemplates item = (WtSubprojectTemplates) this.listViewSubprojectTemplates.SelectedItems[0].Tag;
					SubprojectTemplate2UI(item);

					this.EnableUI(true);
					this.txtSubprojectNumber.Focus();
					this.SetDirtyBit(false);
				}
			}
			catch(Exception ex)
			{
				PelmeviaMisc.HandleException(ex,false);
			}
		}

		
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			OnCancel();
		}

		/// <summary>
		/// Chooses how Close acts: as a dialog the form closes itself; otherwise the main form's
		/// close handling is used.
		/// </summary>
		private bool m_bLaunchedAsDialog;
		public bool LaunchedAsDialog
		{
			set
			{
				m_bLaunchedAsDialog = value;
			}

			get
			{
				return m_bLaunchedAsDialog;
			}
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// Offers to save pending edits before the form goes away.
			this.OnBeforeSelectionChanged();

			if( !LaunchedAsDialog)
			{
				JobCostingMainForm.ApplicationMainForm.OnClickClose();
			}
			else
			{
				this.Close();
			}
		}

		#endregion
				
		/// <summary>
		/// Codes 48 to 57 are '0' to '9'; backspace (8) is allowed again after the first test
		/// rejects it. Pasted text does not go through KeyPress, so the format is checked again in
		/// Validating.
		/// </summary>
		private void txtSubprojectNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{		
			//Only digits and backspace are accepted from the keyboard
			if(e.KeyChar<48 || e.KeyChar>57 )
			{
				e.Handled = true;                
			}

			if (e.KeyChar==(char)8)
			{
				e.Handled=false;
			}
		}

		/// <summary>
		/// Repeats the checks of UI2SubprojectTemplate when focus leaves the box; e.Cancel keeps
		/// focus there. Cancel and Close have CausesValidation off, so they do not trigger this.
		/// </summary>
		private void txtSubprojectNumber_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				//Check if the task number already exists. 
				if(txtSubprojectNumber.Visible)
				{
					//Make sure number is always 4 digits long.
					if (!SubprojectTemplateRules.Is4DigitNumberFormat(txtSubprojectNumber.Text))
					{
						System.Windows.Forms.MessageBox.Show(WtLanguageStrings.FORM_TASKTEMPLATE_MSG_TASKRESERVED, WtLanguageStrings.JOBTRACKING_PRODUCT_NAME,MessageBoxButtons.OK,MessageBoxIcon.Warning);
						e.Cancel=true;
						return;
					}

					WtSubprojectTemplates[] SubproTask_arr = SubprojectTemplateRules.FindSubprojectTemplate(this.txtSubprojectNumber.Text);
					if (SubproTask_arr.Length > 0)
					{
						if (CurrentSubprojectTemplate.SubprojectTemplateId!=SubproTask_arr[0].SubprojectTemplateId)
						{
							// OK keeps focus in the box so the number can be changed; Cancel
							// reverts the boxes to the stored values.
							if(System.Windows.Forms.MessageBox.Show(WtLanguageStrings.FORM_TASKTEMPLATE_MSG_TASKEXISTSALREADY, WtLanguageStrings.JOBTRACKING_PRODUCT_NAME,MessageBoxButtons.OKCancel,MessageBoxIcon.Warning).Equals(DialogResult.OK))
							{
								e.Cancel=true;							
							}
							else
							{
								OnCancel();
							}
						}
					}
				}
			}
			catch(Exception ex)
			{
				PelmeviaMisc.HandleException(ex,false);
			}
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			PelmeviaHelp.ShowHelpTopic(12);
		}
	}
}
