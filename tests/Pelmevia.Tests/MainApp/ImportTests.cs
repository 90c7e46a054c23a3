/*
 * Drives the import wizard from start to finish through the main window's handler, then checks
 * what ends up in the employee and payroll tables. RunWizard opens the wizard under a Modal that
 * collects the message boxes' texts, and each test's delegate walks the pages by clicking named
 * controls. WaitForImport pumps the message loop until the wizard's worker flag drops, then
 * returns the text of its errors box. CSV inputs go to uniquely named temporary files that are
 * deleted after the wizard closes, and results are read back with SQL. The seat-limit test changes
 * the shared startup packet and resets it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Pelmevia.NorlaNor;
using Pelmevia.QuickBooks;
using Pelmevia.Tests.TimeService;
using Pelmevia.Wizard.ImportExport;
using PelmeviaTime;
using PelviRix;
using Xunit;
using static Pelmevia.Tests.JobCosting.JobCostingApp;
using Modal = Pelmevia.Tests.JobCosting.Modal;

namespace Pelmevia.Tests.TimeAttendance
{
    /// <summary>
    /// The import wizard as the main window's Tools → Import opens it: employees from a
    /// comma-separated file, employees and wage payroll items from a company file of the
    /// accounting package's stand-in.
    /// </summary>
    [Collection("TimeServer")]
    public class ImportTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so Start runs before every test; the
        /// TimeServer parameter is the collection's shared fixture and is taken only to bind the
        /// class to that collection.
        /// </summary>
        public ImportTests(TimeServer server)
        {
            TimeAttendanceApp.Start();
        }

        /// <summary>
        /// Opens the wizard through MainApp.menuImportExport_Click; once shown, drive runs on it and
        /// the wizard is closed. The texts of the message boxes are returned.
        /// </summary>
        private static List<string> RunWizard(Action<ImportExportWizard> drive)
        {
            // The Modal exists before the wizard opens, so message boxes raised while it runs are
            // recorded in its Messages list, which is returned to the caller.
            using (Modal modal = new Modal())
            {
                TimeAttendanceApp.Open("menuImportExport_Click", drive, modal);
                return modal.Messages;
            }
        }

        /// <summary>Runs the file's import: file, comma, headers, auto-map; the import's errors.</summary>
        private static string ImportFile(ImportExportWizard f, string sFile)
        {
            // The first two Next clicks keep the wizard's preselected choices and reach the page
            // asking for the file. The third, after the name and header box are set, moves on to
            // mapping, where auto-map pairs columns with fields before the last Next starts the
            // import.
            Click(f, "WtNextButton");
            Click(f, "WtNextButton");
            Get<TextBox>(f, "tbImportFile").Text = sFile;
            Get<CheckBox>(f, "chkFirstRowHeaders").Checked = true;
            Click(f, "WtNextButton");
            Click(f, "btnAutoMap");
            Click(f, "WtNextButton");
            return WaitForImport(f);
        }

        private static string WaitForImport(ImportExportWizard f)
        {
            // DoEvents is pumped on each poll so the form keeps handling messages while the
            // wizard's m_bThreadAlive flag is watched; the errors box is read only once that flag
            // is false.
            TimeServer.Until(() => { Application.DoEvents(); return !Get<bool>(f, "m_bThreadAlive"); });
            return Get<TextBox>(f, "tbErrors").Text;
        }

        private static string CsvFile(params string[] asLines)
        {
            // The unique number keeps files of separate tests and runs apart in the shared temp
            // folder; the caller deletes the file.
            string sFile = Path.Combine(Path.GetTempPath(), "import" + Unique() + ".csv");
            File.WriteAllLines(sFile, asLines);
            return sFile;
        }

        [Fact]
        public void FileOfThreeEmployeesImportsTwoAndReportsTheOneWithoutLastName()
        {
            // Each number serves as both employee id and badge number, so every row can be found
            // again by either.
            int nAda = Unique(), nBo = Unique(), nCy = Unique();
            // A header line and three rows: Bo's first name is quoted so its comma stays inside
            // one field, and Cy's row ends with an empty last name.
            string sFile = CsvFile("Emp ID,Badge No,FName,emp_lname",
                nAda + "," + nAda + ",Ada,Import", nBo + "," + nBo + ",\"Bo, Jr\",Import", nCy + "," + nCy + ",Cy,");
            string sErrors = null;
            List<string> messages = RunWizard(f => sErrors = ImportFile(f, sFile));
            File.Delete(sFile);

            // Some database fields stay unmapped after auto-map; the wizard reports this in a
            // message box and the import still goes on.
            Assert.Contains(WtLanguageStrings.IMPEXP_SOMEDATABASEFIELDSNOTMAPPED, messages);
            // badge_no is compared as text, hence the ToString; the security level 3 comes from
            // the import itself, since the file has no such column.
            Assert.Equal("Ada Import 3", Sql("SELECT CONCAT(emp_fname, ' ', emp_lname, ' ', emp_securitylevel) FROM employee WHERE emp_id = @p0 AND badge_no = @p1", nAda, nAda.ToString()));
            Assert.Equal("Bo, Jr", Sql("SELECT emp_fname FROM employee WHERE emp_id = @p0", nBo));
            // Cy's row is refused, so no employee with that id exists.
            Assert.Null(Sql("SELECT emp_key FROM employee WHERE emp_id = @p0", nCy));
            // The error names the file line counting the header (header 1, Ada 2, Bo 3, Cy 4),
            // followed by the field that was empty.
            Assert.Equal(WtLanguageStrings.IMPEXP_EMPLOYEECANNOTBEIMPORT + " 4: emp_lname", sErrors);
        }

        [Fact]
        public void FileThatDoesNotExistIsRefused()
        {
            int nStep = 0;
            List<string> messages = RunWizard(f =>
            {
                Click(f, "WtNextButton");
                Click(f, "WtNextButton");
                Get<TextBox>(f, "tbImportFile").Text = Path.Combine(Path.GetTempPath(), "missing" + Unique() + ".csv");
                Click(f, "WtNextButton");
                // Read after the refused Next; SelectedIndex is zero-based, so adding 1 gives the
                // page number.
                nStep = Get<TabControl>(f, "WtTabControl").SelectedIndex + 1;
            });

            Assert.Equal(new[] { WtLanguageStrings.IMPEXP_IMPORTFILEDOESNOTEXIST }, messages);
            // The wizard stays on its third page instead of moving on to the mapping.
            Assert.Equal(3, nStep);
        }

        [Fact]
        public void ImportBeyondTheSeatsIsRefused()
        {
            int nBadge = Unique();
            string sFile = CsvFile("badge_no,emp_fname,emp_lname", nBadge + ",Di,Seatless");
            // The rules type is found by name in the wizard's assembly, and its static
            // GetUserCount is called by reflection.
            Type rules = typeof(ImportExportWizard).Assembly.GetType("Pelmevia.NorlaNor.Rules.EmployeeRules");
            // Allowing exactly as many users as are counted now leaves no seat for Di, so the
            // import must refuse her row.
            Members.m_StartupPacket.nAllowedUsers = (int)Call(rules, "GetUserCount");
            string sErrors;
            try
            {
                sErrors = null;
                RunWizard(f => sErrors = ImportFile(f, sFile));
            }
            finally
            {
                // Runs even if the wizard throws, so the narrowed limit and the temp file don't
                // carry over into later tests.
                Members.m_StartupPacket.nAllowedUsers = 1000;
                File.Delete(sFile);
            }

            Assert.Null(Sql("SELECT emp_key FROM employee WHERE badge_no = @p0", nBadge.ToString()));
            Assert.StartsWith(WtLanguageStrings.IMPEXP_EMPLOYEECANNOTBEIMPORT + " 2: Out of licenses", sErrors);
        }

        [Fact]
        public void EmployeesAndWageItemFromTheAccountingPackageAreImportedAndLinked()
        {
            // One unique n marks this run's list ids, names and file, so the asserts can't pick up
            // rows from other runs.
            int n = Unique();
            string sCompany = Path.Combine(Path.GetTempPath(), "company" + n + ".txt");
            // The company file holds tab-separated records: a country line, one Employee line per
            // person with its ListID, and one wage payroll item.
            File.WriteAllLines(sCompany, new[] { "Country=US",
                "Employee\tListID=E" + n + "\tEditSequence=1\tFirstName=Quin\tLastName=Books" + n + "\tIsActive=true",
                "Employee\tListID=F" + n + "\tEditSequence=1\tFirstName=Rue\tLastName=Books" + n + "\tIsActive=true",
                "PayrollItemWage\tListID=W" + n + "\tName=Wage " + n + "\tIsActive=true" });
            // the link's settings as the payroll export to the package leaves them
            WtQbManager.CompanyFileName = sCompany;
            WtQbManager.AutoLogin = true;
            string sErrors = null;
            RunWizard(f =>
            {
                Click(f, "WtNextButton");
                // As driven here, radioButton2 selects the accounting package, whose employees and
                // payroll items the next two pages list for checking.
                Get<RadioButton>(f, "radioButton2").Checked = true;
                Click(f, "WtNextButton");
                CheckedListBox employees = Get<CheckedListBox>(f, "clbEmployees");
                // Every listed employee is checked, Quin and Rue among them; only their two rows
                // are asserted on.
                for (int i = 0; i < employees.Items.Count; i++)
                    employees.SetItemChecked(i, true);
                Click(f, "WtNextButton");
                // The company file holds a single wage item, so index 0 is that item.
                Get<CheckedListBox>(f, "clbPayrollItems").SetItemChecked(0, true);
                Click(f, "WtNextButton");
                sErrors = WaitForImport(f);
            });
            File.Delete(sCompany);

            // the links the payroll export sends the hours by
            Assert.Equal("", sErrors);
            // Quin's emp_key is needed because PE_QB_EntityRefListId looks the link up by key;
            // Rue's link is read straight from the column.
            int nQuin = Convert.ToInt32(Sql("SELECT emp_key FROM employee WHERE emp_fname = 'Quin' AND emp_lname = @p0", "Books" + n));
            Assert.Equal("E" + n, PE_UtilFunc.PE_QB_EntityRefListId(nQuin));
            Assert.Equal("F" + n, Sql("SELECT qb_entityref_listid FROM employee WHERE emp_fname = 'Rue' AND emp_lname = @p0", "Books" + n));
            // The wage item's list id is found through the payroll code named after it.
            Assert.Equal("W" + n, PE_UtilFunc.PE_QB_PayrollCodeEntityRefListID("Wage " + n));
        }
    }
}
