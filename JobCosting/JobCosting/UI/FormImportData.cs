/*
 * Loads a CSV file chosen by the user into a DataSet, previews it in a list view, and imports its
 * rows into clients, subproject templates or projects, chosen by the index of the table combo box.
 * CurrentDataSet and ImportTableName are shared between the loader and the three importers, and
 * the list view's column headers serve as the header source for column lookup and schema checks.
 * The Load event handler is empty, so setup runs only when OnFormLoad is called. Each importer
 * works inside one SQL transaction, and the first bad row rolls back every row of that run.
 */
namespace Pelmevia.JobCosting.UI
{
	using System;
	using System.Windows.Forms;
	using System.Data;
	using System.Collections;
	using Pelmevia.Utility;
	using PelviRix;
	using Pelmevia.Generated;
	using Pelmevia.DataAccess;
	using Pelmevia.DataAdapters;
	using System.Data.SqlClient;
	using System.Globalization;

	/// <summary>
	/// Summary description for FormImportData.
	/// </summary>
	public class FormImportData : System.Windows.Forms.Form
	{
		public System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.GroupBox groupDisplayData;
		public System.Windows.Forms.Label lblFilename;
		private System.Windows.Forms.TextBox txtFileName;
		public System.Windows.Forms.GroupBox groupBox2;
		public System.Windows.Forms.Button btnHelp;
		public System.Windows.Forms.Button btnClose;
		public System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		public System.Windows.Forms.Button btnImport;
		public System.Windows.Forms.ComboBox cboImportTables;
		public System.Windows.Forms.Label lblTables;
		public System.Windows.Forms.GroupBox groupDataSource;
		public System.Windows.Forms.Button btnRefresh;
		private System.Windows.Forms.ListView listViewImportData;
		private System.Windows.Forms.ImageList imageListItemStatus;

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// OnRefresh creates its own local ImportExportUtility rather than using this instance.
		/// </summary>
		private ImportExportUtility m_ieUtility = new ImportExportUtility();
		/// <summary>
		/// Holds the DataSet last filled by OnRefresh. It is replaced on each refresh of a
		/// non-empty path, and each importer checks it for null before reading it.
		/// </summary>
		private DataSet m_dataset;
		/// <summary>
		/// Name of the DataTable the CSV is filled into and read back from. The loader and all
		/// three importers index the DataSet with it, so they must use the same value.
		/// </summary>
		private string m_sTableName = "ImportData";

		public FormImportData()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

		#region properties

		private ImportExportUtility importExportUtility 
		{
			get
			{
				return m_ieUtility;
			}
			set
			{
				m_ieUtility = value;
			}
		}

		public DataSet CurrentDataSet
		{
			get
			{
				return m_dataset;
			}
			set
			{
				m_dataset = value;
			}
		}
		public string ImportTableName
		{
			get
			{
				return m_sTableName;
			}
			set
			{
				m_sTableName = value;
			}
		}
		#endregion




		/// <summary>
		/// The order matters. The combo must be filled by LoadTables before LoadPrefs selects a
		/// saved table by exact text, and LoadPrefs must restore the file name before OnRefresh
		/// reads it. Any exception from these steps is passed to HandleException.
		/// </summary>
		public void OnFormLoad()
		{
			try
			{
				LoadLanguageStrings();
				LoadTables(cboImportTables);
				LoadPrefs();
				OnRefresh();
			}
			catch(Exception ex)
			{
				PelmeviaMisc.HandleException(ex, false);
			}
		}
		/// <summary>
		/// Replaces the designer's placeholder texts, which begin with "**", with the localized
		/// strings.
		/// </summary>
		private void LoadLanguageStrings()
		{
			try
			{
				groupDataSource.Text		= WtLanguageStrings.FORM_IMPORTDATA_GROUP_DATASOURCE;
				lblFilename.Text			= WtLanguageStrings.FORM_IMPORTDATA_LABEL_FILENAME;
				btnRefresh.Text				= WtLanguageStrings.FORM_IMPORTDATA_BUTTON_REFRESH;
				groupDisplayData.Text		= WtLanguageStrings.FORM_IMPORTDATA_GROUP_FILEVIEW;
				lblTables.Text				= WtLanguageStrings.FORM_IMPORTDATA_LABEL_TABLES;
				btnImport.Text				= WtLanguageStrings.FORM_IMPORTDATA_BUTTON_IMPORT;
				btnClose.Text				= WtLanguageStrings.BUTTON_CLOSE;
				btnHelp.Text				= WtLanguageStrings.BTNHELP;
			}
			catch(Exception exp)
			{
				PelmeviaMisc.HandleException(exp, false);
			}	
		}
		/// <summary>
		/// Clears the combo first, so repeated calls do not add duplicates, then adds table names
		/// in the order RetrieveArray returns them. btnImport_Click dispatches on the selected
		/// index, not the name, so that order decides which importer runs.
		/// </summary>
		private void LoadTables(ComboBox cboImportTables)
		{									
			try
			{
				//import the tables that are alresy qualified for that.
				WtImportTables imports = new WtImportTables();				
				WtImportTables[] importTables = imports.RetrieveArray();

				cboImportTables.Items.Clear();
		
				foreach(WtImportTables import in importTables)
				{
					
					cboImportTables.Items.Add(import.ImportTableName);
				}
			}
			catch(Exception ex )
			{
				PelmeviaMisc.HandleException(ex, false);
			}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer's component container, which owns the image list, only on an
			// explicit dispose and not from a finalizer.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormImportData));
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupDisplayData = new System.Windows.Forms.GroupBox();
			this.listViewImportData = new System.Windows.Forms.ListView();
			this.imageListItemStatus = new System.Windows.Forms.ImageList(this.components);
			this.cboImportTables = new System.Windows.Forms.ComboBox();
			this.lblTables = new System.Windows.Forms.Label();
			this.btnImport = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btnHelp = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.groupDataSource = new System.Windows.Forms.GroupBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.lblFilename = new System.Windows.Forms.Label();
			this.txtFileName = new System.Windows.Forms.TextBox();
			this.btnRefresh = new System.Windows.Forms.Button();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.panel1.SuspendLayout();
			this.groupDisplayData.SuspendLayout();
			this.groupDataSource.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right);
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.groupDisplayData,
																				 this.groupBox2,
																				 this.btnHelp,
																				 this.btnClose,
																				 this.groupDataSource});
			this.panel1.Location = new System.Drawing.Point(8, 8);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(768, 696);
			this.panel1.TabIndex = 0;
			// 
			// groupDisplayData
			// 
			this.groupDisplayData.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right);
			this.groupDisplayData.Controls.AddRange(new System.Windows.Forms.Control[] {
																						   this.listViewImportData,
																						   this.cboImportTables,
																						   this.lblTables,
																						   this.btnImport});
			this.groupDisplayData.Location = new System.Drawing.Point(8, 88);
			this.groupDisplayData.Name = "groupDisplayData";
			this.groupDisplayData.Size = new System.Drawing.Size(752, 536);
			this.groupDisplayData.TabIndex = 1;
			this.groupDisplayData.TabStop = false;
			this.groupDisplayData.Text = "**File View";
			// 
			// listViewImportData
			// 
			this.listViewImportData.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right);
			this.listViewImportData.FullRowSelect = true;
			this.listViewImportData.GridLines = true;
			this.listViewImportData.HideSelection = false;
			this.listViewImportData.LargeImageList = this.imageListItemStatus;
			this.listViewImportData.Location = new System.Drawing.Point(8, 16);
			this.listViewImportData.MultiSelect = false;
			this.listViewImportData.Name = "listViewImportData";
			this.listViewImportData.Size = new System.Drawing.Size(736, 464);
			this.listViewImportData.SmallImageList = this.imageListItemStatus;
			this.listViewImportData.TabIndex = 0;
			this.listViewImportData.View = System.Windows.Forms.View.Details;
			// 
			// imageListItemStatus
			// 
			this.imageListItemStatus.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListItemStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListItemStatus.ImageStream")));
			this.imageListItemStatus.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// cboImportTables
			// 
			this.cboImportTables.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.cboImportTables.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboImportTables.Location = new System.Drawing.Point(440, 504);
			this.cboImportTables.Name = "cboImportTables";
			this.cboImportTables.Size = new System.Drawing.Size(136, 21);
			this.cboImportTables.TabIndex = 2;
			// 
			// lblTables
			// 
			this.lblTables.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.lblTables.Location = new System.Drawing.Point(440, 480);
			this.lblTables.Name = "lblTables";
			this.lblTables.Size = new System.Drawing.Size(304, 23);
			this.lblTables.TabIndex = 1;
			this.lblTables.Text = "**Select Target Table";
			this.lblTables.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// btnImport
			// 
			this.btnImport.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnImport.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnImport.Location = new System.Drawing.Point(592, 504);
			this.btnImport.Name = "btnImport";
			this.btnImport.Size = new System.Drawing.Size(152, 23);
			this.btnImport.TabIndex = 3;
			this.btnImport.Text = "**Import";
			this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right);
			this.groupBox2.Location = new System.Drawing.Point(8, 632);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(752, 8);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			// 
			// btnHelp
			// 
			this.btnHelp.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point(8, 656);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.TabIndex = 3;
			this.btnHelp.Text = "**Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnClose.Location = new System.Drawing.Point(688, 656);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 4;
			this.btnClose.Text = "**Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// groupDataSource
			// 
			this.groupDataSource.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right);
			this.groupDataSource.Controls.AddRange(new System.Windows.Forms.Control[] {
																						  this.btnBrowse,
																						  this.lblFilename,
																						  this.txtFileName,
																						  this.btnRefresh});
			this.groupDataSource.Location = new System.Drawing.Point(8, 8);
			this.groupDataSource.Name = "groupDataSource";
			this.groupDataSource.Size = new System.Drawing.Size(752, 72);
			this.groupDataSource.TabIndex = 0;
			this.groupDataSource.TabStop = false;
			this.groupDataSource.Text = "**Data Source";
			// 
			// btnBrowse
			// 
			this.btnBrowse.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnBrowse.Location = new System.Drawing.Point(360, 40);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(24, 20);
			this.btnBrowse.TabIndex = 2;
			this.btnBrowse.Text = "...";
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// lblFilename
			// 
			this.lblFilename.Location = new System.Drawing.Point(8, 16);
			this.lblFilename.Name = "lblFilename";
			this.lblFilename.Size = new System.Drawing.Size(344, 23);
			this.lblFilename.TabIndex = 0;
			this.lblFilename.Text = "**File Name";
			this.lblFilename.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtFileName
			// 
			this.txtFileName.Location = new System.Drawing.Point(8, 40);
			this.txtFileName.Name = "txtFileName";
			this.txtFileName.Size = new System.Drawing.Size(344, 20);
			this.txtFileName.TabIndex = 1;
			this.txtFileName.Text = "";
			// 
			// btnRefresh
			// 
			this.btnRefresh.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnRefresh.Location = new System.Drawing.Point(592, 40);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new System.Drawing.Size(152, 23);
			this.btnRefresh.TabIndex = 3;
			this.btnRefresh.Text = "**Refresh";
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// FormImportData
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(792, 726);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panel1});
			this.Name = "FormImportData";
			this.Text = "FormImportData";
			this.Load += new System.EventHandler(this.FormImportData_Load);
			this.panel1.ResumeLayout(false);
			this.groupDisplayData.ResumeLayout(false);
			this.groupDataSource.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region event handling
		/// <summary>
		/// A cancelled dialog leaves the path and the preview unchanged. A confirmed choice reloads
		/// the preview at once.
		/// </summary>
		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(openFileDialog.ShowDialog()==DialogResult.OK)
				{
					txtFileName.Text = openFileDialog.FileName;
					OnRefresh();
				}
			}
			catch (Exception exp)
			{
				PelmeviaMisc.HandleException(exp, false);
			}
		}

		/// <summary>
		/// An empty path does nothing, so the previous DataSet and grid stay in place. Otherwise a
		/// new DataSet replaces the old one, and the list view columns are rebuilt from the filled
		/// table. Those column headers are what HeaderIndex and the importers' schema checks read
		/// later.
		/// </summary>
		private void OnRefresh()
		{
			try
			{
				if(!txtFileName.Text.Equals(string.Empty))
				{
					CSVDataAdapter csvDataAdapter = new CSVDataAdapter(txtFileName.Text, false);
					CurrentDataSet= new DataSet();
					csvDataAdapter.Fill(CurrentDataSet, this.ImportTableName);
				

					ImportExportUtility m_ieUtility = new ImportExportUtility();
				
					// Layout is suspended while the columns and rows are rebuilt, then resumed
					// once.
					this.SuspendLayout();
					m_ieUtility.LoadGridColumns(listViewImportData,CurrentDataSet, this.ImportTableName);										
					m_ieUtility.LoadGridData(listViewImportData,CurrentDataSet, this.ImportTableName, 25);				
					this.ResumeLayout();
				}
			}
			catch (Exception ex)
			{
				PelmeviaMisc.HandleException(ex, false);
			}
		}

		/// <summary>
		/// Routes the button to the same reload used by Browse and by form load.
		/// </summary>
		private void btnRefresh_Click(object sender, System.EventArgs e)
		{
			try
			{
				OnRefresh();
			}
			catch (Exception ex)
			{
				PelmeviaMisc.HandleException(ex, false);
			}
		}

		/// <summary>The position in the loaded file of the column headed sName, or -1.</summary>
		private int HeaderIndex(string sName)
		{
			// This is a linear scan with case-sensitive equality, and the first matching header
			// wins. The importers use the result as an index into each row's ItemArray, so the
			// list view's column order has to match the DataTable's.
			foreach (ColumnHeader colHeader in listViewImportData.Columns)
			{
				if (colHeader.Text == sName)
					return colHeader.Index;
			}
			return -1;
		}

		/// <summary>
		/// Inserts one client per row after the first. Each client number is checked against
		/// existing clients inside the transaction, and the first duplicate aborts the whole
		/// import.
		/// </summary>
		private void ImportClients()
		{
			SqlConnection sqlConn = null;
			SqlTransaction sqlTrans = null;
			WtClients client = null;
			try
			{
				sqlConn = WtDbConnectionMgr.GetSqlConnection();
				// The transaction starts before any validation, so every early return below rolls
				// it back. The finally block closes the connection.
				sqlTrans = sqlConn.BeginTransaction();
				
				if (this.CurrentDataSet == null)
				{
					MessageBox.Show(WtLanguageStrings.IMPORT_NO_DATA_TOPROCESS,WtLanguageStrings.JOBTRACKING_PRODUCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
					sqlTrans.Rollback();
					return;
				}

				// The wait cursor and suspended layout are undone in the finally block on every
				// exit path.
				Cursor.Current = Cursors.WaitCursor;
				this.SuspendLayout();

				// Indexes are looked up before the schema check. A missing header yields -1, but
				// the check below returns before any index is used.
				int columnName = HeaderIndex("name");
				int columnNumberIndex = HeaderIndex("number");
				int columnAddr1= HeaderIndex("address 1");
				int columnAddr2= HeaderIndex("address 2");
				int columnCity = HeaderIndex("city");
				int columnState = HeaderIndex("state");
				int columnZip = HeaderIndex("zipcode");
				int columnCountry= HeaderIndex("country");
				int columnEmail= HeaderIndex("email");
				int columnUrl= HeaderIndex("url");
				int columnContact= HeaderIndex("contact name");
				int columnPhoneNumber= HeaderIndex("phone number");
				int columnFaxNumber= HeaderIndex("fax number");

				ArrayList columns = new ArrayList(new string[] {
																   "name",
																   "number",
																   "address 1",
																   "address 2",
																   "city",
																   "state",
																   "zipcode",
																   "country",
																   "email",
																   "url",
																   "contact name",
																   "phone number",
																   "fax number" });

				// Thirteen columns are required. This check compares counts only, so an extra or
				// missing column fails here before names are compared.
				if (listViewImportData.Columns.Count != columns.Count)
				{
					MessageBox.Show(WtLanguageStrings.IMPORT_SELECTED_FILE_SCHEMA_DONT_MATCH,WtLanguageStrings.JOBTRACKING_PRODUCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					sqlTrans.Rollback();
					return;
				}

				// Names are checked as a set, not by position, and each value is read at the
				// position of its header in the file, so the columns may come in any order. The
				// match is case-sensitive.
				foreach (ColumnHeader colHeader in listViewImportData.Columns)
				{
					if (!columns.Contains(colHeader.Text))
					{
						// The message shows the first header that is not in the expected list.
						MessageBox.Show(WtLanguageStrings.IMPORT_SELECTED_FILE_MISSINGREQUIREDFIELD+"\n\n" +colHeader.Text,WtLanguageStrings.JOBTRACKING_PRODUCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						sqlTrans.Rollback();
						return;
					}
				}

				string strErrMsg;
				// The first row of the table is skipped and never imported. The same skip appears
				// in all three importers.
				bool first = true;

				foreach( DataRow row in CurrentDataSet.Tables[this.ImportTableName].Rows)
				{
					if(first) // needs to eliminate headers
					{
						first = false;
					}
					else
					{					
						client = new WtClients();
						client.AddKeyField("client_number");
						// Cells are cast to string. A cell holding any other type throws
						// InvalidCastException, which reaches the general catch.
						client.ClientNumber = (string)row.ItemArray[columnNumberIndex];
						// The lookup runs inside the same transaction, so clients inserted earlier
						// in this run are seen. A number repeated within the file is rejected just
						// like one already in the database.
						WtClients [] array_clients = client.RetrieveArray(sqlConn, sqlTrans);
						if (array_clients.Length  > 0 )
						{
							strErrMsg = WtLanguageStrings.IMPORT_FILE_DONE_WITH_ERRORS +"\n\n"+ WtLanguageStrings.IMPORT_CLIENTS_DUPLICATECLIENT  +"\n\n"+ (string)row.ItemArray[columnNumberIndex];;
							MessageBox.Show(strErrMsg,WtLanguageStrings.JOBTRACKING_PRODUCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							sqlTrans.Rollback();
							return;
						}
						// A fresh object is used for the insert, so the lookup's key and field
						// state do not carry over.
						client = new WtClients();
						client.AddKeyField("client_number");
						client.ClientStatus = 1;//active
						client.ClientNotesId = FormCommon.GetAvailableNotesId(DataTypes.ClientNotes);
						// Server time is fetched again for every row.
						client.DateUpdated = PelmeviaMisc.GetServerTime();
						client.RecordStatus = (int)RecordStatus.Active;

						client.ClientName = (string)row.ItemArray[columnName];
						client.ClientNumber = (string)row.ItemArray[columnNumberIndex];
						client.ClientAddr1 = (string)row.ItemArray[columnAddr1];
						client.ClientAddr2 = (string)row.ItemArray[columnAddr2];
						client.ClientCity = (string)row.ItemArray[columnCity];
						client.ClientState = (string)row.ItemArray[columnState];
						client.ClientZip = (string)row.ItemArray[columnZip];
						client.ClientCountry = (string)row.ItemArray[columnCountry];
						client.ClientEmail = (string)row.ItemArray[columnEmail];
						client.ClientUrl = (string)row.ItemArray[columnUrl]; 
						client.ClientContactName = (string)row.ItemArray[columnContact]; 
						client.ClientPhoneNumber = (string)row.ItemArray[columnPhoneNumber];
						client.ClientFaxNumber = (string)row.ItemArray[columnFaxNumber];
						
						client.Insert(sqlConn, sqlTrans);
					}
				}
				// The commit happens only after every row succeeds. Clearing the list view removes
				// the rows but keeps the columns and CurrentDataSet, so a second Import click
				// re-reads the same data and stops at the first duplicate number.
				sqlTrans.Commit();
				listViewImportData.Items.Clear();//remove all elemets from the listview
				MessageBox.Show(WtLanguageStrings.IMPORT_FILE_DONE,WtLanguageStrings.JOBTRACKING_PRODUCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch(SqlException sqlEx)
			{
				// A SQL failure on any row undoes all rows of this run. The general catch below
				// only reports the error.
				if (sqlTrans != null)
					sqlTrans.Rollback();
				MessageBox.Show(WtLanguageStrings.IMPORT_FILE_DONE_WITH_ERRORS ,WtLanguageStrings.JOBTRACKING_PRODUCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
				PelmeviaMisc.HandleException(sqlEx, false);
			}
			catch(Exception ex)
			{
				PelmeviaMisc.HandleException(ex, false);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
				this.ResumeLayout();
				if (sqlConn != null)
					sqlConn.Close();
			}
		}

		#region Subproject template

		/// <summary>
		/// Inserts one subproject template per row from a two-column file, "number" and "name".
		/// Each number must be unique and must format back to exactly four characters.
		/// </summary>
		private void ImportSubprojectTemplates()
		{
			SqlConnection sqlConn = null;
			SqlTransaction sqlTrans = null;
			WtSubprojectTemplates subprojectTemplate = null;
			try
			{
				sqlConn = WtDbConnectionMgr.GetSqlConnection();
				sqlTrans = sqlConn.BeginTransaction();
				// Here the cursor and layout are changed before the null check. The finally block
				// restores both on every exit.
				Cursor.Current = Cursors.WaitCursor;
				this.SuspendLayout();

				if (this.CurrentDataSet == null)
				{
					MessageBox.Show(WtLanguageStrings.IMPORT_NO_DATA_TOPROCESS,WtLanguageStrings.JOBTRACKING_PRODUCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
					sqlTrans.Rollback();
					return;
				}

				int columnNumberIndex = HeaderIndex("number");
				int columnNameIndex = HeaderIndex("name");
				
				ArrayList columns = new ArrayList(new string[] {"number",
																"name"});

				// Exactly two columns are required, both from the expected list.
				if (listViewImportData.Columns.Count != columns.Count)
				{
					MessageBox.Show(WtLanguageStrings.IMPORT_SELECTED_FILE_SCHEMA_DONT_MATCH,WtLanguageStrings.JOBTRACKING_PRODUCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					sqlTrans.Rollback();
					return;
				}

				foreach (ColumnHeader colHeader in listViewImportData.Columns)
				{
					if (!columns.Contains(colHeader.Text))
					{
						MessageBox.Show(WtLanguageStrings.IMPORT_SELECTED_FILE_MISSINGREQUIREDFIELD+"\n\n" +colHeader.Text,WtLanguageStrings.JOBTRACKING_PRODUCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						sqlTrans.Rollback();
						return;
					}
				}
				bool first = true;
				foreach( DataRow row in CurrentDataSet.Tables[this.ImportTableName].Rows)
				{
					if(first) // needs to eliminate headers
					{
						first = false;
					}
					else
					{					
						// The number is parsed and re-formatted, and the resulting text must be
						// exactly four characters long. "1234" passes. "0123" parses to 123,
						// becomes "123" and is rejected. "-123" is four characters and passes.
						// Text that does not parse, such as "12a4", throws FormatException and is
						// handled by the catch below.
						if(Convert.ToInt32((string)row.ItemArray[columnNumberIndex]).ToString().Length != 4)//list number length
						{
							MessageBox.Show(WtLanguageStrings.FORM_TASKTEMPLATE_MSG_TASKRESERVED ,WtLanguageStrings.JOBTRACKING_PRODUCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							sqlTrans.Rollback();
							return;
						}
						
						
						subprojectTemplate = new WtSubprojectTemplates();
						subprojectTemplate.AddKeyField("subproject_template_number");
						subprojectTemplate.SubprojectTemplateNumber = Convert.ToInt32((string)row.ItemArray[columnNumberIndex]);
						// The lookup runs within the transaction, so a number repeated in the file
						// is rejected as well.
						WtSubprojectTemplates [] arraySubprojectTemplates=subprojectTemplate.RetrieveArray(sqlConn, sqlTrans);
						if (arraySubprojectTemplates.Length  > 0 )
						{
							string strErrMsg = WtLanguageStrings.IMPORT_FILE_DONE_WITH_ERRORS +"\n\n"+ WtLanguageStrings.IMPORT_TASKTEMPLATES_DUPLICATETASKNUMBER  +"\n\n"+ (string)row.ItemArray[columnNumberIndex];;
							MessageBox.Show(strErrMsg,WtLanguageStrings.JOBTRACKING_PRODUCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							sqlTrans.Rollback();
							return;
						}

						subprojectTemplate = new WtSubprojectTemplates();
						subprojectTemplate.AddKeyField("subproject_template_number");
						subprojectTemplate.SubprojectTemplateNumber = Convert.ToInt32((string)row.ItemArray[columnNumberIndex]);
						subprojectTemplate.DateUpdated = PelmeviaMisc.GetServerTime();
						subprojectTemplate.RecordStatus = (int)RecordStatus.Active;
						// Imported templates always get SubprojectFlag set to 1.
						subprojectTemplate.SubprojectFlag = 1;
						subprojectTemplate.SubprojectTemplateName = (string)row.ItemArray[columnNameIndex];
						subprojectTemplate.Insert(sqlConn, sqlTrans);
					}
				}
				sqlTrans.Commit();
				listViewImportData.Items.Clear();//remove all elemets from the listview
				MessageBox.Show(WtLanguageStrings.IMPORT_FILE_DONE,WtLanguageStrings.JOBTRACKING_PRODUCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch(FormatException)
			{
				sqlTrans.Rollback();
				string strErrMsg = WtLanguageStrings.IMPORT_DATAERROR_WRONGTYPE  +"\n\n"+WtLanguageStrings.FORM_TASKTEMPLATE_MSG_TASKRESERVED;
				MessageBox.Show(strErrMsg,WtLanguageStrings.JOBTRACKING_PRODUCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch(SqlException sqlEx)
			{
				if (sqlTrans != null)
					sqlTrans.Rollback();
				MessageBox.Show(WtLanguageStrings.IMPORT_FILE_DONE_WITH_ERRORS ,WtLanguageStrings.JOBTRACKING_PRODUCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
				PelmeviaMisc.HandleException(sqlEx, false);
			}
			catch(Exception ex)
			{
				PelmeviaMisc.HandleException(ex, false);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
				if (sqlConn != null)
					sqlConn.Close();
				this.ResumeLayout();
			}
		}

		#endregion


		#region Projects


		/// <summary>
		/// Each row after the first yields one subproject, called "task", built from a template.
		/// The row's project is inserted only if its number is not yet present, so several rows
		/// with the same project number add several tasks to one project. The first rule violation
		/// rolls back the whole run.
		/// </summary>
		private void ImportProjects()
		{
			SqlConnection sqlConn = null;
			SqlTransaction sqlTrans = null;
			WtProjects project = null;
			WtSubProjects task= null;
			
			try
			{
				sqlConn = WtDbConnectionMgr.GetSqlConnection();
				sqlTrans = sqlConn.BeginTransaction();
				Cursor.Current = Cursors.WaitCursor;
				this.SuspendLayout();

				if (this.CurrentDataSet == null)
				{
					MessageBox.Show(WtLanguageStrings.IMPORT_NO_DATA_TOPROCESS,WtLanguageStrings.JOBTRACKING_PRODUCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
					sqlTrans.Rollback();
					return;
				}

				int columnNumberIndex = HeaderIndex("number");
				int columnAltNumberIndex= HeaderIndex("alternate number");
				int columnNameIndex = HeaderIndex("name");
				int columnManagerKeyIndex = HeaderIndex("manager ID");
				int columnClientNumberIndex = HeaderIndex("client ID");
				int columntaskNumberIndex = HeaderIndex("template ID");
				int columnStartDateIndex = HeaderIndex("start date");
				int columnDueDateIndex = HeaderIndex("due date");
				int columnBudgetHoursIndex = HeaderIndex("budget hours");
				int columnBudgetCostIndex= HeaderIndex("budget cost");

				
				ArrayList columns = new ArrayList(new string[] {"number",
																"alternate number",
																"name",
																"manager ID",
																"client ID",
																"template ID",
																"start date",
																"due date",
																"budget hours",
																"budget cost"});

				if (listViewImportData.Columns.Count != columns.Count)
				{
					MessageBox.Show(WtLanguageStrings.IMPORT_SELECTED_FILE_SCHEMA_DONT_MATCH,WtLanguageStrings.JOBTRACKING_PRODUCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					sqlTrans.Rollback();
					return;
				}

				foreach (ColumnHeader colHeader in listViewImportData.Columns)
				{
					if (!columns.Contains(colHeader.Text))
					{
						MessageBox.Show(WtLanguageStrings.IMPORT_SELECTED_FILE_MISSINGREQUIREDFIELD+"\n\n" +colHeader.Text,WtLanguageStrings.JOBTRACKING_PRODUCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						sqlTrans.Rollback();
						return;
					}
				}
				bool first = true;
				foreach( DataRow row in CurrentDataSet.Tables[this.ImportTableName].Rows)
				{
					if(first) // needs to eliminate headers
					{
						first = false;
					}
					else
					{					
						project = new WtProjects();
						// The project is keyed by project_number and the task by
						// subproject_template_id. These keys drive the Retrieve and Insert calls
						// made on these objects.
						project.AddKeyField("project_number");

						project.DateUpdated = PelmeviaMisc.GetServerTime();
						project.ProjectNotesId = FormCommon.GetAvailableNotesId(DataTypes.ProjectSubprojectNotes);
						// New projects and tasks both get status id 1, and each gets its own notes
						// id of the matching type.
						project.ProjectStatusId = 1;
						project.RecordStatus = (int)RecordStatus.Active;

						task = new WtSubProjects();
						task.AddKeyField("subproject_template_id");
						task.DateUpdated = PelmeviaMisc.GetServerTime();
						task.RecordStatus = (int)RecordStatus.Active;						
						task.SubprojectNotesId = FormCommon.GetAvailableNotesId(DataTypes.TaskNotes);
						task.SubprojectStatusId = 1;

						// The project number is converted to decimal straight from the cell. A
						// value that does not parse throws FormatException.
						project.ProjectNumber = Convert.ToDecimal(row.ItemArray[columnNumberIndex]);
						project.AltProjectNumber = (string)row.ItemArray[columnAltNumberIndex];
						project.ProjectName = (string)row.ItemArray[columnNameIndex];
						// An empty date cell defaults to the current server time. The Equals test
						// matches only a cell holding the empty string. Non-empty dates are parsed
						// with the current culture.
						DateTime taskStartDate = PelmeviaMisc.GetServerTime();
						DateTime taskDueDate = PelmeviaMisc.GetServerTime();
						if (!row.ItemArray[columnStartDateIndex].Equals(string.Empty))
							taskStartDate = Convert.ToDateTime((string)row.ItemArray[columnStartDateIndex]);
						if (!row.ItemArray[columnDueDateIndex].Equals(string.Empty))
							taskDueDate = Convert.ToDateTime((string)row.ItemArray[columnDueDateIndex]);
						
						// When the date check fails, the import is rolled back with no message
						// from this method.
						if (FormCommon.CheckFromToDates(taskStartDate, taskDueDate)==false)
						{
							sqlTrans.Rollback();
							return;
						}
						// Only the date parts are stored, and the time of day is dropped.
						task.SubprojectStartDate = taskStartDate.Date;
						task.SubprojectDueDate = taskDueDate.Date;											
							
						
						
						
						
						// An empty manager cell leaves ProjectManagerKey unset. Otherwise the
						// employee must exist and have a security level below 3. Level 2 is
						// accepted, and level 3 or higher is rejected. The project stores the
						// employee's EmpKey, not the imported id.
						if (!((string)row.ItemArray[columnManagerKeyIndex]).Equals(string.Empty))
						{
							WtEmployee employee = new WtEmployee();
							employee.AddKeyField("emp_id");
							employee.EmpId = Convert.ToDecimal(row.ItemArray[columnManagerKeyIndex],CultureInfo.CurrentCulture);
							if (employee.Retrieve(sqlConn, sqlTrans))
							{
								if (employee.EmpSecuritylevel < 3)
								{
									project.ProjectManagerKey = employee.EmpKey;
								}
								else
								{
									sqlTrans.Rollback();
									string strErrMsg = WtLanguageStrings.IMPORT_FILE_DONE_WITH_ERRORS +"\n\n"+
										WtLanguageStrings.IMPORT_PROJECTS_EMPIDNOTMANAGER +"\n\n"+
										employee.EmpId.ToString();
									MessageBox.Show(strErrMsg,WtLanguageStrings.JOBTRACKING_PRODUCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
									return;
								}
							}
							else
							{
								sqlTrans.Rollback();
								string strErrMsg = WtLanguageStrings.IMPORT_FILE_DONE_WITH_ERRORS +"\n\n"+
									WtLanguageStrings.IMPORT_PROJECTS_EMPIDNOTEXISTS +"\n\n"+
									employee.EmpId.ToString();
								MessageBox.Show(strErrMsg,WtLanguageStrings.JOBTRACKING_PRODUCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
								return;
							}
						}

						// The "client ID" column holds a client number, which is resolved to the
						// internal ClientId. An unknown number aborts the import.
						if (!((string)row.ItemArray[columnClientNumberIndex]).Equals(string.Empty))
						{
							WtClients client = new WtClients();
							client.AddKeyField("client_number");
							client.ClientNumber = (string)row.ItemArray[columnClientNumberIndex];
							if (client.Retrieve(sqlConn,sqlTrans))
							{
								project.ProjectClientId = client.ClientId;
							}
							else
							{
								sqlTrans.Rollback();
								string strErrMsg = WtLanguageStrings.IMPORT_FILE_DONE_WITH_ERRORS +"\n\n"+
									WtLanguageStrings.IMPORT_PROJECTS_CLIENTNUMBERNOTEXISTS +"\n\n"+
									client.ClientNumber;
								MessageBox.Show(strErrMsg,WtLanguageStrings.JOBTRACKING_PRODUCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
								return;
							}
						}
						
					
						// Both budget cells must parse as decimals. An empty cell throws
						// FormatException and rolls back the whole import.
						task.SubprojectBudgetHours = Convert.ToDecimal((string)row.ItemArray[columnBudgetHoursIndex]);
						task.SubprojectBudgetCost = Convert.ToDecimal((string)row.ItemArray[columnBudgetCostIndex]);

						
						WtSubprojectTemplates  subprojectTemplate = new WtSubprojectTemplates ();
						subprojectTemplate.AddKeyField("subproject_template_number");
						// An empty template cell means template number 0. A template numbered 0
						// must then exist, or the row fails as an unknown template.
						if(!row.ItemArray[columntaskNumberIndex].Equals(string.Empty))
						{
							subprojectTemplate.SubprojectTemplateNumber = Convert.ToInt32(row.ItemArray[columntaskNumberIndex],CultureInfo.CurrentCulture);
						}
						else
						{
							subprojectTemplate.SubprojectTemplateNumber = 0;
						}
						
						if(subprojectTemplate.Retrieve(sqlConn, sqlTrans))//the template exists
						{
							task.SubprojectTemplateId = subprojectTemplate.SubprojectTemplateId;
							
							WtProjects ProjectTemplate = new WtProjects();
							ProjectTemplate.AddKeyField("project_number");
							ProjectTemplate.ProjectNumber = project.ProjectNumber;
							// The project is inserted only when no project has this number. Its
							// new id is read from the "Identity" value of the insert result. If
							// the project already exists, the name, manager and client in this row
							// are not written to it.
							if (!ProjectTemplate.Retrieve(sqlConn,sqlTrans))
							{
								WtSqlResults sqlResults;
								sqlResults = project.Insert(sqlConn,sqlTrans);
								project.ProjectId = Convert.ToInt32(sqlResults.GetValueAsString("Identity",0),CultureInfo.CurrentCulture);
								project.ClearDirty("project_id");
								task.ProjectId = project.ProjectId;
							}
							else
							{
								task.ProjectId = ProjectTemplate.ProjectId;
							}

							// A project may hold each template only once. The lookup uses both
							// template id and project id.
							WtSubProjects taskExistent = new WtSubProjects();
							taskExistent.AddKeyField("subproject_template_id");
							taskExistent.SubprojectTemplateId = task.SubprojectTemplateId;
							taskExistent.AddKeyField("project_id");
							taskExistent.ProjectId = task.ProjectId;
							if(taskExistent.Retrieve(sqlConn, sqlTrans))
							{	
								sqlTrans.Rollback();
								string strErrMsg = WtLanguageStrings.IMPORT_FILE_DONE_WITH_ERRORS +"\n\n"+
									WtLanguageStrings.IMPORT_PROJECTS_TASKALREADYINPROJECT +"\n\n"+
									subprojectTemplate.SubprojectTemplateNumber;
								MessageBox.Show(strErrMsg,WtLanguageStrings.JOBTRACKING_PRODUCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
								return;
							}
							
							// A task from template 0 may be added only to a project that has no
							// subprojects yet.
							if (subprojectTemplate.SubprojectTemplateNumber == 0)
							{
								WtSubProjects [] subProjectsArray;
								
								WtSubProjects subProjects = new WtSubProjects();
								subProjects.AddKeyField("project_id");
								subProjects.ProjectId = task.ProjectId;
								subProjectsArray = subProjects.RetrieveArray(sqlConn, sqlTrans);

								if (subProjectsArray.Length > 0)
								{
									sqlTrans.Rollback();
									string strErrMsg = WtLanguageStrings.IMPORT_FILE_DONE_WITH_ERRORS +"\n\n"+
										WtLanguageStrings.IMPORT_PROJECTS_PROJECT_CONFIGURED_WITH_TASKS;
									MessageBox.Show(strErrMsg,WtLanguageStrings.JOBTRACKING_PRODUCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
									return;
								}
								
							}
							
							// If the project's only existing subproject comes from template 0, no
							// task from another template may be added. For example, a project
							// holding one template-0 task rejects a row with template 1234. With
							// two or more existing subprojects this check is skipped.
							if (subprojectTemplate.SubprojectTemplateNumber != 0)
							{
								WtSubProjects subProjects = new WtSubProjects();
								subProjects.AddKeyField("project_id");
								subProjects.ProjectId = task.ProjectId;
								WtSubProjects[] array_subProjects;

								array_subProjects = subProjects.RetrieveArray(sqlConn, sqlTrans);
								if (array_subProjects.Length == 1)
								{
									WtSubprojectTemplates dummySubProject = new WtSubprojectTemplates();
									dummySubProject.AddKeyField("subproject_template_id");
									dummySubProject.SubprojectTemplateId = array_subProjects[0].SubprojectTemplateId;

									if(dummySubProject.Retrieve(sqlConn, sqlTrans))
									{
										if (dummySubProject.SubprojectTemplateNumber == 0)
										{
											sqlTrans.Rollback();
											string strErrMsg = WtLanguageStrings.IMPORT_FILE_DONE_WITH_ERRORS +"\n\n"+
												WtLanguageStrings.IMPORT_PROJECTS_PROJECT_CONFIGURED_WITH_NOTASKS;
											MessageBox.Show(strErrMsg,WtLanguageStrings.JOBTRACKING_PRODUCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
											return;
										}
									}
								}
							}

							task.Insert(sqlConn, sqlTrans);
						}
						else
						{
							sqlTrans.Rollback();
							string strErrMsg = WtLanguageStrings.IMPORT_FILE_DONE_WITH_ERRORS +"\n\n"+
								WtLanguageStrings.IMPORT_PROJECTS_TASK_TEMPLATE_NOTEXISTS+"\n\n"+
								subprojectTemplate.SubprojectTemplateNumber;
							MessageBox.Show(strErrMsg,WtLanguageStrings.JOBTRACKING_PRODUCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}						
					}
				}
				// The commit happens only after every row passes. As with clients, the columns and
				// CurrentDataSet remain, so importing the same file again fails on the first task
				// already in its project.
				sqlTrans.Commit();
				listViewImportData.Items.Clear();//remove all elemets from the listview
				MessageBox.Show(WtLanguageStrings.IMPORT_FILE_DONE,WtLanguageStrings.JOBTRACKING_PRODUCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch(FormatException)
			{
				sqlTrans.Rollback();
				string strErrMsg = WtLanguageStrings.IMPORT_DATAERROR_WRONGTYPE;
				MessageBox.Show(strErrMsg,WtLanguageStrings.JOBTRACKING_PRODUCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch(SqlException sqlEx)
			{
				if (sqlTrans != null)
					sqlTrans.Rollback();
				MessageBox.Show(WtLanguageStrings.IMPORT_FILE_DONE_WITH_ERRORS ,WtLanguageStrings.JOBTRACKING_PRODUCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
				PelmeviaMisc.HandleException(sqlEx, false);
			}
			catch(Exception ex)
			{
				PelmeviaMisc.HandleException(ex, false);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
				if (sqlConn != null)
					sqlConn.Close();
				this.ResumeLayout();
			}
		}

		#endregion

		/// <summary>
		/// Preferences are stored under window id 5. The combo must already be filled, because
		/// FindStringExact returns -1 for a name not in the list, which leaves no table selected.
		/// </summary>
		private void LoadPrefs()
		{
			try
			{
				const int windowId = 5;
				if (FormCommon.HasPreferences(windowId))
				{			
					int intActive = 0;
					string strActive = String.Empty;					
					this.txtFileName.Text = string.Empty;
					FormCommon.GetPreferences(windowId, "importFile", ref intActive, ref strActive);
					this.txtFileName.Text = strActive;
					FormCommon.GetPreferences(windowId, "cboTables", ref intActive, ref strActive);
					this.cboImportTables.SelectedIndex = this.cboImportTables.FindStringExact(strActive);
				}
			}
			catch (Exception ex)
			{
				PelmeviaMisc.HandleException(ex, false);
			}
		}
		/// <summary>
		/// The file path and table name are saved under the same window id 5 that LoadPrefs reads.
		/// With no table selected, the cast of SelectedItem yields null.
		/// </summary>
		private void StorePrefs()
		{
			try
			{
				const int windowId = 5;
				FormCommon.StorePreferences(windowId, "importFile", 0, this.txtFileName.Text);
				FormCommon.StorePreferences(windowId, "cboTables", 0, (string)this.cboImportTables.SelectedItem);
			}
			catch (Exception ex)
			{
				PelmeviaMisc.HandleException(ex, false);
			}
		}

		#endregion


		/// <summary>
		/// Index 0 runs the client import, 1 the subproject templates and 2 the projects. No
		/// selection (-1) or any other index shows a warning. Preferences are stored after every
		/// click, whether the import succeeded or not.
		/// </summary>
		private void btnImport_Click(object sender, System.EventArgs e)
		{
			switch (cboImportTables.SelectedIndex)
			{
				case 0:
					ImportClients();
					break;
				case 2:
					ImportProjects();
					break;
				case 1:
					ImportSubprojectTemplates();
					break;
				default:
					MessageBox.Show(WtLanguageStrings.IMPORT_SELECT_A_TARGET_TABLE,WtLanguageStrings.JOBTRACKING_PRODUCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					break;
			}
			StorePrefs();
		}

		/// <summary>
		/// Closing is delegated to the application's main form rather than closing this form
		/// directly.
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			JobCostingMainForm.ApplicationMainForm.OnClickClose();
		}

		/// <summary>
		/// This handler is empty. Setup runs only through OnFormLoad.
		/// </summary>
		private void FormImportData_Load(object sender, System.EventArgs e)
		{
		
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			PelmeviaHelp.ShowHelpTopic(22);
		}


	}
}
