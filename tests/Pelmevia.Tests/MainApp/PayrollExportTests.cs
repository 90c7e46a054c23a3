/*
 * Builds a payroll scenario in the shared database, lets the time server compute the timecards,
 * and exports them through the payroll window, the command line and the accounting package's
 * company file. The written lines are compared with expected text. Employees creates a group, two
 * payroll codes, a paid absence code and three employees with punches, and fills the fields that
 * helpers and asserts read. Settings writes the export type, file and company id to the globals
 * row before each export; Dispose blanks them and deletes the temp folder after each test. Records
 * and Exports filter the files down to this test's employees, since the database also holds other
 * tests' rows.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Pelmevia.NorlaNor;
using Pelmevia.Tests.JobCosting;
using Pelmevia.Tests.TimeService;
using PelmeviaTime;
using Pelmevia.Utility;
using Xunit;
using WtDualObject = Pelmevia.Utility.PelmeviaMembers.WtDualObject;

namespace Pelmevia.Tests.TimeAttendance
{
    /// <summary>
    /// Payroll export: the window as the main window opens it, the command line, the accounting
    /// package. Two employees of a group of their own punch in the last pay period (processed by the
    /// time server) and one has a paid absence; a third, set never to be exported, punches too.
    /// </summary>
    [Collection("TimeServer")]
    public class PayrollExportTests : IDisposable
    {
        /// <summary>
        /// The collection's server fixture; its remote object takes the manual punches and
        /// recomputes the timecards.
        /// </summary>
        private readonly TimeServer m_Server;
        /// <summary>
        /// The group id and the regular code id share one unique number and the vacation code takes
        /// the next one; all are set by Employees.
        /// </summary>
        private int m_nGroup, m_nRegular, m_nVacation;
        private string m_sRegular, m_sVacation, m_sDir;
        private DateTime m_dtFrom;
        /// <summary>
        /// Ids of the three employees Employees creates; the one at index 2 is never exported.
        /// </summary>
        private readonly int[] m_anEmpId = new int[3];

        public PayrollExportTests(TimeServer server)
        {
            m_Server = server;
            TimeAttendanceApp.Start();
            // A folder per instance; Dispose deletes it along with every file the test wrote.
            m_sDir = Path.Combine(Path.GetTempPath(), "payroll-export-" + JobCostingApp.Unique());
            Directory.CreateDirectory(m_sDir);
        }

        public void Dispose()
        {
            // Blank export settings, so the next test doesn't inherit this test's type and file.
            Settings("", "", "");
            Directory.Delete(m_sDir, true);
        }

        /// <summary>The group, its payroll codes and paid absence, the three employees and their punches.</summary>
        private void Employees()
        {
            int n = JobCostingApp.Unique();
            m_nGroup = n;
            m_nRegular = n;
            m_nVacation = n + 1;
            m_sRegular = "R" + n;
            m_sVacation = "V" + n;
            // The list ids W-REG and W-VAC match the wage items of the company file in the
            // accounting package test.
            JobCostingApp.Sql("INSERT INTO payroll_codes (paycd_id, paycd_payroll_cd, qb_entityref_listid, record_status) VALUES (@p0, @p1, 'W-REG', 1), (@p2, @p3, 'W-VAC', 1)",
                m_nRegular, m_sRegular, m_nVacation, m_sVacation);
            JobCostingApp.Sql("INSERT INTO `groups` (grp_id, grp_name, record_status, grp_regular_payroll_code_id) VALUES (@p0, @p1, 1, @p2)", m_nGroup, "Payroll " + n, m_nRegular);
            // Absence code n pays into the vacation code as paid time without overtime; it shares
            // n with the group, which is how the holiday test finds it by group id.
            JobCostingApp.Sql("INSERT INTO absent_codes (abs_code, abs_pay_code, abs_paid, abs_overtime) VALUES (@p0, @p1, 1, 0)", n, m_nVacation);

            DateTime dtTo = DateTime.MinValue;
            // -1 selects the period before the current one, the same period /period:previous
            // exports; only its start date is kept.
            Members.GetPayPeriod(-1, ref m_dtFrom, ref dtTo);
            // In/out pairs, one pair per day: employee 0 works 8.5 h and then 4 h, employee 1
            // works 8 h, and employee 2 works 8 h.
            string[][] punches = { new[] { "08:00", "16:30", "08:00", "12:00" }, new[] { "09:00", "17:00" }, new[] { "08:00", "16:00" } };
            for (int i = 0; i < 3; i++)
            {
                m_anEmpId[i] = n + 10 + i;
                // Only the third employee gets never_export_payroll 'T'; the list ids E-0 to E-2
                // are the ones the accounting file's employees carry.
                JobCostingApp.Sql("INSERT INTO employee (emp_id, badge_no, emp_fname, emp_lname, status, record_status, group_id, never_export_payroll, qb_entityref_listid) " +
                    "VALUES (@p0, @p0, 'Pay', @p1, 'A', 1, @p2, @p3, @p4)", m_anEmpId[i], "Export" + i, m_nGroup, i == 2 ? "T" : "F", "E-" + i);
                for (int j = 0; j < punches[i].Length; j++)
                {
                    ClockPunchRecord punch = new ClockPunchRecord();
                    punch.IpAddress = "PC PUNCH";
                    punch.PunchID = m_anEmpId[i].ToString();
                    punch.JobCode = m_Server.Remote.GetNoJobCode();
                    // j / 2 is integer division, so punches 0 and 1 fall on the first day and
                    // punches 2 and 3 on the next.
                    punch.PunchDate = m_dtFrom.AddDays(j / 2).ToString("yyyy/MM/dd");
                    punch.PunchTime = punches[i][j] + ":00";
                    m_Server.Remote.DoManualPunch(punch);
                }
            }
            // the first employee's paid absence on the third day, as the timecard's Absences dialog keeps it (the
            // absence, the day's other hours); the server computes the days again
            int nEmpKey = Convert.ToInt32(JobCostingApp.Sql("SELECT emp_key FROM employee WHERE emp_id = @p0", m_anEmpId[0]));
            // 480 minutes is 8 hours of absence on the third day.
            JobCostingApp.Sql("INSERT INTO absences (emp_key, absence_date, absence_code, absence_time, record_status) VALUES (@p0, @p1, @p2, 480, 1)", nEmpKey, m_dtFrom.AddDays(2), n);
            JobCostingApp.Sql("UPDATE timecards SET tc_oth_hrs = 480, tc_other_code = @p2 WHERE tc_emp = @p0 AND tc_date = @p1",
                nEmpKey, m_dtFrom.AddDays(2).ToString("yyyyMMdd"), n);
            // The server recomputes days 0 to 2, so the absence enters that day's totals.
            m_Server.Remote.UpdateTimecards(nEmpKey, m_dtFrom, m_dtFrom.AddDays(2), nEmpKey);
        }

        private static void Settings(string sType, string sFile, string sCompanyId)
        {
            // Only the globals row with sys_id 1 is changed; empty strings clear the settings.
            JobCostingApp.Sql("UPDATE globals SET sys_payroll_export = @p0, sys_payroll_file = @p1, sys_payroll_company_id = @p2 WHERE sys_id = 1", sType, sFile, sCompanyId);
        }

        /// <summary>The window as the main window's Payroll button opens it (MainApp.menuPayroll_Click), the group chosen, Export clicked (the file when given).</summary>
        private Modal ExportWindow(string sFile)
        {
            using (Modal modal = new Modal())
            {
                TimeAttendanceApp.Open<FormPayrollExport>("menuPayroll_Click", f =>
                {
                    ComboBox cbGroup = JobCostingApp.Get<ComboBox>(f, "cbGroup");
                    // Picked by Id, because the list holds every group in the shared database.
                    cbGroup.SelectedItem = cbGroup.Items.Cast<WtDualObject>().FirstOrDefault(g => g.Id == m_nGroup);
                    if (sFile != null)
                        JobCostingApp.Get<TextBox>(f, "tbFile").Text = sFile;
                    JobCostingApp.Click(f, "btnExport");
                }, modal);
                // The Modal is returned after its using block ends; the missing-file test still
                // reads its Messages.
                return modal;
            }
        }

        /// <summary>The records of the employees of the test (company id, employee id, name, code, hours).</summary>
        private string[] Records(string sFile)
        {
            // Matching ","+id+"," keeps only whole ids between commas, so lines of other employees
            // in the shared database drop out.
            return File.ReadAllLines(sFile).Where(l => m_anEmpId.Any(id => l.Contains("," + id + ","))).ToArray();
        }

        [Fact]
        public void WindowExportsHoursPerEmployeeAndCode()
        {
            Employees();
            string sFile = Path.Combine(m_sDir, "payroll.csv");
            Settings("P", sFile, "C42");
            ExportWindow(null);
            // 12.50 is 8.50 + 4.00 from the first two days, the absence goes to the vacation code,
            // and the third employee has no line because they are never exported.
            Assert.Equal(new[] {
                "C42," + m_anEmpId[0] + ",Export0 Pay," + m_sRegular + ",12.50",
                "C42," + m_anEmpId[0] + ",Export0 Pay," + m_sVacation + ",8.00",
                "C42," + m_anEmpId[1] + ",Export1 Pay," + m_sRegular + ",8.00" }, Records(sFile));
        }

        /// <summary>The paid absence the server put in its day's regular hours is exported once, as the absence (P: see above).</summary>
        [Fact]
        public void PaidAbsenceIsRegularTimeOfItsDayInEveryType()
        {
            Employees();
            string sId = m_anEmpId[0].ToString();
            // T has one line per day, with the absence's 8.00 and code in later columns. B is
            // fixed width: C42, the id, the first four digits of the code id, and hours in seven
            // digits with three decimals (12.5 → 0012500). X is one line per employee holding both
            // the regular and absence hours.
            var expected = new[] {
                new[] { "T", sId + "," + m_dtFrom.ToString("MM/dd/yyyy") + ",8.50,,,,,", sId + "," + m_dtFrom.AddDays(1).ToString("MM/dd/yyyy") + ",4.00,,,,,",
                    sId + "," + m_dtFrom.AddDays(2).ToString("MM/dd/yyyy") + ",,,,8.00," + m_sVacation + "," },
                new[] { "B", "000C420" + sId + m_nRegular.ToString().Substring(0, 4) + "0012500", "000C420" + sId + m_nVacation.ToString().Substring(0, 4) + "0008000" },
                new[] { "X", sId + ",Export0 Pay,," + m_sRegular + ",12.50,,,,,8.00," } };
            Exports(sId, expected);
        }

        /// <summary>Each type's file (the type, then the lines it must hold of the employee whose id is sId).</summary>
        private void Exports(string sId, string[][] expected)
        {
            foreach (string[] type in expected)
            {
                // One file per type in the test folder, named after the type.
                string sFile = Path.Combine(m_sDir, type[0] + ".txt");
                Settings(type[0], sFile, "C42");
                ExportWindow(null);
                // The filter covers each format's place for the id: at the start of the line (T,
                // X), after C420 (B), or between commas (P).
                Assert.Equal(type.Skip(1), File.ReadAllLines(sFile).Where(l => l.StartsWith(sId) || l.Contains("C420" + sId) || l.Contains("," + sId + ",")));
            }
        }

        /// <summary>A holiday given by Tools → Process Holidays (the group's scheduled day) is exported once, as the absence, as the Absences dialog's is.</summary>
        [Fact]
        public void HolidayOfProcessHolidaysIsExportedAsItsAbsence()
        {
            Employees();
            // Only the time of dtIn matters to the schedule columns; 9:00 to 17:00 gives 8
            // scheduled hours on every weekday.
            DateTime dtIn = new DateTime(1900, 1, 1, 9, 0, 0), dtHoliday = m_dtFrom.AddDays(3);
            JobCostingApp.Sql("UPDATE `groups` SET grp_start1 = @p1, grp_end1 = @p2, grp_start2 = @p1, grp_end2 = @p2, grp_start3 = @p1, grp_end3 = @p2, grp_start4 = @p1, grp_end4 = @p2, " +
                "grp_start5 = @p1, grp_end5 = @p2, grp_start6 = @p1, grp_end6 = @p2, grp_start7 = @p1, grp_end7 = @p2 WHERE grp_id = @p0", m_nGroup, dtIn, dtIn.AddHours(8));
            // SCOPE_IDENTITY returns the new holiday's id, which is used to pick it in the dialog.
            int nHoliday = Convert.ToInt32(JobCostingApp.Sql("INSERT INTO holidays (holiday_name, holiday_date) VALUES (@p0, @p1); SELECT SCOPE_IDENTITY()", "Holiday " + m_nGroup, dtHoliday));
            TimeAttendanceApp.Open<ProcessHolidays>("menuHolidays_Click", d =>
            {
                ComboBox cboHoliday = JobCostingApp.Get<ComboBox>(d, "cboHoliday"), cboAbsenceCode = JobCostingApp.Get<ComboBox>(d, "cboAbsenceCode");
                CheckedListBox clbGroups = JobCostingApp.Get<CheckedListBox>(d, "clbGroups");
                cboHoliday.SelectedItem = cboHoliday.Items.Cast<WtDualObject>().First(i => i.Id == nHoliday);
                // The absence code made by Employees has id n, the same number as the group, so
                // m_nGroup finds it.
                cboAbsenceCode.SelectedItem = cboAbsenceCode.Items.Cast<WtDualObject>().First(i => i.Id == m_nGroup);
                clbGroups.SetItemChecked(clbGroups.Items.IndexOf(clbGroups.Items.Cast<WtDualObject>().First(i => i.Id == m_nGroup)), true);
                JobCostingApp.Click(d, "btnApply");
            });
            // Employee 1 has a single worked day, so the holiday is the only absence in that
            // employee's lines.
            string sId = m_anEmpId[1].ToString();
            // P gives 8.00 regular hours worked plus 8.00 holiday under the vacation code; T gives
            // the worked day and the holiday's own line.
            Exports(sId, new[] {
                new[] { "P", "C42," + sId + ",Export1 Pay," + m_sRegular + ",8.00", "C42," + sId + ",Export1 Pay," + m_sVacation + ",8.00" },
                new[] { "T", sId + "," + m_dtFrom.ToString("MM/dd/yyyy") + ",8.00,,,,,", sId + "," + dtHoliday.ToString("MM/dd/yyyy") + ",,,,8.00," + m_sVacation + "," } });
        }

        [Fact]
        public void CommandLineWritesTheSameFile()
        {
            Employees();
            string sWindowFile = Path.Combine(m_sDir, "window.csv"), sFile = Path.Combine(m_sDir, "command.csv");
            Settings("P", sWindowFile, "C42");
            // The window's file is written first; the command line for the previous period must
            // produce the same records.
            ExportWindow(null);
            PECommandLine.ParseCommandLine(new[] { "/period:previous", "/file:" + sFile });
            // Three records: two for employee 0 and one for employee 1.
            Assert.Equal(3, Records(sFile).Length);
            Assert.Equal(Records(sWindowFile), Records(sFile));
        }

        /// <summary>A period of the command line that begins a week before the punches (days without timecards): the absence is still found on its day.</summary>
        [Fact]
        public void CommandLinePeriodWithDaysWithoutTimecardsKeepsTheAbsence()
        {
            Employees();
            string sFile = Path.Combine(m_sDir, "weeks.txt"), sId = m_anEmpId[0].ToString();
            Settings("X", sFile, "C42");
            // Runs from a week before the punches to six days after their start: 14 days, the
            // first seven without timecards.
            PECommandLine.ParseCommandLine(new[] { "/from:" + m_dtFrom.AddDays(-7).ToString("yyyy-MM-dd"), "/to:" + m_dtFrom.AddDays(6).ToString("yyyy-MM-dd"), "/file:" + sFile });
            // Gives the same X line as the single-period export, so the absence's 8.00 is still
            // found.
            Assert.Equal(new[] { sId + ",Export0 Pay,," + m_sRegular + ",12.50,,,,,8.00," }, File.ReadAllLines(sFile).Where(l => l.StartsWith(sId)));
        }

        [Fact]
        public void MissingFileNameOrWrongArgumentIsRefused()
        {
            Settings("P", "", "C42");
            // the button needs an active employee
            JobCostingApp.Sql("INSERT INTO employee (badge_no, emp_lname, status, record_status) VALUES (@p0, 'Export', 'A', 1)", "P" + JobCostingApp.Unique());
            // Single also asserts that exactly one message was shown.
            Assert.Equal("PAYROLLEXPORT_MSG_NOFILENAME", ExportWindow(null).Messages.Single());

            string sFile = Path.Combine(m_sDir, "wrong.csv");
            using (Modal modal = new Modal())
            {
                // Each argument is passed on its own with a file: "last" is not an accepted period
                // value, and /from without /to is refused with a message naming /to.
                foreach (string sArg in new[] { "/period:last", "/from:2024-01-01" })
                    PECommandLine.ParseCommandLine(new[] { sArg, "/file:" + sFile });
                Assert.Equal(new[] { "PAYROLLEXPORT_MSG_INVALIDDATA\n/period:last", "PAYROLLEXPORT_MSG_INVALIDDATA\n/to" }, modal.Messages);
            }
            // Neither refused call created the file.
            Assert.False(File.Exists(sFile));
        }

        [Fact]
        public void AccountingPackageCompanyFileGetsTheTimeEntries()
        {
            Employees();
            string sCompany = Path.Combine(m_sDir, "company.txt");
            // Employees E-0 and E-1 start out not using time data, and the wage items' list ids
            // match the payroll codes made by Employees.
            File.WriteAllLines(sCompany, new[] {
                "Country=US",
                "Employee\tListID=E-0\tEditSequence=1\tFirstName=Pay\tLastName=Export0\tIsActive=true\tIsUsingTimeData=false",
                "Employee\tListID=E-1\tEditSequence=1\tFirstName=Pay\tLastName=Export1\tIsActive=true\tIsUsingTimeData=false",
                "PayrollItemWage\tListID=W-REG\tName=Regular\tIsActive=true",
                "PayrollItemWage\tListID=W-VAC\tName=Vacation\tIsActive=true" });
            // With type QB, the file setting names the company file and no company id is needed.
            Settings("QB", sCompany, "");
            ExportWindow(null);

            string[] lines = File.ReadAllLines(sCompany);
            // Matches a TimeTracking record by date, employee ref, wage ref and duration, each
            // bounded by tabs so that a value can't match the start of a longer one.
            Func<int, string, string, string, bool> entry = (nDay, sEmp, sWage, sDuration) => lines.Any(l => l.StartsWith("TimeTracking\t")
                && l.Contains("\tTxnDate=" + m_dtFrom.AddDays(nDay).ToString("yyyy-MM-dd") + "\t") && l.Contains("\tEntityRef=" + sEmp + "\t")
                && l.Contains("\tPayrollItemWageRef=" + sWage + "\t") && l.Contains("\tDuration=" + sDuration + "\t"));
            // Four entries: employee 0's three days and employee 1's one day; employee 2 is never
            // exported.
            Assert.Equal(4, lines.Count(l => l.StartsWith("TimeTracking\t")));
            Assert.True(entry(0, "E-0", "W-REG", "08:30:00"));
            Assert.True(entry(1, "E-0", "W-REG", "04:00:00"));
            Assert.True(entry(2, "E-0", "W-VAC", "08:00:00"));
            Assert.True(entry(0, "E-1", "W-REG", "08:00:00"));
            // The export switched both employees over to using time data.
            Assert.Equal(2, lines.Count(l => l.StartsWith("Employee\t") && l.Contains("\tIsUsingTimeData=true")));
        }

        [Fact]
        public void ScheduleOfTheWeeksLastDayCounts()
        {
            // with Monday as the first day of the week, Sunday is the schedule's seventh day
            int n = JobCostingApp.Unique();
            // Only the seventh day has a schedule, 09:00 to 12:00; the date part of those values
            // plays no part.
            JobCostingApp.Sql("INSERT INTO `groups` (grp_id, grp_name, record_status, grp_start7, grp_end7) VALUES (@p0, @p1, 1, '2000-01-01 09:00', '2000-01-01 12:00')", n, "Sunday " + n);
            int nFirstDay = Members.m_Globals.Sys1stDay;
            // The old value was saved above and is restored in finally.
            JobCostingApp.Sql("UPDATE globals SET sys_1st_day = 1 WHERE sys_id = 1");
            try
            {
                Members.PopulateGlobals();
                // 7 January 2024 is a Sunday, the seventh day counting from Monday, so its 3
                // scheduled hours come back as 180 minutes.
                Assert.Equal(180, PE_UtilFunc.PE_Scheduled_Hrs_Day(n, new DateTime(2024, 1, 7)));
            }
            finally
            {
                // Restores the first day of the week and reloads the globals, even if the assert
                // failed.
                JobCostingApp.Sql("UPDATE globals SET sys_1st_day = @p0 WHERE sys_id = 1", nFirstDay);
                Members.PopulateGlobals();
            }
        }
    }
}
