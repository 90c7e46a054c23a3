/*
 * Shows all clients in a sortable list and edits the selected one in a detail panel. OnFormLoad
 * sets texts and images, attaches dirty-bit tracking, fills the status combo and then the list,
 * and selecting the first row loads it into the fields; the constructor alone leaves the lists
 * empty. Each row's Tag holds its client object: OnSelectClient copies it into the fields through
 * ClientToUI, and Save copies the fields back through UIToClient before OnSave writes the client
 * and its notes in one transaction. New inserts a client at once from a prompted name and selects
 * it, while Delete removes the selected clients only when no project references any of them.
 * CurrentClient and CurrentListItemSelection track the shown client and row, and arClientStatus
 * stays index-aligned with the status combo.
 */
using System;

using System.Collections;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;

using Pelmevia.Utility.ListViewSorter;
using Pelmevia.Generated;
using Pelmevia.DataAccess;
using PelviRix;
using Pelmevia.JobCostingCommon;

namespace Pelmevia.JobCosting.UI
{
	/// <summary>
	/// The dirty-bit, notes and prompt helpers called here without a definition in this class, such
	/// as WatchControl, SetDirtyBit, IsFormDirty, LoadNotes and StoreNotes, come from the
	/// FormCommon base.
	/// </summary>
	public class FormClients : Pelmevia.JobCosting.UI.FormCommon
	{

		/// <summary>
		/// These values do two jobs: they are the client status ids compared in
		/// GetClientStateImageIndex, and they are the image indexes in imageListClientStatus.
		/// Changing one changes the other.
		/// </summary>
		private enum ClientStateImages
		{
			Active		= 1,
			Inactive	= 2
		}

		public System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ComboBox cboStatus;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label lblClientName;
		private System.Windows.Forms.Label lblClientNumber;
		private System.Windows.Forms.Label lblAddrress1;
		private System.Windows.Forms.Label lblAddress2;
		private System.Windows.Forms.Label lblState;
		private System.Windows.Forms.Label lblCity;
		private System.Windows.Forms.Label lblZip;
		private System.Windows.Forms.Label lblEmail;
		private System.Windows.Forms.Label lblUrl;
		private System.Windows.Forms.Label lblContactName;
		private System.Windows.Forms.Label lblPhoneNumber;
		private System.Windows.Forms.Label lblFaxNumber;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.Label lblNotes;
		private System.Windows.Forms.ContextMenu contextMenuClients;
		private System.Windows.Forms.MenuItem menuItemNew;
		private System.Windows.Forms.MenuItem menuItemDelete;
		private System.Windows.Forms.ImageList imageMenu;
		/// <summary>
		/// Puts images from imageMenu on context menu items. OnFormLoad gives New image 0 and
		/// Delete image 1, which matches the order LoadImages adds them to imageMenu.
		/// </summary>
		private Pelmevia.Menus.UI.WtMenuImage m_wtContextMenu;
		private System.Windows.Forms.Button btnNew;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.GroupBox groupClients;
		private System.Windows.Forms.GroupBox groupClientInformation;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ListView listViewClients;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox txtClientName;
		private System.Windows.Forms.TextBox txtClientNumber;
		private System.Windows.Forms.TextBox txtAddr1;
		private System.Windows.Forms.TextBox txtAddr2;
		private System.Windows.Forms.TextBox txtCity;
		private System.Windows.Forms.TextBox txtState;
		private System.Windows.Forms.TextBox txtZipCode;
		private System.Windows.Forms.TextBox txtEmail;
		private System.Windows.Forms.TextBox txtURL;
		private System.Windows.Forms.TextBox txtContactName;
		private System.Windows.Forms.TextBox txtPhoneNumber;
		private System.Windows.Forms.TextBox txtFaxNumber;
		/// <summary>
		/// Serves as both the small and the large image list of listViewClients, so the index from
		/// GetClientStateImageIndex picks the row icon in either view.
		/// </summary>
		private System.Windows.Forms.ImageList imageListClientStatus;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.TextBox txtCountry;
		private System.Windows.Forms.Label lblCountry;
		private System.Windows.Forms.TextBox txtNotes;
		private System.Windows.Forms.Label lblInformation;
		
		/// <summary>
		/// Stays null until LoadStatus runs during OnFormLoad. UIToClient reads it by the combo's
		/// selected index.
		/// </summary>
		private WtClientStatus[] arClientStatus;
		
		#region Accessors
		
		/// <summary>
		/// Holds the status records in the same order as cboStatus items, and UIToClient relies on
		/// that index match.
		/// </summary>
		public WtClientStatus[] ClientStatusCollection
		{
			get
			{
				return arClientStatus;
			}
			
			set
			{
				arClientStatus = value;
			}
		}
		
		/// <summary>
		/// The client whose values are in the fields. OnSelectClient and OnCancel set it from the
		/// row Tag, btnSave_Click writes the backing field directly, and OnSave writes this object
		/// to the database.
		/// </summary>
		private WtClients CurrentClient
		{
			get
			{
				return m_CurrentClient;
			}
			
			set
			{
				m_CurrentClient = value;
			}
		}
		
		/// <summary>
		/// The row that OnSave updates after a commit. OnSelectClient and OnCancel set it together
		/// with CurrentClient, so the two refer to the same client.
		/// </summary>
		private ListViewItem CurrentListItemSelection
		{
			get
			{
				return m_CurrentListItemSelection;
			}
			
			set
			{
				m_CurrentListItemSelection = value;
			}
		}
		#endregion
		#region Construction
		
		/// <summary>
		/// Does the row comparisons once OnFormLoad assigns it to the list view. A column click
		/// sets its column and direction.
		/// </summary>
		WtListViewColumnSorter m_ListSorter = new WtListViewColumnSorter();
		private ListViewItem m_CurrentListItemSelection;
		private WtClients m_CurrentClient;
		
		/// <summary>
		/// Only builds the controls. Texts, images, statuses and clients are filled later, when
		/// OnFormLoad is called.
		/// </summary>
		public FormClients()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		
		/// <summary>
		/// Replaces the images loaded from the designer resource streams with images from WtImages
		/// and WtIcons.
		/// </summary>
		private void LoadImages()
		{
			try
			{
				// Four images are added so that indexes 1 and 2 (Active, Inactive) always exist in
				// the list. Removing entries would leave those indexes out of range.
				imageListClientStatus.Images.Clear();
				imageListClientStatus.Images.Add(WtImages.clients);
				imageListClientStatus.Images.Add(WtImages.clients);
				imageListClientStatus.Images.Add(WtImages.clients);
				imageListClientStatus.Images.Add(WtImages.clients);
				
				// Order matters here: index 0 must be the New icon and index 1 the Delete icon,
				// because OnFormLoad assigns menu images by those positions.
				imageMenu.Images.Clear();
				imageMenu.Images.Add(WtIcons.New_icon);
				imageMenu.Images.Add(WtIcons.DeleteIco);
				imageMenu.Images.Add(WtImages.clients);
				imageMenu.Images.Add(WtImages.clients);
			}
			catch (Exception x)
			{
				Pelmevia.Utility.PelmeviaMisc.HandleException(x, false);
			}
		}
		/// <summary>
		/// Replaces the designer placeholder texts with strings from WtLanguageStrings. If one
		/// assignment throws, the catch reports the error and the controls after it keep their
		/// placeholders.
		/// </summary>
		private void LoadLanguageStrings()
		{
			try
			{
				lblClientName.Text = WtLanguageStrings.FORM_CLIENTS_LABEL_CLIENT_NAME;
				lblClientNumber.Text = WtLanguageStrings.FORM_CLIENTS_LABEL_CLIENT_NUMBER;
				lblAddrress1.Text = WtLanguageStrings.FORM_CLIENTS_LABEL_ADDRESS1;
				lblAddress2.Text = WtLanguageStrings.FORM_CLIENTS_LABEL_ADDRESS2;
				lblCity.Text = WtLanguageStrings.FORM_CLIENTS_LABEL_CITY;
				lblState.Text = WtLanguageStrings.FORM_CLIENTS_LABEL_STATE;
				lblZip.Text = WtLanguageStrings.FORM_CLIENTS_LABEL_ZIP;
				lblEmail.Text = WtLanguageStrings.FORM_CLIENTS_LABEL_EMAIL;
				lblUrl.Text = WtLanguageStrings.FORM_CLIENTS_LABEL_URL;
				lblContactName.Text = WtLanguageStrings.FORM_CLIENTS_LABEL_CONTACTNAME;
				lblPhoneNumber.Text = WtLanguageStrings.FORM_CLIENTS_LABEL_PHONENUMBER;
				lblFaxNumber.Text = WtLanguageStrings.FORM_CLIENTS_LABEL_FAXNUMBER;
				lblStatus.Text = WtLanguageStrings.FORM_CLIENTS_LABEL_STATUS;
				lblNotes.Text = WtLanguageStrings.FORM_CLIENTS_LABEL_NOTES;
				lblCountry.Text = WtLanguageStrings.FORM_CLIENTS_LABEL_COUNTRY;
				
				menuItemNew.Text = WtLanguageStrings.FORM_CLIENTS_CONTEXTMENU_NEW;
				menuItemDelete.Text = WtLanguageStrings.FORM_CLIENTS_CONTEXTMENU_DELETE;
			
				btnNew.Text = WtLanguageStrings.BUTTON_NEW;
				btnDelete.Text = WtLanguageStrings.BUTTON_DELETE;
				btnHelp.Text =  WtLanguageStrings.BTNHELP;
				btnSave.Text = WtLanguageStrings.BUTTON_SAVE;
				btnCancel.Text = WtLanguageStrings.BUTTON_CANCEL;
				btnClose.Text = WtLanguageStrings.BUTTON_CLOSE;
			
				groupClients.Text = WtLanguageStrings.FORM_CLIENTS_GROUP_CLIENTS;
				groupClientInformation.Text = WtLanguageStrings.FORM_CLIENTS_GROUP_CLIENTINFORMATION;
				// columnHeader1 is the name column and columnHeader2 the number column. The list
				// view shows columnHeader2 first, so the number is column 0 and the name is column
				// 1.
				columnHeader1.Text = WtLanguageStrings.FORM_CLIENTS_COLUMN_CLIENTNAME;
				columnHeader2.Text = WtLanguageStrings.FORM_CLIENTS_COLUMN_CLIENTNUMBER;
				lblInformation.Text = WtLanguageStrings.FORM_CLIENTS_LABEL_INFORMATION;
			}
			catch (Exception x)
			{
				Pelmevia.Utility.PelmeviaMisc.HandleException(x, false);
			}
		}
		/// <summary>
		/// The array and the combo are rebuilt together from the same result, which keeps their
		/// indexes aligned.
		/// </summary>
		private void LoadStatus(ComboBox cbo)
		{
			try
			{
				// get all the client states and add them to the list control
				WtClientStatus clienteStatus = new WtClientStatus();				
				// The array is replaced before the combo is cleared and refilled, so both come
				// from one result in one order.
				ClientStatusCollection = clienteStatus.RetrieveArray();
				cbo.Items.Clear();
				foreach (WtClientStatus clientStatus in ClientStatusCollection)
				{
					// Only the description is added, so the item's index is the sole link back to
					// its status record.
					cbo.Items.Add(clientStatus.ClientStatusDesc);
				}
			}
			catch (Exception x)
			{
				Pelmevia.Utility.PelmeviaMisc.HandleException(x, false);
			}
		}
		/// <summary>
		/// Maps a client's status id to its list image. Any status other than Active or Inactive
		/// returns -1, which shows no image.
		/// </summary>
		private int GetClientStateImageIndex(WtClients cli)
		{
			try
			{
				switch (cli.ClientStatus)
				{
					case ((int)ClientStateImages.Active):		return (int)ClientStateImages.Active;
					case ((int)ClientStateImages.Inactive):		return (int)ClientStateImages.Inactive;
				}
			}
			catch (Exception x)
			{
				Pelmevia.Utility.PelmeviaMisc.HandleException(x, false);
			}
			return -1;
		}
		/// <summary>
		/// Rebuilds the list from the database. Each row shows the client number in column 0 and
		/// the name as a sub-item, and keeps the client object in Tag, which selection, save,
		/// cancel and delete all read back.
		/// </summary>
		private void LoadClients()
		{
			try
			{
				WtClients clients = new WtClients();
				// Name ascending, with number descending as the tie-breaker. The ListView's own
				// sorter may reorder rows once they are added.
				clients.AddSortByField("client_name", SortDirection.Ascending);
				clients.AddSortByField("client_number", SortDirection.Descending);
				WtClients[] rclients = clients.RetrieveArray();
				// Clearing first means calling this again does not duplicate rows.
				listViewClients.Items.Clear();
				ListViewItem lit;
				string tmp;
				// Layout is suspended while rows are added to avoid repainting once per client.
				this.SuspendLayout();
				foreach (WtClients cli in rclients)
				{
					lit = new ListViewItem();
					// Text fills column 0, which is the number column because columnHeader2 was
					// added to the list view first.
					lit.Text = cli.ClientNumber;
					tmp = cli.ClientName;
					lit.SubItems.Add(tmp);
					// Clients whose status is neither Active nor Inactive get -1 and show no icon.
					lit.ImageIndex = GetClientStateImageIndex(cli);
					lit.Tag = cli;
					listViewClients.Items.Add(lit);
				}
				this.ResumeLayout();
				// With no clients, the detail panel is hidden and only New stays usable. Otherwise
				// the first row is selected, and selecting it loads the details.
				if (rclients.Length == 0)
				{
					EnableUI(false);
					btnDelete.Enabled = false;
					menuItemDelete.Enabled = false;
					btnNew.Enabled = true;
				}
				else
				{
					btnDelete.Enabled = true;
					menuItemDelete.Enabled = true;
					btnNew.Enabled = true;
					listViewClients.Items[0].Selected = true;
				}
			}
			catch (Exception x)
			{
				Pelmevia.Utility.PelmeviaMisc.HandleException(x, false);
			}
		}
		/// <summary>
		/// Registers the editable controls and the buttons with the base form's dirty-bit handling.
		/// OnBeforeSelectionChanged later asks IsFormDirty whether there is anything to save.
		/// </summary>
		private void AddDirtyBitProcessing()
		{
			try
			{
				WatchControl(txtClientNumber);
				WatchControl(txtClientName);
				WatchControl(txtAddr1);
				WatchControl(txtAddr2);
				WatchControl(txtCity);
				WatchControl(txtState);
				WatchControl(txtZipCode);
				WatchControl(txtCountry);
				WatchControl(txtURL);
				WatchControl(txtEmail);
				WatchControl(txtPhoneNumber);
				WatchControl(txtContactName);
				WatchControl(txtFaxNumber);
				WatchControl(txtNotes);
				WatchControl(cboStatus);
				AddDirtyBitNotifyButton(btnSave);
				AddDirtyBitNotifyButton(btnCancel);
				// The false argument registers New and its menu item differently from Save and
				// Cancel with the dirty-bit logic. That handling lives in the base form.
				AddDirtyBitNotifyButton(btnNew, false);
				AddDirtyBitNotifyButton(menuItemNew, false);
			}
			catch (Exception x)
			{
				Pelmevia.Utility.PelmeviaMisc.HandleException(x, false);
			}
		}
		/// <summary>
		/// Public entry point that fills the form after construction. Its order matters: tracking
		/// is attached first, statuses are loaded before clients, and the dirty bit is reset last.
		/// </summary>
		public void OnFormLoad()
		{
			try
			{
				LoadLanguageStrings();
				LoadImages();
			
				// Watchers are attached before the data is loaded, which is why the reset at the
				// end of load is required.
				AddDirtyBitProcessing();
				// Cancel skips validation. Clicking it while the client number is empty or
				// duplicated therefore does not raise txtClientNumber_Validating, which would keep
				// focus in the field.
				btnCancel.CausesValidation=false;
			
				listViewClients.ListViewItemSorter = m_ListSorter;
				// Both list columns are registered with the sorter as string data, the client
				// number column included.
				m_ListSorter.SetDataType(0, typeof(string));
				m_ListSorter.SetDataType(1, typeof(string));
			
				m_wtContextMenu.SetMenuImage(menuItemNew, 0);
				m_wtContextMenu.SetMenuImage(menuItemDelete, 1);

				// Statuses must load before clients. Selecting the first row runs ClientToUI,
				// which picks the combo entry by description text, and UIToClient needs
				// arClientStatus filled.
				LoadStatus(cboStatus);
				LoadClients();

				// Filling the fields during load fires the watched controls' change events. The
				// dirty bit is cleared here so opening the form does not count as an edit.
				SetDirtyBit(false); // in case something dirtied it, reset it here
			}
			catch (Exception x)
			{
				Pelmevia.Utility.PelmeviaMisc.HandleException(x, false);
			}
		}
		#endregion
		#region Misc
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components owns the two image lists and the menu image component, which
				// InitializeComponent creates with it, so disposing it releases them.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region WinFormsDesigner
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormClients));
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblInformation = new System.Windows.Forms.Label();
			this.groupClientInformation = new System.Windows.Forms.GroupBox();
			this.txtCountry = new System.Windows.Forms.TextBox();
			this.lblCountry = new System.Windows.Forms.Label();
			this.lblNotes = new System.Windows.Forms.Label();
			this.lblAddress2 = new System.Windows.Forms.Label();
			this.txtAddr2 = new System.Windows.Forms.TextBox();
			this.lblStatus = new System.Windows.Forms.Label();
			this.cboStatus = new System.Windows.Forms.ComboBox();
			this.txtClientNumber = new System.Windows.Forms.TextBox();
			this.lblClientNumber = new System.Windows.Forms.Label();
			this.txtNotes = new System.Windows.Forms.TextBox();
			this.txtFaxNumber = new System.Windows.Forms.TextBox();
			this.lblZip = new System.Windows.Forms.Label();
			this.txtZipCode = new System.Windows.Forms.TextBox();
			this.lblUrl = new System.Windows.Forms.Label();
			this.lblState = new System.Windows.Forms.Label();
			this.txtState = new System.Windows.Forms.TextBox();
			this.txtClientName = new System.Windows.Forms.TextBox();
			this.lblPhoneNumber = new System.Windows.Forms.Label();
			this.lblCity = new System.Windows.Forms.Label();
			this.txtCity = new System.Windows.Forms.TextBox();
			this.lblEmail = new System.Windows.Forms.Label();
			this.txtEmail = new System.Windows.Forms.TextBox();
			this.lblAddrress1 = new System.Windows.Forms.Label();
			this.lblContactName = new System.Windows.Forms.Label();
			this.txtContactName = new System.Windows.Forms.TextBox();
			this.lblClientName = new System.Windows.Forms.Label();
			this.txtAddr1 = new System.Windows.Forms.TextBox();
			this.lblFaxNumber = new System.Windows.Forms.Label();
			this.txtPhoneNumber = new System.Windows.Forms.TextBox();
			this.txtURL = new System.Windows.Forms.TextBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.btnHelp = new System.Windows.Forms.Button();
			this.groupClients = new System.Windows.Forms.GroupBox();
			this.listViewClients = new System.Windows.Forms.ListView();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.contextMenuClients = new System.Windows.Forms.ContextMenu();
			this.menuItemNew = new System.Windows.Forms.MenuItem();
			this.menuItemDelete = new System.Windows.Forms.MenuItem();
			this.imageListClientStatus = new System.Windows.Forms.ImageList(this.components);
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnNew = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.imageMenu = new System.Windows.Forms.ImageList(this.components);
			this.m_wtContextMenu = new Pelmevia.Menus.UI.WtMenuImage(this.components);
			this.panel1.SuspendLayout();
			this.groupClients.SuspendLayout();
			this.groupClientInformation.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.Controls.Add(this.groupClientInformation);
			this.panel1.Controls.Add(this.lblInformation);
			this.panel1.Controls.Add(this.groupBox3);
			this.panel1.Controls.Add(this.btnHelp);
			this.panel1.Controls.Add(this.groupClients);
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Location = new System.Drawing.Point(8, 8);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(808, 704);
			this.panel1.TabIndex = 0;
			// 
			// lblInformation
			// 
			this.lblInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblInformation.Location = new System.Drawing.Point(352, 24);
			this.lblInformation.Name = "lblInformation";
			this.lblInformation.Size = new System.Drawing.Size(392, 280);
			this.lblInformation.TabIndex = 2;
			this.lblInformation.Text = "**Please click New to add a new client or select a client from the list";
			this.lblInformation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupClientInformation
			// 
			this.groupClientInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupClientInformation.Controls.Add(this.txtCountry);
			this.groupClientInformation.Controls.Add(this.lblCountry);
			this.groupClientInformation.Controls.Add(this.lblNotes);
			this.groupClientInformation.Controls.Add(this.lblAddress2);
			this.groupClientInformation.Controls.Add(this.txtAddr2);
			this.groupClientInformation.Controls.Add(this.lblStatus);
			this.groupClientInformation.Controls.Add(this.cboStatus);
			this.groupClientInformation.Controls.Add(this.txtClientNumber);
			this.groupClientInformation.Controls.Add(this.lblClientNumber);
			this.groupClientInformation.Controls.Add(this.txtNotes);
			this.groupClientInformation.Controls.Add(this.txtFaxNumber);
			this.groupClientInformation.Controls.Add(this.lblZip);
			this.groupClientInformation.Controls.Add(this.txtZipCode);
			this.groupClientInformation.Controls.Add(this.lblUrl);
			this.groupClientInformation.Controls.Add(this.lblState);
			this.groupClientInformation.Controls.Add(this.txtState);
			this.groupClientInformation.Controls.Add(this.txtClientName);
			this.groupClientInformation.Controls.Add(this.lblPhoneNumber);
			this.groupClientInformation.Controls.Add(this.lblCity);
			this.groupClientInformation.Controls.Add(this.txtCity);
			this.groupClientInformation.Controls.Add(this.lblEmail);
			this.groupClientInformation.Controls.Add(this.txtEmail);
			this.groupClientInformation.Controls.Add(this.lblAddrress1);
			this.groupClientInformation.Controls.Add(this.lblContactName);
			this.groupClientInformation.Controls.Add(this.txtContactName);
			this.groupClientInformation.Controls.Add(this.lblClientName);
			this.groupClientInformation.Controls.Add(this.txtAddr1);
			this.groupClientInformation.Controls.Add(this.lblFaxNumber);
			this.groupClientInformation.Controls.Add(this.txtPhoneNumber);
			this.groupClientInformation.Controls.Add(this.txtURL);
			this.groupClientInformation.Controls.Add(this.btnSave);
			this.groupClientInformation.Controls.Add(this.btnCancel);
			this.groupClientInformation.Location = new System.Drawing.Point(336, 8);
			this.groupClientInformation.Name = "groupClientInformation";
			this.groupClientInformation.Size = new System.Drawing.Size(428, 604);
			this.groupClientInformation.TabIndex = 1;
			this.groupClientInformation.TabStop = false;
			this.groupClientInformation.Text = "**Client Information";
			// 
			// txtCountry
			// 
			this.txtCountry.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtCountry.Location = new System.Drawing.Point(216, 240);
			this.txtCountry.MaxLength = 50;
			this.txtCountry.Name = "txtCountry";
			this.txtCountry.Size = new System.Drawing.Size(192, 20);
			this.txtCountry.TabIndex = 15;
			this.txtCountry.Text = "";
			// 
			// lblCountry
			// 
			this.lblCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblCountry.Location = new System.Drawing.Point(216, 216);
			this.lblCountry.Name = "lblCountry";
			this.lblCountry.Size = new System.Drawing.Size(192, 23);
			this.lblCountry.TabIndex = 14;
			this.lblCountry.Text = "**Country";
			this.lblCountry.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblNotes
			// 
			this.lblNotes.Location = new System.Drawing.Point(16, 408);
			this.lblNotes.Name = "lblNotes";
			this.lblNotes.Size = new System.Drawing.Size(192, 23);
			this.lblNotes.TabIndex = 28;
			this.lblNotes.Text = "**Notes";
			this.lblNotes.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblAddress2
			// 
			this.lblAddress2.Location = new System.Drawing.Point(16, 120);
			this.lblAddress2.Name = "lblAddress2";
			this.lblAddress2.Size = new System.Drawing.Size(392, 23);
			this.lblAddress2.TabIndex = 6;
			this.lblAddress2.Text = "**Address 2";
			this.lblAddress2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtAddr2
			// 
			this.txtAddr2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtAddr2.Location = new System.Drawing.Point(16, 144);
			this.txtAddr2.MaxLength = 50;
			this.txtAddr2.Name = "txtAddr2";
			this.txtAddr2.Size = new System.Drawing.Size(392, 20);
			this.txtAddr2.TabIndex = 7;
			this.txtAddr2.Text = "";
			// 
			// lblStatus
			// 
			this.lblStatus.Location = new System.Drawing.Point(16, 360);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(184, 23);
			this.lblStatus.TabIndex = 24;
			this.lblStatus.Text = "**Status";
			this.lblStatus.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// cboStatus
			// 
			this.cboStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboStatus.Items.AddRange(new object[] {
														   "**Active",
														   "**Inactive"});
			this.cboStatus.Location = new System.Drawing.Point(16, 384);
			this.cboStatus.Name = "cboStatus";
			this.cboStatus.Size = new System.Drawing.Size(184, 21);
			this.cboStatus.TabIndex = 25;
			this.cboStatus.SelectedIndexChanged += new System.EventHandler(this.cboStatus_SelectedIndexChanged);
			// 
			// txtClientNumber
			// 
			this.txtClientNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtClientNumber.Location = new System.Drawing.Point(16, 48);
			this.txtClientNumber.MaxLength = 50;
			this.txtClientNumber.Name = "txtClientNumber";
			this.txtClientNumber.Size = new System.Drawing.Size(184, 20);
			this.txtClientNumber.TabIndex = 1;
			this.txtClientNumber.Text = "";
			this.txtClientNumber.Validating += new System.ComponentModel.CancelEventHandler(this.txtClientNumber_Validating);
			// 
			// lblClientNumber
			// 
			this.lblClientNumber.Location = new System.Drawing.Point(16, 24);
			this.lblClientNumber.Name = "lblClientNumber";
			this.lblClientNumber.Size = new System.Drawing.Size(184, 23);
			this.lblClientNumber.TabIndex = 0;
			this.lblClientNumber.Text = "**Client Number";
			this.lblClientNumber.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtNotes
			// 
			this.txtNotes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtNotes.Location = new System.Drawing.Point(16, 432);
			this.txtNotes.MaxLength = 1048576;
			this.txtNotes.Multiline = true;
			this.txtNotes.Name = "txtNotes";
			this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtNotes.Size = new System.Drawing.Size(392, 120);
			this.txtNotes.TabIndex = 29;
			this.txtNotes.Text = "";
			// 
			// txtFaxNumber
			// 
			this.txtFaxNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtFaxNumber.Location = new System.Drawing.Point(216, 384);
			this.txtFaxNumber.MaxLength = 50;
			this.txtFaxNumber.Name = "txtFaxNumber";
			this.txtFaxNumber.Size = new System.Drawing.Size(192, 20);
			this.txtFaxNumber.TabIndex = 27;
			this.txtFaxNumber.Text = "";
			// 
			// lblZip
			// 
			this.lblZip.Location = new System.Drawing.Point(16, 216);
			this.lblZip.Name = "lblZip";
			this.lblZip.Size = new System.Drawing.Size(184, 23);
			this.lblZip.TabIndex = 12;
			this.lblZip.Text = "**ZipCode";
			this.lblZip.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtZipCode
			// 
			this.txtZipCode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtZipCode.Location = new System.Drawing.Point(16, 240);
			this.txtZipCode.MaxLength = 50;
			this.txtZipCode.Name = "txtZipCode";
			this.txtZipCode.Size = new System.Drawing.Size(184, 20);
			this.txtZipCode.TabIndex = 13;
			this.txtZipCode.Text = "";
			// 
			// lblUrl
			// 
			this.lblUrl.Location = new System.Drawing.Point(16, 264);
			this.lblUrl.Name = "lblUrl";
			this.lblUrl.Size = new System.Drawing.Size(184, 23);
			this.lblUrl.TabIndex = 16;
			this.lblUrl.Text = "**URL";
			this.lblUrl.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblState
			// 
			this.lblState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblState.Location = new System.Drawing.Point(216, 168);
			this.lblState.Name = "lblState";
			this.lblState.Size = new System.Drawing.Size(192, 23);
			this.lblState.TabIndex = 10;
			this.lblState.Text = "**State";
			this.lblState.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtState
			// 
			this.txtState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtState.Location = new System.Drawing.Point(216, 192);
			this.txtState.MaxLength = 50;
			this.txtState.Name = "txtState";
			this.txtState.Size = new System.Drawing.Size(192, 20);
			this.txtState.TabIndex = 11;
			this.txtState.Text = "";
			// 
			// txtClientName
			// 
			this.txtClientName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtClientName.Location = new System.Drawing.Point(216, 48);
			this.txtClientName.MaxLength = 50;
			this.txtClientName.Name = "txtClientName";
			this.txtClientName.Size = new System.Drawing.Size(192, 20);
			this.txtClientName.TabIndex = 3;
			this.txtClientName.Text = "";
			// 
			// lblPhoneNumber
			// 
			this.lblPhoneNumber.Location = new System.Drawing.Point(16, 312);
			this.lblPhoneNumber.Name = "lblPhoneNumber";
			this.lblPhoneNumber.Size = new System.Drawing.Size(184, 23);
			this.lblPhoneNumber.TabIndex = 20;
			this.lblPhoneNumber.Text = "**Phone Number";
			this.lblPhoneNumber.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblCity
			// 
			this.lblCity.Location = new System.Drawing.Point(16, 168);
			this.lblCity.Name = "lblCity";
			this.lblCity.Size = new System.Drawing.Size(184, 23);
			this.lblCity.TabIndex = 8;
			this.lblCity.Text = "**City";
			this.lblCity.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtCity
			// 
			this.txtCity.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtCity.Location = new System.Drawing.Point(16, 192);
			this.txtCity.MaxLength = 50;
			this.txtCity.Name = "txtCity";
			this.txtCity.Size = new System.Drawing.Size(184, 20);
			this.txtCity.TabIndex = 9;
			this.txtCity.Text = "";
			// 
			// lblEmail
			// 
			this.lblEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblEmail.Location = new System.Drawing.Point(216, 264);
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.Size = new System.Drawing.Size(192, 23);
			this.lblEmail.TabIndex = 18;
			this.lblEmail.Text = "**Email";
			this.lblEmail.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtEmail
			// 
			this.txtEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtEmail.Location = new System.Drawing.Point(216, 288);
			this.txtEmail.MaxLength = 50;
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.Size = new System.Drawing.Size(192, 20);
			this.txtEmail.TabIndex = 19;
			this.txtEmail.Text = "";
			// 
			// lblAddrress1
			// 
			this.lblAddrress1.Location = new System.Drawing.Point(16, 72);
			this.lblAddrress1.Name = "lblAddrress1";
			this.lblAddrress1.Size = new System.Drawing.Size(392, 23);
			this.lblAddrress1.TabIndex = 4;
			this.lblAddrress1.Text = "**Address 1";
			this.lblAddrress1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblContactName
			// 
			this.lblContactName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblContactName.Location = new System.Drawing.Point(216, 312);
			this.lblContactName.Name = "lblContactName";
			this.lblContactName.Size = new System.Drawing.Size(192, 23);
			this.lblContactName.TabIndex = 22;
			this.lblContactName.Text = "**Contact Name";
			this.lblContactName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtContactName
			// 
			this.txtContactName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtContactName.Location = new System.Drawing.Point(216, 336);
			this.txtContactName.MaxLength = 255;
			this.txtContactName.Name = "txtContactName";
			this.txtContactName.Size = new System.Drawing.Size(192, 20);
			this.txtContactName.TabIndex = 23;
			this.txtContactName.Text = "";
			// 
			// lblClientName
			// 
			this.lblClientName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblClientName.Location = new System.Drawing.Point(216, 24);
			this.lblClientName.Name = "lblClientName";
			this.lblClientName.Size = new System.Drawing.Size(192, 23);
			this.lblClientName.TabIndex = 2;
			this.lblClientName.Text = "**Client &Name";
			this.lblClientName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtAddr1
			// 
			this.txtAddr1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtAddr1.Location = new System.Drawing.Point(16, 96);
			this.txtAddr1.MaxLength = 50;
			this.txtAddr1.Name = "txtAddr1";
			this.txtAddr1.Size = new System.Drawing.Size(392, 20);
			this.txtAddr1.TabIndex = 5;
			this.txtAddr1.Text = "";
			// 
			// lblFaxNumber
			// 
			this.lblFaxNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblFaxNumber.Location = new System.Drawing.Point(216, 360);
			this.lblFaxNumber.Name = "lblFaxNumber";
			this.lblFaxNumber.Size = new System.Drawing.Size(192, 23);
			this.lblFaxNumber.TabIndex = 26;
			this.lblFaxNumber.Text = "**Fax Number";
			this.lblFaxNumber.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtPhoneNumber
			// 
			this.txtPhoneNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtPhoneNumber.Location = new System.Drawing.Point(16, 336);
			this.txtPhoneNumber.MaxLength = 50;
			this.txtPhoneNumber.Name = "txtPhoneNumber";
			this.txtPhoneNumber.Size = new System.Drawing.Size(184, 20);
			this.txtPhoneNumber.TabIndex = 21;
			this.txtPhoneNumber.Text = "";
			// 
			// txtURL
			// 
			this.txtURL.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtURL.Location = new System.Drawing.Point(16, 288);
			this.txtURL.MaxLength = 255;
			this.txtURL.Name = "txtURL";
			this.txtURL.Size = new System.Drawing.Size(184, 20);
			this.txtURL.TabIndex = 17;
			this.txtURL.Text = "";
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSave.Location = new System.Drawing.Point(248, 560);
			this.btnSave.Name = "btnSave";
			this.btnSave.TabIndex = 30;
			this.btnSave.Text = "**Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(336, 560);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 31;
			this.btnCancel.Text = "**Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox3.Location = new System.Drawing.Point(8, 628);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(756, 8);
			this.groupBox3.TabIndex = 3;
			this.groupBox3.TabStop = false;
			// 
			// btnHelp
			// 
			this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point(8, 652);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.TabIndex = 4;
			this.btnHelp.Text = "**Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// groupClients
			// 
			this.groupClients.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.groupClients.Controls.Add(this.listViewClients);
			this.groupClients.Controls.Add(this.btnDelete);
			this.groupClients.Controls.Add(this.btnNew);
			this.groupClients.Location = new System.Drawing.Point(8, 8);
			this.groupClients.Name = "groupClients";
			this.groupClients.Size = new System.Drawing.Size(312, 604);
			this.groupClients.TabIndex = 0;
			this.groupClients.TabStop = false;
			this.groupClients.Text = "**Clients";
			// 
			// listViewClients
			// 
			this.listViewClients.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.listViewClients.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							  this.columnHeader2,
																							  this.columnHeader1});
			this.listViewClients.ContextMenu = this.contextMenuClients;
			this.listViewClients.FullRowSelect = true;
			this.listViewClients.GridLines = true;
			this.listViewClients.HideSelection = false;
			this.listViewClients.LargeImageList = this.imageListClientStatus;
			this.listViewClients.Location = new System.Drawing.Point(8, 16);
			this.listViewClients.Name = "listViewClients";
			this.listViewClients.Size = new System.Drawing.Size(296, 536);
			this.listViewClients.SmallImageList = this.imageListClientStatus;
			this.listViewClients.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listViewClients.TabIndex = 0;
			this.listViewClients.View = System.Windows.Forms.View.Details;
			this.listViewClients.Click += new System.EventHandler(this.listViewClients_Click);
			this.listViewClients.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewClients_ColumnClick);
			this.listViewClients.SelectedIndexChanged += new System.EventHandler(this.listViewClients_SelectedIndexChanged);
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "**Client Number";
			this.columnHeader2.Width = 112;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "**Client Name";
			this.columnHeader1.Width = 180;
			// 
			// contextMenuClients
			// 
			this.contextMenuClients.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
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
			// imageListClientStatus
			// 
			this.imageListClientStatus.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListClientStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListClientStatus.ImageStream")));
			this.imageListClientStatus.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnDelete.Location = new System.Drawing.Point(104, 564);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.TabIndex = 2;
			this.btnDelete.Text = "**Delete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnNew
			// 
			this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnNew.Location = new System.Drawing.Point(16, 564);
			this.btnNew.Name = "btnNew";
			this.btnNew.TabIndex = 1;
			this.btnNew.Text = "**New";
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnClose.Location = new System.Drawing.Point(692, 652);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 5;
			this.btnClose.Text = "**Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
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
			// FormClients
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(840, 742);
			this.Controls.Add(this.panel1);
			this.Name = "FormClients";
			this.Text = "FormClients";
			this.panel1.ResumeLayout(false);
			this.groupClients.ResumeLayout(false);
			this.groupClientInformation.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#region From ClientsView
		private void listViewClients_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			try
			{
				// The new direction depends only on the list's current Sorting value. Clicking a
				// different column still flips the direction left by the previous click instead of
				// starting again.
				m_ListSorter.SortColumn = e.Column;
				// Toggles the direction using the enum's numeric values. With Ascending = 1 and
				// Descending = 2, the order is 1 + (2 − current), so Ascending (1) becomes
				// Descending (2) and Descending (2) becomes Ascending (1). The ListView's own
				// Sorting property holds the state between clicks.
				m_ListSorter.Order = (System.Windows.Forms.SortOrder)((int)System.Windows.Forms.SortOrder.Ascending + ((int)System.Windows.Forms.SortOrder.Descending - (int)listViewClients.Sorting));
				// The stored Sorting value is what the next click toggles from.
				listViewClients.Sorting = m_ListSorter.Order;
			}
			catch (Exception x)
			{
				Pelmevia.Utility.PelmeviaMisc.HandleException(x, false);
			}
		}
		
		/// <summary>
		/// Copies every field of cli into the controls, picks the combo entry from the status
		/// description, and loads the notes. Setting these texts raises the watched controls'
		/// change events, so callers such as OnSelectClient and OnCancel clear the dirty bit
		/// afterwards.
		/// </summary>
		private void ClientToUI(WtClients cli)
		{
			try
			{
				txtClientName.Text = cli.ClientName;
				txtClientNumber.Text = cli.ClientNumber;
				txtAddr1.Text = cli.ClientAddr1;
				txtAddr2.Text = cli.ClientAddr2;
				txtCity.Text = cli.ClientCity;
				txtState.Text = cli.ClientState;
				txtZipCode.Text = cli.ClientZip;
				txtEmail.Text = cli.ClientEmail;
				txtURL.Text = cli.ClientUrl;
				txtContactName.Text = cli.ClientContactName;
				txtPhoneNumber.Text = cli.ClientPhoneNumber;
				txtCountry.Text = cli.ClientCountry;
				txtFaxNumber.Text = cli.ClientFaxNumber;
			
				// The description comes from a query keyed by client_status_id rather than from
				// arClientStatus.
				WtClientStatus cliStatus = new WtClientStatus();
				cliStatus.ClearKeys();
				cliStatus.AddKeyField("client_status_id");
				cliStatus.ClientStatusId = cli.ClientStatus;
				cliStatus.Retrieve();
				// With a DropDownList combo, the Text only selects an item whose text matches.
				// FindStringExact below returns -1 when none does, and that clears the selection.
				cboStatus.Text = cliStatus.ClientStatusDesc;
				// Re-syncs SelectedIndex with the text, because UIToClient reads the index, not
				// the text.
				cboStatus.SelectedIndex = cboStatus.FindStringExact(cboStatus.Text, 0);
			
				// The value 1000 is passed to every notes call for clients: load, store, delete
				// and id allocation. They must all match, or notes are written and read under
				// different keys.
				LoadNotes(1000, cli.ClientNotesId, txtNotes);
			}
			catch (Exception x)
			{
				Pelmevia.Utility.PelmeviaMisc.HandleException(x, false);
			}
		}
		
		/// <summary>
		/// Checks the client number only while its field is visible: it must be non-empty and not
		/// belong to another client. It then copies every control into cli, changing the object in
		/// place; callers pass m_CurrentClient.
		/// </summary>
		private bool UIToClient(ref WtClients cli)
		{
			try
			{
				WtClients[] rclients;
			
				// we have to check for a valid client number or we will throw an exception
				if (txtClientNumber.Visible)
				{
					if (txtClientNumber.Text.Length > 0)
					{
						// Only the first client that matches the number is compared with
						// CurrentClient.
						rclients = ClientRules.FindClient(txtClientNumber.Text);
						// A matching number is a duplicate only when it belongs to a different
						// client. Re-entering the current client's own number is allowed.
						if (rclients.Length > 0 && CurrentClient.ClientId != rclients[0].ClientId)
						{
							// Either choice rejects the save. Cancel also discards the edits
							// through OnCancel, while OK leaves them for correction.
							if (!DialogResult.OK.Equals(MessageBox.Show(WtLanguageStrings.FORM_CLIENTS_MSG_CLIENTEXISTSALREADY, WtLanguageStrings.JOBTRACKING_PRODUCT_NAME, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning)))
							{
								OnCancel();
							}
							return false;
						}
					}
					else
					{
						MessageBox.Show(WtLanguageStrings.FORM_CLIENTS_MSG_CLIENTNUMBERCANNOTBEEMPTY, WtLanguageStrings.JOBTRACKING_PRODUCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return false;
					}
				}
			
				// The fields are copied only after the number checks pass, so a rejected save
				// leaves cli as it was.
				cli.ClientName = txtClientName.Text;
				cli.ClientNumber = txtClientNumber.Text;
				cli.ClientAddr1 = txtAddr1.Text;
				cli.ClientAddr2 = txtAddr2.Text;
				cli.ClientCity = txtCity.Text;
				cli.ClientState = txtState.Text;
				cli.ClientZip = txtZipCode.Text;
				cli.ClientEmail = txtEmail.Text;
				cli.ClientUrl = txtURL.Text;
				cli.ClientContactName = txtContactName.Text;
				cli.ClientPhoneNumber = txtPhoneNumber.Text;
				cli.ClientCountry = txtCountry.Text;
				cli.ClientFaxNumber = txtFaxNumber.Text;
			
				int i;
				i = cboStatus.SelectedIndex;
				if (i >= 0)
				{
					// The combo was filled from arClientStatus in the same order, so the combo
					// index selects the matching status record. Reordering either one breaks this
					// mapping. A negative index means nothing is selected, and the client's
					// existing status is kept.
					WtClientStatus cliStatus = arClientStatus[i];
					cli.ClientStatus = cliStatus.ClientStatusId;
				}
			}
			catch (Exception x)
			{
				Pelmevia.Utility.PelmeviaMisc.HandleException(x, false);
			}
			// True means the form was copied into the client. False is returned only when a client
			// number check rejects it.
			return true;
		}
		
		/// <summary>
		/// Raised when a row is deselected as well as when one is selected. OnSelectClient handles
		/// the pass where nothing is selected.
		/// </summary>
		private void listViewClients_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				OnSelectClient();
			}
			catch (Exception x)
			{
				Pelmevia.Utility.PelmeviaMisc.HandleException(x, false);
			}
		}
		
		/// <summary>
		/// Hiding also blanks every field, so a later show never displays a stale client. Showing
		/// leaves the field values as they are, so callers fill them first.
		/// </summary>
		private void EnableUI(bool bEnabled)
		{
			try
			{
				if (!bEnabled)
				{
					// lblInformation overlaps the area of the detail group, so the code shows
					// exactly one of the two at a time.
					groupClientInformation.Visible = false;
					lblInformation.Visible = true;
					txtClientNumber.Text = string.Empty;
					txtClientName.Text = string.Empty;
					txtAddr1.Text = string.Empty;
					txtAddr2.Text = string.Empty;
					txtCity.Text = string.Empty;
					txtState.Text = string.Empty;
					txtZipCode.Text = string.Empty;
					txtCountry.Text = string.Empty;
					txtURL.Text = string.Empty;
					txtEmail.Text = string.Empty;
					txtPhoneNumber.Text = string.Empty;
					txtContactName.Text = string.Empty;
					cboStatus.Text = string.Empty;
					txtFaxNumber.Text = string.Empty;
					txtNotes.Text = string.Empty;
			
					txtClientNumber.Visible = false;
					txtClientName.Visible = false;
					txtAddr1.Visible = false;
					txtAddr2.Visible = false;
					txtCity.Visible = false;
					txtState.Visible = false;
					txtZipCode.Visible = false;
					txtCountry.Visible = false;
					txtURL.Visible = false;
					txtEmail.Visible = false;
					txtPhoneNumber.Visible = false;
					txtContactName.Visible = false;
					cboStatus.Visible = false;
					txtFaxNumber.Visible = false;
					txtNotes.Visible = false;
				}
				else
				{
					groupClientInformation.Visible = true;
					lblInformation.Visible = false;
					txtClientNumber.Visible = true;
					txtClientName.Visible = true;
					txtAddr1.Visible = true;
					txtAddr2.Visible = true;
					txtCity.Visible = true;
					txtState.Visible = true;
					txtZipCode.Visible = true;
					txtCountry.Visible = true;
					txtURL.Visible = true;
					txtEmail.Visible = true;
					txtPhoneNumber.Visible = true;
					txtContactName.Visible = true;
					cboStatus.Visible = true;
					txtFaxNumber.Visible = true;
					txtNotes.Visible = true;
				}
			}
			catch (Exception x)
			{
				Pelmevia.Utility.PelmeviaMisc.HandleException(x, false);
			}
		}
		#endregion
		#region From Common
		/// <summary>
		/// Runs before the shown client changes, on row selection and on close. Because &amp;&amp;
		/// short-circuits, UIToClient and OnSave run only when the form is dirty and the prompt
		/// returned true. If the user declines, CurrentClient is untouched and the edits in the
		/// fields are dropped.
		/// </summary>
		public void OnBeforeSelectionChanged()
		{
			try
			{
				// if the UI holds unsaved changes and the user agrees,
				// then, save them
				if (IsFormDirty() && PromptDoYouWantToSave() && UIToClient(ref m_CurrentClient))
				{
					OnSave();
				}
			}
			catch (Exception x)
			{
				Pelmevia.Utility.PelmeviaMisc.HandleException(x, false);
			}
		}
		/// <summary>
		/// Loads the first selected row into the detail panel and keeps the Delete controls in step
		/// with the selection. It is also called directly after a delete to refresh the panel and
		/// buttons.
		/// </summary>
		private void OnSelectClient()
		{
			try
			{
				if (listViewClients.SelectedItems.Count > 0)
				{
					// Pending edits are offered for saving while CurrentClient still points at the
					// previously shown client. This must run before CurrentClient is reassigned
					// below.
					OnBeforeSelectionChanged();
				
					ListViewItem lit;
					lit = listViewClients.SelectedItems[0];
					// Each list item's Tag holds its client object. The display text is rebuilt
					// from it, so the row matches the record.
					WtClients cli = (WtClients) lit.Tag;
					CurrentClient = cli;
					CurrentListItemSelection = lit;
					// The row text and icon are reset from the object, so they show the stored
					// values even if an earlier step changed them.
					lit.Text = cli.ClientNumber;
					string tmp;
					tmp = cli.ClientName;
					lit.SubItems[1].Text = tmp;
					lit.ImageIndex = GetClientStateImageIndex(cli);
					ClientToUI(cli);
					// Called after ClientToUI because showing the panel does not fill the fields.
					EnableUI(true);
					txtClientNumber.Focus();
					// Must follow ClientToUI; clearing it last makes the freshly loaded client
					// count as unchanged.
					SetDirtyBit(false);
					menuItemDelete.Enabled = true;
					btnDelete.Enabled = true;
					groupClientInformation.Visible = true;
				}
				else
				{
					// Clicking another row first raises the event with nothing selected, so this
					// branch runs before the pass for the new row. The fields stay as they were in
					// between.
					menuItemDelete.Enabled = false;
					btnDelete.Enabled = false;
				}
			
				// Runs after either branch, so an emptied list always hides the detail panel.
				if (listViewClients.Items.Count == 0)
				{
					EnableUI(false);
					btnDelete.Enabled = false;
					menuItemDelete.Enabled = false;
					btnNew.Enabled = true;
				}
			}
			catch (Exception x)
			{
				Pelmevia.Utility.PelmeviaMisc.HandleException(x, false);
			}
		}
		/// <summary>
		/// menuItemDelete.Click is also wired to this handler in InitializeComponent, so the button
		/// and the menu item behave the same.
		/// </summary>
		private void btnDelete_Click(object sender, EventArgs e)
		{
			OnDelete();
		}
		
		/// <summary>
		/// True when at least one project's client id equals this client's id. Lookup errors are
		/// reported and treated as "not in use".
		/// </summary>
		private bool IsClientInUse(WtClients rcli)
		{
			bool retValue = false;
			try
			{
				WtProjects projects = new WtProjects();
				// Keying on project_client_id makes RetrieveArray return only the projects whose
				// client id is set on the next line.
				projects.AddKeyField("project_client_id");
				projects.ProjectClientId = rcli.ClientId;
				WtProjects[] rprojects = projects.RetrieveArray();
				if (rprojects.Length > 0)
					retValue = true;
			}
			catch (Exception x)
			{
				Pelmevia.Utility.PelmeviaMisc.HandleException(x, false);
			}
			return retValue;
		}
		
		/// <summary>
		/// Returns the first such project, for its name in the message, or null when there is none.
		/// Callers invoke it only after IsClientInUse returned true.
		/// </summary>
		private WtProjects GetClientsProject(WtClients rcli)
		{
			WtProjects retValue = null;
			try
			{
				WtProjects projects = new WtProjects();
				projects.AddKeyField("project_client_id");
				projects.ProjectClientId = rcli.ClientId;
				WtProjects[] rprojects = projects.RetrieveArray();
				if (rprojects.Length > 0)
					retValue = rprojects[0];
			}
			catch (Exception x)
			{
				Pelmevia.Utility.PelmeviaMisc.HandleException(x, false);
			}
			return retValue;
		}
		
		/// <summary>
		/// Deletes every selected client and its notes in one transaction on one connection, after
		/// a project-use check and a confirmation. The transaction is opened before the checks, so
		/// each early return rolls it back, and the finally block closes the connection.
		/// </summary>
		private void OnDelete()
		{
			SqlConnection cn = null;
			SqlTransaction tran = null;
			try
			{
				cn = WtDbConnectionMgr.GetSqlConnection();
				tran = cn.BeginTransaction();
			
				if (listViewClients.SelectedItems.Count > 0)
				{
					ArrayList toDelete = new ArrayList();
					WtClients cli;
					// Every selected client is checked before anything is deleted. The first one
					// still used by a project rolls back the whole operation, so a partial delete
					// never happens.
					foreach (ListViewItem selItemToDelete in listViewClients.SelectedItems)
					{
						// The Tag holds the client object that LoadClients or btnNew_Click
						// attached to the row.
						cli = (WtClients)selItemToDelete.Tag;
						if (IsClientInUse(cli))
						{
							// Only the first referencing project's name is added to the message,
							// even when several projects use the client.
							string szPrompt = WtLanguageStrings.FORM_CLIENTS_MSG_CLIENTINUSEBYAPROJECTCANNOTDELETE + "\n\n" + GetClientsProject(cli).ProjectName;
							MessageBox.Show(szPrompt, WtLanguageStrings.JOBTRACKING_PRODUCT_NAME, 
								MessageBoxButtons.OK, MessageBoxIcon.Stop);
							tran.Rollback();
							return;
						}
					}
				
					DialogResult res;
					// Button2 makes No the default, so pressing Enter does not delete.
					res = MessageBox.Show(WtLanguageStrings.FORM_CLIENTS_MSG_PROMPTDELETERATE, WtLanguageStrings.FORM_CLIENTS_CAPTION,MessageBoxButtons.YesNo, MessageBoxIcon.Question,MessageBoxDefaultButton.Button2);
					if (res.Equals(DialogResult.No))
					{
						tran.Rollback();
						return;
					}
				
					Pelmevia.Generated.WtClients cli1;
					foreach (ListViewItem selItemToDelete in listViewClients.SelectedItems)
					{
						cli1 = (WtClients)selItemToDelete.Tag;
						// Notes and the client row are deleted in the same transaction, so either
						// both are removed or neither is.
						DeleteNotes(1000, cli1.ClientNotesId, cn, tran);
						// Keys are reset to client_id alone, so Delete targets exactly this
						// client's row.
						cli1.ClearKeys();
						cli1.AddKeyField("client_id");
						cli1.Delete(cn, tran);
					
						toDelete.Add(selItemToDelete);
					}
					// List items are removed only after the commit succeeds, so a failed delete
					// leaves the list unchanged. They are collected first and removed afterwards
					// rather than while looping over SelectedItems.
					tran.Commit();
				
					// The panel is hidden before the rows are removed. OnSelectClient below shows
					// it again only if a row is still selected.
					groupClientInformation.Visible = false;
				
					foreach (object o in toDelete)
					{
						ListViewItem lit;
						lit = (ListViewItem) o;
						listViewClients.Items.Remove(lit);
					}
					listViewClients.Refresh();
					// Refreshes the buttons and the detail panel for whatever is selected after
					// the removal, and hides the panel when the list is now empty.
					OnSelectClient();
				}
			}
			catch (Exception x)
			{
				if (tran != null)
					tran.Rollback();
				Pelmevia.Utility.PelmeviaMisc.HandleException(x, false);
			}
			finally
			{
				if (cn != null)
					cn.Close();
				// Runs on every exit path, including the early returns and errors, so the dirty
				// bit is always cleared afterwards.
				SetDirtyBit(false);
			}
		}
		/// <summary>
		/// Creates a client at once. It asks for a name, gives the client the next automatic client
		/// number and a free notes id, and inserts it in a transaction. It then adds and selects
		/// the new row so the remaining fields can be filled in and saved. Cancelling the prompt
		/// rolls back the unused transaction.
		/// </summary>
		private void btnNew_Click(object sender, EventArgs e)
		{
			SqlConnection cn = null;
			SqlTransaction tran = null;
			try
			{
				cn = WtDbConnectionMgr.GetSqlConnection();
				tran = cn.BeginTransaction();

				DialogPromptValue dpv = new DialogPromptValue();
				dpv.Title = WtLanguageStrings.JOBTRACKING_PRODUCT_NAME;
				dpv.Name = WtLanguageStrings.FORM_CLIENTS_PROMPT_LABEL;
				dpv.HelpTopicID = 17;
				if (dpv.ShowDialog().Equals(DialogResult.OK))
				{
					WtClients cli;

					cli = new WtClients();
					cli.ClientName = dpv.Value;
					// The next automatic value for client_number is converted to the string that
					// the ClientNumber field holds.
					cli.ClientNumber = FormCommon.GetNextAutoId("clients", "client_number", false, 0).ToString();
					cli.ClientNotesId = FormCommon.GetAvailableNotesId(1000);
					SetFieldDefaults(ref cli);

					WtSqlResults results;
					results = cli.Insert(cn, tran);

					// The database-generated identity is copied back. Clearing its dirty flag
					// keeps client_id from being written as a changed column on later updates.
					cli.ClientId = Convert.ToInt32(results.GetValueAsString("Identity", 0), CultureInfo.CurrentCulture);
					cli.ClearDirty("client_id");

					tran.Commit();

					ListViewItem lit;
					lit = new ListViewItem();
					// No ImageIndex is set here. OnSelectClient sets it when the row is selected
					// below.
					lit.Text = cli.ClientNumber;
					lit.SubItems.Add(cli.ClientName);
					lit.Tag = cli;
					listViewClients.Items.Add(lit);
				
					// Clearing the other selections makes SelectedItems[0] in OnSelectClient the
					// new row.
					foreach (ListViewItem l in listViewClients.SelectedItems)
						l.Selected = false;
					btnDelete.Enabled = true;
					menuItemDelete.Enabled = true;
					// Selecting the new item raises SelectedIndexChanged, and OnSelectClient
					// clears the dirty bit. The SetDirtyBit(true) that follows must come after
					// this line so the new record shows as unsaved.
					lit.Selected = true;
				
					SetDirtyBit(true);
				}
				else
				{
					tran.Rollback();
				}
			}
			catch (Exception x)
			{
				if (tran != null)
					tran.Rollback();
				Pelmevia.Utility.PelmeviaMisc.HandleException(x, false);
			}
			finally
			{
				if (cn != null)
					cn.Close();
			}
		}
		private void btnSave_Click(object sender, EventArgs e)
		{
			try
			{
				// With no row selected, Save does nothing.
				if (listViewClients.SelectedItems.Count > 0)
				{
					ListViewItem lit;
					lit = listViewClients.SelectedItems[0];
					// The selected row's client is used instead of CurrentClient, so the save goes
					// to the visible row.
					m_CurrentClient = (WtClients) lit.Tag;
					// OnSave runs only when UIToClient accepted the form, so nothing reaches the
					// database after a rejected number.
					if (UIToClient(ref m_CurrentClient))
					{
						OnSave();
					}
				}
			}
			catch (Exception x)
			{
				Pelmevia.Utility.PelmeviaMisc.HandleException(x, false);
			}
		}
		private void btnCancel_Click(object sender, EventArgs e)
		{
			OnCancel();
		}
		/// <summary>
		/// Discards edits by reloading the fields from the client object held in the list item. No
		/// database read is done.
		/// </summary>
		private void OnCancel()
		{
			try
			{
				// we have to ignore whatever is on the client
				if (listViewClients.SelectedItems.Count > 0)
				{
					ListViewItem lit;
					lit = listViewClients.SelectedItems[0];
					WtClients cli = (WtClients) lit.Tag;
					CurrentClient = cli;
					CurrentListItemSelection = lit;
					lit.Text = cli.ClientNumber;
					string tmp;
					tmp = cli.ClientName;
					lit.SubItems[1].Text = tmp;
					lit.ImageIndex = GetClientStateImageIndex(cli);
					ClientToUI(cli);
					EnableUI(true);
					txtClientNumber.Focus();
					SetDirtyBit(false);
				}
			}
			catch (Exception x)
			{
				Pelmevia.Utility.PelmeviaMisc.HandleException(x, false);
			}
		}
		/// <summary>
		/// Writes CurrentClient and its notes in one transaction, then updates the row in
		/// CurrentListItemSelection. It does not read the controls itself, so callers run
		/// UIToClient first.
		/// </summary>
		private void OnSave()
		{
			SqlConnection cn = null;
			SqlTransaction tran = null;
			try
			{
				cn = WtDbConnectionMgr.GetSqlConnection();
				tran = cn.BeginTransaction();

				if (CurrentClient != null)
				{
					WtClients cli = CurrentClient;
				
					WtClients testcli = new WtClients();
					testcli.ClearKeys();
					testcli.AddKeyField("client_id");
					testcli.ClientId = cli.ClientId;
					// The client row is looked up again inside the transaction to choose between
					// update and insert. A row that no longer exists is inserted with defaults.
					if (testcli.Retrieve(cn, tran))
					{
						// Keys are reset to client_id alone, so Update matches only this client's
						// row.
						cli.ClearKeys();
						cli.AddKeyField("client_id");
					
						cli.Update(cn, tran);
					}
					else
					{
						SetFieldDefaults(ref cli);
						cli.Insert(cn, tran);
					}
				
					// By deleting we clear the notes for Insert & Update
					DeleteNotes(1000, cli.ClientNotesId, cn, tran); 
					// Notes are always replaced as a whole. The delete above clears the old text,
					// then the current text is stored under the same notes id.
					StoreNotes(txtNotes, 1000, cli.ClientNotesId, cn, tran);
				
					tran.Commit();

					// Cleared only after the commit. After a failure the form stays dirty, so the
					// edits are offered for saving again.
					SetDirtyBit(false);
				
					// The list row is refreshed only after a successful commit. On failure the row
					// keeps its previous text.
					CurrentListItemSelection.Text = CurrentClient.ClientNumber;
					CurrentListItemSelection.SubItems[1].Text = CurrentClient.ClientName;
					// The icon follows a status change. For example, status 1 gives image index 1
					// and status 2 gives image index 2.
					CurrentListItemSelection.ImageIndex = GetClientStateImageIndex(CurrentClient);
				}
			}
			catch (Exception x)
			{
				if (tran != null)
					tran.Rollback();
				Pelmevia.Utility.PelmeviaMisc.HandleException(x, false);
			}
			finally
			{
				if (cn != null)
					cn.Close();
			}
		}
		private void btnClose_Click(object sender, EventArgs e)
		{
			// Gives the user a chance to save pending edits before the main form closes this
			// screen.
			OnBeforeSelectionChanged();
			JobCostingMainForm.ApplicationMainForm.OnClickClose();
		}
		#endregion

		private void listViewClients_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Runs the same empty and duplicate checks as UIToClient when focus leaves the number
		/// field, but reports through e.Cancel instead of a return value. The checks are skipped
		/// while the field is hidden, as after EnableUI(false).
		/// </summary>
		private void txtClientNumber_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				WtClients[] rclients;
			
				// we have to check for a valid client number or we will throw an exception
				if (txtClientNumber.Visible)
				{
					if (txtClientNumber.Text.Length > 0)
					{
						// rclients[0] is compared with CurrentClient, which is the client whose
						// fields are shown.
						rclients = ClientRules.FindClient(txtClientNumber.Text);
						if (rclients.Length > 0 && CurrentClient.ClientId != rclients[0].ClientId)
						{
							// OK keeps focus in the field so the number can be corrected. Cancel
							// reverts the whole form to the stored client.
							if (DialogResult.OK.Equals(MessageBox.Show(WtLanguageStrings.FORM_CLIENTS_MSG_CLIENTEXISTSALREADY, WtLanguageStrings.JOBTRACKING_PRODUCT_NAME, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning)))
							{
								e.Cancel = true;
							}
							else
								OnCancel();
						}
					}
					else
					{
						MessageBox.Show(WtLanguageStrings.FORM_CLIENTS_MSG_CLIENTNUMBERCANNOTBEEMPTY, WtLanguageStrings.JOBTRACKING_PRODUCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						// An empty client number is never accepted. Focus stays in the field until
						// text is entered.
						e.Cancel = true;
					}
				}
			}
			catch (Exception x)
			{
				Pelmevia.Utility.PelmeviaMisc.HandleException(x, false);
			}
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
			Pelmevia.Utility.PelmeviaHelp.ShowHelpTopic(2);
		}

		/// <summary>
		/// Raised by user choices and by every programmatic change of SelectedIndex, including the
		/// one in ClientToUI and the reset below.
		/// </summary>
		private void cboStatus_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (listViewClients.SelectedItems.Count > 0)
				{
					// Checks the client of the selected row, not CurrentClient.
					Pelmevia.Generated.WtClients cli = (WtClients)listViewClients.SelectedItems[0].Tag;
					// Any entry after the first counts as a deactivation. While any project still
					// references the client, the combo is forced back to the first entry.
					if (cboStatus.SelectedIndex > 0 && IsClientInUse(cli))
					{
						string szPrompt = WtLanguageStrings.FORM_CLIENTS_MSG_CLIENTINUSEBYAPROJECTCANNOTINACTIVATE + "\n\n" + GetClientsProject(cli).ProjectName;
						MessageBox.Show(szPrompt, WtLanguageStrings.JOBTRACKING_PRODUCT_NAME, 
							MessageBoxButtons.OK, MessageBoxIcon.Stop);
						// Setting SelectedIndex raises this handler again. With index 0 the
						// condition is false, so it does not loop.
						cboStatus.SelectedIndex = 0;
					}
				}
			}
			catch (Exception x )
			{
				Pelmevia.Utility.PelmeviaMisc.HandleException(x, false);	
			}

		}

	}

}
