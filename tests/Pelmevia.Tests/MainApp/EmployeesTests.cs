/*
 * Tests of the employee list and employee form, each opened through the main window's Employees
 * handler via TimeAttendanceApp. Each test seeds rows by SQL, opens the list with OpenList,
 * selects a row, and clicks a tool strip button. A Modal answers the employee form and the dialogs
 * and message boxes it raises, and records their messages. The test then asserts on those messages
 * and on the database rows. The constructor starts the program before every test and creates the
 * shared department and group once; NewEmployee files its rows under them.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Pelmevia.NorlaNor;
using Pelmevia.Tests.TimeService;
using Pelmevia.Utility;
using PelmeviaTime;
using PelviRix;
using Xunit;
using static Pelmevia.Tests.JobCosting.JobCostingApp;
using Modal = Pelmevia.Tests.JobCosting.Modal;

namespace Pelmevia.Tests.TimeAttendance
{
    /// <summary>
    /// The employee list and the employee form as the main window's Employees button opens them
    /// (the group and department it asks for are the tests' own), behind the seat check.
    /// </summary>
    [Collection("TimeServer")]
    public class EmployeesTests
    {
        /// <summary>
        /// Static because xUnit builds a new instance of the class for each test, so the department
        /// and group ids must outlive one instance; zero means they are not yet created.
        /// </summary>
        private static int s_nDept;
        private static int s_nGroup;

        /// <summary>
        /// Runs before each test and restarts the program each time; the TimeServer argument is the
        /// collection's fixture.
        /// </summary>
        public EmployeesTests(TimeServer server)
        {
            TimeAttendanceApp.Start();
            // MainApp_Load reads the column labels of the lists.
            Type labels = typeof(ListEmployees).Assembly.GetType("Pelmevia.NorlaNor.WtLabels");
            // The label type and its language enum are reached only by reflection, so
            // Enum.ToObject turns the value 1 into that enum before Initialize is called.
            Call(labels, "Initialize", Enum.ToObject(labels.GetNestedType("WtEnumLanguages"), 1));
            // Only the first constructor of a run creates the department and group; later tests
            // reuse the ids kept in the static fields.
            if (s_nDept == 0)
            {
                s_nDept = Unique();
                Sql("INSERT INTO department (dept_id, dept_name, record_status) VALUES (@p0, @p1, 1)", s_nDept, "Dept " + s_nDept);
                // The shared group has no schedule; GroupChangeReschedulesTheTimecards makes a
                // scheduled one of its own.
                s_nGroup = NewGroup(false);
            }
        }

        /// <summary>A group; with a schedule of 8:00 to 16:00 every day when bSchedule.</summary>
        private static int NewGroup(bool bSchedule)
        {
            int nGroup = Unique();
            Sql("INSERT INTO groups (grp_id, grp_name, record_status) VALUES (@p0, @p1, 1)", nGroup, "Group " + nGroup);
            // bSchedule is part of the loop condition, so with false no UPDATE runs; with true, i
            // runs 1 to 7 over the grp_startN and grp_endN columns, each set to 8:00 and 16:00 on
            // Members.MinSqlDateTime.
            for (int i = 1; bSchedule && i <= 7; i++)
                Sql("UPDATE groups SET grp_start" + i + " = @p1, grp_end" + i + " = @p2 WHERE grp_id = @p0", nGroup, Members.MinSqlDateTime.AddHours(8), Members.MinSqlDateTime.AddHours(16));
            return nGroup;
        }

        /// <summary>An active employee of the tests' department and group; its key.</summary>
        private static int NewEmployee(out string sBadge)
        {
            // The same unique number serves as both badge_no and emp_id, since @p0 fills both
            // columns.
            sBadge = Unique().ToString();
            Sql("INSERT INTO employee (badge_no, emp_id, emp_fname, emp_lname, emp_securitylevel, status, record_status, dept_id, group_id) " +
                "VALUES (@p0, @p0, 'Eve', 'Staff', 3, 'A', 1, @p1, @p2)", sBadge, s_nDept, s_nGroup);
            // The insert does not give emp_key, so it is read back by badge, which relies on that
            // badge being unique.
            return Convert.ToInt32(Sql("SELECT emp_key FROM employee WHERE badge_no = @p0", sBadge));
        }

        /// <summary>The list as the main window's Employees button opens it (MainApp.toolEmployees_Click), driven while it is shown.</summary>
        private static void OpenList(Modal modal, Action<ListEmployees> drive)
        {
            TimeAttendanceApp.Open("toolEmployees_Click", drive, modal);
        }

        private static WtListGrid.WtListGrid Grid(ListEmployees list)
        {
            return Get<WtListGrid.WtListGrid>(list, "gridEmployees");
        }

        private static void SelectRow(ListEmployees list, int nEmpKey)
        {
            // Moves the grid's current row to the employee's row; First throws if the list does
            // not show that key, which fails the test.
            Grid(list).Row = Grid(list).GetRows().First(r => (int)r.Cells["emp_key"].Value == nEmpKey).Position;
        }

        /// <summary>Clicks a button of the list's tool strip.</summary>
        private static void ClickTool(ListEmployees list, string sItem)
        {
            // OnClick is protected, so reflection calls it to raise the item's Click handlers as a
            // user's click would.
            Call(Get<ToolStripItem>(list, sItem), "OnClick", EventArgs.Empty);
        }

        private static void Pick(Form form, string sCombo, int nId)
        {
            ComboBox combo = Get<ComboBox>(form, sCombo);
            // Finds the entry whose Id matches; an id missing from the combo gives -1, which
            // leaves nothing selected.
            combo.SelectedIndex = combo.Items.Cast<PelmeviaMembers.WtDualObject>().ToList().FindIndex(o => o.Id == nId);
        }

        /// <summary>
        /// Answers the employee form the list opens: fill, Save, close. Posted, since Save opens
        /// message boxes and dialogs of its own, which the same Modal answers.
        /// </summary>
        private static Modal SaveEmployee(Action<Form> fill)
        {
            // The delegate is posted so the Modal's handler returns first and the form's own
            // dialog loop runs fill and Save.
            return new Modal().On<Employees>(f => f.BeginInvoke(new MethodInvoker(delegate
            {
                try
                {
                    fill(f);
                    Click(f, "btnSave");
                }
                finally
                {
                    // Closes the form even when fill or Save throws, so its ShowDialog returns to
                    // the list and the test does not hang.
                    f.Close();
                }
            })));
        }

        [Fact]
        public void NewEmployeeIsSavedWithItsRateAndNote()
        {
            // A fresh badge picks out the saved row afterwards; no employee row is inserted for it
            // beforehand.
            string sBadge = Unique().ToString();
            // The expected new emp_id is one above the current maximum, for example 501 when the
            // largest is 500.
            decimal dMaxId = Convert.ToDecimal(Sql("SELECT MAX(emp_id) FROM employee"));
            using (Modal modal = SaveEmployee(f =>
            {
                Get<TextBox>(f, "tbFirstName").Text = "Nia";
                Get<TextBox>(f, "tbLastName").Text = "New" + sBadge;
                Get<TextBox>(f, "tbBadge").Text = sBadge;
                Pick(f, "cbDepartment", s_nDept);
                Pick(f, "cbGroup", s_nGroup);
                // Opens the NewRate dialog, which the chained On<NewRate> handler fills and
                // confirms; btnAddNote does the same with On<NewNote>.
                Click(f, "btnNewRate");
                Click(f, "btnAddNote");
            })
                .On<NewRate>(r => { r.dtEffective.Value = new DateTime(2024, 3, 1); r.tbRate.Text = "17.25"; Click(r, "btnOK"); })
                .On<NewNote>(n => { Get<TextBox>(n, "tbNote").Text = "Hired " + sBadge; Click(n, "btnOK"); }))
                OpenList(modal, list =>
                {
                    ClickTool(list, "toolButtonNew");
                    // The success notice is the only message box, so no validation message was
                    // raised.
                    Assert.Equal(new[] { WtLanguageStrings.SUCCESS_EMPLOYEE_SAVED }, modal.Messages);
                    Assert.Contains(Grid(list).GetRows(), r => (string)r.Cells["badge_no"].Value == sBadge);
                });
            // The form proposes the next employee id (EmployeeRules.New).
            int nEmp = Convert.ToInt32(Sql("SELECT emp_key FROM employee WHERE badge_no = @p0 AND emp_fname = 'Nia' AND dept_id = @p1 AND group_id = @p2 AND record_status = 1 AND emp_id = @p3",
                sBadge, s_nDept, s_nGroup, dMaxId + 1));
            // The rate dialog's date and amount were stored as one rate_history row for the new
            // key.
            Assert.Equal(17.25m, Convert.ToDecimal(Sql("SELECT rate FROM rate_history WHERE emp_key = @p0 AND rate_effective_date = @p1", nEmp, new DateTime(2024, 3, 1))));
            // The note is found by form id 100 and the employee's key as item id.
            Assert.Equal("Hired " + sBadge, Sql("SELECT note_desc FROM notes WHERE note_form_id = 100 AND note_item_id = @p0", nEmp));
        }

        [Fact]
        public void EditWithABadgeInUseIsRefused()
        {
            string sBadge, sOther;
            // Two employees are needed: the first is edited to take the badge that the second
            // holds.
            int nEmp = NewEmployee(out sBadge);
            NewEmployee(out sOther);
            using (Modal modal = SaveEmployee(f => Get<TextBox>(f, "tbBadge").Text = sOther))
                OpenList(modal, list =>
                {
                    SelectRow(list, nEmp);
                    ClickTool(list, "toolEdit");
                    Assert.Equal(new[] { "Badge Number must be unique. This Badge Number is in use." }, modal.Messages);
                });
            // The refused edit leaves the first employee's badge unchanged.
            Assert.Equal(sBadge, Sql("SELECT badge_no FROM employee WHERE emp_key = @p0", nEmp));
        }

        [Fact]
        public void PasswordThePolicyRefusesIsNotSaved()
        {
            string sBadge;
            int nEmp = NewEmployee(out sBadge);
            // Set before the list opens, so the form checks against a minimum of 8 and "short" has
            // only 5 characters; the finally block sets it back to 0 for the other tests.
            PelmeviaRegistry.SetRegistryValue(TimeServer.Options, "Password Min Length", 8);
            try
            {
                using (Modal modal = SaveEmployee(f =>
                {
                    Get<TextBox>(f, "tbUserID").Text = "u" + sBadge;
                    Get<TextBox>(f, "tbPassword").Text = "short";
                    Get<TextBox>(f, "tbVerify").Text = "short";
                }))
                    OpenList(modal, list =>
                    {
                        SelectRow(list, nEmp);
                        ClickTool(list, "toolEdit");
                        Assert.Equal(new[] { "Password policy check failed. Invalid password length." }, modal.Messages);
                    });
            }
            finally
            {
                PelmeviaRegistry.SetRegistryValue(TimeServer.Options, "Password Min Length", 0);
            }
            // The refused save stores no login, so the column stays NULL.
            Assert.Equal(DBNull.Value, Sql("SELECT emp_login FROM employee WHERE emp_key = @p0", nEmp));
        }

        [Fact]
        public void TimeZonePickedIsTheOneStored()
        {
            // a zone whose platform name (under Mono its abbreviation) an earlier zone of the list has too
            var zones = Pelmevia.Utility.TimeZoneInfo.GetStaticTimeZones().Values.ToList();
            // FindLastIndex picks the last zone whose display name another zone shares; the test
            // then checks that the key stored is this zone's own key and not that of an earlier
            // zone with the same name.
            int nPick = zones.FindLastIndex(z => zones.Count(o => o.Zone.DisplayName == z.Zone.DisplayName) > 1);
            string sBadge;
            int nEmp = NewEmployee(out sBadge);
            using (Modal modal = SaveEmployee(f => Get<ComboBox>(f, "cbTimeZones").SelectedIndex = nPick))
                OpenList(modal, list =>
                {
                    SelectRow(list, nEmp);
                    ClickTool(list, "toolEdit");
                });
            Assert.Equal(zones[nPick].Key, Sql("SELECT base_time_zone FROM employee WHERE emp_key = @p0", nEmp));
        }

        [Fact]
        public void SupervisorCycleIsRefused()
        {
            string sBadge;
            int nBoss = NewEmployee(out sBadge);
            int nWorker = NewEmployee(out sBadge);
            // The worker reports to the boss, so making the worker the boss's supervisor would
            // close a cycle.
            Sql("UPDATE employee SET manager_key = @p0 WHERE emp_key = @p1", nBoss, nWorker);
            using (Modal modal = SaveEmployee(f => Pick(f, "cbSupervisor", nWorker)))
                OpenList(modal, list =>
                {
                    SelectRow(list, nBoss);
                    ClickTool(list, "toolEdit");
                    // Assert.Single requires exactly one message box, and that one is the
                    // supervisor error.
                    Assert.StartsWith("Error setting employee supervisor.", Assert.Single(modal.Messages));
                });
            // The boss had no supervisor and still has none after the refusal.
            Assert.Equal(DBNull.Value, Sql("SELECT manager_key FROM employee WHERE emp_key = @p0", nBoss));
        }

        /// <summary>A badge changed in a save that the supervisor check refuses keeps its fingerprints.</summary>
        [Fact]
        public void RefusedSaveLeavesTheFingerprintsOnTheBadge()
        {
            string sBadge, sWorker;
            int nBoss = NewEmployee(out sBadge);
            int nWorker = NewEmployee(out sWorker);
            Sql("UPDATE employee SET manager_key = @p0 WHERE emp_key = @p1", nBoss, nWorker);
            // The fingerprint row belongs to the boss's current badge; badge_no is passed as a
            // number here.
            Sql("INSERT INTO bioscan_fingerprints (badge_no, finger_index, user_enabled) VALUES (@p0, 0, 'T')", int.Parse(sBadge));
            using (Modal modal = SaveEmployee(f => { Get<TextBox>(f, "tbBadge").Text = Unique().ToString(); Pick(f, "cbSupervisor", nWorker); }))
                OpenList(modal, list =>
                {
                    SelectRow(list, nBoss);
                    ClickTool(list, "toolEdit");
                    // Only the last message is checked to be the supervisor error.
                    Assert.StartsWith("Error setting employee supervisor.", modal.Messages.Last());
                });
            // The new badge typed into the form is not kept, and the fingerprint row below still
            // counts once under the old badge.
            Assert.Equal(sBadge, Sql("SELECT badge_no FROM employee WHERE emp_key = @p0", nBoss));
            Assert.Equal(1, Convert.ToInt32(Sql("SELECT COUNT(*) FROM bioscan_fingerprints WHERE badge_no = @p0", int.Parse(sBadge))));
        }

        [Fact]
        public void FirstRunBreaksASupervisorCycle()
        {
            string sBadge;
            int nFirst = NewEmployee(out sBadge);
            int nSecond = NewEmployee(out sBadge);
            // These two updates make each employee the other's supervisor, a two-way cycle.
            Sql("UPDATE employee SET manager_key = @p0 WHERE emp_key = @p1", nFirst, nSecond);
            Sql("UPDATE employee SET manager_key = @p1 WHERE emp_key = @p0", nFirst, nSecond);
            // Calls the static routine directly by reflection; no window is opened.
            Call(typeof(ListEmployees).Assembly.GetType("Pelmevia.NorlaNor.Rules.EmployeeWorkLinkRules"), "GenerateAndFixEmployeeWorkPairsTable");
            // The cycle is broken at the first employee, whose supervisor becomes 0, while the
            // second keeps the first as its supervisor.
            Assert.Equal(0, Convert.ToInt32(Sql("SELECT manager_key FROM employee WHERE emp_key = @p0", nFirst)));
            Assert.Equal(nFirst, Convert.ToInt32(Sql("SELECT manager_key FROM employee WHERE emp_key = @p0", nSecond)));
        }

        [Fact]
        public void ArchiveAndUnarchiveTakeTheFingerprintsAlong()
        {
            string sBadge;
            int nEmp = NewEmployee(out sBadge);
            Sql("INSERT INTO bioscan_fingerprints (badge_no, finger_index, user_enabled) VALUES (@p0, 0, 'T')", int.Parse(sBadge));
            using (Modal modal = new Modal())
                OpenList(modal, list =>
                {
                    SelectRow(list, nEmp);
                    // On an active row, Delete archives: the Modal answers the confirmation, the
                    // row leaves the list, record_status becomes 2 and the fingerprints are
                    // disabled.
                    ClickTool(list, "toolDelete");
                    Assert.Equal(new[] { WtLanguageStrings.DIALOG_WARNING_SINGLE_DELETE_CONFIRMATION }, modal.Messages);
                    Assert.DoesNotContain(Grid(list).GetRows(), r => (int)r.Cells["emp_key"].Value == nEmp);
                    Assert.Equal(2, Sql("SELECT record_status FROM employee WHERE emp_key = @p0", nEmp));
                    Assert.Equal("F", Sql("SELECT user_enabled FROM bioscan_fingerprints WHERE badge_no = @p0", int.Parse(sBadge)));

                    // Index 1 of cbShow lists archived rows, where the same Delete button
                    // unarchives the selected one.
                    Get<ComboBox>(list, "cbShow").SelectedIndex = 1;
                    SelectRow(list, nEmp);
                    ClickTool(list, "toolDelete");
                });
            // Unarchiving restores record_status 1 and enables the fingerprints again.
            Assert.Equal(1, Sql("SELECT record_status FROM employee WHERE emp_key = @p0", nEmp));
            Assert.Equal("T", Sql("SELECT user_enabled FROM bioscan_fingerprints WHERE badge_no = @p0", int.Parse(sBadge)));
        }

        [Fact]
        public void UnarchiveWithItsBadgeTakenGetsABadgeNoOneHas()
        {
            // as text, 99999999999999999 is the largest badge, and one above it is taken
            Sql("DELETE FROM employee WHERE badge_no IN ('99999999999999999', '100000000000000000', '100000000000000001')");
            string sBadge;
            int nEmp = NewEmployee(out sBadge);
            // The archived employee gets the largest badge, then an active employee is given the
            // same badge and another takes the next number, so unarchiving must find a badge
            // beyond both.
            Sql("UPDATE employee SET badge_no = '99999999999999999', record_status = 2 WHERE emp_key = @p0", nEmp);
            Sql("INSERT INTO employee (badge_no, emp_fname, emp_lname, status, record_status) VALUES ('99999999999999999', 'Ann', 'Staff', 'A', 1), ('100000000000000000', 'Bob', 'Staff', 'A', 1)");
            using (Modal modal = new Modal())
                OpenList(modal, list =>
                {
                    Get<ComboBox>(list, "cbShow").SelectedIndex = 1;
                    SelectRow(list, nEmp);
                    ClickTool(list, "toolDelete");
                });
            Assert.Equal(1, Sql("SELECT record_status FROM employee WHERE emp_key = @p0", nEmp));
            // A count of 1 means the unarchived employee's badge is now held by no one else.
            Assert.Equal(1, Convert.ToInt32(Sql("SELECT COUNT(*) FROM employee WHERE badge_no = (SELECT badge_no FROM employee WHERE emp_key = @p0)", nEmp)));
        }

        [Fact]
        public void GroupChangeReschedulesTheTimecards()
        {
            string sBadge;
            int nEmp = NewEmployee(out sBadge);
            int nGroup = NewGroup(true);
            // Timecards key their date as text in the form that Members.DateTimeToTcDate gives.
            string sToday = Members.DateTimeToTcDate(DateTime.Today);
            // Today's timecard starts under the old group with no scheduled time, so any change
            // comes from the save.
            Sql("INSERT INTO timecards (tc_emp, tc_date, tc_group, tc_sched_hrs) VALUES (@p0, @p1, @p2, 0)", nEmp, sToday, s_nGroup);
            // The group-change dialog the save opens is answered with 1 in numPP and confirmed.
            using (Modal modal = SaveEmployee(f => Pick(f, "cbGroup", nGroup))
                .On<EmployeeApplyGroupChange>(d => { d.numPP.Value = 1; Click(d, "btnOK"); }))
                OpenList(modal, list =>
                {
                    SelectRow(list, nEmp);
                    ClickTool(list, "toolEdit");
                    Assert.Equal(new[] { WtLanguageStrings.SUCCESS_EMPLOYEE_SAVED }, modal.Messages);
                });
            Assert.Equal(nGroup, Convert.ToInt32(Sql("SELECT group_id FROM employee WHERE emp_key = @p0", nEmp)));
            Assert.Equal(nGroup, Convert.ToInt32(Sql("SELECT tc_group FROM timecards WHERE tc_emp = @p0 AND tc_date = @p1", nEmp, sToday)));
            // 480 is the 8:00 to 16:00 schedule of the new group, eight hours counted in minutes.
            Assert.Equal(480, Sql("SELECT tc_sched_hrs FROM timecards WHERE tc_emp = @p0 AND tc_date = @p1", nEmp, sToday));
        }
    }
}
