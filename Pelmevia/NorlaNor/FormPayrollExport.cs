/*
 * Collects the form's choice of dates and employee filter and hands it, with the stored export
 * type, file and company id, to ExportPayroll. ExportPayroll either writes one text file or opens
 * the accounting package and adds time entries. ReadSettings, GetEmployees and ExportPayroll are
 * static and internal, so other code can call them with the same arguments and no form. For text
 * output, WriteEmployee decides how many records an employee gets from the type's record kind, and
 * WriteRecord builds each line from the type's fields in order. The dialog closes only when the
 * export returns a count of zero or more.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Pelmevia.DataAccess;
using Pelmevia.Generated;
using Pelmevia.QBConnect;
using Pelmevia.QuickBooks;
using Pelmevia.Utility;
using PelviRix;
using WtDualObject = Pelmevia.Utility.PelmeviaMembers.WtDualObject;

namespace Pelmevia.NorlaNor
{
	/// <summary>
	/// Payroll export (Tools > Payroll Export, the Payroll button): the hours of a pay period (the
	/// current or the previous one, or dates of one's own), of the employees of a department or a
	/// group (all when none is chosen), written in the export type system setup keeps to its file,
	/// or sent to the accounting package as time entries. PECommandLine runs the same export.
	/// </summary>
	public class FormPayrollExport : Form
	{
		private GroupBox gbPeriod;
		private Label lblPeriodInfo;
		private ComboBox cbPayPeriod;
		private Label lblOr;
		private Label lblFrom;
		private DateTimePicker dtFrom;
		private Label lblTo;
		private DateTimePicker dtTo;
		private Label dtFromInfo;
		private GroupBox gbEmployees;
		private Label lblFilterInfo;
		private Label lblFilterDept;
		private ComboBox cbDepartment;
		private Label lblFilterGroup;
		private ComboBox cbGroup;
		private GroupBox groupBox4;
		private TextBox tbFile;
		private Button button1;
		private CheckBox cbShow;
		private Button btnExport;
		private Button btnCancel;
		private Button btnHelp;

		/// <summary>The stored settings of system setup: export type, file, company id.</summary>
		private string m_sType = "";
		private string m_sCompanyId = "";
		/// <summary>
		/// Set while a pay period's dates are written into the pickers, so their ValueChanged
		/// handler does not take them as the user's own dates and clear the period choice.
		/// </summary>
		private bool m_bSettingDates;

		public FormPayrollExport()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.gbPeriod = new System.Windows.Forms.GroupBox();
			this.lblPeriodInfo = new System.Windows.Forms.Label();
			this.cbPayPeriod = new System.Windows.Forms.ComboBox();
			this.lblOr = new System.Windows.Forms.Label();
			this.lblFrom = new System.Windows.Forms.Label();
			this.dtFrom = new System.Windows.Forms.DateTimePicker();
			this.lblTo = new System.Windows.Forms.Label();
			this.dtTo = new System.Windows.Forms.DateTimePicker();
			this.dtFromInfo = new System.Windows.Forms.Label();
			this.gbEmployees = new System.Windows.Forms.GroupBox();
			this.lblFilterInfo = new System.Windows.Forms.Label();
			this.lblFilterDept = new System.Windows.Forms.Label();
			this.cbDepartment = new System.Windows.Forms.ComboBox();
			this.lblFilterGroup = new System.Windows.Forms.Label();
			this.cbGroup = new System.Windows.Forms.ComboBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.tbFile = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.cbShow = new System.Windows.Forms.CheckBox();
			this.btnExport = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.gbPeriod.SuspendLayout();
			this.gbEmployees.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbPeriod
			// 
			this.gbPeriod.Controls.Add(this.lblPeriodInfo);
			this.gbPeriod.Controls.Add(this.cbPayPeriod);
			this.gbPeriod.Controls.Add(this.lblOr);
			this.gbPeriod.Controls.Add(this.lblFrom);
			this.gbPeriod.Controls.Add(this.dtFrom);
			this.gbPeriod.Controls.Add(this.lblTo);
			this.gbPeriod.Controls.Add(this.dtTo);
			this.gbPeriod.Controls.Add(this.dtFromInfo);
			this.gbPeriod.Location = new System.Drawing.Point(12, 12);
			this.gbPeriod.Name = "gbPeriod";
			this.gbPeriod.Size = new System.Drawing.Size(440, 150);
			this.gbPeriod.TabIndex = 0;
			this.gbPeriod.TabStop = false;
			this.gbPeriod.Text = "**Pay Period";
			// 
			// lblPeriodInfo
			// 
			this.lblPeriodInfo.Location = new System.Drawing.Point(12, 20);
			this.lblPeriodInfo.Name = "lblPeriodInfo";
			this.lblPeriodInfo.Size = new System.Drawing.Size(416, 30);
			this.lblPeriodInfo.TabIndex = 0;
			this.lblPeriodInfo.Text = "**Export the hours of a pay period.";
			// 
			// cbPayPeriod
			// 
			this.cbPayPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPayPeriod.Location = new System.Drawing.Point(12, 54);
			this.cbPayPeriod.Name = "cbPayPeriod";
			this.cbPayPeriod.Size = new System.Drawing.Size(200, 21);
			this.cbPayPeriod.TabIndex = 1;
			this.cbPayPeriod.SelectedIndexChanged += new System.EventHandler(this.cbPayPeriod_SelectedIndexChanged);
			// 
			// lblOr
			// 
			this.lblOr.Location = new System.Drawing.Point(224, 57);
			this.lblOr.Name = "lblOr";
			this.lblOr.Size = new System.Drawing.Size(40, 16);
			this.lblOr.TabIndex = 2;
			this.lblOr.Text = "**or";
			// 
			// lblFrom
			// 
			this.lblFrom.Location = new System.Drawing.Point(12, 87);
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Size = new System.Drawing.Size(50, 16);
			this.lblFrom.TabIndex = 3;
			this.lblFrom.Text = "**From:";
			// 
			// dtFrom
			// 
			this.dtFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtFrom.Location = new System.Drawing.Point(64, 84);
			this.dtFrom.Name = "dtFrom";
			this.dtFrom.Size = new System.Drawing.Size(120, 20);
			this.dtFrom.TabIndex = 4;
			this.dtFrom.ValueChanged += new System.EventHandler(this.dtFrom_ValueChanged);
			// 
			// lblTo
			// 
			this.lblTo.Location = new System.Drawing.Point(224, 87);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(40, 16);
			this.lblTo.TabIndex = 5;
			this.lblTo.Text = "**To:";
			// 
			// dtTo
			// 
			this.dtTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtTo.Location = new System.Drawing.Point(268, 84);
			this.dtTo.Name = "dtTo";
			this.dtTo.Size = new System.Drawing.Size(120, 20);
			this.dtTo.TabIndex = 6;
			this.dtTo.ValueChanged += new System.EventHandler(this.dtFrom_ValueChanged);
			// 
			// dtFromInfo
			// 
			this.dtFromInfo.Location = new System.Drawing.Point(12, 112);
			this.dtFromInfo.Name = "dtFromInfo";
			this.dtFromInfo.Size = new System.Drawing.Size(416, 30);
			this.dtFromInfo.TabIndex = 7;
			this.dtFromInfo.Text = "**Dates of your own make a pay period of your own.";
			// 
			// gbEmployees
			// 
			this.gbEmployees.Controls.Add(this.lblFilterInfo);
			this.gbEmployees.Controls.Add(this.lblFilterDept);
			this.gbEmployees.Controls.Add(this.cbDepartment);
			this.gbEmployees.Controls.Add(this.lblFilterGroup);
			this.gbEmployees.Controls.Add(this.cbGroup);
			this.gbEmployees.Location = new System.Drawing.Point(12, 170);
			this.gbEmployees.Name = "gbEmployees";
			this.gbEmployees.Size = new System.Drawing.Size(440, 110);
			this.gbEmployees.TabIndex = 1;
			this.gbEmployees.TabStop = false;
			this.gbEmployees.Text = "**Employees";
			// 
			// lblFilterInfo
			// 
			this.lblFilterInfo.Location = new System.Drawing.Point(12, 20);
			this.lblFilterInfo.Name = "lblFilterInfo";
			this.lblFilterInfo.Size = new System.Drawing.Size(416, 30);
			this.lblFilterInfo.TabIndex = 0;
			this.lblFilterInfo.Text = "**Export the employees of a department or of a group, or all of them.";
			// 
			// lblFilterDept
			// 
			this.lblFilterDept.Location = new System.Drawing.Point(12, 57);
			this.lblFilterDept.Name = "lblFilterDept";
			this.lblFilterDept.Size = new System.Drawing.Size(80, 16);
			this.lblFilterDept.TabIndex = 1;
			this.lblFilterDept.Text = "**Department:";
			// 
			// cbDepartment
			// 
			this.cbDepartment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDepartment.Location = new System.Drawing.Point(96, 54);
			this.cbDepartment.Name = "cbDepartment";
			this.cbDepartment.Size = new System.Drawing.Size(200, 21);
			this.cbDepartment.TabIndex = 2;
			this.cbDepartment.SelectedIndexChanged += new System.EventHandler(this.cbDepartment_SelectedIndexChanged);
			// 
			// lblFilterGroup
			// 
			this.lblFilterGroup.Location = new System.Drawing.Point(12, 84);
			this.lblFilterGroup.Name = "lblFilterGroup";
			this.lblFilterGroup.Size = new System.Drawing.Size(80, 16);
			this.lblFilterGroup.TabIndex = 3;
			this.lblFilterGroup.Text = "**Group:";
			// 
			// cbGroup
			// 
			this.cbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbGroup.Location = new System.Drawing.Point(96, 81);
			this.cbGroup.Name = "cbGroup";
			this.cbGroup.Size = new System.Drawing.Size(200, 21);
			this.cbGroup.TabIndex = 4;
			this.cbGroup.SelectedIndexChanged += new System.EventHandler(this.cbGroup_SelectedIndexChanged);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.tbFile);
			this.groupBox4.Controls.Add(this.button1);
			this.groupBox4.Controls.Add(this.cbShow);
			this.groupBox4.Location = new System.Drawing.Point(12, 288);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(440, 76);
			this.groupBox4.TabIndex = 2;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "**Export File";
			// 
			// tbFile
			// 
			this.tbFile.Location = new System.Drawing.Point(12, 20);
			this.tbFile.Name = "tbFile";
			this.tbFile.Size = new System.Drawing.Size(340, 20);
			this.tbFile.TabIndex = 0;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(358, 18);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(70, 23);
			this.button1.TabIndex = 1;
			this.button1.Text = "**Browse";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// cbShow
			// 
			this.cbShow.Location = new System.Drawing.Point(12, 48);
			this.cbShow.Name = "cbShow";
			this.cbShow.Size = new System.Drawing.Size(416, 20);
			this.cbShow.TabIndex = 2;
			this.cbShow.Text = "**Show the file when the export is done";
			// 
			// btnExport
			// 
			this.btnExport.Location = new System.Drawing.Point(214, 376);
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size(75, 23);
			this.btnExport.TabIndex = 3;
			this.btnExport.Text = "**&Export";
			this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(295, 376);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "**Cancel";
			// 
			// btnHelp
			// 
			this.btnHelp.Location = new System.Drawing.Point(376, 376);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(75, 23);
			this.btnHelp.TabIndex = 5;
			this.btnHelp.Text = "**&Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// FormPayrollExport
			// 
			this.AcceptButton = this.btnExport;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(464, 411);
			this.Controls.Add(this.gbPeriod);
			this.Controls.Add(this.gbEmployees);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.btnExport);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnHelp);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormPayrollExport";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "**Payroll Export";
			this.Load += new System.EventHandler(this.FormPayrollExport_Load);
			this.gbPeriod.ResumeLayout(false);
			this.gbEmployees.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.ResumeLayout(false);
		}

		private void FormPayrollExport_Load(object sender, System.EventArgs e)
		{
			PelmeviaLanguageStringBuilder.GetLanguageStrings(this, "PAYEX");
			this.Icon = PelmeviaMembers.AppIcon;

			string sFile = "";
			// When the globals row can't be retrieved, the three values keep their empty starting
			// values.
			ReadSettings(ref m_sType, ref sFile, ref m_sCompanyId);
			tbFile.Text = sFile;

			// the current and the previous pay period, by their dates
			for (int nOffset = 0; nOffset >= -1; nOffset--)
			{
				// Offset 0 is the current period and -1 the previous one. Each item's Id keeps its
				// offset, so the dates can be looked up again when the item is selected.
				DateTime dtStart = DateTime.MinValue, dtEnd = DateTime.MinValue;
				PE_UtilFunc.PE_PayrollPP(nOffset, ref dtStart, ref dtEnd);
				WtDualObject period = new WtDualObject();
				period.Id = nOffset;
				period.Name = dtStart.ToShortDateString() + " - " + dtEnd.ToShortDateString();
				cbPayPeriod.Items.Add(period);
			}
			// Index 1 is the item with offset -1, so the previous pay period is the default;
			// selecting it fires cbPayPeriod_SelectedIndexChanged, which fills both date pickers.
			cbPayPeriod.SelectedIndex = 1;

			AddItems(cbDepartment, "department", "dept_id", "dept_name");
			AddItems(cbGroup, "groups", "grp_id", "grp_name");
		}

		/// <summary>An empty item (all), then the active rows of the table by name.</summary>
		private static void AddItems(ComboBox cb, string sTable, string sId, string sName)
		{
			// The first item is the empty choice; the handlers and btnExport treat index 0 as no
			// filter and never read its Id.
			cb.Items.Add(new WtDualObject());
			WtSqlSelect sel = new WtSqlSelect();
			sel.AddFromTable(sTable);
			sel.AddSelectColumn(sId);
			sel.AddSelectColumn(sName);
			sel.AddWhereCriteria("record_status", "=", 1);
			sel.SetOrderBy(sName);
			WtSqlResults res = sel.ExecuteSql();
			for (int i = 0; i < res.RowCount; i++)
			{
				WtDualObject item = new WtDualObject();
				item.Id = (int)res.GetValueAsDecimal(sId, i);
				item.Name = res.GetValueAsString(sName, i);
				cb.Items.Add(item);
			}
			// Selecting the empty item fires the combo's SelectedIndexChanged; with index 0 the
			// filter handlers change nothing.
			cb.SelectedIndex = 0;
		}

		private void cbPayPeriod_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Setting SelectedIndex to -1 in dtFrom_ValueChanged also fires this handler; there is
			// no period then, and the pickers keep the user's dates.
			if (cbPayPeriod.SelectedIndex < 0)
				return;
			DateTime dtStart = DateTime.MinValue, dtEnd = DateTime.MinValue;
			PE_UtilFunc.PE_PayrollPP(((WtDualObject)cbPayPeriod.SelectedItem).Id, ref dtStart, ref dtEnd);
			m_bSettingDates = true;
			dtFrom.Value = dtStart;
			dtTo.Value = dtEnd;
			m_bSettingDates = false;
		}

		/// <summary>Dates of the user's own: no pay period chosen.</summary>
		private void dtFrom_ValueChanged(object sender, System.EventArgs e)
		{
			// dtTo shares this handler, so a change to either date clears the period choice, and
			// btnExport then passes bCustomPP as true.
			if (!m_bSettingDates)
				cbPayPeriod.SelectedIndex = -1;
		}

		private void cbDepartment_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// A department and a group exclude each other: choosing one resets the other to its
			// empty item. The reset fires the other handler with index 0, which does nothing, so
			// the two handlers don't loop.
			if (cbDepartment.SelectedIndex > 0)
				cbGroup.SelectedIndex = 0;
		}

		private void cbGroup_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (cbGroup.SelectedIndex > 0)
				cbDepartment.SelectedIndex = 0;
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.FileName = tbFile.Text;
			// The file is only chosen here and is written at export time, where the StreamWriter
			// replaces any existing file, so no overwrite prompt is shown.
			dlg.OverwritePrompt = false;
			if (dlg.ShowDialog(this) == DialogResult.OK)
				tbFile.Text = dlg.FileName;
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			PelmeviaHelp.ShowHelpTopic(3);
		}

		private void btnExport_Click(object sender, System.EventArgs e)
		{
			// Index 0 or no selection gives 0, which GetEmployees reads as no filter.
			int nDept = cbDepartment.SelectedIndex > 0 ? ((WtDualObject)cbDepartment.SelectedItem).Id : 0;
			int nGroup = cbGroup.SelectedIndex > 0 ? ((WtDualObject)cbGroup.SelectedItem).Id : 0;
			this.Cursor = Cursors.WaitCursor;
			// The employee keys are fetched once before the export starts. A negative result means
			// ExportPayroll has already shown its message, so the dialog stays open with the same
			// choices.
			int nExported = ExportPayroll(m_sType, tbFile.Text.Trim(), m_sCompanyId, dtFrom.Value.Date, dtTo.Value.Date,
				cbPayPeriod.SelectedIndex < 0, GetEmployees(nDept, nGroup));
			this.Cursor = Cursors.Default;
			if (nExported < 0)
				return;
			// The file is shown only if it exists, which an accounting export need not produce.
			// Process.Start opens it with its associated program; a failure there is only logged,
			// and the export still counts as done.
			if (cbShow.Checked && File.Exists(tbFile.Text.Trim()))
			{
				try
				{
					System.Diagnostics.Process.Start(tbFile.Text.Trim());
				}
				catch (Exception ex)
				{
					PelmeviaLogger.Log(WtLogLevel.Error, "Payroll export: the file can't be shown: " + ex.Message);
				}
			}
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>The payroll export settings system setup keeps in globals: type, file and company id.</summary>
		internal static void ReadSettings(ref string sType, ref string sFile, ref string sCompanyId)
		{
			WtGlobals globals = new WtGlobals();
			globals.AddKeyField("sys_id");
			// Only the globals row with sys_id 1 is read. If Retrieve fails, the ref arguments
			// keep the caller's values; null columns become empty strings.
			globals.SysId = 1;
			if (globals.Retrieve())
			{
				sType = (globals.SysPayrollExport ?? "").Trim();
				sFile = (globals.SysPayrollFile ?? "").Trim();
				sCompanyId = (globals.SysPayrollCompanyId ?? "").Trim();
			}
		}

		/// <summary>The active employees of the department or group (0: any) that are not kept out of the payroll export.</summary>
		internal static List<int> GetEmployees(int nDept, int nGroup)
		{
			WtSqlSelect sel = new WtSqlSelect();
			sel.AddFromTable("employee");
			sel.AddSelectColumn("emp_key");
			sel.AddWhereCriteria("record_status", "=", 1);
			sel.AddWhereCriteria("status", "=", "A");
			// An employee is left out only where never_export_payroll is set; coalesce turns a
			// null flag into 'F', so it counts as not set.
			sel.AddWhereCriteria("coalesce(never_export_payroll, 'F')", "<>", true);
			// A filter of zero adds no criterion, so both zero gives all active employees. Keys
			// come back ordered by last name, then first name, which is also the order in which
			// records are written.
			if (nDept > 0)
				sel.AddWhereCriteria("dept_id", "=", nDept);
			if (nGroup > 0)
				sel.AddWhereCriteria("group_id", "=", nGroup);
			sel.SetOrderBy("emp_lname, emp_fname");
			WtSqlResults res = sel.ExecuteSql();
			List<int> keys = new List<int>();
			for (int i = 0; i < res.RowCount; i++)
				keys.Add(res.GetValueAsInt("emp_key", i));
			return keys;
		}

		/// <summary>
		/// Exports the hours of the employees from dtFrom to dtTo (bCustomPP: not a pay period of the
		/// system) in the export type sType, to sFile or, for the accounting package, into its
		/// company file (sFile, when given, becomes the link's company file). A missing file name or
		/// company id is refused with its message. Returns the number of employees exported, or -1
		/// when refused or failed (the message shown).
		/// </summary>
		internal static int ExportPayroll(string sType, string sFile, string sCompanyId, DateTime dtFrom, DateTime dtTo, bool bCustomPP, List<int> alEmpKeys)
		{
			PE_FieldList type = PE_FieldList.FromCode(sType);
			string sMessage = null;
			// The checks run in this order, and only the first problem found is shown: an unknown
			// type or reversed dates, then a missing file for a type that writes one, then a
			// missing company id for a type with a CompanyId field.
			if (type == null || dtFrom > dtTo)
				sMessage = WtLanguageStrings.PAYROLLEXPORT_MSG_INVALIDDATA;
			else if (sFile == "" && type.Record != PE_FieldList.RECORD_ACCOUNTING)
				sMessage = WtLanguageStrings.PAYROLLEXPORT_MSG_NOFILENAME;
			else if (sCompanyId == "" && type.Has(PE_FieldList.PEFields.CompanyId))
				sMessage = WtLanguageStrings.PAYROLLEXPORT_MSG_NOCOMPANYID;
			if (sMessage != null)
			{
				MessageBox.Show(sMessage, WtLanguageStrings.PAYEX_FORMPAYROLLEXPORT_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return -1;
			}

			PelmeviaLogger.Log(WtLogLevel.Info, "Payroll export " + sType + " from " + dtFrom.ToShortDateString() + " to " + dtTo.ToShortDateString() + " of " + alEmpKeys.Count + " employees");
			// The type's code is stored in PE_UtilFunc's static field before any record is built,
			// so it is in place for the helper calls below.
			PE_UtilFunc.m_sPayollCode = sType;
			int nExported = 0;
			try
			{
				if (type.Record == PE_FieldList.RECORD_ACCOUNTING)
				{
					// An empty file name leaves the link's own company file and login settings as
					// they are.
					if (sFile != "")
					{
						WtQbManager.CompanyFileName = sFile;
						WtQbManager.AutoLogin = true;
					}
					WtQbManager.OpenQuickBooksConnection();
					try
					{
						WtQbTimeTracking timeTracking = new WtQbTimeTracking();
						WtQbEmployee qbEmployee = new WtQbEmployee();
						foreach (int nEmpKey in alEmpKeys)
						{
							WtQbTimeTrackingList list = PE_UtilFunc.PE_QB_RetrieveArray_QbTimeTracking(nEmpKey, dtFrom, dtTo);
							// Employees without time entries in the range are skipped and not
							// counted.
							if (list.Count == 0)
								continue;
							// the package makes the paychecks of the time entries only for an employee who uses time data
							qbEmployee.SetUseTimeData(true, PE_UtilFunc.PE_QB_EntityRefListId(nEmpKey));
							timeTracking.AddTime(list);
							nExported++;
						}
					}
					finally
					{
						// The connection is closed even when adding time fails; the exception then
						// reaches the outer catch.
						WtQbManager.CloseQuickBooksConnection();
					}
				}
				else
				{
					// With append false, an existing file is replaced, so the file holds only this
					// run's records; lines end in CR LF on every platform.
					using (StreamWriter sw = new StreamWriter(sFile, false))
					{
						sw.NewLine = "\r\n";
						foreach (int nEmpKey in alEmpKeys)
						{
							// An employee is counted only when WriteEmployee wrote at least one
							// line for them.
							if (WriteEmployee(sw, type, sCompanyId, nEmpKey, dtFrom, dtTo, bCustomPP))
								nExported++;
						}
					}
				}
			}
			catch (Exception ex)
			{
				PelmeviaLogger.Log(WtLogLevel.Error, "Payroll export failed: " + ex.Message);
				// Errors from the accounting link get its verbose message; any other failure shows
				// the exception's own message. Both kinds return -1.
				string sError = ex is WtQbException ? WtQbManager.GetWtQbExceptionVerboseErrorMessage((WtQbException)ex) : ex.Message;
				MessageBox.Show(sError, WtLanguageStrings.ERROR_UNEXPECTED_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return -1;
			}
			PelmeviaLogger.Log(WtLogLevel.Info, "Payroll export: " + nExported + " employees exported");
			return nExported;
		}

		/// <summary>Writes the employee's records of the export type; whether there was any.</summary>
		private static bool WriteEmployee(StreamWriter sw, PE_FieldList type, string sCompanyId, int nEmpKey, DateTime dtFrom, DateTime dtTo, bool bCustomPP)
		{
			// The employee's group is loaded once and passed to every record, since payroll codes
			// and scheduled hours are read by group id.
			WtGroups grp = new WtGroups();
			grp.AddKeyField("grp_id");
			grp.GrpId = global::PelmeviaTime.Members.GetEmployeeRecord(nEmpKey).GroupId;
			grp.Retrieve();
			bool bAny = false;
			switch (type.Record)
			{
				case PE_FieldList.RECORD_EMPLOYEE:
					// An employee record is one line for the whole range; dtTo serves as its day
					// for the Date field and for the absence code lookup.
					bAny = WriteRecord(sw, type, sCompanyId, nEmpKey, grp, dtFrom, dtTo, bCustomPP, dtTo, null, 0);
					break;
				case PE_FieldList.RECORD_DAY:
					int nReg = 0, nOT = 0, nOT2 = 0, nAbs = 0;
					// Each day from dtFrom to dtTo inclusive is visited: the 1st to the 14th gives
					// 14 calls.
					for (DateTime dtDay = dtFrom; dtDay <= dtTo; dtDay = dtDay.AddDays(1))
					{
						// A line is attempted only on days PE_HoursPerDay reports true, and
						// WriteRecord reads that day's hours again itself. The |= operator still
						// calls WriteRecord after the first line written.
						if (PE_UtilFunc.PE_HoursPerDay(nEmpKey, dtDay, ref nReg, ref nOT, ref nOT2, ref nAbs))
							bAny |= WriteRecord(sw, type, sCompanyId, nEmpKey, grp, dtFrom, dtTo, bCustomPP, dtDay, null, 0);
					}
					break;
				default:
					// one record per payroll code and its minutes
					Queue<string> qCodes = new Queue<string>();
					Queue<double> qHours = new Queue<double>();
					Queue<DateTime> qDates = new Queue<DateTime>();
					double dToMinutes = 1;
					// Code records use the summed values with factor 1; the other record kinds
					// multiply hours by 60, so 7.5 hours becomes 450 minutes.
					if (type.Record == PE_FieldList.RECORD_CODE)
					{
						PE_UtilFunc.PE_CollectCodesAndHours_AndSumPerPayCodePerEmp(nEmpKey, dtFrom, dtTo, ref qCodes, ref qHours, grp);
					}
					else
					{
						PE_UtilFunc.PE_CollectCodesAndHours_PP(nEmpKey, dtFrom, dtTo, ref qCodes, ref qHours, ref qDates, grp);
						dToMinutes = 60;
					}
					// The code and hour queues are filled in step, so each dequeue pairs one code
					// with its value.
					while (qCodes.Count > 0)
					{
						string sCode = qCodes.Dequeue();
						// Values are rounded to whole minutes: 7.508 hours gives 450.48 and then
						// 450. A code that rounds to 0 or less writes no line.
						int nMinutes = (int)Math.Round(qHours.Dequeue() * dToMinutes);
						if (nMinutes > 0)
							bAny |= WriteRecord(sw, type, sCompanyId, nEmpKey, grp, dtFrom, dtTo, bCustomPP, dtTo, sCode, nMinutes);
					}
					break;
			}
			return bAny;
		}

		/// <summary>
		/// Writes one record: each field's value (hours as minutes, which PE_UtilFunc formats), the
		/// code/hours pair of the record's code. A record without hours is not written.
		/// </summary>
		private static bool WriteRecord(StreamWriter sw, PE_FieldList type, string sCompanyId, int nEmpKey, WtGroups grp,
			DateTime dtFrom, DateTime dtTo, bool bCustomPP, DateTime dtDay, string sCode, int nCodeMinutes)
		{
			string sReg = "", sOT = "", sOT2 = "";
			// These are the group's regular, overtime and second overtime codes, used for the
			// PayrollCode fields.
			PE_UtilFunc.PE_PayrollCode((int)grp.GrpId, ref sReg, ref sOT, ref sOT2);
			// Index 0 is regular, 1 overtime, 2 second overtime and 3 absence. Only the array for
			// the record kind in use is filled; the other stays zero.
			int[] anPP = new int[4], anDay = new int[4];
			// regular hours hold the absences unless the type exports them itself
			bool bRegIncludesAbsence = !type.Has(PE_FieldList.PEFields.Abs_Hrs_PP, PE_FieldList.PEFields.Abs_Hrs_Day);
			if (type.Record == PE_FieldList.RECORD_EMPLOYEE)
				PE_UtilFunc.PE_HoursPerPP(nEmpKey, dtFrom, dtTo, bRegIncludesAbsence, bCustomPP, ref anPP[0], ref anPP[1], ref anPP[2], ref anPP[3], grp);
			else if (type.Record == PE_FieldList.RECORD_DAY)
			{
				PE_UtilFunc.PE_HoursPerDay(nEmpKey, dtDay, ref anDay[0], ref anDay[1], ref anDay[2], ref anDay[3]);
				// When absences are exported separately, the day's regular value loses them,
				// floored at 0: regular 480 with absence 120 gives 360, and regular 60 with
				// absence 120 gives 0.
				if (!bRegIncludesAbsence)
					anDay[0] = Math.Max(0, anDay[0] - anDay[3]);
			}
			string sAbsCode = "";
			bool bPaid = false, bOT = false;
			// The absence code of dtDay is looked up only when the type has a field for it.
			if (type.Has(PE_FieldList.PEFields.Abs_PayrollCode))
				PE_UtilFunc.PE_AbsencePayrollCode(nEmpKey, dtDay, ref sAbsCode, ref bPaid, ref bOT);

			List<string> values = new List<string>();
			// A code record counts as having hours from the start, since WriteEmployee passes it
			// only with more than 0 minutes. Other records need at least one field whose value
			// PE_ValueHasHours accepts.
			bool bHours = sCode != null;
			// Every field of the type adds a value in the type's order, so a field the switch
			// doesn't handle still adds an empty column and keeps the others in place.
			foreach (PE_Field fld in type)
			{
				PE_FieldList.PEFields pef = PE_FieldList.PEFieldFromString(fld.Properties[PE_PropList.PEProperties.FieldName]);
				string sValue = "";
				switch (pef)
				{
					case PE_FieldList.PEFields.CompanyId: sValue = sCompanyId; break;
					case PE_FieldList.PEFields.EmployeeId: sValue = PE_UtilFunc.PE_EmployeeId(nEmpKey).ToString("0"); break;
					case PE_FieldList.PEFields.EmployeeName: sValue = PE_UtilFunc.PE_EmployeeName(nEmpKey); break;
					case PE_FieldList.PEFields.DepartmentCode: sValue = PE_UtilFunc.PE_DepartmentCode(nEmpKey); break;
					case PE_FieldList.PEFields.Date: sValue = dtDay.ToString(type.DateFormat); break;
					case PE_FieldList.PEFields.Sch_Hrs_PP: sValue = PE_UtilFunc.PE_Scheduled_Hrs_PP(dtFrom, dtTo, grp.GrpId).ToString(); break;
					case PE_FieldList.PEFields.Sch_Hrs_Day: sValue = PE_UtilFunc.PE_Scheduled_Hrs_Day(grp.GrpId, dtDay).ToString(); break;
					case PE_FieldList.PEFields.PayrollCode_Reg: sValue = sReg; break;
					case PE_FieldList.PEFields.PayrollCode_OT: sValue = sOT; break;
					case PE_FieldList.PEFields.PayrollCode_OT2: sValue = sOT2; break;
					case PE_FieldList.PEFields.Reg_Hrs_PP: sValue = anPP[0].ToString(); break;
					case PE_FieldList.PEFields.OT_Hrs_PP: sValue = anPP[1].ToString(); break;
					case PE_FieldList.PEFields.OT2_Hrs_PP: sValue = anPP[2].ToString(); break;
					case PE_FieldList.PEFields.Abs_Hrs_PP: sValue = anPP[3].ToString(); break;
					case PE_FieldList.PEFields.Reg_Hrs_Day: sValue = anDay[0].ToString(); break;
					case PE_FieldList.PEFields.OT_Hrs_Day: sValue = anDay[1].ToString(); break;
					case PE_FieldList.PEFields.OT2_Hrs_Day: sValue = anDay[2].ToString(); break;
					case PE_FieldList.PEFields.Abs_Hrs_Day: sValue = anDay[3].ToString(); break;
					case PE_FieldList.PEFields.Abs_PayrollCode: sValue = sAbsCode; break;
					// The code and hours pair fills two columns; continue skips the hours check
					// and the single-field formatting below.
					case PE_FieldList.PEFields.IteratorElem_CodeHours:
						string s1 = sCode ?? "", s2 = nCodeMinutes.ToString();
						PE_UtilFunc.PE_FormatPairField(ref s1, ref s2, fld);
						values.Add(s1);
						values.Add(s2);
						continue;
				}
				// The hours check sees the raw value, before PE_FormatField changes it.
				bHours |= PE_UtilFunc.PE_ValueHasHours(fld, sValue);
				PE_UtilFunc.PE_FormatField(ref sValue, fld);
				values.Add(sValue);
			}
			// A record without hours writes nothing, and the false result tells the caller that no
			// line was added.
			if (bHours)
				sw.WriteLine(string.Join(type.Separator, values.ToArray()));
			return bHours;
		}
	}
}
