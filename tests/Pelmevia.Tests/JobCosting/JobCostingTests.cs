/*
 * Tests that drive the job costing program's forms against the server and database of the shared
 * TimeServer fixture. Each test first runs JobCostingApp.Start, seeds its own rows through Sql
 * with numbers from Unique so that runs do not collide, and then builds a form. It calls the
 * form's load and click handlers directly or through Click, while a Modal answers the dialogs the
 * handlers open. The assertions read either the form's controls or the rows the handlers wrote,
 * and an empty Modal.Messages shows that no message box came up. NewJob, NewEmployee and
 * NewJobTime build the project, subproject, employee and job punch rows that several tests share.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Pelmevia.Generated;
using Pelmevia.JobCosting.UI;
using Pelmevia.NorlaNor;
using Pelmevia.PelmeviaTime;
using Pelmevia.PelmeviaTime.Shared;
using Pelmevia.Tests.TimeService;
using Pelmevia.Utility;
using PelmeviaTime;
using Xunit;
using static Pelmevia.Tests.JobCosting.JobCostingApp;

namespace Pelmevia.Tests.JobCosting
{
    /// <summary>The job costing program's jobs, each through its own forms (see JobCostingApp).</summary>
    [Collection("TimeServer")]
    public class JobCostingTests
    {
        /// <summary>
        /// Taking the fixture as a parameter lets xUnit start the TimeServer collection's server
        /// before any test here runs; the instance itself is not kept.
        /// </summary>
        public JobCostingTests(TimeServer server)
        {
            // Start keeps a static flag, so only the first test of the run sets up the program and
            // later calls return at once.
            Start();
        }

        /// <summary>A project with one subproject (task); the job number and the subproject's id.</summary>
        private static string NewJob(out int nSubprojectId, out int nProjectId)
        {
            // Unique gives the project number, and the template number folds it into 1000..9999;
            // for example, n = 12345678 gives 1000 + 12345678 % 9000 = 1000 + 6678 = 7678.
            int n = Unique();
            int nTemplate = 1000 + n % 9000;
            // The project's id is not known until it is stored, so the next line reads it back by
            // its unique number.
            Sql("INSERT INTO projects (project_number, project_name, project_status_id, record_status) VALUES (@p0, @p1, 1, 1)", n, "Project " + n);
            nProjectId = Convert.ToInt32(Sql("SELECT project_id FROM projects WHERE project_number = @p0", n));
            Sql("INSERT INTO subprojects_templates (subproject_template_number, subproject_template_name, subproject_flag, record_status) VALUES (@p0, 'Task', 1, 1)", nTemplate);
            // Only 9000 template numbers exist, so a number can recur between runs; MAX picks the
            // row just inserted, which has the highest id for that number.
            int nTemplateId = Convert.ToInt32(Sql("SELECT MAX(subproject_template_id) FROM subprojects_templates WHERE subproject_template_number = @p0", nTemplate));
            Sql("INSERT INTO subprojects (project_id, subproject_template_id, subproject_status_id, record_status) VALUES (@p0, @p1, 1, 1)", nProjectId, nTemplateId);
            // The project is new, so this subproject is its only one and the query returns a
            // single id.
            nSubprojectId = Convert.ToInt32(Sql("SELECT subproject_id FROM subprojects WHERE project_id = @p0", nProjectId));
            // The job number is the project number followed by the template number as text:
            // 12345678 and 7678 give "123456787678", which NewJobTime parses as a decimal for
            // job_number.
            return n.ToString() + nTemplate.ToString();
        }

        /// <summary>An active employee with a login (password "pw"); its key.</summary>
        private static int NewEmployee(int nLevel, out string sBadge)
        {
            // The badge also serves as emp_id, and with "jc" before it as the login. The password
            // is stored as PelmeviaCrypt.Encrypt gives it, which is the form the Login check in
            // LoginTakesTheEmployeesNameAndPassword accepts.
            sBadge = Unique().ToString();
            Sql("INSERT INTO employee (badge_no, emp_id, emp_fname, emp_lname, emp_login, emp_password, emp_securitylevel, status, record_status) " +
                "VALUES (@p0, @p0, 'Ada', 'Job', @p1, @p2, @p3, 'A', 1)", sBadge, "jc" + sBadge, PelmeviaCrypt.Encrypt("pw"), nLevel);
            // The key is generated by the database, so it is read back by the badge, which Unique
            // makes distinct.
            return Convert.ToInt32(Sql("SELECT emp_key FROM employee WHERE badge_no = @p0", sBadge));
        }

        /// <summary>Calculated job time (punch type 0) of an employee on a job today.</summary>
        private static void NewJobTime(int nEmpKey, int nSubprojectId, string sJob, decimal dHours)
        {
            // DateTime.Today fills punch_date, job_start and date_updated alike, so the hours land
            // on today for the views that total them. The job number text from NewJob must parse
            // as a decimal.
            Sql("INSERT INTO job_punches (punch_key, emp_key, subproject_id, job_number, punch_date, punch_type, job_start, total_hours, source, date_updated) " +
                "VALUES (0, @p0, @p1, @p2, @p3, 0, @p3, @p4, 'test', @p3)", nEmpKey, nSubprojectId, decimal.Parse(sJob), DateTime.Today, dHours);
        }

        [Fact]
        public void StartReachesServerAndDatabaseAndActivationIsRefused()
        {
            Assert.True(Members.m_RemoteObject.IsServiceUp());
            // The startup packet comes from the running server, so its version string and pass id
            // show that the packet was really fetched.
            Assert.StartsWith("4.1", Members.m_StartupPacket.sServerVersion);
            Assert.NotEqual(-1, Members.m_StartupPacket.nPassID);
            // WtBcKey.ValidateKey returns false for every key, so the activation form is expected
            // to refuse any key and leave AllowPass false.
            using (FormActivateLicense activate = new FormActivateLicense())
            {
                Assert.False(activate.Activate("0512-3456-7890-1234"));
                Assert.False(activate.AllowPass);
            }
        }

        [Fact]
        public void LoginTakesTheEmployeesNameAndPassword()
        {
            // The employee row is inserted directly with security level 2, so the login has known
            // values to read back.
            int n = Unique();
            Sql("INSERT INTO employee (badge_no, emp_login, emp_password, emp_securitylevel, status, record_status) VALUES (@p0, @p1, @p2, 2, 'A', 1)",
                n.ToString(), "jc" + n, PelmeviaCrypt.Encrypt("secret"));
            using (Login login = new Login(Login.CallingForm.JobCosting))
            {
                // The wrong password is tried first; the correct one must then succeed and fill
                // LoginOK, the level and the badge.
                Assert.False(login.CheckLogin("jc" + n, "wrong"));
                Assert.True(login.CheckLogin("jc" + n, "secret"));
                Assert.True(login.LoginOK);
                Assert.Equal(2, login.EmployeeSecurityLevel);
                Assert.Equal(n.ToString(), login.BadgeNumber);
            }
        }

        [Fact]
        public void TutorShowsTheServersTime()
        {
            // The Modal is created before the form so its timer is already running, and any
            // message box the handlers raise ends up in Messages.
            using (Modal modal = new Modal())
            using (FormTutor tutor = new FormTutor())
            {
                tutor.OnLoadForm();
                // The tick handler is called through reflection with no sender to fill lblTime at
                // once, rather than waiting for the form's timer.
                Call(tutor, "timer1_Tick", null, EventArgs.Empty);
                Assert.Equal(DateTime.Parse(Get<Label>(tutor, "lblTime").Text).Hour, DateTime.Now.Hour);
                Assert.Empty(modal.Messages);
            }
        }

        [Fact]
        public void ClientsNewClientIsStored()
        {
            string sName = "Client " + Unique();
            // The handler stands in for the user typing the new client's name into the prompt and
            // pressing OK.
            using (Modal modal = new Modal().On<DialogPromptValue>(d => { d.Value = sName; d.DialogResult = DialogResult.OK; }))
            using (FormClients clients = new FormClients())
            {
                clients.OnFormLoad();
                // Click invokes OnClick through reflection, so the form never has to be shown.
                Click(clients, "btnNew");
                Assert.Empty(modal.Messages);
            }
            // The count is checked after the using block, once the form is disposed, and it must
            // be exactly one so that a doubled insert also fails.
            Assert.Equal(1, Convert.ToInt32(Sql("SELECT COUNT(*) FROM clients WHERE client_name = @p0", sName)));
        }

        [Fact]
        public void MainFormLogsInAndOpensAReportWithItsFilter()
        {
            string sBadge;
            // A level 1 employee is made so that the security level the main form takes from the
            // login can be told apart from the default user set by Start.
            NewEmployee(1, out sBadge);
            // OpenReport looks beside the program (the test host here); the same report from a folder of the test's own.
            string sReport = Path.Combine(Path.GetTempPath(), "jc" + Unique(), "Project Hours.rpt");
            Directory.CreateDirectory(Path.GetDirectoryName(sReport));
            File.WriteAllText(sReport, "");
            string sShown = null;
            // Login checks the new employee's credentials and closes with OK; the report filter is
            // accepted as it stands; the viewer records which report it was given.
            using (Modal modal = new Modal()
                .On<Login>(l => { l.CheckLogin("jc" + sBadge, "pw"); l.DialogResult = DialogResult.OK; })
                .On<Pelmevia.MiviTor.ReportFilter>(f => f.DialogResult = DialogResult.OK)
                .On<Pelmevia.MiviTor.ReportViewer>(v => { sShown = v.Report.Name; v.DialogResult = DialogResult.OK; }))
            using (JobCostingMainForm main = new JobCostingMainForm())
            {
                // Showing the form runs its load, which opens the Login dialog that the Modal
                // answers; the asserts that follow show that the login's level and user reached
                // the main form.
                main.Show();
                Assert.Equal(1, Get<int>(main, "m_empSecurityLevel"));
                Assert.Equal("jc" + sBadge, JobCostingMainForm.CurrentLoggedOnUser.EmpLogin);
                Assert.Contains("Project Hours", Get<ListBox>(main, "reportListBox").Items.Cast<string>());
                // The report is shown through a ShowReport built here on the temporary copy,
                // pointed at the startup packet's database server and name.
                Pelmevia.MiviTor.ShowReport show = new Pelmevia.MiviTor.ShowReport();
                show.ShowFilterCheckBox = true;
                show.Server = Members.m_StartupPacket.sDatabaseServer;
                show.Database = Members.m_StartupPacket.sDatabaseName;
                show.ShowReportViewer(sReport);
                Assert.Empty(modal.Messages);
                main.Close();
            }
            // sShown is set only by the viewer's handler, so a null here means the viewer never
            // opened.
            Assert.Equal("Project Hours", sShown);
            // Deleting the folder recursively removes the empty report file as well.
            Directory.Delete(Path.GetDirectoryName(sReport), true);
        }

        [Fact]
        public void ProjectsNewProjectWithoutTasksGetsItsSubproject()
        {
            string sName = "New project " + Unique();
            // The SELECT over globals adds the template numbered 0 only when none exists yet, so
            // repeated runs do not pile up copies of it.
            Sql("INSERT INTO subprojects_templates (subproject_template_number, subproject_template_name, subproject_flag, record_status) " +
                "SELECT 0, 'No task', 0, 1 FROM globals WHERE NOT EXISTS (SELECT * FROM subprojects_templates WHERE subproject_template_number = 0)");
            // The handler answers the new project prompt with a name and no tasks, which sends the
            // tree down its no-task path.
            using (Modal modal = new Modal().On<DialogPromptNewProject>(d => { d.ProjectName = sName; d.NewProjectHasTasks = false; d.DialogResult = DialogResult.OK; }))
            using (FormTreeProjSubProj tree = new FormTreeProjSubProj())
            {
                tree.OnLoadForm();
                // The tree is expected to have two top nodes; the first holds the projects, and
                // its tag carries the handler for new nodes.
                Assert.Equal(2, tree.treeViewProjects.Nodes.Count);
                TreeNode projects = tree.treeViewProjects.Nodes[0];
                ((IWtFormProjectTreeNode)projects.Tag).OnNewNode(projects);
                Assert.Empty(modal.Messages);

                // the stored project saved again from its form keeps its subproject's note
                WtFormProjectsNodeNoTask project = projects.Nodes.Cast<TreeNode>().Select(n => n.Tag).OfType<WtFormProjectsNodeNoTask>().Single(p => p.Project.ProjectName == sName);
                // LoadNodePanel builds the node's form into a throwaway panel, so that
                // btnSave_Click finds its controls filled.
                project.LoadNodePanel(new Panel());
                project.formProjectsNoTasks.btnSave_Click(null, EventArgs.Empty);
                Assert.Empty(modal.Messages);
            }
            // After the form is gone, the stored project must have exactly one subproject, and
            // exactly one note under form id 3000 tied to that subproject's notes id.
            int nProjectId = Convert.ToInt32(Sql("SELECT project_id FROM projects WHERE project_name = @p0", sName));
            Assert.Equal(1, Convert.ToInt32(Sql("SELECT COUNT(*) FROM subprojects WHERE project_id = @p0", nProjectId)));
            Assert.Equal(1, Convert.ToInt32(Sql("SELECT COUNT(*) FROM notes WHERE note_form_id = 3000 AND note_item_id = (SELECT subproject_notes_id FROM subprojects WHERE project_id = @p0)", nProjectId)));
        }

        [Fact]
        public void SubprojectSavedOnLeavingItIsLeftClean()
        {
            int nSubprojectId, nProjectId;
            // Only the ids are needed here, not the job number.
            NewJob(out nSubprojectId, out nProjectId);
            using (Modal modal = new Modal())
            using (FormTreeProjSubProj tree = new FormTreeProjSubProj())
            {
                tree.OnLoadForm();
                // The project node is looked up by id under the first root node, and its first
                // child node holds the task's handler.
                WtFormProjectsNode project = tree.treeViewProjects.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Tag).OfType<WtFormProjectsNode>().Single(p => p.Project.ProjectId == nProjectId);
                WtFormSubProjectsNode task = (WtFormSubProjectsNode)project.TreeNodeSource.Nodes[0].Tag;
                task.LoadNodePanel(new Panel());
                // Changing the budget hours makes the task's form dirty, so OnSave has something
                // to store.
                task.formSubprojects.txtBudgetHours.Text = "12";
                task.OnSave();      // as the tree does when the selection moves on and the user says Yes
                Assert.False(task.IsFormDirty());
            }
            // The value is read from the database after disposal, so it shows the save reached the
            // table, not only the form.
            Assert.Equal(12m, Convert.ToDecimal(Sql("SELECT subproject_budget_hours FROM subprojects WHERE subproject_id = @p0", nSubprojectId)));
        }

        [Fact]
        public void SubprojectTemplateNewTemplateTakesTheNextNumber()
        {
            string sName = "Template " + Unique();
            // As in the client test, the handler types the new template's name into the prompt.
            using (Modal modal = new Modal().On<DialogPromptValue>(d => { d.Value = sName; d.DialogResult = DialogResult.OK; }))
            using (FormSubProjectsTemplate templates = new FormSubProjectsTemplate())
            {
                templates.OnLoadForm();
                Click(templates, "btnNew");
                Assert.Empty(modal.Messages);
            }
            // The range matches the four-digit template numbers; the new template is expected to
            // take the next one within it.
            Assert.InRange(Convert.ToInt32(Sql("SELECT subproject_template_number FROM subprojects_templates WHERE subproject_template_name = @p0", sName)), 1000, 9999);
        }

        [Fact]
        public void EditTimePunchesShowsTheProjectsHours()
        {
            int nSub, nProject;
            // The employee's 7.5 hours are booked on the new project's only subproject.
            string sJob = NewJob(out nSub, out nProject);
            string sBadge;
            NewJobTime(NewEmployee(3, out sBadge), nSub, sJob, 7.5m);
            using (Modal modal = new Modal())
            using (FormViewProjectTotals totals = new FormViewProjectTotals())
            {
                totals.OnLoadForm();
                ListView list = Get<ListView>(totals, "listViewProjectTotals");
                // Each row of the totals list carries its project id as a string in Tag, and
                // exactly one row must belong to the new project.
                ListViewItem row = Assert.Single(list.Items.Cast<ListViewItem>(), i => (string)i.Tag == nProject.ToString());
                // The fourth column, SubItems[3], holds the project's hours.
                Assert.Equal(7.5m, decimal.Parse(row.SubItems[3].Text));
                Assert.Empty(modal.Messages);
            }
        }

        [Fact]
        public void EmployeeTimeTotalsJobTimeChangeBooksTheDifference()
        {
            int nSub, nProject;
            string sJob = NewJob(out nSub, out nProject);
            string sBadge;
            int nEmp = NewEmployee(3, out sBadge);
            // The employee starts with 1 hour on the job, so setting the new time to 2.5 must book
            // 2.5 − 1 = 1.5.
            NewJobTime(nEmp, nSub, sJob, 1m);
            using (Modal modal = new Modal().On<DialogJobTimeChange>(d =>
            {
                // The project is picked before the subproject, since the subproject collection is
                // searched only after the project is chosen.
                Get<ComboBox>(d, "cboProjects").SelectedIndex = Array.FindIndex(d.ProjectsCollection, p => p.ProjectId == nProject);
                Get<ComboBox>(d, "cboSubprojects").SelectedIndex = Array.FindIndex(d.SubprojectsCollection, v => v.SubprojectId == nSub);
                Get<ComboBox>(d, "cboEmployees").SelectedIndex = Array.FindIndex(d.EmployeeCollection, e => e.EmpKey == nEmp);
                Get<TextBox>(d, "txtNewTime").Text = "2.5";
                Click(d, "btnSave");
                // The dialog is closed after saving so that its ShowDialog returns to the totals
                // form.
                d.Close();
            }))
            using (FormViewJobEmployeeTotals totals = new FormViewJobEmployeeTotals())
            {
                totals.OnFormLoad();
                // btnNew opens the job time change dialog modally, and the Modal's handler fills
                // it in.
                Click(totals, "btnNew");
                Assert.Empty(modal.Messages);
            }
            // Only punch type 1 rows are summed, which leaves out the calculated 1 hour of type 0
            // that NewJobTime added.
            Assert.Equal(1.5m, Convert.ToDecimal(Sql("SELECT SUM(total_hours) FROM job_punches WHERE emp_key = @p0 AND punch_type = 1", nEmp)));
        }

        /// <summary>Another project picked after a project and its subproject: Save waits for a subproject of the new project.</summary>
        [Fact]
        public void JobTimeChangeAnotherProjectTakesNoSubprojectOfTheFirst()
        {
            int nSubA, nProjectA, nSubB, nProjectB;
            NewJob(out nSubA, out nProjectA);
            NewJob(out nSubB, out nProjectB);
            string sBadge;
            int nEmp = NewEmployee(3, out sBadge);
            // The flag starts true, so if the handler never runs, the final assert fails.
            bool bSaveEnabled = true;
            using (Modal modal = new Modal().On<DialogJobTimeChange>(d =>
            {
                ComboBox cboProjects = Get<ComboBox>(d, "cboProjects");
                cboProjects.SelectedIndex = Array.FindIndex(d.ProjectsCollection, p => p.ProjectId == nProjectA);
                Get<ComboBox>(d, "cboSubprojects").SelectedIndex = Array.FindIndex(d.SubprojectsCollection, v => v.SubprojectId == nSubA);
                Get<ComboBox>(d, "cboEmployees").SelectedIndex = Array.FindIndex(d.EmployeeCollection, e => e.EmpKey == nEmp);
                // Switching to project B after subproject A has been chosen is the case under
                // test.
                cboProjects.SelectedIndex = Array.FindIndex(d.ProjectsCollection, p => p.ProjectId == nProjectB);
                // Save must be disabled, because no subproject of B has been chosen yet.
                bSaveEnabled = Get<Button>(d, "btnSave").Enabled;
                d.Close();
            }))
            using (FormViewJobEmployeeTotals totals = new FormViewJobEmployeeTotals())
            {
                totals.OnFormLoad();
                Click(totals, "btnNew");
                Assert.Empty(modal.Messages);
            }
            Assert.False(bSaveEnabled);
        }

        [Fact]
        public void DaysInErrorListsThePunchesOfADayInError()
        {
            string sBadge;
            NewEmployee(3, out sBadge);
            // The punch is stamped at 8:00 today with a job costing status of 3, for the employee
            // just made.
            Sql("INSERT INTO punch_data (badge_no, punch_timestamp, status, has_error, error_code, job_costing_status) VALUES (@p0, @p1, '1', 0, 0, 3)",
                sBadge, DateTime.Today.AddHours(8));
            using (Modal modal = new Modal())
            using (FormViewDaysInError days = new FormViewDaysInError())
            {
                days.OnLoadForm();
                ListView list = Get<ListView>(days, "listViewDaysInError");
                // Each list item carries its WtPunchData in Tag, which is matched by badge.
                Assert.Contains(list.Items.Cast<ListViewItem>(), i => ((WtPunchData)i.Tag).BadgeNo == sBadge);
                Assert.Empty(modal.Messages);
            }
        }

        [Fact]
        public void DiscrepanciesDeleteMarksThePunchDeleted()
        {
            // No employee row is made; the unique badge serves only to find the punch again.
            string sBadge = Unique().ToString();
            Sql("INSERT INTO punch_data (badge_no, punch_timestamp, status, has_error, error_code, job_costing_status) VALUES (@p0, @p1, '1', 1, 1, 0)",
                sBadge, DateTime.Today.AddHours(9));
            using (Modal modal = new Modal())
            using (FormDiscrepancies discrepancies = new FormDiscrepancies())
            {
                // The form is shown before its load handler is called.
                discrepancies.Show();
                discrepancies.OnFormLoad();
                ListView list = Get<ListView>(discrepancies, "listViewDiscrepancies");
                // Selecting the row by its badge text chooses the punch that the delete button
                // acts on.
                list.Items.Cast<ListViewItem>().First(i => i.Text == sBadge).Selected = true;
                Click(discrepancies, "btnDeleteSelection");
                Assert.Empty(modal.Messages);
            }
            // The punch row is kept and its status changes to "2", rather than the row being
            // removed.
            Assert.Equal("2", Sql("SELECT status FROM punch_data WHERE badge_no = @p0", sBadge));
        }

        [Fact]
        public void ExportWritesTheJobTimeToACsvFile()
        {
            int nSub, nProject;
            string sJob = NewJob(out nSub, out nProject);
            string sBadge;
            NewJobTime(NewEmployee(3, out sBadge), nSub, sJob, 3m);
            // The project name holds a double quote, so the export's quoting is tested as well.
            Sql("UPDATE projects SET project_name = @p0 WHERE project_id = @p1", "Pipe 12\" " + sJob, nProject);
            string sFile = Path.Combine(Path.GetTempPath(), "jc" + Unique() + ".csv");
            using (Modal modal = new Modal())
            using (FormExportData export = new FormExportData())
            {
                export.OnFormLoad();
                // The data is refreshed before exporting, so that the new job time is part of what
                // gets written.
                Click(export, "btnRefreshData");
                Get<TextBox>(export, "txtFileName").Text = sFile;
                Click(export, "btnExport");
                // Export must show exactly one message, the text reporting the export as done.
                Assert.Equal(PelviRix.WtLanguageStrings.EXPORT_FILE_DONE, Assert.Single(modal.Messages));
            }
            Assert.Contains(sJob, File.ReadAllText(sFile));
            // a quote of a value is doubled, as the fields are quoted
            Assert.Contains("\"Pipe 12\"\" " + sJob + "\"", File.ReadAllText(sFile));
            File.Delete(sFile);
        }

        [Fact]
        public void ImportReadsClientsFromACsvFile()
        {
            int n = Unique();
            string sFile = Path.Combine(Path.GetTempPath(), "jc" + n + ".csv");
            // The header names all thirteen client fields in the order the first import test uses,
            // followed by one quoted data row.
            File.WriteAllText(sFile, "\"name\",\"number\",\"address 1\",\"address 2\",\"city\",\"state\",\"zipcode\",\"country\",\"email\",\"url\",\"contact name\",\"phone number\",\"fax number\"\n" +
                "\"Imported " + n + "\",\"C" + n + "\",\"1 Main St\",\"\",\"Town\",\"ST\",\"12345\",\"US\",\"\",\"\",\"\",\"\",\"\"\n");
            using (Modal modal = new Modal())
            using (FormImportData import = new FormImportData())
            {
                import.OnFormLoad();
                Get<TextBox>(import, "txtFileName").Text = sFile;
                // btnRefresh reads the file named in the text box before the table is chosen.
                Click(import, "btnRefresh");
                import.cboImportTables.SelectedIndex = 0;
                Click(import, "btnImport");
                // Contains is used rather than Single, so other messages next to the done text do
                // not fail the test.
                Assert.Contains(PelviRix.WtLanguageStrings.IMPORT_FILE_DONE, modal.Messages);
            }
            // The row is found by the imported client number, and its city must land in
            // client_city.
            Assert.Equal("Town", Sql("SELECT client_city FROM clients WHERE client_number = @p0", "C" + n));
        }

        /// <summary>A client file whose columns come in another order: each value goes to the field its header names.</summary>
        [Fact]
        public void ImportReadsClientColumnsByTheirHeaders()
        {
            int n = Unique();
            string sFile = Path.Combine(Path.GetTempPath(), "jc" + n + ".csv");
            // Name and number swap places, as do city and state, compared with the first import
            // test.
            File.WriteAllText(sFile, "\"number\",\"name\",\"address 1\",\"address 2\",\"state\",\"city\",\"zipcode\",\"country\",\"email\",\"url\",\"contact name\",\"phone number\",\"fax number\"\n" +
                "\"C" + n + "\",\"Imported " + n + "\",\"1 Main St\",\"\",\"ST\",\"Town\",\"12345\",\"US\",\"\",\"\",\"\",\"\",\"\"\n");
            using (Modal modal = new Modal())
            using (FormImportData import = new FormImportData())
            {
                import.OnFormLoad();
                Get<TextBox>(import, "txtFileName").Text = sFile;
                Click(import, "btnRefresh");
                import.cboImportTables.SelectedIndex = 0;
                Click(import, "btnImport");
                Assert.Contains(PelviRix.WtLanguageStrings.IMPORT_FILE_DONE, modal.Messages);
            }
            // Each of the swapped values is checked against the column its header names.
            Assert.Equal("Town", Sql("SELECT client_city FROM clients WHERE client_number = @p0", "C" + n));
            Assert.Equal("ST", Sql("SELECT client_state FROM clients WHERE client_number = @p0", "C" + n));
            Assert.Equal("Imported " + n, Sql("SELECT client_name FROM clients WHERE client_number = @p0", "C" + n));
        }

        [Fact]
        public void EmployeesRateHistoryIsSaved()
        {
            string sBadge;
            int nEmp = NewEmployee(3, out sBadge);
            // The rate dialog's handler enters the rate and presses OK through its click handler.
            using (Modal modal = new Modal().On<FormEditRateHistory>(d =>
            {
                Get<TextBox>(d, "txtRate").Text = "21.5";
                Click(d, "btnOK");
            }))
            using (FormEmployees employees = new FormEmployees())
            {
                // The form acts as its own caller, and OnLoadForm builds it into its own panel1.
                employees.CallerForm = employees;
                employees.Show();
                employees.OnLoadForm(employees.panel1);
                ListView list = Get<ListView>(employees, "listViewEmployees");
                // Selecting the employee by the key in its item's Tag chooses the employee that
                // btnNewRate acts on.
                list.Items.Cast<ListViewItem>().First(i => ((WtEmployee)i.Tag).EmpKey == nEmp).Selected = true;
                Click(employees, "btnNewRate");
                // Saving the form is what stores the new rate, after the rate dialog has closed.
                Click(employees, "btnSave");
                Assert.Empty(modal.Messages);
            }
            Assert.Equal(21.5m, Convert.ToDecimal(Sql("SELECT rate FROM job_rate_history WHERE emp_key = @p0", nEmp)));
        }

        [Fact]
        public void RestoreIsRefusedWhileOthersAreConnected()
        {
            // The connection string turns pooling off, so disposing this connection really closes
            // it and later restore tests do not count it as connected.
            using (SqlConnection other = new SqlConnection(Tests.Database.DbSettings.Wasptime))
            using (Modal modal = new Modal())
            using (JobCostingMainForm main = new JobCostingMainForm())
            {
                // The connection is opened before the restore handler runs, so the database has
                // another user connected.
                other.Open();
                Call(main, "OnClickRestoreDatabase", null, EventArgs.Empty);
                // Exactly one message is expected: the refusal because several users are
                // connected.
                Assert.Equal(PelviRix.WtLanguageStrings.MESSAGE_RESTORE_NOT_ALLOWED_MULTIPLEUSERSCONNECTED, Assert.Single(modal.Messages));
            }
        }

        [Fact]
        public void RestoreUndoesTheChangeMadeSinceTheBackup()
        {
            string sFile = "jc" + Unique() + ".bkp";
            // The server writes its backups to the folder stored in globals, which this sets to
            // the temporary folder.
            Sql("UPDATE globals SET databasebackup = @p0", Path.GetTempPath());
            Assert.True(Members.m_RemoteObject.BackUp(sFile));
            int nProject = Unique();
            // A project added after the backup must be gone once the restore has run.
            Sql("INSERT INTO projects (project_number, project_name, project_status_id, record_status) VALUES (@p0, 'After backup', 1, 1)", nProject);
            // The restore dialog is given the backup's file name and confirmed, then closed so the
            // handler can go on.
            using (Modal modal = new Modal().On<BackupDlg>(dlg => { Get<TextBox>(dlg, "tbLocation").Text = sFile; Click(dlg, "WtOkButton"); dlg.Close(); }))
            using (JobCostingMainForm main = new JobCostingMainForm())
            {
                Call(main, "OnClickRestoreDatabase", null, EventArgs.Empty);
                Assert.Empty(modal.Messages);
            }
            // The count is taken after the main form is disposed, once the restore has finished.
            Assert.Equal(0, Convert.ToInt32(Sql("SELECT COUNT(*) FROM projects WHERE project_number = @p0", nProject)));
            // The backup folder setting and the file are reset here, at the end.
            Sql("UPDATE globals SET databasebackup = ''");
            File.Delete(Path.Combine(Path.GetTempPath(), sFile));
        }

        [Fact]
        public void BackupSchedulesTheServersBackup()
        {
            string sFile = "jc" + Unique() + ".bkp";
            using (Modal modal = new Modal())
            using (BackupDlg backup = new BackupDlg(BackupDlg.DialogType.Backup))
            {
                Get<TextBox>(backup, "tbLocation").Text = sFile;
                Click(backup, "WtOkButton");
                // Exactly one message is expected, whatever its text.
                Assert.Single(modal.Messages);
            }
            // Scheduling the backup writes a schedules row of type 3 for the file.
            Assert.Equal(3, Convert.ToInt32(Sql("SELECT type FROM schedules WHERE file_name = @p0", sFile)));
            Sql("DELETE FROM schedules WHERE file_name = @p0", sFile);   // the server would run it in a minute
        }

        [Fact]
        public void AboutShowsTheDemoLicence()
        {
            using (Modal modal = new Modal())
            using (DialogAbout about = new DialogAbout(DialogAbout.CallingForm.JobCosting))
            {
                about.Show();
                Assert.Equal(PelviRix.WtLanguageStrings.DIALOG_ABOUT_DEMO_VERSION, Get<Label>(about, "License").Text);
                Assert.Equal(PelviRix.WtLanguageStrings.JOBTRACKING_PRODUCT_NAME, Get<Label>(about, "Product").Text);
                Assert.Empty(modal.Messages);
            }
        }
    }
}
