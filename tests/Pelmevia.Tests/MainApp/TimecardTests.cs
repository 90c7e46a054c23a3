/*
 * Drives the timecard window end to end, from a seeded employee to the rows its saves write. Each
 * test seeds an employee whose group has 40 weekly overtime hours, with punches in this week and
 * the last; the time server computes the timecards. It then opens the timecard through the
 * employee list, acts on it while its message loop runs, and checks labels and database rows.
 * NewEmployee seeds; OnTimecard opens the window inside a Modal that answers its dialogs; Cell and
 * Type reach the grid's private label array and its in-place editor. Punch times are hour offsets
 * from m_dtWeek, so each test sees fixed weekday times whatever today is.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Pelmevia.NorlaNor;
using Pelmevia.Tests.JobCosting;
using Pelmevia.Tests.TimeService;
using PelmeviaTime;
using Xunit;
using static Pelmevia.Tests.JobCosting.JobCostingApp;

namespace Pelmevia.Tests.TimeAttendance
{
    /// <summary>
    /// The timecard (Timecards button, the employee list, Timecard): an employee of a group with
    /// 40 weekly hours, with punches in this week and the last (weekly pay periods), whose
    /// timecards and totals the time server computed.
    /// </summary>
    [Collection("TimeServer")]
    public class TimecardTests
    {
        private readonly TimeServer m_Server;
        /// <summary>
        /// The first day of the current week; day d at hour h is m_dtWeek.AddHours(24 * d + h), for
        /// example day 1 at 8:00 is AddHours(32).
        /// </summary>
        private readonly DateTime m_dtWeek = Members.GetFirstDayOfThisWeek(DateTime.Today);

        public TimecardTests(TimeServer server)
        {
            m_Server = server;
            TimeAttendanceApp.Start();
            // MainApp_Load reads the column labels of the lists.
            Type labels = typeof(ListEmployees).Assembly.GetType("Pelmevia.NorlaNor.WtLabels");
            // WtLabels is internal, so its Initialize is called by reflection with the raw enum
            // value 1.
            Call(labels, "Initialize", Enum.ToObject(labels.GetNestedType("WtEnumLanguages"), 1));
        }

        /// <summary>The employee's key: Monday 8:00-12:00 and 13:00-17:00, Tuesday 8:00-16:00, Wednesday an in-punch at 8:00, last Monday 8:00-16:00.</summary>
        private int NewEmployee(string sManagerApproval = "F")
        {
            // One unique number serves as group id and badge number and ends the group and last
            // names.
            int n = Unique();
            // Monday's overtime has the group's special mark 1 (minute 1 of grp_ml_in2).
            Sql("INSERT INTO `groups` (grp_id, grp_name, grp_wkly_ovt_hrs, grp_ml_in2, record_status) VALUES (@p0, @p1, 40, @p2, 1)", n, "Timecard " + n,
                Members.MinSqlDateTime.AddMinutes(1));
            Sql("INSERT INTO employee (badge_no, emp_fname, emp_lname, group_id, manager_approval_required, status, record_status) " +
                "VALUES (@p0, 'Tim', @p1, @p2, @p3, 'A', 1)", n.ToString(), "Card" + n, n, sManagerApproval);
            int nEmpKey = Convert.ToInt32(Sql("SELECT emp_key FROM employee WHERE badge_no = @p0", n.ToString()));
            // Hours 32, 36, 37 and 41 are day 1 at 8:00, 12:00, 13:00 and 17:00; 56 and 64 are day
            // 2 at 8:00 and 16:00; 80 is a lone day 3 in-punch at 8:00. Hours -136 and -128 are
            // day 1 of the week before, 8:00 and 16:00.
            foreach (DateTime dt in new[] { m_dtWeek.AddHours(32), m_dtWeek.AddHours(36), m_dtWeek.AddHours(37), m_dtWeek.AddHours(41),
                m_dtWeek.AddHours(56), m_dtWeek.AddHours(64), m_dtWeek.AddHours(80), m_dtWeek.AddHours(-136), m_dtWeek.AddHours(-128) })
                Sql("INSERT INTO attendance_punches (tc_emp, tc_date, tc_time, tc_type) VALUES (@p0, @p1, @p2, 0)", nEmpKey, dt.Date, dt);
            // The server computes both weeks, from seven days before this week through its last
            // day, so the window opens on computed timecards and totals.
            m_Server.Remote.UpdateTimecards(nEmpKey, m_dtWeek.AddDays(-7), m_dtWeek.AddDays(6), nEmpKey);
            return nEmpKey;
        }

        /// <summary>
        /// Opens the employee's timecard as the Timecards button does (the employee list, its Edit),
        /// runs act on it while it is shown, then closes it.
        /// </summary>
        private static void OnTimecard(Modal modal, int nEmpKey, Action<Timecard> act)
        {
            Exception error = null;
            // Posted, so that the dialogs the timecard opens run in its own message loop, where
            // Modal answers them.
            modal.On<Timecard>(tc => tc.BeginInvoke((Action)(() =>
            {
                try
                {
                    // The window must open without raising any message.
                    Assert.Empty(modal.Messages);
                    act(tc);
                }
                catch (Exception e)
                {
                    error = e;
                }
                // Close runs outside the try, so the window closes whether act failed or not,
                // letting the list and Open finish.
                tc.Close();
            })));
            TimeAttendanceApp.Open<ListEmployees>("toolTimecards_Click", list =>
            {
                WtListGrid.WtListGrid grid = Get<WtListGrid.WtListGrid>(list, "gridEmployees");
                // Makes the employee's row current by its position; First throws if the list lacks
                // it, and the cast expects emp_key cells to hold int values.
                grid.Row = grid.GetRows().First(r => (int)r.Cells["emp_key"].Value == nEmpKey).Position;
                // Invokes the protected OnClick by reflection, which raises the item's Click as a
                // user's click would.
                Call(Get<ToolStripItem>(list, "toolEdit"), "OnClick", EventArgs.Empty);
            }, modal);
            // Thrown only after the list has closed, with the original failure kept as the inner
            // exception.
            if (error != null)
                throw new Exception("In the timecard: " + error.Message, error);
        }

        private static Label Cell(Timecard tc, int nDay, int nRow)
        {
            // Indexed day first, then punch row: for the seeded employee, [1, 3] is day 1's fourth
            // punch, 5:00pm.
            return Get<Label[,]>(Get<WtTimecard>(tc, "wtTimecard"), "m_aPunchCells")[nDay, nRow];
        }

        /// <summary>Types a time into a punch cell (empty: deletes the punch).</summary>
        private static void Type(Timecard tc, int nDay, int nRow, string sTime)
        {
            WtTimecard wt = Get<WtTimecard>(tc, "wtTimecard");
            // The double-click opens the editor on that cell; CommitEdit then applies the editor's
            // value, or its cleared state, to the cell.
            Call(wt, "Cell_DoubleClick", Cell(tc, nDay, nRow), EventArgs.Empty);
            WtTime editor = Get<WtTime>(wt, "wtTimeEditor");
            if (sTime.Length == 0)
                editor.Clear();
            else
                editor.ValueString = sTime;
            Call(wt, "CommitEdit");
        }

        [Fact]
        public void TimecardShowsThePunchesAndTotalsOfEachWeek()
        {
            int nEmpKey = NewEmployee();
            using (Modal modal = new Modal())
                OnTimecard(modal, nEmpKey, tc =>
                {
                    Assert.Equal("8:00am", Cell(tc, 1, 0).Text);
                    Assert.Equal("5:00pm", Cell(tc, 1, 3).Text);
                    Label[,] summary = Get<Label[,]>(Get<WtTimecard>(tc, "wtTimecard"), "m_aSummaryCells");
                    // Day 1 column of the summary: 8:00 from 8-12 plus 13-17.
                    Assert.Equal("8:00", summary[1, 0].Text);
                    Assert.Equal("1", summary[1, 3].Text);
                    // Column 7 is the week: day 1's 8 hours plus day 2's 8; day 3's lone in-punch
                    // adds nothing.
                    Assert.Equal("16:00", summary[7, 0].Text);
                    Assert.Equal("16:00", Get<TextBox>(tc, "tbPPTotalPunch").Text);
                    // The previous period is last week, whose day 1 ran 8:00 to 16:00: out-punch
                    // 4:00pm and 8:00 regular.
                    Click(tc, "btnPreviousPayPeriod");
                    Assert.Equal("4:00pm", Cell(tc, 1, 1).Text);
                    Assert.Equal("8:00", Get<TextBox>(tc, "tbPPTotalRegular").Text);
                });
        }

        [Fact]
        public void PunchAddedAndChangedAreRecalculatedAndSavedUnderTheEmployee()
        {
            int nEmpKey = NewEmployee();
            int nTempKey = 0;
            using (Modal modal = new Modal())
            {
                OnTimecard(modal, nEmpKey, tc =>
                {
                    // The temporary key under which the timecard keeps its working rows; the final
                    // loop expects none of them left after the save.
                    nTempKey = Get<WtTimecard>(tc, "wtTimecard").m_nTempID;
                    // With auto-calc off, edits change the cells but not the totals until Recalc
                    // is clicked; the red button marks that a recalculation is pending.
                    Get<CheckBox>(tc, "cbAutoCalc").Checked = false;
                    // Adds an out-punch at 4:00 PM to day 3's lone 8:00 in-punch, 8 hours, then
                    // moves day 1's 5:00 PM out-punch to 6:00 PM, one hour more.
                    Type(tc, 3, 1, "4:00 PM");
                    Type(tc, 1, 3, "6:00 PM");
                    Assert.Equal(Color.Red, Get<Button>(tc, "btnRecalc").BackColor);
                    Assert.Equal("16:00", Get<TextBox>(tc, "tbPPTotalPunch").Text);
                    Click(tc, "btnRecalc");
                    // After Recalc: day 1 has 9 hours, day 2 has 8 and day 3 has 8, so 25:00.
                    Assert.Equal("25:00", Get<TextBox>(tc, "tbPPTotalPunch").Text);
                    Click(tc, "btnSave");
                });
                Assert.Empty(modal.Messages);
            }
            // Hour 42 is day 1 at 18:00 and hour 88 is day 3 at 16:00; the added punch is stored
            // with tc_type 1, and the old 17:00 punch at hour 41 is gone.
            Assert.Equal(1, Count("attendance_punches WHERE tc_emp = @p0 AND tc_time = @p1", nEmpKey, m_dtWeek.AddHours(42)));
            Assert.Equal(1, Count("attendance_punches WHERE tc_emp = @p0 AND tc_time = @p1 AND tc_type = 1", nEmpKey, m_dtWeek.AddHours(88)));
            Assert.Equal(0, Count("attendance_punches WHERE tc_emp = @p0 AND tc_time = @p1", nEmpKey, m_dtWeek.AddHours(41)));
            // In minutes: day 1 is 540 (9 hours), day 3 is 480 (8 hours), and the week's 25 hours
            // are 1500 in both totals and totalsweek.
            Assert.Equal(540, Convert.ToInt32(Sql("SELECT tc_hours FROM timecards WHERE tc_emp = @p0 AND tc_date = @p1", nEmpKey, Members.DateTimeToTcDate(m_dtWeek.AddDays(1)))));
            Assert.Equal(480, Convert.ToInt32(Sql("SELECT tc_hours FROM timecards WHERE tc_emp = @p0 AND tc_date = @p1", nEmpKey, Members.DateTimeToTcDate(m_dtWeek.AddDays(3)))));
            Assert.Equal(1500, Convert.ToInt32(Sql("SELECT regular FROM totals WHERE emp_key = @p0 AND first_day = @p1", nEmpKey, m_dtWeek)));
            Assert.Equal(1500, Convert.ToInt32(Sql("SELECT raw FROM totalsweek WHERE emp_key = @p0 AND first_day = @p1", nEmpKey, m_dtWeek)));
            // One audit row for the added punch and one for the change, which keeps 17:00 as the
            // previous time.
            Assert.Equal(1, Count("timecard_edits WHERE tc_edit_emp = @p0 AND tc_edit_code = 'Added'", nEmpKey));
            Assert.Equal(1, Count("timecard_edits WHERE tc_edit_emp = @p0 AND tc_edit_code = 'Changed' AND tc_prev_time = @p1", nEmpKey, m_dtWeek.AddHours(41)));
            // Each table is queried with the temporary key in place of the employee's; a count of
            // 0 means nothing was left under it.
            foreach (string sTable in new[] { "attendance_punches WHERE tc_emp", "timecards WHERE tc_emp", "totals WHERE emp_key", "totalsweek WHERE emp_key",
                "timecard_edits WHERE tc_edit_emp", "absences WHERE emp_key" })
                Assert.Equal(0, Count(sTable + " = @p0", nTempKey));
        }

        [Fact]
        public void SaveWithoutARecalculationKeepsTheWeeksPayAmounts()
        {
            int nEmpKey = NewEmployee();
            // Gives the week distinct pay amounts and records its last_updated, so a rewrite of
            // the row by the save would show.
            Sql("UPDATE totalsweek SET pay_regular = 123.45, pay_overtime = 6.5 WHERE emp_key = @p0 AND first_day = @p1", nEmpKey, m_dtWeek);
            DateTime dtUpdated = Convert.ToDateTime(Sql("SELECT last_updated FROM totalsweek WHERE emp_key = @p0 AND first_day = @p1", nEmpKey, m_dtWeek));
            using (Modal modal = new Modal())
            {
                // Saves without any edit and without Recalc.
                OnTimecard(modal, nEmpKey, tc => Click(tc, "btnSave"));
                Assert.Empty(modal.Messages);
            }
            Assert.Equal(123.45m, Convert.ToDecimal(Sql("SELECT pay_regular FROM totalsweek WHERE emp_key = @p0 AND first_day = @p1", nEmpKey, m_dtWeek)));
            Assert.Equal(6.5m, Convert.ToDecimal(Sql("SELECT pay_overtime FROM totalsweek WHERE emp_key = @p0 AND first_day = @p1", nEmpKey, m_dtWeek)));
            // An unchanged last_updated shows the save did not rewrite the week's row.
            Assert.Equal(dtUpdated, Convert.ToDateTime(Sql("SELECT last_updated FROM totalsweek WHERE emp_key = @p0 AND first_day = @p1", nEmpKey, m_dtWeek)));
        }

        [Fact]
        public void OddPunchCountMarksTheDayInError()
        {
            int nEmpKey = NewEmployee();
            using (Modal modal = new Modal())
                OnTimecard(modal, nEmpKey, tc =>
                {
                    WtTimecard wt = Get<WtTimecard>(tc, "wtTimecard");
                    Label[,] header = Get<Label[,]>(wt, "m_aHeaderCells");
                    // Day 3 holds a single in-punch, an odd count, so its header is red; day 4 has
                    // no punches.
                    Assert.Equal(Color.Red, header[3, 0].BackColor);
                    Assert.NotEqual(Color.Red, header[4, 0].BackColor);
                    // One punch on day 4 makes it odd too; the error is already written to the
                    // timecard row under the temporary key, before any save.
                    Type(tc, 4, 0, "9:00 AM");
                    Assert.Equal(Color.Red, header[4, 0].BackColor);
                    Assert.Equal(1, Convert.ToInt32(Sql("SELECT tc_errors FROM timecards WHERE tc_emp = @p0 AND tc_date = @p1", wt.m_nTempID, Members.DateTimeToTcDate(m_dtWeek.AddDays(4)))));
                    // Deleting that punch brings day 4 back to zero punches and clears the red.
                    Type(tc, 4, 0, "");
                    Assert.NotEqual(Color.Red, header[4, 0].BackColor);
                });
        }

        [Fact]
        public void AbsenceAndScheduleOverrideAreSaved()
        {
            int nEmpKey = NewEmployee();
            int nCode = Unique();
            // A paid absence code without overtime, keyed by a unique number so the dialog's combo
            // can pick it by Id.
            Sql("INSERT INTO absent_codes (abs_code, abs_pay_code, abs_paid, abs_overtime) VALUES (@p0, 0, 1, 0)", nCode);
            using (Modal modal = new Modal()
                .On<Absences>(d =>
                {
                    ComboBox cb = Get<ComboBox>(d, "cbCode");
                    // Single throws unless exactly one combo item carries that Id.
                    cb.SelectedItem = cb.Items.Cast<Pelmevia.Utility.PelmeviaMembers.WtDualObject>().Single(o => o.Id == nCode);
                    Get<WtTime>(d, "wtTime").ValueString = "8:00";
                    Click(d, "btnOK");
                })
                .On<ScheduleOverride>(d =>
                {
                    Get<WtTime>(d, "wtIn").ValueString = "9:00 AM";
                    Get<WtTime>(d, "wtOut").ValueString = "5:30 PM";
                    Click(d, "btnOK");
                }))
            {
                OnTimecard(modal, nEmpKey, tc =>
                {
                    // Clicking a day 4 cell selects the day that the absence and schedule dialogs
                    // then act on, as the day 4 checks below show.
                    Call(Get<WtTimecard>(tc, "wtTimecard"), "Cell_Click", Cell(tc, 4, 0), EventArgs.Empty);
                    Get<ToolStripButton>(tc, "toolAbsences").PerformClick();
                    Get<ToolStripButton>(tc, "toolSchedule").PerformClick();
                    // Summary row 1 of day 4 shows the 8-hour absence.
                    Assert.Equal("8:00", Get<Label[,]>(Get<WtTimecard>(tc, "wtTimecard"), "m_aSummaryCells")[4, 1].Text);
                    // the paid absence, computed by the server, is regular time of the week
                    Assert.Equal("8:00", Get<TextBox>(tc, "tbPPTotalAbsences").Text);
                    // 24:00 regular is the 16 worked hours plus the 8 paid absence hours.
                    Assert.Equal("24:00", Get<TextBox>(tc, "tbPPTotalRegular").Text);
                    Click(tc, "btnSave");
                });
                Assert.Empty(modal.Messages);
            }
            // 480 minutes is the 8-hour absence, stored on day 4 under the new code.
            Assert.Equal(480, Convert.ToInt32(Sql("SELECT absence_time FROM absences WHERE emp_key = @p0 AND absence_date = @p1 AND absence_code = @p2 AND record_status = 1",
                nEmpKey, m_dtWeek.AddDays(4), nCode)));
            string sTcDate = Members.DateTimeToTcDate(m_dtWeek.AddDays(4));
            // The override is stored on day 4's timecard as 9:00 in and 17:30 out.
            Assert.Equal(new TimeSpan(9, 0, 0), Convert.ToDateTime(Sql("SELECT tc_sched_in FROM timecards WHERE tc_emp = @p0 AND tc_date = @p1", nEmpKey, sTcDate)).TimeOfDay);
            Assert.Equal(new TimeSpan(17, 30, 0), Convert.ToDateTime(Sql("SELECT tc_sched_out FROM timecards WHERE tc_emp = @p0 AND tc_date = @p1", nEmpKey, sTcDate)).TimeOfDay);
            // The absence's 480 minutes appear on that day both as other hours and as regular
            // hours.
            Assert.Equal(480, Convert.ToInt32(Sql("SELECT tc_oth_hrs FROM timecards WHERE tc_emp = @p0 AND tc_date = @p1", nEmpKey, sTcDate)));
            Assert.Equal(480, Convert.ToInt32(Sql("SELECT tc_reg_hrs FROM timecards WHERE tc_emp = @p0 AND tc_date = @p1", nEmpKey, sTcDate)));
        }

        [Fact]
        public void OvertimeOverrideAndMadeUpHoursSplitTheDay()
        {
            int nEmpKey = NewEmployee();
            using (Modal modal = new Modal()
                .On<OvertimeOverride>(d =>
                {
                    // Tuesday is overtime after 6:00
                    Get<WtTime[]>(d, "wtOT")[2].ValueMinutes = 360;
                    // Index 2 is day 2; 360 minutes above is 6 hours.
                    Get<CheckBox[]>(d, "cbOver")[2].Checked = true;
                    Get<CheckBox[]>(d, "cbOT")[2].Checked = true;
                    Click(d, "btnOK");
                })
                .On<MakeUpTime>(d =>
                {
                    // two hours off on Monday, made up on Tuesday
                    Get<WtTime[]>(d, "wtHours")[1].ValueMinutes = Get<WtTime[]>(d, "wtHours")[2].ValueMinutes = 120;
                    Get<CheckBox[]>(d, "cbOut")[1].Checked = true;
                    Get<CheckBox[]>(d, "cbIn")[2].Checked = true;
                    Click(d, "btnOK");
                }))
            {
                OnTimecard(modal, nEmpKey, tc =>
                {
                    Call(Get<WtTimecard>(tc, "wtTimecard"), "Cell_Click", Cell(tc, 2, 0), EventArgs.Empty);
                    Get<ToolStripButton>(tc, "toolOvertime").PerformClick();
                    // Day 2 ran 8:00 to 16:00, 8 hours, so with overtime after 6 it has 2:00
                    // overtime; regular is 8 hours on day 1 plus 6 on day 2, 14:00.
                    Assert.Equal("2:00", Get<TextBox>(tc, "tbPPTotalOT").Text);
                    Assert.Equal("14:00", Get<TextBox>(tc, "tbPPTotalRegular").Text);
                    // With day 1 short two hours that are made up on day 2, the test expects those
                    // 2 hours to count as regular again, 16:00, with no overtime.
                    Get<ToolStripButton>(tc, "toolMakeup").PerformClick();
                    Assert.Equal("0:00", Get<TextBox>(tc, "tbPPTotalOT").Text);
                    Assert.Equal("16:00", Get<TextBox>(tc, "tbPPTotalRegular").Text);
                    Click(tc, "btnSave");
                });
                Assert.Empty(modal.Messages);
            }
        }

        /// <summary>
        /// A database of an earlier version, whose totals have no pay type: the main program's first
        /// run (FirstTimeTotals of its start) has the server write the totals of every week with
        /// timecards, with their types, so that the next start finds them and says nothing.
        /// </summary>
        [Fact]
        public void FirstRunGivesEveryWeekItsTotalsOnce()
        {
            int nEmpKey = NewEmployee();
            // The UPDATE has no WHERE, so pay_type is cleared on every employee's totals, not only
            // this one's.
            Sql("DELETE FROM totalsweek WHERE emp_key = @p0", nEmpKey);
            Sql("UPDATE totals SET pay_type = NULL");
            using (Modal modal = new Modal())
            using (MainApp main = new MainApp())
            {
                // Invoked by reflection on a new MainApp, without showing it.
                Call(main, "FirstTimeTotals");
                Assert.Contains(modal.Messages, m => m.StartsWith("Preparing Version 6"));
                // Two weeks of timecards, this one and the last, give two totalsweek rows and two
                // totals rows with both types set.
                Assert.Equal(2, Count("totalsweek WHERE emp_key = @p0", nEmpKey));
                Assert.Equal(2, Count("totals WHERE emp_key = @p0 AND pay_type IS NOT NULL AND total_type IS NOT NULL", nEmpKey));
                // Cleared so the second run's messages are checked on their own.
                modal.Messages.Clear();
                Call(main, "FirstTimeTotals");
                // A second run finds the typed totals and raises no message.
                Assert.Empty(modal.Messages);
            }
        }

        [Fact]
        public void ApprovalIsWrittenAndTheApproveButtonFollowsIt()
        {
            // "T" marks the employee as needing manager approval, so the Approve button can take
            // part.
            int nEmpKey = NewEmployee("T");
            // An open approval for this week, from its first day through day 6.
            Sql("INSERT INTO approvals (emp_key, approval_start, approval_end, approval_complete, record_status) VALUES (@p0, @p1, @p2, 'F', 1)",
                nEmpKey, m_dtWeek, m_dtWeek.AddDays(6));
            // The ApproveReject dialog the button opens is answered with Approve.
            using (Modal modal = new Modal().On<ApproveReject>(d => Click(d, "btnApprove")))
            {
                OnTimecard(modal, nEmpKey, tc =>
                {
                    Assert.True(Get<Button>(tc, "btnApprove").Enabled);
                    Click(tc, "btnApprove");
                    // Moving to the next period and back reloads this one; the button is then
                    // expected to be disabled.
                    Click(tc, "btnNextPayPeriod");
                    Click(tc, "btnPreviousPayPeriod");
                    Assert.False(Get<Button>(tc, "btnApprove").Enabled);
                });
                Assert.Empty(modal.Messages);
            }
            // Completed, with 960 minutes, the week's 16 worked hours, recorded as approved.
            Assert.Equal("T", Sql("SELECT approval_complete FROM approvals WHERE emp_key = @p0 AND record_status = 1", nEmpKey));
            Assert.Equal(960, Convert.ToInt32(Sql("SELECT minutes_approved FROM approvals WHERE emp_key = @p0 AND date_approved_by_manager IS NOT NULL", nEmpKey)));
        }

        [Fact]
        public void SaveIsRefusedWhileTheArchiveHoldsThePeriod()
        {
            int nEmpKey = NewEmployee();
            // An archive row for day 1 of this week.
            Sql("INSERT INTO timecards_archive (tc_emp, tc_date) VALUES (@p0, @p1)", nEmpKey, Members.DateTimeToTcDate(m_dtWeek.AddDays(1)));
            using (Modal modal = new Modal())
            {
                OnTimecard(modal, nEmpKey, tc =>
                {
                    // Changes day 1's 5:00 PM out-punch, which falls on the archived day.
                    Type(tc, 1, 3, "6:00 PM");
                    Click(tc, "btnSave");
                    // The refused save leaves the window dirty; ClearDirty then keeps closing from
                    // raising a save prompt, so the refusal is the only message.
                    Assert.True(Get<bool>(tc, "m_bDirty"));
                    Call(tc, "ClearDirty");
                });
                Assert.Contains("archived", Assert.Single(modal.Messages));
            }
            // The original 17:00 punch at hour 41 is still stored.
            Assert.Equal(1, Count("attendance_punches WHERE tc_emp = @p0 AND tc_time = @p1", nEmpKey, m_dtWeek.AddHours(41)));
        }

        [Fact]
        public void PrintOfTheWeekOpensReportOneInTheViewer()
        {
            int nEmpKey = NewEmployee();
            // Report 1 names a file beside the program; for the test it names one of the test's own, by a path from there.
            string sReport = Path.Combine(Path.GetTempPath(), "tc" + Unique(), "Timecard.rpt");
            Directory.CreateDirectory(Path.GetDirectoryName(sReport));
            File.WriteAllText(sReport, "");
            // Kept so the finally block can restore report 1's file name.
            string sFile = (string)Sql("SELECT report_filename FROM reports WHERE report_id = 1");
            // The path is made relative to the reports directory with MakeRelativeUri, then
            // unescaped so escaped characters such as spaces become plain again.
            string sRelative = new Uri(FormViewReports.GetReportsDirectoryPath()).MakeRelativeUri(new Uri(sReport)).ToString();
            Sql("UPDATE reports SET report_filename = @p0 WHERE report_id = 1", Uri.UnescapeDataString(sRelative));
            System.Collections.Hashtable parameters = null;
            try
            {
                using (Modal modal = new Modal().On<Pelmevia.MiviTor.ReportViewer>(v => { parameters = v.ReportParameters; v.DialogResult = DialogResult.OK; }))
                {
                    OnTimecard(modal, nEmpKey, tc =>
                    {
                        // Selects a day 2 cell before printing.
                        Call(Get<WtTimecard>(tc, "wtTimecard"), "Cell_Click", Cell(tc, 2, 0), EventArgs.Empty);
                        // PerformButtonClick fires the split button's main part, not its
                        // drop-down.
                        Get<ToolStripSplitButton>(tc, "toolPrint").PerformButtonClick();
                    });
                    Assert.Empty(modal.Messages);
                }
            }
            finally
            {
                // Restores the file name and removes the temp folder even when an assertion fails.
                Sql("UPDATE reports SET report_filename = @p0 WHERE report_id = 1", sFile);
                Directory.Delete(Path.GetDirectoryName(sReport), true);
            }
            // The viewer received the employee key, the week's first day and a span of 7 days.
            Assert.Equal(nEmpKey, parameters["@pEmpKey"]);
            Assert.Equal(m_dtWeek, parameters["@pStartDate"]);
            Assert.Equal(7, parameters["@pDays"]);
        }

        private static int Count(string sFromWhere, params object[] values)
        {
            // The argument follows FROM directly, so it holds a table name and its WHERE clause;
            // values are passed on to Sql for the @p parameters in that clause.
            return Convert.ToInt32(Sql("SELECT COUNT(*) FROM " + sFromWhere, values));
        }
    }
}
