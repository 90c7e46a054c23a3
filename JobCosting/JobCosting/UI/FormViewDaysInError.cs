/*
 * Lists the punches whose job costing status marks a day-level error within a chosen date range,
 * one row per punch showing the employee's name and the day, and lets the user clear that error.
 * The host calls OnLoadForm after construction to fill in the language strings, set the date
 * formats, restore the saved range (or use today's server date), load the list and attach the
 * column sorter. A double-click or View Details runs OnDoubleClick, which loads the subproject,
 * project and employee for the selected punch. It then either asks a yes/no question (NC or NJ job
 * codes) or opens DialogJobTimeChange, and on confirmation updates the punch in a transaction and
 * reloads the list. Refresh Data checks the range, reloads, and then saves the range as
 * preferences.
 */
namespace Pelmevia.JobCosting.UI {
    using System;
    using System.ComponentModel;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;
    using Pelmevia.DataAccess;
    using Pelmevia.JobCostingCommon;
    using PelviRix;
    using Pelmevia.Utility;
    using Pelmevia.Utility.ListViewSorter;

    /// <summary>
    /// Summary description for FormViewDaysInError.
    /// </summary>
    public class FormViewDaysInError : Form {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        public Panel panel1;
        public Utility.WtDateTimePicker dateTimeStart;
        public Utility.WtDateTimePicker dateTimeEnd;
        public Label lblFrom;
        public Label lblTo;
        private Button btnViewDetails;
        private ColumnHeader columnHeaderEmployee;
        private ColumnHeader columnHeaderDayInError;
        public Button btnRefreshData;
        public GroupBox groupDateTimeRangeSelection;
        public GroupBox groupBox2;
        public Button btnHelp;
        public Button btnClose;
        private GroupBox groupDisplayDaysInError;
        private ListView listViewDaysInError;
        private Form m_CallerForm;
        public Form CallerForm {
            get { return m_CallerForm; }
            set { m_CallerForm = value; }
        }
        /// <summary>
        /// OnLoadForm assigns this sorter to the list view after the first load; ColumnClick
        /// changes its column and order.
        /// </summary>
        private WtListViewColumnSorter m_ListSorter = new WtListViewColumnSorter();

        /// <summary>
        /// Only builds the controls; no data is loaded until OnLoadForm is called.
        /// </summary>
        public FormViewDaysInError() {
            //
            // Required for automatic Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            base.Dispose(disposing);
        }

        private void LoadLanguageStrings() {
            try {
                lblFrom.Text = WtLanguageStrings.LABEL_FROM_DATE;
                lblTo.Text = WtLanguageStrings.LABEL_TO_DATE;
                groupDateTimeRangeSelection.Text = WtLanguageStrings.FORM_VIEW_DAYS_IN_ERROR_GROUP_DATETIMESELECTION;
                btnRefreshData.Text = WtLanguageStrings.BUTTON_REFRESHDATA;

                groupDisplayDaysInError.Text = WtLanguageStrings.FORM_VIEW_DAYS_IN_ERROR_GROUP_DAYSINERROR;
                // The shared label text may contain an ampersand that marks a keyboard access key;
                // a column header would show it as a literal character, so it is removed.
                columnHeaderEmployee.Text = WtLanguageStrings.LABEL_EMPLOYEE.Replace("&", "");
                columnHeaderDayInError.Text = WtLanguageStrings.FORM_VIEW_DAYS_IN_ERROR_COLUMNHEADER_DAYINERROR;

                btnViewDetails.Text = WtLanguageStrings.BUTTON_DETAILS;

                this.Text = WtLanguageStrings.FORM_VIEW_DAYS_IN_ERROR_TITLE;
                btnHelp.Text = WtLanguageStrings.BTNHELP;
                btnClose.Text = WtLanguageStrings.BUTTON_CLOSE;
            } catch (Exception ex) { PelmeviaMisc.HandleException(ex, false); }
        }

        /// <summary>
        /// Load days in error
        /// </summary>
        private void LoadDaysInError() {
            try {
                // build sql statement
                WtSqlSelect sql = new WtSqlSelect();
                sql.AddFromTable("punch_data");
                sql.AddSelectColumn("*");
                // Example: an end value of 10 Feb 15:30 plus one day and one millisecond gives 11
                // Feb 15:30:00.001, and .Date below turns it into 11 Feb 00:00.
                DateTime startDate = (DateTime)dateTimeStart.Value;
                DateTime endDate = (DateTime)dateTimeEnd.Value + new TimeSpan(1, 0, 0, 0, 1);
                // select punches from the appropriate range
                sql.AddWhereCriteria("punch_timestamp", ">=", startDate.Date);
                // With the end value above, this includes all of the end day and also punches
                // stamped exactly at midnight of the following day.
                sql.AddWhereCriteria("punch_timestamp", "<=", endDate.Date);
                // select the punches with the days in error
                sql.AddWhereCriteria("job_costing_status", "=", ((int)PunchDataStatus.ERROR_DAYLEVEL).ToString());
                // This order holds only until the list view sorts its items, because Sorting is
                // set to Ascending in the designer.
                sql.SetOrderBy("punch_timestamp ASC ");
                // execute the sql statement
                WtSqlResults results = sql.ExecuteSql();
                // convert results into an array of PunchData objects
                Pelmevia.Generated.WtPunchData[] arrPunches = Pelmevia.Generated.WtPunchData.PopulateArray(results);
                // clear the listview items
                listViewDaysInError.Items.Clear();
                // populate listview items
                Pelmevia.Generated.WtEmployee employee;
                ListViewItem newListViewItem;
                // Each matching punch becomes its own row, so several error punches on one day
                // produce several rows, and the employee query runs once per punch.
                foreach (Pelmevia.Generated.WtPunchData punch in arrPunches) {
                    // get employee information so that we can get the employee's name
                    employee = new Pelmevia.Generated.WtEmployee();
                    employee.ClearKeys();
                    // The employee is looked up by badge number among active records only.
                    employee.AddKeyField("badge_no");
                    employee.BadgeNo = punch.BadgeNo;
                    employee.AddKeyField("record_status");
                    employee.RecordStatus = (int)WtDataStates.Active;
                    employee.Retrieve();
                    // create list item from employee and punch information
                    newListViewItem = new ListViewItem();
                    newListViewItem.Text = employee.EmpFname + " " + employee.EmpLname;
                    newListViewItem.SubItems.Add(punch.PunchTimestamp.Date.ToShortDateString()); // day in error
                    // OnDoubleClick reads this punch object back from the Tag and updates it
                    // directly.
                    newListViewItem.Tag = punch; // associate punchdata object with xpuserlistview item
                    // add the item to the listview
                    listViewDaysInError.Items.Add(newListViewItem);
                }
            } catch (Exception ex) { PelmeviaMisc.HandleException(ex, false); }
        }

        /// <summary>
        /// Load form preferences
        /// </summary>
        private void LoadPrefs() {
            // The form id keys the stored preferences so that they belong to this form only.
            int formId = (int)Forms.FormViewDaysInError;
            try {
                if (FormCommon.HasPreferences(formId)) {
                    int storeId = 0;
                    string storeValue = string.Empty;
                    // storeId is required by the call but not used here; the value is parsed in
                    // the current culture, matching the short date string that StorePrefs writes.
                    FormCommon.GetPreferences(formId, "startDate", ref storeId, ref storeValue);
                    // If this parse throws, the end date below is not restored, and the exception
                    // goes to the handler.
                    dateTimeStart.Value = System.Convert.ToDateTime(storeValue);
                    FormCommon.GetPreferences(formId, "endDate", ref storeId, ref storeValue);
                    dateTimeEnd.Value = System.Convert.ToDateTime(storeValue);
                } else {
                    // get current time
                    dateTimeStart.Value = PelmeviaMisc.GetServerTime();
                    dateTimeEnd.Value = PelmeviaMisc.GetServerTime();
                }
            } catch (Exception ex) { PelmeviaMisc.HandleException(ex, false); }
        }

        /// <summary>
        /// Store form preferences
        /// </summary>
        private void StorePrefs() {
            int formId = (int)Forms.FormViewDaysInError;
            try {
            	// store preferences
                FormCommon.StorePreferences(formId, "startDate", 0, dateTimeStart.Value.Date.ToShortDateString());
                FormCommon.StorePreferences(formId, "endDate", 0, dateTimeEnd.Value.Date.ToShortDateString());
            } catch (Exception ex) { PelmeviaMisc.HandleException(ex, false); }
        }

        /// <summary>
        /// Changes the date format
        /// </summary>
        private void InitFieldsLayout() {
            try {
                // Replaces the designer's empty custom format with the culture's short date
                // pattern, so the pickers show dates without times.
                dateTimeStart.Format = DateTimePickerFormat.Custom;
                dateTimeStart.CustomFormat = System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern;
                dateTimeEnd.Format = DateTimePickerFormat.Custom;
                dateTimeEnd.CustomFormat = System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern;
            } catch (Exception ex) { PelmeviaMisc.HandleException(ex, false); }
        }

        /// <summary>
        /// The order matters: the query reads the pickers, so LoadPrefs must run before
        /// LoadDaysInError, and View Details stays disabled until a row is selected.
        /// </summary>
        public void OnLoadForm() {
            try {
                LoadLanguageStrings();
                InitFieldsLayout();
                LoadPrefs();
                LoadDaysInError();
                // sorting list view
                listViewDaysInError.ListViewItemSorter = m_ListSorter;
                // set datatype
                m_ListSorter.SetDataType(0, typeof(System.String));
                m_ListSorter.SetDataType(1, typeof(System.DateTime));
                // disabled buttons
                btnViewDetails.Enabled = false;
            } catch (Exception ex) { PelmeviaMisc.HandleException(ex, false); }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.groupDisplayDaysInError = new System.Windows.Forms.GroupBox();
            this.btnViewDetails = new System.Windows.Forms.Button();
            this.listViewDaysInError = new System.Windows.Forms.ListView();
            this.columnHeaderEmployee = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDayInError = new System.Windows.Forms.ColumnHeader();
            this.groupDateTimeRangeSelection = new System.Windows.Forms.GroupBox();
            this.dateTimeStart = new Pelmevia.Utility.WtDateTimePicker();
            this.dateTimeEnd = new Pelmevia.Utility.WtDateTimePicker();
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.btnRefreshData = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.groupDisplayDaysInError.SuspendLayout();
            this.groupDateTimeRangeSelection.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.btnHelp);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.groupDisplayDaysInError);
            this.panel1.Controls.Add(this.groupDateTimeRangeSelection);
            this.panel1.Location = new System.Drawing.Point(8, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(776, 696);
            this.panel1.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Location = new System.Drawing.Point(8, 632);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(752, 8);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnHelp.Location = new System.Drawing.Point(8, 656);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.TabIndex = 3;
            this.btnHelp.Text = "**Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnClose.Location = new System.Drawing.Point(688, 656);
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "**Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // groupDisplayDaysInError
            // 
            this.groupDisplayDaysInError.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupDisplayDaysInError.Controls.Add(this.btnViewDetails);
            this.groupDisplayDaysInError.Controls.Add(this.listViewDaysInError);
            this.groupDisplayDaysInError.Location = new System.Drawing.Point(8, 96);
            this.groupDisplayDaysInError.Name = "groupDisplayDaysInError";
            this.groupDisplayDaysInError.Size = new System.Drawing.Size(752, 520);
            this.groupDisplayDaysInError.TabIndex = 1;
            this.groupDisplayDaysInError.TabStop = false;
            this.groupDisplayDaysInError.Text = "**Days in error";
            // 
            // btnViewDetails
            // 
            this.btnViewDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnViewDetails.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnViewDetails.Location = new System.Drawing.Point(600, 488);
            this.btnViewDetails.Name = "btnViewDetails";
            this.btnViewDetails.Size = new System.Drawing.Size(144, 23);
            this.btnViewDetails.TabIndex = 1;
            this.btnViewDetails.Text = "**View Details";
            this.btnViewDetails.Click += new System.EventHandler(this.btnViewDetails_Click);
            // 
            // listViewDaysInError
            // 
            this.listViewDaysInError.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewDaysInError.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                        this.columnHeaderEmployee,
                        this.columnHeaderDayInError});
            this.listViewDaysInError.FullRowSelect = true;
            this.listViewDaysInError.GridLines = true;
            this.listViewDaysInError.HideSelection = false;
            this.listViewDaysInError.Location = new System.Drawing.Point(8, 16);
            this.listViewDaysInError.MultiSelect = false;
            this.listViewDaysInError.Name = "listViewDaysInError";
            this.listViewDaysInError.Size = new System.Drawing.Size(736, 464);
            this.listViewDaysInError.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listViewDaysInError.TabIndex = 0;
            this.listViewDaysInError.View = System.Windows.Forms.View.Details;
            this.listViewDaysInError.DoubleClick += new System.EventHandler(this.listViewDaysInError_DoubleClick);
            this.listViewDaysInError.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewDaysInError_ColumnClick);
            this.listViewDaysInError.SelectedIndexChanged += new System.EventHandler(this.listViewDaysInError_SelectedIndexChanged);
            // 
            // columnHeaderEmployee
            // 
            this.columnHeaderEmployee.Text = "**Employee";
            this.columnHeaderEmployee.Width = 472;
            // 
            // columnHeaderDayInError
            // 
            this.columnHeaderDayInError.Text = "**Day in error";
            this.columnHeaderDayInError.Width = 251;
            // 
            // groupDateTimeRangeSelection
            // 
            this.groupDateTimeRangeSelection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupDateTimeRangeSelection.Controls.Add(this.dateTimeStart);
            this.groupDateTimeRangeSelection.Controls.Add(this.dateTimeEnd);
            this.groupDateTimeRangeSelection.Controls.Add(this.lblFrom);
            this.groupDateTimeRangeSelection.Controls.Add(this.lblTo);
            this.groupDateTimeRangeSelection.Controls.Add(this.btnRefreshData);
            this.groupDateTimeRangeSelection.Location = new System.Drawing.Point(8, 8);
            this.groupDateTimeRangeSelection.Name = "groupDateTimeRangeSelection";
            this.groupDateTimeRangeSelection.Size = new System.Drawing.Size(752, 80);
            this.groupDateTimeRangeSelection.TabIndex = 0;
            this.groupDateTimeRangeSelection.TabStop = false;
            this.groupDateTimeRangeSelection.Text = "**Date/Time Range Selection";
            // 
            // dateTimeStart
            // 
            this.dateTimeStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dateTimeStart.CustomFormat = "";
            this.dateTimeStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimeStart.Location = new System.Drawing.Point(8, 48);
            this.dateTimeStart.Name = "dateTimeStart";
            this.dateTimeStart.TabIndex = 1;
            this.dateTimeStart.Value = new System.DateTime(2005, 2, 8, 0, 0, 0, 0);
            // 
            // dateTimeEnd
            // 
            this.dateTimeEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dateTimeEnd.CustomFormat = "";
            this.dateTimeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimeEnd.Location = new System.Drawing.Point(216, 48);
            this.dateTimeEnd.Name = "dateTimeEnd";
            this.dateTimeEnd.TabIndex = 3;
            this.dateTimeEnd.Value = new System.DateTime(2005, 2, 8, 0, 0, 0, 0);
            // 
            // lblFrom
            // 
            this.lblFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFrom.Location = new System.Drawing.Point(8, 24);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(200, 23);
            this.lblFrom.TabIndex = 0;
            this.lblFrom.Text = "**From";
            this.lblFrom.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblTo
            // 
            this.lblTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTo.Location = new System.Drawing.Point(216, 24);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(192, 23);
            this.lblTo.TabIndex = 2;
            this.lblTo.Text = "**To";
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btnRefreshData
            // 
            this.btnRefreshData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefreshData.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnRefreshData.Location = new System.Drawing.Point(544, 48);
            this.btnRefreshData.Name = "btnRefreshData";
            this.btnRefreshData.Size = new System.Drawing.Size(200, 23);
            this.btnRefreshData.TabIndex = 4;
            this.btnRefreshData.Text = "**Refresh Data";
            this.btnRefreshData.Click += new System.EventHandler(this.btnRefreshData_Click);
            // 
            // FormViewDaysInError
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(792, 726);
            this.Controls.Add(this.panel1);
            this.Name = "FormViewDaysInError";
            this.Text = "FormViewDaysInError";
            this.panel1.ResumeLayout(false);
            this.groupDisplayDaysInError.ResumeLayout(false);
            this.groupDateTimeRangeSelection.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private void listViewDaysInError_DoubleClick(object sender, EventArgs e) {
            OnDoubleClick();
        }

        /// <summary>
        /// Shared by double-click and View Details; does nothing when no row is selected.
        /// </summary>
        private void OnDoubleClick() {
            try {
                // MultiSelect is false, so at most one row is selected and item 0 is that row.
                if (listViewDaysInError.SelectedItems.Count > 0) {
                    DialogJobTimeChange formJobChange = new DialogJobTimeChange();
                    formJobChange.CallerForm = this;

                    // get punch data that was saved as tag in the xpUserList
                    Pelmevia.Generated.WtPunchData pdToCopy = (Pelmevia.Generated.WtPunchData)listViewDaysInError.SelectedItems[0].Tag;
                    // pass on subproject to form
                    Pelmevia.Generated.WtvSubprojects subproject = new Pelmevia.Generated.WtvSubprojects();
                    subproject.ClearKeys();
                    subproject.AddKeyField("job_number");
                    // The subproject is found by the punch's job code, and its ProjectId then
                    // selects the project.
                    subproject.JobNumber = pdToCopy.JobCode;
                    subproject.Retrieve();
                    formJobChange.CurrentSubproject = subproject;
                    // pass on project to form
                    Pelmevia.Generated.WtProjects project = new Pelmevia.Generated.WtProjects();
                    project.ClearKeys();
                    project.AddKeyField("project_id");
                    project.ProjectId = System.Convert.ToInt32(subproject.ProjectId);
                    project.Retrieve();
                    formJobChange.CurrentProject = project;
                    // pass on employee to form
                    Pelmevia.Generated.WtEmployee employee = new Pelmevia.Generated.WtEmployee();
                    employee.ClearKeys();
                    employee.AddKeyField("badge_no");
                    employee.BadgeNo = pdToCopy.BadgeNo;
                    employee.AddKeyField("record_status");
                    employee.RecordStatus = (int)WtDataStates.Active;
                    employee.Retrieve();
                    formJobChange.CurrentEmployee = employee;
                    // pass on date to form
                    string dateString = pdToCopy.PunchTimestamp.Date.ToShortDateString();
                    formJobChange.CurrentDateTime = Convert.ToDateTime(dateString, System.Globalization.CultureInfo.CurrentCulture);

                    // show dialogJobTime, and update the punchdata only if the user chooses to save
                    bool userSaves = false;
                    DialogResult userAction;
                    // For NC or NJ job codes the dialog is not shown; the user only confirms
                    // whether to clear the flag.
                    if (PunchDataRules.IsJobCodeString_NC(pdToCopy.JobCode) ||
                        PunchDataRules.IsJobCodeString_NJ(pdToCopy.JobCode)) {
                        // if it has NC or NJ code, ask if user wants to clean flag
                        if (MessageBox.Show(WtLanguageStrings.FORM_VIEW_DAYS_IN_ERROR_CLEARFLAG,
                            WtLanguageStrings.JOBTRACKING_PRODUCT_NAME, MessageBoxButtons.YesNo,
                            MessageBoxIcon.Exclamation).Equals(DialogResult.Yes)) {
                            userSaves = true;
                        }
                    } else {
                        // else open JobChange dialog; the punchdata will only be updated if the user presses Save
                        userAction = formJobChange.ShowDialog();
                        // clear punch data flag if user saved
                        if (userAction.Equals(DialogResult.OK) &&
                            formJobChange.SavedEntry) {
                            userSaves = true;
                        }
                    }
                    // if user saves, remove error flags from punch data
                    if (userSaves) {
                        SqlConnection sqlconn = null;
                        SqlTransaction sqltxn = null;
                        try {
                            // start a transaction and lock the justified punches
                            sqlconn = WtDbConnectionMgr.GetSqlConnection();
                            sqltxn = sqlconn.BeginTransaction();
                            // Making punch_key the key field makes Update target this punch's row.
                            pdToCopy.AddKeyField("punch_key");
                            // Since the query selects only ERROR_DAYLEVEL status, this punch drops
                            // out of the list when it is reloaded.
                            pdToCopy.JobCostingStatus = (int)PunchDataStatus.FILTERED;
                            pdToCopy.HasError = (int)ErrorFlags.NOT_IN_ERROR;
                            pdToCopy.ErrorCode = (int)ErrorCodes.NO_ERROR;
                            pdToCopy.Update(sqlconn, sqltxn);
                            // commit transaction
                            sqltxn.Commit();
                        } catch (Exception ex) {
                            // Rolls back the update if it fails after the transaction has started.
                            if (sqltxn != null) {
                                sqltxn.Rollback();
                            }
                            PelmeviaMisc.HandleException(ex);
                        } finally {
                            if (sqlconn != null) {
                                sqlconn.Close();
                            }
                            // refresh total list only if user clears error, so that it gets filtered
                            LoadDaysInError();
                        }
                    }
                }
            } catch (Exception ex) { PelmeviaMisc.HandleException(ex, false); }
        }

        /// <summary>
        /// Refresh data
        /// </summary>
        private void btnRefreshData_Click(object sender, EventArgs e) {
            try {
                // timespan validation
                if (FormCommon.CheckFromToDates(dateTimeStart.Value, dateTimeEnd.Value)) {
                    LoadDaysInError();
                    StorePrefs();
                }
            } catch (Exception ex) { PelmeviaMisc.HandleException(ex, false); }
        }

        /// <summary>
        /// Close window
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e) {
            // Closing goes through the main application form instead of calling Close on this
            // form.
            JobCostingMainForm.ApplicationMainForm.OnClickClose();
        }

        /// <summary>
        /// Enable viewdetails button
        /// </summary>
        private void listViewDaysInError_SelectedIndexChanged(object sender, EventArgs e) {
            // Stays enabled once any selection change happens; OnDoubleClick checks that a row is
            // selected.
            btnViewDetails.Enabled = true;
        }

        /// <summary>
        /// View details
        /// </summary>
        private void btnViewDetails_Click(object sender, EventArgs e) {
            // Runs the same path as a double-click on a row.
            OnDoubleClick();
        }

        /// <summary>
        /// Sort listview
        /// </summary>
        private void listViewDaysInError_ColumnClick(object sender, ColumnClickEventArgs e) {
            try {
                m_ListSorter.SortColumn = e.Column;
                // Flips the order using the SortOrder values Ascending = 1 and Descending = 2:
                // Ascending gives 2 + 0 = 2 (Descending), and Descending gives 2 - 1 = 1
                // (Ascending); the flip happens even when a different column is clicked.
                m_ListSorter.Order = (System.Windows.Forms.SortOrder)(2 + (1 - (int)listViewDaysInError.Sorting));
                // perform the sort with these new sort options.
                listViewDaysInError.Sorting = m_ListSorter.Order;
            } catch (Exception ex) { PelmeviaMisc.HandleException(ex, false); }
        }

        private void btnHelp_Click(object sender, System.EventArgs e) {
            // Opens the help topic for this view.
            PelmeviaHelp.ShowHelpTopic((int)Utility.PelmeviaHelp.PelmeviaHelpApplicationTopic.ViewDaysError);
        }
    }
}
