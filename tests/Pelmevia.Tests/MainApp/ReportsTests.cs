/*
 * Checks the report list that the main window's Reports handler opens and what happens when one of
 * its reports is opened. Each test starts the program in the constructor and opens FormViewReports
 * inside a Modal that answers the dialogs it raises. Values are captured inside the drive callback
 * and asserted after the window closes. One test seeds a report row, a label row and an empty
 * report file in a temp folder; another opens the stock Timecard entry, whose file the test
 * expects to be missing.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Pelmevia.MiviTor;
using Pelmevia.NorlaNor;
using Pelmevia.Tests.JobCosting;
using Pelmevia.Tests.TimeService;
using Xunit;
using static Pelmevia.Tests.JobCosting.JobCostingApp;

namespace Pelmevia.Tests.TimeAttendance
{
    /// <summary>The report list as the main window's Reports button opens it, and the report viewer it opens.</summary>
    [Collection("TimeServer")]
    public class ReportsTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so Start runs before every test; the fixture
        /// parameter is not kept.
        /// </summary>
        public ReportsTests(TimeServer server)
        {
            TimeAttendanceApp.Start();
        }

        [Fact]
        public void ReportListHoldsTheReportsUnderTheirGroups()
        {
            string[] asItems = null, asGroups = null;
            TimeAttendanceApp.Open<FormViewReports>("toolReports_Click", f =>
            {
                ListView list = Get<ListView>(f, "lvReports");
                // Each entry becomes header, slash, text, for example "Timecards/Timecard", so one
                // Contains checks both the item and its group.
                asItems = list.Items.Cast<ListViewItem>().Select(i => i.Group.Header + "/" + i.Text).ToArray();
                asGroups = list.Groups.Cast<ListViewGroup>().Select(g => g.Header).ToArray();
            });
            Assert.Contains("Timecards/Timecard", asItems);
            Assert.Contains("Timecards/Timecard Pay Period", asItems);
            Assert.Contains("Totals/Pay Period Summary", asItems);
            // The distinct count equals the full count only when no group header appears twice.
            Assert.Equal(asGroups.Distinct().Count(), asGroups.Length);
        }

        [Fact]
        public void ReportOpensInTheViewerAfterItsFilterIsSet()
        {
            string sName = "Hours " + Unique();
            // A folder of its own in the temp directory, whose name also carries Unique; it is
            // deleted recursively at the end.
            string sReport = Path.Combine(Path.GetTempPath(), "ta" + Unique(), sName + ".rpt");
            Directory.CreateDirectory(Path.GetDirectoryName(sReport));
            File.WriteAllText(sReport, "");
            // The same generated name fills the display, default and file name columns, so the
            // file, the row and the viewer's report name all match.
            Sql("INSERT INTO report_names (rpt_name, rpt_default_name, rpt_file_name, rpt_type, rpt_display_order, rpt_filter, rpt_show_dialog) VALUES (@p0, @p0, @p0, 1, 1, 'T', 'T')", sName);
            int nId = Convert.ToInt32(Sql("SELECT rpt_id FROM report_names WHERE rpt_file_name = @p0", sName));
            Sql("INSERT INTO report_labels (rpt_id, db_field_report, rpt_label) VALUES (@p0, 'emp_lname', 'Last name')", nId);
            string sShown = null;
            using (Modal modal = new Modal()
                .On<ReportFilter>(f =>
                {
                    // Picks the first filter field, adds it as a condition and runs the search;
                    // the check after closing expects the saved filter name to begin with
                    // emp_lname.
                    f.FieldCombo.SelectedIndex = 0;
                    Click(f, "AddButton");
                    Click(f, "FindButton");
                })
                .On<ReportViewer>(v => { sShown = v.Report.Name; v.DialogResult = DialogResult.OK; }))
                TimeAttendanceApp.Open<FormViewReports>("toolReports_Click", frmrep =>
                {
                    // The list opens its selection from GetReportsDirectoryPath(); the same from a folder of the test's own.
                    Call(frmrep, "OpenReport", sReport);
                    Assert.Empty(modal.Messages);
                }, modal);
            Assert.Equal(sName, sShown);
            Assert.StartsWith("emp_lname", (string)Sql("SELECT rpt_filter_name FROM report_filters WHERE rpt_id = @p0", nId));
            Directory.Delete(Path.GetDirectoryName(sReport), true);
        }

        [Fact]
        public void MissingReportFileIsReportedAndNothingOpens()
        {
            bool bViewer = false;
            using (Modal modal = new Modal().On<ReportViewer>(v => { bViewer = true; v.DialogResult = DialogResult.OK; }))
                TimeAttendanceApp.Open<FormViewReports>("toolReports_Click", frmrep =>
                {
                    ListView list = Get<ListView>(frmrep, "lvReports");
                    list.Items.Cast<ListViewItem>().First(i => i.Text == "Timecard").Selected = true;
                    Click(frmrep, "btnViewReport");
                    // Single requires exactly one message; its second line must be the reports
                    // directory path with the file name appended directly.
                    Assert.Equal(FormViewReports.GetReportsDirectoryPath() + "Timecard.rpt", modal.Messages.Single().Split('\n')[1]);
                    Assert.StartsWith("DIALOG_REPORTS_NOT_EXIST", modal.Messages.Single());
                }, modal);
            Assert.False(bViewer);
        }
    }
}
