/*
 * Drives the PC punch form and the punch viewer against the shared time server and checks what
 * reaches the database. Private fields and handlers are reached by reflection through Member. The
 * constructor points the current user's registry at the fixture's address and port before any form
 * is built. Each test first creates its own employee, project and job with NewEmployeeWithJob. It
 * then works the form and checks punch_data rows or the viewer's labels.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using PelmeviaTime;
using Pelmevia.Tests.TimeService;
using Pelmevia.Utility;
using Pelmevia.WaspPunch;
using Xunit;

namespace Pelmevia.Tests.Punch
{
    /// <summary>The PC punch program's own forms against the time server of the tests (see TimeServer).</summary>
    [Collection("TimeServer")]
    public class PunchTests
    {
        private readonly TimeServer m_Server;

        /// <summary>
        /// xUnit hands in the one TimeServer of the "TimeServer" collection, so the registry values
        /// written here apply to every form these tests create.
        /// </summary>
        public PunchTests(TimeServer server)
        {
            m_Server = server;
            PelmeviaRegistry.SetCurrentUserRegistryValue("Options", "Time Server Name", "127.0.0.1");
            PelmeviaRegistry.SetCurrentUserRegistryValue("Options", "Time Server Port", TimeServer.Port);
        }

        /// <summary>A new employee with a badge of its own and an active job; the badge and the job number.</summary>
        private static string[] NewEmployeeWithJob()
        {
            // The badge is the last eight digits of the tick count, so separate tests and runs on
            // the same database get badges of their own.
            string sBadge = (DateTime.Now.Ticks % 100000000).ToString();
            TimeServer.Sql("INSERT INTO employee (badge_no, emp_fname, emp_lname, emp_pcpunch_view, status, record_status) VALUES (@p0, 'Pat', 'Punch', 1, 'A', 1)", sBadge);
            int nEmpKey = Convert.ToInt32(TimeServer.Sql("SELECT emp_key FROM employee WHERE badge_no = @p0", sBadge));
            // The project number is the employee key, which ties the job code built below to this
            // employee.
            TimeServer.Sql("INSERT INTO projects (project_number, project_name, project_status_id, record_status) VALUES (@p0, 'Punch', 1, 1)", nEmpKey);
            TimeServer.Sql("INSERT INTO subprojects_templates (subproject_template_number, subproject_template_name) VALUES (9009, 'Work')");
            // Links the newest project and template by taking the highest id of each, which are
            // the rows just inserted.
            TimeServer.Sql("INSERT INTO subprojects (project_id, subproject_template_id, subproject_status_id, record_status) " +
                "SELECT max(p.project_id), max(t.subproject_template_id), 1, 1 FROM projects p, subprojects_templates t");
            // The job code is the employee key followed by the template number: key 42 gives
            // "429009".
            return new string[] { sBadge, nEmpKey + "9009" };
        }

        /// <summary>
        /// A non-public instance field of that name wins and is returned; otherwise the non-public
        /// method of that name is invoked with args. If neither exists, GetMethod returns null and
        /// the Invoke throws.
        /// </summary>
        private static object Member(object form, string sName, params object[] args)
        {
            BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            FieldInfo field = form.GetType().GetField(sName, flags);
            return field != null ? field.GetValue(form) : form.GetType().GetMethod(sName, flags).Invoke(form, args);
        }

        [Fact]
        public void PunchInAndOutWithJobReachPunchData()
        {
            string[] emp = NewEmployeeWithJob();
            using (waspPunchApp app = new waspPunchApp())
            {
                IntPtr handle = app.Handle;     // the job list posts to the window; the window is not shown (no login)
                app.BadgeNumber = emp[0];
                // Runs with BadgeNumber already set, before any job text is put in cboJobs.
                Member(app, "SetupProjectList", 0);
                // Two presses in a row: the first should read as an in-punch and the second as an
                // out-punch, checked by the label's text after each.
                foreach (string sInOut in new string[] { "LBL_IN", "LBL_OUT" })
                {
                    ((ComboBox)Member(app, "cboJobs")).Text = emp[1];
                    // Calls the click handler directly with a null sender, as a click would,
                    // without the window shown.
                    Member(app, "btnPunch_Click", null, EventArgs.Empty);
                    Assert.Equal(sInOut, ((Label)Member(app, "lblInOutV")).Text);
                    System.Threading.Thread.Sleep(1000);    // the server keeps one punch of a badge per second
                }
            }
            // Both punches must be stored under this badge with the typed job code and the PC
            // PUNCH source.
            Assert.Equal(2, Convert.ToInt32(TimeServer.Sql("SELECT count(*) FROM punch_data WHERE badge_no = @p0 AND job_code = @p1 AND source = 'PC PUNCH'", emp[0], emp[1])));
        }

        [Fact]
        public void ReturnInTheJobBoxSendsNoPunchWithoutPcPunch()
        {
            string[] emp = NewEmployeeWithJob();
            // Turned off before the form is built, so the form sees an employee without PC punch.
            TimeServer.Sql("UPDATE employee SET emp_pcpunch_view = 0 WHERE badge_no = @p0", emp[0]);
            using (waspPunchApp app = new waspPunchApp())
            {
                IntPtr handle = app.Handle;
                app.BadgeNumber = emp[0];
                Member(app, "SetupProjectList", 0);
                ((ComboBox)Member(app, "cboJobs")).Text = emp[1];
                // Return is sent twice, so neither the first nor a repeated press sends a punch.
                for (int i = 0; i < 2; i++)
                    Member(app, "cboJobs_KeyUp", null, new KeyEventArgs(Keys.Return));
                Assert.False(((Button)Member(app, "btnPunch")).Enabled);
            }
            // Besides the disabled button, no punch row may exist for the badge.
            Assert.Equal(0, Convert.ToInt32(TimeServer.Sql("SELECT count(*) FROM punch_data WHERE badge_no = @p0", emp[0])));
        }

        [Fact]
        public void ViewerShowsTheWeeksTotals()
        {
            string[] emp = NewEmployeeWithJob();
            foreach (string sTime in new string[] { "08:00:00", "10:30:00" })
            {
                ClockPunchRecord punch = new ClockPunchRecord();
                // The same source the form writes, so the viewer counts these as PC punches.
                punch.IpAddress = "PC PUNCH";
                punch.PunchID = emp[0];
                punch.JobCode = emp[1];
                // Manual punches take the date as yyyy/MM/dd and the time as HH:mm:ss.
                punch.PunchDate = DateTime.Today.ToString("yyyy/MM/dd");
                punch.PunchTime = sTime;
                m_Server.Remote.DoManualPunch(punch);
            }
            using (WaspPunchViewer viewer = new WaspPunchViewer())
            {
                viewer.EmployeeBadgeNumber = emp[0];
                viewer.Show();
                // The week shown is today's, starting on the system's first day (Sunday in db/).
                Assert.Equal(DateTime.Today.AddDays(-(int)DateTime.Today.DayOfWeek).ToShortDateString(), ((Label)Member(viewer, "lblWeekStart")).Text);
                // 08:00 to 10:30 is 150 minutes, shown as 2.50 hours both for the week and for the
                // project.
                Assert.Equal("2.50", ((Label)Member(viewer, "lblTotalHoursWeek")).Text);
                Assert.Equal("2.50", ((Label)Member(viewer, "lblTotalProjectHoursWeek")).Text);
            }
        }
    }
}
