/*
 * Shows one employee's punches and worked hours for a week inside a pay period, with all data
 * fetched from a remote time service. On load the form reads the current pay period and builds a
 * seven-day week that contains today and starts on the server's first weekday. It then fills two
 * tabs: one with in/out punches and daily hour totals, one with job numbers, job hours and daily
 * job totals. The week and pay-period buttons move m_dtDayOfWeek and the pay-period offset, then
 * call ShowData, which rebuilds the week arrays and reloads both tabs while Dirty is set. Export
 * writes the active tab's grids to a comma-separated file.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Pelmevia.WtListGridHelper;
using PelmeviaTime;
using PelviRix;
using Pelmevia.Utility;

namespace Pelmevia.WaspPunch
{
    /// <summary>
    /// Summary description for WaspPunchViewer.
    /// </summary>
    public class WaspPunchViewer : System.Windows.Forms.Form
    {
        /// <summary>
        /// Designer component container; Dispose releases it together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnNextPayPeriod;
        private System.Windows.Forms.Button btnPrevPayPeriod;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        /// <summary>
        /// gridEX1 and gridEX2 are the first tab's punch grid and its one-row daily totals grid;
        /// gridEX4 and gridEX3 are the second tab's job grid and its totals grid.
        /// </summary>
        private WtListGrid.WtListGrid gridEX1;
        private WtListGrid.WtListGrid gridEX2;
        private WtListGrid.WtListGrid gridEX3;
        private WtListGrid.WtListGrid gridEX4;
        /// <summary>
        /// The plain hour labels show totals computed from the service's minute figures, while the
        /// project hour labels below show sums of job hours.
        /// </summary>
        private System.Windows.Forms.Label lblTotalHoursPayperiod;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblTotalHoursWeek;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Label lblPPStart;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblPPEnd;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblWeekEnd;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblWeekStart;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btnNextWeek;
        private System.Windows.Forms.Button btnPrevWeek;
        private System.Windows.Forms.Label lblEmployeeStatus;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblTotalProjectHoursPayperiod;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblTotalProjectHoursWeek;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label label4;

        /// <summary>
        /// Offset of the shown pay period as passed to GetPayPeriod. 0 is the period loaded at
        /// startup, each step back subtracts 1, and the next-period button is enabled only while
        /// the offset is negative.
        /// </summary>
        private int m_nPayPeriod;
        /// <summary>
        /// Reference date from which ShowData builds the week. It starts as today, and after each
        /// ShowData it equals the first date of the displayed week, so the week buttons move it by
        /// exactly seven days.
        /// </summary>
        private DateTime m_dtDayOfWeek;

        /// <summary>
        /// Localized day names indexed like DayOfWeek, with Sunday at 0. Load fills them before its
        /// first ShowData call, because ShowData reads them.
        /// </summary>
        private string[] m_sWeekDays = new string[7];
        /// <summary>
        /// Names and dates of the displayed week, in order from the server's first weekday. Index i
        /// is the i-th column set in the week grids and the i-th cell pair in the totals row.
        /// </summary>
        private string[] m_sDaysOfSelectedWeek = new string[7];
        private DateTime[] m_sDatesOfSelectedWeek = new DateTime[7];
        /// <summary>
        /// Sunday-based index of the reference date's weekday, recomputed on each ShowData.
        /// </summary>
        private int m_nStartIndex;

        /// <summary>
        /// First weekday as returned by the service; ShowData uses it as an index into m_sWeekDays.
        /// </summary>
        private int m_nSys1stDay;
        /// <summary>
        /// 1 for the first tab and 2 for the second; it selects which grids Print and Export use.
        /// </summary>
        private int m_nCurrentTab = 1;

        /// <summary>
        /// Number of days in the loaded pay period, counted inclusively; it stays 0 if loading the
        /// pay period fails.
        /// </summary>
        private int m_nPayPeriodLen;

        /// <summary>
        /// Service proxy obtained in Load and used for every GetPayPeriod call; the data loaders
        /// fetch their own proxy from WaspPunchGlobal each time they run.
        /// </summary>
        private PelmeviaTimeRemoteInterface m_RemoteObject;

        private string m_sEmployeeName = "";
        private string m_sEmployeeBadgeNumber = "";
        /// <summary>
        /// Starts true so the first ShowTimeData fetches data. ShowTimeData clears it after loading
        /// both tabs, and navigation and Refresh set it again.
        /// </summary>
        private bool m_bDirty = true;

        /// <summary>
        /// Badge used as the key in every service query. It has to be set before the form loads,
        /// because Load already queries the service with it.
        /// </summary>
        public string EmployeeBadgeNumber
        {
            get { return m_sEmployeeBadgeNumber; }
            set { m_sEmployeeBadgeNumber = value; }
        }

        /// <summary>
        /// Shown in the employee label each time a tab is loaded.
        /// </summary>
        public string EmployeeName
        {
            get { return m_sEmployeeName; }
            set { m_sEmployeeName = value; }
        }

        private Boolean Dirty
        {
            get { return m_bDirty; }
            set { m_bDirty = value; }
        }

        /// <summary>
        /// Bounds of the shown pay period, filled by GetPayPeriod through ref; they stay MinValue
        /// until loading succeeds. ShowData compares the week dates against them to enable the week
        /// buttons.
        /// </summary>
        private DateTime m_dtPayPeriodStart = DateTime.MinValue;
        private DateTime m_dtPayPeriodEnds = DateTime.MinValue;

        public WaspPunchViewer()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on managed disposal; base disposal runs in
            // both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Each tab holds a tall grid at the top and a 20-pixel-high totals grid along its bottom
        /// edge. The Pay Period and Week boxes each hold start/end labels, hour totals and a pair
        /// of arrow buttons. Every grid's sizing, dragging and moving events are wired to handlers
        /// that cancel them, and Load is wired to WaspPunchViewer_Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WaspPunchViewer));
            Janus.Windows.GridEX.GridEXLayout gridEX2_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEX1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEX3_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEX4_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnNextPayPeriod = new System.Windows.Forms.Button();
            this.btnPrevPayPeriod = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.gridEX2 = new WtListGrid.WtListGrid();
            this.gridEX1 = new WtListGrid.WtListGrid();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.gridEX3 = new WtListGrid.WtListGrid();
            this.gridEX4 = new WtListGrid.WtListGrid();
            this.lblPPEnd = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblPPStart = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblTotalHoursPayperiod = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblTotalHoursWeek = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.lblWeekEnd = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblWeekStart = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.btnPrevWeek = new System.Windows.Forms.Button();
            this.btnNextWeek = new System.Windows.Forms.Button();
            this.lblEmployeeStatus = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lblTotalProjectHoursPayperiod = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblTotalProjectHoursWeek = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX4)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(4, 514);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(829, 8);
            this.groupBox1.TabIndex = 27;
            this.groupBox1.TabStop = false;
            // 
            // btnNextPayPeriod
            // 
            this.btnNextPayPeriod.Image = ((System.Drawing.Image)(resources.GetObject("btnNextPayPeriod.Image")));
            this.btnNextPayPeriod.Location = new System.Drawing.Point(367, 24);
            this.btnNextPayPeriod.Name = "btnNextPayPeriod";
            this.btnNextPayPeriod.Size = new System.Drawing.Size(32, 32);
            this.btnNextPayPeriod.TabIndex = 25;
            this.btnNextPayPeriod.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnNextPayPeriod.Click += new System.EventHandler(this.btnNextPayPeriod_Click);
            // 
            // btnPrevPayPeriod
            // 
            this.btnPrevPayPeriod.Image = ((System.Drawing.Image)(resources.GetObject("btnPrevPayPeriod.Image")));
            this.btnPrevPayPeriod.Location = new System.Drawing.Point(329, 24);
            this.btnPrevPayPeriod.Name = "btnPrevPayPeriod";
            this.btnPrevPayPeriod.Size = new System.Drawing.Size(32, 32);
            this.btnPrevPayPeriod.TabIndex = 24;
            this.btnPrevPayPeriod.Click += new System.EventHandler(this.btnPrevPayPeriod_Click);
            // 
            // btnClose
            // 
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnClose.Location = new System.Drawing.Point(760, 530);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 23;
            this.btnClose.Text = "**&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnHelp.Location = new System.Drawing.Point(8, 530);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 22;
            this.btnHelp.Text = "**&Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(4, 104);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(831, 404);
            this.tabControl1.TabIndex = 28;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.gridEX2);
            this.tabPage1.Controls.Add(this.gridEX1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(823, 378);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // gridEX2
            // 
            this.gridEX2.AllowDrop = true;
            this.gridEX2.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.gridEX2.ColumnAutoResize = true;
            this.gridEX2.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridEX2.DataMember = null;
            gridEX2_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>Punches</Caption><CellLayoutMode>UseColumnSets</CellLayoutMode><ColumnSetRowCount>3</ColumnSetRowCount><GroupCondition ID=\"\" /></RootTable></GridEXLayoutData>";
            this.gridEX2.DesignTimeLayout = gridEX2_DesignTimeLayout;
            this.gridEX2.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEX2.EnableFilter = false;
            this.gridEX2.EnableGrouping = false;
            this.gridEX2.FlatBorderColor = System.Drawing.SystemColors.ControlDark;
            this.gridEX2.GroupByBoxVisible = false;
            this.gridEX2.Location = new System.Drawing.Point(3, 358);
            this.gridEX2.Name = "gridEX2";
            this.gridEX2.PageText = "Page";
            this.gridEX2.ReportTitle = "";
            this.gridEX2.Size = new System.Drawing.Size(819, 20);
            this.gridEX2.TabIndex = 2;
            this.gridEX2.VisualStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            this.gridEX2.SizingColumn += new Janus.Windows.GridEX.SizingColumnEventHandler(this.gridEX2_SizingColumn);
            this.gridEX2.SizingColumnSet += new Janus.Windows.GridEX.SizingColumnSetEventHandler(this.gridEX2_SizingColumnSet);
            this.gridEX2.DraggingColumn += new Janus.Windows.GridEX.ColumnActionCancelEventHandler(this.gridEX2_DraggingColumn);
            this.gridEX2.DraggingColumnSet += new Janus.Windows.GridEX.ColumnSetActionCancelEventHandler(this.gridEX2_DraggingColumnSet);
            this.gridEX2.MovingColumn += new Janus.Windows.GridEX.MovingColumnEventHandler(this.gridEX2_MovingColumn);
            // 
            // gridEX1
            // 
            this.gridEX1.AllowDrop = true;
            this.gridEX1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.gridEX1.ColumnAutoResize = true;
            this.gridEX1.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridEX1.DataMember = null;
            gridEX1_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>Punches</Caption><CellLayoutMode>UseColumnSets</CellLayoutMode><ColumnSetRowCount>3</ColumnSetRowCount><GroupCondition ID=\"\" /></RootTable></GridEXLayoutData>";
            this.gridEX1.DesignTimeLayout = gridEX1_DesignTimeLayout;
            this.gridEX1.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEX1.EnableFilter = false;
            this.gridEX1.EnableGrouping = false;
            this.gridEX1.FlatBorderColor = System.Drawing.SystemColors.ControlDark;
            this.gridEX1.GroupByBoxVisible = false;
            this.gridEX1.Location = new System.Drawing.Point(3, 3);
            this.gridEX1.Name = "gridEX1";
            this.gridEX1.PageText = "Page";
            this.gridEX1.ReportTitle = "";
            this.gridEX1.Size = new System.Drawing.Size(819, 359);
            this.gridEX1.TabIndex = 1;
            this.gridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            this.gridEX1.SizingColumn += new Janus.Windows.GridEX.SizingColumnEventHandler(this.gridEX1_SizingColumn);
            this.gridEX1.SizingColumnSet += new Janus.Windows.GridEX.SizingColumnSetEventHandler(this.gridEX1_SizingColumnSet);
            this.gridEX1.DraggingColumn += new Janus.Windows.GridEX.ColumnActionCancelEventHandler(this.gridEX1_DraggingColumn);
            this.gridEX1.DraggingColumnSet += new Janus.Windows.GridEX.ColumnSetActionCancelEventHandler(this.gridEX1_DraggingColumnSet);
            this.gridEX1.MovingColumn += new Janus.Windows.GridEX.MovingColumnEventHandler(this.gridEX1_MovingColumn);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.gridEX3);
            this.tabPage2.Controls.Add(this.gridEX4);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(823, 378);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // gridEX3
            // 
            this.gridEX3.AllowDrop = true;
            this.gridEX3.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.gridEX3.ColumnAutoResize = true;
            this.gridEX3.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridEX3.DataMember = null;
            gridEX3_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>Punches</Caption><CellLayoutMode>UseColumnSets</CellLayoutMode><ColumnSetRowCount>3</ColumnSetRowCount><GroupCondition ID=\"\" /></RootTable></GridEXLayoutData>";
            this.gridEX3.DesignTimeLayout = gridEX3_DesignTimeLayout;
            this.gridEX3.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEX3.EnableFilter = false;
            this.gridEX3.EnableGrouping = false;
            this.gridEX3.FlatBorderColor = System.Drawing.SystemColors.ControlDark;
            this.gridEX3.GroupByBoxVisible = false;
            this.gridEX3.Location = new System.Drawing.Point(2, 354);
            this.gridEX3.Name = "gridEX3";
            this.gridEX3.PageText = "Page";
            this.gridEX3.ReportTitle = "";
            this.gridEX3.Size = new System.Drawing.Size(819, 20);
            this.gridEX3.TabIndex = 4;
            this.gridEX3.VisualStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            this.gridEX3.SizingColumn += new Janus.Windows.GridEX.SizingColumnEventHandler(this.gridEX3_SizingColumn);
            this.gridEX3.SizingColumnSet += new Janus.Windows.GridEX.SizingColumnSetEventHandler(this.gridEX3_SizingColumnSet);
            this.gridEX3.DraggingColumn += new Janus.Windows.GridEX.ColumnActionCancelEventHandler(this.gridEX3_DraggingColumn);
            this.gridEX3.DraggingColumnSet += new Janus.Windows.GridEX.ColumnSetActionCancelEventHandler(this.gridEX3_DraggingColumnSet);
            this.gridEX3.MovingColumn += new Janus.Windows.GridEX.MovingColumnEventHandler(this.gridEX3_MovingColumn);
            // 
            // gridEX4
            // 
            this.gridEX4.AllowDrop = true;
            this.gridEX4.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.gridEX4.ColumnAutoResize = true;
            this.gridEX4.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridEX4.DataMember = null;
            gridEX4_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>Punches</Caption><CellLayoutMode>UseColumnSets</CellLayoutMode><ColumnSetRowCount>3</ColumnSetRowCount><GroupCondition ID=\"\" /></RootTable></GridEXLayoutData>";
            this.gridEX4.DesignTimeLayout = gridEX4_DesignTimeLayout;
            this.gridEX4.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEX4.EnableFilter = false;
            this.gridEX4.EnableGrouping = false;
            this.gridEX4.FlatBorderColor = System.Drawing.SystemColors.ControlDark;
            this.gridEX4.GroupByBoxVisible = false;
            this.gridEX4.Location = new System.Drawing.Point(2, 5);
            this.gridEX4.Name = "gridEX4";
            this.gridEX4.PageText = "Page";
            this.gridEX4.ReportTitle = "";
            this.gridEX4.Size = new System.Drawing.Size(819, 351);
            this.gridEX4.TabIndex = 3;
            this.gridEX4.VisualStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            this.gridEX4.SizingColumn += new Janus.Windows.GridEX.SizingColumnEventHandler(this.gridEX4_SizingColumn);
            this.gridEX4.SizingColumnSet += new Janus.Windows.GridEX.SizingColumnSetEventHandler(this.gridEX4_SizingColumnSet);
            this.gridEX4.DraggingColumn += new Janus.Windows.GridEX.ColumnActionCancelEventHandler(this.gridEX4_DraggingColumn);
            this.gridEX4.DraggingColumnSet += new Janus.Windows.GridEX.ColumnSetActionCancelEventHandler(this.gridEX4_DraggingColumnSet);
            this.gridEX4.MovingColumn += new Janus.Windows.GridEX.MovingColumnEventHandler(this.gridEX4_MovingColumn);
            // 
            // lblPPEnd
            // 
            this.lblPPEnd.AutoSize = true;
            this.lblPPEnd.Location = new System.Drawing.Point(94, 38);
            this.lblPPEnd.Name = "lblPPEnd";
            this.lblPPEnd.Size = new System.Drawing.Size(65, 13);
            this.lblPPEnd.TabIndex = 10;
            this.lblPPEnd.Text = "11/17/2006";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 38);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(79, 13);
            this.label8.TabIndex = 9;
            this.label8.Text = "Payperiod End:";
            // 
            // lblPPStart
            // 
            this.lblPPStart.AutoSize = true;
            this.lblPPStart.Location = new System.Drawing.Point(94, 19);
            this.lblPPStart.Name = "lblPPStart";
            this.lblPPStart.Size = new System.Drawing.Size(59, 13);
            this.lblPPStart.TabIndex = 8;
            this.lblPPStart.Text = "11/1/2006";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 19);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(82, 13);
            this.label6.TabIndex = 7;
            this.label6.Text = "Payperiod Start:";
            // 
            // lblTotalHoursPayperiod
            // 
            this.lblTotalHoursPayperiod.AutoSize = true;
            this.lblTotalHoursPayperiod.Location = new System.Drawing.Point(293, 19);
            this.lblTotalHoursPayperiod.Name = "lblTotalHoursPayperiod";
            this.lblTotalHoursPayperiod.Size = new System.Drawing.Size(19, 13);
            this.lblTotalHoursPayperiod.TabIndex = 6;
            this.lblTotalHoursPayperiod.Text = "90";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(173, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Hours Total:";
            // 
            // lblTotalHoursWeek
            // 
            this.lblTotalHoursWeek.AutoSize = true;
            this.lblTotalHoursWeek.Location = new System.Drawing.Point(279, 19);
            this.lblTotalHoursWeek.Name = "lblTotalHoursWeek";
            this.lblTotalHoursWeek.Size = new System.Drawing.Size(19, 13);
            this.lblTotalHoursWeek.TabIndex = 4;
            this.lblTotalHoursWeek.Text = "78";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(159, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Hours Total:";
            // 
            // btnPrint
            // 
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnPrint.Location = new System.Drawing.Point(178, 546);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 29;
            this.btnPrint.Text = "&Print";
            this.btnPrint.Visible = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnExport
            // 
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnExport.Location = new System.Drawing.Point(429, 530);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.TabIndex = 30;
            this.btnExport.Text = "&Export";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // lblWeekEnd
            // 
            this.lblWeekEnd.AutoSize = true;
            this.lblWeekEnd.Location = new System.Drawing.Point(76, 38);
            this.lblWeekEnd.Name = "lblWeekEnd";
            this.lblWeekEnd.Size = new System.Drawing.Size(65, 13);
            this.lblWeekEnd.TabIndex = 14;
            this.lblWeekEnd.Text = "11/17/2006";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 38);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(61, 13);
            this.label10.TabIndex = 13;
            this.label10.Text = "Week End:";
            // 
            // lblWeekStart
            // 
            this.lblWeekStart.AutoSize = true;
            this.lblWeekStart.Location = new System.Drawing.Point(76, 19);
            this.lblWeekStart.Name = "lblWeekStart";
            this.lblWeekStart.Size = new System.Drawing.Size(59, 13);
            this.lblWeekStart.TabIndex = 12;
            this.lblWeekStart.Text = "11/1/2006";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 19);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(64, 13);
            this.label12.TabIndex = 11;
            this.label12.Text = "Week Start:";
            // 
            // btnPrevWeek
            // 
            this.btnPrevWeek.Image = ((System.Drawing.Image)(resources.GetObject("btnPrevWeek.Image")));
            this.btnPrevWeek.Location = new System.Drawing.Point(323, 24);
            this.btnPrevWeek.Name = "btnPrevWeek";
            this.btnPrevWeek.Size = new System.Drawing.Size(32, 32);
            this.btnPrevWeek.TabIndex = 26;
            this.btnPrevWeek.Click += new System.EventHandler(this.btnPrevWeek_Click);
            // 
            // btnNextWeek
            // 
            this.btnNextWeek.Image = ((System.Drawing.Image)(resources.GetObject("btnNextWeek.Image")));
            this.btnNextWeek.Location = new System.Drawing.Point(361, 24);
            this.btnNextWeek.Name = "btnNextWeek";
            this.btnNextWeek.Size = new System.Drawing.Size(32, 32);
            this.btnNextWeek.TabIndex = 27;
            this.btnNextWeek.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnNextWeek.Click += new System.EventHandler(this.btnNextWeek_Click);
            // 
            // lblEmployeeStatus
            // 
            this.lblEmployeeStatus.AutoSize = true;
            this.lblEmployeeStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmployeeStatus.Location = new System.Drawing.Point(12, 9);
            this.lblEmployeeStatus.Name = "lblEmployeeStatus";
            this.lblEmployeeStatus.Size = new System.Drawing.Size(87, 13);
            this.lblEmployeeStatus.TabIndex = 31;
            this.lblEmployeeStatus.Text = "**Employee ...";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.lblTotalProjectHoursPayperiod);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.lblPPStart);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.lblPPEnd);
            this.groupBox2.Controls.Add(this.lblTotalHoursPayperiod);
            this.groupBox2.Controls.Add(this.btnPrevPayPeriod);
            this.groupBox2.Controls.Add(this.btnNextPayPeriod);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new System.Drawing.Point(15, 34);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(407, 64);
            this.groupBox2.TabIndex = 32;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Pay Period";
            this.groupBox2.UseCompatibleTextRendering = true;
            this.groupBox2.Enter += new System.EventHandler(this.groupBox2_Enter);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(173, 38);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(104, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "Project  Hours Total:";
            // 
            // lblTotalProjectHoursPayperiod
            // 
            this.lblTotalProjectHoursPayperiod.AutoSize = true;
            this.lblTotalProjectHoursPayperiod.Location = new System.Drawing.Point(293, 38);
            this.lblTotalProjectHoursPayperiod.Name = "lblTotalProjectHoursPayperiod";
            this.lblTotalProjectHoursPayperiod.Size = new System.Drawing.Size(19, 13);
            this.lblTotalProjectHoursPayperiod.TabIndex = 14;
            this.lblTotalProjectHoursPayperiod.Text = "78";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.lblTotalProjectHoursWeek);
            this.groupBox3.Controls.Add(this.btnNextWeek);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.lblTotalHoursWeek);
            this.groupBox3.Controls.Add(this.btnPrevWeek);
            this.groupBox3.Controls.Add(this.lblWeekStart);
            this.groupBox3.Controls.Add(this.lblWeekEnd);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Location = new System.Drawing.Point(428, 34);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(402, 64);
            this.groupBox3.TabIndex = 33;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Week";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(159, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(98, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Project Hours Total";
            // 
            // lblTotalProjectHoursWeek
            // 
            this.lblTotalProjectHoursWeek.AutoSize = true;
            this.lblTotalProjectHoursWeek.Location = new System.Drawing.Point(279, 39);
            this.lblTotalProjectHoursWeek.Name = "lblTotalProjectHoursWeek";
            this.lblTotalProjectHoursWeek.Size = new System.Drawing.Size(19, 13);
            this.lblTotalProjectHoursWeek.TabIndex = 12;
            this.lblTotalProjectHoursWeek.Text = "78";
            // 
            // btnRefresh
            // 
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnRefresh.Location = new System.Drawing.Point(348, 530);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 34;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(519, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(311, 13);
            this.label4.TabIndex = 35;
            this.label4.Text = "* Daily, Weekly and Pay Period totals include paid absence time.";
            this.label4.Click += new System.EventHandler(this.label4_Click);
            // 
            // WaspPunchViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(847, 564);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.lblEmployeeStatus);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnHelp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "WaspPunchViewer";
            this.ShowInTaskbar = false;
            this.Text = "WaspPunchViewer";
            this.Load += new System.EventHandler(this.WaspPunchViewer_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridEX2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridEX3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX4)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Replaces the designer captions with localized text before any data is shown. The tab
        /// loaders later overwrite the employee label with the employee's name.
        /// </summary>
        private void LoadLanguageStrings()
        {
            btnHelp.Text = WtLanguageStrings.BTNHELP;
            btnClose.Text = WtLanguageStrings.BTN_CLOSE;
            tabPage1.Text = WtLanguageStrings.FORM3_TAB1;
            tabPage2.Text = WtLanguageStrings.FORM3_TAB2;
            lblEmployeeStatus.Text = WtLanguageStrings.FORM3_LBL_EMPLOYEE;
            this.Text = WtLanguageStrings.FORM3_WEEK_OF;
        }

        private void LoadPayperiodSettings()
        {
            try
            {
                // Offset 0 is the period the form opens in, which is why Load leaves the
                // next-period button disabled.
                m_nPayPeriod = 0;
                m_RemoteObject.GetPayPeriod(0, ref m_dtPayPeriodStart, ref m_dtPayPeriodEnds);
                TimeSpan ts = m_dtPayPeriodEnds-m_dtPayPeriodStart;
                // Inclusive day count: an end 13 days after the start gives ts.Days = 13 and a
                // length of 14.
                m_nPayPeriodLen = ts.Days + 1;
                lblPPStart.Text = m_dtPayPeriodStart.ToShortDateString();
                lblPPEnd.Text = m_dtPayPeriodEnds.ToShortDateString();
            }
            catch (Exception e1)
            {
                // A failure is only logged, so the bounds stay MinValue, the length stays 0 and
                // startup continues.
                PelmeviaLogger.Log(WtLogLevel.Error, e1.Message);
            }
        }

        private void WaspPunchViewer_Load(object sender, System.EventArgs e)
        {
            try
            {
                // The wait cursor and suspended layout cover the whole startup, and finally
                // restores both even when startup fails.
                Cursor = Cursors.WaitCursor;
                SuspendLayout();

                CenterToParent();
                Icon = WtIcons.App;
                LoadLanguageStrings();

                // Applies shared defaults to all four grids; SetupWeekGrid and SetupTotalsGrid
                // later rebind and reconfigure each one.
                GridHelper.SetDefaultGridSettings(gridEX1);
                GridHelper.SetDefaultGridSettings(gridEX2);
                GridHelper.SetDefaultGridSettings(gridEX3);
                GridHelper.SetDefaultGridSettings(gridEX4);

                gridEX1.RecordNavigator = false;
                gridEX2.RecordNavigator = false;
                gridEX3.RecordNavigator = false;
                gridEX4.RecordNavigator = false;


                // The form starts on today in the offset-0 period, so there is nothing later to
                // move to and both next buttons start disabled.
                m_dtDayOfWeek = DateTime.Today;
                btnNextPayPeriod.Enabled = false;
                btnNextWeek.Enabled = false;

                // Filled in DayOfWeek order so that (int)DayOfWeek indexes the array directly.
                m_sWeekDays[0] = WtLanguageStrings.DAY_SUNDAY;
                m_sWeekDays[1] = WtLanguageStrings.DAY_MONDAY;
                m_sWeekDays[2] = WtLanguageStrings.DAY_TUESDAY;
                m_sWeekDays[3] = WtLanguageStrings.DAY_WEDNESDAY;
                m_sWeekDays[4] = WtLanguageStrings.DAY_THURSDAY;
                m_sWeekDays[5] = WtLanguageStrings.DAY_FRIDAY;
                m_sWeekDays[6] = WtLanguageStrings.DAY_SATURDAY;

                WaspPunchGlobal global = new WaspPunchGlobal();
                m_RemoteObject = global.remoteObject();

                // A null proxy means the service is unreachable; the user is told and the form is
                // closed.
                if(m_RemoteObject == null)
                {
                    MessageBox.Show("Could not connect to WaspTime Server Service. Exiting PCPunch.", "PCPunch Error");
                    Close();
                }

                // The pay period bounds must be loaded before ShowData, which enables the week
                // buttons by comparing the week's edges with them.
                LoadPayperiodSettings();

                ShowData();
                // Leaves the flag cleared so that switching tabs right after startup does not
                // fetch again.
                Dirty = false;
            }
            catch(Exception ex)
            {
                // Any startup exception is shown, logged and closes the form.
                MessageBox.Show(ex.Message,WtLanguageStrings.ERROR_ERROR,MessageBoxButtons.OK, MessageBoxIcon.Error);
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
                Close();
            }
            finally
            {
                Cursor = Cursors.Default;
                ResumeLayout();
            }
        }

        private void ShowData()
        {
            try
            {
                // m_nStartIndex becomes the Sunday-based index of the selected day, found by its
                // localized name.
                string dayOfWeek = m_sWeekDays[(int)m_dtDayOfWeek.DayOfWeek];

                // If two localized names were equal, the first match would win.
                for(int i=0; i < 7; i++)
                    if(dayOfWeek == m_sWeekDays[i])
                    {
                        m_nStartIndex = i;
                        break;
                    }

                // The first weekday is read from the service on every ShowData call, so a changed
                // server setting takes effect at the next navigation.
                WaspPunchGlobal global = new WaspPunchGlobal();
                PelmeviaTimeRemoteInterface remoteObject = global.remoteObject();
                m_nSys1stDay = remoteObject.GetSys1stDay();
                int nStart = m_nSys1stDay;
                // A negative index from the service is clamped to 0, Sunday, so that it can index
                // m_sWeekDays.
                if(nStart<0)
                    nStart=0;

                // diff is how many days the reference date lies after the week's first day, from 0
                // to 6. Example: Wednesday (3) with a Monday start (1) gives 2, and with a
                // Saturday start (6) it gives -3, which wraps to 4.
                int diff = m_nStartIndex - m_nSys1stDay;
                if(diff<0)
                    diff += 7;

                // Rotates the names starting from the first weekday and assigns consecutive dates
                // starting at the reference date minus diff, so the week always contains the
                // reference date. For a Wednesday with a Monday start, index 0 is the Monday two
                // days earlier and index 6 is the following Sunday.
                for(int i=0; i < 7; i++)
                {
                    m_sDaysOfSelectedWeek[i] = m_sWeekDays[nStart];
                    m_sDatesOfSelectedWeek[i] = m_dtDayOfWeek.AddDays(i-diff);
                    nStart++;
                    if(nStart==7)
                        nStart=0;
                }

                lblWeekStart.Text = m_sDatesOfSelectedWeek[0].ToShortDateString();
                lblWeekEnd.Text = m_sDatesOfSelectedWeek[6].ToShortDateString();
                // The pay period labels are refreshed here because navigation may have loaded a
                // different period.
                lblPPStart.Text = m_dtPayPeriodStart.ToShortDateString();
                lblPPEnd.Text = m_dtPayPeriodEnds.ToShortDateString();

                // The week arrays above must be filled before this call, because both loaders read
                // them; grids are reloaded only while Dirty is set.
                ShowTimeData();

                // Anchors the reference date to the week start so that plus or minus seven days
                // always lands on another week start.
                m_dtDayOfWeek = m_sDatesOfSelectedWeek[0];

                // A week button is disabled only when the week edge falls exactly on the pay
                // period edge. A week that straddles an edge leaves the button enabled, and the
                // click handlers then step into the neighbouring period.
                if(m_sDatesOfSelectedWeek[6].Date == m_dtPayPeriodEnds.Date)
                    btnNextWeek.Enabled = false;
                else
                    btnNextWeek.Enabled = true;

                if(m_sDatesOfSelectedWeek[0].Date == m_dtPayPeriodStart.Date)
                    btnPrevWeek.Enabled = false;
                else
                    btnPrevWeek.Enabled = true;
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, WtLanguageStrings.ERROR_ERROR, 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
                Close();
            }
        }


        private void ShowTimeData()
        {
            try
            {
                // Both tabs load together, so after one fetch a tab switch shows the grids already
                // filled until something sets Dirty again.
                if (Dirty)
                {
                    Cursor = Cursors.WaitCursor;
                    SuspendLayout();

                    ShowTimeData1();
                    ShowTimeData2();

                    // The flag is cleared even when a loader reported its own error, because the
                    // loaders catch and do not rethrow.
                    Dirty = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, WtLanguageStrings.ERROR_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
                Close();
            }
            finally
            {
                Cursor = Cursors.Default;
                ResumeLayout();
            }
        }


        private void ShowTimeData1()
        {
            try
            {
                WaspPunchGlobal global = new WaspPunchGlobal();
                PelmeviaTimeRemoteInterface remoteObject = global.remoteObject();
                // The label is built with a fixed English prefix, replacing the localized caption
                // set in LoadLanguageStrings.
                lblEmployeeStatus.Text = "Employee: " + EmployeeName;

                DataTable dt = new DataTable();

                // A fresh table with 14 string columns, two per day: punch type and punch time.
                SetupWeekGrid(ref gridEX1, ref dt, WtLanguageStrings.LBL_IN_OUT.Replace(":",""), WtLanguageStrings.LBL_PUNCH_TIME, m_sDaysOfSelectedWeek, m_sDatesOfSelectedWeek);

                // max_nrow stays 0 in this method, so each day's punches are placed from row 0
                // downwards.
                int max_nrow=0;	// max total rows;
                int n_counter=-1;
                int nrows = 0;
                int n_row_of_day =0;

                DateTime dtWeekStart = m_sDatesOfSelectedWeek[0];
                DateTime dtWeekEnd = m_sDatesOfSelectedWeek[6];

                JobPunchHistory[] history = remoteObject.GetWeeklyJobPunches(m_sEmployeeBadgeNumber, dtWeekStart, dtWeekEnd);
                // Counts punches per day by shift date. n_counter rises only when a day has more
                // punches than any earlier day, so it ends as the largest single-day count minus
                // 1. Example: 3 punches on Monday and 5 on Tuesday leave n_counter at 4.
                for(int i=0; i < 7; i++)
                {
                    DateTime dtDate = m_sDatesOfSelectedWeek[i];
                    if(history != null)
                    {
                        n_row_of_day = 0;
                        foreach(JobPunchHistory h in history)
                        {
                            if(h != null && h.dtShiftDate.Date == dtDate.Date)
                            {
                                n_row_of_day++;
                                if(n_counter < max_nrow+n_row_of_day-1)
                                    n_counter++;
                            }
                        }
                    }
                }

                nrows = n_counter + 1;

                // At least 21 rows are shown, so a week whose busiest day has 5 punches still gets
                // 21 rows.
                if(nrows<21)
                    nrows = 21;

                // Placeholder array; InitDataRows replaces it with nrows rows of 14 empty strings.
                object[] rows = new object[1];
                InitDataRows(nrows, ref rows);

                int i_row;
                // Day i writes into column i*2 (punch type) and column i*2+1 (short time), one row
                // per punch in the order the service returned them. Punches are matched on
                // dtShiftDate, so a punch appears under its shift date even when dtPunchDate
                // differs.
                for(int i=0; i < 7; i++)
                {
                    DateTime dtDate = m_sDatesOfSelectedWeek[i];

                    if(history != null)
                    {
                        i_row = max_nrow-1;
                        foreach(JobPunchHistory h in history)
                        {
                            if(h != null && h.dtShiftDate.Date == dtDate.Date)
                            {
                                i_row++;
                                object[] r = (object[])rows[i_row];
                                r[i*2] = h.sPunchType.ToString();
                                r[i*2+1] = h.dtPunchDate.ToShortTimeString();	
                            }
                        }
                    }
                }

                // Appends the rows to the table that SetupWeekGrid bound to gridEX1.
                ShowRows(ref gridEX1, ref dt, rows);

                DataTable dtTotals = new DataTable();

                SetupTotalsGrid(ref gridEX2, ref dtTotals, WtLanguageStrings.LBL_DAILY_TOTAL, m_sDaysOfSelectedWeek);

                // The single totals row: hours go into the even cells under each day, and the odd
                // cells stay unset.
                object[] r1 = new object [14];

                // The service reports minutes; dividing by 60 and rounding to two places turns 485
                // minutes into 8.08 hours.
                decimal min_per_hour = 60;

				// Daily totals are used only when exactly seven entries come back; otherwise the
				// totals row stays empty.
				EmployeeHours[] dailyHours = remoteObject.GetEmployeeWeeklyHours(m_sEmployeeBadgeNumber, dtWeekStart, dtWeekEnd);
                if(dailyHours !=null && dailyHours.Length == 7)
                {
                    for(int i=0; i < 7; i++)
                    {
                        DateTime dtDate = m_sDatesOfSelectedWeek[i];

						if(dailyHours != null)
						{
							foreach(EmployeeHours h in dailyHours)
							{
								if(h != null && h.dtPunchDate.Date == dtDate.Date)
								{
									// Worked time is regular + OT + OT2 + CaPlus minutes. If
									// several entries share a date, each one overwrites the cell
									// and the last one wins.
									int nMinutesWorked = h.nTotalRegular + h.nTotalOT + h.nTotalOT2 + h.nTotalCaPlus;
									decimal nHoursWorked = Math.Round( (decimal)nMinutesWorked/min_per_hour, 2);
									r1[i*2] = string.Format("{0:0.00}", nHoursWorked);
								}
							}
						}
                    }
                }

                dtTotals.Rows.Add(r1);

                // The week total is taken from the first returned entry only; when nothing is
                // returned the label shows 0.00.
                EmployeeHours[] weeklyHours = remoteObject.GetEmployeeWeeklyTotals(m_sEmployeeBadgeNumber, dtWeekStart, dtWeekEnd);

                if(weeklyHours != null && weeklyHours.Length >0)
                {
                    int nMinutesWorked = weeklyHours[0].nTotalRegular + weeklyHours[0].nTotalOT + weeklyHours[0].nTotalOT2 + weeklyHours[0].nTotalCaPlus;
                    decimal nHoursWorked = Math.Round( (decimal)nMinutesWorked/min_per_hour, 2);
                    lblTotalHoursWeek.Text = string.Format("{0:0.00}", nHoursWorked);
                }
                else
                    lblTotalHoursWeek.Text = string.Format("{0:0.00}", 0);

                // Queried with the stored period bounds rather than the displayed week, so this
                // total is the same for every week of the period.
                EmployeeHours[] ppHours = remoteObject.GetEmployeePayPeriodTotals(m_sEmployeeBadgeNumber, m_dtPayPeriodStart, m_dtPayPeriodEnds);

                if(ppHours != null && ppHours.Length >0)
                {
                    int nMinutesWorked = ppHours[0].nTotalRegular + ppHours[0].nTotalOT + ppHours[0].nTotalOT2 + ppHours[0].nTotalCaPlus;
                    decimal nHoursWorked = Math.Round( (decimal)nMinutesWorked/min_per_hour, 2);
                    lblTotalHoursPayperiod.Text = string.Format("{0:0.00}", nHoursWorked);
                }
                else
                    lblTotalHoursPayperiod.Text = string.Format("{0:0.00}", 0);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, WtLanguageStrings.ERROR_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
                Close();
            }
        }


        private void ShowTimeData2()
        {
            try
            {
                WaspPunchGlobal global = new WaspPunchGlobal();
                PelmeviaTimeRemoteInterface remoteObject = global.remoteObject();
                lblEmployeeStatus.Text = "Employee: " + EmployeeName;

                DataTable dt = new DataTable();

                // Second-tab table: job number and hours per day, with colons and ampersands
                // stripped from the localized caption.
                SetupWeekGrid(ref gridEX4, ref dt, WtLanguageStrings.LBL_JOB_NUMBER.Replace(":","").Replace("&",""), WtLanguageStrings.LBL_PUNCH_HOURS, m_sDaysOfSelectedWeek, m_sDatesOfSelectedWeek);

                int max_nrow=0;	// max total rows;
                int n_counter=-1;
                int nrows = 0;
                int n_row_of_day =0;

                DateTime dtWeekStart = m_sDatesOfSelectedWeek[0];
                DateTime dtWeekEnd = m_sDatesOfSelectedWeek[6];

                // In order to get 24 hours correctly, I had to go an extra day
                JobPunchHistory[] history = remoteObject.GetWeeklyJobHours(m_sEmployeeBadgeNumber,
                    dtWeekStart, dtWeekEnd.AddDays(1));
                // Uses the same row-count rule as the punch tab but matches on dtPunchDate.
                // Entries dated on the extra fetched day never match, because only the seven week
                // dates are compared.
                for(int i=0; i < 7; i++)
                {
                    DateTime dtDate = m_sDatesOfSelectedWeek[i];
                    if(history != null)
                    {
                        n_row_of_day = 0;
                        foreach(JobPunchHistory h in history)
                        {
                            if(h != null && h.dtPunchDate.Date == dtDate.Date)
                            {
                                n_row_of_day++;
                                if(n_counter < max_nrow+n_row_of_day-1)
                                    n_counter++;
                            }
                        }
                    }
                }

                nrows = n_counter + 1;

                if(nrows<21)
                    nrows = 21;

                object[] rows = new object[1];
                InitDataRows(nrows, ref rows);

                // Per-day job hour sums, accumulated while the rows are placed.
                double[] dailyHours = new double[7];
                int i_row;
                for(int i=0; i < 7; i++)
                {
                    DateTime dtDate = m_sDatesOfSelectedWeek[i];
                    dailyHours[i] = 0;
                    if(history != null)
                    {
                        i_row = max_nrow-1;
                        foreach(JobPunchHistory h in history)
                        {
                            if(h != null && h.dtPunchDate.Date == dtDate.Date)
                            {
                                i_row++;
                                object[] r = (object[])rows[i_row];
                                r[i*2] = h.sJobNumber;
                                // N2 formats with the current culture, so 7.5 shows as 7.50.
                                r[i*2+1] = h.dPunchHours.ToString("N2");	
                                dailyHours[i] += h.dPunchHours;
                            }
                        }
                    }
                }

                ShowRows(ref gridEX4, ref dt, rows);

                DataTable dtTotals = new DataTable();

                SetupTotalsGrid(ref gridEX3, ref dtTotals, WtLanguageStrings.LBL_DAILY_TOTAL, m_sDaysOfSelectedWeek);

                object[] r1 = new object [14];

                double totalWeeklyHours = 0;
                // Only days with a positive sum get a totals cell; days with no hours stay blank
                // instead of showing 0.00.
                for(int i=0; i < 7; i++)
                {
                    if(dailyHours[i]>0)
                    {
                        totalWeeklyHours += dailyHours[i];
                        r1[i*2] = dailyHours[i].ToString("N2");

                        // A day with 24 or more job hours, such as 10.5 + 14 = 24.5, turns that
                        // totals column red and bold.
                        if(dailyHours[i] >= 24)
                        {
                            gridEX3.RootTable.Columns[i*2].CellStyle.ForeColor = Color.Red;
                            gridEX3.RootTable.Columns[i*2].CellStyle.FontBold = Janus.Windows.GridEX.TriState.True;
                        }
                    }
                }
                dtTotals.Rows.Add(r1);

                // The week's project total is the sum of the displayed day sums, so it matches the
                // totals row.
                lblTotalProjectHoursWeek.Text = string.Format("{0:0.00}", totalWeeklyHours);

                // Pay period project hours are fetched for the stored bounds and summed day by day
                // from start to end inclusive, so entries dated outside those days are not
                // counted.
                double totalPPhours = 0;
                JobPunchHistory[] pphistory = remoteObject.GetWeeklyJobHours(m_sEmployeeBadgeNumber,
                    m_dtPayPeriodStart,	m_dtPayPeriodEnds);
                for(DateTime dtDate = m_dtPayPeriodStart; dtDate <= m_dtPayPeriodEnds; dtDate = dtDate.AddDays(1))
                {
                    if(pphistory != null)
                    {
                        foreach(JobPunchHistory h in pphistory)
                        {
                            if(h != null && h.dtPunchDate.Date == dtDate.Date)
                            {
                                totalPPhours += h.dPunchHours;
                            }
                        }
                    }
                }
                lblTotalProjectHoursPayperiod.Text = string.Format("{0:0.00}", totalPPhours);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, 
                    WtLanguageStrings.ERROR_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
                Close();
            }
        }


        private void btnClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void btnNextWeek_Click(object sender, System.EventArgs e)
        {
            try
            {
                Dirty = true;
                // m_dtDayOfWeek holds the current week start, so this yields the next week's first
                // date.
                m_dtDayOfWeek = m_dtDayOfWeek.AddDays(7);

                // These button states are provisional; ShowData sets both week buttons again from
                // the new week's edges.
                if(m_dtDayOfWeek.AddDays(7) > m_dtPayPeriodEnds) 
                    btnNextWeek.Enabled = false;
                btnPrevWeek.Enabled = true;


                // If the current week already reaches past the period end, the new week starts in
                // the next period. The offset therefore moves up and the new bounds are fetched
                // before ShowData; back at offset 0 there is no later period left.
                if(m_sDatesOfSelectedWeek[0].AddDays(7) > m_dtPayPeriodEnds)
                {
                    m_nPayPeriod++;
                    m_RemoteObject.GetPayPeriod(m_nPayPeriod, ref m_dtPayPeriodStart, ref m_dtPayPeriodEnds);

                    if(m_nPayPeriod == 0) 
                        btnNextPayPeriod.Enabled = false;
                }
                ShowData();
            }
            catch (Exception ex)
            {
                // Errors are only logged, and any state changed before the failure is kept.
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
            }
        }

        private void btnPrevWeek_Click(object sender, System.EventArgs e)
        {
            try
            {
                Dirty = true;
                m_dtDayOfWeek = m_dtDayOfWeek.AddDays(-7);

                // Provisional state that ShowData replaces after loading the week.
                if(m_dtDayOfWeek.AddDays(-7) < m_dtPayPeriodStart) 
                    btnPrevWeek.Enabled = false;

                btnNextWeek.Enabled = true;

                // Mirror of the next-week case: when the week one step back ends before the period
                // start, the previous period is loaded. The next-period button is re-enabled while
                // the offset is negative.
                if(m_sDatesOfSelectedWeek[6].AddDays(-7) < m_dtPayPeriodStart)
                {
                    m_nPayPeriod--;
                    m_RemoteObject.GetPayPeriod(m_nPayPeriod, ref m_dtPayPeriodStart, ref m_dtPayPeriodEnds);
                    if(m_nPayPeriod <0) 
                        btnNextPayPeriod.Enabled = true;
                }

                ShowData();
            }
            catch (Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
            }
        }

        private void btnNextPayPeriod_Click(object sender, System.EventArgs e)
        {
            try
            {
                Dirty = true;
                // Moves forward only while an earlier period is shown; at offset 0 the click just
                // sets Dirty.
                if(m_nPayPeriod <0)
                {
                    m_nPayPeriod++;
                    if(m_nPayPeriod == 0)
                        btnNextPayPeriod.Enabled = false;
                    m_RemoteObject.GetPayPeriod(m_nPayPeriod, ref m_dtPayPeriodStart, ref m_dtPayPeriodEnds);

                    // Shows the week containing the new period's first day.
                    m_dtDayOfWeek = m_dtPayPeriodStart;

                    ShowData();
                }
            }
            catch (Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
            }
        }

        private void btnPrevPayPeriod_Click(object sender, System.EventArgs e)
        {
            try
            {
                Dirty = true;
                // The offset has no lower bound; each click asks the service for one more period
                // back.
                m_nPayPeriod--;
                if(m_nPayPeriod<0) 
                    btnNextPayPeriod.Enabled = true;

                m_RemoteObject.GetPayPeriod(m_nPayPeriod, ref m_dtPayPeriodStart, ref m_dtPayPeriodEnds);

                m_dtDayOfWeek = m_dtDayOfWeek.AddDays(-m_nPayPeriodLen);
                // The week shown is the one containing the period start, aligned to the first
                // weekday by ShowData.
                m_dtDayOfWeek = m_dtPayPeriodStart;


                ShowData();
            }
            catch (Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
            }
        }

        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Prints only the active tab's main grid, not its totals grid.
                if(m_nCurrentTab == 1)
                    gridEX1.PrintGrid();
                else
                    gridEX4.PrintGrid();
            }
            catch (Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
            }
        }

        private void ExportWeek()
        {
            try
            {
                // The first grid's save dialog serves both tabs; replacing an existing file asks
                // first, and a new file needs no confirmation.
                gridEX1.fdFileSave.OverwritePrompt = true;
                gridEX1.fdFileSave.CreatePrompt = false;
                gridEX1.fdFileSave.CheckFileExists = false;

                if (gridEX1.fdFileSave.ShowDialog(this) == DialogResult.OK)
                {
                    System.IO.StreamWriter outf = new System.IO.StreamWriter(gridEX1.fdFileSave.FileName);				// get stream of selected file

                    System.Text.StringBuilder str = new System.Text.StringBuilder();
                    // The first line pairs each day name with its date in 14 comma-separated
                    // fields: Monday, then its date, then Tuesday, then its date, and so on.
                    for(int i=0; i<7; i++)
                    {
                        if(i>0)
                            str.Append(",");
                        str.Append(m_sDaysOfSelectedWeek[i] + "," + m_sDatesOfSelectedWeek[i].ToShortDateString());
                    }
                    outf.WriteLine(str.ToString());

                    // Next come the active tab's column headers and rows, followed by its totals
                    // row, all in the same file.
                    if(m_nCurrentTab == 1)
                    {
                        gridEX1.GridColumnsHeadersToCSV(outf, true);
                        gridEX1.GridRowsToCSV(outf, true);
                        gridEX2.GridRowsToCSV(outf, false);
                    }
                    else
                    {
                        gridEX4.GridColumnsHeadersToCSV(outf, true);
                        gridEX4.GridRowsToCSV(outf, true);
                        gridEX3.GridRowsToCSV(outf, false);
                    }

                    outf.Flush();
                    outf.Close();				// close the file
                }
            }
            catch (Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnExport_Click(object sender, System.EventArgs e)
        {
            try
            {
                ExportWeek();
            }
            catch (Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
            }
        }

        private void btnRefresh_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Forces a fetch for the same week and period; ShowData recomputes the week from
                // its own first date, so the week does not move.
                Dirty = true;
                ShowData();
                Dirty = false;
            }
            catch (Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
            }
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            bool bResult = false;

            // Escape closes the form and F1 opens help without calling the base; every other key
            // falls through to normal dialog handling.
            if(keyData == Keys.Escape)
            {
                btnClose_Click(null, null);
                bResult = true;
            }
            else if(keyData == Keys.F1)
            {
                bResult = true;
                btnHelp_Click(null, null);
            }
            
            if(!bResult) 
                bResult = base.ProcessDialogKey(keyData);
            
            return bResult;
        }

        private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // SelectedIndex 0 or 1 becomes tab number 1 or 2. Data is loaded only if Dirty, so
                // a switch right after a load shows the grids already filled.
                m_nCurrentTab = tabControl1.SelectedIndex+1;
                ShowTimeData();
            }
            catch (Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
            }
        }

        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Errors from opening help are only logged.
                PelmeviaHelp.ShowHelpTopic(5);
            }
            catch(Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
            }
        }

        #region Grid Methods
        
        private void ShowRows(ref WtListGrid.WtListGrid gridEX1, ref DataTable dt, object[] rows)
        {
            try
            {
                // Each entry must be an object[] whose values match the table's 14 columns; rows
                // are appended in array order.
                for(int i=0; i < rows.Length; i++)
                {
                    object[] r = (object[])rows[i];
                    dt.Rows.Add(r);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, 
                    WtLanguageStrings.ERROR_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
                Close();
            }
        }

        private void InitDataRows(int nrows, ref object[] rows)
        {
            try
            {
                // Replaces the caller's array. Each row has 14 cells, two per day, preset to empty
                // strings so that unfilled cells show blank.
                rows = new object[nrows];

                for(int i= 0; i < nrows; i++)
                {
                    object[] r = new object [14];
                    for(int j=0; j < 14; j++)
                        r[j] = "";
                    rows[i] = r;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, 
                    WtLanguageStrings.ERROR_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
                Close();
            }
        }


        private void SetupWeekGrid(ref WtListGrid.WtListGrid grid, ref DataTable dt, string sCaption1, string sCaption2,
            string[] weekdays, DateTime[] weekdates)
        {
            try
            {
                // Declare the structure of the data source
                dt = new DataTable("ROOT");
                DataColumn dc0 = new DataColumn("Column 0", typeof(System.String));
                DataColumn dc1 = new DataColumn("Column 1", typeof(System.String));
                DataColumn dc2 = new DataColumn("Column 2", typeof(System.String));
                DataColumn dc3 = new DataColumn("Column 3", typeof(System.String));
                DataColumn dc4 = new DataColumn("Column 4", typeof(System.String));
                DataColumn dc5 = new DataColumn("Column 5", typeof(System.String));
                DataColumn dc6 = new DataColumn("Column 6", typeof(System.String));
                DataColumn dc7 = new DataColumn("Column 7", typeof(System.String));
                DataColumn dc8 = new DataColumn("Column 8", typeof(System.String));
                DataColumn dc9 = new DataColumn("Column 9", typeof(System.String));
                DataColumn dc10 = new DataColumn("Column 10", typeof(System.String));
                DataColumn dc11 = new DataColumn("Column 11", typeof(System.String));
                DataColumn dc12 = new DataColumn("Column 12", typeof(System.String));
                DataColumn dc13 = new DataColumn("Column 13", typeof(System.String));

                dt.Columns.Add(dc0);
                dt.Columns.Add(dc1);
                dt.Columns.Add(dc2);
                dt.Columns.Add(dc3);
                dt.Columns.Add(dc4);
                dt.Columns.Add(dc5);
                dt.Columns.Add(dc6);
                dt.Columns.Add(dc7);
                dt.Columns.Add(dc8);
                dt.Columns.Add(dc9);
                dt.Columns.Add(dc10);
                dt.Columns.Add(dc11);
                dt.Columns.Add(dc12);
                dt.Columns.Add(dc13);

                // Binding and then retrieving the structure creates one grid column per table
                // column; the column sets below look these up by name.
                grid.SetDataBinding(dt, "");
                grid.RetrieveStructure();
                grid.AutoSizeColumns();
                grid.ColumnAutoResize = true;
                grid.RecordNavigator = false;

                grid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
                grid.AllowColumnDrag = false;
                grid.AllowDrop = false;
                grid.AllowGroupingMenu = false;
                grid.AutomaticSort = false;

                grid.RootTable.CellLayoutMode = Janus.Windows.GridEX.CellLayoutMode.UseColumnSets;
                // Four header lines fit the caption's blank line, day name, second blank line and
                // date.
                grid.RootTable.ColumnSetHeaderLines = 4;

                grid.RootTable.ColumnSetRowCount = 1;

                Janus.Windows.GridEX.GridEXColumnSet cs = null;

                // One column set per entry in weekdays, holding columns 2i and 2i+1 side by side
                // in a single row; callers pass seven days so that all 14 columns are used.
                for(int i=0; i < weekdays.Length; i++)
                {
                    cs = grid.RootTable.ColumnSets.Add();		//Days of the week
                    cs.Caption = "\r\n" + weekdays[i] + "\r\n\r\n" + weekdates[i].ToShortDateString();
                    cs.HeaderStyle.FontBold = Janus.Windows.GridEX.TriState.True;
                    cs.HeaderStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                    cs.ColumnCount = 2;		// number of columns objects on that day of the week.

                    string cColumn = "Column " + (2*i).ToString();		//name of select column
                    string cColumn1 = "Column " + (2*i+1).ToString();		//name of select column

                    cs.Add(grid.RootTable.Columns[cColumn],0,0);		//position of the column on the line
                    cs.Add(grid.RootTable.Columns[cColumn1],0,1);		//position of the column on the line

                    grid.RootTable.Columns[cColumn].Caption = sCaption1;
                    grid.RootTable.Columns[cColumn1].Caption = sCaption2;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, 
                    WtLanguageStrings.ERROR_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
                Close();
            }
        }


        private void SetupTotalsGrid(ref WtListGrid.WtListGrid grid, ref DataTable dt, string sCaption, string[] columnNames) 
        {
            try
            {
                // Declare the structure of the data source
                dt = new DataTable("ROOT");
                // The column names only need to be unique, because the grid columns are addressed
                // by index below and the even indexes are the visible day cells.
                DataColumn dc1 = new DataColumn("Column 1", typeof(System.String));
                DataColumn dc11 = new DataColumn("Column 11", typeof(System.String));
                DataColumn dc2 = new DataColumn("Column 2", typeof(System.String));
                DataColumn dc21 = new DataColumn("Column 21", typeof(System.String));
                DataColumn dc3 = new DataColumn("Column 3", typeof(System.String));
                DataColumn dc31 = new DataColumn("Column 31", typeof(System.String));
                DataColumn dc4 = new DataColumn("Column 4", typeof(System.String));
                DataColumn dc41 = new DataColumn("Column 41", typeof(System.String));
                DataColumn dc5 = new DataColumn("Column 5", typeof(System.String));
                DataColumn dc51 = new DataColumn("Column 51", typeof(System.String));
                DataColumn dc6 = new DataColumn("Column 6", typeof(System.String));
                DataColumn dc61 = new DataColumn("Column 61", typeof(System.String));
                DataColumn dc7 = new DataColumn("Column 7", typeof(System.String));
                DataColumn dc71 = new DataColumn("Column 71", typeof(System.String));

                dt.Columns.Add(dc1);
                dt.Columns.Add(dc11);
                dt.Columns.Add(dc2);
                dt.Columns.Add(dc21);
                dt.Columns.Add(dc3);
                dt.Columns.Add(dc31);
                dt.Columns.Add(dc4);
                dt.Columns.Add(dc41);
                dt.Columns.Add(dc5);
                dt.Columns.Add(dc51);
                dt.Columns.Add(dc6);
                dt.Columns.Add(dc61);
                dt.Columns.Add(dc7);
                dt.Columns.Add(dc71);

                grid.SetDataBinding(dt, "");
                grid.RetrieveStructure();
                grid.AutoSizeColumns();
                grid.ColumnAutoResize = true;
                grid.RecordNavigator = false;

                grid.AllowColumnDrag = false;
                grid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
                grid.AllowDrop = false;
                grid.AllowGroupingMenu = false;
                grid.AutomaticSort = false;

                // Each visible column gets an equal share of the width minus 14 pixels, and the
                // odd columns are hidden; with a width of 819 that is 805 / 7 = 115 pixels.
                for(int i=0; i< 7; i++)
                {
                    grid.RootTable.Columns[i*2].Caption = columnNames[i];
                    grid.RootTable.Columns[i*2].Width = (grid.Width-14)/7;
                    grid.RootTable.Columns[i*2 + 1].Visible = false;
                }
                // The last visible column takes the remainder, 819 - 6 * 115 = 129 pixels, so the
                // row spans the full width.
                grid.RootTable.Columns[12].Width = grid.Width-6*((grid.Width-14)/7);

                // Headers and scroll bars are hidden, leaving only the one totals row under the
                // day columns of the grid above.
                grid.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
                grid.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
                grid.ScrollBars = Janus.Windows.GridEX.ScrollBars.None; 
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, WtLanguageStrings.ERROR_ERROR, 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
                Close();
            }
        }

        #endregion

        /// <summary>
        /// Column sizing is cancelled so that the widths set in the Setup methods keep each totals
        /// cell under its day.
        /// </summary>
        private void gridEX1_SizingColumn(object sender, Janus.Windows.GridEX.SizingColumnEventArgs e)
        {
            e.Cancel = true;
        }

        private void gridEX2_SizingColumn(object sender, Janus.Windows.GridEX.SizingColumnEventArgs e)
        {
            e.Cancel = true;
        }

        private void gridEX4_SizingColumn(object sender, Janus.Windows.GridEX.SizingColumnEventArgs e)
        {
            e.Cancel = true;
        }

        private void gridEX3_SizingColumn(object sender, Janus.Windows.GridEX.SizingColumnEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Dragging columns or column sets is cancelled on every grid, so column i*2 always stays
        /// under day i.
        /// </summary>
        private void gridEX1_DraggingColumn(object sender, Janus.Windows.GridEX.ColumnActionCancelEventArgs e)
        {
            e.Cancel = true;
        }

        private void gridEX1_DraggingColumnSet(object sender, Janus.Windows.GridEX.ColumnSetActionCancelEventArgs e)
        {
            e.Cancel = true;
        }

        private void gridEX1_SizingColumnSet(object sender, Janus.Windows.GridEX.SizingColumnSetEventArgs e)
        {
            e.Cancel = true;
        }

        private void gridEX2_SizingColumnSet(object sender, Janus.Windows.GridEX.SizingColumnSetEventArgs e)
        {
            e.Cancel = true;
        }

        private void gridEX4_SizingColumnSet(object sender, Janus.Windows.GridEX.SizingColumnSetEventArgs e)
        {
            e.Cancel = true;
        }

        private void gridEX3_SizingColumnSet(object sender, Janus.Windows.GridEX.SizingColumnSetEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Moving columns is cancelled for the same reason, on each of the four grids.
        /// </summary>
        private void gridEX1_MovingColumn(object sender, Janus.Windows.GridEX.MovingColumnEventArgs e)
        {
            e.Cancel = true;
        }

        private void gridEX2_MovingColumn(object sender, Janus.Windows.GridEX.MovingColumnEventArgs e)
        {
            e.Cancel = true;
        }

        private void gridEX2_DraggingColumn(object sender, Janus.Windows.GridEX.ColumnActionCancelEventArgs e)
        {
            e.Cancel = true;
        }

        private void gridEX2_DraggingColumnSet(object sender, Janus.Windows.GridEX.ColumnSetActionCancelEventArgs e)
        {
            e.Cancel = true;
        }

        private void gridEX4_MovingColumn(object sender, Janus.Windows.GridEX.MovingColumnEventArgs e)
        {
            e.Cancel = true;
        }

        private void gridEX4_DraggingColumn(object sender, Janus.Windows.GridEX.ColumnActionCancelEventArgs e)
        {
            e.Cancel = true;
        }

        private void gridEX4_DraggingColumnSet(object sender, Janus.Windows.GridEX.ColumnSetActionCancelEventArgs e)
        {
            e.Cancel = true;
        }

        private void gridEX3_DraggingColumn(object sender, Janus.Windows.GridEX.ColumnActionCancelEventArgs e)
        {
            e.Cancel = true;
        }

        private void gridEX3_DraggingColumnSet(object sender, Janus.Windows.GridEX.ColumnSetActionCancelEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// The second tab's totals grid gets the same cancellation, so its cells stay aligned with
        /// gridEX4's day columns.
        /// </summary>
        private void gridEX3_MovingColumn(object sender, Janus.Windows.GridEX.MovingColumnEventArgs e)
        {
            e.Cancel = true;
        }

        private void label4_Click(object sender, System.EventArgs e)
        {
        
        }

        private void groupBox2_Enter(object sender, System.EventArgs e)
        {
        
        }
    }
}
