/*
 * Runs a tabbed wizard whose Next button drives a switch on the current step. The file path reads
 * the file's first line to build the column names and a field-to-column map. The package path
 * loads the employee and wage item lists. Either path passes a ThreadStart to StartImport. The
 * worker thread reads only state captured on the UI thread (file, delimiter, headers flag, map,
 * chosen rows), inserts each employee through AddEmployee and gathers failures in m_alErrors.
 * Progress and the final result go back through BeginInvoke, so ImportFinished runs on the UI
 * thread after the worker's last step.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Pelmevia.DataAccess;
using Pelmevia.Generated;
using Pelmevia.NorlaNor;
using Pelmevia.NorlaNor.Rules;
using Pelmevia.QBConnect;
using Pelmevia.QuickBooks;
using Pelmevia.Utility;
using PelviRix;

namespace Pelmevia.Wizard.ImportExport
{
	/// <summary>
	/// Imports employees from a delimited file, or employees and wage payroll items from the
	/// accounting package. One step a tab: 1 the introduction, 2 the source, 3 the file (delimiter,
	/// first-row headers), 4 the file's columns mapped to employee columns, 5 the package's
	/// employees and 6 its wage items to import, 7 the import (on m_tProcess) and its result. An employee is inserted as
	/// EmployeeRules.New() starts it and as the employee form saves one; a row that can't be
	/// imported is listed and the rest go on. The package's employees and wage items are linked to
	/// theirs by qb_entityref_listid, so the payroll export can send their hours back.
	/// </summary>
	public class ImportExportWizard : WizardBaseWithTabs
	{
		#region 				_________windows form designer fields
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox tbImportFile;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox cbDelimiter;
		private System.Windows.Forms.CheckBox chkFirstRowHeaders;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.ListView lvMapping;
		private System.Windows.Forms.ColumnHeader chField;
		private System.Windows.Forms.ColumnHeader chColumn;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.ComboBox cbFileColumn;
		private System.Windows.Forms.Button btnAutoMap;
		private System.Windows.Forms.CheckedListBox clbEmployees;
		private System.Windows.Forms.CheckedListBox clbPayrollItems;
		private System.Windows.Forms.Label lblPerformingImport;
		private System.Windows.Forms.Label lblPerformingImportFromQuickBooks;
		private System.Windows.Forms.Label lblPleaseWait;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.Label lblImportFromFileFinished;
		private System.Windows.Forms.Label lblImportFromQuickBooksFinished;
		private System.Windows.Forms.TextBox tbErrors;
		private System.Windows.Forms.Label lblStepIndicator7;
		#endregion

		#region                 __________fields
		/// <summary>The employee columns a file's columns can be mapped to.</summary>
		private static readonly string[] m_asFields = { "emp_id", "badge_no", "emp_fname", "emp_mname", "emp_lname", "street", "street2",
			"city", "state", "zip_code", "phone", "office_phone", "email", "ss_number" };
		/// <summary>The delimiters in the order of cbDelimiter's items; none keeps a line whole.</summary>
		private static readonly char[] m_acDelimiters = { '\0', ' ', '\t', ',', '-', '/', ';' };

		/// <summary>
		/// kStepImport also serves as the tab count in the constructor, and each tab is given
		/// exactly one step.
		/// </summary>
		private const int kStepIntroduction = 1, kStepSource = 2, kStepFile = 3, kStepMapping = 4, kStepEmployees = 5, kStepPayrollItems = 6, kStepImport = 7;

		// the file as step 2 read it: its columns (the headers, else their numbers) and, per field, its column or -1
		private string m_sFile;
		/// <summary>
		/// Taken from m_acDelimiters at cbDelimiter's index, so the combo's items must stay in that
		/// array's order.
		/// </summary>
		private char m_cDelimiter;
		private bool m_bHeaders;
		/// <summary>
		/// Indexed by m_asFields position, each value is an index into m_asColumns or -1; for
		/// example m_anMap[2] = 0 takes emp_fname from the file's first column.
		/// </summary>
		private string[] m_asColumns = new string[0];
		private int[] m_anMap = new int[0];
		/// <summary>
		/// Set while code itself fills or selects cbFileColumn, so that its change handler does not
		/// record a mapping.
		/// </summary>
		private bool m_bShowing;
		/// <summary>
		/// True only inside GoToStep; WtTabControl_Selecting cancels every tab change made while it
		/// is false.
		/// </summary>
		private bool m_bTurning;

		// the package's employees and wage items, and the rows of them chosen
		private WtQbResults m_qbEmployees;
		private WtQbResults m_qbPayrollItems;
		/// <summary>
		/// Row indexes into m_qbEmployees and m_qbPayrollItems, copied from the checked lists
		/// before the worker starts.
		/// </summary>
		private ArrayList m_alEmployeeRows;
		private ArrayList m_alPayrollItemRows;

		/// <summary>
		/// Filled by the worker thread and read by ImportFinished, which runs only after the
		/// worker's final BeginInvoke; StartImport replaces it for each import.
		/// </summary>
		private ArrayList m_alErrors = new ArrayList();
		#endregion

		public ImportExportWizard()
		{
			InitializeComponent();

			TotalUsedTabs = kStepImport;
			for (int nTab = 1; nTab <= kStepImport; nTab++)
			{
				SetNoOfStepsOnThisTab(nTab, 1);
			}
		}

		#region 				___________windows form designer generated code
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.label5 = new System.Windows.Forms.Label();
			this.tbImportFile = new System.Windows.Forms.TextBox();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.label6 = new System.Windows.Forms.Label();
			this.cbDelimiter = new System.Windows.Forms.ComboBox();
			this.chkFirstRowHeaders = new System.Windows.Forms.CheckBox();
			this.label13 = new System.Windows.Forms.Label();
			this.lvMapping = new System.Windows.Forms.ListView();
			this.chField = new System.Windows.Forms.ColumnHeader();
			this.chColumn = new System.Windows.Forms.ColumnHeader();
			this.label11 = new System.Windows.Forms.Label();
			this.cbFileColumn = new System.Windows.Forms.ComboBox();
			this.btnAutoMap = new System.Windows.Forms.Button();
			this.clbEmployees = new System.Windows.Forms.CheckedListBox();
			this.clbPayrollItems = new System.Windows.Forms.CheckedListBox();
			this.lblPerformingImport = new System.Windows.Forms.Label();
			this.lblPerformingImportFromQuickBooks = new System.Windows.Forms.Label();
			this.lblPleaseWait = new System.Windows.Forms.Label();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.lblImportFromFileFinished = new System.Windows.Forms.Label();
			this.lblImportFromQuickBooksFinished = new System.Windows.Forms.Label();
			this.tbErrors = new System.Windows.Forms.TextBox();
			this.lblStepIndicator7 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radioButton1);
			this.groupBox1.Controls.Add(this.radioButton2);
			this.groupBox1.Location = new System.Drawing.Point(16, 176);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(424, 88);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// radioButton1
			// 
			this.radioButton1.Checked = true;
			this.radioButton1.Location = new System.Drawing.Point(16, 24);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(392, 24);
			this.radioButton1.TabIndex = 0;
			this.radioButton1.TabStop = true;
			// 
			// radioButton2
			// 
			this.radioButton2.Location = new System.Drawing.Point(16, 52);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(392, 24);
			this.radioButton2.TabIndex = 1;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(16, 96);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(424, 16);
			this.label5.TabIndex = 0;
			// 
			// tbImportFile
			// 
			this.tbImportFile.Location = new System.Drawing.Point(16, 116);
			this.tbImportFile.Name = "tbImportFile";
			this.tbImportFile.Size = new System.Drawing.Size(336, 20);
			this.tbImportFile.TabIndex = 1;
			// 
			// linkLabel1
			// 
			this.linkLabel1.Location = new System.Drawing.Point(360, 118);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(80, 16);
			this.linkLabel1.TabIndex = 2;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(16, 152);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(424, 16);
			this.label6.TabIndex = 3;
			// 
			// cbDelimiter
			// 
			this.cbDelimiter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDelimiter.Location = new System.Drawing.Point(16, 172);
			this.cbDelimiter.Name = "cbDelimiter";
			this.cbDelimiter.Size = new System.Drawing.Size(160, 21);
			this.cbDelimiter.TabIndex = 4;
			// 
			// chkFirstRowHeaders
			// 
			this.chkFirstRowHeaders.Location = new System.Drawing.Point(16, 208);
			this.chkFirstRowHeaders.Name = "chkFirstRowHeaders";
			this.chkFirstRowHeaders.Size = new System.Drawing.Size(424, 24);
			this.chkFirstRowHeaders.TabIndex = 5;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(16, 96);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(424, 16);
			this.label13.TabIndex = 0;
			// 
			// lvMapping
			// 
			this.lvMapping.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.chField, this.chColumn });
			this.lvMapping.FullRowSelect = true;
			this.lvMapping.HideSelection = false;
			this.lvMapping.Location = new System.Drawing.Point(16, 114);
			this.lvMapping.MultiSelect = false;
			this.lvMapping.Name = "lvMapping";
			this.lvMapping.Size = new System.Drawing.Size(424, 118);
			this.lvMapping.TabIndex = 1;
			this.lvMapping.View = System.Windows.Forms.View.Details;
			this.lvMapping.SelectedIndexChanged += new System.EventHandler(this.lvMapping_SelectedIndexChanged);
			// 
			// chField
			// 
			this.chField.Width = 200;
			// 
			// chColumn
			// 
			this.chColumn.Width = 200;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(16, 244);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(112, 16);
			this.label11.TabIndex = 2;
			// 
			// cbFileColumn
			// 
			this.cbFileColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbFileColumn.Location = new System.Drawing.Point(136, 240);
			this.cbFileColumn.Name = "cbFileColumn";
			this.cbFileColumn.Size = new System.Drawing.Size(184, 21);
			this.cbFileColumn.TabIndex = 3;
			this.cbFileColumn.SelectedIndexChanged += new System.EventHandler(this.cbFileColumn_SelectedIndexChanged);
			// 
			// btnAutoMap
			// 
			this.btnAutoMap.Location = new System.Drawing.Point(336, 240);
			this.btnAutoMap.Name = "btnAutoMap";
			this.btnAutoMap.Size = new System.Drawing.Size(104, 23);
			this.btnAutoMap.TabIndex = 4;
			this.btnAutoMap.Click += new System.EventHandler(this.btnAutoMap_Click);
			// 
			// clbEmployees
			// 
			this.clbEmployees.CheckOnClick = true;
			this.clbEmployees.Location = new System.Drawing.Point(16, 96);
			this.clbEmployees.Name = "clbEmployees";
			this.clbEmployees.Size = new System.Drawing.Size(424, 184);
			this.clbEmployees.TabIndex = 0;
			// 
			// clbPayrollItems
			// 
			this.clbPayrollItems.CheckOnClick = true;
			this.clbPayrollItems.Location = new System.Drawing.Point(16, 96);
			this.clbPayrollItems.Name = "clbPayrollItems";
			this.clbPayrollItems.Size = new System.Drawing.Size(424, 184);
			this.clbPayrollItems.TabIndex = 0;
			// 
			// lblPerformingImport
			// 
			this.lblPerformingImport.Location = new System.Drawing.Point(16, 96);
			this.lblPerformingImport.Name = "lblPerformingImport";
			this.lblPerformingImport.Size = new System.Drawing.Size(424, 16);
			this.lblPerformingImport.TabIndex = 0;
			// 
			// lblPerformingImportFromQuickBooks
			// 
			this.lblPerformingImportFromQuickBooks.Location = new System.Drawing.Point(16, 96);
			this.lblPerformingImportFromQuickBooks.Name = "lblPerformingImportFromQuickBooks";
			this.lblPerformingImportFromQuickBooks.Size = new System.Drawing.Size(424, 16);
			this.lblPerformingImportFromQuickBooks.TabIndex = 1;
			// 
			// lblPleaseWait
			// 
			this.lblPleaseWait.Location = new System.Drawing.Point(16, 116);
			this.lblPleaseWait.Name = "lblPleaseWait";
			this.lblPleaseWait.Size = new System.Drawing.Size(424, 16);
			this.lblPleaseWait.TabIndex = 2;
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(16, 140);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(424, 20);
			this.progressBar1.TabIndex = 3;
			// 
			// lblImportFromFileFinished
			// 
			this.lblImportFromFileFinished.Location = new System.Drawing.Point(16, 168);
			this.lblImportFromFileFinished.Name = "lblImportFromFileFinished";
			this.lblImportFromFileFinished.Size = new System.Drawing.Size(424, 16);
			this.lblImportFromFileFinished.TabIndex = 4;
			// 
			// lblImportFromQuickBooksFinished
			// 
			this.lblImportFromQuickBooksFinished.Location = new System.Drawing.Point(16, 168);
			this.lblImportFromQuickBooksFinished.Name = "lblImportFromQuickBooksFinished";
			this.lblImportFromQuickBooksFinished.Size = new System.Drawing.Size(424, 16);
			this.lblImportFromQuickBooksFinished.TabIndex = 5;
			// 
			// tbErrors
			// 
			this.tbErrors.Location = new System.Drawing.Point(16, 188);
			this.tbErrors.Multiline = true;
			this.tbErrors.Name = "tbErrors";
			this.tbErrors.ReadOnly = true;
			this.tbErrors.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.tbErrors.Size = new System.Drawing.Size(424, 100);
			this.tbErrors.TabIndex = 6;
			this.tbErrors.WordWrap = false;
			// 
			// lblStepIndicator7
			// 
			this.lblStepIndicator7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblStepIndicator7.Location = new System.Drawing.Point(16, 296);
			this.lblStepIndicator7.Name = "lblStepIndicator7";
			this.lblStepIndicator7.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lblStepIndicator7.Size = new System.Drawing.Size(424, 16);
			this.lblStepIndicator7.TabIndex = 7;
			// 
			// WtTabPage2 .. WtTabPage7 (page 1 introduces the wizard)
			// 
			this.WtTabPage2.Controls.Add(this.groupBox1);
			this.WtTabPage3.Controls.AddRange(new System.Windows.Forms.Control[] { this.label5, this.tbImportFile, this.linkLabel1, this.label6, this.cbDelimiter, this.chkFirstRowHeaders });
			this.WtTabPage4.Controls.AddRange(new System.Windows.Forms.Control[] { this.label13, this.lvMapping, this.label11, this.cbFileColumn, this.btnAutoMap });
			this.WtTabPage5.Controls.Add(this.clbEmployees);
			this.WtTabPage6.Controls.Add(this.clbPayrollItems);
			this.WtTabPage7.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblPerformingImport, this.lblPerformingImportFromQuickBooks, this.lblPleaseWait,
				this.progressBar1, this.lblImportFromFileFinished, this.lblImportFromQuickBooksFinished, this.tbErrors, this.lblStepIndicator7 });
			this.WtTabPage7.Controls.SetChildIndex(this.lblStepIndicator7, 0);
			this.WtTabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.WtTabControl_Selecting);
			this.WtNextButton.Click += new System.EventHandler(this.WtNextButton_Click);
			this.WtBackButton.Click += new System.EventHandler(this.WtBackButton_Click);
			this.WtHelpButton.Click += new System.EventHandler(this.WtHelpButton_Click);
			// 
			// ImportExportWizard
			// 
			this.Name = "ImportExportWizard";
			this.Load += new System.EventHandler(this.ImportExportWizard_Load);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region 				___________steps
		private void ImportExportWizard_Load(object sender, System.EventArgs e)
		{
			PelmeviaLanguageStringBuilder.GetLanguageStrings(this, "IMPEXP");
			cbDelimiter.Items.AddRange(new object[] { WtLanguageStrings.DIALOG_IMPORT_EXPORT_DELIMITER_NONE, WtLanguageStrings.DIALOG_IMPORT_EXPORT_DELIMITER_SPACE,
				WtLanguageStrings.DIALOG_IMPORT_EXPORT_DELIMITER_TAB, WtLanguageStrings.DIALOG_IMPORT_EXPORT_DELIMITER_COMMA, WtLanguageStrings.DIALOG_IMPORT_EXPORT_DELIMITER_DASH,
				WtLanguageStrings.DIALOG_IMPORT_EXPORT_DELIMITER_SLASH, WtLanguageStrings.DIALOG_IMPORT_EXPORT_DELIMITER_SEMI_COLON });
			// Comma is the default; its index in m_acDelimiters is also its item's index in the
			// combo.
			cbDelimiter.SelectedIndex = Array.IndexOf(m_acDelimiters, ',');
			chField.Text = label13.Text;
			chColumn.Text = label11.Text;
			GoToStep(kStepIntroduction);
		}

		/// <summary>Turns to the step's tab; the tabs turn only here, not by their headers.</summary>
		private void GoToStep(int nStep)
		{
			CurrentStep = nStep;
			m_bTurning = true;
			TurnToTabPage(FindWhichTabIamOn(nStep));
			m_bTurning = false;
			// The import step disables both Back and Next, so once an import starts the wizard can
			// only be closed, and only after ImportFinished re-enables Cancel.
			WtBackButton.Enabled = nStep > kStepIntroduction && nStep < kStepImport;
			WtNextButton.Enabled = nStep < kStepImport;
		}

		private void WtTabControl_Selecting(object sender, TabControlCancelEventArgs e)
		{
			e.Cancel = !m_bTurning;
		}

		private void WtNextButton_Click(object sender, System.EventArgs e)
		{
			switch (CurrentStep)
			{
				case kStepIntroduction:
					GoToStep(kStepSource);
					break;
				case kStepSource:
					if (radioButton1.Checked)
					{
						GoToStep(kStepFile);
					}
					else if (LoadFromQuickBooks())
					{
						GoToStep(kStepEmployees);
					}
					break;
				case kStepFile:
					if (ReadFileColumns())
					{
						GoToStep(kStepMapping);
					}
					break;
				case kStepMapping:
					// An IndexOf of -1 below zero means every field is mapped; otherwise the user
					// must confirm importing with some fields left empty.
					if (Array.IndexOf(m_anMap, -1) < 0 || MessageBox.Show(WtLanguageStrings.IMPEXP_SOMEDATABASEFIELDSNOTMAPPED, Text,
						MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						StartImport(new ThreadStart(ImportFromFile));
					}
					break;
				case kStepEmployees:
					GoToStep(kStepPayrollItems);
					break;
				case kStepPayrollItems:
					// The checked indices are copied here on the UI thread, so the worker never
					// touches the list boxes.
					m_alEmployeeRows = new ArrayList(clbEmployees.CheckedIndices);
					m_alPayrollItemRows = new ArrayList(clbPayrollItems.CheckedIndices);
					if (m_alEmployeeRows.Count + m_alPayrollItemRows.Count == 0)
					{
						MessageBox.Show(WtLanguageStrings.IMPEXP_NOTHINGSELECTEDTOBEIMPORTEDFROMQUICKBOOKS, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					else
					{
						StartImport(new ThreadStart(ImportFromQuickBooks));
					}
					break;
			}
		}

		private void WtBackButton_Click(object sender, System.EventArgs e)
		{
			// The package path skips steps 3 and 4, so Back from the employee list returns to the
			// source step.
			GoToStep(CurrentStep == kStepEmployees ? kStepSource : CurrentStep - 1);
		}

		private void WtHelpButton_Click(object sender, System.EventArgs e)
		{
			PelmeviaHelp.ShowHelpTableOfContents(this);
		}

		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			using (OpenFileDialog dlg = new OpenFileDialog())
			{
				// The dialog opens on whatever path is already typed.
				dlg.FileName = tbImportFile.Text;
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					tbImportFile.Text = dlg.FileName;
				}
			}
		}
		#endregion

		#region 				___________the file and its mapping
		/// <summary>
		/// Takes the file, its delimiter and whether its first row holds the headers, and reads the
		/// columns of its first row; every field starts unmapped.
		/// </summary>
		private bool ReadFileColumns()
		{
			string sFile = tbImportFile.Text.Trim();
			if (sFile == "")
			{
				MessageBox.Show(WtLanguageStrings.IMPEXP_NOIMPORTFILESPECIFIED, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			if (!File.Exists(sFile))
			{
				MessageBox.Show(WtLanguageStrings.IMPEXP_IMPORTFILEDOESNOTEXIST, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			m_sFile = sFile;
			// The combo is a drop-down list set to comma on load, so the index is never -1.
			m_cDelimiter = m_acDelimiters[cbDelimiter.SelectedIndex];
			m_bHeaders = chkFirstRowHeaders.Checked;
			string[] asFirst;
			try
			{
				using (StreamReader sr = new StreamReader(sFile))
				{
					// Only the first line is read here; an empty file gives a single empty column.
					asFirst = Split(sr.ReadLine() ?? "");
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(WtLanguageStrings.IMPEXP_ERRORDURINGIMPORT + "\n" + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			m_asColumns = new string[asFirst.Length];
			for (int i = 0; i < asFirst.Length; i++)
			{
				// Without headers the columns are named by position, e.g. three values give "1",
				// "2", "3".
				m_asColumns[i] = m_bHeaders ? asFirst[i].Trim() : (i + 1).ToString();
			}
			// Each pass from step 3 to step 4 discards the previous mapping.
			m_anMap = new int[m_asFields.Length];
			m_bShowing = true;
			lvMapping.Items.Clear();
			for (int i = 0; i < m_asFields.Length; i++)
			{
				m_anMap[i] = -1;
				lvMapping.Items.Add(new ListViewItem(new string[] { m_asFields[i], "" }));
			}
			cbFileColumn.Items.Clear();
			// Item 0 is the blank choice meaning unmapped, so a combo index is always the column
			// index plus one.
			cbFileColumn.Items.Add("");
			cbFileColumn.Items.AddRange(m_asColumns);
			m_bShowing = false;
			// Selecting the first row fires lvMapping_SelectedIndexChanged, which shows that
			// field's blank mapping in the combo.
			lvMapping.Items[0].Selected = true;
			return true;
		}

		/// <summary>A line's values: split at the delimiter outside double quotes ("" is a quote).</summary>
		private string[] Split(string sLine)
		{
			if (m_cDelimiter == '\0')
			{
				return new string[] { sLine };
			}
			ArrayList alValues = new ArrayList();
			StringBuilder sbValue = new StringBuilder();
			bool bQuoted = false;
			for (int i = 0; i < sLine.Length; i++)
			{
				// Inside quotes a doubled quote yields one quote and skips the second; e.g.
				// "a""b",c gives a"b and c.
				if (sLine[i] == '"' && bQuoted && i + 1 < sLine.Length && sLine[i + 1] == '"')
				{
					sbValue.Append(sLine[++i]);
				}
				else if (sLine[i] == '"')
				{
					// Quotes are dropped from the value, and a quote in the middle of a value also
					// toggles, so ab"c,d"e gives the single value abc,de.
					bQuoted = !bQuoted;
				}
				else if (sLine[i] == m_cDelimiter && !bQuoted)
				{
					alValues.Add(sbValue.ToString());
					sbValue.Length = 0;
				}
				else
				{
					sbValue.Append(sLine[i]);
				}
			}
			// The last value is always added, so n delimiters give n+1 values and a trailing
			// delimiter gives a trailing empty value.
			alValues.Add(sbValue.ToString());
			return (string[])alValues.ToArray(typeof(string));
		}

		private void lvMapping_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (lvMapping.SelectedIndices.Count > 0)
			{
				m_bShowing = true;
				// A map value of -1 selects item 0, the blank choice.
				cbFileColumn.SelectedIndex = m_anMap[lvMapping.SelectedIndices[0]] + 1;
				m_bShowing = false;
			}
		}

		/// <summary>Maps the chosen field to the chosen column, which no other field may have.</summary>
		private void cbFileColumn_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_bShowing || lvMapping.SelectedIndices.Count == 0)
			{
				return;
			}
			int nField = lvMapping.SelectedIndices[0];
			int nColumn = cbFileColumn.SelectedIndex - 1;
			// A column already mapped to a different field is refused; re-choosing a field's own
			// column is allowed.
			if (nColumn >= 0 && Array.IndexOf(m_anMap, nColumn) >= 0 && Array.IndexOf(m_anMap, nColumn) != nField)
			{
				MessageBox.Show(WtLanguageStrings.IMPEXP_ALREADYMAPPED, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				// Re-running the selection handler puts the combo back on the field's stored
				// column without remapping.
				lvMapping_SelectedIndexChanged(sender, e);
				return;
			}
			Map(nField, nColumn);
		}

		private void Map(int nField, int nColumn)
		{
			m_anMap[nField] = nColumn;
			lvMapping.Items[nField].SubItems[1].Text = nColumn < 0 ? "" : m_asColumns[nColumn];
		}

		/// <summary>
		/// Maps each field to the header that names it: its column name with or without "emp_", or
		/// its property name, in any case, spaces and underscores aside (emp_fname: "emp_fname",
		/// "FName", "Emp FName"). Without headers the columns are mapped in the fields' order.
		/// </summary>
		private void btnAutoMap_Click(object sender, System.EventArgs e)
		{
			for (int nField = 0; nField < m_asFields.Length; nField++)
			{
				// For example, "emp_fname" becomes "empfname". The header "Emp FName" lowercases
				// to the same string. "FName" matches "empfname" with its first three letters
				// removed.
				string sField = m_asFields[nField].Replace("_", "");
				// Without headers, field n takes column n if it exists; with three columns only
				// emp_id, badge_no and emp_fname are mapped.
				int nColumn = m_bHeaders ? -1 : (nField < m_asColumns.Length ? nField : -1);
				// The loop stops at the first matching header.
				for (int i = 0; m_bHeaders && i < m_asColumns.Length && nColumn < 0; i++)
				{
					string sHeader = m_asColumns[i].Replace(" ", "").Replace("_", "").ToLowerInvariant();
					if (sHeader == sField || (sField.StartsWith("emp") && sHeader == sField.Substring(3)))
					{
						nColumn = i;
					}
				}
				// Every field is remapped, so earlier manual choices are overwritten and fields
				// with no match are cleared.
				Map(nField, nColumn);
			}
			// Refreshes the combo for the selected field after the mapping changed.
			lvMapping_SelectedIndexChanged(sender, e);
		}
		#endregion

		#region 				___________the package
		/// <summary>
		/// Opens the link to the package (its settings: WtQbManager) and lists its employees and wage
		/// payroll items; the link is closed again.
		/// </summary>
		private bool LoadFromQuickBooks()
		{
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				WtQbManager.OpenQuickBooksConnection();
			}
			catch (Exception ex)
			{
				MessageBox.Show(WtLanguageStrings.IMPEXP_CANNOTESTABLISHAQUICKBOOKSCONNECTION + "\n" + QuickBooksError(ex), WtLanguageStrings.IMPEXP_QUICKBOOKSERROR,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				// This return comes before the try whose finally closes the link, so closing is
				// only attempted after a successful open.
				return false;
			}
			try
			{
				SetStatusPanel1Text(WtLanguageStrings.IMPEXP_LOADINGQUICKBOOKSEMPLOYEES);
				m_qbEmployees = new WtQbEmployee().GetAllEmployees();
				clbEmployees.Items.Clear();
				// Items are added in row order, so a checked index equals the row in
				// m_qbEmployees, which the import relies on.
				for (int nRow = 0; nRow < m_qbEmployees.RowCount; nRow++)
				{
					clbEmployees.Items.Add(QbEmployeeName(nRow));
				}

				SetStatusPanel1Text(WtLanguageStrings.IMPEXP_LOADINGPAYROLLCODESFROMQUICKBOOKS);
				m_qbPayrollItems = new WtQbWagePayrollItem().GetAllPayrollItems();
				clbPayrollItems.Items.Clear();
				for (int nRow = 0; nRow < m_qbPayrollItems.RowCount; nRow++)
				{
					clbPayrollItems.Items.Add(m_qbPayrollItems.GetValueAsString((int)WtEnumQbPayrollItemColumns.C_PayrollItem_Name, nRow));
				}
				SetStatusPanel1Text("");
				return true;
			}
			catch (Exception ex)
			{
				SetStatusPanel1Text("");
				MessageBox.Show(QuickBooksError(ex), WtLanguageStrings.IMPEXP_QUICKBOOKSERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			finally
			{
				// The import reads only the lists loaded here, so the link is not needed after
				// this point.
				WtQbManager.CloseQuickBooksConnection();
			}
		}

		private static string QuickBooksError(Exception ex)
		{
			// A WtQbException gets the manager's verbose text; any other exception gets its own
			// message.
			return ex is WtQbException ? WtQbManager.GetWtQbExceptionVerboseErrorMessage((WtQbException)ex) : ex.Message;
		}

		private string QbEmployeeName(int nRow)
		{
			// "Last, First" serves both as the list entry and as the row label in import errors.
			return m_qbEmployees.GetValueAsString((int)WtEnumQbEmployeeColumns.LASTNAME, nRow) + ", " +
				m_qbEmployees.GetValueAsString((int)WtEnumQbEmployeeColumns.FIRSTNAME, nRow);
		}
		#endregion

		#region 				___________the import
		private void StartImport(ThreadStart import)
		{
			m_alErrors = new ArrayList();
			GoToStep(kStepImport);
			// Cancel stays disabled while the worker runs; ImportFinished enables it again.
			WtCancelButton.Enabled = false;
			lblPerformingImport.Visible = radioButton1.Checked;
			lblPerformingImportFromQuickBooks.Visible = !radioButton1.Checked;
			lblPleaseWait.Visible = true;
			lblImportFromFileFinished.Visible = lblImportFromQuickBooksFinished.Visible = tbErrors.Visible = false;
			progressBar1.Value = 0;

			// Set before the thread starts and cleared in ImportFinished on the UI thread.
			m_bThreadAlive = true;
			m_tProcess = new Thread(import);
			m_tProcess.Start();
		}

		/// <summary>Each line of the file (after the headers) becomes an employee.</summary>
		private void ImportFromFile()
		{
			try
			{
				// The whole file is read again here, and the header line is skipped by nFirst.
				string[] asLines = File.ReadAllLines(m_sFile);
				int nFirst = m_bHeaders ? 1 : 0;
				for (int nLine = nFirst; nLine < asLines.Length; nLine++)
				{
					// Progress counts only data lines; with a header and four rows it shows 0, 25,
					// 50, 75, and ImportFinished fills the bar.
					Progress(nLine - nFirst, asLines.Length - nFirst);
					// Blank lines are skipped without an error.
					if (asLines[nLine].Trim() == "")
					{
						continue;
					}
					string[] asValues = Split(asLines[nLine]);
					WtEmployee emp = EmployeeRules.New();
					string sError = null;
					// Setting stops at the first field that fails; that error passes to
					// AddEmployee, which lists the row instead of inserting it.
					for (int nField = 0; nField < m_asFields.Length && sError == null; nField++)
					{
						int nColumn = m_anMap[nField];
						// A short row or an unmapped field gives "", which leaves the value
						// EmployeeRules.New() set.
						string sValue = nColumn >= 0 && nColumn < asValues.Length ? asValues[nColumn].Trim() : "";
						try
						{
							if (sValue != "")
							{
								emp.SetFieldValue(m_asFields[nField], sValue);
							}
						}
						catch (Exception)
						{
							sError = m_asFields[nField] + " " + sValue;
						}
					}
					// The row label is the one-based line number in the file, counting the header;
					// the second data line under a header is "3".
					AddEmployee(emp, (nLine + 1).ToString(), sError);
				}
			}
			catch (Exception ex)
			{
				// A failure outside a single row, such as reading the file, ends the loop, and
				// only this message is added.
				m_alErrors.Add(WtLanguageStrings.IMPEXP_ERRORDURINGIMPORT + ": " + ex.Message);
			}
			finally
			{
				// The finally ensures the result is shown on the UI thread even after a failure.
				BeginInvoke(new MethodInvoker(ImportFinished));
			}
		}

		/// <summary>The chosen employees, then the chosen wage items (as payroll codes).</summary>
		private void ImportFromQuickBooks()
		{
			try
			{
				// Employees and wage items share one progress scale.
				int nDone = 0, nTotal = m_alEmployeeRows.Count + m_alPayrollItemRows.Count;
				foreach (int nRow in m_alEmployeeRows)
				{
					Progress(nDone++, nTotal);
					WtEmployee emp = EmployeeRules.New();
					emp.EmpFname = m_qbEmployees.GetValueAsString((int)WtEnumQbEmployeeColumns.FIRSTNAME, nRow).Trim();
					emp.EmpMname = m_qbEmployees.GetValueAsString((int)WtEnumQbEmployeeColumns.MIDDLENAME, nRow).Trim();
					emp.EmpLname = m_qbEmployees.GetValueAsString((int)WtEnumQbEmployeeColumns.LASTNAME, nRow).Trim();
					// This list id links the employee to the package's entry, and AddEmployee
					// refuses one already held by an active employee.
					emp.QbEntityrefListid = m_qbEmployees.GetValueAsString((int)WtEnumQbEmployeeColumns.LISTID, nRow);
					AddEmployee(emp, QbEmployeeName(nRow), null);
				}

				// The status bar belongs to the UI thread, so the text is set through BeginInvoke.
				BeginInvoke(new MethodInvoker(delegate { SetStatusPanel1Text(WtLanguageStrings.IMPEXP_IMPORTINGPAYROLLCODESINTOWASPTIME); }));
				foreach (int nRow in m_alPayrollItemRows)
				{
					Progress(nDone++, nTotal);
					AddPayrollCode(m_qbPayrollItems.GetValueAsString((int)WtEnumQbPayrollItemColumns.C_PayrollItem_Name, nRow),
						m_qbPayrollItems.GetValueAsString((int)WtEnumQbPayrollItemColumns.C_PayrollItem_ListID, nRow));
				}
			}
			catch (Exception ex)
			{
				m_alErrors.Add(WtLanguageStrings.IMPEXP_ERRORDURINGIMPORT + ": " + ex.Message);
			}
			finally
			{
				BeginInvoke(new MethodInvoker(ImportFinished));
			}
		}

		/// <summary>
		/// Inserts a new employee in one transaction as the employee form saves one: first and last
		/// name required; employee id, badge (the employee id when none is given; a number, padded to
		/// 13 digits for LORRITOR) and the package's list id unique among active employees; the seat
		/// check. A row that can't be imported is listed with the column that stops it.
		/// </summary>
		private void AddEmployee(WtEmployee emp, string sRow, string sError)
		{
			SqlConnection conn = null;
			SqlTransaction tran = null;
			try
			{
				decimal dBadge;
				// With no badge given, the employee id is used, e.g. id 42 gives badge "42".
				if (sError == null && emp.BadgeNo.Trim() == "")
				{
					emp.BadgeNo = emp.EmpId.ToString();
				}
				if (sError == null && global::PelmeviaTime.Members.IsLORRITOR)
				{
					// For example, "42" becomes "0000000000042".
					emp.BadgeNo = emp.BadgeNo.Trim().PadLeft(13, '0');
				}
				if (sError == null && emp.EmpFname.Trim() == "")
				{
					sError = "emp_fname";
				}
				if (sError == null && emp.EmpLname.Trim() == "")
				{
					sError = "emp_lname";
				}
				if (sError == null && emp.EmpId <= 0)
				{
					sError = "emp_id " + emp.EmpId;
				}
				// The badge must parse as a decimal above zero, so "A12" and "0" are both refused.
				if (sError == null && (!decimal.TryParse(emp.BadgeNo, out dBadge) || dBadge <= 0))
				{
					sError = "badge_no " + emp.BadgeNo;
				}

				// The transaction is begun even when a check already failed; it is rolled back
				// below before the row is listed.
				conn = WtDbConnectionMgr.GetSqlConnection();
				tran = conn.BeginTransaction();
				// The uniqueness checks run inside the transaction and count only active employees
				// (see InUse).
				if (sError == null && InUse(conn, tran, WtEmployee.sEMP_ID, emp.EmpId))
				{
					sError = "emp_id " + emp.EmpId;
				}
				if (sError == null && InUse(conn, tran, WtEmployee.sBADGE_NO, emp.BadgeNo))
				{
					sError = "badge_no " + emp.BadgeNo;
				}
				// An empty list id is not checked for uniqueness.
				if (sError == null && emp.QbEntityrefListid != "" && InUse(conn, tran, "qb_entityref_listid", emp.QbEntityrefListid))
				{
					sError = "qb_entityref_listid " + emp.QbEntityrefListid;
				}
				if (sError != null)
				{
					tran.Rollback();
					m_alErrors.Add(WtLanguageStrings.IMPEXP_EMPLOYEECANNOTBEIMPORT + " " + sRow + ": " + sError);
					return;
				}

				// With the keys cleared and emp_key named as the identity and nulled, the database
				// assigns the key on insert.
				emp.ClearKeys();
				emp.IdentityColumn = WtEmployee.sEMP_KEY;
				emp.NullColumn(WtEmployee.sEMP_KEY);
				emp.Insert(conn, tran);
				// The seat check runs after the insert within the same transaction, so exceeding
				// the limit throws and the catch rolls the insert back.
				if (!EmployeeRules.CheckAllowedLicensesEmployees(conn, tran))
				{
					throw new Exception("Out of licenses.  Please go to the Help and About menu to view your licenses");
				}
				tran.Commit();
			}
			catch (Exception ex)
			{
				// tran is null when the connection or transaction could not be opened.
				if (tran != null)
				{
					tran.Rollback();
				}
				m_alErrors.Add(WtLanguageStrings.IMPEXP_EMPLOYEECANNOTBEIMPORT + " " + sRow + ": " + ex.Message);
			}
			finally
			{
				WtDbConnectionMgr.CloseConnection(conn);
			}
		}

		private static bool InUse(SqlConnection conn, SqlTransaction tran, string sColumn, object oValue)
		{
			WtSqlSelect select = new WtSqlSelect();
			select.AddFromTable("employee");
			select.AddSelectColumn(WtEmployee.sEMP_KEY);
			select.AddWhereCriteria(sColumn, "=", oValue);
			// Only rows with record_status 1 count as in use.
			select.AddWhereCriteria(WtEmployee.sRECORD_STATUS + "=1");
			return select.ExecuteSql(conn, tran).RowCount > 0;
		}

		/// <summary>
		/// Links a wage item to the payroll code already linked to it, else to the code of its name,
		/// else to a new code of its name.
		/// </summary>
		private void AddPayrollCode(string sName, string sListId)
		{
			try
			{
				// The list id is tried first so that a renamed item keeps its link; the name is
				// the fallback, and both lookups consider active codes only.
				WtPayrollCodes code = FindPayrollCode("qb_entityref_listid", sListId) ?? FindPayrollCode("paycd_payroll_cd", sName);
				if (code != null)
				{
					// The lookup keys are replaced by paycd_id before Update.
					code.ClearKeys();
					code.AddKeyField("paycd_id");
					code.QbEntityrefListid = sListId;
					code.Update();
					return;
				}
				WtSqlSelect select = new WtSqlSelect();
				select.AddFromTable("payroll_codes");
				// The next id is the highest plus one, or 1 when the table is empty.
				select.AddSelectColumn("coalesce(max(paycd_id), 0) + 1 as next_id");
				code = new WtPayrollCodes();
				code.PaycdId = select.ExecuteSql().GetValueAsInt("next_id", 0);
				// The name is cut to 50 characters for the code and to 40 for the description.
				code.PaycdPayrollCd = sName.Length > 50 ? sName.Substring(0, 50) : sName;
				code.PaycdDesc = sName.Length > 40 ? sName.Substring(0, 40) : sName;
				code.QbEntityrefListid = sListId;
				code.RecordStatus = 1;
				code.Insert();
			}
			catch (Exception ex)
			{
				// A failed item is listed by its name, and the remaining items go on.
				m_alErrors.Add(sName + ": " + ex.Message);
			}
		}

		private static WtPayrollCodes FindPayrollCode(string sColumn, string sValue)
		{
			WtPayrollCodes code = new WtPayrollCodes();
			// With retrieve errors off, an item that is not found makes Retrieve return false, and
			// the method returns null.
			code.ShouldThrowRetrieveError = false;
			code.AddKeyField(sColumn);
			code.SetFieldValue(sColumn, sValue);
			code.AddKeyField("record_status");
			code.RecordStatus = 1;
			return code.Retrieve() ? code : null;
		}

		private void Progress(int nDone, int nTotal)
		{
			// Integer percent, e.g. 3 of 8 gives 37; an empty total shows 0.
			BeginInvoke(new MethodInvoker(delegate { progressBar1.Value = nTotal > 0 ? nDone * 100 / nTotal : 0; }));
		}

		/// <summary>Shows the result: the rows that could not be imported, or that all went well.</summary>
		private void ImportFinished()
		{
			m_bThreadAlive = false;
			// The bar is filled even if the last Progress call stopped short of 100.
			progressBar1.Value = progressBar1.Maximum;
			lblPerformingImport.Visible = lblPerformingImportFromQuickBooks.Visible = lblPleaseWait.Visible = false;
			lblImportFromFileFinished.Visible = radioButton1.Checked;
			lblImportFromQuickBooksFinished.Visible = !radioButton1.Checked;
			tbErrors.Lines = (string[])m_alErrors.ToArray(typeof(string));
			// The error box is shown only when some rows failed.
			tbErrors.Visible = m_alErrors.Count > 0;
			SetStatusPanel1Text(m_alErrors.Count > 0 ? WtLanguageStrings.IMPEXP_ERRORSDURINGIMPORTDETAILS : WtLanguageStrings.IMPEXP_OPERATIONCOMPLETEDSUCCESSFULLY);
			WtCancelButton.Enabled = true;
		}
		#endregion
	}
}
