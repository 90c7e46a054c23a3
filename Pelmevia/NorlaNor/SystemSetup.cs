using System;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.TimeLine;
using Pelmevia.DataAccess;
using Pelmevia.Generated;
using Pelmevia.NorlaNor.Rules;
using Pelmevia.Utility;
using Pelmevia.WtListGridHelper;
using PelviRix;
using Members = global::PelmeviaTime.Members;
using WtDualObject = Pelmevia.Utility.PelmeviaMembers.WtDualObject;

namespace Pelmevia.NorlaNor
{
    /// <summary>
    /// System setup and the setup assistant: one page per part of the system settings (company,
    /// payroll, options) and per list (departments, payroll codes, absences, holidays). Each page
    /// saves or cancels its own changes; a page with unsaved changes is not left without asking.
    /// Next and Previous walk the pages in order, as the assistant does; closing stores whether
    /// the assistant runs at the next start (Options\Assistant, 0 runs it).
    /// The settings are the row sys_id 1 of globals, and the current user's Options (military
    /// time, assistant, update check, totals as decimals).
    /// </summary>
    partial class SystemSetup : Form
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>The password policy and mail settings are the time server's, under its Options key.</summary>
        internal const string SERVER_OPTIONS_KEY = "Software\\Wasp Technologies\\WaspTime5\\Options\\";

        private WtGlobals m_Globals;
        private bool m_bDirty;
        private bool m_bLoading;
        // The row each list page's details show: 0 a new row, -1 none.
        private int m_nDeptId = -1;
        private int m_nCodeId = -1;
        private int m_nAbsenceId = -1;
        private int m_nHolidayId = -1;

        public SystemSetup()
        {
            InitializeComponent();
            // The Cancel buttons of the company, payroll and options pages.
            this.button1.Click += new System.EventHandler(this.btnCancelPage_Click);
            this.button2.Click += new System.EventHandler(this.btnCancelPage_Click);
            this.button3.Click += new System.EventHandler(this.btnCancelPage_Click);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Form

        private void SystemSetup_Load(object sender, EventArgs e)
        {
            Icon = PelmeviaMembers.AppIcon;
            PelmeviaLanguageStringBuilder.GetLanguageStrings(this.Controls, "SYS");
            foreach (WtListGrid.WtListGrid grid in new WtListGrid.WtListGrid[] { gridDept, gridCodes, gridAbsences, gridHoliday })
            {
                GridHelper.SetDefaultGridSettings(grid);
            }

            m_bLoading = true;
            cbPayPeriod.Items.AddRange(Enum.GetNames(typeof(Members.PayPeriodType)));
            cbFirstDay.Items.AddRange(new object[] { WtLanguageStrings.DAY_SUNDAY, WtLanguageStrings.DAY_MONDAY, WtLanguageStrings.DAY_TUESDAY,
                WtLanguageStrings.DAY_WEDNESDAY, WtLanguageStrings.DAY_THURSDAY, WtLanguageStrings.DAY_FRIDAY, WtLanguageStrings.DAY_SATURDAY });
            for (int nDay = 1; nDay <= 31; nDay++)
            {
                cbStart1.Items.Add(nDay.ToString());
                cbStart2.Items.Add(nDay.ToString());
            }
            // The export types of the payroll export's definition file.
            foreach (PE_FieldList type in PE_FieldList.ExportTypes())
                cbPayrollExport.Items.Add(type.Code);
            m_bLoading = false;

            // The pictures and labels of single periods gave way to the time line.
            foreach (Control c in new Control[] { pbPeriod1, pbPeriod2, pbPeriod3, pbPeriod4, lblPeriod1, lblPeriod2, lblPeriod3, lblPeriod4, lblMonth })
            {
                c.Visible = false;
            }
            // Mail settings serve the e-mail alerts, which the main window offers where the licence is not the standard one.
            buttonEmailSettings.Visible = labelSetupEmail.Visible = Members.m_StartupPacket != null && Members.m_StartupPacket.nKeyLevel != 1;
#if DEBUG
            gbDebugOptions.Visible = btnTest.Visible = true;
#else
            gbDebugOptions.Visible = btnTest.Visible = false;
#endif

            LoadCompany();
            LoadPayroll();
            LoadOptions();
            LoadDepartments(-1);
            LoadCodes(-1);
            LoadAbsences(-1);
            LoadHolidays(-1);
            SetDirty(false);
        }

        private void SystemSetup_Shown(object sender, EventArgs e)
        {
            tabControl.SelectedIndex = 0;
            UpdateWizardButtons();
        }

        private void SystemSetup_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!CheckDirty())
            {
                e.Cancel = true;
                return;
            }
            PelmeviaRegistry.SetCurrentUserRegistryValue("Options", "Assistant", cbAssistant.Checked ? 0 : 1);
        }

        private void SystemSetup_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            PelmeviaHelp.ShowHelpTableOfContents(this);
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            SystemSetup_HelpRequested(sender, null);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (tabControl.SelectedIndex < tabControl.TabCount - 1)
            {
                tabControl.SelectedIndex++;
            }
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            if (tabControl.SelectedIndex > 0)
            {
                tabControl.SelectedIndex--;
            }
        }

        private void UpdateWizardButtons()
        {
            btnPrevious.Enabled = tabControl.SelectedIndex > 0;
            btnNext.Enabled = tabControl.SelectedIndex < tabControl.TabCount - 1;
        }

        private void tabControl_ChangingSelectedTab(object sender, Janus.Windows.UI.Tab.TabCancelEventArgs e)
        {
            e.Cancel = !CheckDirty();
        }

        private void tabControl_SelectedTabChanged(object sender, Janus.Windows.UI.Tab.TabEventArgs e)
        {
            UpdateWizardButtons();
        }

        #endregion

        #region Dirty state

        private void SetDirty(bool bDirty)
        {
            m_bDirty = bDirty;
            foreach (Button btn in new Button[] { btnSaveInfo, btnSavePayroll, btnSaveOptions, btnSaveDept, btnSaveCodes, btnSaveAbsences, btnSaveHolidays })
            {
                btn.Enabled = bDirty;
            }
            // Only a changed pay period setting is applied to the timecards of prior periods.
            cbApplyPrevious.Enabled = bDirty && tabControl.SelectedTab == uiTabPayroll;
        }

        private void Changed(object sender, EventArgs e)
        {
            if (!m_bLoading)
            {
                SetDirty(true);
            }
        }

        /// <summary>
        /// True when the current page may be left: it has no changes, or they were saved, or the
        /// user let them go (the page then shows the stored values again).
        /// </summary>
        private bool CheckDirty()
        {
            if (!m_bDirty)
            {
                return true;
            }
            DialogResult dr = MessageBox.Show(WtLanguageStrings.FORM_MSG_PROMTSAVE, Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                return SavePage();
            }
            if (dr == DialogResult.No)
            {
                CancelPage();
                return true;
            }
            return false;
        }

        private bool SavePage()
        {
            TabPage page = tabControl.SelectedTab;
            try
            {
                bool bSaved = page == uiTabCompany ? SaveCompany() : page == uiTabPayroll ? SavePayroll() : page == uiTabOptions ? SaveOptions()
                    : page == uiTabDept ? SaveDepartment() : page == uiTabCodes ? SaveCode() : page == uiTabAbsences ? SaveAbsence() : SaveHoliday();
                if (bSaved)
                {
                    SetDirty(false);
                }
                return bSaved;
            }
            catch (Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Error, "SystemSetup save: " + ex);
                MessageBox.Show(ex.Message, WtLanguageStrings.ERROR_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>Shows the stored values of the current page again.</summary>
        private void CancelPage()
        {
            TabPage page = tabControl.SelectedTab;
            if (page == uiTabCompany)
                LoadCompany();
            else if (page == uiTabPayroll)
                LoadPayroll();
            else if (page == uiTabOptions)
                LoadOptions();
            else if (page == uiTabDept)
                ShowDepartment();
            else if (page == uiTabCodes)
                ShowCode();
            else if (page == uiTabAbsences)
                ShowAbsence();
            else
                ShowHoliday();
            SetDirty(false);
        }

        private void btnCancelPage_Click(object sender, EventArgs e)
        {
            CancelPage();
        }

        #endregion

        #region Globals

        private WtGlobals RetrieveGlobals()
        {
            WtGlobals globals = new WtGlobals();
            globals.AddKeyField("sys_id");
            globals.SysId = 1;
            globals.Retrieve();
            return globals;
        }

        /// <summary>A globals row whose set columns Update writes to sys_id 1.</summary>
        private static WtGlobals NewGlobals()
        {
            WtGlobals globals = new WtGlobals();
            globals.AddKeyField("sys_id");
            globals.SysId = 1;
            return globals;
        }

        /// <summary>The program reads the settings again (Members.m_Globals, the pay periods).</summary>
        private void SavedGlobals(WtGlobals globals)
        {
            globals.Update();
            Members.PopulateGlobals();
            m_Globals = RetrieveGlobals();
        }

        #endregion

        #region Company

        private void LoadCompany()
        {
            m_bLoading = true;
            m_Globals = RetrieveGlobals();
            tbCompanyName.Text = m_Globals.SysCompanyName;
            tbAddress1.Text = m_Globals.SysCompanyAddress1;
            tbAddress2.Text = m_Globals.SysCompanyAddress2;
            tbCity.Text = m_Globals.SysCompanyCity;
            tbState.Text = m_Globals.SysCompanyState;
            tbZip.Text = m_Globals.SysCompanyZip;
            tbPhone.Text = m_Globals.SysCompanyPhone;
            m_bLoading = false;
        }

        private bool SaveCompany()
        {
            WtGlobals globals = NewGlobals();
            globals.SysCompanyName = tbCompanyName.Text.Trim();
            globals.SysCompanyAddress1 = tbAddress1.Text.Trim();
            globals.SysCompanyAddress2 = tbAddress2.Text.Trim();
            globals.SysCompanyCity = tbCity.Text.Trim();
            globals.SysCompanyState = tbState.Text.Trim();
            globals.SysCompanyZip = tbZip.Text.Trim();
            globals.SysCompanyPhone = tbPhone.Text.Trim();
            SavedGlobals(globals);
            return true;
        }

        private void btnSaveInfo_Click(object sender, EventArgs e)
        {
            SavePage();
        }

        private void tbCompanyName_TextChanged(object sender, EventArgs e) { Changed(sender, e); }
        private void tbAddress1_TextChanged(object sender, EventArgs e) { Changed(sender, e); }
        private void tbAddress2_TextChanged(object sender, EventArgs e) { Changed(sender, e); }
        private void tbCity_TextChanged(object sender, EventArgs e) { Changed(sender, e); }
        private void tbState_TextChanged(object sender, EventArgs e) { Changed(sender, e); }
        private void tbZip_TextChanged(object sender, EventArgs e) { Changed(sender, e); }
        private void tbPhone_TextChanged(object sender, EventArgs e) { Changed(sender, e); }

        #endregion

        #region Payroll

        private void LoadPayroll()
        {
            m_bLoading = true;
            m_Globals = RetrieveGlobals();
            cbPayPeriod.SelectedIndex = Math.Max(0, Math.Min(cbPayPeriod.Items.Count - 1, m_Globals.SysPayPeriod));
            cbFirstDay.SelectedIndex = Math.Max(0, Math.Min(6, m_Globals.Sys1stDay));
            dtStart.Value = m_Globals.SysPayPeriodStart > Members.MinSqlDateTime ? m_Globals.SysPayPeriodStart.Date : Members.GetFirstDayOfThisWeek();
            cbStart1.SelectedIndex = Math.Max(1, Math.Min(31, m_Globals.SysPayPeriodDay1)) - 1;
            cbStart2.SelectedIndex = Math.Max(1, Math.Min(31, m_Globals.SysPayPeriodDay2)) - 1;
            cbPayrollExport.SelectedIndex = cbPayrollExport.Items.IndexOf(m_Globals.SysPayrollExport);
            tbPayrollFile.Text = m_Globals.SysPayrollFile;
            tbPayrollCoId.Text = m_Globals.SysPayrollCompanyId;
            cbApplyPrevious.Checked = false;
            numApplyPrevious.Enabled = false;
            m_bLoading = false;
            EnablePayPeriodDates();
            UpdateTimeLine();
        }

        private Members.PayPeriodType SelectedPayPeriod
        {
            get { return (Members.PayPeriodType)Math.Max(0, cbPayPeriod.SelectedIndex); }
        }

        /// <summary>Bi-weekly periods count from a start date; monthly ones start on day 1, semi-monthly ones on days 1 and 2.</summary>
        private void EnablePayPeriodDates()
        {
            dtStart.Enabled = SelectedPayPeriod == Members.PayPeriodType.BiWeekly;
            cbStart1.Enabled = SelectedPayPeriod == Members.PayPeriodType.SemiMonthly || SelectedPayPeriod == Members.PayPeriodType.Monthly;
            cbStart2.Enabled = SelectedPayPeriod == Members.PayPeriodType.SemiMonthly;
        }

        private bool SavePayroll()
        {
            WtGlobals globals = NewGlobals();
            globals.SysPayPeriod = (int)SelectedPayPeriod;
            globals.Sys1stDay = cbFirstDay.SelectedIndex;
            if (SelectedPayPeriod == Members.PayPeriodType.BiWeekly)
                globals.SysPayPeriodStart = dtStart.Value.Date;
            else
                globals.NullColumn("sys_pay_period_start");
            globals.SysPayPeriodDay1 = cbStart1.SelectedIndex + 1;
            globals.SysPayPeriodDay2 = cbStart2.SelectedIndex + 1;
            globals.SysPayrollExport = cbPayrollExport.SelectedIndex >= 0 ? cbPayrollExport.Text : "";
            globals.SysPayrollFile = tbPayrollFile.Text.Trim();
            globals.SysPayrollCompanyId = tbPayrollCoId.Text.Trim();
            SavedGlobals(globals);

            if (cbApplyPrevious.Checked && numApplyPrevious.Value > 0)
            {
                ApplyToPriorPayPeriods((int)numApplyPrevious.Value);
            }
            cbApplyPrevious.Checked = false;
            return true;
        }

        /// <summary>The timecards of the current and the prior pay periods are worked out again under the new settings, group by group.</summary>
        private void ApplyToPriorPayPeriods(int nPayPeriods)
        {
            WtSqlSelect select = new WtSqlSelect();
            select.Distinct = true;
            select.AddFromTable("employee");
            select.AddSelectColumn("group_id");
            select.AddWhereCriteria("record_status", "=", 1);
            select.AddWhereCriteria("group_id is not null");
            WtSqlResults results = select.ExecuteSql();
            for (int i = 0; i < results.RowCount; i++)
            {
                TimecardUpdateRules.UpdateTimecardsGroup(results.GetValueAsInt("group_id", i), nPayPeriods + 1);
            }
        }

        /// <summary>
        /// The time line shows the pay periods the page's settings give, from the current one on,
        /// as Members.GetPayPeriod works them out (the program's settings are kept meanwhile).
        /// </summary>
        private void UpdateTimeLine()
        {
            if (m_bLoading || cbPayPeriod.SelectedIndex < 0 || cbFirstDay.SelectedIndex < 0)
            {
                return;
            }
            if (Members.m_Globals == null)
            {
                Members.PopulateGlobals();
            }
            Members.PayPeriodType type = Members.m_PayPeriodType;
            DateTime dtStartKept = Members.m_dtPayPeriodStart;
            int nDay1 = Members.m_nPayPeriodDay1, nDay2 = Members.m_nPayPeriodDay2;
            try
            {
                Members.m_PayPeriodType = SelectedPayPeriod;
                Members.m_dtPayPeriodStart = SelectedPayPeriod == Members.PayPeriodType.BiWeekly ? dtStart.Value.Date
                    : DateTime.Today.AddDays(-(((int)DateTime.Today.DayOfWeek - cbFirstDay.SelectedIndex + 7) % 7));
                Members.m_nPayPeriodDay1 = cbStart1.SelectedIndex + 1;
                Members.m_nPayPeriodDay2 = cbStart2.SelectedIndex + 1;
                timeLine.Items.Clear();
                DateTime dtFrom = DateTime.Today, dtTo = DateTime.Today;
                for (int nOffset = 0; nOffset < 3; nOffset++)
                {
                    Members.GetPayPeriod(nOffset, ref dtFrom, ref dtTo);
                    timeLine.Items.Add(new TimeLineItem(dtFrom, dtTo.AddDays(1), dtFrom.ToShortDateString() + " - " + dtTo.ToShortDateString()));
                }
                timeLine.FirstDate = timeLine.Items[0].StartTime;
                timeLine.IntervalSize = Math.Max(2, (timeLine.Width - timeLine.RowHeaderWidth) / Math.Max(1, (dtTo.AddDays(1) - timeLine.FirstDate).Days));
            }
            finally
            {
                Members.m_PayPeriodType = type;
                Members.m_dtPayPeriodStart = dtStartKept;
                Members.m_nPayPeriodDay1 = nDay1;
                Members.m_nPayPeriodDay2 = nDay2;
            }
        }

        private void PayPeriodChanged(object sender, EventArgs e)
        {
            Changed(sender, e);
            EnablePayPeriodDates();
            UpdateTimeLine();
        }

        private void cbPayPeriod_SelectedIndexChanged(object sender, EventArgs e) { PayPeriodChanged(sender, e); }
        private void cbFirstDay_SelectedIndexChanged(object sender, EventArgs e) { PayPeriodChanged(sender, e); }
        private void dtStart_ValueChanged(object sender, EventArgs e) { PayPeriodChanged(sender, e); }
        private void cbStart1_SelectedIndexChanged(object sender, EventArgs e) { PayPeriodChanged(sender, e); }
        private void cbStart2_SelectedIndexChanged(object sender, EventArgs e) { PayPeriodChanged(sender, e); }
        private void cbPayrollExport_SelectedIndexChanged(object sender, EventArgs e) { Changed(sender, e); }
        private void tbPayrollFile_TextChanged(object sender, EventArgs e) { Changed(sender, e); }
        private void tbPayrollCoId_TextChanged(object sender, EventArgs e) { Changed(sender, e); }

        private void cbApplyPrevious_CheckedChanged(object sender, EventArgs e)
        {
            numApplyPrevious.Enabled = cbApplyPrevious.Checked && cbApplyPrevious.Enabled;
        }

        private void cbApplyPrevious_EnabledChanged(object sender, EventArgs e)
        {
            if (!cbApplyPrevious.Enabled)
            {
                cbApplyPrevious.Checked = false;
            }
            numApplyPrevious.Enabled = cbApplyPrevious.Checked && cbApplyPrevious.Enabled;
        }

        /// <summary>Prior pay periods are counted from one when the count is offered, and none when it is not.</summary>
        private void numApplyPrevious_EnabledChanged(object sender, EventArgs e)
        {
            numApplyPrevious.Value = numApplyPrevious.Enabled ? Math.Max(1, numApplyPrevious.Value) : 0;
        }

        private void btnPayrollFile_Click(object sender, EventArgs e)
        {
            browsePayrollFile.FileName = tbPayrollFile.Text;
            if (browsePayrollFile.ShowDialog(this) == DialogResult.OK)
            {
                tbPayrollFile.Text = browsePayrollFile.FileName;
            }
        }

        private void btnSavePayroll_Click(object sender, EventArgs e)
        {
            SavePage();
        }

        /// <summary>Debug: the pay periods the program and the time server work out (before, now, next).</summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            string sText = "";
            DateTime dtFrom = DateTime.Today, dtTo = DateTime.Today;
            for (int nOffset = -1; nOffset <= 1; nOffset++)
            {
                Members.GetPayPeriod(nOffset, ref dtFrom, ref dtTo);
                sText += nOffset + ": " + dtFrom.ToShortDateString() + " - " + dtTo.ToShortDateString() + "\n";
            }
            Members.m_RemoteObject.GetPayPeriod(0, ref dtFrom, ref dtTo);
            sText += Members.m_sServer + ": " + dtFrom.ToShortDateString() + " - " + dtTo.ToShortDateString();
            MessageBox.Show(sText, btnTest.Text);
        }

        #endregion

        #region Options

        private void LoadOptions()
        {
            m_bLoading = true;
            m_Globals = RetrieveGlobals();
            cbLoginRequired.Checked = m_Globals.SysLogonReq == 1;
            numIgnore.Value = Math.Max(numIgnore.Minimum, Math.Min(numIgnore.Maximum, m_Globals.SysIgnoreRepeat));
            cbAllowManagersAccess.Checked = m_Globals.SysRestrictEmployeeManager;
            cbShowDemo.Checked = m_Globals.SysViewDemographics;
            cbMilitary.Checked = PelmeviaRegistry.GetCurrentUserRegistryValueAsInt("Options", "Military", 0) == 1;
            cbAssistant.Checked = PelmeviaRegistry.GetCurrentUserRegistryValueAsInt("Options", "Assistant", 0) == 0;
            cbUpdates.Checked = PelmeviaRegistry.GetCurrentUserRegistryValueAsInt("Options", "AutoCheck", 0) == 0;
            cbTotalsDecimal.Checked = PelmeviaRegistry.GetCurrentUserRegistryValueAsInt("Options", "TotalsDecimal", 0) == 1;
            cbLORRITOR.Checked = Members.IsLORRITOR;
            tbServer.Text = Members.m_sServer;
            tbPort.Text = Members.m_nPort.ToString();
            tbLoggedInUserKey.Text = Members.LoggedInEmployee.ToString();
            m_bLoading = false;
        }

        private bool SaveOptions()
        {
            WtGlobals globals = NewGlobals();
            globals.SysLogonReq = cbLoginRequired.Checked ? 1 : 0;
            globals.SysIgnoreRepeat = (int)numIgnore.Value;
            globals.SysRestrictEmployeeManager = cbAllowManagersAccess.Checked;
            globals.SysViewDemographics = cbShowDemo.Checked;
            SavedGlobals(globals);

            PelmeviaRegistry.SetCurrentUserRegistryValue("Options", "Military", cbMilitary.Checked ? 1 : 0);
            PelmeviaRegistry.SetCurrentUserRegistryValue("Options", "Assistant", cbAssistant.Checked ? 0 : 1);
            PelmeviaRegistry.SetCurrentUserRegistryValue("Options", "AutoCheck", cbUpdates.Checked ? 0 : 1);
            PelmeviaRegistry.SetCurrentUserRegistryValue("Options", "TotalsDecimal", cbTotalsDecimal.Checked ? 1 : 0);
            Members.Military = cbMilitary.Checked;
            Members.m_bTotalsDecimal = cbTotalsDecimal.Checked;
            return true;
        }

        private void btnSaveOptions_Click(object sender, EventArgs e)
        {
            SavePage();
        }

        private void cbLoginRequired_CheckedChanged(object sender, EventArgs e) { Changed(sender, e); }
        private void numIgnore_ValueChanged(object sender, EventArgs e) { Changed(sender, e); }
        private void cbMilitary_CheckedChanged(object sender, EventArgs e) { Changed(sender, e); }
        private void cbAssistant_CheckedChanged(object sender, EventArgs e) { Changed(sender, e); }
        private void cbUpdates_CheckedChanged(object sender, EventArgs e) { Changed(sender, e); }
        private void cbTotalsDecimal_CheckedChanged(object sender, EventArgs e) { Changed(sender, e); }
        private void cbAllowManagersAccess_CheckedChanged(object sender, EventArgs e) { Changed(sender, e); }
        private void cbShowDemo_CheckedChanged(object sender, EventArgs e) { Changed(sender, e); }

        private void lblAllowManagersAccessInfo_Click(object sender, EventArgs e)
        {
            cbAllowManagersAccess.Checked = !cbAllowManagersAccess.Checked;
        }

        /// <summary>The saved grid layouts of all users go; each grid shows its default layout again.</summary>
        private void btnClearUI_Click(object sender, EventArgs e)
        {
            WtSqlDelete delete = new WtSqlDelete();
            delete.SetTableName("ui_settings");
            delete.AddWhereCriteria("setting_type", "=", "grid");
            delete.ExecuteSql();
        }

        private void btnPasswordPolicy_Click(object sender, EventArgs e)
        {
            using (PasswordPolicyDlg dlg = new PasswordPolicyDlg())
            {
                dlg.ShowDialog(this);
            }
        }

        private void buttonEmailSettings_Click(object sender, EventArgs e)
        {
            using (EmailSettingsDlg dlg = new EmailSettingsDlg())
            {
                dlg.ShowDialog(this);
            }
        }

        // Debug settings: what Members holds, changed in place.
        private void cbLORRITOR_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_bLoading)
                Members.IsLORRITOR = cbLORRITOR.Checked;
        }

        private void tbServer_TextChanged(object sender, EventArgs e)
        {
            if (!m_bLoading)
                Members.m_sServer = tbServer.Text;
        }

        private void tbPort_TextChanged(object sender, EventArgs e)
        {
            int nPort;
            if (!m_bLoading && int.TryParse(tbPort.Text, out nPort))
                Members.m_nPort = nPort;
        }

        private void tbLoggedInUserKey_TextChanged(object sender, EventArgs e)
        {
            int nKey;
            if (!m_bLoading && int.TryParse(tbLoggedInUserKey.Text, out nKey))
                Members.LoggedInEmployee = nKey;
        }

        #endregion

        #region Lists

        /// <summary>Fills a list page's grid (the key column first, hidden) and selects the row of nSelectId, or the first.</summary>
        private void LoadList(WtListGrid.WtListGrid grid, WtSqlSelect select, WtLabels.WtEnumLabelGroups group, int nSelectId)
        {
            bool bLoading = m_bLoading;
            m_bLoading = true;
            try
            {
                WtSqlResults results = select.ExecuteSql();
                GridHelper.LoadGridWithWtSqlResults(grid, results);
                GridHelper.LoadColumnHeaderFromGroupLabels(grid, WtLabels.ht_Labels, (int)group, results);
                int nRow = 0;
                foreach (GridEXRow row in grid.GetRows())
                {
                    if (Convert.ToInt32(row.Cells[0].Value) == nSelectId)
                        nRow = row.Position;
                }
                if (grid.RowCount > 0)
                    grid.Row = nRow;
            }
            finally
            {
                m_bLoading = bLoading;
            }
        }

        /// <summary>The selected record row of a list, or null.</summary>
        private static GridEXRow SelectedRow(WtListGrid.WtListGrid grid)
        {
            GridEXRow row = grid.RowCount > 0 ? grid.GetRow(grid.Row) : null;
            return row != null && row.RowType == RowType.Record ? row : null;
        }

        private static int NextId(string sTable, string sColumn)
        {
            WtSqlSelect select = new WtSqlSelect();
            select.AddFromTable(sTable);
            select.AddSelectColumn("coalesce(max(" + sColumn + "), 0) + 1 as next_id");
            return select.ExecuteSql().GetValueAsInt("next_id", 0);
        }

        /// <summary>The rows of a table whose column holds the id.</summary>
        private static int CountUses(string sTable, string sColumn, int nId)
        {
            WtSqlSelect select = new WtSqlSelect();
            select.AddFromTable(sTable);
            select.AddSelectColumn("count(*) as uses");
            select.AddWhereCriteria(sColumn, "=", nId);
            return select.ExecuteSql().GetValueAsInt("uses", 0);
        }

        private static void DeleteRow(string sTable, string sColumn, int nId)
        {
            WtSqlDelete delete = new WtSqlDelete();
            delete.SetTableName(sTable);
            delete.AddWhereCriteria(sColumn, "=", nId);
            delete.ExecuteSql();
        }

        /// <summary>
        /// A list row goes when it is not in use (nUses 0) and the user agrees; a row in use is
        /// refused with the message. True when it went.
        /// </summary>
        private bool DeleteListRow(string sTable, string sColumn, int nId, int nUses, string sInUse)
        {
            if (nId <= 0 || !CheckDirty())
            {
                return false;
            }
            if (nUses > 0)
            {
                MessageBox.Show(sInUse, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            if (MessageBox.Show(WtLanguageStrings.DIALOG_WARNING_SINGLE_DELETE_CONFIRMATION, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return false;
            }
            DeleteRow(sTable, sColumn, nId);
            return true;
        }

        private bool RequiredFields(params Control[] controls)
        {
            foreach (Control c in controls)
            {
                if (c.Text.Trim().Length == 0)
                {
                    MessageBox.Show(WtLanguageStrings.DIALOG_ERROR_REQUIRED_FIELD, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    c.Focus();
                    return false;
                }
            }
            return true;
        }

        private static void PrintList(WtListGrid.WtListGrid grid, TabPage page)
        {
            grid.ReportTitle = page.Text;
            grid.PrintGrid();
        }

        #endregion

        #region Departments

        private void LoadDepartments(int nSelectId)
        {
            WtSqlSelect select = new WtSqlSelect();
            select.AddFromTable("department");
            select.AddSelectColumn("dept_id");
            select.AddSelectColumn("dept_ext_code");
            select.AddSelectColumn("dept_name");
            select.AddWhereCriteria("record_status", "=", 1);
            select.SetOrderBy("dept_ext_code");
            LoadList(gridDept, select, WtLabels.WtEnumLabelGroups.Departments, nSelectId);
            ShowDepartment();
        }

        private void ShowDepartment()
        {
            bool bLoading = m_bLoading;
            m_bLoading = true;
            GridEXRow row = SelectedRow(gridDept);
            m_nDeptId = row == null ? -1 : Convert.ToInt32(row.Cells["dept_id"].Value);
            tbDeptCode.Text = row == null ? "" : Convert.ToString(row.Cells["dept_ext_code"].Value);
            tbDeptName.Text = row == null ? "" : Convert.ToString(row.Cells["dept_name"].Value);
            gbDept.Enabled = row != null;
            m_bLoading = bLoading;
        }

        private bool SaveDepartment()
        {
            if (!RequiredFields(tbDeptCode, tbDeptName))
            {
                return false;
            }
            WtDepartment dept = new WtDepartment();
            dept.AddKeyField("dept_id");
            dept.DeptExtCode = tbDeptCode.Text.Trim();
            dept.SetFieldValue("dept_name", tbDeptName.Text.Trim());
            if (m_nDeptId > 0)
            {
                dept.DeptId = m_nDeptId;
                dept.Update();
            }
            else
            {
                dept.DeptId = m_nDeptId = NextId("department", "dept_id");
                dept.RecordStatus = 1;
                dept.Insert();
            }
            LoadDepartments(m_nDeptId);
            return true;
        }

        private void gridDept_SelectionChanged(object sender, EventArgs e)
        {
            if (!m_bLoading && CheckDirty())
            {
                ShowDepartment();
            }
        }

        private void btnNew_Dept_Click(object sender, EventArgs e)
        {
            if (CheckDirty())
            {
                m_bLoading = true;
                m_nDeptId = 0;
                tbDeptCode.Text = tbDeptName.Text = "";
                gbDept.Enabled = true;
                m_bLoading = false;
                tbDeptCode.Focus();
            }
        }

        /// <summary>A department that employees belong to is not deleted.</summary>
        private void btnDelete_Dept_Click(object sender, EventArgs e)
        {
            GridEXRow row = SelectedRow(gridDept);
            int nId = row == null ? -1 : Convert.ToInt32(row.Cells["dept_id"].Value);
            if (DeleteListRow("department", "dept_id", nId, nId > 0 ? CountUses("employee", "dept_id", nId) : 0, WtLanguageStrings.DELETE_DEPARTMENT_INUSE))
            {
                LoadDepartments(-1);
            }
        }

        private void btnSaveDept_Click(object sender, EventArgs e) { SavePage(); }
        private void btnCancelDept_Click(object sender, EventArgs e) { CancelPage(); }
        private void btnPrintDept_Click(object sender, EventArgs e) { PrintList(gridDept, uiTabDept); }
        private void btnExportDept_Click(object sender, EventArgs e) { GridHelper.ExportGridToCSV(gridDept); }
        private void tbDeptCode_TextChanged(object sender, EventArgs e) { Changed(sender, e); }
        private void tbDeptName_TextChanged(object sender, EventArgs e) { Changed(sender, e); }

        #endregion

        #region Payroll codes

        private void LoadCodes(int nSelectId)
        {
            WtSqlSelect select = new WtSqlSelect();
            select.AddFromTable("payroll_codes");
            select.AddSelectColumn("paycd_id");
            select.AddSelectColumn("paycd_payroll_cd");
            select.AddSelectColumn("paycd_desc");
            select.AddWhereCriteria("record_status", "=", 1);
            select.SetOrderBy("paycd_payroll_cd");
            LoadList(gridCodes, select, WtLabels.WtEnumLabelGroups.PayrollCodes, nSelectId);
            ShowCode();

            // The absences pick their payroll code from these.
            WtSqlResults results = select.ExecuteSql();
            comboCodeAbsence.Items.Clear();
            for (int i = 0; i < results.RowCount; i++)
            {
                WtDualObject code = new WtDualObject();
                code.Id = results.GetValueAsInt("paycd_id", i);
                code.Name = results.GetValueAsString("paycd_payroll_cd", i);
                comboCodeAbsence.Items.Add(code);
            }
        }

        private void ShowCode()
        {
            bool bLoading = m_bLoading;
            m_bLoading = true;
            GridEXRow row = SelectedRow(gridCodes);
            m_nCodeId = row == null ? -1 : Convert.ToInt32(row.Cells["paycd_id"].Value);
            tbCode.Text = row == null ? "" : Convert.ToString(row.Cells["paycd_payroll_cd"].Value);
            tbCodeDesc.Text = row == null ? "" : Convert.ToString(row.Cells["paycd_desc"].Value);
            gbCodeDetails.Enabled = row != null;
            m_bLoading = bLoading;
        }

        private bool SaveCode()
        {
            if (!RequiredFields(tbCode))
            {
                return false;
            }
            WtPayrollCodes code = new WtPayrollCodes();
            code.AddKeyField("paycd_id");
            code.PaycdPayrollCd = tbCode.Text.Trim();
            code.PaycdDesc = tbCodeDesc.Text.Trim();
            if (m_nCodeId > 0)
            {
                code.PaycdId = m_nCodeId;
                code.Update();
            }
            else
            {
                code.PaycdId = m_nCodeId = NextId("payroll_codes", "paycd_id");
                code.RecordStatus = 1;
                code.Insert();
            }
            LoadCodes(m_nCodeId);
            LoadAbsences(m_nAbsenceId);
            return true;
        }

        private void gridCodes_SelectionChanged(object sender, EventArgs e)
        {
            if (!m_bLoading && CheckDirty())
            {
                ShowCode();
            }
        }

        private void btnNewCode_Click(object sender, EventArgs e)
        {
            if (CheckDirty())
            {
                m_bLoading = true;
                m_nCodeId = 0;
                tbCode.Text = tbCodeDesc.Text = "";
                gbCodeDetails.Enabled = true;
                m_bLoading = false;
                tbCode.Focus();
            }
        }

        /// <summary>A payroll code that a group or an absence code names is not deleted.</summary>
        private void btnDeleteCode_Click(object sender, EventArgs e)
        {
            GridEXRow row = SelectedRow(gridCodes);
            int nId = row == null ? -1 : Convert.ToInt32(row.Cells["paycd_id"].Value);
            int nUses = nId <= 0 ? 0 : CountUses("groups", "grp_regular_payroll_code_id", nId) + CountUses("groups", "grp_ot_payroll_code_id", nId)
                + CountUses("groups", "grp_ot2_payroll_code_id", nId) + CountUses("absent_codes", "abs_pay_code", nId);
            if (DeleteListRow("payroll_codes", "paycd_id", nId, nUses, WtLanguageStrings.DELETE_ITEM_INUSE))
            {
                LoadCodes(-1);
            }
        }

        private void btnSaveCodes_Click(object sender, EventArgs e) { SavePage(); }
        private void btnCancelCodes_Click(object sender, EventArgs e) { CancelPage(); }
        private void btnPrintCode_Click(object sender, EventArgs e) { PrintList(gridCodes, uiTabCodes); }
        private void btnExportCode_Click(object sender, EventArgs e) { GridHelper.ExportGridToCSV(gridCodes); }
        private void tbCode_TextChanged(object sender, EventArgs e) { Changed(sender, e); }
        private void tbCodeDesc_TextChanged(object sender, EventArgs e) { Changed(sender, e); }

        #endregion

        #region Absences

        private void LoadAbsences(int nSelectId)
        {
            WtSqlSelect select = new WtSqlSelect();
            select.AddFromTable("absent_codes left join payroll_codes on payroll_codes.paycd_id = absent_codes.abs_pay_code");
            select.AddSelectColumn("abs_code");
            select.AddSelectColumn("abs_desc");
            select.AddSelectColumn("paycd_payroll_cd");
            select.AddSelectColumn("abs_paid");
            select.AddSelectColumn("abs_overtime");
            select.AddSelectColumn("abs_pay_code");
            select.SetOrderBy("abs_desc");
            LoadList(gridAbsences, select, WtLabels.WtEnumLabelGroups.Absence, nSelectId);
            gridAbsences.RootTable.Columns["abs_pay_code"].Visible = false;
            ShowAbsence();
        }

        private void ShowAbsence()
        {
            bool bLoading = m_bLoading;
            m_bLoading = true;
            GridEXRow row = SelectedRow(gridAbsences);
            m_nAbsenceId = row == null ? -1 : Convert.ToInt32(row.Cells["abs_code"].Value);
            tbDescAbsence.Text = row == null ? "" : Convert.ToString(row.Cells["abs_desc"].Value);
            cbPaidAbsence.Checked = row != null && Convert.ToString(row.Cells["abs_paid"].Value) == "1";
            cbOTAbsence.Checked = row != null && Convert.ToString(row.Cells["abs_overtime"].Value) == "1";
            comboCodeAbsence.SelectedIndex = -1;
            foreach (WtDualObject code in comboCodeAbsence.Items)
            {
                if (row != null && Convert.ToString(row.Cells["abs_pay_code"].Value) == code.Id.ToString())
                    comboCodeAbsence.SelectedItem = code;
            }
            gbAbsenceDetails.Enabled = row != null;
            m_bLoading = bLoading;
        }

        private bool SaveAbsence()
        {
            if (!RequiredFields(tbDescAbsence, comboCodeAbsence))
            {
                return false;
            }
            WtAbsentCodes absence = new WtAbsentCodes();
            absence.AddKeyField("abs_code");
            absence.AbsDesc = tbDescAbsence.Text.Trim();
            absence.AbsPayCode = ((WtDualObject)comboCodeAbsence.SelectedItem).Id;
            absence.AbsPaid = cbPaidAbsence.Checked ? 1 : 0;
            absence.AbsOvertime = cbOTAbsence.Checked ? 1 : 0;
            if (m_nAbsenceId > 0)
            {
                absence.AbsCode = m_nAbsenceId;
                absence.Update();
            }
            else
            {
                absence.AbsCode = m_nAbsenceId = NextId("absent_codes", "abs_code");
                absence.Insert();
            }
            LoadAbsences(m_nAbsenceId);
            return true;
        }

        private void gridAbsences_SelectionChanged(object sender, EventArgs e)
        {
            if (!m_bLoading && CheckDirty())
            {
                ShowAbsence();
            }
        }

        private void btnNewAbsence_Click(object sender, EventArgs e)
        {
            if (CheckDirty())
            {
                m_bLoading = true;
                m_nAbsenceId = 0;
                tbDescAbsence.Text = "";
                comboCodeAbsence.SelectedIndex = -1;
                cbPaidAbsence.Checked = cbOTAbsence.Checked = false;
                gbAbsenceDetails.Enabled = true;
                m_bLoading = false;
                tbDescAbsence.Focus();
            }
        }

        /// <summary>An absence code that absences are booked under is not deleted.</summary>
        private void btnDeleteAbsence_Click(object sender, EventArgs e)
        {
            GridEXRow row = SelectedRow(gridAbsences);
            int nId = row == null ? -1 : Convert.ToInt32(row.Cells["abs_code"].Value);
            if (DeleteListRow("absent_codes", "abs_code", nId, nId > 0 ? CountUses("absences", "absence_code", nId) : 0, WtLanguageStrings.DELETE_ITEM_INUSE))
            {
                LoadAbsences(-1);
            }
        }

        private void btnSaveAbsences_Click(object sender, EventArgs e) { SavePage(); }
        private void btnCancelAbsences_Click(object sender, EventArgs e) { CancelPage(); }
        private void btnPrintAbsences_Click(object sender, EventArgs e) { PrintList(gridAbsences, uiTabAbsences); }
        private void btnExportAbsences_Click(object sender, EventArgs e) { GridHelper.ExportGridToCSV(gridAbsences); }
        private void tbDescAbsence_TextChanged(object sender, EventArgs e) { Changed(sender, e); }
        private void comboCodeAbsence_SelectedIndexChanged(object sender, EventArgs e) { Changed(sender, e); }
        private void cbPaidAbsence_CheckedChanged(object sender, EventArgs e) { Changed(sender, e); }
        private void cbOTAbsence_CheckedChanged(object sender, EventArgs e) { Changed(sender, e); }

        #endregion

        #region Holidays

        private void LoadHolidays(int nSelectId)
        {
            WtSqlSelect select = new WtSqlSelect();
            select.AddFromTable("holidays");
            select.AddSelectColumn("holiday_id");
            select.AddSelectColumn("holiday_name");
            select.AddSelectColumn("holiday_date");
            select.SetOrderBy("holiday_date");
            LoadList(gridHoliday, select, WtLabels.WtEnumLabelGroups.Holidays, nSelectId);
            GridHelper.SetColumnFormatDate(gridHoliday, "holiday_date");
            ShowHoliday();
        }

        private void ShowHoliday()
        {
            bool bLoading = m_bLoading;
            m_bLoading = true;
            GridEXRow row = SelectedRow(gridHoliday);
            m_nHolidayId = row == null ? -1 : Convert.ToInt32(row.Cells["holiday_id"].Value);
            tbHolidayName.Text = row == null ? "" : Convert.ToString(row.Cells["holiday_name"].Value);
            dtHolidayDateTime.Value = row == null ? DateTime.Today : Convert.ToDateTime(row.Cells["holiday_date"].Value);
            gbHolidays.Enabled = row != null;
            m_bLoading = bLoading;
        }

        private bool SaveHoliday()
        {
            if (!RequiredFields(tbHolidayName))
            {
                return false;
            }
            WtHolidays holiday = new WtHolidays();
            holiday.AddKeyField("holiday_id");
            holiday.HolidayName = tbHolidayName.Text.Trim();
            holiday.HolidayDate = dtHolidayDateTime.Value.Date;
            if (m_nHolidayId > 0)
            {
                holiday.HolidayId = m_nHolidayId;
                holiday.Update();
            }
            else
            {
                holiday.IdentityColumn = "holiday_id";
                m_nHolidayId = holiday.Insert().GetValueAsInt("Identity", 0);
            }
            LoadHolidays(m_nHolidayId);
            return true;
        }

        private void gridHoliday_SelectionChanged(object sender, EventArgs e)
        {
            if (!m_bLoading && CheckDirty())
            {
                ShowHoliday();
            }
        }

        private void btnNewHoliday_Click(object sender, EventArgs e)
        {
            if (CheckDirty())
            {
                m_bLoading = true;
                m_nHolidayId = 0;
                tbHolidayName.Text = "";
                dtHolidayDateTime.Value = DateTime.Today;
                gbHolidays.Enabled = true;
                m_bLoading = false;
                tbHolidayName.Focus();
            }
        }

        private void btnDeleteHoliday_Click(object sender, EventArgs e)
        {
            GridEXRow row = SelectedRow(gridHoliday);
            if (DeleteListRow("holidays", "holiday_id", row == null ? -1 : Convert.ToInt32(row.Cells["holiday_id"].Value), 0, ""))
            {
                LoadHolidays(-1);
            }
        }

        private void btnSaveHolidays_Click(object sender, EventArgs e) { SavePage(); }
        private void buttonCancelHolidays_Click(object sender, EventArgs e) { CancelPage(); }
        private void btnPrintHoliday_Click(object sender, EventArgs e) { PrintList(gridHoliday, uiTabHolidays); }
        private void btnExportHoliday_Click(object sender, EventArgs e) { GridHelper.ExportGridToCSV(gridHoliday); }
        private void tbHolidayName_TextChanged(object sender, EventArgs e) { Changed(sender, e); }
        private void dtHolidayDateTime_ValueChanged(object sender, EventArgs e) { Changed(sender, e); }

        #endregion
    }
}
