/*
 * Runs MainApp's start, login, log-off, clock, close, time-zone and update-check handlers directly
 * on window instances. Most private handlers are called by name through reflection. The tests
 * check the effects on the static Members state, the database, the registry and the seat count
 * kept by the time server's remote object. Dialogs are answered by Modal handlers registered per
 * form type before the call that shows them, and message-box texts are collected for the asserts.
 * Tests that replace shared state restore it in finally blocks or rerun TimeAttendanceApp.Start,
 * so the next test finds a started application. The update check is served by a local
 * HttpListener, and the saved window position is read back in a second application domain.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Pelmevia.NorlaNor;
using Pelmevia.Tests.JobCosting;
using Pelmevia.Tests.TimeService;
using Pelmevia.Updates;
using Pelmevia.Utility;
using PelmeviaTime;
using PelviRix;
using Xunit;
using static Pelmevia.Tests.JobCosting.JobCostingApp;

namespace Pelmevia.Tests.TimeAttendance
{
    /// <summary>The start and the main window's own jobs (File and Help menus), each run through MainApp itself.</summary>
    [Collection("TimeServer")]
    public class MainWindowTests
    {
        private readonly TimeServer m_Server;

        /// <summary>
        /// xUnit creates a new instance per test, so Start runs before each one.
        /// </summary>
        public MainWindowTests(TimeServer server)
        {
            m_Server = server;
            TimeAttendanceApp.Start();
        }

        /// <summary>An active employee with a login (password "pw"); its key.</summary>
        private static int NewLogin(int nLevel, out string sLogin)
        {
            // The unique badge doubles as the emp id and is part of the login name, so every call
            // makes a distinct login.
            string sBadge = Unique().ToString();
            sLogin = "ta" + sBadge;
            // The password is stored through PelmeviaCrypt.Encrypt, so typing "pw" in the dialog
            // matches it; status 'A' and record_status 1 make the employee active.
            Sql("INSERT INTO employee (badge_no, emp_id, emp_fname, emp_lname, emp_mname, emp_login, emp_password, emp_securitylevel, status, record_status) " +
                "VALUES (@p0, @p0, 'Ann', 'Login', '', @p1, @p2, @p3, 'A', 1)", sBadge, sLogin, PelmeviaCrypt.Encrypt("pw"), nLevel);
            return Convert.ToInt32(Sql("SELECT emp_key FROM employee WHERE badge_no = @p0", sBadge));
        }

        /// <summary>Answers the login dialog each time it is shown.</summary>
        private static Modal Answer(string sUser, Func<string> password, Action asked = null)
        {
            // The handler runs on every showing of WtLogin, so one Modal answers repeated prompts.
            // The password is a delegate so each showing can give a different value, and asked
            // runs first, before the fields are filled.
            return new Modal().On<WtLogin>(f =>
            {
                if (asked != null)
                    asked();
                Get<TextBox>(f, "tbUser").Text = sUser;
                Get<TextBox>(f, "tbPassword").Text = password();
                Click(f, "btnOK");
            });
        }

        [Fact]
        public void StartStopsAtTheRefusedActivation()
        {
            string sProductKey = PelmeviaRegistry.BaseProductKey, sLog = PelmeviaLogger.LogFileName;
            bool bAsked = false;
            try
            {
                // Clearing the startup packet makes Show run the whole start again, as a fresh
                // program would.
                Members.m_StartupPacket = null;
                // The activation dialog is answered with Exit, which is the refusal under test;
                // bAsked proves the dialog was shown.
                using (new Modal().On<FormActivateLicense>(f => { bAsked = true; Click(f, "btnExit"); }))
                using (MainApp main = new MainApp())
                {
                    main.Show();
                    // the start ends there: the window is closed and the quit message taken off the queue
                    Assert.True(bAsked);
                    Assert.True(main.IsDisposed);
                    Application.DoEvents();
                }
                // AppSetup reached the server and the database before the check
                Assert.StartsWith("4.1", Members.m_StartupPacket.sServerVersion);
                Assert.Equal(0, Members.m_StartupPacket.nPassID);
                Assert.NotNull(Members.m_Globals);
            }
            finally
            {
                // Both values are put back whatever the start did with them, and Start is rerun so
                // the following tests find the startup state they expect.
                PelmeviaRegistry.BaseProductKey = sProductKey;
                PelmeviaLogger.LogFileName = sLog;
                TimeAttendanceApp.Start();
            }
        }

        [Fact]
        public void LoginLogOffAndTheSeatOfTheDemo()
        {
            string sLogin, sOther;
            int nEmpKey = NewLogin(1, out sLogin), nOtherKey = NewLogin(1, out sOther);
            // m_bLoggedIn is a private static of MainApp, read by reflection after each step.
            FieldInfo loggedIn = typeof(MainApp).GetField("m_bLoggedIn", BindingFlags.Static | BindingFlags.NonPublic);
            using (MainApp main = new MainApp())
            {
                // a wrong password is asked again; the right one logs the employee in and takes the demo's one seat
                int nTries = 0;
                // The first showing gets "wrong" (nTries is 0, then incremented) and every later
                // showing gets "pw", so exactly one refusal message is expected.
                using (Modal modal = Answer(sLogin, () => nTries++ == 0 ? "wrong" : "pw"))
                {
                    Call(main, "DoLogin", 1);
                    Assert.Equal(new[] { "Invalid User Name or Password." }, modal.Messages);
                }
                Assert.True((bool)loggedIn.GetValue(null));
                Assert.Equal(nEmpKey, Members.LoggedInEmployee);
                // While this login holds the demo's single seat, a login from another computer is
                // answered 4.
                Assert.Equal(4, Members.m_RemoteObject.UserLoggedIn(nOtherKey, "other-pc"));

                // Log Off gives the seat back (the address of the login); another computer takes it, so the
                // login that follows is answered 4 and the program ends
                int nOtherLogin = -1;
                // The asked callback fires when the login dialog reappears after Log Off, once the
                // seat has been given back. The other computer's login at that moment is answered
                // 0 and takes the seat.
                using (Modal modal = Answer(sLogin, () => "pw", () => nOtherLogin = Members.m_RemoteObject.UserLoggedIn(nOtherKey, "other-pc")))
                {
                    Call(main, "menuLock_Click", main, EventArgs.Empty);
                    // The re-login then finds no seat free and ends with a message that mentions
                    // Demo.
                    Assert.Contains(modal.Messages, m => m.Contains("Demo"));
                }
                Assert.Equal(0, nOtherLogin);
                Assert.False((bool)loggedIn.GetValue(null));
                Application.DoEvents();
                // The other computer logs out so the second window can log in.
                Members.m_RemoteObject.UserLoggingOut(nOtherKey, "other-pc");
            }
            using (MainApp main = new MainApp())
            {
                // on again; closing the window gives the seat back
                using (Answer(sOther, () => "pw"))
                    Call(main, "DoLogin", 1);
                // Only the second login succeeded in this window, so it is now the logged-in
                // employee.
                Assert.Equal(nOtherKey, Members.LoggedInEmployee);
                Call(main, "MainApp_FormClosing", main, new FormClosingEventArgs(CloseReason.UserClosing, false));
                // An answer of 0 for another computer proves that closing gave the seat back; that
                // extra session is ended at once so no seat stays taken.
                Assert.Equal(0, Members.m_RemoteObject.UserLoggedIn(nEmpKey, "other-pc"));
                Members.m_RemoteObject.UserLoggingOut(nEmpKey, "other-pc");
            }
            // Start resets the application state that the logins changed.
            TimeAttendanceApp.Start();
        }

        [Fact]
        public void ClockTicksBeforeTheZonesAreLoaded()
        {
            // MainApp_Load starts the clock before the login and the first-start dialogs; the zones are loaded after them
            foreach (string sZone in new[] { "m_LocalTimeZone", "m_ServerTimeZone" })
                typeof(MainApp).GetField(sZone, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            using (MainApp main = new MainApp())
            {
                // InitializeClock and then one tick, with both zones null: the tick must still
                // write the server time to tbTime.
                Call(main, "InitializeClock");
                Call(main, "ClockTimer_Tick", main, EventArgs.Empty);
                Assert.Contains(Members.m_ServerTime.ToLongTimeString(), Get<TextBox>(main, "tbTime").Text);
            }
        }

        [Fact]
        public void NewDatabaseLetsTheFirstUserInAsAdministrator()
        {
            // the seeded globals (no employee yet): no login dialog, an administrator; closing gives the seat back
            bool bAsked = false;
            // PopulateGlobals reloads the globals row, so DoLogin sees the seeded state.
            Members.PopulateGlobals();
            // If a login dialog appears anyway, it is cancelled, so the test fails on bAsked
            // instead of waiting on an open dialog.
            using (Modal modal = new Modal().On<WtLogin>(f => { bAsked = true; Click(f, "btnCancel"); }))
            using (MainApp main = new MainApp())
            {
                Call(main, "DoLogin", 0);
                Assert.False(bAsked);
                Assert.True(Get<bool>(main, "m_bLoggedIn"));
                Assert.Equal(1, Members.m_LoggedInEmployee.EmpSecuritylevel);
                Assert.Empty(modal.Messages);
                // Closing through the handler gives the seat back; Start then restores the state
                // for the other tests.
                Call(main, "MainApp_FormClosing", main, new FormClosingEventArgs(CloseReason.UserClosing, false));
            }
            TimeAttendanceApp.Start();
        }

        [Fact]
        public void BoundsSavedAtCloseAreReadByTheNextStart()
        {
            // The x varies from run to run, so a value saved by an earlier run can't satisfy the
            // assert.
            int nX = Unique() % 500;
            // under the main program's key, as its Main sets it, which the Clocks window opened on the way leaves as it is
            string sProductKey = PelmeviaRegistry.BaseProductKey, sMainKey = "Software\\LanroRix\\CyvaVik5\\";
            PelmeviaRegistry.BaseProductKey = sMainKey;
            try
            {
                TimeAttendanceApp.Open<global::ClockSetup.FormClockSetup>("toolClocks_Click", f => { });
                using (MainApp main = new MainApp())
                {
                    main.Location = new System.Drawing.Point(nX, 31);
                    // MainApp_FormClosing saves the window's position under the current product
                    // key, which is why the key is switched first.
                    Call(main, "MainApp_FormClosing", main, new FormClosingEventArgs(CloseReason.UserClosing, false));
                }
            }
            finally
            {
                // The test's own key is restored even if opening or closing throws.
                PelmeviaRegistry.BaseProductKey = sProductKey;
            }
            // another application domain has a registry of its own, read from Mono's files as the next start reads them
            AppDomain next = AppDomain.CreateDomain("next start", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // The key travels through the domain's data slot, and the value read there comes
                // back the same way, as a boxed int.
                next.SetData("key", sMainKey);
                next.DoCallBack(ReadBounds);
                Assert.Equal(nX, next.GetData("AppX"));
            }
            finally
            {
                // Unloading frees the second domain even when the assert fails.
                AppDomain.Unload(next);
            }
        }

        /// <summary>
        /// Static, because DoCallBack runs it inside the other domain, where only that domain's
        /// data slots connect it to the test; 0 is returned when no AppX value was saved.
        /// </summary>
        private static void ReadBounds()
        {
            // Statics are per domain, so the key set in the test's domain does not reach this one
            // and must be set again.
            PelmeviaRegistry.BaseProductKey = (string)AppDomain.CurrentDomain.GetData("key");
            AppDomain.CurrentDomain.SetData("AppX", PelmeviaRegistry.GetCurrentUserRegistryValueAsInt("Options", "AppX", 0));
        }

        [Fact]
        public void ServerTimeZoneIsStoredInGlobals()
        {
            string sBefore = Members.m_Globals.SysServerTimeZone;
            string sChosen = null;
            try
            {
                using (new Modal().On<ServerTimeZone>(f =>
                {
                    ComboBox zones = Get<ComboBox>(f, "cbTimeZones");
                    // Choosing whichever of the first two entries is not selected guarantees a
                    // change, so the assert can't pass on the old value.
                    zones.SelectedIndex = zones.SelectedIndex == 0 ? 1 : 0;
                    // m_alKeys runs in step with the combo's items, so the same index gives the
                    // key that gets stored.
                    sChosen = Get<System.Collections.Generic.List<string>>(f, "m_alKeys")[zones.SelectedIndex];
                    Click(f, "btnOK");
                }))
                using (MainApp main = new MainApp())
                {
                    Call(main, "menuServerTimeZone_Click", main, EventArgs.Empty);
                }
                Assert.Equal(sChosen, Members.m_Globals.SysServerTimeZone);
                // The stored key must name one of the static time zones that
                // Pelmevia.Utility.TimeZoneInfo knows.
                Assert.NotNull(Pelmevia.Utility.TimeZoneInfo.GetStaticTimeZones()[sChosen].StandardName);
            }
            finally
            {
                // A null previous value is written as DBNull so the column becomes a database null
                // again; the globals are then reloaded.
                Sql("UPDATE globals SET sys_server_time_zone = @p0 WHERE sys_id = 1", (object)sBefore ?? DBNull.Value);
                Members.PopulateGlobals();
            }
        }

        [Fact]
        public void UpdateCheckReadsTheVersionFileTheSettingNames()
        {
            string sLink = "http://127.0.0.1/download/" + Unique();
            // The latest version is 6.1.15, with one optional detail entry (mandatory false)
            // carrying the download link that the dialog must show.
            string sXml = "<xml><product><name>PelmeviaTime</name><language_id>EN</language_id><latest_version>6.1.15</latest_version>" +
                "<build_no>08.01.11</build_no><release_date>2011-08-01</release_date><version_detail><version_no>6.1.14</version_no>" +
                "<mandatory>false</mandatory><release_date>2011-07-14</release_date><in_distribution>true</in_distribution>" +
                "<web_download>true</web_download><patch_release>false</patch_release><paid_upgrade>false</paid_upgrade>" +
                "<download_link>" + sLink + "</download_link><note>fixes</note></version_detail></product></xml>";
            string sUrl = "http://127.0.0.1:" + (TimeServer.Port + 15) + "/";
            string sFolder = Path.Combine(Path.GetTempPath(), "ta" + Unique());
            Directory.CreateDirectory(sFolder);
            // Every request gets the same XML whatever its path, so the registry address only has
            // to point at this listener.
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(sUrl);
            listener.Start();
            // GetContext blocks until a request arrives; stopping the listener in finally makes it
            // throw, which ends the loop.
            Thread server = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext context = listener.GetContext();
                        byte[] abXml = Encoding.UTF8.GetBytes(sXml);
                        context.Response.OutputStream.Write(abXml, 0, abXml.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception)
                {
                    // the listener was stopped
                }
            });
            // Background, so a thread still blocked in GetContext can't keep the test process
            // alive.
            server.IsBackground = true;
            server.Start();
            try
            {
                // The check reads its address from this Options value, which is deleted again in
                // finally.
                PelmeviaRegistry.SetCurrentUserRegistryValue("Options", "Version Check Address", sUrl + "ProductVersion.xml");
                // Any download would land in this folder; finding it empty at the end shows the
                // check only informed.
                WebUpdates.WorkingDirectory = sFolder;

                using (MainApp main = new MainApp())
                {
                    // an optional update is shown with its download link
                    string sShown = null;
                    using (new Modal().On<CheckVersionMsg>(f =>
                    {
                        sShown = Get<Label>(f, "lblMessage").Text + "|" + Get<LinkLabel>(f, "llDownload").Text;
                        Click(f, "btnOK");
                    }))
                        Call(main, "AutoCheckUpdates");
                    // The running version is older than 6.1.15, so the dialog shows the ready
                    // message and the link from the XML.
                    Assert.Equal("NEWER_VERSION_READY|" + sLink, sShown);

                    // the latest version: the window is sent its "already current" message, which it shows
                    Members.m_sAppVersion = "6.1.15";
                    Members.DoNotMsgIfAlreadyCurrentVersion = false;
                    // Reading Handle creates the window handle the message is sent to.
                    IntPtr hWindow = main.Handle;
                    using (Modal modal = new Modal())
                    {
                        Call(main, "AutoCheckUpdates");
                        // Waits at most 300 × 100 ms, or 30 s, pumping messages so the window can
                        // handle what it was sent and show its box.
                        for (int i = 0; i < 300 && modal.Messages.Count == 0; i++)
                        {
                            Application.DoEvents();
                            Thread.Sleep(100);
                        }
                        Assert.Equal(new[] { "ALREADY_HAS_LATEST" }, modal.Messages);
                    }
                }
                Assert.Empty(Directory.GetFiles(sFolder));
            }
            finally
            {
                listener.Stop();
                // The false argument makes DeleteValue quiet when the value is already gone.
                using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(PelmeviaRegistry.BaseProductKey + "Options", true))
                    key.DeleteValue("Version Check Address", false);
                Directory.Delete(sFolder, true);
            }
        }
    }
}
