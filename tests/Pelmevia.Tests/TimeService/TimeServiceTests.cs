/*
 * Exercises the time server as its clients do, through the remoting proxy, SQL on its database and
 * the service's own private methods. All tests share the one TimeServer fixture of the
 * "TimeServer" collection and run one at a time. Tests that need data make their own employee with
 * a fresh badge, so rows left by other tests do not disturb their counts. Tests that change shared
 * settings restore them before returning. Tests that depend on the service's background threads
 * poll with TimeServer.Until instead of asserting at once.
 */
using System;
using System.Net;
using System.Text;
using PelmeviaTime;
using Pelmevia.JobCostingCommon;
using Pelmevia.Utility;
using Xunit;

namespace Pelmevia.Tests.TimeService
{
    /// <summary>The time server's jobs, reached as its clients reach them (see TimeServer).</summary>
    [Collection("TimeServer")]
    public class TimeServiceTests
    {
        private readonly TimeServer m_Server;

        public TimeServiceTests(TimeServer server)
        {
            m_Server = server;
        }

        /// <summary>A new active employee with a badge of its own; its key.</summary>
        private static int NewEmployee(string sBadge)
        {
            // Inserts an active employee with PC punch on and reads back the key the database gave
            // it.
            TimeServer.Sql("INSERT INTO employee (badge_no, emp_fname, emp_lname, emp_pcpunch_view, status, record_status) VALUES (@p0, 'Ada', 'Punch', 1, 'A', 1)", sBadge);
            return Convert.ToInt32(TimeServer.Sql("SELECT emp_key FROM employee WHERE badge_no = @p0", sBadge));
        }

        private static string NewBadge()
        {
            // The last eight digits of the tick count, so each test and run gets a badge of its
            // own.
            return (DateTime.Now.Ticks % 100000000).ToString();
        }

        [Fact]
        public void ClientGetsStartupPacketTimeAndPayPeriod()
        {
            PelmeviaTimeRemoteInterface remote = m_Server.Remote;
            Assert.True(remote.IsServiceUp());
            StartupPacket packet = remote.GetStartupPacket();
            Assert.Equal("4.1.10", packet.sServerVersion);
            Assert.NotEqual(-1, packet.nPassID);    // no valid licence: clients must activate
            Assert.Equal("wasptime", packet.sDatabaseName);
            // The server's clock must be within five seconds of this process's clock.
            Assert.InRange(remote.GetServerTime(), DateTime.Now.AddSeconds(-5), DateTime.Now.AddSeconds(5));

            DateTime dtStart = DateTime.MinValue, dtEnd = DateTime.MinValue, dtPrevStart = DateTime.MinValue, dtPrevEnd = DateTime.MinValue;
            // Offset 0 asks for the current pay period and -1 for the one before it.
            remote.GetPayPeriod(0, ref dtStart, ref dtEnd);
            remote.GetPayPeriod(-1, ref dtPrevStart, ref dtPrevEnd);
            Assert.InRange(DateTime.Today, dtStart, dtEnd);
            // The periods adjoin: the previous one ends the day before the current one starts.
            Assert.Equal(dtStart.AddDays(-1), dtPrevEnd);
        }

        [Fact]
        public void DemoLetsOneUserLogIn()
        {
            PelmeviaTimeRemoteInterface remote = m_Server.Remote;
            // The first user is let in with 0. A second user gets 4 while the first is logged in,
            // and 0 once the first has logged out.
            Assert.Equal(0, remote.UserLoggedIn(1, "10.0.0.1"));
            Assert.Equal(4, remote.UserLoggedIn(2, "10.0.0.2"));
            remote.UserLoggingOut(1, "10.0.0.1");
            Assert.Equal(0, remote.UserLoggedIn(2, "10.0.0.2"));
            // Logs out the second user too, so later tests start with nobody logged in.
            remote.UserLoggingOut(2, "10.0.0.2");
        }

        [Fact]
        public void PcPunchJobListAndPunch()
        {
            PelmeviaTimeRemoteInterface remote = m_Server.Remote;
            string sBadge = NewBadge();
            int nEmpKey = NewEmployee(sBadge);

            Assert.Equal("Punch", remote.GetEmployeeInfo1(sBadge).sLastName);
            Top10List job = new Top10List();
            job.nEmp_key = nEmpKey;
            // Project and subproject ids are only saved and read back here, so no matching rows
            // are needed.
            job.nProject_ID = 7;
            job.nSubProject_ID = 8;
            remote.SaveTop10List(job);
            Assert.Equal(8, remote.GetTop10List(nEmpKey)[0].nSubProject_ID);

            ClockPunchRecord punch = new ClockPunchRecord();
            punch.IpAddress = "PC PUNCH";
            punch.PunchID = sBadge;
            // The server's own no-job code, so the punch needs no project.
            punch.JobCode = remote.GetNoJobCode();
            // No date or time is set, since the server stamps the punch with its own time.
            punch.UseServerTime = true;
            punch.PunchEvent = "0";
            remote.DoManualPunch(punch);
            Assert.Equal(1, Convert.ToInt32(TimeServer.Sql("SELECT count(*) FROM punch_data WHERE badge_no = @p0 AND source = 'PC PUNCH'", sBadge)));
            // After the single punch the badge's in/out status reads 1.
            Assert.Equal(1, remote.GetInOutStatus(sBadge));
        }

        [Fact]
        public void PunchPairBooksTimecardAndJobHours()
        {
            string sBadge = NewBadge();
            int nEmpKey = NewEmployee(sBadge);
            TimeServer.Sql("INSERT INTO projects (project_number, project_name, project_status_id, record_status) VALUES (@p0, 'Test', 1, 1)", nEmpKey);
            TimeServer.Sql("INSERT INTO subprojects_templates (subproject_template_number, subproject_template_name) VALUES (5005, 'Task')");
            TimeServer.Sql("INSERT INTO subprojects (project_id, subproject_template_id, subproject_status_id, record_status) " +
                "SELECT max(p.project_id), max(t.subproject_template_id), 1, 1 FROM projects p, subprojects_templates t");
            // Job code is the employee key followed by the template number: key 42 gives "425005".
            string sJob = nEmpKey + "5005";
            // Yesterday, so the punches are complete past times.
            DateTime dtDay = DateTime.Today.AddDays(-1);
            foreach (string sTime in new string[] { "06:00:00", "08:30:00", "22:14:00" })
            {
                ClockPunchRecord punch = new ClockPunchRecord();
                punch.IpAddress = "PC PUNCH";
                punch.PunchID = sBadge;
                punch.JobCode = sJob;
                punch.PunchDate = dtDay.ToString("yyyy/MM/dd");
                punch.PunchTime = sTime;
                m_Server.Remote.DoManualPunch(punch);
            }
            // The 06:00 to 08:30 pair books 150 minutes on the timecard, whose date is matched as
            // yyyyMMdd text.
            Assert.Equal(150, Convert.ToInt32(TimeServer.Sql("SELECT tc_hours FROM timecards WHERE tc_emp = @p0 AND tc_date = @p1", nEmpKey, dtDay.ToString("yyyyMMdd"))));
            // The totals thread recalculates the task: the in-punch left open at 22:14 books nothing.
            TimeServer.Until(() => { lock (PunchDataRules.QueTaskIDs) return PunchDataRules.QueTaskIDs.Count == 0; });
            // 150 minutes as decimal hours is 2.5.
            Assert.Equal(2.5m, Convert.ToDecimal(TimeServer.Sql("SELECT total_hours FROM job_punches WHERE emp_key = @p0", nEmpKey)));
        }

        [Fact]
        public void NightShiftIsOneWorkDay()
        {
            // a group whose shifts run from 22:00 to 06:00 the next morning
            string sBadge = NewBadge();
            int nEmpKey = NewEmployee(sBadge);
            // The group id is the badge text, and all seven start/end pairs get the same times.
            // Only the time of day of the 1900 dates is used here.
            TimeServer.Sql("INSERT INTO `groups` (grp_id, grp_name, record_status, grp_start1, grp_end1, grp_start2, grp_end2, grp_start3, grp_end3, grp_start4, grp_end4, " +
                "grp_start5, grp_end5, grp_start6, grp_end6, grp_start7, grp_end7) VALUES (@p0, @p1, 1, @p2, @p3, @p2, @p3, @p2, @p3, @p2, @p3, @p2, @p3, @p2, @p3, @p2, @p3)",
                sBadge, "Night " + sBadge, new DateTime(1900, 1, 1, 22, 0, 0), new DateTime(1900, 1, 1, 6, 0, 0));
            // Moves the employee into the night group before any punch arrives.
            TimeServer.Sql("UPDATE employee SET group_id = @p0 WHERE emp_key = @p1", sBadge, nEmpKey);
            DateTime dtDay = DateTime.Today.AddDays(-3);
            // 22:00 on the day and 30 hours after midnight, which is 06:00 the next morning.
            foreach (DateTime dt in new[] { dtDay.AddHours(22), dtDay.AddHours(30) })
            {
                ClockPunchRecord punch = new ClockPunchRecord();
                punch.IpAddress = "PC PUNCH";
                punch.PunchID = sBadge;
                punch.JobCode = m_Server.Remote.GetNoJobCode();
                punch.PunchDate = dt.ToString("yyyy/MM/dd");
                punch.PunchTime = dt.ToString("HH:mm:ss");
                m_Server.Remote.DoManualPunch(punch);
            }
            // Both punches count on the start day: attendance_punches is matched by the DateTime,
            // timecards below by the yyyyMMdd text.
            Assert.Equal(2, Convert.ToInt32(TimeServer.Sql("SELECT count(*) FROM attendance_punches WHERE tc_emp = @p0 AND tc_date = @p1", nEmpKey, dtDay)));
            // 22:00 to 06:00 is 480 minutes, booked as one work day without errors.
            Assert.Equal(480, Convert.ToInt32(TimeServer.Sql("SELECT tc_hours FROM timecards WHERE tc_emp = @p0 AND tc_date = @p1", nEmpKey, dtDay.ToString("yyyyMMdd"))));
            Assert.Equal(0, Convert.ToInt32(TimeServer.Sql("SELECT tc_errors FROM timecards WHERE tc_emp = @p0 AND tc_date = @p1", nEmpKey, dtDay.ToString("yyyyMMdd"))));
        }

        [Fact]
        public void DiscoveryIsAnsweredOnLoopback()
        {
            using (WtUdpClient client = new WtUdpClient())
            {
                // Binds to loopback so the reply comes back to this client and not to another
                // machine.
                client.WtBind(new IPEndPoint(IPAddress.Loopback, 65526));
                byte[] request = Encoding.ASCII.GetBytes("Polling WaspTime Service");
                // Sends to the port the service listens on for discovery. The reply must carry the
                // server's address and its remoting port.
                client.Send(request, request.Length, "127.0.0.1", 65525);
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                string sReply = Encoding.ASCII.GetString(client.Receive(ref from, 5000));
                Assert.Equal("Response From WaspTime Service|127.0.0.1|" + TimeServer.Port, sReply);
            }
        }

        [Fact]
        public void ServiceSearchThatNoServerAnswersSaysSo()
        {
            // a time server without its name does not answer the search, which then reports that it found none
            string sDiscovery = PelmeviaRegistry.GetCurrentUserRegistryValueAsString("Options", "Discovery Address", "255.255.255.255");
            PelmeviaRegistry.SetCurrentUserRegistryValue("Options", "Discovery Address", "127.0.0.1");
            // Blanking the server's name keeps it from answering. The finally block restores the
            // name so later tests can still find the server.
            PelmeviaRegistry.SetRegistryValue(TimeServer.Options, "Time Server Name", "");
            try
            {
                // -1 is what the search returns when no server answered.
                Assert.Equal(-1, PelmeviaServiceLocator.AutoPollingService(PelmeviaServiceLocator.ServiceType.WaspTime, "Time"));
            }
            finally
            {
                PelmeviaRegistry.SetRegistryValue(TimeServer.Options, "Time Server Name", "127.0.0.1");
                PelmeviaRegistry.SetCurrentUserRegistryValue("Options", "Discovery Address", sDiscovery);
            }
        }

        [Fact]
        public void PayPeriodEndingMidWeekKeepsItsLastWeek()
        {
            // Starts the pay period on the first day of a fixed week.
            DateTime dtStart = Members.GetFirstDayOfThisWeek(new DateTime(2024, 3, 6));
            // The period runs 18 days and ends inside its third week. That week's end, 20 days
            // after the start, is still listed.
            Assert.Equal(new[] { dtStart.AddDays(6), dtStart.AddDays(13), dtStart.AddDays(20) },
                m_Server.Remote.GetWeekEndsInPayPeriodListFromPPInterval(dtStart, dtStart.AddDays(17)));
        }

        [Fact]
        public void DueBackupScheduleRuns()
        {
            DateTime dtBefore = DateTime.Now.AddSeconds(-1);
            // The backup folder (globals.databasebackup), a folder the server and the database stand-in both reach.
            TimeServer.Sql("UPDATE globals SET databasebackup = @p0", System.IO.Path.GetTempPath());
            // Due one minute ago, so the enqueue pass picks it up. SCOPE_IDENTITY returns the new
            // schedule_id.
            int nId = Convert.ToInt32(TimeServer.Sql("INSERT INTO schedules (clock_id, type, description, frequency, schedule_time, active, error, trys, file_name) " +
                "VALUES (0, 3, 'Test backup', 0, @p0, 1, 0, 0, 'time-server-backup.bkp'); SELECT SCOPE_IDENTITY()", DateTime.Now.AddMinutes(-1)));
            // Enqueuing has to come before processing, since processing works off the queue.
            m_Server.Call("EnqueueTheSchedules");
            m_Server.Call("ProcessSchedules");
            // The service's own pass may have taken the schedule off the queue first.
            TimeServer.Until(() => TimeServer.Sql("SELECT last_run FROM schedules WHERE schedule_id = @p0", nId) is DateTime);
            // A last_run later than the start of the test shows this run set it, not an earlier
            // one.
            Assert.True(Convert.ToDateTime(TimeServer.Sql("SELECT last_run FROM schedules WHERE schedule_id = @p0", nId)) > dtBefore);
            Assert.Equal(0, Convert.ToInt32(TimeServer.Sql("SELECT error FROM schedules WHERE schedule_id = @p0", nId)));
            TimeServer.Sql("UPDATE globals SET databasebackup = ''");
        }

        [Fact]
        public void EmailAlertReachesSmtpServer()
        {
            // The parent schedule is inactive, so only the alert row below is due. Its description
            // becomes the mail's subject.
            int nParent = Convert.ToInt32(TimeServer.Sql("INSERT INTO schedules (clock_id, type, description, frequency, schedule_time, active, error, trys) " +
                "VALUES (0, 3, 'Alerted backup', 1, @p0, 0, 0, 0); SELECT SCOPE_IDENTITY()", DateTime.Now));
            // The alert row points at the parent through clock_id, and its description is the
            // recipient address.
            TimeServer.Sql("INSERT INTO schedules (clock_id, type, description, frequency, schedule_time, active, error, trys) " +
                "VALUES (@p0, 4, 'boss@example.test', 0, @p1, 1, 0, 0)", nParent, DateTime.Now.AddMinutes(-1));
            m_Server.Call("EnqueueTheSchedules");
            m_Server.Call("ProcessSchedules");
            // Polls the SMTP sink's captured output until the mail for the parent schedule shows
            // up.
            TimeServer.Until(() => m_Server.SmtpOutput.Contains("Subject: Schedule Alerted backup"));
            Assert.Contains("To: boss@example.test", m_Server.SmtpOutput);
        }
    }
}
