/*
 * Lets the user keep a list of AND-joined filter conditions for one Crystal report, stored in the
 * report_filters table under a numeric report id. On load, the form reads the hidden field names,
 * finds or creates the report's id (seeding its field labels when it is new), fills the field
 * combo from report_labels, rebuilds the saved filter list and reads the two report flags. Picking
 * a field chooses a value editor from the field's Crystal type and, for text and numbers, fills a
 * short value list from a distinct query or a stored procedure. Add builds a shown text and a
 * stored text for each condition. Check turns each stored text into Crystal formula syntax and
 * runs it through the formula engine. OK deletes and rewrites the filters and flags. Load reads
 * ReportName and the tables of crReport, so both must be set before the form is shown.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Data;
using Pelmevia.DataAccess;
using Pelmevia.Generated;


namespace Pelmevia.MiviTor
{
	/// <summary>
	/// Used as a modal dialog. FindButton and WtCancelButton carry OK and Cancel results, and
	/// Escape also closes with Cancel. FilterList and FieldCombo are public, so a caller can read
	/// the conditions after the dialog closes.
	/// </summary>
	public class ReportFilter : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button CheckButton;
		private System.Windows.Forms.Button FindButton;
		private System.Windows.Forms.Button WtCancelButton;
		private System.Windows.Forms.Button WtHelpButton;
		private System.Windows.Forms.Button SelectButton;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private string m_sReportSource = "";
		private string m_sReportName = "";
		/// <summary>
		/// Source of every field lookup: names, value types, formula names and table names all come
		/// from its Database.Tables. CheckFormula also borrows one of its formula fields, so its
		/// tables and formulas must be loaded before Load or Check run.
		/// </summary>
		public CrystalDecisions.CrystalReports.Engine.ReportDocument crReport = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
		public bool m_bGeneralSearch = true;
		/// <summary>
		/// Public selection state with default values. Apart from m_sValue, none of these are
		/// written by the handlers below.
		/// </summary>
		public int m_nSelectedField = -1;
		public string m_sSelectedDbField = "";
		public string m_sSelectedField = "";
		/// <summary>
		/// Set to "true" or "false" by ValueCheck_CheckedChanged and to the picker's tick count as
		/// text by ValueDateTime_ValueChanged. In both cases it is non-empty.
		/// </summary>
		public string m_sValue = "";
		/// <summary>
		/// Zero until Load calls GetReportID. Every label, filter and flag query or save is keyed
		/// on this id.
		/// </summary>
		private int m_nReportID = 0;
		/// <summary>
		/// Filled as the first step of Load and read by IsNotHiddenField. It is null before Load
		/// runs.
		/// </summary>
		private WtSqlResults m_sqlResultHiddenFields = null;
		/// <summary>
		/// Holds the last value query for the chosen field. Its full row count, not the number of
		/// shown items, decides whether "**&lt;More&gt;" is offered.
		/// </summary>
		private WtSqlResults m_sqlResultFieldValues = null;
		/// <summary>
		/// Filled by GetFilterList. A failed query leaves it as it was, which is null on the first
		/// load.
		/// </summary>
		private WtSqlResults m_sqlResultFilterList = null;
		/// <summary>
		/// Rows of report_labels for the current report, with both label columns. GetLabelName and
		/// GetLabelName2 search it by db_field_report without regard to case.
		/// </summary>
		private WtSqlResults m_sqlResultLabelList = null;


		/// <summary>
		/// Returned by the Filter property. FinishSelect sets it to the SQL text with filter
		/// criteria, or to the plain select when the list is empty.
		/// </summary>
		private string m_sFilter = "";
		/// <summary>
		/// Holds the SQL text captured by FinishSelect before any filter criteria are added.
		/// </summary>
		private string m_sFullSelect = "";
		public int m_nSelectedTable = 0;

		public string ReportSource
		{
			get
			{
				return m_sReportSource;
			}
			set
			{
				m_sReportSource = value;
			}
		}

		/// <summary>
		/// Load uses this value as the rpt_file_name key and appends it to the title.
		/// btnCreate_Click looks it up as rpt_name to prefill the file box.
		/// </summary>
		public string ReportName
		{
			get
			{
				return m_sReportName;
			}
			set
			{
				m_sReportName = value;
			}
		}

		public int ReportID
		{
			get
			{
				return m_nReportID;
			}
			set
			{
				m_nReportID = value;
			}
		}

		public string Filter
		{
			get
			{
				return m_sFilter;
			}
			set
			{
				m_sFilter = value;
			}
		}

		public string FullTableSelect
		{
			get
			{
				return m_sFullSelect;
			}
			set
			{
				m_sFullSelect = value;
			}
		}

		private bool m_bUseDefaultSite = true;

		public bool UseDefaultSite
		{
			get
			{
				return m_bUseDefaultSite;
			}
			set
			{
				m_bUseDefaultSite = value;
			}
		}

		private System.Windows.Forms.GroupBox WtSeparator;
		/// <summary>
		/// Raw criteria strings read by FinishSelect. The move handlers keep them at the same
		/// indexes as FilterList, and an entry starting with "~@#$~" is routed to HAVING.
		/// </summary>
		public System.Collections.ArrayList m_alFilter = null;
		public System.Collections.ArrayList m_alFilterCR = null;
		public int m_nCallingTable;
		private System.Windows.Forms.GroupBox FilterGroupBox;
		private System.Windows.Forms.Button DeleteAllButton;
		private System.Windows.Forms.ComboBox ValueCombo;
		private System.Windows.Forms.CheckBox ValueCheck;
		private System.Windows.Forms.DateTimePicker ValueDateTime;
		private System.Windows.Forms.ComboBox OperatorCombo;
		private System.Windows.Forms.Label OperatorLabel;
		private System.Windows.Forms.Button AddButton;
		public System.Windows.Forms.ListBox FilterList;
		private System.Windows.Forms.Button DeleteButton;
		public System.Windows.Forms.ComboBox FieldCombo;
		private System.Windows.Forms.Label ValueLabel;
		private System.Windows.Forms.Label FieldLabel;
		private System.Windows.Forms.CheckBox NoFilterCheck;
		private System.Windows.Forms.CheckBox NoDialogCheck;
		private System.Windows.Forms.Label FilterSetupLabel;
		private System.Windows.Forms.Label FilterListLabel;
		private System.Windows.Forms.Button CreateReportLabelsTableButton;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.Button btnCreate;

		/// <summary>
		/// The captions set here override the resource texts loaded by InitializeComponent, so they
		/// must come after it. Action buttons and value editors start disabled and hidden until
		/// Load or a selection turns them on. SelectedIndex 0 relies on the six operator items that
		/// InitializeComponent adds.
		/// </summary>
		public ReportFilter()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			WtCancelButton.Text = "C&lose";
			WtHelpButton.Text = "Help";
			this.Text = "Filter";
			FieldLabel.Text = "Field";
			ValueLabel.Text = "Value";
			FindButton.Text = "&OK";
			OperatorLabel.Text = "Advanced";
			AddButton.Text = "Add";
			DeleteButton.Text = "Delete";
			CheckButton.Text = "Check";
			ValueCheck.Text = "";
			DeleteAllButton.Text = "Delete all";
			FilterSetupLabel.Text = "Setup";
			FilterListLabel.Text = "List";
			NoFilterCheck.Text = "No Filter";
			NoDialogCheck.Text = "No Dialog";
			NoDialogCheck.Visible = true;
			DeleteButton.Enabled = false;
			CheckButton.Enabled = false;
			FindButton.Enabled = false;
			OperatorCombo.Enabled = false;
			ValueDateTime.Enabled = false;
			ValueCheck.Enabled = false;
			ValueDateTime.Visible = false;
			ValueCheck.Visible = false;
			AddButton.Enabled = false;
			FieldCombo.Items.Clear();
			OperatorCombo.SelectedIndex = 0;   // so it will show something
			m_alFilter = new System.Collections.ArrayList();
			m_alFilterCR = new System.Collections.ArrayList();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ReportFilter));
			this.CheckButton = new System.Windows.Forms.Button();
			this.FindButton = new System.Windows.Forms.Button();
			this.WtCancelButton = new System.Windows.Forms.Button();
			this.WtHelpButton = new System.Windows.Forms.Button();
			this.SelectButton = new System.Windows.Forms.Button();
			this.WtSeparator = new System.Windows.Forms.GroupBox();
			this.FilterGroupBox = new System.Windows.Forms.GroupBox();
			this.FilterListLabel = new System.Windows.Forms.Label();
			this.FilterSetupLabel = new System.Windows.Forms.Label();
			this.DeleteAllButton = new System.Windows.Forms.Button();
			this.ValueCheck = new System.Windows.Forms.CheckBox();
			this.ValueDateTime = new System.Windows.Forms.DateTimePicker();
			this.OperatorCombo = new System.Windows.Forms.ComboBox();
			this.OperatorLabel = new System.Windows.Forms.Label();
			this.AddButton = new System.Windows.Forms.Button();
			this.FilterList = new System.Windows.Forms.ListBox();
			this.DeleteButton = new System.Windows.Forms.Button();
			this.FieldCombo = new System.Windows.Forms.ComboBox();
			this.ValueLabel = new System.Windows.Forms.Label();
			this.FieldLabel = new System.Windows.Forms.Label();
			this.ValueCombo = new System.Windows.Forms.ComboBox();
			this.NoFilterCheck = new System.Windows.Forms.CheckBox();
			this.NoDialogCheck = new System.Windows.Forms.CheckBox();
			this.CreateReportLabelsTableButton = new System.Windows.Forms.Button();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.btnCreate = new System.Windows.Forms.Button();
			this.FilterGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// CheckButton
			// 
			this.CheckButton.AccessibleDescription = resources.GetString("CheckButton.AccessibleDescription");
			this.CheckButton.AccessibleName = resources.GetString("CheckButton.AccessibleName");
			this.CheckButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CheckButton.Anchor")));
			this.CheckButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CheckButton.BackgroundImage")));
			this.CheckButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.CheckButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CheckButton.Dock")));
			this.CheckButton.Enabled = ((bool)(resources.GetObject("CheckButton.Enabled")));
			this.CheckButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("CheckButton.FlatStyle")));
			this.CheckButton.Font = ((System.Drawing.Font)(resources.GetObject("CheckButton.Font")));
			this.CheckButton.Image = ((System.Drawing.Image)(resources.GetObject("CheckButton.Image")));
			this.CheckButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckButton.ImageAlign")));
			this.CheckButton.ImageIndex = ((int)(resources.GetObject("CheckButton.ImageIndex")));
			this.CheckButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CheckButton.ImeMode")));
			this.CheckButton.Location = ((System.Drawing.Point)(resources.GetObject("CheckButton.Location")));
			this.CheckButton.Name = "CheckButton";
			this.CheckButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CheckButton.RightToLeft")));
			this.CheckButton.Size = ((System.Drawing.Size)(resources.GetObject("CheckButton.Size")));
			this.CheckButton.TabIndex = ((int)(resources.GetObject("CheckButton.TabIndex")));
			this.CheckButton.Text = resources.GetString("CheckButton.Text");
			this.CheckButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckButton.TextAlign")));
			this.CheckButton.Visible = ((bool)(resources.GetObject("CheckButton.Visible")));
			this.CheckButton.Click += new System.EventHandler(this.CheckButton_Click);
			// 
			// FindButton
			// 
			this.FindButton.AccessibleDescription = resources.GetString("FindButton.AccessibleDescription");
			this.FindButton.AccessibleName = resources.GetString("FindButton.AccessibleName");
			this.FindButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("FindButton.Anchor")));
			this.FindButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("FindButton.BackgroundImage")));
			this.FindButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.FindButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.FindButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("FindButton.Dock")));
			this.FindButton.Enabled = ((bool)(resources.GetObject("FindButton.Enabled")));
			this.FindButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("FindButton.FlatStyle")));
			this.FindButton.Font = ((System.Drawing.Font)(resources.GetObject("FindButton.Font")));
			this.FindButton.Image = ((System.Drawing.Image)(resources.GetObject("FindButton.Image")));
			this.FindButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("FindButton.ImageAlign")));
			this.FindButton.ImageIndex = ((int)(resources.GetObject("FindButton.ImageIndex")));
			this.FindButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("FindButton.ImeMode")));
			this.FindButton.Location = ((System.Drawing.Point)(resources.GetObject("FindButton.Location")));
			this.FindButton.Name = "FindButton";
			this.FindButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("FindButton.RightToLeft")));
			this.FindButton.Size = ((System.Drawing.Size)(resources.GetObject("FindButton.Size")));
			this.FindButton.TabIndex = ((int)(resources.GetObject("FindButton.TabIndex")));
			this.FindButton.Text = resources.GetString("FindButton.Text");
			this.FindButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("FindButton.TextAlign")));
			this.FindButton.Visible = ((bool)(resources.GetObject("FindButton.Visible")));
			this.FindButton.Click += new System.EventHandler(this.FindButton_Click);
			// 
			// WtCancelButton
			// 
			this.WtCancelButton.AccessibleDescription = resources.GetString("WtCancelButton.AccessibleDescription");
			this.WtCancelButton.AccessibleName = resources.GetString("WtCancelButton.AccessibleName");
			this.WtCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("WtCancelButton.Anchor")));
			this.WtCancelButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("WtCancelButton.BackgroundImage")));
			this.WtCancelButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.WtCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.WtCancelButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("WtCancelButton.Dock")));
			this.WtCancelButton.Enabled = ((bool)(resources.GetObject("WtCancelButton.Enabled")));
			this.WtCancelButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("WtCancelButton.FlatStyle")));
			this.WtCancelButton.Font = ((System.Drawing.Font)(resources.GetObject("WtCancelButton.Font")));
			this.WtCancelButton.Image = ((System.Drawing.Image)(resources.GetObject("WtCancelButton.Image")));
			this.WtCancelButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("WtCancelButton.ImageAlign")));
			this.WtCancelButton.ImageIndex = ((int)(resources.GetObject("WtCancelButton.ImageIndex")));
			this.WtCancelButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("WtCancelButton.ImeMode")));
			this.WtCancelButton.Location = ((System.Drawing.Point)(resources.GetObject("WtCancelButton.Location")));
			this.WtCancelButton.Name = "WtCancelButton";
			this.WtCancelButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("WtCancelButton.RightToLeft")));
			this.WtCancelButton.Size = ((System.Drawing.Size)(resources.GetObject("WtCancelButton.Size")));
			this.WtCancelButton.TabIndex = ((int)(resources.GetObject("WtCancelButton.TabIndex")));
			this.WtCancelButton.Text = resources.GetString("WtCancelButton.Text");
			this.WtCancelButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("WtCancelButton.TextAlign")));
			this.WtCancelButton.Visible = ((bool)(resources.GetObject("WtCancelButton.Visible")));
			this.WtCancelButton.Click += new System.EventHandler(this.WtCancelButton_Click);
			// 
			// WtHelpButton
			// 
			this.WtHelpButton.AccessibleDescription = resources.GetString("WtHelpButton.AccessibleDescription");
			this.WtHelpButton.AccessibleName = resources.GetString("WtHelpButton.AccessibleName");
			this.WtHelpButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("WtHelpButton.Anchor")));
			this.WtHelpButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("WtHelpButton.BackgroundImage")));
			this.WtHelpButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.WtHelpButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("WtHelpButton.Dock")));
			this.WtHelpButton.Enabled = ((bool)(resources.GetObject("WtHelpButton.Enabled")));
			this.WtHelpButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("WtHelpButton.FlatStyle")));
			this.WtHelpButton.Font = ((System.Drawing.Font)(resources.GetObject("WtHelpButton.Font")));
			this.WtHelpButton.Image = ((System.Drawing.Image)(resources.GetObject("WtHelpButton.Image")));
			this.WtHelpButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("WtHelpButton.ImageAlign")));
			this.WtHelpButton.ImageIndex = ((int)(resources.GetObject("WtHelpButton.ImageIndex")));
			this.WtHelpButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("WtHelpButton.ImeMode")));
			this.WtHelpButton.Location = ((System.Drawing.Point)(resources.GetObject("WtHelpButton.Location")));
			this.WtHelpButton.Name = "WtHelpButton";
			this.WtHelpButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("WtHelpButton.RightToLeft")));
			this.WtHelpButton.Size = ((System.Drawing.Size)(resources.GetObject("WtHelpButton.Size")));
			this.WtHelpButton.TabIndex = ((int)(resources.GetObject("WtHelpButton.TabIndex")));
			this.WtHelpButton.Text = resources.GetString("WtHelpButton.Text");
			this.WtHelpButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("WtHelpButton.TextAlign")));
			this.WtHelpButton.Visible = ((bool)(resources.GetObject("WtHelpButton.Visible")));
			this.WtHelpButton.Click += new System.EventHandler(this.WtHelpButton_Click);
			// 
			// SelectButton
			// 
			this.SelectButton.AccessibleDescription = resources.GetString("SelectButton.AccessibleDescription");
			this.SelectButton.AccessibleName = resources.GetString("SelectButton.AccessibleName");
			this.SelectButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SelectButton.Anchor")));
			this.SelectButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SelectButton.BackgroundImage")));
			this.SelectButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.SelectButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SelectButton.Dock")));
			this.SelectButton.Enabled = ((bool)(resources.GetObject("SelectButton.Enabled")));
			this.SelectButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("SelectButton.FlatStyle")));
			this.SelectButton.Font = ((System.Drawing.Font)(resources.GetObject("SelectButton.Font")));
			this.SelectButton.Image = ((System.Drawing.Image)(resources.GetObject("SelectButton.Image")));
			this.SelectButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SelectButton.ImageAlign")));
			this.SelectButton.ImageIndex = ((int)(resources.GetObject("SelectButton.ImageIndex")));
			this.SelectButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SelectButton.ImeMode")));
			this.SelectButton.Location = ((System.Drawing.Point)(resources.GetObject("SelectButton.Location")));
			this.SelectButton.Name = "SelectButton";
			this.SelectButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SelectButton.RightToLeft")));
			this.SelectButton.Size = ((System.Drawing.Size)(resources.GetObject("SelectButton.Size")));
			this.SelectButton.TabIndex = ((int)(resources.GetObject("SelectButton.TabIndex")));
			this.SelectButton.Text = resources.GetString("SelectButton.Text");
			this.SelectButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SelectButton.TextAlign")));
			this.SelectButton.Visible = ((bool)(resources.GetObject("SelectButton.Visible")));
			this.SelectButton.Click += new System.EventHandler(this.SelectButton_Click);
			// 
			// WtSeparator
			// 
			this.WtSeparator.AccessibleDescription = resources.GetString("WtSeparator.AccessibleDescription");
			this.WtSeparator.AccessibleName = resources.GetString("WtSeparator.AccessibleName");
			this.WtSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("WtSeparator.Anchor")));
			this.WtSeparator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("WtSeparator.BackgroundImage")));
			this.WtSeparator.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("WtSeparator.Dock")));
			this.WtSeparator.Enabled = ((bool)(resources.GetObject("WtSeparator.Enabled")));
			this.WtSeparator.Font = ((System.Drawing.Font)(resources.GetObject("WtSeparator.Font")));
			this.WtSeparator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("WtSeparator.ImeMode")));
			this.WtSeparator.Location = ((System.Drawing.Point)(resources.GetObject("WtSeparator.Location")));
			this.WtSeparator.Name = "WtSeparator";
			this.WtSeparator.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("WtSeparator.RightToLeft")));
			this.WtSeparator.Size = ((System.Drawing.Size)(resources.GetObject("WtSeparator.Size")));
			this.WtSeparator.TabIndex = ((int)(resources.GetObject("WtSeparator.TabIndex")));
			this.WtSeparator.TabStop = false;
			this.WtSeparator.Text = resources.GetString("WtSeparator.Text");
			this.WtSeparator.Visible = ((bool)(resources.GetObject("WtSeparator.Visible")));
			// 
			// FilterGroupBox
			// 
			this.FilterGroupBox.AccessibleDescription = resources.GetString("FilterGroupBox.AccessibleDescription");
			this.FilterGroupBox.AccessibleName = resources.GetString("FilterGroupBox.AccessibleName");
			this.FilterGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("FilterGroupBox.Anchor")));
			this.FilterGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("FilterGroupBox.BackgroundImage")));
			this.FilterGroupBox.Controls.Add(this.FilterListLabel);
			this.FilterGroupBox.Controls.Add(this.FilterSetupLabel);
			this.FilterGroupBox.Controls.Add(this.DeleteAllButton);
			this.FilterGroupBox.Controls.Add(this.ValueCheck);
			this.FilterGroupBox.Controls.Add(this.ValueDateTime);
			this.FilterGroupBox.Controls.Add(this.OperatorCombo);
			this.FilterGroupBox.Controls.Add(this.OperatorLabel);
			this.FilterGroupBox.Controls.Add(this.AddButton);
			this.FilterGroupBox.Controls.Add(this.FilterList);
			this.FilterGroupBox.Controls.Add(this.DeleteButton);
			this.FilterGroupBox.Controls.Add(this.FieldCombo);
			this.FilterGroupBox.Controls.Add(this.ValueLabel);
			this.FilterGroupBox.Controls.Add(this.FieldLabel);
			this.FilterGroupBox.Controls.Add(this.SelectButton);
			this.FilterGroupBox.Controls.Add(this.ValueCombo);
			this.FilterGroupBox.Controls.Add(this.CheckButton);
			this.FilterGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("FilterGroupBox.Dock")));
			this.FilterGroupBox.Enabled = ((bool)(resources.GetObject("FilterGroupBox.Enabled")));
			this.FilterGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("FilterGroupBox.Font")));
			this.FilterGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("FilterGroupBox.ImeMode")));
			this.FilterGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("FilterGroupBox.Location")));
			this.FilterGroupBox.Name = "FilterGroupBox";
			this.FilterGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("FilterGroupBox.RightToLeft")));
			this.FilterGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("FilterGroupBox.Size")));
			this.FilterGroupBox.TabIndex = ((int)(resources.GetObject("FilterGroupBox.TabIndex")));
			this.FilterGroupBox.TabStop = false;
			this.FilterGroupBox.Text = resources.GetString("FilterGroupBox.Text");
			this.FilterGroupBox.Visible = ((bool)(resources.GetObject("FilterGroupBox.Visible")));
			this.FilterGroupBox.Enter += new System.EventHandler(this.FilterGroupBox_Enter);
			// 
			// FilterListLabel
			// 
			this.FilterListLabel.AccessibleDescription = resources.GetString("FilterListLabel.AccessibleDescription");
			this.FilterListLabel.AccessibleName = resources.GetString("FilterListLabel.AccessibleName");
			this.FilterListLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("FilterListLabel.Anchor")));
			this.FilterListLabel.AutoSize = ((bool)(resources.GetObject("FilterListLabel.AutoSize")));
			this.FilterListLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("FilterListLabel.Dock")));
			this.FilterListLabel.Enabled = ((bool)(resources.GetObject("FilterListLabel.Enabled")));
			this.FilterListLabel.Font = ((System.Drawing.Font)(resources.GetObject("FilterListLabel.Font")));
			this.FilterListLabel.Image = ((System.Drawing.Image)(resources.GetObject("FilterListLabel.Image")));
			this.FilterListLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("FilterListLabel.ImageAlign")));
			this.FilterListLabel.ImageIndex = ((int)(resources.GetObject("FilterListLabel.ImageIndex")));
			this.FilterListLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("FilterListLabel.ImeMode")));
			this.FilterListLabel.Location = ((System.Drawing.Point)(resources.GetObject("FilterListLabel.Location")));
			this.FilterListLabel.Name = "FilterListLabel";
			this.FilterListLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("FilterListLabel.RightToLeft")));
			this.FilterListLabel.Size = ((System.Drawing.Size)(resources.GetObject("FilterListLabel.Size")));
			this.FilterListLabel.TabIndex = ((int)(resources.GetObject("FilterListLabel.TabIndex")));
			this.FilterListLabel.Text = resources.GetString("FilterListLabel.Text");
			this.FilterListLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("FilterListLabel.TextAlign")));
			this.FilterListLabel.Visible = ((bool)(resources.GetObject("FilterListLabel.Visible")));
			// 
			// FilterSetupLabel
			// 
			this.FilterSetupLabel.AccessibleDescription = resources.GetString("FilterSetupLabel.AccessibleDescription");
			this.FilterSetupLabel.AccessibleName = resources.GetString("FilterSetupLabel.AccessibleName");
			this.FilterSetupLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("FilterSetupLabel.Anchor")));
			this.FilterSetupLabel.AutoSize = ((bool)(resources.GetObject("FilterSetupLabel.AutoSize")));
			this.FilterSetupLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("FilterSetupLabel.Dock")));
			this.FilterSetupLabel.Enabled = ((bool)(resources.GetObject("FilterSetupLabel.Enabled")));
			this.FilterSetupLabel.Font = ((System.Drawing.Font)(resources.GetObject("FilterSetupLabel.Font")));
			this.FilterSetupLabel.Image = ((System.Drawing.Image)(resources.GetObject("FilterSetupLabel.Image")));
			this.FilterSetupLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("FilterSetupLabel.ImageAlign")));
			this.FilterSetupLabel.ImageIndex = ((int)(resources.GetObject("FilterSetupLabel.ImageIndex")));
			this.FilterSetupLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("FilterSetupLabel.ImeMode")));
			this.FilterSetupLabel.Location = ((System.Drawing.Point)(resources.GetObject("FilterSetupLabel.Location")));
			this.FilterSetupLabel.Name = "FilterSetupLabel";
			this.FilterSetupLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("FilterSetupLabel.RightToLeft")));
			this.FilterSetupLabel.Size = ((System.Drawing.Size)(resources.GetObject("FilterSetupLabel.Size")));
			this.FilterSetupLabel.TabIndex = ((int)(resources.GetObject("FilterSetupLabel.TabIndex")));
			this.FilterSetupLabel.Text = resources.GetString("FilterSetupLabel.Text");
			this.FilterSetupLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("FilterSetupLabel.TextAlign")));
			this.FilterSetupLabel.Visible = ((bool)(resources.GetObject("FilterSetupLabel.Visible")));
			// 
			// DeleteAllButton
			// 
			this.DeleteAllButton.AccessibleDescription = resources.GetString("DeleteAllButton.AccessibleDescription");
			this.DeleteAllButton.AccessibleName = resources.GetString("DeleteAllButton.AccessibleName");
			this.DeleteAllButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DeleteAllButton.Anchor")));
			this.DeleteAllButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DeleteAllButton.BackgroundImage")));
			this.DeleteAllButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.DeleteAllButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DeleteAllButton.Dock")));
			this.DeleteAllButton.Enabled = ((bool)(resources.GetObject("DeleteAllButton.Enabled")));
			this.DeleteAllButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("DeleteAllButton.FlatStyle")));
			this.DeleteAllButton.Font = ((System.Drawing.Font)(resources.GetObject("DeleteAllButton.Font")));
			this.DeleteAllButton.Image = ((System.Drawing.Image)(resources.GetObject("DeleteAllButton.Image")));
			this.DeleteAllButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("DeleteAllButton.ImageAlign")));
			this.DeleteAllButton.ImageIndex = ((int)(resources.GetObject("DeleteAllButton.ImageIndex")));
			this.DeleteAllButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DeleteAllButton.ImeMode")));
			this.DeleteAllButton.Location = ((System.Drawing.Point)(resources.GetObject("DeleteAllButton.Location")));
			this.DeleteAllButton.Name = "DeleteAllButton";
			this.DeleteAllButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DeleteAllButton.RightToLeft")));
			this.DeleteAllButton.Size = ((System.Drawing.Size)(resources.GetObject("DeleteAllButton.Size")));
			this.DeleteAllButton.TabIndex = ((int)(resources.GetObject("DeleteAllButton.TabIndex")));
			this.DeleteAllButton.Text = resources.GetString("DeleteAllButton.Text");
			this.DeleteAllButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("DeleteAllButton.TextAlign")));
			this.DeleteAllButton.Visible = ((bool)(resources.GetObject("DeleteAllButton.Visible")));
			this.DeleteAllButton.Click += new System.EventHandler(this.DeleteAllButton_Click);
			// 
			// ValueCheck
			// 
			this.ValueCheck.AccessibleDescription = resources.GetString("ValueCheck.AccessibleDescription");
			this.ValueCheck.AccessibleName = resources.GetString("ValueCheck.AccessibleName");
			this.ValueCheck.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ValueCheck.Anchor")));
			this.ValueCheck.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("ValueCheck.Appearance")));
			this.ValueCheck.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ValueCheck.BackgroundImage")));
			this.ValueCheck.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ValueCheck.CheckAlign")));
			this.ValueCheck.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ValueCheck.Dock")));
			this.ValueCheck.Enabled = ((bool)(resources.GetObject("ValueCheck.Enabled")));
			this.ValueCheck.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ValueCheck.FlatStyle")));
			this.ValueCheck.Font = ((System.Drawing.Font)(resources.GetObject("ValueCheck.Font")));
			this.ValueCheck.Image = ((System.Drawing.Image)(resources.GetObject("ValueCheck.Image")));
			this.ValueCheck.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ValueCheck.ImageAlign")));
			this.ValueCheck.ImageIndex = ((int)(resources.GetObject("ValueCheck.ImageIndex")));
			this.ValueCheck.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ValueCheck.ImeMode")));
			this.ValueCheck.Location = ((System.Drawing.Point)(resources.GetObject("ValueCheck.Location")));
			this.ValueCheck.Name = "ValueCheck";
			this.ValueCheck.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ValueCheck.RightToLeft")));
			this.ValueCheck.Size = ((System.Drawing.Size)(resources.GetObject("ValueCheck.Size")));
			this.ValueCheck.TabIndex = ((int)(resources.GetObject("ValueCheck.TabIndex")));
			this.ValueCheck.Text = resources.GetString("ValueCheck.Text");
			this.ValueCheck.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ValueCheck.TextAlign")));
			this.ValueCheck.Visible = ((bool)(resources.GetObject("ValueCheck.Visible")));
			// 
			// ValueDateTime
			// 
			this.ValueDateTime.AccessibleDescription = resources.GetString("ValueDateTime.AccessibleDescription");
			this.ValueDateTime.AccessibleName = resources.GetString("ValueDateTime.AccessibleName");
			this.ValueDateTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ValueDateTime.Anchor")));
			this.ValueDateTime.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ValueDateTime.BackgroundImage")));
			this.ValueDateTime.CalendarFont = ((System.Drawing.Font)(resources.GetObject("ValueDateTime.CalendarFont")));
			this.ValueDateTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ValueDateTime.Dock")));
			this.ValueDateTime.DropDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("ValueDateTime.DropDownAlign")));
			this.ValueDateTime.Enabled = ((bool)(resources.GetObject("ValueDateTime.Enabled")));
			this.ValueDateTime.Font = ((System.Drawing.Font)(resources.GetObject("ValueDateTime.Font")));
			this.ValueDateTime.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.ValueDateTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ValueDateTime.ImeMode")));
			this.ValueDateTime.Location = ((System.Drawing.Point)(resources.GetObject("ValueDateTime.Location")));
			this.ValueDateTime.Name = "ValueDateTime";
			this.ValueDateTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ValueDateTime.RightToLeft")));
			this.ValueDateTime.Size = ((System.Drawing.Size)(resources.GetObject("ValueDateTime.Size")));
			this.ValueDateTime.TabIndex = ((int)(resources.GetObject("ValueDateTime.TabIndex")));
			this.ValueDateTime.Visible = ((bool)(resources.GetObject("ValueDateTime.Visible")));
			// 
			// OperatorCombo
			// 
			this.OperatorCombo.AccessibleDescription = resources.GetString("OperatorCombo.AccessibleDescription");
			this.OperatorCombo.AccessibleName = resources.GetString("OperatorCombo.AccessibleName");
			this.OperatorCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("OperatorCombo.Anchor")));
			this.OperatorCombo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("OperatorCombo.BackgroundImage")));
			this.OperatorCombo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("OperatorCombo.Dock")));
			this.OperatorCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.OperatorCombo.Enabled = ((bool)(resources.GetObject("OperatorCombo.Enabled")));
			this.OperatorCombo.Font = ((System.Drawing.Font)(resources.GetObject("OperatorCombo.Font")));
			this.OperatorCombo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("OperatorCombo.ImeMode")));
			this.OperatorCombo.IntegralHeight = ((bool)(resources.GetObject("OperatorCombo.IntegralHeight")));
			this.OperatorCombo.ItemHeight = ((int)(resources.GetObject("OperatorCombo.ItemHeight")));
			this.OperatorCombo.Items.AddRange(new object[] {
															   resources.GetString("OperatorCombo.Items"),
															   resources.GetString("OperatorCombo.Items1"),
															   resources.GetString("OperatorCombo.Items2"),
															   resources.GetString("OperatorCombo.Items3"),
															   resources.GetString("OperatorCombo.Items4"),
															   resources.GetString("OperatorCombo.Items5")});
			this.OperatorCombo.Location = ((System.Drawing.Point)(resources.GetObject("OperatorCombo.Location")));
			this.OperatorCombo.MaxDropDownItems = ((int)(resources.GetObject("OperatorCombo.MaxDropDownItems")));
			this.OperatorCombo.MaxLength = ((int)(resources.GetObject("OperatorCombo.MaxLength")));
			this.OperatorCombo.Name = "OperatorCombo";
			this.OperatorCombo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("OperatorCombo.RightToLeft")));
			this.OperatorCombo.Size = ((System.Drawing.Size)(resources.GetObject("OperatorCombo.Size")));
			this.OperatorCombo.TabIndex = ((int)(resources.GetObject("OperatorCombo.TabIndex")));
			this.OperatorCombo.Text = resources.GetString("OperatorCombo.Text");
			this.OperatorCombo.Visible = ((bool)(resources.GetObject("OperatorCombo.Visible")));
			// 
			// OperatorLabel
			// 
			this.OperatorLabel.AccessibleDescription = resources.GetString("OperatorLabel.AccessibleDescription");
			this.OperatorLabel.AccessibleName = resources.GetString("OperatorLabel.AccessibleName");
			this.OperatorLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("OperatorLabel.Anchor")));
			this.OperatorLabel.AutoSize = ((bool)(resources.GetObject("OperatorLabel.AutoSize")));
			this.OperatorLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("OperatorLabel.Dock")));
			this.OperatorLabel.Enabled = ((bool)(resources.GetObject("OperatorLabel.Enabled")));
			this.OperatorLabel.Font = ((System.Drawing.Font)(resources.GetObject("OperatorLabel.Font")));
			this.OperatorLabel.Image = ((System.Drawing.Image)(resources.GetObject("OperatorLabel.Image")));
			this.OperatorLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("OperatorLabel.ImageAlign")));
			this.OperatorLabel.ImageIndex = ((int)(resources.GetObject("OperatorLabel.ImageIndex")));
			this.OperatorLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("OperatorLabel.ImeMode")));
			this.OperatorLabel.Location = ((System.Drawing.Point)(resources.GetObject("OperatorLabel.Location")));
			this.OperatorLabel.Name = "OperatorLabel";
			this.OperatorLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("OperatorLabel.RightToLeft")));
			this.OperatorLabel.Size = ((System.Drawing.Size)(resources.GetObject("OperatorLabel.Size")));
			this.OperatorLabel.TabIndex = ((int)(resources.GetObject("OperatorLabel.TabIndex")));
			this.OperatorLabel.Text = resources.GetString("OperatorLabel.Text");
			this.OperatorLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("OperatorLabel.TextAlign")));
			this.OperatorLabel.Visible = ((bool)(resources.GetObject("OperatorLabel.Visible")));
			// 
			// AddButton
			// 
			this.AddButton.AccessibleDescription = resources.GetString("AddButton.AccessibleDescription");
			this.AddButton.AccessibleName = resources.GetString("AddButton.AccessibleName");
			this.AddButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AddButton.Anchor")));
			this.AddButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AddButton.BackgroundImage")));
			this.AddButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.AddButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AddButton.Dock")));
			this.AddButton.Enabled = ((bool)(resources.GetObject("AddButton.Enabled")));
			this.AddButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("AddButton.FlatStyle")));
			this.AddButton.Font = ((System.Drawing.Font)(resources.GetObject("AddButton.Font")));
			this.AddButton.Image = ((System.Drawing.Image)(resources.GetObject("AddButton.Image")));
			this.AddButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AddButton.ImageAlign")));
			this.AddButton.ImageIndex = ((int)(resources.GetObject("AddButton.ImageIndex")));
			this.AddButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AddButton.ImeMode")));
			this.AddButton.Location = ((System.Drawing.Point)(resources.GetObject("AddButton.Location")));
			this.AddButton.Name = "AddButton";
			this.AddButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AddButton.RightToLeft")));
			this.AddButton.Size = ((System.Drawing.Size)(resources.GetObject("AddButton.Size")));
			this.AddButton.TabIndex = ((int)(resources.GetObject("AddButton.TabIndex")));
			this.AddButton.Text = resources.GetString("AddButton.Text");
			this.AddButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AddButton.TextAlign")));
			this.AddButton.Visible = ((bool)(resources.GetObject("AddButton.Visible")));
			this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
			// 
			// FilterList
			// 
			this.FilterList.AccessibleDescription = resources.GetString("FilterList.AccessibleDescription");
			this.FilterList.AccessibleName = resources.GetString("FilterList.AccessibleName");
			this.FilterList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("FilterList.Anchor")));
			this.FilterList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("FilterList.BackgroundImage")));
			this.FilterList.ColumnWidth = ((int)(resources.GetObject("FilterList.ColumnWidth")));
			this.FilterList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("FilterList.Dock")));
			this.FilterList.Enabled = ((bool)(resources.GetObject("FilterList.Enabled")));
			this.FilterList.Font = ((System.Drawing.Font)(resources.GetObject("FilterList.Font")));
			this.FilterList.HorizontalExtent = ((int)(resources.GetObject("FilterList.HorizontalExtent")));
			this.FilterList.HorizontalScrollbar = ((bool)(resources.GetObject("FilterList.HorizontalScrollbar")));
			this.FilterList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("FilterList.ImeMode")));
			this.FilterList.IntegralHeight = ((bool)(resources.GetObject("FilterList.IntegralHeight")));
			this.FilterList.ItemHeight = ((int)(resources.GetObject("FilterList.ItemHeight")));
			this.FilterList.Location = ((System.Drawing.Point)(resources.GetObject("FilterList.Location")));
			this.FilterList.Name = "FilterList";
			this.FilterList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("FilterList.RightToLeft")));
			this.FilterList.ScrollAlwaysVisible = ((bool)(resources.GetObject("FilterList.ScrollAlwaysVisible")));
			this.FilterList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.FilterList.Size = ((System.Drawing.Size)(resources.GetObject("FilterList.Size")));
			this.FilterList.TabIndex = ((int)(resources.GetObject("FilterList.TabIndex")));
			this.FilterList.Visible = ((bool)(resources.GetObject("FilterList.Visible")));
			this.FilterList.SelectedIndexChanged += new System.EventHandler(this.FilterList_SelectedIndexChanged);
			// 
			// DeleteButton
			// 
			this.DeleteButton.AccessibleDescription = resources.GetString("DeleteButton.AccessibleDescription");
			this.DeleteButton.AccessibleName = resources.GetString("DeleteButton.AccessibleName");
			this.DeleteButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DeleteButton.Anchor")));
			this.DeleteButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DeleteButton.BackgroundImage")));
			this.DeleteButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.DeleteButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DeleteButton.Dock")));
			this.DeleteButton.Enabled = ((bool)(resources.GetObject("DeleteButton.Enabled")));
			this.DeleteButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("DeleteButton.FlatStyle")));
			this.DeleteButton.Font = ((System.Drawing.Font)(resources.GetObject("DeleteButton.Font")));
			this.DeleteButton.Image = ((System.Drawing.Image)(resources.GetObject("DeleteButton.Image")));
			this.DeleteButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("DeleteButton.ImageAlign")));
			this.DeleteButton.ImageIndex = ((int)(resources.GetObject("DeleteButton.ImageIndex")));
			this.DeleteButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DeleteButton.ImeMode")));
			this.DeleteButton.Location = ((System.Drawing.Point)(resources.GetObject("DeleteButton.Location")));
			this.DeleteButton.Name = "DeleteButton";
			this.DeleteButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DeleteButton.RightToLeft")));
			this.DeleteButton.Size = ((System.Drawing.Size)(resources.GetObject("DeleteButton.Size")));
			this.DeleteButton.TabIndex = ((int)(resources.GetObject("DeleteButton.TabIndex")));
			this.DeleteButton.Text = resources.GetString("DeleteButton.Text");
			this.DeleteButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("DeleteButton.TextAlign")));
			this.DeleteButton.Visible = ((bool)(resources.GetObject("DeleteButton.Visible")));
			this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
			// 
			// FieldCombo
			// 
			this.FieldCombo.AccessibleDescription = resources.GetString("FieldCombo.AccessibleDescription");
			this.FieldCombo.AccessibleName = resources.GetString("FieldCombo.AccessibleName");
			this.FieldCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("FieldCombo.Anchor")));
			this.FieldCombo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("FieldCombo.BackgroundImage")));
			this.FieldCombo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("FieldCombo.Dock")));
			this.FieldCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.FieldCombo.Enabled = ((bool)(resources.GetObject("FieldCombo.Enabled")));
			this.FieldCombo.Font = ((System.Drawing.Font)(resources.GetObject("FieldCombo.Font")));
			this.FieldCombo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("FieldCombo.ImeMode")));
			this.FieldCombo.IntegralHeight = ((bool)(resources.GetObject("FieldCombo.IntegralHeight")));
			this.FieldCombo.ItemHeight = ((int)(resources.GetObject("FieldCombo.ItemHeight")));
			this.FieldCombo.Location = ((System.Drawing.Point)(resources.GetObject("FieldCombo.Location")));
			this.FieldCombo.MaxDropDownItems = ((int)(resources.GetObject("FieldCombo.MaxDropDownItems")));
			this.FieldCombo.MaxLength = ((int)(resources.GetObject("FieldCombo.MaxLength")));
			this.FieldCombo.Name = "FieldCombo";
			this.FieldCombo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("FieldCombo.RightToLeft")));
			this.FieldCombo.Size = ((System.Drawing.Size)(resources.GetObject("FieldCombo.Size")));
			this.FieldCombo.Sorted = true;
			this.FieldCombo.TabIndex = ((int)(resources.GetObject("FieldCombo.TabIndex")));
			this.FieldCombo.Text = resources.GetString("FieldCombo.Text");
			this.FieldCombo.Visible = ((bool)(resources.GetObject("FieldCombo.Visible")));
			this.FieldCombo.SelectedValueChanged += new System.EventHandler(this.FieldCombo_SelectedIndexChanged);
			// 
			// ValueLabel
			// 
			this.ValueLabel.AccessibleDescription = resources.GetString("ValueLabel.AccessibleDescription");
			this.ValueLabel.AccessibleName = resources.GetString("ValueLabel.AccessibleName");
			this.ValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ValueLabel.Anchor")));
			this.ValueLabel.AutoSize = ((bool)(resources.GetObject("ValueLabel.AutoSize")));
			this.ValueLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ValueLabel.Dock")));
			this.ValueLabel.Enabled = ((bool)(resources.GetObject("ValueLabel.Enabled")));
			this.ValueLabel.Font = ((System.Drawing.Font)(resources.GetObject("ValueLabel.Font")));
			this.ValueLabel.Image = ((System.Drawing.Image)(resources.GetObject("ValueLabel.Image")));
			this.ValueLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ValueLabel.ImageAlign")));
			this.ValueLabel.ImageIndex = ((int)(resources.GetObject("ValueLabel.ImageIndex")));
			this.ValueLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ValueLabel.ImeMode")));
			this.ValueLabel.Location = ((System.Drawing.Point)(resources.GetObject("ValueLabel.Location")));
			this.ValueLabel.Name = "ValueLabel";
			this.ValueLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ValueLabel.RightToLeft")));
			this.ValueLabel.Size = ((System.Drawing.Size)(resources.GetObject("ValueLabel.Size")));
			this.ValueLabel.TabIndex = ((int)(resources.GetObject("ValueLabel.TabIndex")));
			this.ValueLabel.Text = resources.GetString("ValueLabel.Text");
			this.ValueLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ValueLabel.TextAlign")));
			this.ValueLabel.Visible = ((bool)(resources.GetObject("ValueLabel.Visible")));
			// 
			// FieldLabel
			// 
			this.FieldLabel.AccessibleDescription = resources.GetString("FieldLabel.AccessibleDescription");
			this.FieldLabel.AccessibleName = resources.GetString("FieldLabel.AccessibleName");
			this.FieldLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("FieldLabel.Anchor")));
			this.FieldLabel.AutoSize = ((bool)(resources.GetObject("FieldLabel.AutoSize")));
			this.FieldLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("FieldLabel.Dock")));
			this.FieldLabel.Enabled = ((bool)(resources.GetObject("FieldLabel.Enabled")));
			this.FieldLabel.Font = ((System.Drawing.Font)(resources.GetObject("FieldLabel.Font")));
			this.FieldLabel.Image = ((System.Drawing.Image)(resources.GetObject("FieldLabel.Image")));
			this.FieldLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("FieldLabel.ImageAlign")));
			this.FieldLabel.ImageIndex = ((int)(resources.GetObject("FieldLabel.ImageIndex")));
			this.FieldLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("FieldLabel.ImeMode")));
			this.FieldLabel.Location = ((System.Drawing.Point)(resources.GetObject("FieldLabel.Location")));
			this.FieldLabel.Name = "FieldLabel";
			this.FieldLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("FieldLabel.RightToLeft")));
			this.FieldLabel.Size = ((System.Drawing.Size)(resources.GetObject("FieldLabel.Size")));
			this.FieldLabel.TabIndex = ((int)(resources.GetObject("FieldLabel.TabIndex")));
			this.FieldLabel.Text = resources.GetString("FieldLabel.Text");
			this.FieldLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("FieldLabel.TextAlign")));
			this.FieldLabel.Visible = ((bool)(resources.GetObject("FieldLabel.Visible")));
			// 
			// ValueCombo
			// 
			this.ValueCombo.AccessibleDescription = resources.GetString("ValueCombo.AccessibleDescription");
			this.ValueCombo.AccessibleName = resources.GetString("ValueCombo.AccessibleName");
			this.ValueCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ValueCombo.Anchor")));
			this.ValueCombo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ValueCombo.BackgroundImage")));
			this.ValueCombo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ValueCombo.Dock")));
			this.ValueCombo.Enabled = ((bool)(resources.GetObject("ValueCombo.Enabled")));
			this.ValueCombo.Font = ((System.Drawing.Font)(resources.GetObject("ValueCombo.Font")));
			this.ValueCombo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ValueCombo.ImeMode")));
			this.ValueCombo.IntegralHeight = ((bool)(resources.GetObject("ValueCombo.IntegralHeight")));
			this.ValueCombo.ItemHeight = ((int)(resources.GetObject("ValueCombo.ItemHeight")));
			this.ValueCombo.Items.AddRange(new object[] {
															resources.GetString("ValueCombo.Items"),
															resources.GetString("ValueCombo.Items1"),
															resources.GetString("ValueCombo.Items2"),
															resources.GetString("ValueCombo.Items3"),
															resources.GetString("ValueCombo.Items4"),
															resources.GetString("ValueCombo.Items5")});
			this.ValueCombo.Location = ((System.Drawing.Point)(resources.GetObject("ValueCombo.Location")));
			this.ValueCombo.MaxDropDownItems = ((int)(resources.GetObject("ValueCombo.MaxDropDownItems")));
			this.ValueCombo.MaxLength = ((int)(resources.GetObject("ValueCombo.MaxLength")));
			this.ValueCombo.Name = "ValueCombo";
			this.ValueCombo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ValueCombo.RightToLeft")));
			this.ValueCombo.Size = ((System.Drawing.Size)(resources.GetObject("ValueCombo.Size")));
			this.ValueCombo.TabIndex = ((int)(resources.GetObject("ValueCombo.TabIndex")));
			this.ValueCombo.Text = resources.GetString("ValueCombo.Text");
			this.ValueCombo.Visible = ((bool)(resources.GetObject("ValueCombo.Visible")));
			this.ValueCombo.TextChanged += new System.EventHandler(this.ValueCombo_TextChanged);
			this.ValueCombo.SelectedIndexChanged += new System.EventHandler(this.ValueCombo_SelectedIndexChanged);
			// 
			// NoFilterCheck
			// 
			this.NoFilterCheck.AccessibleDescription = resources.GetString("NoFilterCheck.AccessibleDescription");
			this.NoFilterCheck.AccessibleName = resources.GetString("NoFilterCheck.AccessibleName");
			this.NoFilterCheck.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("NoFilterCheck.Anchor")));
			this.NoFilterCheck.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("NoFilterCheck.Appearance")));
			this.NoFilterCheck.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("NoFilterCheck.BackgroundImage")));
			this.NoFilterCheck.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("NoFilterCheck.CheckAlign")));
			this.NoFilterCheck.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("NoFilterCheck.Dock")));
			this.NoFilterCheck.Enabled = ((bool)(resources.GetObject("NoFilterCheck.Enabled")));
			this.NoFilterCheck.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("NoFilterCheck.FlatStyle")));
			this.NoFilterCheck.Font = ((System.Drawing.Font)(resources.GetObject("NoFilterCheck.Font")));
			this.NoFilterCheck.Image = ((System.Drawing.Image)(resources.GetObject("NoFilterCheck.Image")));
			this.NoFilterCheck.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("NoFilterCheck.ImageAlign")));
			this.NoFilterCheck.ImageIndex = ((int)(resources.GetObject("NoFilterCheck.ImageIndex")));
			this.NoFilterCheck.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("NoFilterCheck.ImeMode")));
			this.NoFilterCheck.Location = ((System.Drawing.Point)(resources.GetObject("NoFilterCheck.Location")));
			this.NoFilterCheck.Name = "NoFilterCheck";
			this.NoFilterCheck.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("NoFilterCheck.RightToLeft")));
			this.NoFilterCheck.Size = ((System.Drawing.Size)(resources.GetObject("NoFilterCheck.Size")));
			this.NoFilterCheck.TabIndex = ((int)(resources.GetObject("NoFilterCheck.TabIndex")));
			this.NoFilterCheck.Text = resources.GetString("NoFilterCheck.Text");
			this.NoFilterCheck.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("NoFilterCheck.TextAlign")));
			this.NoFilterCheck.Visible = ((bool)(resources.GetObject("NoFilterCheck.Visible")));
			this.NoFilterCheck.CheckedChanged += new System.EventHandler(this.NoFilterCheck_CheckedChanged);
			// 
			// NoDialogCheck
			// 
			this.NoDialogCheck.AccessibleDescription = resources.GetString("NoDialogCheck.AccessibleDescription");
			this.NoDialogCheck.AccessibleName = resources.GetString("NoDialogCheck.AccessibleName");
			this.NoDialogCheck.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("NoDialogCheck.Anchor")));
			this.NoDialogCheck.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("NoDialogCheck.Appearance")));
			this.NoDialogCheck.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("NoDialogCheck.BackgroundImage")));
			this.NoDialogCheck.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("NoDialogCheck.CheckAlign")));
			this.NoDialogCheck.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("NoDialogCheck.Dock")));
			this.NoDialogCheck.Enabled = ((bool)(resources.GetObject("NoDialogCheck.Enabled")));
			this.NoDialogCheck.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("NoDialogCheck.FlatStyle")));
			this.NoDialogCheck.Font = ((System.Drawing.Font)(resources.GetObject("NoDialogCheck.Font")));
			this.NoDialogCheck.Image = ((System.Drawing.Image)(resources.GetObject("NoDialogCheck.Image")));
			this.NoDialogCheck.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("NoDialogCheck.ImageAlign")));
			this.NoDialogCheck.ImageIndex = ((int)(resources.GetObject("NoDialogCheck.ImageIndex")));
			this.NoDialogCheck.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("NoDialogCheck.ImeMode")));
			this.NoDialogCheck.Location = ((System.Drawing.Point)(resources.GetObject("NoDialogCheck.Location")));
			this.NoDialogCheck.Name = "NoDialogCheck";
			this.NoDialogCheck.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("NoDialogCheck.RightToLeft")));
			this.NoDialogCheck.Size = ((System.Drawing.Size)(resources.GetObject("NoDialogCheck.Size")));
			this.NoDialogCheck.TabIndex = ((int)(resources.GetObject("NoDialogCheck.TabIndex")));
			this.NoDialogCheck.Text = resources.GetString("NoDialogCheck.Text");
			this.NoDialogCheck.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("NoDialogCheck.TextAlign")));
			this.NoDialogCheck.Visible = ((bool)(resources.GetObject("NoDialogCheck.Visible")));
			this.NoDialogCheck.CheckedChanged += new System.EventHandler(this.NoDialogCheck_CheckedChanged);
			// 
			// CreateReportLabelsTableButton
			// 
			this.CreateReportLabelsTableButton.AccessibleDescription = resources.GetString("CreateReportLabelsTableButton.AccessibleDescription");
			this.CreateReportLabelsTableButton.AccessibleName = resources.GetString("CreateReportLabelsTableButton.AccessibleName");
			this.CreateReportLabelsTableButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CreateReportLabelsTableButton.Anchor")));
			this.CreateReportLabelsTableButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CreateReportLabelsTableButton.BackgroundImage")));
			this.CreateReportLabelsTableButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.CreateReportLabelsTableButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CreateReportLabelsTableButton.Dock")));
			this.CreateReportLabelsTableButton.Enabled = ((bool)(resources.GetObject("CreateReportLabelsTableButton.Enabled")));
			this.CreateReportLabelsTableButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("CreateReportLabelsTableButton.FlatStyle")));
			this.CreateReportLabelsTableButton.Font = ((System.Drawing.Font)(resources.GetObject("CreateReportLabelsTableButton.Font")));
			this.CreateReportLabelsTableButton.Image = ((System.Drawing.Image)(resources.GetObject("CreateReportLabelsTableButton.Image")));
			this.CreateReportLabelsTableButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CreateReportLabelsTableButton.ImageAlign")));
			this.CreateReportLabelsTableButton.ImageIndex = ((int)(resources.GetObject("CreateReportLabelsTableButton.ImageIndex")));
			this.CreateReportLabelsTableButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CreateReportLabelsTableButton.ImeMode")));
			this.CreateReportLabelsTableButton.Location = ((System.Drawing.Point)(resources.GetObject("CreateReportLabelsTableButton.Location")));
			this.CreateReportLabelsTableButton.Name = "CreateReportLabelsTableButton";
			this.CreateReportLabelsTableButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CreateReportLabelsTableButton.RightToLeft")));
			this.CreateReportLabelsTableButton.Size = ((System.Drawing.Size)(resources.GetObject("CreateReportLabelsTableButton.Size")));
			this.CreateReportLabelsTableButton.TabIndex = ((int)(resources.GetObject("CreateReportLabelsTableButton.TabIndex")));
			this.CreateReportLabelsTableButton.Text = resources.GetString("CreateReportLabelsTableButton.Text");
			this.CreateReportLabelsTableButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CreateReportLabelsTableButton.TextAlign")));
			this.CreateReportLabelsTableButton.Visible = ((bool)(resources.GetObject("CreateReportLabelsTableButton.Visible")));
			this.CreateReportLabelsTableButton.Click += new System.EventHandler(this.CreateReportLabelsTableButton_Click);
			// 
			// openFileDialog
			// 
			this.openFileDialog.Filter = resources.GetString("openFileDialog.Filter");
			this.openFileDialog.Title = resources.GetString("openFileDialog.Title");
			// 
			// btnCreate
			// 
			this.btnCreate.AccessibleDescription = resources.GetString("btnCreate.AccessibleDescription");
			this.btnCreate.AccessibleName = resources.GetString("btnCreate.AccessibleName");
			this.btnCreate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnCreate.Anchor")));
			this.btnCreate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCreate.BackgroundImage")));
			this.btnCreate.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCreate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnCreate.Dock")));
			this.btnCreate.Enabled = ((bool)(resources.GetObject("btnCreate.Enabled")));
			this.btnCreate.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnCreate.FlatStyle")));
			this.btnCreate.Font = ((System.Drawing.Font)(resources.GetObject("btnCreate.Font")));
			this.btnCreate.Image = ((System.Drawing.Image)(resources.GetObject("btnCreate.Image")));
			this.btnCreate.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCreate.ImageAlign")));
			this.btnCreate.ImageIndex = ((int)(resources.GetObject("btnCreate.ImageIndex")));
			this.btnCreate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnCreate.ImeMode")));
			this.btnCreate.Location = ((System.Drawing.Point)(resources.GetObject("btnCreate.Location")));
			this.btnCreate.Name = "btnCreate";
			this.btnCreate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnCreate.RightToLeft")));
			this.btnCreate.Size = ((System.Drawing.Size)(resources.GetObject("btnCreate.Size")));
			this.btnCreate.TabIndex = ((int)(resources.GetObject("btnCreate.TabIndex")));
			this.btnCreate.Text = resources.GetString("btnCreate.Text");
			this.btnCreate.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCreate.TextAlign")));
			this.btnCreate.Visible = ((bool)(resources.GetObject("btnCreate.Visible")));
			this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
			// 
			// ReportFilter
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.btnCreate);
			this.Controls.Add(this.CreateReportLabelsTableButton);
			this.Controls.Add(this.NoDialogCheck);
			this.Controls.Add(this.NoFilterCheck);
			this.Controls.Add(this.FilterGroupBox);
			this.Controls.Add(this.WtSeparator);
			this.Controls.Add(this.WtCancelButton);
			this.Controls.Add(this.WtHelpButton);
			this.Controls.Add(this.FindButton);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "ReportFilter";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Load += new System.EventHandler(this.ReportFilter_Load);
			this.FilterGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Hidden fields must be loaded before GetReportID. For a new report GetReportID calls
		/// SetInitialFilterLabels, which filters through IsNotHiddenField. Any failure here is only
		/// shown in a message box, and the finally block still enables Close and OK.
		/// </summary>
		private void ReportFilter_Load(object sender, System.EventArgs e)
		{
			// The editors are enabled here but stay hidden. FieldCombo_SelectedIndexChanged
			// decides which one becomes visible.
			OperatorCombo.Enabled = true;
			ValueDateTime.Enabled = true;
			ValueCheck.Enabled = true;
			btnCreate.Visible = false;

			Cursor.Current = Cursors.WaitCursor;
			try
			{
				WtSqlSelect sqlSelectHiddenFields = new WtSqlSelect();
				sqlSelectHiddenFields.AddFromTable("report_hidden_fields");
				sqlSelectHiddenFields.AddSelectColumn("hidden_fields");
				m_sqlResultHiddenFields = sqlSelectHiddenFields.ExecuteSql();

				// For a report name not yet in report_names, this also inserts the row and seeds
				// its labels, so the label query below normally finds rows.
				m_nReportID = GetReportID(m_sReportName);

				WtSqlSelect sqlSelectLabels = new WtSqlSelect();
				sqlSelectLabels.AddFromTable("report_labels");
				sqlSelectLabels.AddSelectColumn("rpt_label");
				sqlSelectLabels.AddSelectColumn("db_field_report");
				sqlSelectLabels.AddSelectColumn("field");
				sqlSelectLabels.AddSelectColumn("db_field");
				sqlSelectLabels.AddSelectColumn("rpt_label2");
				sqlSelectLabels.AddWhereCriteria("rpt_id", "=", m_nReportID);
				m_sqlResultLabelList = sqlSelectLabels.ExecuteSql();
				// A report with no labels yet is seeded from the fields it uses, then queried
				// again so the combo is filled in the same pass.
				if (m_sqlResultLabelList.RowCount <= 0)
				{
					SetInitialFilterLabels(m_nReportID);
					sqlSelectLabels = new WtSqlSelect();
					sqlSelectLabels.AddFromTable("report_labels");
					sqlSelectLabels.AddSelectColumn("rpt_label");
					sqlSelectLabels.AddSelectColumn("db_field_report");
					sqlSelectLabels.AddSelectColumn("field");
					sqlSelectLabels.AddSelectColumn("db_field");
					sqlSelectLabels.AddSelectColumn("rpt_label2");
					sqlSelectLabels.AddWhereCriteria("rpt_id", "=", m_nReportID);
					m_sqlResultLabelList = sqlSelectLabels.ExecuteSql();
				}

				// The title gets the report name after the base caption, for example "Filter:
				// jobs".
				this.Text = this.Text + ": " + m_sReportName;
				FieldCombo.Items.Clear();

				TwoItemsObject twoItems;
				for (int ii = 0; ii < m_sqlResultLabelList.RowCount; ii++)
				{
					twoItems = new TwoItemsObject();
					twoItems.dbField = m_sqlResultLabelList.GetValueAsString("db_field_report", ii);
					twoItems.LabelName = m_sqlResultLabelList.GetValueAsString("rpt_label", ii);
					FieldCombo.Items.Add(twoItems);
				}

				// Each item shows its label through ToString, so the sort is by label and not by
				// database field.
				FieldCombo.Sorted = true;
				// With exactly one field nothing is selected, so the value controls stay hidden
				// until the user picks it.
				if (FieldCombo.Items.Count > 1)
				{
					FieldCombo.SelectedIndex = 0;
				}
				// Entries are rebuilt in rpt_filter_index order. The saved shown text " AND  qty >
				// 5" is trimmed to "AND  qty > 5", which is the form the prefix-stripping helpers
				// expect.
				GetFilterList();
				FilterList.Items.Clear();
				TwoItemsObject twoItemsFilter;
				for (int iCount = 0; iCount < m_sqlResultFilterList.GetRowCount(); iCount++)
				{
					twoItemsFilter = new TwoItemsObject();
					twoItemsFilter.dbField = m_sqlResultFilterList.GetValueAsString("rpt_filter_name", iCount);
					twoItemsFilter.LabelName = m_sqlResultFilterList.GetValueAsString("rpt_filter_name_show", iCount).Trim();
					FilterList.Items.Add(twoItemsFilter);
				}
				SetupLogicalCombo();

				// Reads the flags by rpt_id, which may be a row that GetReportID inserted just
				// above.
				WtReportNames reportNames = new WtReportNames();
				reportNames.ClearKeys();
				reportNames.AddKeyField("rpt_id");
				reportNames.RptId = m_nReportID;
				reportNames.Retrieve();
				// The database stores whether filtering and the dialog are on, while the
				// checkboxes show the opposite, so both are negated here and in SaveFilterList.
				NoFilterCheck.Checked = !reportNames.RptFilter;
				NoDialogCheck.Checked = !reportNames.RptShowDialog;
			}
			catch (System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message);
			}
			finally
			{
				// Runs even when a query above failed, so Close and OK are always usable
				// afterwards.
				Cursor.Current = Cursors.Default;
				WtCancelButton.Enabled = true;
				FindButton.Enabled = true;
				CreateReportLabelsTableButton.Visible = true;
			}
		}

		/// <summary>
		/// Rebuilds the item at the same index, appending the second label in brackets when one
		/// exists.
		/// </summary>
		private void ReplaceComboItem(int n)
		{
			// Keeps the database field and the current shown text, then rebuilds the item so the
			// new text appears. For example "qty" with rpt_label2 "Quantity" shows as "qty
			// (Quantity)".
			string sShowText = FieldCombo.GetItemText(FieldCombo.Items[n]);
			string sDBText = ((TwoItemsObject)FieldCombo.Items[n]).dbField;

			string form_label = GetLabelName2(sDBText);
			FieldCombo.Items.RemoveAt(n);
			TwoItemsObject twoItems = new TwoItemsObject();
			twoItems.dbField = sDBText;
			twoItems.LabelName = sShowText;
			if (form_label.Trim() != "")
			{
				twoItems.LabelName = twoItems.LabelName + " (" + form_label + ")";
			}
			FieldCombo.Items.Insert(n, twoItems);
		}

		/// <summary>
		/// Returns rpt_label from the first row whose trimmed db_field_report matches, ignoring
		/// case. With no label rows at all, the input comes back unchanged. With rows but no match,
		/// the result is an empty string.
		/// </summary>
		private string GetLabelName(string strDBFieldReport)
		{
			if (m_sqlResultLabelList.GetRowCount() == 0)
			{
				return strDBFieldReport;
			}

			string strField = "";
			string strDBField = "";
			string strDB_Field_Report = "";

			for (int ii = 0; ii < m_sqlResultLabelList.GetRowCount(); ii++)
			{
				strField = m_sqlResultLabelList.GetValueAsString("field", ii).Trim();
				strDBField = m_sqlResultLabelList.GetValueAsString("db_field", ii).Trim();
				strDB_Field_Report = m_sqlResultLabelList.GetValueAsString("db_field_report", ii).Trim();
				if (strDBFieldReport.Trim().ToUpper() == strDB_Field_Report.ToUpper())
				{
					return m_sqlResultLabelList.GetValueAsString("rpt_label", ii).Trim();
				}
			}
			return "";
		}

		/// <summary>
		/// Matches db_field_report without regard to case and returns rpt_label2, or "" when there
		/// is no match.
		/// </summary>
		private string GetLabelName2(string strDBField)
		{
			for (int ii = 0; ii < m_sqlResultLabelList.GetRowCount(); ii++)
			{
				if (strDBField.Trim().ToUpper() == m_sqlResultLabelList.GetValueAsString("db_field_report", ii).Trim().ToUpper())
				{
					return m_sqlResultLabelList.GetValueAsString("rpt_label2", ii).Trim();
				}
			}
			return "";
		}

		private string GetLabelNameFromFormFieldMetaTable(int nFormID, string strDBField, string strField)
		{
			return "";
		}

		/// <summary>
		/// With an empty list, Delete, Delete all and Check are disabled while OK keeps its current
		/// state. Otherwise Delete stays off until something is selected.
		/// </summary>
		private void SetupLogicalCombo()
		{
			if (FilterList.Items.Count == 0)
			{
				DeleteButton.Enabled = false;
				DeleteAllButton.Enabled = false;
				CheckButton.Enabled = false;
				return;
			}
			if (FilterList.SelectedItems.Count < 1)
			{
				DeleteButton.Enabled = false;
			}
			FindButton.Enabled = true;
			CheckButton.Enabled = true;
			DeleteAllButton.Enabled = true;
		}

		/// <summary>
		/// The match ignores case and surrounding spaces.
		/// </summary>
		private bool IsNotHiddenField(string strFieldName)
		{
			string s1 = strFieldName.Trim().ToUpper();
			string s2 = "";

			// Needs m_sqlResultHiddenFields from Load. Each stored name is upper-cased and trimmed
			// before the compare.
			for (int ii = 0; ii < m_sqlResultHiddenFields.GetRowCount(); ii++)
			{
				s2 = m_sqlResultHiddenFields.GetValueAsString("hidden_fields", ii).ToUpper();
				if (s1.Trim() == s2.Trim())
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// The parameter hides the form's FieldCombo field, so whichever combo is passed in is
		/// searched, which is ValueCombo when the value list is filled. The compare trims both
		/// sides but keeps case.
		/// </summary>
		private bool IsNotAlreadyInTheComboBox(string strFieldName, ComboBox FieldCombo)
		{
			for (int ii = 0; ii < FieldCombo.Items.Count; ii++)
			{
				if (strFieldName.Trim() == FieldCombo.GetItemText(FieldCombo.Items[ii]).Trim())
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Same trimmed, case-sensitive compare of shown text as the combo version, over a list
		/// box.
		/// </summary>
		private bool IsNotAlreadyInTheListBox(string strFieldName, ListBox FieldList)
		{
			for (int ii = 0; ii < FieldList.Items.Count; ii++)
			{
				if (strFieldName.Trim() == FieldList.GetItemText(FieldList.Items[ii]).Trim())
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Returns the index of the first item whose trimmed shown text equals the trimmed name, or
		/// -1 when none does.
		/// </summary>
		private int IsInTheListBox(string strFieldName, ComboBox FieldList)
		{
			for (int ii = 0; ii < FieldList.Items.Count; ii++)
			{
				if (strFieldName.Trim() == FieldList.GetItemText(FieldList.Items[ii]).Trim())
				{
					return ii;
				}
			}
			return -1;
		}

		/// <summary>
		/// Every shown entry after the first starts with " AND  ". After Trim that is "AND  ...",
		/// so the first three characters are cut before the field name is compared. Returns the
		/// index of the first entry for the field, or -1. strOp receives the operator of the last
		/// entry parsed.
		/// </summary>
		private int FieldInTheListBox(string strFieldName, ListBox FieldList, ref string strOp)
		{
			string strFilter = "";

			for (int ii = 0; ii < FieldList.Items.Count; ii++)
			{
				strFilter = FieldList.GetItemText(FieldList.Items[ii]).Trim();
				if (ii > 0)
				{
					// Example: " AND  qty > 5" trims to "AND  qty > 5" and is cut to "  qty > 5",
					// which trims to "qty > 5". GetFieldName then yields "qty" and ">".
					strFilter = strFilter.Substring(3, strFilter.Length - 3).Trim();
				}
				if (strFieldName.Trim() == GetFieldName(strFilter, ref strOp).Trim())
				{
					return ii;
				}
			}
			return -1;
		}

		/// <summary>
		/// Compares only the shown text, with the "AND" prefix removed from entries after the
		/// first. Two conditions that read the same are treated as duplicates even if their stored
		/// values differ.
		/// </summary>
		private bool FilterInTheListBox(string strFilter, ListBox FieldList)
		{
			string strShow = "";

			for (int ii = 0; ii < FieldList.Items.Count; ii++)
			{
				strShow = FieldList.GetItemText(FieldList.Items[ii]).Trim();
				if (ii > 0)
				{
					strShow = strShow.Substring(3, strShow.Length - 3).Trim();
				}
				if (strFilter.Trim() == strShow)
				{
					return true;
				}
			}
			return false;
		}

		private void PopulateTableList()
		{
		}

		private void TableCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Delegates to the same loader that the "**&lt;More&gt;" entry calls.
		/// </summary>
		private void SelectButton_Click(object sender, System.EventArgs e)
		{
			GetAllDataForSelectedColumn();
		}

		/// <summary>
		/// Only numeric and currency fields are checked, with Convert.ToDecimal in the current
		/// culture. Every other type, including unknown, is accepted.
		/// </summary>
		private bool ValueTypeIsWrong(string sDBField, string sValue)
		{
			CrystalDecisions.Shared.FieldValueType nFieldType = GetFieldValueType(sDBField);

			switch (nFieldType)
			{
				case CrystalDecisions.Shared.FieldValueType.Int8sField:
				case CrystalDecisions.Shared.FieldValueType.Int8uField:
				case CrystalDecisions.Shared.FieldValueType.Int16sField:
				case CrystalDecisions.Shared.FieldValueType.Int16uField:
				case CrystalDecisions.Shared.FieldValueType.Int32sField:
				case CrystalDecisions.Shared.FieldValueType.Int32uField:
				case CrystalDecisions.Shared.FieldValueType.NumberField:
				case CrystalDecisions.Shared.FieldValueType.CurrencyField:
					try
					{
						Convert.ToDecimal(sValue);
						return false;
					}
					catch
					{
						return true;
					}
				case CrystalDecisions.Shared.FieldValueType.StringField:
				case CrystalDecisions.Shared.FieldValueType.BooleanField:
				case CrystalDecisions.Shared.FieldValueType.TimeField:
					return false;
			}
			// Date, date-time and unknown types also end here and are accepted without a check.
			return false;
		}

		/// <summary>
		/// Builds two parallel strings. show_filter uses the field label for display, and
		/// actual_filter uses the database field name for ParseFilter. Both join field, operator
		/// and value with single spaces, which ParseFilter depends on.
		/// </summary>
		private void AddButton_Click(object sender, System.EventArgs e)
		{
			string show_filter = "";
			string actual_filter = "";

			string strDBFieldName = ((TwoItemsObject)FieldCombo.SelectedItem).dbField;

			// Example: label "Qty", database field "qty", operator ">" and value "5" give the
			// shown text "Qty > 5" and the stored text "qty > 5".
			show_filter = show_filter + FieldCombo.Text + " ";
			actual_filter = actual_filter + strDBFieldName + " ";
			show_filter = show_filter + OperatorCombo.Text + " ";
			actual_filter = actual_filter + OperatorCombo.Text + " ";
			// FieldCombo_SelectedIndexChanged makes at most one editor visible, so at most one of
			// these three blocks adds a value.
			if (ValueCheck.Visible)
			{
				if (ValueCheck.Checked)
				{
					show_filter = show_filter + "True";
					actual_filter = actual_filter + "true";
				}
				else
				{
					show_filter = show_filter + "False";
					actual_filter = actual_filter + "false";
				}
			}

			if (ValueCombo.Visible)
			{
				// An empty value, or one that fails the numeric check, shows a message and adds
				// nothing.
				if ((ValueCombo.Text.Trim() == "") || ValueTypeIsWrong(strDBFieldName, ValueCombo.Text))
				{
					System.Windows.Forms.MessageBox.Show("Not Valid", "Setup", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				show_filter = show_filter + ValueCombo.Text;
				actual_filter = actual_filter + ValueCombo.Text;
			}

			if (ValueDateTime.Visible)
			{
				// Dates are written in the current culture's short date format. GetOneFilter later
				// wraps them in cdate("..."), so the stored text only parses under a matching
				// culture.
				show_filter = show_filter + ValueDateTime.Value.ToShortDateString();
				actual_filter = actual_filter + ValueDateTime.Value.ToShortDateString();
			}
			// An identical shown condition is dropped silently, without a message.
			if (FilterInTheListBox(show_filter.Trim(), FilterList))
			{
				return;
			}
			string strDiscardOp = "";
			// The field is found by its shown label in the shown entries. strDiscardOp then holds
			// the operator of the last entry parsed, which the checks below compare with the
			// chosen operator.
			int n = FieldInTheListBox(FieldCombo.Text, FilterList, ref strDiscardOp);
			bool bReplace = true;
			CrystalDecisions.Shared.FieldValueType valueType = GetFieldValueType(strDBFieldName);
			if ((valueType == FieldValueType.DateField) || (valueType == FieldValueType.DateTimeField))
			{
				if (strDiscardOp.Trim() != OperatorCombo.Text.Trim())
				{
					bReplace = false;
				}
			}
			// A condition replaces an earlier one only when both the field and the operator match.
			// So "qty > 1" and "qty < 9" can both be kept.
			if (strDiscardOp.Trim() != OperatorCombo.Text.Trim())
			{
				bReplace = false;
			}

			// Answering No to the question leaves the list unchanged. Yes swaps the entry in
			// place.
			if ((n >= 0) && (bReplace != false))
			{
				string strTemp = FilterList.GetItemText(FilterList.Items[n]).Trim();
				if (n > 0)
				{
					strTemp = strTemp.Substring(3, strTemp.Length - 3).Trim();
				}
				if (MessageBox.Show("Replace?" + strTemp, "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					// The item is removed and inserted at the same index, so its place in the list
					// and its need for the prefix stay the same.
					FilterList.Items.RemoveAt(n);
					TwoItemsObject twoItems1 = new TwoItemsObject();
					twoItems1.dbField = actual_filter;
					string strShow = show_filter.Trim();
					if (n > 0)
					{
						// Entries after the first carry the " AND  " prefix in their shown text.
						// The other helpers strip it by trimming and cutting three characters.
						strShow = " AND  " + show_filter.Trim();
					}
					twoItems1.LabelName = strShow;
					FilterList.Items.Insert(n, twoItems1);
				}
			}
			else
			{
				TwoItemsObject twoItems1 = new TwoItemsObject();
				twoItems1.dbField = actual_filter;
				string strShow = show_filter.Trim();
				// A new entry is appended. Only the very first entry in an empty list goes without
				// the " AND  " prefix.
				if (FilterList.Items.Count > 0)
				{
					strShow = " AND  " + show_filter.Trim();
				}
				twoItems1.LabelName = strShow;
				FilterList.Items.Add(twoItems1);
			}
			// Refreshes Delete, Delete all and Check to match the new list.
			SetupLogicalCombo();
			WtCancelButton.Enabled = true;
		}
		/// <summary>
		/// Keeps FilterList and m_alFilter at matching indexes. It needs a selected item with a
		/// neighbour above. MoveDown needs a neighbour below.
		/// </summary>
		private void MoveUpButton_Click(object sender, System.EventArgs e)
		{
			object s1 = FilterList.SelectedItem;
			int n = FilterList.SelectedIndex;
			FilterList.Items.RemoveAt(n);
			string s2 = m_alFilter[n].ToString();
			m_alFilter.RemoveAt(n);
			FilterList.Items.Insert(n - 1, s1);
			m_alFilter.Insert(n - 1, s2);
			FilterList.Focus();
			FilterList.SelectedIndex = n - 1;
		}
		private void MoveDownButton_Click(object sender, System.EventArgs e)
		{
			object s1 = FilterList.SelectedItem;
			int n = FilterList.SelectedIndex;
			FilterList.Items.RemoveAt(n);
			string s2 = m_alFilter[n].ToString();
			m_alFilter.RemoveAt(n);
			FilterList.Items.Insert(n + 1, s1);
			m_alFilter.Insert(n + 1, s2);
			FilterList.Focus();
			FilterList.SelectedIndex = n + 1;
		}

		private void DeleteButton_Click(object sender, System.EventArgs e)
		{
			// Answering No keeps everything. Yes removes every selected entry, not just one.
			if (MessageBox.Show("Delete", "Setup", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}
			// Walks backwards so each removal does not shift the selected items still to be
			// visited.
			for (int ii = FilterList.SelectedItems.Count - 1; ii >= 0; ii--)
			{
				object o1 = FilterList.SelectedItems[ii];
				FilterList.Items.Remove(o1);
			}
			// After deletion the new first entry may still carry a prefix. When its label begins
			// with "AND", the prefix is cut, and the item is removed and reinserted because a list
			// box does not redraw a changed object's text.
			if (FilterList.Items.Count > 0)
			{
				TwoItemsObject twoItems_last;
				twoItems_last = (TwoItemsObject)FilterList.Items[0];
				string strTextLast = twoItems_last.LabelName;
				string strTempLast = strTextLast.Substring(0, 3);
				if (strTempLast == " AND ".Trim())
				{
					strTextLast = strTextLast.Substring(3, strTextLast.Length - 3).Trim();
					twoItems_last.LabelName = strTextLast;
					FilterList.Items.Remove(FilterList.Items[0]);
					FilterList.Items.Insert(0, twoItems_last);
				}
			}
			SetupLogicalCombo();
			WtCancelButton.Enabled = true;
		}
		/// <summary>
		/// This only enables Delete. Turning it off again is left to SetupLogicalCombo.
		/// </summary>
		private void FilterList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (FilterList.SelectedIndex >= 0)
			{
				DeleteButton.Enabled = true;
			}
		}
		private void CheckButton_Click(object sender, System.EventArgs e)
		{
			bool bResult = true;
			string strWholeFilter = "";
			string strFieldName = "";
			// Every entry is checked even after a failure, so each bad condition shows its own
			// message with its shown text. "No errors" appears only when all pass.
			for (int n = 0; n < FilterList.Items.Count; n++)
			{
				strWholeFilter = ((TwoItemsObject)FilterList.Items[n]).dbField;
				strFieldName = ((TwoItemsObject)FilterList.Items[n]).LabelName;
				if (!CheckFormula(GetOneFilter(strWholeFilter), strFieldName))
				{
					bResult = false;
				}
			}
			if (bResult == true)
			{
				MessageBox.Show("No errors", "Check", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		private void FindButton_Click(object sender, System.EventArgs e)
		{
			// The filters are saved before the dialog result is set and the form closes.
			SaveFilterList();
			DialogResult = DialogResult.OK;
			Close();
		}

		private void FieldCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Each item is a TwoItemsObject, and dbField is the name looked up among the report's
			// fields.
			string strChosenDBField = ((TwoItemsObject)FieldCombo.SelectedItem).dbField;
			try
			{
				DatabaseFieldDefinition fieldObject = GetFieldObject(strChosenDBField);
                
				ValueCombo.Items.Clear();
				// The value list and the date are reset on every field change, before the type
				// decides which editor to show.
				ValueDateTime.Value = DateTime.Today;
                
                CrystalDecisions.Shared.FieldValueType fieldValueType = fieldObject.ValueType;
				ValueCombo.Visible = false;
				ValueDateTime.Visible = false;
				ValueCheck.Visible = false;
				// All three value editors are moved to the same spot, and at most one of them is
				// made visible by the switch below. Field types not listed leave all three hidden.
				ValueDateTime.Top = ValueCombo.Top;
				ValueDateTime.Left = ValueCombo.Left;
				ValueCheck.Top = ValueCombo.Top;
				ValueCheck.Left = ValueCombo.Left;

				string strValueEntry = "";

				switch (fieldValueType)
				{
					case FieldValueType.BooleanField:
						ValueCheck.Visible = true;
						break;

					case FieldValueType.DateField:
					case FieldValueType.TimeField:
					case FieldValueType.DateTimeField:
						ValueDateTime.Visible = true;
						// Only the date editor turns on Add here. The other types wait for a value
						// change.
						AddButton.Enabled = true;
						break;

					case FieldValueType.Int8sField:
					case FieldValueType.Int8uField:
					case FieldValueType.Int16sField:
					case FieldValueType.Int16uField:
					case FieldValueType.Int32sField:
					case FieldValueType.Int32uField:
					case FieldValueType.NumberField:
					case FieldValueType.CurrencyField:
					case FieldValueType.StringField:

						WtSqlSelect sqlSelect = new WtSqlSelect();

						string sTableName = fieldObject.TableName;

						// Crystal can report a stored procedure table as "name;1". The suffix
						// after the last ";" is removed so the name matches sysobjects. A ";" at
						// position 0 is kept.
						int nTextPos = sTableName.LastIndexOf(";");
						// Example: "jobs_list;1" has its last ";" at 9, so the name becomes
						// "jobs_list".
						if (nTextPos > 0)
						{
							sTableName = sTableName.Substring(0, nTextPos);
						}

						// An xtype of "P" in sysobjects marks a SQL Server stored procedure. It
						// runs with no parameters, and the whole result is used to fill the value
						// list.
						if (GetTableType(sTableName) == "P")
						{
							WtStoredProc sqlStoredProc = new WtStoredProc();
							sqlStoredProc.ProcName = sTableName;
							m_sqlResultFieldValues = sqlStoredProc.ExecuteSql();
						}
						else
						{
							// The plain table path selects only the chosen column.
							sqlSelect.AddFromTable(sTableName);
							sqlSelect.AddSelectColumn(strChosenDBField);
							sqlSelect.Distinct = true;
							// Up to 10 distinct values are fetched but at most 9 are shown. A
							// tenth row means there are more, which adds the "**<More>" entry.
							sqlSelect.MaxRows = 10;
							sqlSelect.Distinct = true;
							m_sqlResultFieldValues = sqlSelect.ExecuteSql();
						}
                        
						ValueCombo.Items.Clear();
						ValueCombo.Text = "";
						int iNumberOfRows = m_sqlResultFieldValues.GetRowCount();
						// Example: 10 rows fetched means 9 are shown, and because 10 > 9 the
						// "**<More>" entry follows. With 9 rows or fewer, no extra entry appears.
						if (iNumberOfRows > 9)
						{
							iNumberOfRows = 9;
						}
						for (int ii = 0; ii < iNumberOfRows; ii++)
						{
							strValueEntry = m_sqlResultFieldValues.GetValueAsString(strChosenDBField, ii).Trim();
							// Blank values and values already in the list are skipped, so the
							// combo can hold fewer than 9 items.
							if ((strValueEntry != "") && (IsNotAlreadyInTheComboBox(strValueEntry, ValueCombo)))
							{
								ValueCombo.Items.Add(strValueEntry);
							}
						}
						if (ValueCombo.Items.Count > 0)
						{
							// Preselecting the first value raises ValueCombo_SelectedIndexChanged,
							// which enables Add.
							ValueCombo.SelectedIndex = 0;
						}
						ValueCombo.Visible = true;

						if (m_sqlResultFieldValues.GetRowCount() > iNumberOfRows)
						{
							ValueCombo.Items.Add("**<More>");
						}
						break;
				}
			}
			catch (System.Exception)
			{
			}
		}
        
		/// <summary>
		/// Reads every name and xtype from sysobjects and matches on the client with an exact,
		/// trimmed, case-sensitive compare. It returns the first match, or an empty string when
		/// there is none.
		/// </summary>
		private string GetTableType(string strTableName)
		{
			WtSqlSelect sqlSelect = new WtSqlSelect();
			sqlSelect.AddFromTable("sysobjects");
			sqlSelect.AddSelectColumn("name");
			sqlSelect.AddSelectColumn("xtype");

			WtSqlResults sqlResult = sqlSelect.ExecuteSql();

			for (int ii = 0; ii < sqlResult.GetRowCount(); ii++)
			{
				if (sqlResult.GetValueAsString("name", ii).Trim() == strTableName.Trim())
				{
					return sqlResult.GetValueAsString("xtype", ii).Trim();
				}
			}

			return "";
		}

		/// <summary>
		/// m_sValue is always "true" or "false" here, so the length test always passes and Add is
		/// enabled.
		/// </summary>
		private void ValueCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			if (ValueCheck.Checked)
			{
				m_sValue = "true";
			}
			else
			{
				m_sValue = "false";
			}

			if (m_sValue.Length > 0)
			{
				AddButton.Enabled = true;
			}
		}

		private void ValueDateTime_ValueChanged(object sender, System.EventArgs e)
		{
			// The value is stored as tick text. AddButton_Click writes the short date instead.
			m_sValue = ValueDateTime.Value.Ticks.ToString();
			if (m_sValue.Length > 0)
			{
				AddButton.Enabled = true;
			}
		}

		/// <summary>
		/// Escape closes with Cancel from anywhere in the form, and F1 runs the help handler. All
		/// other keys go to the base class.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			bool retVal = false;
			// retVal stays false on Escape, so after Close the key is still passed to the base
			// class.
			if (keyData == Keys.Escape)
			{// Exit with no verification
				// Set dialog result to CANCEL
				DialogResult = DialogResult.Cancel;
				Close();
			}
			else if (keyData == Keys.F1)
			{
				retVal = true;
                WtHelpButton_Click(null, null);
			}

			if (!retVal)
			{   // Let parent handle rest
				retVal = base.ProcessDialogKey(keyData);
			}
			return retVal;
		}

		private void WtHelpButton_Click(object sender, System.EventArgs e)
		{
		}

		private string AddClosingParenthesisAndLogicalOps()
		{
			return "";
		}

		/// <summary>
		/// Entries that start with the five-character marker "~@#$~" go into HAVING with the marker
		/// removed, and all others go into WHERE. Each entry must be at least five characters long
		/// for the Substring(0, 5) test.
		/// </summary>
		private void FinishSelect(ref WtSqlSelect sqlNewSql)
		{
			string sFilterColumn = "(";
			bool bCancel = false;

			// Captured before any criteria are added, so it holds the select with no filter.
			m_sFullSelect = sqlNewSql.ToSqlString();

			if (FilterList.Items.Count > 0)
			{
				// Entries are joined only by spaces, so each must carry its own logical operator.
				// Example: "qty > 5" and "~@#$~sum(x) > 3" give WHERE "( qty > 5 )" and HAVING "(
				// sum(x) > 3 )".
				for (int ii = 0; ii < m_alFilter.Count; ii++)
				{
					if (m_alFilter[ii].ToString().Substring(0, 5) == "~@#$~")
					{
						bCancel = true;
					}
					else
					{
						sFilterColumn = sFilterColumn + " " + m_alFilter[ii].ToString();
					}
				}
				sFilterColumn = sFilterColumn + " )";
				// An empty group is "(" plus " )", which is 3 characters, so a WHERE clause is
				// added only when something was put between the brackets.
				if (sFilterColumn.Length > 3)
				{
					sqlNewSql.AddWhereCriteria(sFilterColumn);
				}
				if (bCancel)
				{
					sFilterColumn = "(";
					for (int ii2 = 0; ii2 < m_alFilter.Count; ii2++)
					{
						if (m_alFilter[ii2].ToString().Substring(0, 5) == "~@#$~")
						{
							sFilterColumn = sFilterColumn + " " + m_alFilter[ii2].ToString().Substring(5, m_alFilter[ii2].ToString().Length - 5);
						}
					}
					sFilterColumn = sFilterColumn + " )";
					sqlNewSql.SetHaving(sFilterColumn);
				}
				// Reads the SQL back after the WHERE and HAVING parts are set.
				m_sFilter = sqlNewSql.ToSqlString();
			}
			else
			{
				m_sFilter = m_sFullSelect;
			}
		}

		/// <summary>
		/// For the listed table ids, column names that occur in more than one table are replaced by
		/// qualified names. Any other name is returned unchanged.
		/// </summary>
		private string FixFieldName(int nTableID, string sFieldName)
		{
			// "site" maps to "sites.description" whatever the table id.
			if (sFieldName == "site")
			{
				return "sites.description";
			}

			if (sFieldName == "description")
			{
				// Example: "description" with table 7 gives "location.description", with table 11
				// "sites.description", and with any other id it stays as is.
				switch (nTableID)
				{
					case 7:
						return "location.description";
					case 11:
						return "sites.description";
				}
			}

			if ((nTableID == 11) && (sFieldName == "item_desc"))
			{
				return "item.description";
			}

			return sFieldName;
		}
        
		/// <summary>
		/// Disabling the group box disables every filter control inside it. Unchecking the box does
		/// not turn OK back off.
		/// </summary>
		private void NoFilterCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			FilterGroupBox.Enabled = !NoFilterCheck.Checked;
			if (NoFilterCheck.Checked == true)
			{
				FindButton.Enabled = true;
			}
		}
        
		private void ValueCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Choosing the marker clears the text first, so "**<More>" is never taken as a
				// value.
				if (ValueCombo.Text.Trim() == "**<More>")
				{
					ValueCombo.Text = "";
					GetAllDataForSelectedColumn();
				}
				if (ValueCombo.Text.Trim() != "")
				{
					AddButton.Enabled = true;
				}
			}
			catch (System.Exception)
			{
			}
		}

		private void ValueCombo_TextChanged(object sender, System.EventArgs e)
		{
			// Typing any non-blank text other than the marker enables Add. Clearing the text does
			// not disable it again.
			if ((ValueCombo.Text.Trim() != "") && (ValueCombo.Text.Trim() != "**<More>"))
			{
				AddButton.Enabled = true;
			}
		}

		private void DeleteAllButton_Click(object sender, System.EventArgs e)
		{
			if (MessageBox.Show("Delete all", "Setup", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}
			
			try
			{
				// Only the list on screen is cleared. The database keeps the old filters until OK
				// runs SaveFilterList.
				FilterList.Items.Clear();
				SetupLogicalCombo();
				WtCancelButton.Enabled = true;
			}
			catch (System.Exception)
			{
			}
		}

		private void FilterGroupBox_Enter(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Rewrites all filters for the report: it deletes them, then inserts one row per list
		/// entry with rpt_filter_index equal to its position. The shown text is saved with its "
		/// AND  " prefix, and the load trims it. Each stage swallows its own failure, so a failed
		/// delete can leave old and new rows together.
		/// </summary>
		private void SaveFilterList()
		{
			WtSqlDelete sqlDelete = new WtSqlDelete();
			sqlDelete.SetTableName("report_filters");
			sqlDelete.AddWhereCriteria("rpt_id", "=", m_nReportID.ToString());
			try
			{
				sqlDelete.ExecuteSql();
			}
			catch (System.Exception)
			{
			}

			WtReportFilters reportFilters = new WtReportFilters();
			reportFilters.ClearKeys();
			reportFilters.AddKeyField("rpt_filter_index");
			try
			{
				for (int ii = 0; ii < FilterList.Items.Count; ii++)
				{
					reportFilters.RptId = m_nReportID;
					reportFilters.RptFilterIndex = ii;
					// GetItemText returns LabelName through ToString, so the shown text is saved
					// exactly as it appears, prefix included.
					reportFilters.RptFilterNameShow = FilterList.GetItemText(FilterList.Items[ii]);
					reportFilters.RptFilterName = ((TwoItemsObject)FilterList.Items[ii]).dbField;
					reportFilters.Insert();
				}
				reportFilters.ClearKeys();
			}
			catch (System.Exception)
			{
			}

			WtReportNames reportNames = new WtReportNames();
			try
			{
				reportNames.ClearKeys();
				reportNames.AddKeyField("rpt_id");
				reportNames.RptId = m_nReportID;
				// These are negated because the checkboxes show the opposite of the stored flags,
				// matching the reads in Load.
				reportNames.RptFilter = !NoFilterCheck.Checked;
				reportNames.RptShowDialog = !NoDialogCheck.Checked;
				reportNames.Update();
			}
			catch (System.Exception)
			{
			}
		}

		private void GetFilterList()
		{
			// Sorting by rpt_filter_index restores the order in which SaveFilterList wrote the
			// entries.
			WtSqlSelect sqlSelect = new WtSqlSelect();
			try
			{
				sqlSelect.AddFromTable("report_filters");
				sqlSelect.AddSelectColumn("rpt_id");
				sqlSelect.AddSelectColumn("rpt_filter_index");
				sqlSelect.AddSelectColumn("rpt_filter_name");
				sqlSelect.AddSelectColumn("rpt_filter_name_show");
				sqlSelect.SetOrderBy("rpt_filter_index");
				sqlSelect.AddWhereCriteria("rpt_id", "=", m_nReportID.ToString());
				m_sqlResultFilterList = sqlSelect.ExecuteSql();
			}
			catch (System.Exception)
			{
				return;
			}
		}

		private string GetFieldName(string strFilter, ref string strOp)
		{
			// The operator order matters: two-character operators come before "<", ">" and "=", so
			// "qty <= 5" matches "<=" and not "<". The search starts at index 1 and needs a
			// position above 1, so a field name must be at least two characters. The returned name
			// drops the single space before the operator, so "qty <= 5" gives "qty" and strOp
			// "<=".
			String[] arrOps = new String[10];
			try
			{
				arrOps[0] = "<>";
				arrOps[1] = "<=";
				arrOps[2] = ">=";
				arrOps[3] = "<";
				arrOps[4] = ">";
				arrOps[5] = "=";
				arrOps[6] = " NOT LIKE ";
				arrOps[7] = " LIKE ";
				arrOps[8] = " IS NULL ";
				arrOps[9] = "IS NOT NULL ";

				for (int ii = 0;  ii < 10; ii++)
				{
					int nPos= strFilter.IndexOf(arrOps[ii], 1);
					if (nPos > 1)
					{
						strOp = arrOps[ii];
						return strFilter.Substring(0, nPos - 1);
					}
				}

				return "";
			}
			catch (System.Exception)
			{
				return "";
			}
		}

		/// <summary>
		/// Returns UnknownField when no table has the field.
		/// </summary>
		private CrystalDecisions.Shared.FieldValueType GetFieldValueType(string strFieldName)
		{
			Tables tables = crReport.Database.Tables;
			DatabaseFieldDefinitions fields;
			DatabaseFieldDefinition fieldObject = null;
			try
			{
				// Tables are searched in report order and the first exact match after trimming
				// wins. A field name that exists in two tables always resolves to the first.
				foreach (Table table in tables)
				{
					fields = table.Fields;
					for (int iFieldCounter = 0; iFieldCounter < fields.Count; iFieldCounter++)
					{
						fieldObject = fields[iFieldCounter];
						if (fieldObject.Name.Trim() == strFieldName.Trim())
						{
							return fieldObject.ValueType;
						}
					}
				}
				return CrystalDecisions.Shared.FieldValueType.UnknownField;
			}
			catch (System.Exception)
			{
				return CrystalDecisions.Shared.FieldValueType.UnknownField;
			}
		}

		private void NoDialogCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			// Any change of this checkbox, on or off, enables OK.
			FindButton.Enabled = true;
		}

		/// <summary>
		/// Returns the first field with this exact name, compared after trimming only the field's
		/// own name.
		/// </summary>
		private DatabaseFieldDefinition GetFieldObject(string strFieldName)
		{
			DatabaseFieldDefinitions fields;
			DatabaseFieldDefinition fieldObject = null;
			Tables tables;
			Table table;
			bool bFound = false;
            
			try
			{
				tables = crReport.Database.Tables;
                
				// This loops through all the Database Tables in the report and items in the field definition
				for (int i = 0; i < tables.Count; i++)
				{
					table = tables[i];
					fields = table.Fields;
					for (int iFieldCounter = 0; iFieldCounter < fields.Count; iFieldCounter++)
					{
						fieldObject = fields[iFieldCounter];
						if (fieldObject.Name.Trim() == strFieldName)
						{
							bFound = true;
							break;
						}
					}
					if (bFound)
					{
						break;
					}
				}
			}
			catch (System.Exception)
			{
			}
			return fieldObject;
		}
        
		private void GetAllDataForSelectedColumn()
		{
        }

		/// <summary>
		/// Uses the report's formula "fFileName" as a scratch formula. Its text is swapped for the
		/// filter, checked by the Crystal formula engine, then put back. The error message is cut
		/// to the part after the formula text plus two characters.
		/// </summary>
		private bool CheckFormula(string formulaText, string formulaTextShow)
		{
			bool bResult = true;
			string strResult = "";
			string sOldText = "";
			try
			{
				FormulaFieldDefinition myFormula;
				myFormula = crReport.DataDefinition.FormulaFields["fFileName"];
				sOldText = myFormula.Text;
				myFormula.Text = formulaText;
				bResult = myFormula.Check(ref strResult);
				if (!bResult)
				{
					// Example: for a formula text of length 11 found at position 10 in the
					// message, the shown part starts at 10 + 11 + 2 = 23 and runs to the end of
					// the trimmed message.
					int nPos1 = strResult.IndexOf(formulaText);
					int nPos2 = formulaText.Length;
					int nPos3 = strResult.Trim().Length;
					System.Windows.Forms.MessageBox.Show(formulaTextShow + "\n" + strResult.Substring(nPos1 + nPos2 + 2, nPos3 - nPos1 - nPos2 - 2), "Check", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				// The original formula text is put back after a normal check, so the report's own
				// formula is left as it was.
				myFormula.Text = sOldText;
				return bResult;
			}
			catch (System.Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Joins the converted conditions with " and ", in list order.
		/// </summary>
		private string GetFilterFormula()
		{
			string sResult = "";
			try
			{
				for (int ii = 0; ii < FilterList.Items.Count; ii++)
				{
					if (ii == 0)
					{
						sResult = GetOneFilter(((TwoItemsObject)FilterList.Items[ii]).dbField);
					}
					else
					{
						// Example: two entries become "A and B", where each part comes from
						// GetOneFilter.
						sResult = sResult + " and " + GetOneFilter(((TwoItemsObject)FilterList.Items[ii]).dbField);
					}
				}
				return sResult;
			}
			catch (System.Exception)
			{
				return "";
			}
		}

		/// <summary>
		/// Turns one stored filter into Crystal formula syntax using the field's FormulaName.
		/// String values are quoted, dates go through cdate, and numbers and booleans are left
		/// bare. Any other field type gives an empty string, as does a filter that does not parse.
		/// </summary>
		private string GetOneFilter(string strFilter)
		{
			string sResult;
			string sLeft = "";
			string sOp = "";
			string sRight = "";
			string sExpression = "";
			if (!ParseFilter(strFilter, ref sLeft, ref sOp, ref sRight))
			{
				return "";
			}
			Tables tables = crReport.Database.Tables;
			DatabaseFieldDefinitions fields;
			DatabaseFieldDefinition fieldObject = null;
			Table table;
			bool bFound = false;
			try
			{
				for (int i = 0; i < tables.Count; i++)
				{
					table = tables[i];
					fields = table.Fields;
					for (int iFieldCounter = 0; iFieldCounter < fields.Count; iFieldCounter++)
					{
						fieldObject = fields[iFieldCounter];
						if (fieldObject.Name.Trim() == sLeft.Trim())
						{
							// FormulaName is the braced Crystal reference, so the stored "status =
							// open" on a string field becomes {table.status} = "open".
							sExpression = sExpression + fieldObject.FormulaName;
							bFound = true;
							break;
						}
					}
					if (bFound)
					{
						break;
					}
				}
				CrystalDecisions.Shared.FieldValueType fieldValueType = fieldObject.ValueType;
				switch (fieldValueType)
				{
					case FieldValueType.BooleanField:
						sExpression = sExpression + " " + sOp + " " + sRight;
						break;

					case FieldValueType.DateField:
					case FieldValueType.TimeField:
					case FieldValueType.DateTimeField:
						sExpression = sExpression + " " + sOp + " " + "cdate(\"" + sRight + "\")";
						break;

					case FieldValueType.Int8sField:
					case FieldValueType.Int8uField:
					case FieldValueType.Int16sField:
					case FieldValueType.Int16uField:
					case FieldValueType.Int32sField:
					case FieldValueType.Int32uField:
					case FieldValueType.NumberField:
					case FieldValueType.CurrencyField:
						sExpression = sExpression + " " + sOp + " " + sRight;
						break;

					case FieldValueType.StringField:
						sExpression = sExpression + " " + sOp + " " + "\"" + sRight + "\"";
						break;

					case FieldValueType.TransientMemoField:
					case FieldValueType.BitmapField:
					case FieldValueType.IconField:
					case FieldValueType.PictureField:
					case FieldValueType.OleField:
					case FieldValueType.Int64sField:
						break;

					// Types outside the listed cases produce an empty expression.
					default:
						sExpression = "";
						break;
				}
				sResult = sExpression;
				return sResult;
			}
			catch (System.Exception)
			{
				return "";
			}
		}

		/// <summary>
		/// Splits a stored filter of the form "field op value", with single spaces, as
		/// AddButton_Click builds it. It uses the same operator order as GetFieldName. Worked
		/// example: "qty &lt;= 5" has length 8 and "&lt;=" at 4, so left is "qty" and right starts
		/// at 4+2+1=7 with length 8-4-2-1=1, giving "5". Returns false when no operator is found or
		/// the cut fails.
		/// </summary>
		private bool ParseFilter(string strFilter, ref string strLeft, ref string strOp, ref string strRight)
		{
			String[] arrOps = new String[10];
			string strF = strFilter.Trim();
			try
			{
				arrOps[0] = "<>";
				arrOps[1] = "<=";
				arrOps[2] = ">=";
				arrOps[3] = "<";
				arrOps[4] = ">";
				arrOps[5] = "=";
				arrOps[6] = " NOT LIKE ";
				arrOps[7] = " LIKE ";
				arrOps[8] = " IS NULL ";
				arrOps[9] = "IS NOT NULL ";

				for (int ii = 0;  ii < 10; ii++)
				{
					int nPos= strFilter.IndexOf(arrOps[ii], 1);
					if (nPos > 1)
					{
						strLeft = strFilter.Substring(0, nPos - 1);
						strOp = arrOps[ii];
						strRight = strFilter.Substring(nPos + strOp.Length + 1, strF.Length - nPos - strOp.Length - 1);
						return true;
					}
				}

				return false;
			}
			catch (System.Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Looks the report up by file name. When it is not found, a new id is the highest existing
		/// rpt_id plus one, for example 117 gives 118, or 100 when the table is empty. A row is
		/// then inserted and its labels are seeded. On an exception it returns whatever id it had
		/// reached, which is 0 if the lookup itself failed.
		/// </summary>
		private int GetReportID(string rptReportName)
		{
			int nReportID = 0;
			try
			{
				WtReportNames reportNames = new WtReportNames();
				reportNames.ClearKeys();
				reportNames.AddKeyField("rpt_file_name");
				reportNames.RptFileName = rptReportName;
				// The lookup uses the file name as key. When no row is found, nReportID stays 0
				// and a new id is assigned below.
				if (reportNames.Retrieve())
				{
					nReportID = reportNames.RptId;
				}

				if (nReportID == 0)
				{
					WtSqlSelect sqlSelect = new WtSqlSelect();
					sqlSelect.AddFromTable("report_names");
					sqlSelect.AddSelectColumn("rpt_id");
					// Descending order with one row returns the highest id in use.
					sqlSelect.SetOrderBy("rpt_id desc");
					sqlSelect.MaxRows = 1;
					WtSqlResults sqlResult = sqlSelect.ExecuteSql();
					if (sqlResult.RowCount == 0)
					{
						nReportID = 100;
					}
					else
					{
						nReportID = sqlResult.GetValueAsInt("rpt_id", 0) + 1;
					}
					reportNames.ClearKeys();
					reportNames.RptId = nReportID;
					reportNames.RptFileName = rptReportName;
					reportNames.RptDefaultName = rptReportName;
					reportNames.RptName = rptReportName;
					// A new row gets fixed type and display order values, and its name columns all
					// equal the report name.
					reportNames.RptType = 1;
					reportNames.RptDisplayOrder = 1;
					reportNames.RptToolTips = "";
					reportNames.Insert();

					// Seeding happens only for a newly created report. Load seeds again only if
					// the label query still returns no rows.
					SetInitialFilterLabels(nReportID);
				}
				return nReportID;
			}
			catch (System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message);
				return nReportID;
			}
		}

		/// <summary>
		/// Looks the report up by its display name and appends ".rpt" to the stored file name. An
		/// exception gives an empty string.
		/// </summary>
		private string GetReportFileName(string rptReportName)
		{
			string strResult = "";
			try
			{
				WtReportNames reportNames = new WtReportNames();
				reportNames.ClearKeys();
				reportNames.AddKeyField("rpt_name");
				reportNames.RptName = rptReportName.Trim();
				reportNames.Retrieve();
				strResult = reportNames.RptFileName.Trim();
				return strResult + ".rpt";

			}
			catch (System.Exception)
			{
				return "";
			}
		}

		private void CreateReportLabelsTableButton_Click(object sender, System.EventArgs e)
		{
			EditFilterLabels editFilterLabels = new EditFilterLabels();
			// This can create the report row as a side effect before the label editor opens
			// modally for that id.
			editFilterLabels.nReportID = GetReportID(m_sReportName);
			editFilterLabels.ShowDialog();
		}

		/// <summary>
		/// The first pass counts each field name across all tables. A name that occurs more than
		/// once gets its table name appended to the label. Underscores become spaces, so "job_no"
		/// becomes "job no", or "job no (jobs)" when the name is shared. Only fields the report
		/// uses (UseCount &gt; 0) that are not hidden are stored.
		/// </summary>
		private void SetInitialFilterLabels(int m_nReportID)
		{
			DatabaseFieldDefinitions fields;
			DatabaseFieldDefinition fieldObject;
			Tables tables;
			Table table;
			System.Collections.ArrayList fieldDuplicatesTable = new ArrayList();

			try
			{
				tables = crReport.Database.Tables;
				fieldObject = null;
				foreach (Table table3 in tables)
				{
					fields = table3.Fields;
					for (int iFieldCounter = 0; iFieldCounter < fields.Count; iFieldCounter++)
					{
						fieldObject = fields[iFieldCounter];
						// Names are collected untrimmed across all tables. Each field counts
						// itself, so a count above 1 below means another table holds the same
						// name.
						fieldDuplicatesTable.Add(fieldObject.Name);
					}
				}

				fieldObject = null;
				// This loops through all the Database Tables in the report and items in the field definition
				for (int i = 0; i < tables.Count; i++)
				{
					table = tables[i];
					fields = table.Fields;
					for (int iFieldCounter = 0; iFieldCounter < fields.Count; iFieldCounter++)
					{
						fieldObject = fields[iFieldCounter];
						if ((fieldObject.UseCount > 0) && IsNotHiddenField(fieldObject.Name))
						{
							WtReportLabels rptLabels = new WtReportLabels();
							rptLabels.RptId = m_nReportID;
							rptLabels.DbFieldReport = fieldObject.Name.Trim();
							int n = 0;

							foreach (string s in fieldDuplicatesTable)
							{
								if (s == fieldObject.Name)
								{
									n++;
								}
							}

							if (n > 1)
							{
								rptLabels.RptLabel = fieldObject.Name.Trim().Replace("_", " ") + " (" + table.Name.ToString() + ")";
							}
							else
							{
								rptLabels.RptLabel = fieldObject.Name.Trim().Replace("_", " ");
							}

							// Seeded rows have no form link and no second label. They only map the
							// report field to its readable label.
							rptLabels.FormId = 0;
							rptLabels.DbField = "";
							rptLabels.Field = "";
							rptLabels.RptLabel2 = "";
							rptLabels.Insert();
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Removes every label row for the id. A failure is shown in a message box and does not
		/// stop the caller.
		/// </summary>
		private void DeleteRows(int nID)
		{
			WtSqlDelete sqlDelete = new WtSqlDelete();
			sqlDelete.SetTableName("report_labels");
			sqlDelete.AddWhereCriteria("rpt_id", "=", nID.ToString());
			try
			{
				sqlDelete.ExecuteSql();
			}
			catch (System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Inserts a label row with only the id and the report field name set. Errors are
		/// swallowed.
		/// </summary>
		private void AddARow(int nID, string strField)
		{
			try
			{
				WtReportLabels rptLabels = new WtReportLabels();
				rptLabels.ClearKeys();
				rptLabels.AddKeyField("db_field_report");
				rptLabels.RptId = nID;
				rptLabels.DbFieldReport = strField;
				rptLabels.Insert();

			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// For each chosen .rpt file, the report name is the text between the last backslash and
		/// ".RPT", so "C:\R\jobs.rpt" gives "jobs". That report's labels are deleted and rebuilt
		/// from the fields it uses.
		/// </summary>
		private void btnCreate_Click(object sender, System.EventArgs e)
		{
			openFileDialog.CheckFileExists = true;
			openFileDialog.CheckPathExists = true;
			// Several reports can be rebuilt in one run, because each selected file is processed
			// in the loop below.
			openFileDialog.Multiselect = true;
			openFileDialog.DefaultExt = ".rpt";
			openFileDialog.InitialDirectory = @"C:\Dev\Products\Job Costing\Reports";
			openFileDialog.FileName = GetReportFileName(m_sReportName);
			openFileDialog.Filter = PelviRix.WtLanguageStrings.DIALOG_REPORTS_FILTER;
			openFileDialog.Title = "Browse";

			DialogResult  dlgResult;
			dlgResult = openFileDialog.ShowDialog();
			// Only Cancel stops here. Any other result goes on to process the selected files.
			if (dlgResult == DialogResult.Cancel)
			{
				return;
			}
	
			ReportDocument rptDoc = new ReportDocument();
			try
			{
				DatabaseFieldDefinitions fields;
				DatabaseFieldDefinition fieldObject;
				Tables tables;
				Table table;

				string strFile = "";
				string strReport = "";

				for (int jj = 0; jj <= openFileDialog.FileNames.GetUpperBound(0); jj++)
				{
					strFile = openFileDialog.FileNames[jj];

					int nPos1 = strFile.ToUpper().IndexOf(".RPT");
					int nPos2 = strFile.ToUpper().LastIndexOf(@"\");
					if (nPos1 > 0)
					{
						// A file must contain ".RPT" after position 0 before any rows are touched.
						// The name starts just after the last backslash.
						strReport = strFile.Substring(nPos2 + 1, nPos1 - nPos2 - 1);
						int nID = GetReportID(strReport);

						// Existing labels for this report are removed first, so running it again
						// rebuilds them rather than adding duplicates.
						DeleteRows(nID);

						// One ReportDocument is reused, and each Load replaces the report read
						// before it.
						rptDoc.Load(strFile);

						tables = rptDoc.Database.Tables;
						fieldObject = null;
						// This loops through all the Database Tables in the report and items in the field definition
						for (int i = 0; i < tables.Count; i++)
						{
							table = tables[i];
							fields = table.Fields;
							for (int iFieldCounter = 0; iFieldCounter < fields.Count; iFieldCounter++)
							{
								fieldObject = fields[iFieldCounter];
								// Only fields the report uses are included, and three fixed system
								// columns are left out.
								if ((fieldObject.UseCount > 0) && (fieldObject.Name.Trim() != "company_id") && (fieldObject.Name.Trim() != "record_status") && (fieldObject.Name.Trim() != "note_text"))
								{
									int m_nReportID = nID;
									string strField = "";
									string strLabel = "";
									WtReportLabels rptLabels1 = new WtReportLabels();
									rptLabels1.ClearKeys();
									rptLabels1.AddKeyField("db_field_report");
									WtSqlSelect sqlResult = new WtSqlSelect();
									sqlResult.AddFromTable("report_labels");
									sqlResult.AddSelectColumn("db_field");
									sqlResult.AddSelectColumn("rpt_label2");
									sqlResult.AddSelectColumn("form_id");
									sqlResult.AddSelectColumn("db_field_report");
									// The search covers label rows of all reports for this field
									// name, not only the current one.
									sqlResult.AddWhereCriteria("db_field_report", "=", fieldObject.Name.Trim());
									WtSqlResults sqlRes = sqlResult.ExecuteSql();
									// If any report already has a label row for this field name,
									// its form, field and second label are copied. Otherwise a
									// plain row named after the field is made.
									if (sqlRes.GetRowCount() > 0)
									{
										rptLabels1.RptId = m_nReportID;
										// form_id goes through Convert.ToInt32. A non-numeric
										// value throws into the outer catch, which ends processing
										// of all remaining files.
										rptLabels1.FormId = System.Convert.ToInt32(sqlRes.GetValueAsString("form_id", 0));
										rptLabels1.DbField = sqlRes.GetValueAsString("db_field", 0);
										rptLabels1.DbFieldReport = sqlRes.GetValueAsString("db_field_report", 0);
										rptLabels1.RptLabel2 = sqlRes.GetValueAsString("rpt_label2", 0);
									}
									else
									{
										rptLabels1.RptId = m_nReportID;
										rptLabels1.DbFieldReport = fieldObject.Name.Trim();
										rptLabels1.RptLabel2 = strLabel;
										rptLabels1.FormId = 0;
										rptLabels1.DbField = "";
										rptLabels1.RptLabel = fieldObject.Name.Trim();
									}
									if (IsNotHiddenField(strField))
									{
										rptLabels1.Insert();
									}
								}
							}
						}
					}
				}
			}
			catch {}
			finally
			{
				// Shown whether or not the files loaded, because errors above are swallowed.
				MessageBox.Show("All files are done!");
			}

		}

		private void WtCancelButton_Click(object sender, System.EventArgs e)
		{
			// The button also carries a Cancel dialog result, so closing here returns Cancel to
			// the caller.
			this.Close();
		}

		/// <summary>
		/// The lists and combos show LabelName through ToString, and dbField holds the text used to
		/// build queries and filters.
		/// </summary>
		private class TwoItemsObject
		{
			public TwoItemsObject()
			{
			}
			public string dbField;
			public string LabelName;
			public override string ToString()
			{
				return LabelName;
			}
		}
	}
}
