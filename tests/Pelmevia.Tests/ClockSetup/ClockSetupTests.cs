using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using ClockSetup;
using ClockStandIn;
using Janus.Windows.GridEX;
using PelmeviaTime;
using Pelmevia.PelmeviaTime;
using Pelmevia.Tests.TimeService;
using Pelmevia.Utility;
using Xunit;

namespace Pelmevia.Tests.ClockSetup
{
    /// <summary>
    /// The clock setup program behind its licence check: its settings point at the database stand-in and
    /// at the time server of the TimeServer fixture, FormClockSetup is shown, and each job is started
    /// from its button or menu item; Dialogs answers the dialogs and message boxes it opens. Clocks are
    /// the stand-ins of stubs/Clocks on 127.0.0.1 (ports as in ClockTests).
    /// </summary>
    [Collection("TimeServer")]
    public class ClockSetupTests : IDisposable
    {
        /// <summary>
        /// Options key under which the constructor writes the database connection settings; it is a
        /// different key from TimeServer.Options, which holds the clock settings.
        /// </summary>
        private const string Options = @"Software\LanroRix\WaspTime5\Options\";
        /// <summary>
        /// Field initialisers run before the constructor body, so this captures the key before the
        /// constructor switches it, and Dispose can put it back.
        /// </summary>
        private readonly string m_sBaseProductKey = PelmeviaRegistry.BaseProductKey;
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets a fresh timer, no scripts
        /// and an empty Messages list.
        /// </summary>
        private readonly Dialogs m_Dialogs = new Dialogs();
        /// <summary>
        /// Set only by Open, so it stays null in a test that never opens the form, which Dispose
        /// checks.
        /// </summary>
        private FormClockSetup m_Form;

        /// <summary>
        /// Taking the TimeServer fixture as a parameter makes xUnit supply the collection's shared
        /// fixture before this setup runs.
        /// </summary>
        public ClockSetupTests(TimeServer server)
        {
            // ClockUtils.GetDefaultClockPort reads these values, so type 1 clocks are looked for
            // at Port + 19 and type 3 at Port + 21. For example, a fixture port of 5000 gives 5019
            // and 5021, the same offsets ClockTests uses.
            PelmeviaRegistry.SetRegistryValue(TimeServer.Options, "Clock Broadcast Address", "127.0.0.1");
            PelmeviaRegistry.SetRegistryValue(TimeServer.Options, "Clock Port 1", TimeServer.Port + 19);
            PelmeviaRegistry.SetRegistryValue(TimeServer.Options, "Clock Port 3", TimeServer.Port + 21);
            // Host and database port are joined with a comma into one Server value.
            PelmeviaRegistry.SetRegistryValue(Options, "Server", "127.0.0.1," + Database.DbSettings.Port);
            PelmeviaRegistry.SetRegistryValue(Options, "Database", "wasptime");
            PelmeviaRegistry.SetRegistryValue(Options, "DatabaseLogin", "sa");
            // The password is stored encrypted with PelmeviaCrypt rather than as plain text.
            PelmeviaRegistry.SetRegistryValue(Options, "DatabasePassword", PelmeviaCrypt.Encrypt("Pelmevia-sa1"));
            // What Main does once the licence is valid.
            PelmeviaRegistry.BaseProductKey = FormClockSetup.REGISTRY_KEY;
            // The time server's location goes under the current user's Options key rather than
            // under the product key; ServerSettingsStoreWhereTheTimeServerIs later reads it back
            // from there.
            PelmeviaRegistry.SetCurrentUserRegistryValue("Options", "Time Server Name", "127.0.0.1");
            PelmeviaRegistry.SetCurrentUserRegistryValue("Options", "Time Server Port", TimeServer.Port);
            // Calls the private static InitializeDatabase through reflection with no arguments. It
            // runs after the product key is switched, and a false result fails the constructor and
            // with it the test.
            Assert.True((bool)typeof(FormClockSetup).GetMethod("InitializeDatabase", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null));
            // Starting with empty tables lets Row, the grid's first row and the COUNT queries see
            // only the rows this test adds.
            TimeServer.Sql("DELETE FROM schedules; DELETE FROM clock");
        }

        public void Dispose()
        {
            if (m_Form != null)
                m_Form.Dispose();
            // Also removes the rows the form itself added, such as clocks stored by the new-clock
            // wizard.
            TimeServer.Sql("DELETE FROM schedules; DELETE FROM clock");
            // Restores the key so that later tests in the collection see the fixture's value.
            PelmeviaRegistry.BaseProductKey = m_sBaseProductKey;
            // Dialogs.Dispose throws when a script failed. Doing it last keeps the form disposed,
            // the tables emptied and the key restored even when it throws.
            m_Dialogs.Dispose();
        }

        private static int NewClock(int nType, int nMaster = 0)
        {
            return Convert.ToInt32(TimeServer.Sql("INSERT INTO clock (clock_description, clock_type, clock_address, clock_ip_address, " +
                "clock_active_ind, clock_master_ind, clock_auto_poll, clock_time_format, clock_time_zone, clock_last_download_status) " +
                "VALUES (@p2, @p0, '', '127.0.0.1', 1, @p1, 0, 0, '', 'F'); SELECT SCOPE_IDENTITY()", nType, nMaster, "Clock " + nType));
        }

        private static CipherLabStandIn CipherLab(params StandInPunch[] punches)
        {
            // The port comes through ClockUtils, so it follows the value the constructor wrote.
            CipherLabStandIn clock = new CipherLabStandIn(ClockUtils.GetDefaultClockPort(3));
            foreach (StandInPunch punch in punches)
                clock.AddPunch(punch);
            // Punches are added before Start, so they are already there for the first connection.
            clock.Start();
            return clock;
        }

        private FormClockSetup Open()
        {
            // Shown modelessly, so the test keeps control and Dialogs' timer can answer whatever
            // the form opens.
            m_Form = new FormClockSetup();
            m_Form.Show();
            // Processes the window messages that Show queued before the test reads the form.
            Application.DoEvents();
            return m_Form;
        }

        /// <summary>The clock list's row of the clock, selected when asked.</summary>
        private GridEXRow Row(int nClockId, bool bSelect = false)
        {
            // The grid is the form's private field gridEX1, read through reflection.
            GridEX grid = Dialogs.Get<GridEX>(m_Form, "gridEX1");
            for (int i = 0; i < grid.RowCount; i++)
            {
                // Rows that are not records, such as group rows, are skipped. The first record
                // whose clock_id matches is returned, and null is returned when none matches,
                // which DeleteClockRemovesItAndItsSchedules relies on.
                if (grid.GetRow(i).RowType == RowType.Record && Convert.ToInt32(grid.GetRow(i).Cells["clock_id"].Value) == nClockId)
                {
                    // Making the row current is what lets the toolbar jobs that act on the
                    // selected clock pick this one.
                    if (bSelect)
                        grid.Row = i;
                    return grid.GetRow(i);
                }
            }
            return null;
        }

        /// <summary>Sets a property of a clock dialog's property bag as its property grid does.</summary>
        private static void SetProperty(Form dialog, string sName, object value)
        {
            object bag = Dialogs.Get<object>(dialog, "m_bagProperties");
            // The property is looked up by the display string the property grid shows. A name the
            // bag lacks yields null from the indexer, and the call then throws.
            TypeDescriptor.GetProperties(bag)[sName].SetValue(bag, value);
        }

        [Fact]
        public void StartBehindTheLicenceCheckShowsTheClockList()
        {
            // Adds one clock so that the grid has a row to check after login.
            int nClock = NewClock(3);
            // Adds an employee at security level 1 whose password is encrypted the same way as the
            // database password.
            TimeServer.Sql("INSERT INTO employee (badge_no, emp_fname, emp_lname, emp_login, emp_password, emp_securitylevel, status, record_status) " +
                "VALUES ('990001', 'Clock', 'Admin', 'clockadmin', @p0, 1, 'A', 1)", PelmeviaCrypt.Encrypt("pw"));
            try
            {
                // Cleared so that the final IsServiceUp call can only succeed on a remote object
                // that the login itself created.
                Members.m_RemoteObject = null;
                // Registered before ShowDialog, because the modal loop is where Dialogs' timer
                // finds the login form and posts this script.
                m_Dialogs.On("Login", delegate(Form login)
                {
                    Dialogs.Get<TextBox>(login, "txtUser").Text = "clockadmin";
                    Dialogs.Get<TextBox>(login, "txtPassword").Text = "pw";
                    Dialogs.Click(login, "btnOK");
                });
                Login loginDlg = new Login(Login.CallingForm.ClockSetup);
                loginDlg.ShowDialog();
                Assert.True(loginDlg.LoginOK);
                Assert.Equal(1, loginDlg.EmployeeSecurityLevel);
                Assert.True(Members.m_RemoteObject.IsServiceUp());
            }
            finally
            {
                // Removes the employee even when a login assertion fails.
                TimeServer.Sql("DELETE FROM employee WHERE emp_login = 'clockadmin'");
            }

            Open();
            Assert.Equal("Clock 3", Row(nClock).Cells["clock_description"].Value);
            DateTime dtDownload = new DateTime(2024, 5, 6, 7, 8, 9);
            // Stores a last download time directly in the table, then calls the form's private
            // timer handler with a null sender. The grid must show the time formatted as
            // DateTime.ToString formats it under the current culture.
            TimeServer.Sql("UPDATE clock SET clock_last_download = @p1 WHERE clock_id = @p0", nClock, dtDownload);
            typeof(FormClockSetup).GetMethod("tmrLastDownload_Tick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(m_Form, new object[] { null, EventArgs.Empty });
            Assert.Equal(dtDownload.ToString(), Row(nClock).Cells["clock_last_download"].Text);
            // No message box may have appeared at any point in the test.
            Assert.Empty(m_Dialogs.Messages);
        }

        [Fact]
        public void VerifyClocksTellsAnAnsweringClockFromASilentOne()
        {
            NewClock(3);
            using (CipherLab())
            {
                Open();
                Dialogs.Click(m_Form, "toolStripButton_VerifyClocks");
                Assert.Empty(m_Dialogs.Messages);
            }
            Dialogs.Click(m_Form, "toolStripButton_VerifyClocks");
            Assert.Equal(new[] { "MSG_UNABLE_TO_COMMUNICATE_WITH_CLOCK" }, m_Dialogs.Messages);
        }

        [Fact]
        public void NewClockWizardFindsTheClockSetsItsTimeAndStoresIt()
        {
            DateTime dtNew = new DateTime(2023, 6, 7, 10, 11, 0);
            using (Wx100StandIn clock = new Wx100StandIn(ClockUtils.GetDefaultClockPort(1), 65535))
            {
                clock.Start();
                Open();
                m_Dialogs.On("FormNewClock", delegate(Form wizard)
                {
                    Dialogs.Click(wizard, "btnNext");
                    ListView found = Dialogs.Get<ListView>(wizard, "lvNewClocks");
                    Assert.Equal(Wx100StandIn.MacAddress, found.Items[0].Text);
                    found.Items[0].Checked = true;
                    Dialogs.Click(wizard, "btnNext");
                    SetProperty(wizard, PelviRix.WtLanguageStrings.PROP_DESCRIPTION, "Warehouse");
                    SetProperty(wizard, PelviRix.WtLanguageStrings.PROP_CLOCK_TIME, dtNew);
                    Dialogs.Click(wizard, "btnNext");
                });
                Dialogs.Click(m_Form, "toolStripButton_NewClock");
                Assert.Empty(m_Dialogs.Messages);
                Assert.InRange(clock.ClockTime, dtNew, dtNew.AddMinutes(1));
            }
            Assert.Equal(1, Convert.ToInt32(TimeServer.Sql("SELECT clock_type FROM clock WHERE clock_address = @p0 AND clock_description = 'Warehouse' AND clock_active_ind = 1",
                Wx100StandIn.MacAddress)));
            // Row 0 is that clock, because the constructor left the table empty.
            Assert.Equal("Wx100", Dialogs.Get<GridEX>(m_Form, "gridEX1").GetRow(0).Cells["clock_type_description"].Value);
        }

        [Fact]
        public void NewClockWizardAddsAClockByHandInTwentyFourHourFormat()
        {
            using (CipherLab())
            {
                Open();
                m_Dialogs.On("FormNewClock", delegate(Form wizard)
                {
                    // Choosing manual entry skips the search, so a single Next reaches the
                    // property page.
                    Dialogs.Get<RadioButton>(wizard, "rbManual").Checked = true;
                    Dialogs.Click(wizard, "btnNext");
                    SetProperty(wizard, PelviRix.WtLanguageStrings.PROP_DESCRIPTION, "Dock");
                    SetProperty(wizard, PelviRix.WtLanguageStrings.PROP_CLOCK_TYPE, "CipherLab");
                    SetProperty(wizard, PelviRix.WtLanguageStrings.PROP_IPADDRESS, "127.0.0.1");
                    // Choosing the 24-hour display string must store clock_time_format 1, where
                    // NewClock stores 0.
                    SetProperty(wizard, PelviRix.WtLanguageStrings.PROP_TIME_FORMAT, PelviRix.WtLanguageStrings.PROP_24_HOUR_FORMAT);
                    Dialogs.Click(wizard, "btnNext");
                });
                Dialogs.Click(m_Form, "toolStripButton_NewClock");
            }
            Assert.Empty(m_Dialogs.Messages);
            Assert.Equal(1, Convert.ToInt32(TimeServer.Sql("SELECT clock_time_format FROM clock WHERE clock_description = 'Dock' AND clock_type = 3 AND clock_ip_address = '127.0.0.1'")));
        }

        [Fact]
        public void ClockSettingsOfASilentClockSaveItAndTurnServerPollingOn()
        {
            int nClock = NewClock(3);
            // Server polling is switched off first, so the test can see the settings dialog switch
            // it back on. The previous value is saved and restored in finally.
            ServerProperties props = Members.m_RemoteObject.GetServerProperties();
            bool bPolling = props.bPollingClocks;
            props.bPollingClocks = false;
            Members.m_RemoteObject.SetServerProperties(props);
            try
            {
                Open();
                Row(nClock, true);
                // Renames the selected clock, turns on its automatic download and confirms with
                // OK.
                m_Dialogs.On("ClockProperties", delegate(Form dialog)
                {
                    SetProperty(dialog, PelviRix.WtLanguageStrings.PROP_DESCRIPTION, "Gate");
                    SetProperty(dialog, PelviRix.WtLanguageStrings.PROP_AUTO_DOWNLOAD, true);
                    Dialogs.Click(dialog, "btnOK");
                });
                Dialogs.Click(m_Form, "toolStripButton_ClockSettings");
                // No clock answers at the address, but a ping of it (127.0.0.1) does.
                Assert.Equal(new[] { "MSG_NO_TIME_PING_OK", "MSG_AUTO_POLL_CHANGED" }, m_Dialogs.Messages);
                Assert.True(Members.m_RemoteObject.GetServerProperties().bPollingClocks);
                // Exactly one row matching every changed column proves that the dialog saved the
                // clock.
                Assert.Equal(1, Convert.ToInt32(TimeServer.Sql("SELECT COUNT(*) FROM clock WHERE clock_id = @p0 AND clock_description = 'Gate' AND clock_auto_poll = 1 AND clock_active_ind = 1", nClock)));
                Assert.Equal("Gate", Row(nClock).Cells["clock_description"].Value);
            }
            finally
            {
                // Restores server polling even when an assertion failed.
                props.bPollingClocks = bPolling;
                Members.m_RemoteObject.SetServerProperties(props);
            }
        }

        [Fact]
        public void DeleteClockRemovesItAndItsSchedules()
        {
            int nClock = NewClock(3);
            // Adds one schedule for the clock, so the test can check that deleting the clock
            // removes it.
            TimeServer.Sql("INSERT INTO schedules (clock_id, type, frequency, active) VALUES (@p0, 1, 1, 0)", nClock);
            Open();
            Row(nClock, true);
            // The confirmation is answered with Dialogs.Answer, which defaults to Yes.
            Dialogs.Click(m_Form, "toolStripButton_DeleteClocks");
            Assert.Equal(new[] { "MSG_CONFIRM_DELETE_CLOCK" }, m_Dialogs.Messages);
            Assert.Null(Row(nClock));
            Assert.Equal(0, Convert.ToInt32(TimeServer.Sql("SELECT COUNT(*) FROM clock WHERE clock_id = @p0", nClock)));
            Assert.Equal(0, Convert.ToInt32(TimeServer.Sql("SELECT COUNT(*) FROM schedules WHERE clock_id = @p0", nClock)));
        }

        [Fact]
        public void DownloadStoresTheClocksPunches()
        {
            // Ticks modulo 10^8 give a badge of at most eight digits that differs from run to run,
            // so punches left by earlier runs don't enter the counts.
            string sBadge = (DateTime.Now.Ticks % 100000000).ToString();
            int nClock = NewClock(3);
            // Two punches for the same badge: an in punch (0) and an out punch (1).
            using (CipherLab(new StandInPunch(sBadge, new DateTime(2024, 3, 4, 8, 0, 0), 0), new StandInPunch(sBadge, new DateTime(2024, 3, 4, 16, 0, 0), 1)))
            {
                Open();
                Row(nClock, true);
                Dialogs.Click(m_Form, "toolStripButton_DownloadClock");
            }
            Assert.Equal(new[] { "STATUS_MSG_FINISHED_GETTING_PUNCHES_OK" }, m_Dialogs.Messages);
            // The source column holds the address of the clock the punches came from.
            Assert.Equal(2, Convert.ToInt32(TimeServer.Sql("SELECT COUNT(*) FROM punch_data WHERE badge_no = @p0 AND source = '127.0.0.1'", sBadge)));
        }

        [Fact]
        public void FingerprintAndRealtimeJobsAskTheBioClocks()
        {
            // Adds a master type 2 clock and a second type 2 clock whose clock_active_ind is set
            // to 2.
            NewClock(2, 1);
            TimeServer.Sql("UPDATE clock SET clock_active_ind = 2 WHERE clock_id = @p0", NewClock(2));
            Open();
            // -1 stays if the transfer wizard is never shown, which fails the assertion of 0
            // below.
            int nDestinations = -1;
            m_Dialogs.On("FormTransferFP", delegate(Form wizard)
            {
                nDestinations = Dialogs.Get<ListView>(wizard, "lvDestinationClocks").Items.Count;
                Dialogs.Click(wizard, "btnCancel");
            });
            // Each click runs its job to the end before the next one starts; the transfer wizard's
            // script counts the destinations and then cancels.
            Dialogs.Click(m_Form, "menuToolsBioSaveFP");
            Dialogs.Click(m_Form, "menuToolsBioRestoreFP");
            Dialogs.Click(m_Form, "menuToolsBioTransferFP");
            Dialogs.Click(m_Form, "menuItem1");
            // The biometric clock (type 2) has no plug-in, so no bio clock answers: none to save to or
            // restore from, none offered as a transfer destination.
            Assert.Equal(new[] { "MSG_NO_MASTER_BIO_CLOCK", "MSG_RESTORE_FP_CONFIRM", "MSG_NO_MASTER_BIO_CLOCK" }, m_Dialogs.Messages);
            Assert.Equal(0, nDestinations);
        }

        [Fact]
        public void BioMenusFollowTheNumberOfBioClocks()
        {
            NewClock(3);
            Open();
            // With only a type 3 clock listed, saving fingerprints is disabled.
            Assert.False(Dialogs.Get<MenuItem>(m_Form, "menuToolsBioSaveFP").Enabled);
            NewClock(2);
            // After the refresh, one type 2 clock is enough to enable saving but not transfer.
            Dialogs.Click(m_Form, "menuOptionRefresh");
            Assert.True(Dialogs.Get<MenuItem>(m_Form, "menuToolsBioSaveFP").Enabled);
            Assert.False(Dialogs.Get<MenuItem>(m_Form, "menuToolsBioTransferFP").Enabled);
        }

        [Fact]
        public void ProcessPunchesBooksTheNewPunches()
        {
            string sBadge = (DateTime.Now.Ticks % 100000000).ToString();
            // Adds an active employee who carries the test's badge, so the punches can be booked
            // to someone.
            TimeServer.Sql("INSERT INTO employee (badge_no, emp_fname, emp_lname, status, record_status) VALUES (@p0, 'Pat', 'Clock', 'A', 1)", sBadge);
            DateTime dtDay = DateTime.Today.AddDays(-1);
            // Two punches the day before today: i = 0 is an in punch at 08:00 and i = 1 is an out
            // punch at 8 + 4.5 = 12:30, since in_out takes the value of i.
            for (int i = 0; i < 2; i++)
                TimeServer.Sql("INSERT INTO punch_data (badge_no, punch_timestamp, record_timestamp, in_out, source, job_code, status, job_costing_status, wasptime_status) " +
                    "VALUES (@p0, @p1, @p1, @p2, '127.0.0.1', '', '1', 0, 0)", sBadge, dtDay.AddHours(8 + i * 4.5), i);
            Open();
            Dialogs.Click(m_Form, "menuProcessPunches");
            // 270 is 4.5 hours × 60, so tc_hours counts minutes; tc_date is matched as a yyyyMMdd
            // string.
            Assert.Equal(270, Convert.ToInt32(TimeServer.Sql("SELECT tc_hours FROM timecards t JOIN employee e ON e.emp_key = t.tc_emp WHERE e.badge_no = @p0 AND tc_date = @p1",
                sBadge, dtDay.ToString("yyyyMMdd"))));
        }

        [Fact]
        public void DownloadSetupAddsAndDeletesASchedule()
        {
            int nClock = NewClock(3);
            Open();
            Row(nClock, true);
            int nStored = -1, nListed = -1;
            // The edit dialog's script is registered only once the list is open, so it applies to
            // the dialog that btnNew opens.
            m_Dialogs.On("FormAutomatic", delegate(Form list)
            {
                m_Dialogs.On("EditAutomatic", delegate(Form edit)
                {
                    // Index 0 is the only clock, and frequency index 1 must be stored as frequency
                    // 1.
                    Dialogs.Get<ComboBox>(edit, "comboBoxClocks").SelectedIndex = 0;
                    Dialogs.Get<ComboBox>(edit, "comboBoxFreq").SelectedIndex = 1;
                    Dialogs.Get<TextBox>(edit, "textBoxDescription").Text = "Nightly";
                    Dialogs.Click(edit, "buttonSave");
                });
                Dialogs.Click(list, "btnNew");
                // Counted while the list is still open, right after the save.
                nStored = Convert.ToInt32(TimeServer.Sql("SELECT COUNT(*) FROM schedules WHERE clock_id = @p0 AND type = 1 AND frequency = 1 AND description = 'Nightly' AND active = 1", nClock));
                GridEX grid = Dialogs.Get<GridEX>(list, "gridSchedules");
                nListed = grid.RowCount;
                // The schedule row must be current before Delete acts on it.
                grid.Row = 0;
                Dialogs.Click(list, "btnDelete");
                // Closing the list lets the toolbar click below return.
                list.Close();
            });
            Dialogs.Click(m_Form, "toolStripButton_AutomaticDownload");
            Assert.Equal(1, nStored);
            Assert.Equal(1, nListed);
            // Save success, the delete confirmation (answered Yes) and delete success, in that
            // order.
            Assert.Equal(new[] { "MSG_SCHEDULESAVEOK", "DIALOG_WARNING_SINGLE_DELETE_CONFIRMATION", "MSG_SCHEDULEDELETEOK" }, m_Dialogs.Messages);
            Assert.Equal(0, Convert.ToInt32(TimeServer.Sql("SELECT COUNT(*) FROM schedules")));
        }

        [Fact]
        public void ServerSettingsStoreWhereTheTimeServerIs()
        {
            Open();
            string sShown = null;
            m_Dialogs.On("FormServiceSettings", delegate(Form dialog)
            {
                // Read before it is overwritten, to show that the dialog loads the stored value.
                sShown = Dialogs.Get<TextBox>(dialog, "txtServer").Text;
                Dialogs.Get<TextBox>(dialog, "txtServer").Text = "localhost";
                Dialogs.Click(dialog, "btnOK");
            });
            Dialogs.Click(m_Form, "menuOptionsPolling");
            Assert.Equal("127.0.0.1", sShown);
            Assert.Equal("localhost", PelmeviaRegistry.GetCurrentUserRegistryValueAsString("Options", "Time Server Name", ""));
        }
    }
}
