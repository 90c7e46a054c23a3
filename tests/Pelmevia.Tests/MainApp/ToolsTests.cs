/*
 * These xUnit tests drive the main window's Tools dialogs against the shared TimeServer fixture
 * and the database. Each test starts the app and seeds rows through the statically imported Sql
 * helper, using ids and badges built from Unique() so tests do not collide. It then opens a dialog
 * through TimeAttendanceApp.Open with the name of the menu handler, sets controls found by name
 * and clicks buttons. Finally it checks database rows, files or the server's SMTP output. Schedule
 * tests make the server run a job by calling EnqueueTheSchedules and then ProcessSchedules, and
 * tests that change globals put the old values back in finally blocks.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Pelmevia.NorlaNor;
using Pelmevia.Tests.JobCosting;
using Pelmevia.Tests.TimeService;
using Pelmevia.Utility;
using Xunit;
using static Pelmevia.Tests.JobCosting.JobCostingApp;

namespace Pelmevia.Tests.TimeAttendance
{
    /// <summary>The Tools menu of the main window: each dialog opened through its menu item's handler and driven while it is shown.</summary>
    [Collection("TimeServer")]
    public class ToolsTests
    {
        /// <summary>
        /// The collection fixture shared by every test in the "TimeServer" collection; tests read
        /// its SmtpOutput and invoke its methods by name through Call.
        /// </summary>
        private readonly TimeServer m_Server;

        public ToolsTests(TimeServer server)
        {
            m_Server = server;
        }

        /// <summary>A new employee of the group (status A unless given), with the e-mail, manager and approval flags given.</summary>
        private static int Employee(decimal nGroup, string sBadge, string sStatus = "A", string sEmail = "", int nManager = 0, string sApproval = "F")
        {
            // @p6 fills both approval columns, so they always match. The birth date of exactly 30
            // years ago makes every employee a birthday today, and the last name "Tools" + badge
            // is what the alert and unprocessed-punch tests look for in output and messages.
            return Convert.ToInt32(Sql("INSERT INTO employee (badge_no, emp_fname, emp_lname, group_id, status, record_status, email, manager_key, " +
                "approval_required, manager_approval_required, birth_date) VALUES (@p0, 'Tess', @p1, @p2, @p3, 1, @p4, @p5, @p6, @p6, @p7); SELECT SCOPE_IDENTITY()",
                sBadge, "Tools" + sBadge, nGroup, sStatus, sEmail, nManager, sApproval, DateTime.Today.AddYears(-30)));
        }

        /// <summary>Selects the entry of a combo box or list whose id is given.</summary>
        private static void Pick(ListControl list, int nId)
        {
            ComboBox combo = list as ComboBox;
            // Anything that is not a ComboBox is treated as a ListBox, so the items can be read
            // from either kind of control.
            ListBox.ObjectCollection listItems = combo == null ? ((ListBox)list).Items : null;
            // The items must be WtDualObject, or the cast throws; First throws when no item has
            // the id.
            object item = (combo != null ? combo.Items.Cast<object>() : listItems.Cast<object>())
                .First(i => ((PelmeviaMembers.WtDualObject)i).Id == nId);
            // A combo box gets a selection; otherwise the item is checked, which needs a
            // CheckedListBox, because a plain ListBox fails the cast.
            if (combo != null)
                combo.SelectedItem = item;
            else
                ((CheckedListBox)list).SetItemChecked(listItems.IndexOf(item), true);
        }

        /// <summary>Selects the row of a list view whose first column is the text.</summary>
        private static void Select(ListView list, string sText)
        {
            // Clearing first leaves only the chosen row selected, so earlier selections cannot
            // also be acted on; First throws if no row has the text.
            list.SelectedItems.Clear();
            list.Items.Cast<ListViewItem>().First(i => i.Text == sText).Selected = true;
        }

        [Fact]
        public void HolidayIsAppliedToTheActiveEmployeesOfAGroup()
        {
            TimeAttendanceApp.Start();
            int n = Unique();
            DateTime dtHoliday = new DateTime(2024, 12, 25);
            // Every day of the group runs 8:00 to 16:30, which is 8.5 hours or 510 minutes, the
            // value the assertions below expect.
            DateTime dtIn = new DateTime(1900, 1, 1, 8, 0, 0), dtOut = new DateTime(1900, 1, 1, 16, 30, 0);
            Sql("INSERT INTO `groups` (grp_id, grp_name, record_status, grp_start1, grp_end1, grp_start2, grp_end2, grp_start3, grp_end3, grp_start4, grp_end4, " +
                "grp_start5, grp_end5, grp_start6, grp_end6, grp_start7, grp_end7) VALUES (@p0, @p1, 1, @p2, @p3, @p2, @p3, @p2, @p3, @p2, @p3, @p2, @p3, @p2, @p3, @p2, @p3)",
                n, "Holiday group " + n, dtIn, dtOut);
            // The third employee has status "I", so the final assertion can check that inactive
            // employees are skipped.
            int nEmp1 = Employee(n, "H1" + n), nEmp2 = Employee(n, "H2" + n), nInactive = Employee(n, "H3" + n, "I");
            int nHoliday = Convert.ToInt32(Sql("INSERT INTO holidays (holiday_name, holiday_date) VALUES (@p0, @p1); SELECT SCOPE_IDENTITY()", "Holiday " + n, dtHoliday));
            // The absence code is the unique number n, stored as paid, so the queries below can
            // filter on it.
            Sql("INSERT INTO absent_codes (abs_code, abs_pay_code, abs_paid, abs_overtime) VALUES (@p0, 0, 1, 0)", n);

            TimeAttendanceApp.Open<ProcessHolidays>("menuHolidays_Click", d =>
            {
                Pick(Get<ComboBox>(d, "cboHoliday"), nHoliday);
                Pick(Get<ComboBox>(d, "cboAbsenceCode"), n);
                Pick(Get<CheckedListBox>(d, "clbGroups"), n);
                Click(d, "btnApply");
                Click(d, "btnApply");   // a second time adds nothing
            });

            foreach (int nEmp in new[] { nEmp1, nEmp2 })
            {
                // Summing means that a duplicate from the second Apply would show as 1020 instead
                // of 510.
                Assert.Equal(510, Convert.ToInt32(Sql("SELECT SUM(absence_time) FROM absences WHERE emp_key = @p0 AND absence_date = @p1 AND absence_code = @p2",
                    nEmp, dtHoliday, n)));
                // the server counts the paid holiday as the day's regular time and the week's paid absence
                Assert.Equal(510, Convert.ToInt32(Sql("SELECT tc_reg_hrs FROM timecards WHERE tc_emp = @p0 AND tc_date = '20241225'", nEmp)));
                Assert.Equal(510, Convert.ToInt32(Sql("SELECT absence_paid FROM totalsweek WHERE emp_key = @p0", nEmp)));
            }
            // The inactive employee must get no absence of any code.
            Assert.Equal(0, Convert.ToInt32(Sql("SELECT COUNT(*) FROM absences WHERE emp_key = @p0", nInactive)));
        }

        [Fact]
        public void ApprovalRequestReachesTheEmployeeAndTheManager()
        {
            TimeAttendanceApp.Start();
            int n = Unique();
            // Both employees go in group 0; the worker's manager_key points at the manager and
            // sApproval "T" sets both approval flags.
            int nManager = Employee(0, "M" + n, sEmail: "manager" + n + "@example.test");
            int nEmp = Employee(0, "A" + n, sEmail: "worker" + n + "@example.test", nManager: nManager, sApproval: "T");
            Sql("INSERT INTO attendance_punches (tc_emp, tc_date, tc_time, tc_type) VALUES (@p0, @p1, @p2, 0)", nEmp, DateTime.Today, DateTime.Today.AddHours(8));

            TimeAttendanceApp.Open<Approvals>("menuApproval_Click", d =>
            {
                // Each list row's Tag holds the employee key.
                Assert.Contains(Get<ListView>(d, "lvEmployees").Items.Cast<ListViewItem>(), i => (int)i.Tag == nEmp);
                Click(d, "btnRequest");
                // After the request, the view is switched to the second entry of cboShow, and the
                // employee must be listed there as well.
                Get<ComboBox>(d, "cboShow").SelectedIndex = 1;
                Assert.Contains(Get<ListView>(d, "lvEmployees").Items.Cast<ListViewItem>(), i => (int)i.Tag == nEmp);
            });

            // The test waits until the worker's address appears, then expects the manager's
            // address in the same output.
            TimeServer.Until(() => m_Server.SmtpOutput.Contains("worker" + n + "@example.test"));
            Assert.Contains("manager" + n + "@example.test", m_Server.SmtpOutput);
        }

        [Fact]
        public void AlertScheduleIsSavedAndRunByTheServer()
        {
            TimeAttendanceApp.Start();
            int n = Unique();
            Employee(0, "B" + n);   // born on this day 30 years ago

            TimeAttendanceApp.Open<FormAlertSetup>("menuItemSetupEmailAlerts_Click", d =>
            {
                Pick(Get<ComboBox>(d, "cboAlert"), 1003);   // birthdays
                Get<TextBox>(d, "tbRecipients").Text = "alerts" + n + "@example.test";
                // Index 0 is the first frequency the combo offers.
                Get<ComboBox>(d, "cboFrequency").SelectedIndex = 0;
                // A time one minute in the past makes the saved schedule due at once.
                Get<DateTimePicker>(d, "dtpTime").Value = DateTime.Now.AddMinutes(-1);
                Get<TextBox>(d, "tbSubject").Text = "Birthdays " + n;
                Click(d, "btnSave");
            });

            // Schedules are enqueued before they are processed; processing alone would have
            // nothing queued to run.
            m_Server.Call("EnqueueTheSchedules");
            m_Server.Call("ProcessSchedules");
            TimeServer.Until(() => m_Server.SmtpOutput.Contains("Subject: Birthdays " + n));
            Assert.Contains("alerts" + n + "@example.test", m_Server.SmtpOutput);
            // The birthday list must name the employee by the last name that Employee built.
            Assert.Contains("ToolsB" + n, m_Server.SmtpOutput);
        }

        [Fact]
        public void PunchAcrossTheDaylightSavingChangeIsCorrected()
        {
            TimeAttendanceApp.Start();
            int n = Unique();
            DateTime dtChange = new DateTime(2024, 3, 10);   // New York: 2:00 becomes 3:00
            // The current zone is kept so the finally block can put it back even if an assertion
            // fails.
            object oZone = Sql("SELECT sys_server_time_zone FROM globals WHERE sys_id = 1");
            Sql("UPDATE globals SET sys_server_time_zone = 'America/New_York' WHERE sys_id = 1");
            try
            {
                int nEmp = Employee(0, "D" + n);
                foreach (int nHour in new[] { 1, 9, 10, 12 })   // 1:00 to 9:00 is 7 hours; 10:00 to 12:00 is after the change
                    Sql("INSERT INTO attendance_punches (tc_emp, tc_date, tc_time, tc_type) VALUES (@p0, @p1, @p2, 0)", nEmp, dtChange, dtChange.AddHours(nHour));

                TimeAttendanceApp.Open<DSTUpdate>("menuDST_Click", d =>
                {
                    Get<DateTimePicker>(d, "dtpChangeDate").Value = dtChange;
                    Click(d, "btnProcess");
                });

                // The punches are read one at a time, ordered by time, using OFFSET i. Only the
                // 9:00 punch is expected to move back, to 8:00, so 1:00 to 8:00 counts 7 hours.
                Assert.Equal(new[] { 1, 8, 10, 12 }, Enumerable.Range(0, 4).Select(i => Convert.ToDateTime(Sql(
                    "SELECT tc_time FROM attendance_punches WHERE tc_emp = @p0 ORDER BY tc_time LIMIT 1 OFFSET " + i, nEmp)).Hour));
                // 7 hours plus 10:00 to 12:00 gives 9 hours, and the timecard stores minutes, so
                // 540.
                Assert.Equal(9 * 60, Convert.ToInt32(Sql("SELECT tc_hours FROM timecards WHERE tc_emp = @p0 AND tc_date = '20240310'", nEmp)));
            }
            finally
            {
                Sql("UPDATE globals SET sys_server_time_zone = @p0 WHERE sys_id = 1", oZone);
            }
        }

        [Fact]
        public void WeekIsArchivedAndRestored()
        {
            TimeAttendanceApp.Start();
            int nEmp = Employee(0, "W" + Unique());
            // The week starts on 1995-01-01 and the day is 1995-01-03, the same date as the
            // timecard's literal.
            DateTime dtWeek = new DateTime(1995, 1, 1), dtDay = dtWeek.AddDays(2);
            Sql("INSERT INTO timecards (tc_emp, tc_date, tc_hours) VALUES (@p0, '19950103', 480)", nEmp);
            Sql("INSERT INTO attendance_punches (tc_emp, tc_date, tc_time, tc_type) VALUES (@p0, @p1, @p2, 0)", nEmp, dtDay, dtDay.AddHours(8));
            Sql("INSERT INTO absences (emp_key, absence_date, absence_code, absence_time, record_status) VALUES (@p0, @p1, 1, 60, 1)", nEmp, dtDay);
            Sql("INSERT INTO totalsweek (emp_key, first_day, regular) VALUES (@p0, @p1, 480)", nEmp, dtWeek);
            string[] asTables = { "timecards", "attendance_punches", "absences", "totalsweek" };
            string[] asEmp = { "tc_emp", "tc_emp", "emp_key", "emp_key" };
            // Stripping "_archive" finds the table's employee column, so the same lookup counts
            // both live and archive tables.
            Func<string, int> count = sTable => Convert.ToInt32(Sql("SELECT COUNT(*) FROM " + sTable + " WHERE " + asEmp[Array.IndexOf(asTables, sTable.Replace("_archive", ""))] + " = @p0", nEmp));

            TimeAttendanceApp.Open<FormArchive>("menuArchive_Click", d =>
            {
                // Archiving up to the week's last day, the 7th, covers all four seeded rows.
                Get<DateTimePicker>(d, "dtpArchiveTo").Value = dtWeek.AddDays(6);
                Click(d, "buttonArchive");
            });
            // Each table's row must have moved: none are left live and exactly one is in the
            // archive.
            Assert.All(asTables, t => Assert.Equal(0, count(t)));
            Assert.All(asTables, t => Assert.Equal(1, count(t + "_archive")));

            TimeAttendanceApp.Open<FormRestore>("menuRestore_Click", d =>
            {
                Get<DateTimePicker>(d, "dtpFrom").Value = dtWeek;
                Get<DateTimePicker>(d, "dtpTo").Value = dtWeek.AddDays(6);
                Click(d, "buttonRestore");
            });
            // Restoring the same week must reverse the move exactly.
            Assert.All(asTables, t => Assert.Equal(1, count(t)));
            Assert.All(asTables, t => Assert.Equal(0, count(t + "_archive")));
        }

        [Fact]
        public void UnprocessedPunchIsAssignedOrDeleted()
        {
            TimeAttendanceApp.Start();
            int n = Unique();
            int nEmp = Employee(0, "E" + n);
            // None of the three badges belongs to an employee yet, so their punches count as
            // unprocessed.
            string sAssigned = "U1" + n, sTaken = "U2" + n, sDeleted = "U3" + n;
            foreach (string sBadge in new[] { sAssigned, sTaken, sDeleted })
                Sql("INSERT INTO punch_data (badge_no, punch_timestamp, record_timestamp, in_out, source, status, wasptime_status, job_costing_status) " +
                    "VALUES (@p0, @p1, @p1, 0, 'test', '1', 0, 0)", sBadge, DateTime.Today.AddHours(7));

            // The Modal is handed to Open so that message boxes shown by the dialog are collected
            // in Messages.
            using (Modal modal = new Modal())
            {
                TimeAttendanceApp.Open<UnprocessedPunches>("menuInvalid_Click", d =>
                {
                    ListView punches = Get<ListView>(d, "lvPunches");
                    Pick(Get<ComboBox>(d, "cboEmployee"), nEmp);
                    int nOther = Employee(0, sTaken);   // the badge is taken after the list was read
                    Select(punches, sTaken);
                    Click(d, "btnAssign");
                    // Assigning a badge that another employee now holds must report that employee,
                    // found by the last name "ToolsU2" + n.
                    Assert.Contains(modal.Messages, m => m.Contains("ToolsU2" + n));
                    Select(punches, sAssigned);
                    Click(d, "btnAssign");
                    Select(punches, sDeleted);
                    Click(d, "btnDelete");
                    // After assign, failed assign and delete, no row ending in n may remain in the
                    // list.
                    Assert.DoesNotContain(punches.Items.Cast<ListViewItem>(), i => i.Text.EndsWith(n.ToString()));
                }, modal);
            }

            // Assigning gives the chosen employee the punch's badge.
            Assert.Equal(sAssigned, Sql("SELECT badge_no FROM employee WHERE emp_key = @p0", nEmp));
            // The assigned punch becomes the employee's only attendance punch.
            Assert.Equal(1, Convert.ToInt32(Sql("SELECT COUNT(*) FROM attendance_punches WHERE tc_emp = @p0", nEmp)));
            Assert.Equal(0, Convert.ToInt32(Sql("SELECT COUNT(*) FROM punch_data WHERE badge_no = @p0", sDeleted)));
        }

        [Fact]
        public void BackupIsWrittenAndRestored()
        {
            TimeAttendanceApp.Start();
            // A unique file name keeps one run's backup apart from another's.
            string sFile = "ta" + Unique() + ".bkp";
            // The backup folder (globals.databasebackup), which the server and the database stand-in both reach.
            Sql("UPDATE globals SET databasebackup = @p0", System.IO.Path.GetTempPath());
            try
            {
                TimeAttendanceApp.Open<BackupDlg>("menuBackup_Click", d =>
                {
                    Get<TextBox>(d, "tbLocation").Text = sFile;
                    Click(d, "WtOkButton");
                });
                // due in a minute: the test makes it due now, for the server
                Sql("UPDATE schedules SET schedule_time = @p0 WHERE file_name = @p1", DateTime.Now.AddMinutes(-1), sFile);
                m_Server.Call("EnqueueTheSchedules");
                m_Server.Call("ProcessSchedules");
                // The test waits until the server has written the file into the temp folder.
                TimeServer.Until(() => System.IO.File.Exists(System.IO.Path.Combine(System.IO.Path.GetTempPath(), sFile)));

                string sChange = "After backup " + Unique();
                // This holiday exists only after the backup, so the restore should remove it.
                Sql("INSERT INTO holidays (holiday_name, holiday_date) VALUES (@p0, @p1)", sChange, DateTime.Today);
                TimeAttendanceApp.Open<BackupDlg>("menuItemDatabaseRestore_Click", d =>
                {
                    Get<TextBox>(d, "tbLocation").Text = sFile;
                    Click(d, "WtOkButton");
                });
                Assert.Equal(0, Convert.ToInt32(Sql("SELECT COUNT(*) FROM holidays WHERE holiday_name = @p0", sChange)));
            }
            finally
            {
                // the restored database holds the schedule as it was while it ran: still due
                Sql("DELETE FROM schedules WHERE file_name = @p0", sFile);
                // The backup folder is cleared and the file is deleted, so nothing from this test
                // is left behind.
                Sql("UPDATE globals SET databasebackup = ''");
                System.IO.File.Delete(System.IO.Path.Combine(System.IO.Path.GetTempPath(), sFile));
            }
        }
    }
}
