/*
 * Drives the system setup window, opened through the main window's setup or assistant handler, and
 * the lists window. It checks what their saves write to the database, to the cached globals, to
 * the registry and to the time server. The setup window's class is not public, so Window finds its
 * Type by name and Open receives that Type. Page switches tabs, Row finds a grid row by a cell
 * value and Global reads one column of the globals row. Tests that change shared settings restore
 * them in a finally block, then reload the globals with PopulateGlobals.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Pelmevia.NorlaNor;
using Pelmevia.Tests.JobCosting;
using Pelmevia.Tests.TimeService;
using Pelmevia.Utility;
using PelmeviaTime;
using Xunit;
using static Pelmevia.Tests.JobCosting.JobCostingApp;

namespace Pelmevia.Tests.TimeAttendance
{
    /// <summary>System setup (Tools, the Settings button, the setup assistant) and the Lists window, as the main window opens them.</summary>
    [Collection("TimeServer")]
    public class SystemSetupTests
    {
        /// <summary>
        /// Kept so the pay period test can call the time server's remote object directly, apart
        /// from the program's own connection.
        /// </summary>
        private readonly TimeServer m_Server;

        public SystemSetupTests(TimeServer server)
        {
            m_Server = server;
            TimeAttendanceApp.Start();
            // The column labels MainApp_Load reads before any window opens.
            Type labels = typeof(WtListType).Assembly.GetType("Pelmevia.NorlaNor.WtLabels");
            // WtLabels is internal, so Initialize is reached by reflection; 1 is converted to its
            // nested language enum as a raw value.
            Call(labels, "Initialize", Enum.ToObject(labels.GetNestedType("WtEnumLanguages"), 1));
        }

        /// <summary>A window of the program (its classes are internal).</summary>
        private static Type Window(string sForm)
        {
            // GetType returns null for a name the program's assembly does not hold.
            return typeof(WtListType).Assembly.GetType("Pelmevia.NorlaNor." + sForm);
        }

        private static void Page(Form setup, string sPage)
        {
            // Selects the page by control name rather than by index, so a change in tab order does
            // not change which page a test reaches.
            Get<TabControl>(setup, "tabControl").SelectedTab = Get<TabPage>(setup, sPage);
        }

        private static GridEXRow Row(Form form, string sGrid, string sColumn, object value)
        {
            // Static Equals compares boxed values, so the value must have the cell's own type: an
            // int does not match a long cell. Returns null when no row matches, which the delete
            // checks use.
            return Get<WtListGrid.WtListGrid>(form, sGrid).GetRows().FirstOrDefault(r => Equals(r.Cells[sColumn].Value, value));
        }

        private static object Global(string sColumn)
        {
            // The column name is concatenated into the query, so callers pass only fixed column
            // names; every test here reads the row with sys_id 1.
            return Sql("SELECT " + sColumn + " FROM globals WHERE sys_id = 1");
        }

        [Fact]
        public void CompanySaveIsStored()
        {
            string sName = "Company " + Unique();
            using (Modal modal = new Modal())
                TimeAttendanceApp.Open("menuSetup_Click", Window("SystemSetup"), setup =>
                {
                    Get<TextBox>(setup, "tbCompanyName").Text = sName;
                    // Editing the name enables the save button and saving disables it, so the two
                    // asserts frame the save.
                    Assert.True(Get<Button>(setup, "btnSaveInfo").Enabled);
                    Click(setup, "btnSaveInfo");
                    Assert.False(Get<Button>(setup, "btnSaveInfo").Enabled);
                    Assert.Empty(modal.Messages);
                }, modal);
            Assert.Equal(sName, Global("sys_company_name"));
            Assert.Equal(sName, Members.m_Globals.SysCompanyName);
        }

        [Fact]
        public void BiWeeklyPayPeriodFromItsStartMovesThePayPeriods()
        {
            // Twenty days back, so today falls inside the second two-week period from this start.
            // For a start S, period 0 runs from S+14 to S+27 and period -1 from S to S+13.
            DateTime dtStart = DateTime.Today.AddDays(-20);
            try
            {
                using (Modal modal = new Modal())
                    TimeAttendanceApp.Open("menuSetup_Click", Window("SystemSetup"), setup =>
                    {
                        Page(setup, "uiTabPayroll");
                        // The combo index is the PayPeriodType value; BiWeekly is stored as 1 in
                        // sys_pay_period, as the check after closing expects.
                        Get<ComboBox>(setup, "cbPayPeriod").SelectedIndex = (int)Members.PayPeriodType.BiWeekly;
                        Get<DateTimePicker>(setup, "dtStart").Value = dtStart;
                        // With a bi-weekly period, only the start date picker is enabled and
                        // cbStart2 stays disabled.
                        Assert.True(Get<DateTimePicker>(setup, "dtStart").Enabled);
                        Assert.False(Get<ComboBox>(setup, "cbStart2").Enabled);
                        Click(setup, "btnSavePayroll");
                        Assert.Empty(modal.Messages);
                    }, modal);
                Assert.Equal(1, Convert.ToInt32(Global("sys_pay_period")));
                DateTime dtFrom = DateTime.MinValue, dtTo = DateTime.MinValue;
                // Offset 0 is the period that holds today, S+20 here, so it runs 14 days from S+14
                // to S+27 inclusive.
                Members.GetPayPeriod(0, ref dtFrom, ref dtTo);
                Assert.Equal(dtStart.AddDays(14), dtFrom);
                Assert.Equal(dtStart.AddDays(27), dtTo);
                Members.GetPayPeriod(-1, ref dtFrom, ref dtTo);
                Assert.Equal(dtStart, dtFrom);

                // The time server, in its own process, read weekly periods at its start; it answers and
                // writes the periods saved.
                int nEmpKey = Convert.ToInt32(Sql("INSERT INTO employee (badge_no, emp_lname, status, record_status) VALUES (@p0, 'Period', 'A', 1); SELECT SCOPE_IDENTITY()", "PP" + Unique()));
                // The cached type is forced back to weekly before each server call, so the 14-day
                // result must come from the saved settings rather than from this static.
                Members.m_PayPeriodType = Members.PayPeriodType.Weekly;
                m_Server.Remote.UpdateTimecards(nEmpKey, dtStart, dtStart, nEmpKey);
                Assert.Equal(14, Convert.ToInt32(Sql("SELECT days_in_pay_period FROM totals WHERE emp_key = @p0 AND first_day = @p1", nEmpKey, dtStart)));
                Members.m_PayPeriodType = Members.PayPeriodType.Weekly;
                m_Server.Remote.GetPayPeriod(-1, ref dtFrom, ref dtTo);
                Assert.Equal(dtStart, dtFrom);
            }
            finally
            {
                // Clears the pay period type and start, then reloads the globals so the in-memory
                // copy matches for later tests.
                Sql("UPDATE globals SET sys_pay_period = 0, sys_pay_period_start = NULL WHERE sys_id = 1");
                Members.PopulateGlobals();
            }
        }

        [Fact]
        public void LoginRequiredIsStoredForTheLogin()
        {
            try
            {
                using (Modal modal = new Modal())
                    TimeAttendanceApp.Open("menuSetup_Click", Window("SystemSetup"), setup =>
                    {
                        Page(setup, "uiTabOptions");
                        CheckBox login = Get<CheckBox>(setup, "cbLoginRequired");
                        // Flips whatever value the window loaded, so the test works from either
                        // starting state; the expected stored value follows the box as 1 or 0.
                        login.Checked = !login.Checked;
                        Click(setup, "btnSaveOptions");
                        Assert.Equal(login.Checked ? 1 : 0, Convert.ToInt32(Global("sys_logon_req")));
                        Assert.Equal(login.Checked ? 1 : 0, Members.m_Globals.SysLogonReq);
                        Assert.Empty(modal.Messages);
                    }, modal);
            }
            finally
            {
                Sql("UPDATE globals SET sys_logon_req = 0 WHERE sys_id = 1");
                Members.PopulateGlobals();
            }
        }

        [Fact]
        public void PasswordPolicyIsWhatTheServerChecks()
        {
            try
            {
                // the Options page's button opens it
                using (Modal modal = new Modal().On(Window("PasswordPolicyDlg"), policy =>
                {
                    // Runs when the Options page's button opens the policy dialog; it sets the
                    // minimum length and confirms with OK.
                    Get<NumericUpDown>(policy, "numMinLength").Value = 8;
                    Click(policy, "btnOK");
                }))
                    TimeAttendanceApp.Open("menuSetup_Click", Window("SystemSetup"), setup =>
                    {
                        Page(setup, "uiTabOptions");
                        Click(setup, "btnPasswordPolicy");
                    }, modal);
                // Reads the policy back through the program's remote object, so the length set in
                // the dialog must have reached the server.
                PasswordPolicy rules = Members.m_RemoteObject.GetPasswordPolicy();
                Assert.Equal(8, rules.nMinLength);
                // A six-character password is checked against the new minimum of 8; the test
                // expects the result 1.
                Assert.Equal(1, Members.m_RemoteObject.VerifyPassword(rules, "user", "short1"));
            }
            finally
            {
                // Puts the minimum length back to 0 in the server's options key, even when an
                // assertion fails.
                PelmeviaRegistry.SetRegistryValue(TimeServer.Options, "Password Min Length", 0);
            }
        }

        [Fact]
        public void ListsAddDeleteAndRefuseADepartmentInUse()
        {
            int n = Unique();
            // One unique number yields every name: the department code is its last four digits,
            // zero-padded, and the pay code is P plus its last five, so 123456 gives 3456 and
            // P23456.
            string sCode = (n % 10000).ToString("0000"), sPay = "P" + n % 100000, sAbsence = "Absence " + n, sHoliday = "Holiday " + n;
            using (Modal modal = new Modal())
                TimeAttendanceApp.Open("menuSetup_Click", Window("SystemSetup"), setup =>
                {
                    Page(setup, "uiTabDept");
                    Click(setup, "btnNew_Dept");
                    Get<TextBox>(setup, "tbDeptCode").Text = sCode;
                    Get<TextBox>(setup, "tbDeptName").Text = "Department " + n;
                    Click(setup, "btnSaveDept");
                    Assert.NotNull(Row(setup, "gridDept", "dept_ext_code", sCode));

                    Page(setup, "uiTabCodes");
                    Click(setup, "btnNewCode");
                    Get<TextBox>(setup, "tbCode").Text = sPay;
                    Get<TextBox>(setup, "tbCodeDesc").Text = "Pay " + n;
                    Click(setup, "btnSaveCodes");

                    Page(setup, "uiTabAbsences");
                    Click(setup, "btnNewAbsence");
                    Get<TextBox>(setup, "tbDescAbsence").Text = sAbsence;
                    ComboBox payCode = Get<ComboBox>(setup, "comboCodeAbsence");
                    // The pay code saved on the Codes page must already be in the absence combo;
                    // First throws if it is missing.
                    payCode.SelectedItem = payCode.Items.Cast<object>().First(o => o.ToString() == sPay);
                    Get<CheckBox>(setup, "cbPaidAbsence").Checked = true;
                    Click(setup, "btnSaveAbsences");
                    // The absence row, found by its description, shows the pay code it was linked
                    // to.
                    Assert.Equal(sPay, Row(setup, "gridAbsences", "abs_desc", sAbsence).Cells["paycd_payroll_cd"].Value);

                    Page(setup, "uiTabHolidays");
                    Click(setup, "btnNewHoliday");
                    Get<TextBox>(setup, "tbHolidayName").Text = sHoliday;
                    Get<DateTimePicker>(setup, "dtHolidayDateTime").Value = new DateTime(2030, 12, 25);
                    Click(setup, "btnSaveHolidays");
                    Assert.Equal(1, Convert.ToInt32(Sql("SELECT COUNT(*) FROM holidays WHERE holiday_name = @p0 AND holiday_date = '2030-12-25'", sHoliday)));
                    // Selecting means setting the grid's current row to the found row's position
                    // before the delete click.
                    Get<WtListGrid.WtListGrid>(setup, "gridHoliday").Row = Row(setup, "gridHoliday", "holiday_name", sHoliday).Position;
                    Click(setup, "btnDeleteHoliday");
                    Assert.Null(Row(setup, "gridHoliday", "holiday_name", sHoliday));
                    // The delete raises a confirmation that Modal answers; any other message fails
                    // the test.
                    Assert.Empty(modal.Messages.Where(m => m != "DIALOG_WARNING_SINGLE_DELETE_CONFIRMATION"));

                    // A department with an employee stays.
                    Page(setup, "uiTabDept");
                    int nDept = Convert.ToInt32(Sql("SELECT dept_id FROM department WHERE dept_ext_code = @p0", sCode));
                    // The employee is inserted straight into the database under the new
                    // department, so the delete meets a reference and is refused.
                    Sql("INSERT INTO employee (badge_no, emp_lname, dept_id, status, record_status) VALUES (@p0, 'Setup', @p1, 'A', 1)", "d" + n, nDept);
                    Get<WtListGrid.WtListGrid>(setup, "gridDept").Row = Row(setup, "gridDept", "dept_ext_code", sCode).Position;
                    Click(setup, "btnDelete_Dept");
                    // The refusal is the last message raised; the row stays in the grid and, as
                    // the check after closing shows, in the table.
                    Assert.Equal("DELETE_DEPARTMENT_INUSE", modal.Messages.Last());
                    Assert.NotNull(Row(setup, "gridDept", "dept_ext_code", sCode));
                }, modal);
            Assert.Equal(1, Convert.ToInt32(Sql("SELECT COUNT(*) FROM payroll_codes WHERE paycd_payroll_cd = @p0 AND record_status = 1", sPay)));
            Assert.Equal(1, Convert.ToInt32(Sql("SELECT abs_paid FROM absent_codes WHERE abs_desc = @p0", sAbsence)));
            Assert.Equal(1, Convert.ToInt32(Sql("SELECT COUNT(*) FROM department WHERE dept_ext_code = @p0", sCode)));
        }

        [Fact]
        public void AssistantWalksThePagesAndAskedToSaveAChangeOnTheWay()
        {
            string sName = "Assistant " + Unique();
            // The per-user value starts at 0; after cbAssistant is unchecked on the Options page,
            // the test expects 1 to be stored.
            PelmeviaRegistry.SetCurrentUserRegistryValue("Options", "Assistant", 0);
            using (Modal modal = new Modal())
                TimeAttendanceApp.Open("menuAssistant_Click", Window("SystemSetup"), setup =>
                {
                    TabControl tabs = Get<TabControl>(setup, "tabControl");
                    Assert.Equal(0, tabs.SelectedIndex);
                    Assert.False(Get<Button>(setup, "btnPrevious").Enabled);
                    Get<TextBox>(setup, "tbCompanyName").Text = sName;
                    // Next moves one page at a time, checked at every step, until the last page,
                    // where Next is disabled.
                    for (int i = 1; i < tabs.TabCount; i++)
                    {
                        Click(setup, "btnNext");
                        Assert.Equal(i, tabs.SelectedIndex);
                        if (tabs.SelectedTab == Get<TabPage>(setup, "uiTabOptions"))
                            Get<CheckBox>(setup, "cbAssistant").Checked = false;
                    }
                    Assert.False(Get<Button>(setup, "btnNext").Enabled);
                    Click(setup, "btnPrevious");
                    // Previous from the last page lands on the one before it, index TabCount minus
                    // 2.
                    Assert.Equal(tabs.TabCount - 2, tabs.SelectedIndex);
                    Click(setup, "btnClose");
                    // Exactly two save prompts are expected over the walk and the close; the
                    // answers let the company name reach the database, as the check after closing
                    // shows.
                    Assert.Equal(new[] { "FORM_MSG_PROMTSAVE", "FORM_MSG_PROMTSAVE" }, modal.Messages);
                }, modal);
            Assert.Equal(sName, Global("sys_company_name"));
            Assert.Equal(1, PelmeviaRegistry.GetCurrentUserRegistryValueAsInt("Options", "Assistant", 0));
        }

        [Fact]
        public void ListsShowTheEmployeesAndTheirAnniversaries()
        {
            int n = Unique();
            // Two employees share a last name built from n, so the grid rows can be filtered down
            // to these two alone.
            Sql("INSERT INTO employee (badge_no, emp_fname, emp_lname, start_date, status, record_status) VALUES (@p0, 'Ann', @p1, '2019-03-04', 'A', 1), (@p2, 'Ben', @p1, '2021-11-12', 'A', 1)",
                "a" + n, "Lists" + n, "b" + n);
            using (Modal modal = new Modal())
                TimeAttendanceApp.Open("menuList_Click", Window("ListDlg"), lists =>
                {
                    ComboBox list = Get<ComboBox>(lists, "cbList");
                    list.SelectedItem = list.Items.Cast<object>().First(o => o.ToString() == "LISTDLG_EMPLOYEE");
                    // Badge numbers are compared in order, so the list must show the first
                    // inserted employee before the second.
                    Assert.Equal(new[] { "a" + n, "b" + n }, Get<WtListGrid.WtListGrid>(lists, "gridList").GetRows()
                        .Where(r => Equals(r.Cells["emp_lname"].Value, "Lists" + n)).Select(r => r.Cells["badge_no"].Value));
                    list.SelectedItem = list.Items.Cast<object>().First(o => o.ToString() == "LISTDLG_ANNIVERSARY");
                    // The anniversary list shows the same two employees, with their start dates
                    // read back as dates, in insertion order.
                    Assert.Equal(new[] { new DateTime(2019, 3, 4), new DateTime(2021, 11, 12) }, Get<WtListGrid.WtListGrid>(lists, "gridList").GetRows()
                        .Where(r => Equals(r.Cells["emp_lname"].Value, "Lists" + n)).Select(r => Convert.ToDateTime(r.Cells["start_date"].Value)));
                    Assert.Empty(modal.Messages);
                }, modal);
        }
    }
}
