/*
 * Tests the fingerprint utility by calling private FrmMain methods through reflection against the
 * shared database, and tests UsbData's file import directly. The static constructor points the
 * data layer at the master connection and the wasptime database before any test runs. xUnit makes
 * a new instance for each test, and both the constructor and Dispose delete the employee,
 * fingerprint and punch rows of the test badges, so each test starts and ends without them.
 * Message boxes raised by the code under test are closed by a WinForms timer, whose ticks run only
 * while that code pumps messages on the test thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AxZKFPEngXControl;
using Pelmevia.Bio;
using Pelmevia.DataAccess;
using Pelmevia.Tests.TimeService;
using Xunit;

namespace Pelmevia.Tests.Bio
{
    /// <summary>
    /// The fingerprint utility's jobs on its main form, with the database of .ci/services and the
    /// fingerprint reader stand-in; the form's start (time server, login) is left out.
    /// </summary>
    public class BioTests : IDisposable
    {
        /// <summary>
        /// Must name every badge the tests create, including the leading-zero one; a badge used in
        /// a new test but missing here keeps its rows after the run.
        /// </summary>
        private const string Badges = "('64101', '06410', '64103', '64104')";

        static BioTests()
        {
            WtDbConnectionMgr.ConnectionString = Database.DbSettings.Master;
            WtDbConnectionMgr.DatabaseName = "wasptime";
        }

        public BioTests()
        {
            // Cleaning before the test as well removes rows left by an earlier run that stopped
            // before Dispose.
            Dispose();
        }

        public void Dispose()
        {
            TimeServer.Sql("DELETE FROM employee WHERE badge_no IN " + Badges);
            TimeServer.Sql("DELETE FROM bioscan_fingerprints WHERE badge_no IN " + Badges);
            TimeServer.Sql("DELETE FROM punch_data WHERE badge_no IN " + Badges);
        }

        private static void NewEmployee(string sBadge, string sStatus)
        {
            TimeServer.Sql("INSERT INTO employee (badge_no, emp_fname, emp_lname, status, record_status) VALUES (@p0, 'Bo', 'Bio', @p1, 1)", sBadge, sStatus);
        }

        private static object Call(FrmMain form, string sMethod, params object[] args)
        {
            // A misspelled or renamed method makes GetMethod return null, so Invoke fails with
            // NullReferenceException; an overloaded name throws AmbiguousMatchException; an
            // exception inside the method arrives wrapped in TargetInvocationException.
            return typeof(FrmMain).GetMethod(sMethod, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
        }

        private static T Field<T>(FrmMain form, string sField)
        {
            // A missing field gives a NullReferenceException, and a field of another type gives an
            // InvalidCastException on the cast to T.
            return (T)typeof(FrmMain).GetField(sField, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>Runs the work on this thread and closes every message box it shows; the boxes' texts.</summary>
        private static List<string> AnsweringMessageBoxes(Action work)
        {
            List<string> texts = new List<string>();
            // A WinForms timer ticks on this thread only while messages are pumped, by a modal
            // form's loop or by Application.DoEvents, so work that blocks without pumping leaves
            // its box open.
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += delegate
                {
                    // Closing a form removes it from Application.OpenForms, so the forms are
                    // copied first rather than closed while that collection is being enumerated.
                    List<Form> open = new List<Form>();
                    foreach (Form form in Application.OpenForms)
                        open.Add(form);
                    foreach (Form form in open)
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            texts.Add(form.Text);
                            form.Close();
                        }
                };
                timer.Start();
                work();
            }
            return texts;
        }

        [Fact]
        public void ActiveEmployeesBecomeClockUsers()
        {
            NewEmployee("64101", "A");
            NewEmployee("06410", "A");   // leading zero: the clock would see 6410
            NewEmployee("64103", "T");
            using (FrmMain form = new FrmMain())
            {
                List<string> boxes = AnsweringMessageBoxes(() => Call(form, "GetNewEmployees"));
                Assert.Contains("Leading Zeros Found", boxes);
            }
            // Per these asserts, the status A badge gets one row with finger_index -1, while the
            // leading-zero badge (compared as the number 6410) and the status T badge get none.
            Assert.Equal(-1L, Convert.ToInt64(TimeServer.Sql("SELECT finger_index FROM bioscan_fingerprints WHERE badge_no = 64101")));
            Assert.Equal(0L, Convert.ToInt64(TimeServer.Sql("SELECT COUNT(*) FROM bioscan_fingerprints WHERE badge_no IN (6410, 64103)")));
        }

        [Fact]
        public void EnrollmentStoresTheTemplateReadTwice()
        {
            // The zero, backslash and quote bytes make the exact comparison at the end also check
            // that bytes that are special in SQL text come back unchanged.
            byte[] finger = new byte[292];
            new Random().NextBytes(finger);
            finger[7] = 0; finger[8] = (byte)'\\'; finger[9] = (byte)'\'';
            string sFinger = Path.GetTempFileName();
            File.WriteAllBytes(sFinger, finger);
            // The finally block clears the variable and deletes the file, so later tests don't see
            // this template.
            Environment.SetEnvironmentVariable(AxZKFPEngX.FingerFileVariable, sFinger);
            NewEmployee("64104", "A");
            try
            {
                using (FrmMain form = new FrmMain())
                {
                    Field<AxZKFPEngX>(form, "axZKFPEngX").Interval = 50;
                    Call(form, "NewUser", 64104, "", "", 0);
                    Call(form, "LoadPrivileges");
                    Call(form, "LoadEmployees");
                    WtListGrid.WtListGrid grid = Field<WtListGrid.WtListGrid>(form, "gridEX1");
                    // The (int) cast throws if badge_no holds another type; if no row matches,
                    // nothing is selected before capture.
                    for (int i = 0; i < grid.RowCount; i++)
                        if ((int)grid.GetRow(i).Cells["badge_no"].Value == 64104)
                            Pelmevia.WtListGridHelper.GridHelper.SetSelectedRow(grid, i);
                    Call(form, "HampsterInit");

                    List<string> boxes = AnsweringMessageBoxes(() =>
                    {
                        Call(form, "btnCapture_Click", null, EventArgs.Empty);
                        DateTime dtEnd = DateTime.Now.AddSeconds(20);
                        // Pumping with DoEvents lets the form's events and the box-closing timer
                        // run; after 20 seconds the loop just stops, and the assertions below then
                        // fail.
                        while (DateTime.Now < dtEnd && Convert.ToInt64(TimeServer.Sql("SELECT COUNT(*) FROM bioscan_fingerprints WHERE badge_no = 64104")) < 2)
                            Application.DoEvents();
                    });
                    Assert.Empty(boxes);
                }
                // The row with finger_index 0 must hold exactly the bytes of the file, all 292 of
                // them.
                Assert.Equal(finger, (byte[])TimeServer.Sql("SELECT finger_print FROM bioscan_fingerprints WHERE badge_no = 64104 AND finger_index = 0"));
            }
            finally
            {
                Environment.SetEnvironmentVariable(AxZKFPEngX.FingerFileVariable, null);
                File.Delete(sFinger);
            }
        }

        [Fact]
        public void UsbPunchFileIsImported()
        {
            string sFile = Path.GetTempFileName();
            // Two distinct punches, a repeat of the first and a line without the tab-separated
            // fields; the counts below show the repeat and the short line each counted as an
            // error.
            File.WriteAllLines(sFile, new[] { "64101\t2026-03-02 08:00:00\t0", "64101\t2026-03-02 17:00:00\t1", "64101\t2026-03-02 08:00:00\t0", "64101 08:00" });
            UsbData usb = new UsbData();
            try
            {
                Assert.Equal(UsbData.ErrorCodes.CompletedWithErrors, usb.ProcessFile(sFile));
            }
            finally
            {
                File.Delete(sFile);
            }
            Assert.Equal(new[] { 4, 2, 2 }, new[] { usb.TotalRecords, usb.TotalInserted, usb.TotalErrors });
            // Only the two distinct punches reach punch_data with source USB.
            Assert.Equal(2L, Convert.ToInt64(TimeServer.Sql("SELECT COUNT(*) FROM punch_data WHERE badge_no = '64101' AND source = 'USB'")));
        }
    }
}
