/*
 * Shows one employee list at a time in a grid, picked from a drop-down that holds every WtListType
 * value except Unknown. Loading the form fills the drop-down and selects its first entry, which
 * raises the selection-change event. That event, and each later choice, calls LoadList, which
 * builds one SQL select for the chosen list kind and reloads the grid with its results. Print
 * titles the report with the drop-down's text, Export writes the grid to CSV, and the Help button
 * or F1 opens the help contents.
 */
using System;
using System.Windows.Forms;
using Pelmevia.DataAccess;
using Pelmevia.Utility;
using Pelmevia.WtListGridHelper;
using PelviRix;

namespace Pelmevia.NorlaNor
{
    /// <summary>
    /// The Lists window of the main window: the employee lists that WtListType names, one at a
    /// time, from the employee table (employees not archived), with print and export.
    /// </summary>
    class ListDlg : Form
    {
        /// <summary>
        /// Stays null here because InitializeComponent never assigns it, which is why Dispose
        /// checks it before disposing.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label lblList;
        private ComboBox cbList;
        private WtListGrid.WtListGrid gridList;
        private Button btnPrint;
        private Button btnExport;
        private Button btnHelp;
        private Button btnClose;

        public ListDlg()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblList = new System.Windows.Forms.Label();
            this.cbList = new System.Windows.Forms.ComboBox();
            this.gridList = new WtListGrid.WtListGrid();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridList)).BeginInit();
            this.SuspendLayout();
            // 
            // lblList
            // 
            this.lblList.Location = new System.Drawing.Point(12, 15);
            this.lblList.Name = "lblList";
            this.lblList.Size = new System.Drawing.Size(100, 20);
            this.lblList.TabIndex = 0;
            // 
            // cbList
            // 
            this.cbList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbList.Location = new System.Drawing.Point(118, 12);
            this.cbList.Name = "cbList";
            this.cbList.Size = new System.Drawing.Size(250, 21);
            this.cbList.TabIndex = 1;
            this.cbList.SelectedIndexChanged += new System.EventHandler(this.cbList_SelectedIndexChanged);
            // 
            // gridList
            // 
            this.gridList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gridList.Location = new System.Drawing.Point(12, 45);
            this.gridList.Name = "gridList";
            this.gridList.Size = new System.Drawing.Size(660, 360);
            this.gridList.TabIndex = 2;
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrint.Location = new System.Drawing.Point(12, 415);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 3;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExport.Location = new System.Drawing.Point(93, 415);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.TabIndex = 4;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(516, 415);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 5;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(597, 415);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 6;
            // 
            // ListDlg
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(684, 450);
            this.Controls.Add(this.lblList);
            this.Controls.Add(this.cbList);
            this.Controls.Add(this.gridList);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnClose);
            this.MinimizeBox = false;
            this.Name = "ListDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.ListDlg_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ListDlg_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.gridList)).EndInit();
            this.ResumeLayout(false);
        }

        private void ListDlg_Load(object sender, EventArgs e)
        {
            Icon = PelmeviaMembers.AppIcon;
            PelmeviaLanguageStringBuilder.GetLanguageStrings(this, "LISTDLG");
            GridHelper.SetDefaultGridSettings(gridList);
            foreach (WtListType type in Enum.GetValues(typeof(WtListType)))
            {
                // Unknown is never offered as a choice; SelectedList uses it to mean that nothing
                // is selected.
                if (type != WtListType.Unknown)
                {
                    cbList.Items.Add(new ListItem(type));
                }
            }
            // Changing the index from -1 to 0 fires cbList_SelectedIndexChanged, so the first list
            // loads here; this needs at least one type besides Unknown.
            cbList.SelectedIndex = 0;
        }

        /// <summary>A list of the combo: its type, shown by the text of its key LISTDLG_TYPE.</summary>
        private class ListItem
        {
            public readonly WtListType Type;

            public ListItem(WtListType type)
            {
                Type = type;
            }

            public override string ToString()
            {
                // When no language string exists for the key, the enum name is shown instead; for
                // example, Review looks up LISTDLG_REVIEW and shows "Review" if that key is
                // missing.
                return WtLanguageStrings.GetString("LISTDLG_" + Type.ToString().ToUpper()) ?? Type.ToString();
            }
        }

        private WtListType SelectedList
        {
            // Returns Unknown when nothing is selected; LoadList then matches no case and shows
            // only the key and the names, sorted by name.
            get { return cbList.SelectedItem == null ? WtListType.Unknown : ((ListItem)cbList.SelectedItem).Type; }
        }

        /// <summary>The employees of the list, the key column first (hidden), in the list's order.</summary>
        private void LoadList(WtListType type)
        {
            WtSqlSelect select = new WtSqlSelect();
            string sFrom = "employee e";
            // Every list ends with last name and then first name as a tie-breaker; each case puts
            // its own sort keys in front of these.
            string sOrder = "e.emp_lname, e.emp_fname";
            // Added before the switch, so it is always the first column; the names are added after
            // the switch, so the list-specific columns sit between the key and the names.
            select.AddSelectColumn("e.emp_key");
            switch (type)
            {
                case WtListType.Anniversary:
                    select.AddSelectColumn("e.start_date");
                    select.AddWhereCriteria("e.start_date is not null");
                    // Sorts by month and day only, so a start on 2 March comes before one on 5
                    // March whatever their years, grouping anniversaries by calendar date.
                    sOrder = "month(e.start_date), day(e.start_date), " + sOrder;
                    break;
                case WtListType.Employee:
                    select.AddSelectColumn("e.emp_id");
                    select.AddSelectColumn("e.badge_no");
                    select.AddSelectColumn("e.status");
                    break;
                case WtListType.PhoneExtension:
                    select.AddSelectColumn("e.office_phone");
                    select.AddSelectColumn("e.phone");
                    select.AddSelectColumn("e.email");
                    break;
                case WtListType.Group:
                    // A left join keeps employees without a group in the list, with a null group
                    // name.
                    sFrom += " left join groups g on g.grp_id = e.group_id";
                    select.AddSelectColumn("g.grp_name");
                    sOrder = "g.grp_name, " + sOrder;
                    break;
                case WtListType.Review:
                    select.AddSelectColumn("e.next_review");
                    select.AddWhereCriteria("e.next_review is not null");
                    sOrder = "e.next_review, " + sOrder;
                    break;
                case WtListType.Department:
                    sFrom += " left join department d on d.dept_id = e.dept_id";
                    select.AddSelectColumn("d.dept_name");
                    sOrder = "d.dept_name, " + sOrder;
                    break;
                case WtListType.Organization:
                    // Each employee under the supervisor (manager_key) he reports to.
                    sFrom += " left join employee m on m.emp_key = e.manager_key";
                    // The aliases keep the supervisor's names apart from the employee's own
                    // emp_lname and emp_fname, which are added after the switch.
                    select.AddSelectColumn("m.emp_lname as supervisor_lname");
                    select.AddSelectColumn("m.emp_fname as supervisor_fname");
                    sOrder = "m.emp_lname, m.emp_fname, " + sOrder;
                    break;
            }
            select.AddSelectColumn("e.emp_lname");
            select.AddSelectColumn("e.emp_fname");
            select.AddFromTable(sFrom);
            // This criterion is added for every list, on top of the null checks that some cases
            // add.
            select.AddWhereCriteria("e.record_status", "=", 1);
            select.SetOrderBy(sOrder);
            WtSqlResults results = select.ExecuteSql();
            GridHelper.LoadGridWithWtSqlResults(gridList, results);
            // Headers come from the Employees label group and are matched against the result
            // columns.
            GridHelper.LoadColumnHeaderFromGroupLabels(gridList, WtLabels.ht_Labels, (int)WtLabels.WtEnumLabelGroups.Employees, results);
            GridHelper.SetColumnFormatDate(gridList, "start_date");
            GridHelper.SetColumnFormatDate(gridList, "next_review");
        }

        private void cbList_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadList(SelectedList);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Set before each print so the report title names the list that is currently shown.
            gridList.ReportTitle = cbList.Text;
            gridList.PrintGrid();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            GridHelper.ExportGridToCSV(gridList);
        }

        private void ListDlg_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            PelmeviaHelp.ShowHelpTableOfContents(this);
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Passes null event args, which the handler does not read.
            ListDlg_HelpRequested(sender, null);
        }
    }
}
