/*
 * Drives the time and attendance program's group list and group form through reflection. It checks
 * what they write to the groups table and how the time server turns a group's settings into
 * timecard minutes. Each UI test opens the list with OpenList inside a Modal. The test's steps run
 * as the drive callback while the list is shown. The group form it opens is answered by the
 * handler registered with Modal.On, wrapped in Later, and every message box's text is collected in
 * modal.Messages. The last two tests seed rows through SQL and punch through the server's remote
 * object. Unique keeps names and badges apart across runs.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Pelmevia.NorlaNor;
using Pelmevia.Tests.TimeService;
using PelmeviaTime;
using Xunit;
using static Pelmevia.Tests.JobCosting.JobCostingApp;
using Modal = Pelmevia.Tests.JobCosting.Modal;

namespace Pelmevia.Tests.TimeAttendance
{
    /// <summary>
    /// The group list and the group form as the main window's Groups button opens them
    /// (MainApp.toolGroups_Click), and the group's rules where the time server computes timecards.
    /// Both open modally; Modal hands each to the test once its dialog loop runs.
    /// </summary>
    [Collection("TimeServer")]
    public class GroupsTests
    {
        /// <summary>
        /// The collection fixture shared by every test in the "TimeServer" collection; Punch uses
        /// its Remote object.
        /// </summary>
        private readonly TimeServer m_Server;

        public GroupsTests(TimeServer server)
        {
            m_Server = server;
        }

        /// <summary>The list as the main window's Groups button opens it, after what MainApp_Load does before it (the labels), driven while it is shown.</summary>
        private static void OpenList(Modal modal, Action<ListGroups> drive)
        {
            TimeAttendanceApp.Start();
            // Loads the labels as MainApp_Load does before the Groups button; the type is looked
            // up by name in the list's assembly and its Initialize is invoked.
            typeof(ListGroups).Assembly.GetType("Pelmevia.NorlaNor.WtLabels").GetMethod("Initialize").Invoke(null, new object[] { 1 });
            TimeAttendanceApp.Open("toolGroups_Click", drive, modal);
        }

        /// <summary>Runs the action on the form from within its dialog loop.</summary>
        private static Action<Groups> Later(Action<Groups> action)
        {
            // Modal calls this handler from its timer tick. BeginInvoke queues the action on the
            // form's thread, so it runs from the form's dialog loop after the tick handler has
            // returned rather than inside it.
            return f => f.BeginInvoke(new MethodInvoker(() => action(f)));
        }

        private static void Press(ListGroups list, string sButton, string sGroup = null)
        {
            if (sGroup != null)
            {
                GridEX grid = Get<GridEX>(list, "gridGroups");
                // Moves the grid to the row whose grp_name matches; First throws if the group is
                // not listed.
                grid.Row = grid.GetRows().First(r => (string)r.Cells["grp_name"].Value == sGroup).Position;
            }
            // PerformClick works here because the list is shown, unlike the hidden forms that
            // Click serves.
            Get<ToolStripButton>(list, sButton).PerformClick();
        }

        private static DateTime T(int nHour, int nMinute)
        {
            // Only the time of day matters; the date is always 1900-01-01.
            return new DateTime(1900, 1, 1, nHour, nMinute, 0);
        }

        private static void NewGroup(string sName, int nGrace)
        {
            // Inserts the group directly, without the form. The id is the highest grp_id plus one,
            // which COALESCE turns into 1 for an empty table; the row also gets record_status 1,
            // the given in-grace and 40 weekly overtime hours.
            TimeServer.Sql("INSERT INTO groups (grp_id, grp_name, record_status, grp_in_grace, grp_wkly_ovt_hrs) SELECT COALESCE(MAX(grp_id), 0) + 1, @p0, 1, @p1, 40 FROM groups", sName, nGrace);
        }

        [Fact]
        public void NewGroupIsSavedAndReadBack()
        {
            string sName = "Group " + Unique(), sRead = null;
            DateTime dtOut = DateTime.MinValue;
            // The starting values cannot match what the form saves, so a handler that never ran
            // fails the assertions.
            decimal nGrace = -1;
            using (Modal modal = new Modal().On(Later(f =>
            {
                Get<TextBox>(f, "tbGroupName").Text = sName;
                Get<WtTime>(f, "wtScheduleIn2").Value = T(8, 0);
                Get<WtTime>(f, "wtScheduleOut2").Value = T(16, 30);
                Get<NumericUpDown>(f, "numInGrace").Value = 5;
                Click(f, "btnSave");
                f.Close();
            })))
                OpenList(modal, list =>
                {
                    Press(list, "toolNew");
                    // The save must show exactly one message box, and its recorded text is this
                    // string.
                    Assert.Equal(new[] { "SUCCESS_GROUP_SAVED" }, modal.Messages);
                    // Handlers are keyed by form type, so this replaces the filling handler and
                    // the edit form is only read back.
                    modal.On(Later(f =>
                    {
                        sRead = Get<TextBox>(f, "tbGroupName").Text;
                        dtOut = Get<WtTime>(f, "wtScheduleOut2").Value;
                        nGrace = Get<NumericUpDown>(f, "numInGrace").Value;
                        f.Close();
                    }));
                    Press(list, "toolEdit", sName);
                });
            Assert.Equal(sName, sRead);
            Assert.Equal(new TimeSpan(16, 30, 0), dtOut.TimeOfDay);
            Assert.Equal(5, nGrace);
            // The day 2 scheduled in entered on the form is stored in grp_start2.
            Assert.Equal(new TimeSpan(8, 0, 0), Convert.ToDateTime(TimeServer.Sql("SELECT grp_start2 FROM groups WHERE grp_name = @p0", sName)).TimeOfDay);
        }

        [Fact]
        public void CopyNeedsANameOfItsOwnAndKeepsTheSettings()
        {
            string sName = "Group " + Unique(), sCopy = sName + " copy";
            NewGroup(sName, 7);
            using (Modal modal = new Modal().On(Later(f =>
            {
                // The copy still carries the original's name, so the first save is refused. After
                // renaming, the second save succeeds, which gives the two messages checked below.
                Click(f, "btnSave");
                Get<TextBox>(f, "tbGroupName").Text = sCopy;
                Click(f, "btnSave");
                f.Close();
            })))
                OpenList(modal, list =>
                {
                    Press(list, "toolCopy", sName);
                    Assert.Equal(2, modal.Messages.Count);
                    Assert.StartsWith("Another group is already named", modal.Messages[0]);
                });
            // Finds the row named sCopy whose id differs from the original's and checks that the
            // in-grace of 7 was copied.
            Assert.Equal(7, Convert.ToInt32(TimeServer.Sql("SELECT grp_in_grace FROM groups WHERE grp_name = @p0 AND grp_id <> (SELECT grp_id FROM groups WHERE grp_name = @p1)", sCopy, sName)));
        }

        [Fact]
        public void DeleteIsRefusedWhileAnEmployeeBelongsToTheGroup()
        {
            string sName = "Group " + Unique();
            NewGroup(sName, 0);
            // Attaches an employee to the group by looking its id up by name.
            TimeServer.Sql("INSERT INTO employee (badge_no, emp_lname, status, record_status, group_id) SELECT @p0, 'Grouped', 'A', 1, grp_id FROM groups WHERE grp_name = @p1", "G" + Unique(), sName);
            using (Modal modal = new Modal())
                OpenList(modal, list =>
                {
                    Press(list, "toolDelete", sName);
                    Assert.Contains("can not be deleted", Assert.Single(modal.Messages));
                    // The refused delete leaves record_status at 1. A delete that goes through
                    // sets it to 0, as checked after the list closes.
                    Assert.Equal(1, Convert.ToInt32(TimeServer.Sql("SELECT record_status FROM groups WHERE grp_name = @p0", sName)));

                    // Detaching every employee named Grouped lets the second delete go through.
                    TimeServer.Sql("UPDATE employee SET group_id = NULL WHERE emp_lname = 'Grouped'");
                    Press(list, "toolDelete", sName);
                });
            Assert.Equal(0, Convert.ToInt32(TimeServer.Sql("SELECT record_status FROM groups WHERE grp_name = @p0", sName)));
        }

        [Fact]
        public void DailyOnlyWithoutAnOvertimeTimeIsNotSaved()
        {
            string sName = "Group " + Unique();
            using (Modal modal = new Modal().On(Later(f =>
            {
                Get<TextBox>(f, "tbGroupName").Text = sName;
                Get<WtTime>(f, "wtScheduleIn2").Value = T(8, 0);
                Get<WtTime>(f, "wtScheduleOut2").Value = T(16, 0);
                // Daily-only overtime is chosen without filling any daily overtime time.
                Get<RadioButton>(f, "rbOTDaily").Checked = true;
                Click(f, "btnSave");
                // ClearDirty is called before Close, and the test then expects the refusal to be
                // the only message.
                Call(f, "ClearDirty");
                f.Close();
            })))
                OpenList(modal, list =>
                {
                    Press(list, "toolNew");
                    Assert.StartsWith("You selected Daily Only", Assert.Single(modal.Messages));
                });
            // The refused save must leave no row with this name.
            Assert.Equal(0, Convert.ToInt32(TimeServer.Sql("SELECT COUNT(*) FROM groups WHERE grp_name = @p0", sName)));
        }

        /// <summary>Punches of the employee through the server (a PC punch each), and the day's minutes: "total/regular/overtime" from the week's first day.</summary>
        private string Punch(int nEmpKey, string sBadge, DateTime dtWeek, params string[] asDays)
        {
            // Day n is dtWeek plus n days. Each space-separated time in a day's string becomes one
            // manual punch, with seconds appended and the date in yyyy/MM/dd format.
            for (int nDay = 0; nDay < asDays.Length; nDay++)
            {
                foreach (string sTime in asDays[nDay].Split(' '))
                {
                    ClockPunchRecord punch = new ClockPunchRecord();
                    punch.IpAddress = "PC PUNCH";
                    punch.PunchID = sBadge;
                    punch.JobCode = m_Server.Remote.GetNoJobCode();
                    punch.PunchDate = dtWeek.AddDays(nDay).ToString("yyyy/MM/dd");
                    punch.PunchTime = sTime + ":00";
                    m_Server.Remote.DoManualPunch(punch);
                }
            }
            return Minutes(nEmpKey, dtWeek, asDays.Length);
        }

        private static string Minutes(int nEmpKey, DateTime dtWeek, int nDays)
        {
            // For each day, reads tc_hours, tc_reg_hrs and tc_ovt_hrs for the date in yyyyMMdd
            // format and joins them with "/"; days are joined with spaces, for example "480/480/0
            // 600/480/120".
            return string.Join(" ", Enumerable.Range(0, nDays).Select(n => string.Join("/", new[] { "tc_hours", "tc_reg_hrs", "tc_ovt_hrs" }.Select(c =>
                TimeServer.Sql("SELECT " + c + " FROM timecards WHERE tc_emp = @p0 AND tc_date = @p1", nEmpKey, dtWeek.AddDays(n).ToString("yyyyMMdd")).ToString()))));
        }

        private static int NewEmployee(string sBadge, string sGroup)
        {
            // The employee joins the group found by name, and its emp_key is read back by badge.
            TimeServer.Sql("INSERT INTO employee (badge_no, emp_lname, status, record_status, group_id) SELECT @p0, 'Punch', 'A', 1, grp_id FROM groups WHERE grp_name = @p1", sBadge, sGroup);
            return Convert.ToInt32(TimeServer.Sql("SELECT emp_key FROM employee WHERE badge_no = @p0", sBadge));
        }

        [Fact]
        public void ServerComputesTheDaysByTheGroupsSettings()
        {
            string sName = "Group " + Unique(), sBadge = Unique().ToString();
            using (Modal modal = new Modal().On(Later(f =>
            {
                Get<TextBox>(f, "tbGroupName").Text = sName;
                // Every day gets an 8:00 to 16:00 schedule and an 8:00 daily overtime time.
                for (int i = 1; i <= 7; i++)
                {
                    Get<WtTime>(f, "wtScheduleIn" + i).Value = T(8, 0);
                    Get<WtTime>(f, "wtScheduleOut" + i).Value = T(16, 0);
                    Get<WtTime>(f, "wtTimeOTDay" + i).Value = T(8, 0);
                }
                Get<RadioButton>(f, "rbOTAnd").Checked = true;
                Get<NumericUpDown>(f, "numInRoundTo").Value = 15;
                Get<NumericUpDown>(f, "numInRoundAfter").Value = 7;
                Get<NumericUpDown>(f, "numInGrace").Value = 5;
                Get<CheckBox>(f, "cbEarlyIn").Checked = false;
                Click(f, "btnSave");
                f.Close();
            })))
                OpenList(modal, list =>
                {
                    Press(list, "toolNew");
                    int nEmpKey = NewEmployee(sBadge, sName);
                    // Two weeks back puts all six days in the past, in one week.
                    DateTime dtWeek = Members.GetFirstDayOfThisWeek(DateTime.Today).AddDays(-14);
                    // Late within grace counts from 8:00; 10 hours give 2 of daily overtime; 8:20 rounds
                    // to 8:15; early in counts from the schedule; regular past 40 weekly hours is overtime.
                    Assert.Equal("480/480/0 600/480/120 465/465/0 480/480/0 480/480/0 300/15/285",
                        Punch(nEmpKey, sBadge, dtWeek, "08:03 16:00", "08:00 18:00", "08:20 16:00", "07:40 16:00", "08:00 16:00", "08:00 13:00"));

                    // A new scheduled in recalculates the prior pay periods the form names.
                    modal.On(Later(f =>
                    {
                        // Day 1's scheduled in becomes 8:02, and the prior periods are
                        // recalculated. The 08:03 punch now counts from 8:02, so day 1 becomes
                        // 16:00 minus 8:02, that is 478 minutes.
                        Get<WtTime>(f, "wtScheduleIn1").Value = T(8, 2);
                        Get<CheckBox>(f, "cbPrior").Checked = true;
                        Get<NumericUpDown>(f, "numPrior").Value = 3;
                        Click(f, "btnSave");
                        f.Close();
                    }));
                    Press(list, "toolEdit", sName);
                    Assert.Equal(new TimeSpan(8, 2, 0), Convert.ToDateTime(TimeServer.Sql("SELECT tc_sched_in FROM timecards WHERE tc_emp = @p0 AND tc_date = @p1",
                        nEmpKey, dtWeek.ToString("yyyyMMdd"))).TimeOfDay);
                    Assert.StartsWith("478/478/0 ", Minutes(nEmpKey, dtWeek, 6));
                });
        }

        [Fact]
        public void AutomaticMealIsDeductedOnlyWhenNoneIsPunchedAndTheDayIsLongEnough()
        {
            string sName = "Group " + Unique(), sBadge = Unique().ToString();
            TimeAttendanceApp.Start();
            // Seeds the group directly with meal 1 set to a 30-minute duration and 300 in
            // grp_meal1_req.
            TimeServer.Sql("INSERT INTO groups (grp_id, grp_name, record_status, grp_meal1, grp_meal1_type, grp_meal1_dur, grp_meal1_auto, grp_meal1_req, grp_meal1_daily) " +
                "SELECT COALESCE(MAX(grp_id), 0) + 1, @p0, 1, 1, 1, 30, 1, 300, 1 FROM groups", sName);
            int nEmpKey = NewEmployee(sBadge, sName);
            DateTime dtWeek = Members.GetFirstDayOfThisWeek(DateTime.Today).AddDays(-21);
            // 480 minus the 30-minute meal gives 450. The 240-minute day stays at 240, below 300.
            // The day with a punched meal gives 240 plus 195, that is 435, with no meal deducted.
            Assert.Equal("450/450/0 240/240/0 435/435/0", Punch(nEmpKey, sBadge, dtWeek, "08:00 16:00", "08:00 12:00", "08:00 12:00 12:45 16:00"));
        }
    }
}
