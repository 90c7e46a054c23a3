/*
 * Starts the desktop client of a time-tracking system. Main keeps a second copy from running with
 * a named mutex, then either shows the main window or, when arguments are given, runs the shared
 * setup and passes the arguments to PECommandLine. Setup connects to a remote time service over
 * TCP, fetches a startup packet with logging, licence and database details, checks the server and
 * database version prefixes and configures the database connection. The Load handler then covers
 * activation, login, window placement, server time zone, first-run totals and menu visibility,
 * while a one-second timer keeps a server clock running locally. Most state lives in the static
 * PelmeviaTime.Members fields, so setup has to finish before login, and login before the time zone
 * and menu steps.
 */
namespace Pelmevia.NorlaNor
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Threading;
    using System.Windows.Forms;
    using ClockSetup;
    using Pelmevia.DataAccess;
    using Pelmevia.Generated;
    using Pelmevia.QBConnect;
    using PelviRix;
    using Pelmevia.Updates;
    using Pelmevia.Utility;
    using Pelmevia.Wizard.ImportExport;
    using Pelmevia.NorlaNor.Rules;

    /// <summary>
    /// Summary description for MainApp.
    /// </summary>
    public class MainApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Named mutex created in Main. It is released at the end of Main whenever this process
        /// went on to run, and a copy that gave up waiting never releases it.
        /// </summary>
        public static Mutex MutApp = null;

        /// <summary>
        /// Is the user logged in?
        /// </summary>
        private static bool m_bLoggedIn = false;

        /// <summary>
        /// The main application window
        /// </summary>
        private static System.Windows.Forms.Form m_frmMain = null;

        #region Control Variables

        /// <summary>
        /// Created and started on the background picture box in MainApp_Load only when the startup
        /// packet does not set IsLORRITOR. Otherwise it stays null.
        /// </summary>
        private Pelmevia.Utility.WtClockenizer m_clockenizer;

        private System.Windows.Forms.MainMenu mainMenu;


        private System.Windows.Forms.ToolTip toolTip;


        /// <summary>
        /// The file menu option
        /// </summary>
        private System.Windows.Forms.MenuItem menuFile;

        private System.Windows.Forms.MenuItem menuUtilities;

        private System.Windows.Forms.MenuItem menuHelpMenu;


        private System.Windows.Forms.MenuItem menuHelp;
        private System.Windows.Forms.MenuItem menuAbout;

        private System.Windows.Forms.MenuItem menuItem8;
        private System.Windows.Forms.MenuItem menuPayroll;
        private System.Windows.Forms.MenuItem menuHolidays;
        private System.Windows.Forms.MenuItem menuSeperator2;
        private System.Windows.Forms.MenuItem menuArchive;
        private System.Windows.Forms.MenuItem menuRestore;
        private System.Windows.Forms.MenuItem menuInvalid;

        #endregion Control Variables

        private System.Windows.Forms.MenuItem menuDatabaseBackup;
        private System.Windows.Forms.MenuItem menuSetup;
        private System.Windows.Forms.MenuItem menuPrintSetup;
        private System.Windows.Forms.MenuItem menuItem28;
        private System.Windows.Forms.MenuItem menuAssistant;

        /// <summary>
        /// The Lock option
        /// </summary>
        private System.Windows.Forms.MenuItem menuLock;

        /// <summary>
        /// The Exit option
        /// </summary>
        private System.Windows.Forms.MenuItem menuExit;

        private System.Windows.Forms.MenuItem menuItem32;
        private System.Windows.Forms.MenuItem menuItem33;
        private System.Windows.Forms.PictureBox pbBackground;
        private System.Windows.Forms.TextBox tbTime;
        /// <summary>
        /// Ticks every 1000 ms, as set in InitializeComponent, and each tick runs UpdateClock.
        /// InitializeClock starts it after licence activation.
        /// </summary>
        private System.Windows.Forms.Timer ClockTimer;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// InitializeDatabase compares this with Substring(0, 3) of the stored SysDbVersion. A
        /// stored "6.10" trims to "6.1" and passes, while "6.2" fails and the client refuses to
        /// start.
        /// </summary>
        private static System.String m_sDatabaseVersion = "6.1";  // Required database version is the first 3 characters
        /// <summary>
        /// AppSetup compares this with the first three characters of the startup packet's
        /// sServerVersion. "4.1.7" trims to "4.1" and passes. A version shorter than three
        /// characters makes Substring throw, and AppSetup's outer catch turns that into a general
        /// setup failure.
        /// </summary>
        private static System.String m_sServerVersion = "4.1";  // Required server version is the first 3 characters
        private System.Windows.Forms.PageSetupDialog pageSetupDialog;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton toolEmployees;
        private System.Windows.Forms.ToolStripButton toolGroups;
        private System.Windows.Forms.ToolStripButton toolTimecards;
        private System.Windows.Forms.ToolStripButton toolClocks;
        private System.Windows.Forms.ToolStripButton toolReports;
        private System.Windows.Forms.MenuItem menuImportExport;
        private System.Windows.Forms.MenuItem menuItem10;
        private System.Windows.Forms.MenuItem menuItem9;
        private System.Windows.Forms.MenuItem menuItem7;
        private System.Windows.Forms.MenuItem menuItem6;
        private System.Windows.Forms.ToolStripButton toolPayroll;
        private System.Windows.Forms.ToolStripButton toolSettings;
        private System.Windows.Forms.MenuItem menuCheckForUpdates;
        private System.Windows.Forms.MenuItem menuDST;
        private System.Windows.Forms.MenuItem menuServerTimeZone;
        private System.Windows.Forms.TextBox tbServerTime;
        private System.Windows.Forms.MenuItem menuApproval;
        private System.Windows.Forms.ToolStripButton toolLists;
        private System.Windows.Forms.MenuItem menuItemSetupEmailAlerts;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuDatabaseRestore;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// These represent server time zone and local time zone
        /// </summary>
        private static Pelmevia.Utility.TimeZoneInfo.TimeZoneInformation m_LocalTimeZone;
        /// <summary>
        /// UpdateTimeZones looks this up in the static time zone table using
        /// Members.m_Globals.SysServerTimeZone as the key. UpdateClock reads its daylight or
        /// standard name for the server time line.
        /// </summary>
        private static Pelmevia.Utility.TimeZoneInfo.TimeZoneInformation m_ServerTimeZone;
        /// <summary>
        /// Holds the offset returned for the server zone minus the one returned for the local zone,
        /// both taken at the moment UpdateTimeZones ran. If those offsets are -5 h and -8 h, this
        /// field is +3 h, and UpdateClock shows a server time of 12:00 as a local 09:00.
        /// </summary>
        private static TimeSpan m_tsServerBiasOffset;
        /// <summary>
        /// Chooses the server zone's daylight or standard name in UpdateClock. It is only
        /// recomputed in UpdateTimeZones, so a change between standard and daylight time while the
        /// client runs shows up only after the server time zone menu is used.
        /// </summary>
        private static bool m_bServerIsDST = false;
        private static bool m_bLocalIsDST = false;


        #region Constructor / Destructor /  Main

        /// <summary>
        /// Default constructor, initializes components
        /// </summary>
        public MainApp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainApp));
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.menuFile = new System.Windows.Forms.MenuItem();
            this.menuPrintSetup = new System.Windows.Forms.MenuItem();
            this.menuServerTimeZone = new System.Windows.Forms.MenuItem();
            this.menuItem28 = new System.Windows.Forms.MenuItem();
            this.menuAssistant = new System.Windows.Forms.MenuItem();
            this.menuCheckForUpdates = new System.Windows.Forms.MenuItem();
            this.menuItem32 = new System.Windows.Forms.MenuItem();
            this.menuLock = new System.Windows.Forms.MenuItem();
            this.menuItem33 = new System.Windows.Forms.MenuItem();
            this.menuExit = new System.Windows.Forms.MenuItem();
            this.menuUtilities = new System.Windows.Forms.MenuItem();
            this.menuPayroll = new System.Windows.Forms.MenuItem();
            this.menuHolidays = new System.Windows.Forms.MenuItem();
            this.menuApproval = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItemSetupEmailAlerts = new System.Windows.Forms.MenuItem();
            this.menuSeperator2 = new System.Windows.Forms.MenuItem();
            this.menuDST = new System.Windows.Forms.MenuItem();
            this.menuArchive = new System.Windows.Forms.MenuItem();
            this.menuRestore = new System.Windows.Forms.MenuItem();
            this.menuItem10 = new System.Windows.Forms.MenuItem();
            this.menuInvalid = new System.Windows.Forms.MenuItem();
            this.menuItem9 = new System.Windows.Forms.MenuItem();
            this.menuDatabaseBackup = new System.Windows.Forms.MenuItem();
            this.menuDatabaseRestore = new System.Windows.Forms.MenuItem();
            this.menuItem7 = new System.Windows.Forms.MenuItem();
            this.menuImportExport = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.menuSetup = new System.Windows.Forms.MenuItem();
            this.menuHelpMenu = new System.Windows.Forms.MenuItem();
            this.menuHelp = new System.Windows.Forms.MenuItem();
            this.menuItem8 = new System.Windows.Forms.MenuItem();
            this.menuAbout = new System.Windows.Forms.MenuItem();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pbBackground = new System.Windows.Forms.PictureBox();
            this.tbTime = new System.Windows.Forms.TextBox();
            this.ClockTimer = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.pageSetupDialog = new System.Windows.Forms.PageSetupDialog();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolEmployees = new System.Windows.Forms.ToolStripButton();
            this.toolGroups = new System.Windows.Forms.ToolStripButton();
            this.toolTimecards = new System.Windows.Forms.ToolStripButton();
            this.toolClocks = new System.Windows.Forms.ToolStripButton();
            this.toolReports = new System.Windows.Forms.ToolStripButton();
            this.toolPayroll = new System.Windows.Forms.ToolStripButton();
            this.toolSettings = new System.Windows.Forms.ToolStripButton();
            this.toolLists = new System.Windows.Forms.ToolStripButton();
            this.tbServerTime = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbBackground)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuFile,
            this.menuUtilities,
            this.menuHelpMenu});
            // 
            // menuFile
            // 
            this.menuFile.Index = 0;
            this.menuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuPrintSetup,
            this.menuServerTimeZone,
            this.menuItem28,
            this.menuAssistant,
            this.menuCheckForUpdates,
            this.menuItem32,
            this.menuLock,
            this.menuItem33,
            this.menuExit});
            this.menuFile.Text = "&File";
            // 
            // menuPrintSetup
            // 
            this.menuPrintSetup.Index = 0;
            this.menuPrintSetup.Text = "&Print Setup";
            this.menuPrintSetup.Click += new System.EventHandler(this.menuPrintSetup_Click);
            // 
            // menuServerTimeZone
            // 
            this.menuServerTimeZone.Index = 1;
            this.menuServerTimeZone.Text = "Set Server Time Zone";
            this.menuServerTimeZone.Click += new System.EventHandler(this.menuServerTimeZone_Click);
            // 
            // menuItem28
            // 
            this.menuItem28.Index = 2;
            this.menuItem28.Text = "-";
            // 
            // menuAssistant
            // 
            this.menuAssistant.Index = 3;
            this.menuAssistant.Text = "&Launch Setup Assistant";
            this.menuAssistant.Click += new System.EventHandler(this.menuAssistant_Click);
            // 
            // menuCheckForUpdates
            // 
            this.menuCheckForUpdates.Index = 4;
            this.menuCheckForUpdates.Text = "&Check For Updates";
            this.menuCheckForUpdates.Click += new System.EventHandler(this.menuCheckForUpdates_Click);
            // 
            // menuItem32
            // 
            this.menuItem32.Index = 5;
            this.menuItem32.Text = "-";
            // 
            // menuLock
            // 
            this.menuLock.Index = 6;
            this.menuLock.Text = "Log &Off";
            this.menuLock.Click += new System.EventHandler(this.menuLock_Click);
            // 
            // menuItem33
            // 
            this.menuItem33.Index = 7;
            this.menuItem33.Text = "-";
            // 
            // menuExit
            // 
            this.menuExit.Index = 8;
            this.menuExit.Text = "&Exit";
            this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
            // 
            // menuUtilities
            // 
            this.menuUtilities.Index = 1;
            this.menuUtilities.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuPayroll,
            this.menuHolidays,
            this.menuApproval,
            this.menuItem1,
            this.menuItemSetupEmailAlerts,
            this.menuSeperator2,
            this.menuDST,
            this.menuArchive,
            this.menuRestore,
            this.menuItem10,
            this.menuInvalid,
            this.menuItem9,
            this.menuDatabaseBackup,
            this.menuDatabaseRestore,
            this.menuItem7,
            this.menuImportExport,
            this.menuItem6,
            this.menuSetup});
            this.menuUtilities.Text = "Too&ls";
            // 
            // menuPayroll
            // 
            this.menuPayroll.Index = 0;
            this.menuPayroll.Text = "Payroll E&xport";
            this.menuPayroll.Click += new System.EventHandler(this.menuPayroll_Click);
            // 
            // menuHolidays
            // 
            this.menuHolidays.Index = 1;
            this.menuHolidays.Text = "Process &Holidays";
            this.menuHolidays.Click += new System.EventHandler(this.menuHolidays_Click);
            // 
            // menuApproval
            // 
            this.menuApproval.Index = 2;
            this.menuApproval.Text = "Request Approval";
            this.menuApproval.Click += new System.EventHandler(this.menuApproval_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 3;
            this.menuItem1.Text = "-";
            // 
            // menuItemSetupEmailAlerts
            // 
            this.menuItemSetupEmailAlerts.Index = 4;
            this.menuItemSetupEmailAlerts.Text = "Setup &Email Alerts...";
            this.menuItemSetupEmailAlerts.Click += new System.EventHandler(this.menuItemSetupEmailAlerts_Click);
            // 
            // menuSeperator2
            // 
            this.menuSeperator2.Index = 5;
            this.menuSeperator2.Text = "-";
            this.menuSeperator2.Visible = false;
            // 
            // menuDST
            // 
            this.menuDST.Index = 6;
            this.menuDST.Text = "Process Daylight Savings Time";
            this.menuDST.Click += new System.EventHandler(this.menuDST_Click);
            // 
            // menuArchive
            // 
            this.menuArchive.Index = 7;
            this.menuArchive.Text = "&Archive Timecards";
            this.menuArchive.Click += new System.EventHandler(this.menuArchive_Click);
            // 
            // menuRestore
            // 
            this.menuRestore.Index = 8;
            this.menuRestore.Text = "&Restore Archive";
            this.menuRestore.Click += new System.EventHandler(this.menuRestore_Click);
            // 
            // menuItem10
            // 
            this.menuItem10.Index = 9;
            this.menuItem10.Text = "-";
            // 
            // menuInvalid
            // 
            this.menuInvalid.Index = 10;
            this.menuInvalid.Text = "&Unprocessed Punches";
            this.menuInvalid.Click += new System.EventHandler(this.menuInvalid_Click);
            // 
            // menuItem9
            // 
            this.menuItem9.Index = 11;
            this.menuItem9.Text = "-";
            // 
            // menuDatabaseBackup
            // 
            this.menuDatabaseBackup.Index = 12;
            this.menuDatabaseBackup.Text = "Database &Backup";
            this.menuDatabaseBackup.Click += new System.EventHandler(this.menuBackup_Click);
            // 
            // menuDatabaseRestore
            // 
            this.menuDatabaseRestore.Index = 13;
            this.menuDatabaseRestore.Text = "Database Restore";
            this.menuDatabaseRestore.Click += new System.EventHandler(this.menuItemDatabaseRestore_Click);
            // 
            // menuItem7
            // 
            this.menuItem7.Index = 14;
            this.menuItem7.Text = "-";
            // 
            // menuImportExport
            // 
            this.menuImportExport.Index = 15;
            this.menuImportExport.Text = "&Import";
            this.menuImportExport.Click += new System.EventHandler(this.menuImportExport_Click);
            // 
            // menuItem6
            // 
            this.menuItem6.Index = 16;
            this.menuItem6.Text = "-";
            // 
            // menuSetup
            // 
            this.menuSetup.Index = 17;
            this.menuSetup.Text = "&System Setup";
            this.menuSetup.Click += new System.EventHandler(this.menuSetup_Click);
            // 
            // menuHelpMenu
            // 
            this.menuHelpMenu.Index = 2;
            this.menuHelpMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuHelp,
            this.menuItem8,
            this.menuAbout});
            this.menuHelpMenu.Text = "&Help";
            // 
            // menuHelp
            // 
            this.menuHelp.Index = 0;
            this.menuHelp.Text = "&Online Help";
            this.menuHelp.Click += new System.EventHandler(this.menuHelp_Click);
            // 
            // menuItem8
            // 
            this.menuItem8.Index = 1;
            this.menuItem8.Text = "-";
            // 
            // menuAbout
            // 
            this.menuAbout.Index = 2;
            this.menuAbout.Text = "&About";
            this.menuAbout.Click += new System.EventHandler(this.menuAbout_Click);
            // 
            // pbBackground
            // 
            this.pbBackground.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pbBackground.Location = new System.Drawing.Point(54, 70);
            this.pbBackground.Name = "pbBackground";
            this.pbBackground.Size = new System.Drawing.Size(444, 272);
            this.pbBackground.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbBackground.TabIndex = 1;
            this.pbBackground.TabStop = false;
            // 
            // tbTime
            // 
            this.tbTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbTime.Location = new System.Drawing.Point(23, 351);
            this.tbTime.Name = "tbTime";
            this.tbTime.ReadOnly = true;
            this.tbTime.Size = new System.Drawing.Size(518, 15);
            this.tbTime.TabIndex = 2;
            this.tbTime.TabStop = false;
            this.tbTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ClockTimer
            // 
            this.ClockTimer.Interval = 1000;
            this.ClockTimer.Tick += new System.EventHandler(this.ClockTimer_Tick);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Enabled = false;
            this.label1.Location = new System.Drawing.Point(0, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(553, 1);
            this.label1.TabIndex = 3;
            this.label1.Text = "label1";
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolEmployees,
            this.toolGroups,
            this.toolTimecards,
            this.toolClocks,
            this.toolReports,
            this.toolPayroll,
            this.toolSettings,
            this.toolLists});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(553, 52);
            this.toolStrip.TabIndex = 4;
            this.toolStrip.Text = "toolStrip";
            // 
            // toolEmployees
            // 
            this.toolEmployees.Image = ((System.Drawing.Image)(resources.GetObject("toolEmployees.Image")));
            this.toolEmployees.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolEmployees.Name = "toolEmployees";
            this.toolEmployees.Size = new System.Drawing.Size(62, 49);
            this.toolEmployees.Text = "&Employees";
            this.toolEmployees.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolEmployees.Click += new System.EventHandler(this.toolEmployees_Click);
            // 
            // toolGroups
            // 
            this.toolGroups.Image = ((System.Drawing.Image)(resources.GetObject("toolGroups.Image")));
            this.toolGroups.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolGroups.Name = "toolGroups";
            this.toolGroups.Size = new System.Drawing.Size(45, 49);
            this.toolGroups.Text = "&Groups";
            this.toolGroups.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolGroups.Click += new System.EventHandler(this.toolGroups_Click);
            // 
            // toolTimecards
            // 
            this.toolTimecards.Image = ((System.Drawing.Image)(resources.GetObject("toolTimecards.Image")));
            this.toolTimecards.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolTimecards.Name = "toolTimecards";
            this.toolTimecards.Size = new System.Drawing.Size(59, 49);
            this.toolTimecards.Text = "&Timecards";
            this.toolTimecards.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTimecards.Click += new System.EventHandler(this.toolTimecards_Click);
            // 
            // toolClocks
            // 
            this.toolClocks.Image = ((System.Drawing.Image)(resources.GetObject("toolClocks.Image")));
            this.toolClocks.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolClocks.Name = "toolClocks";
            this.toolClocks.Size = new System.Drawing.Size(41, 49);
            this.toolClocks.Text = "&Clocks";
            this.toolClocks.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolClocks.Click += new System.EventHandler(this.toolClocks_Click);
            // 
            // toolReports
            // 
            this.toolReports.Image = ((System.Drawing.Image)(resources.GetObject("toolReports.Image")));
            this.toolReports.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolReports.Name = "toolReports";
            this.toolReports.Size = new System.Drawing.Size(49, 49);
            this.toolReports.Text = "&Reports";
            this.toolReports.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolReports.Click += new System.EventHandler(this.toolReports_Click);
            // 
            // toolPayroll
            // 
            this.toolPayroll.Image = ((System.Drawing.Image)(resources.GetObject("toolPayroll.Image")));
            this.toolPayroll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolPayroll.Name = "toolPayroll";
            this.toolPayroll.Size = new System.Drawing.Size(43, 49);
            this.toolPayroll.Text = "&Payroll";
            this.toolPayroll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolPayroll.Click += new System.EventHandler(this.menuPayroll_Click);
            // 
            // toolSettings
            // 
            this.toolSettings.Image = ((System.Drawing.Image)(resources.GetObject("toolSettings.Image")));
            this.toolSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSettings.Name = "toolSettings";
            this.toolSettings.Size = new System.Drawing.Size(50, 49);
            this.toolSettings.Text = "&Settings";
            this.toolSettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolSettings.Click += new System.EventHandler(this.menuSetup_Click);
            // 
            // toolLists
            // 
            this.toolLists.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolLists.Name = "toolLists";
            this.toolLists.Size = new System.Drawing.Size(32, 49);
            this.toolLists.Text = "Lists";
            this.toolLists.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolLists.Click += new System.EventHandler(this.menuList_Click);
            // 
            // tbServerTime
            // 
            this.tbServerTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbServerTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbServerTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbServerTime.Location = new System.Drawing.Point(23, 378);
            this.tbServerTime.Name = "tbServerTime";
            this.tbServerTime.ReadOnly = true;
            this.tbServerTime.Size = new System.Drawing.Size(518, 15);
            this.tbServerTime.TabIndex = 5;
            this.tbServerTime.TabStop = false;
            this.tbServerTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // MainApp
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(553, 443);
            this.Controls.Add(this.tbServerTime);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbTime);
            this.Controls.Add(this.pbBackground);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.mainMenu;
            this.MinimumSize = new System.Drawing.Size(560, 470);
            this.Name = "MainApp";
            this.Text = "CyvaVik";
            this.Load += new System.EventHandler(this.MainApp_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainApp_FormClosing);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.MainApp_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.pbBackground)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread for its dialogs and
        /// COM-based controls.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // If creating the mutex throws, this stays false, so the application still starts
            // after the error message.
            bool bAlreadyRunning = false;


            try
            {
                bool bWasCreatedNew = false;
                // Asks for initial ownership of the mutex. bWasCreatedNew reports whether this
                // call created it. When the mutex already exists, this thread does not own it
                // until WaitOne succeeds.
                MutApp = new Mutex(true, "CyvaVik5Mutex", out bWasCreatedNew);
                if(bWasCreatedNew)
                {
                    // In this branch bWasCreatedNew is true, so the assignment always sets false.
                    bAlreadyRunning = !bWasCreatedNew;
                }
                else
                {
                    // if another instance of the mutex already exists, then this next statement will keep blocking 
                    // until the other instance of the application releases the mutex, which means it is closing.
                    // we will wait for 3 seconds and then stop waiting for it....
                    bAlreadyRunning = !MutApp.WaitOne(3000, false);
                }

                if(bAlreadyRunning)
                {
                    MessageBox.Show(WtLanguageStrings.APP_ALREADY_RUNNING, WtLanguageStrings.ERROR_UNEXPECTED_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show("Exception preventing multiple copies of the application from running at the same time on one PC: " + ex.Message, "Fatal Error");
            }

            // Only a process that created the mutex, or acquired it within the 3 seconds, goes on
            // to run.
            if(!bAlreadyRunning)
            {
                // With no arguments the window path runs, and AppSetup is then called from
                // MainApp_Load instead of from here.
                if(args.Length == 0)
                {
                    try
                    {
                        Application.EnableVisualStyles();
                        Application.DoEvents();
                        // Blocks until the main form closes or Application.Exit runs, then control
                        // returns to the mutex release below.
                        Application.Run(new MainApp());
                    }
                    catch(Exception ex)
                    {
                        MessageBox.Show("Error starting application (run): " + ex.Message, "Fatal Error");
                        Application.Exit();
                    }
                }
                else
                {
                    // the global setup must run....
                    try
                    {
                        // No window is created on this path. The arguments are parsed only if
                        // AppSetup returns true, and a false return has already shown its own
                        // message.
                        if (AppSetup())
                            PECommandLine.ParseCommandLine(args);
                    }
                    catch(Exception ex)
                    {
                        MessageBox.Show("Error starting application (command line) : " + ex.Message, "Fatal Error");
                        Application.Exit();
                    }
                }
            }

            // since currently cyvaVik never allows multiple instances, we will release the mutex if we have one
            if((!bAlreadyRunning) && (MutApp != null))
            {
                // ReleaseMutex has to run on the thread that owns the mutex. This is Main's
                // thread, which got ownership either by creating the mutex or from WaitOne. The
                // null check covers a mutex constructor that threw.
                MutApp.ReleaseMutex();
            }
        }


        /// <summary>
        /// Performs the startup shared by the window and command-line paths: log files, registry
        /// base key, service connection, startup packet, server version check, database and the
        /// session logger. Each failure shows a message, calls Application.Exit and returns false,
        /// and any exception reaching the outer catch does the same. MainApp_Load calls this first
        /// and returns at once on false.
        /// </summary>
        private static bool AppSetup()
        {
            try
            {
                string LogCheckPath;
                string LocalAppData = Application.LocalUserAppDataPath;

                // Cuts the per-user data path at the folder named "NorlaNor", dropping that
                // folder, everything after it and the separator before it.
                // "C:\Data\X\NorlaNor\1.0" becomes "C:\Data\X". If the text is absent, or found at
                // index 0, the full path is kept.
                int index = LocalAppData.IndexOf("NorlaNor");
                if (index > 0)
                {
                    LocalAppData = LocalAppData.Substring(0, index - 1);
                }
               
                // The log files below are written straight into this folder, so it has to exist
                // before the first log call.
                if (!Directory.Exists(LocalAppData))
                {
                    Directory.CreateDirectory(LocalAppData);
                }


                // log the computer diagnostic information
                string sLocalLogFilePath = LocalAppData;
                LogCheckPath = sLocalLogFilePath + "\\MachineInfo.log";


                // The file's existence is the only marker. Machine diagnostics are therefore
                // written once per user folder, and deleting MachineInfo.log makes the next start
                // write them again.
                if (!File.Exists(LogCheckPath))
                {
                    PelmeviaLogger.LogFileName = LogCheckPath;              // name of the log file
                    PelmeviaLogger.LogMachineInfo = true;                   // turn on computer diagnostic information
                    PelmeviaLogger.LogLevel = (int)WtLogLevel.Trace;                 // set log level to diagnostic since this file will not cause problems by being turned on
                    PelmeviaLogger.Log(WtLogLevel.Info, DateTime.Now.ToString());		    // write the time to the log file
                }

                // After the one-off diagnostics file, logging moves to the main log at Trace
                // level. The startup packet later replaces this level.
                LogCheckPath = sLocalLogFilePath + "\\CyvaVik5.log";
                PelmeviaLogger.LogFileName = LogCheckPath;              // name of the log file
                PelmeviaLogger.LogMachineInfo = false;                   // turn off computer diagnostic information
                PelmeviaLogger.LogLevel = (int)WtLogLevel.Trace;
                
                PelmeviaLogger.Log(WtLogLevel.Info, "*********************");
                PelmeviaLogger.Log(WtLogLevel.Info, "* Starting CyvaVik *");
                PelmeviaLogger.Log(WtLogLevel.Info, "*********************");
                PelmeviaMembers.AppIcon = WtIcons.App;
                // Set before the first registry read below. The reads that follow pass only a
                // subkey name and a value name.
                PelmeviaRegistry.BaseProductKey = "Software\\LanroRix\\CyvaVik5\\";

                // If the server name and port are missing from the registry, they default to an
                // empty name and port 0. InitializeService builds its tcp address from these two
                // shared fields.
                global::PelmeviaTime.Members.m_sServer = PelmeviaRegistry.GetCurrentUserRegistryValueAsString("Options", "Time Server Name", "");
                global::PelmeviaTime.Members.m_nPort = PelmeviaRegistry.GetCurrentUserRegistryValueAsInt("Options", "Time Server Port", 0);


                try
                {
                    // Up to three connection tries are made. The first uses the saved settings.
                    // The second follows PollForService and a fresh registry read. The third
                    // follows the user optionally editing the settings in FormServiceSettings. The
                    // poll's return value is not used, because only the next InitializeService
                    // decides success.
                    if (!InitializeService())
                    {
                            PollForService();
                            // the server may have changed if the poll was successful so check again. If it fails again then give up....
                            global::PelmeviaTime.Members.m_sServer = PelmeviaRegistry.GetCurrentUserRegistryValueAsString("Options", "Time Server Name", "");
                            global::PelmeviaTime.Members.m_nPort = PelmeviaRegistry.GetCurrentUserRegistryValueAsInt("Options", "Time Server Port", 0);

                            if (!InitializeService())
                            {
                                // The service did not start either. Check to see if the auto poll failed....
                                if (MessageBox.Show(WtLanguageStrings.ERROR_CONNECTION_FAIL, "Specify Time Server", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                {
                                    // TopMost keeps the settings dialog in front while no main
                                    // window is showing yet. The server and port are re-read
                                    // afterwards whatever the dialog returned.
                                    FormServiceSettings fss = new FormServiceSettings();
                                    fss.StartPosition = FormStartPosition.CenterScreen;
                                    fss.TopMost = true;
                                    fss.ShowDialog();
                                    global::PelmeviaTime.Members.m_sServer = PelmeviaRegistry.GetCurrentUserRegistryValueAsString("Options", "Time Server Name", "");
                                    global::PelmeviaTime.Members.m_nPort = PelmeviaRegistry.GetCurrentUserRegistryValueAsInt("Options", "Time Server Port", 0);
                                }

                                if (!InitializeService())
                                {
                                    System.Windows.Forms.MessageBox.Show("The Time Server is either not running or not available. The program can not run without the Time Server so it will exit.", "Time Server Not Found");
                                    Application.Exit();
                                    return false;
                                }
                            }                        
                    }
                }
                catch (Exception ex)
                {
                    PelmeviaLogger.Log(WtLogLevel.Fatal, "Exception connecting to the service: " + ex.Message);
                    System.Windows.Forms.MessageBox.Show("Failed to connect to the Time Server. The program can not run without the Time Server so it will exit. Check the log file for more details.", "Time Server Not Found");
                    Application.Exit();
                    return false;
                }

                // Fetched only after IsServiceUp has succeeded. The packet supplies the log level,
                // versions, licence flags and database credentials, so it must be loaded before
                // the version check and InitializeDatabase.
                global::PelmeviaTime.Members.m_StartupPacket = (global::PelmeviaTime.StartupPacket)global::PelmeviaTime.Members.m_RemoteObject.GetStartupPacket();
                // Replaces the temporary Trace level with the level configured on the server.
                PelmeviaLogger.LogLevel = global::PelmeviaTime.Members.m_StartupPacket.nLogLevel;

                // Reset to key 0 before any login. DoLogin or Logon sets the real key later.
                global::PelmeviaTime.Members.LoggedInEmployee = 0;
                global::PelmeviaTime.Members.m_PrinterSettings = new System.Drawing.Printing.PrinterSettings();
                global::PelmeviaTime.Members.m_PageSettings = new System.Drawing.Printing.PageSettings();

                // AutoCheckUpdates sends this string to the update check.
                global::PelmeviaTime.Members.m_sAppVersion = "6.1.14";
                global::PelmeviaTime.Members.m_sBuild = "07.14.11";
                global::PelmeviaTime.Members.m_sServerVersion = global::PelmeviaTime.Members.m_StartupPacket.sServerVersion;
                global::PelmeviaTime.Members.IsLORRITOR = global::PelmeviaTime.Members.m_StartupPacket.bIsLORRITOR;
                PelmeviaLogger.Log(WtLogLevel.Info, "Is LORRITOR:" + global::PelmeviaTime.Members.IsLORRITOR.ToString());
                global::PelmeviaTime.Members.UseDemographics = global::PelmeviaTime.Members.m_StartupPacket.bUseDemographics;
                global::PelmeviaTime.Members.KeyLevel = global::PelmeviaTime.Members.m_StartupPacket.nKeyLevel;
                global::PelmeviaTime.Members.Military = false;
                // Military is true only when the registry value is exactly 1. Any other stored
                // number, or a missing value, leaves it false.
                if(PelmeviaRegistry.GetCurrentUserRegistryValueAsInt("Options", "Military", 0) == 1)
                {
                    global::PelmeviaTime.Members.Military = true;
                }

                string sSvrVer = global::PelmeviaTime.Members.m_StartupPacket.sServerVersion;
                // Only the first three characters are compared, so "4.1.2" matches "4.1". A string
                // shorter than three characters throws, and the outer catch handles it.
                sSvrVer = sSvrVer.Substring(0, 3);
                if (sSvrVer != m_sServerVersion)
                {
                    PelmeviaLogger.Log(WtLogLevel.Fatal, "Error connecting to the service: The Service is the wrong version. Expecting " + m_sServerVersion + " Server Is:" + global::PelmeviaTime.Members.m_StartupPacket.sServerVersion);
                    System.Windows.Forms.MessageBox.Show("Failed to connect to the Time Server because it is the wrong version. You need to make sure the server and client are all the latest version. This client is expecting " + m_sServerVersion + ". The program can not run without the Time Server so it will exit. Current Time Server Version: " + global::PelmeviaTime.Members.m_StartupPacket.sServerVersion, "Time Server Version Incorrect");
                    Application.Exit();
                    return false;
                }

                // Runs after the version check because it reads the database name, user, password,
                // server and timeout from the startup packet.
                if (!InitializeDatabase())
                {
                    System.Console.WriteLine("Failed to initialize the database");
                    PelmeviaLogger.Log(WtLogLevel.Fatal, "Failed to initialize the database.");
                    Application.Exit();
                    return false;
                }

                // setup the QuickBooks Connection Class to correctly log information....
                WtQbSession.SetLogger(new PelmeviaLoggerDelegate(PelmeviaLogger.Log));
                // Routes the session class's messages into this application's log. The country is
                // fixed to "US", and the next line sets the minimum version to 2.1.
                WtQbSession.Country = "US";


                // Base minimum version of QuickBooks
                WtQbSession.MinVersion = 2.1f;

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Exception during application setup: " + ex.Message, "Fatal Error");
                Application.Exit();
                return false;
            }
            return true;
      }

      /// <summary>
      /// Approval and email alert items are shown only to security level 1 users when the key level
      /// is not 1. Email alerts are also enabled only when the service reports a non-empty SMTP
      /// server. This must run after login because it reads Members.m_LoggedInEmployee. Load calls
      /// it, menuLock_Click calls it after a fresh login, and menuSetup_Click repeats the enabling
      /// part.
      /// </summary>
      private void EnableDisableUIFeatures()
      {
          // approvals are only available to administrators who have a standard version
          menuApproval.Visible = false;
          // For example, a level 1 user with key level 2 sees Request Approval, while key level 1
          // hides it for every user.
          if(global::PelmeviaTime.Members.m_LoggedInEmployee.EmpSecuritylevel == 1 && global::PelmeviaTime.Members.m_StartupPacket.nKeyLevel != 1)
          {
              menuApproval.Visible = true;
          }


          // email alerts are only available to administrators who have a standard version
          menuItemSetupEmailAlerts.Visible = false;
          menuSeperator2.Visible = false;
          if (global::PelmeviaTime.Members.m_LoggedInEmployee.EmpSecuritylevel == 1 && global::PelmeviaTime.Members.m_StartupPacket.nKeyLevel != 1)
          {
              menuItemSetupEmailAlerts.Visible = true;
              menuSeperator2.Visible = true;
          }

       
          string sSmtpServer = "";
          string sSenderName = "";
          int    nPort = 0;
          string sServerKey = "";
          bool   bUseSc = false;
          bool   bLoginReq = false;

          // The items start disabled, so with an empty SMTP server they stay visible but greyed.
          // If GetSMTPConfiguration throws, the exception reaches the caller's handler.
          menuItemSetupEmailAlerts.Enabled = false;
          menuSeperator2.Enabled = false;
          // The remote call fills all six ref arguments, but only the SMTP server name is tested
          // here.
          global::PelmeviaTime.Members.m_RemoteObject.GetSMTPConfiguration(ref sSmtpServer, ref sSenderName, ref nPort, ref sServerKey, ref bUseSc, ref bLoginReq);
          if (sSmtpServer.Length > 0 && global::PelmeviaTime.Members.m_LoggedInEmployee.EmpSecuritylevel == 1 && global::PelmeviaTime.Members.m_StartupPacket.nKeyLevel != 1)
          {
              menuItemSetupEmailAlerts.Enabled = true;
              menuSeperator2.Enabled = true;
          }
      }

        /// <summary>
        /// Runs the interactive startup in this order: AppSetup, images and help file by product
        /// flag, PopulateGlobals, licence activation, clock, login, window bounds, first-time
        /// assistant, update check, server time zone, UpdateTimeZones, FirstTimeTotals and menu
        /// features. A failing step returns early, and several also call Close and
        /// Application.Exit. Any exception shows a fatal message and exits.
        /// </summary>
        private void MainApp_Load(object sender, System.EventArgs e)
        {
            try
            {
                if (!AppSetup())
                    return;
                // Applies the system flat style to the form's controls collection.
                UIHelpers.SetFlatStyleToSystem(Controls);



                toolEmployees.Image = WtImages.employee;
                toolGroups.Image = WtImages.Groups;
                toolTimecards.Image = WtImages.timecard;
                toolClocks.Image = WtImages.clock_setup2;
                toolReports.Image = WtImages.Reports;
                toolPayroll.Image = WtImages.payroll3;
                toolSettings.Image = WtImages.Options;
                toolLists.Image = WtImages.Options;
                toolLists.Image = WtImages.Lists_Forms;

                // The IsLORRITOR flag from the startup packet chooses between two splash images.
                if (global::PelmeviaTime.Members.IsLORRITOR)
                {
                    // find and load the background image
                    pbBackground.Image = WtImages.timeline_splash_screen;
                }
                else
                {
                    pbBackground.Image = WtImages.wasptime_splash_screen;
                }

        

                // set the icon
                Icon = WtIcons.App;

                // Label text is always set up in English here.
                WtLabels.Initialize(WtLabels.WtEnumLanguages.English);

                if (global::PelmeviaTime.Members.IsLORRITOR)
                {
                    PelmeviaHelp.Initialize(Application.StartupPath + "\\LORRITORCyvaVik.chm");
                }
                else
                {
                    PelmeviaHelp.Initialize(Application.StartupPath + "\\CyvaVik_v6.chm");
                }

                // Called before DoLogin and the time zone loop, which both read Members.m_Globals.
                global::PelmeviaTime.Members.PopulateGlobals();

                // Any nPassID other than -1 requires licence activation. If the activation form
                // reports AllowPass false, the window closes and the application exits before the
                // clock or login starts.
                if(global::PelmeviaTime.Members.m_StartupPacket.nPassID != -1)
                {
                    // user must run activation
                    FormActivateLicense fal = new FormActivateLicense();
                    fal.ShowDialog();
                    if(!fal.AllowPass)
                    {
                        Close();
                        Application.Exit();
                        return;
                    }
                }


                // The clock starts before login. UpdateClock's heartbeat branch also requires
                // m_bLoggedIn, so no heartbeat is sent until login succeeds.
                InitializeClock();

                if (!global::PelmeviaTime.Members.IsLORRITOR)
                {
                    // Only the non-LORRITOR build gets the clock effect on the background picture.
                    m_clockenizer = new WtClockenizer();
                    m_clockenizer.Start(pbBackground);
                }

                // With argument 0, the login dialog appears only when SysLogonReq is 1. Otherwise
                // a default administrator with key 0 is used. After a refusal or cancel,
                // m_bLoggedIn stays false, exit has already been requested, and Load stops here.
                DoLogin(0);
                if (!m_bLoggedIn)
                    return;

                // obtain the x, y, w and h measurements
                int left_ = PelmeviaRegistry.GetCurrentUserRegistryValueAsInt("Options", "AppX", 0);
                int top_ = PelmeviaRegistry.GetCurrentUserRegistryValueAsInt("Options", "AppY", 0);
                int width_ = PelmeviaRegistry.GetCurrentUserRegistryValueAsInt("Options", "AppW", 560);
                int heigth_ = PelmeviaRegistry.GetCurrentUserRegistryValueAsInt("Options", "AppH", 472);
                // Bounds come from the registry, with (0, 0) and 560 by 472 as the first-run
                // defaults. MainApp_FormClosing writes them back only when the window is in Normal
                // state, so closing while maximised keeps the last normal bounds.
                Location = new Point(left_, top_);
                Size = new Size(width_, heigth_);
                WindowState = FormWindowState.Normal;




                // show the setup assistant (first time setup) if this is the first time the program is run
                if(PelmeviaRegistry.GetCurrentUserRegistryValueAsInt("Options", "Assistant", 0) == 0 &&
                   global::PelmeviaTime.Members.m_LoggedInEmployee.EmpSecuritylevel == 1 ) // if the logged in user is not admin do not try to show this form.
                {
                    // The setup assistant opens automatically only while the Assistant value is 0
                    // and the user is level 1.
                    SystemSetup ss = new SystemSetup();
                    ss.ShowDialog();
                }

                // check for a new version
                if(PelmeviaRegistry.GetCurrentUserRegistryValueAsInt("Options", "AutoCheck", 0) == 0)
                {
                    // do auto updates
                    global::PelmeviaTime.Members.DoNotMsgIfAlreadyCurrentVersion = true;
                    // An AutoCheck value of 0 turns the check on. It runs on a BackgroundWorker so
                    // the window keeps loading. The flag set just before makes an "already
                    // current" result silent.
                    BackgroundWorker thr = new BackgroundWorker();
                    thr.DoWork += new DoWorkEventHandler(thr_DoWork);
                    thr.RunWorkerAsync();
                }

                // instantiate a new WtListGrid PrintSettings  Object
                WtListGrid.PrintSettings psCyvaVik = new  WtListGrid.PrintSettings();
                psCyvaVik.RegKey = "CyvaVik5";

                // set this instance as a global application variable
                m_frmMain = this;

                // Decimal totals are on only when the stored value is 1.
                int totalDecimals = PelmeviaRegistry.GetCurrentUserRegistryValueAsInt("Options", "TotalsDecimal", 0);
                global::PelmeviaTime.Members.m_bTotalsDecimal = false;
                if(totalDecimals == 1)
                {
                    global::PelmeviaTime.Members.m_bTotalsDecimal = true;
                }

                // Repeats until the server time zone text is non-empty. A level 1 user can set it
                // in ServerTimeZone, and the globals are reloaded each pass. If that dialog
                // returns OK but leaves the zone empty, the message and dialog appear again.
                // Cancel, or any other user level, closes the application.
                while(global::PelmeviaTime.Members.m_Globals.SysServerTimeZone.Length <= 0)
                {
                    // there is no time zone set, alert user and give them a chance to set the tiem zone
                    // if they are not an administrator show an alery and close the program because it cannot run without a time zone

                    if(global::PelmeviaTime.Members.m_LoggedInEmployee.EmpSecuritylevel == 1) // only administrators can login without a time zone
                    {
                        System.Windows.Forms.MessageBox.Show("This version of CyvaVik requires the server to have a time zone set. Please set the server time zone using the following window.", "Initial Server Time Zone Setup");
                        ServerTimeZone frmSTZ = new ServerTimeZone();
			            if(frmSTZ.ShowDialog()==DialogResult.Cancel)
                        {
                            Close();
                            Application.Exit();
                            return;
                        }
                        else
                        {
                            global::PelmeviaTime.Members.PopulateGlobals();
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("The server time zone is not set. Only a CyvaVik administrator can set the server time zone. Please ask your CyvaVik administrator to set the time zone and you will be able to log in.", "Server Time Zone Not Set");
                        Close();
                        Application.Exit();
                        return;
                    }
                }

                // Needs a server time zone key that exists in the static table. An unknown key
                // makes the dictionary lookup throw, which lands in this method's catch and exits.
                UpdateTimeZones();
                
                // if this is the first time run then totals will not yet be in the database so we need to get them....
                FirstTimeTotals();

                // enable / disable stuff based on key level
                EnableDisableUIFeatures();

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Exception during main application load: " + ex.Message, "Fatal Error");
                Application.Exit();
            }
        }
        #endregion

        /// <summary>
        /// Loads the local and server time zones and computes the offset between them
        /// </summary>
        private static void UpdateTimeZones()
        {
            IDictionary<String, Pelmevia.Utility.TimeZoneInfo.TimeZoneInformation> TimeZones;
            TimeZones = Pelmevia.Utility.TimeZoneInfo.GetStaticTimeZones();

            // Reloads the globals first, so a zone chosen moments ago in the ServerTimeZone dialog
            // is the key used below.
            global::PelmeviaTime.Members.PopulateGlobals();
            m_LocalTimeZone = TimeZones[Pelmevia.Utility.TimeZoneInfo.LocalTimeZoneKey];
            m_ServerTimeZone = TimeZones[global::PelmeviaTime.Members.m_Globals.SysServerTimeZone];

            m_tsServerBiasOffset = Pelmevia.Utility.TimeZoneInfo.GetUtcOffsetFromLocal(DateTime.Now, m_ServerTimeZone);
            m_bServerIsDST = Pelmevia.Utility.TimeZoneInfo.GetIsDalightSavingsFromLocal(DateTime.Now, m_ServerTimeZone);
            // Subtracting the local offset leaves only the difference between the zones. When both
            // zones match it is zero, and UpdateClock then hides the server line and the "Local
            // Time:" prefix.
            m_tsServerBiasOffset -= Pelmevia.Utility.TimeZoneInfo.GetUtcOffsetFromLocal(DateTime.Now, m_LocalTimeZone);
            m_bLocalIsDST = Pelmevia.Utility.TimeZoneInfo.GetIsDalightSavingsFromLocal(DateTime.Now, m_LocalTimeZone);
        }

        /// <summary>
        /// Rebuilds derived data once, when the totals table is empty but timecards exist. It
        /// rebuilds work pairs, may archive timecards before 2008, then asks the service for weekly
        /// totals for each active employee behind a progress window. Errors are only logged as
        /// warnings, so Load continues, and the cursor is always restored in finally.
        /// </summary>
        private void FirstTimeTotals()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // remove all null entries from the database
                WtSqlDelete sqlCmd2 = new WtSqlDelete();
                // Runs on every start, before the count, so rows with a null pay_type never count
                // as existing totals.
                sqlCmd2.SetTableName("totals");
                sqlCmd2.AddWhereCriteria("pay_type is null");
                sqlCmd2.ExecuteSql();


                // see how many totals are in the database....
                WtSqlSelect sqlCmd = new WtSqlSelect();
                sqlCmd.AddFromTable("totals");
                sqlCmd.AddSelectColumn("Count(*)");
                WtSqlResults results_ = sqlCmd.ExecuteSql();
                // Reads the single Count(*) value at row 0, column 0.
                int nCnt = results_.GetValueAsInt(0, 0);

                // find the first timecard date
                WtSqlSelect sqlCmdDate = new WtSqlSelect();
                sqlCmdDate.AddFromTable("timecards");
                // "top 1" together with ordering by tc_date returns the earliest date after the
                // lower bound. The bound is written as yyyyMMdd text.
                sqlCmdDate.AddSelectColumn("top 1 tc_date");
                sqlCmdDate.AddWhereCriteria("tc_date", ">", "19500101", true);
                sqlCmdDate.SetOrderBy("tc_date");
                WtSqlResults resComputeDate = sqlCmdDate.ExecuteSql();

                // If no timecard qualifies, the date stays at now, but the first-run branch below
                // is skipped in that case anyway.
                DateTime dtFirstTc = DateTime.Now;
                if (resComputeDate.RowCount > 0)
                {
                    string sTCDate = resComputeDate.GetValueAsString("tc_date",0);
                    dtFirstTc = global::PelmeviaTime.Members.TcDateToDateTime(sTCDate);
                }
                 
                // there are no totals yet but there are timecards
                if (nCnt <= 0 && resComputeDate.RowCount > 0)
                {
                    // first run, compute weekly totals for all employees.
                    MessageBox.Show("Preparing Version 6 for first run. If you have some historical data this may take several minutes.", "Version 6 First Run");
                    // Work pairs are rebuilt before any totals are computed.
                    EmployeeWorkLinkRules.GenerateAndFixEmployeeWorkPairsTable();
                    
                    // timecards prior to 2008 can be archived, if there are any ask if they want to archive them
                    DateTime dtSplit = new DateTime(2008, 1, 1);

                    // The prompt appears only when the earliest timecard is before 1 January 2008.
                    if (dtFirstTc < dtSplit)
                    {
                        System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("You have timecards from 2007 or earlier. As part of the first run preparation process we need to reprocess all timecards. It will speed up this process if we can archive the timecards that are in the system before 1/1/2008. You can always unarchive them later to gain access to them. Can we archive the old timecards?", "Archive Old Timecards?", MessageBoxButtons.YesNo);
                        if (dr == System.Windows.Forms.DialogResult.Yes)
                        {
                            // Archives from the first timecard through 31 December 2007. A first
                            // timecard dated 10 March 2005 archives 10 March 2005 to 31 December
                            // 2007, and that range is then skipped by the reprocessing below.
                            TimecardUpdateRules.ArchiveTimecards(dtFirstTc, dtSplit.AddDays(-1));
                        }
                    }
                    
                    // calculate weekly totals for every active employee
                    PelmeviaProgress processing = new PelmeviaProgress();
                    processing.ProgressTitle = "Updating Employee Data";
                    processing.ProgressOfText = "of";
                    
                    WtSqlSelect sqlCmdEmps = new WtSqlSelect();
                    sqlCmdEmps.AddFromTable("employee");
                    sqlCmdEmps.AddSelectColumn("emp_key");
                    // Only employees with record_status 1 get weekly totals.
                    sqlCmdEmps.AddWhereCriteria("record_status", "=", 1);
                    WtSqlResults resEmps = sqlCmdEmps.ExecuteSql();

                    processing.ProgressMax = resEmps.RowCount;
                    processing.ProgressInit();

                    for (int i = 0; i < resEmps.RowCount; ++i)
                    {
                        processing.ProgressIncrement();
                        // The loop runs on the UI thread, so DoEvents lets the progress window
                        // repaint between remote calls.
                        Application.DoEvents();

                        int nEmpKey = resEmps.GetValueAsInt("emp_key",i);
                        // Makes one remote request per employee, so 200 active employees mean 200
                        // sequential calls.
                        global::PelmeviaTime.Members.m_RemoteObject.SetWeeklyTotals(nEmpKey);
                    }
                }
            }
            catch (Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Warning, "Excpetion attempting to add Timecard Totals to the database: " + ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        #region Service Related Methods

        /// <summary>
        /// Returns true only when AutoPollingService returns 0. Any other code is logged as a
        /// warning. AppSetup re-reads the server and port from the registry after the poll instead
        /// of using this result.
        /// </summary>
        private static bool PollForService()
        {
            PelmeviaServiceLocator.DebugTouch();

            bool bResult = true;
            PelmeviaLogger.Log(WtLogLevel.Trace, "Polling Service starts...");
            int nResult = PelmeviaServiceLocator.AutoPollingService(PelmeviaServiceLocator.ServiceType.WaspTime, "Time");
            PelmeviaLogger.Log(WtLogLevel.Trace, "Polling Service ends...:" + nResult.ToString());

            if (nResult != 0)
            {
                PelmeviaLogger.Log(WtLogLevel.Warning, "Failed to get a valid Time Server from auto poll.");
                bResult = false;
            }

            return bResult;
        }

        #endregion

        #region Button Control Methods

        /// <summary>
        /// Returns an empty string when at least one active group and one active department exist.
        /// Otherwise it returns text naming what is missing. With 0 groups and 2 departments, only
        /// the group sentence is returned. With 0 and 0, both sentences are returned. With 3 groups
        /// and 0 departments, the department sentence is returned with a leading space.
        /// </summary>
        private string SetEmployeeButtonStatus()
        {
            string sReason = "";

            // make sure that there is at least one group defined in the system
            WtSqlSelect sqlCmdGroup = new WtSqlSelect();
            sqlCmdGroup.AddFromTable("groups");
            sqlCmdGroup.AddSelectColumn("Count(grp_id) as 'numgroups'");
            string sWhere = "record_status=1";
            sqlCmdGroup.AddWhereCriteria(sWhere);
            WtSqlResults results = sqlCmdGroup.ExecuteSql();
            int nNumGroups = 0;

            if (results.RowCount > 0)
            {
                // If the query returns no rows, the count stays 0 and is treated as missing.
                nNumGroups = results.GetValueAsInt("numgroups", 0);
            }

            // make sure that there is at least one department defined in the system
            WtSqlSelect sqlCmdDept = new WtSqlSelect();
            sqlCmdDept.AddFromTable("department");
            sqlCmdDept.AddSelectColumn("Count(dept_id) as 'numdepts'");
            sWhere = "record_status=1";
            sqlCmdDept.AddWhereCriteria(sWhere);
            results = sqlCmdDept.ExecuteSql();
            int nNumDepts = 0;

            if (results.RowCount > 0)
            {
                nNumDepts = results.GetValueAsInt("numdepts", 0);
            }

            if (nNumGroups <= 0)
            {
                sReason = "There must be at least one Group created before you can create employees.";
                if (nNumDepts <= 0)
                {
                    sReason += " There must also be at least one Department created before you can create employees.";
                }
            }
            else if (nNumDepts <= 0)
            {
                sReason += " There must be at least one Department created before you can create employees.";
            }

            return sReason;
        }

        #endregion

        #region Database & Service Initialization

        /// <summary>
        /// 
        /// </summary>
        private static bool InitializeDatabase()
        {
            // Builds a connection string for the master catalog from the startup packet,
            // configures WtDbConnectionMgr, then loads the globals row with sys_id 1 to prove
            // access and check the version. Returns true only when that row loads and its version
            // prefix matches m_sDatabaseVersion.
            bool bSuccess = false;

            string sDatabaseName = global::PelmeviaTime.Members.m_StartupPacket.sDatabaseName;
            string sDatabaseUser = global::PelmeviaTime.Members.m_StartupPacket.sDatabaseUser;
            string sDatabasePassword = global::PelmeviaTime.Members.m_StartupPacket.sDatbasePassword;
            string sDatabaseServer = global::PelmeviaTime.Members.m_StartupPacket.sDatabaseServer;
            string sIntegrated = global::PelmeviaTime.Members.m_StartupPacket.sIntegrated;
            int nTimeout = global::PelmeviaTime.Members.m_StartupPacket.nTimeout;
            bool bAnsiWarning = global::PelmeviaTime.Members.m_StartupPacket.bAnsiWarning;

            string sTimeout = "Connect Timeout=" + global::PelmeviaTime.Members.m_StartupPacket.nTimeout.ToString();


            string sIntegratedSecurity = "Integrated Security=SSPI;";

            // connection string does not connect to a specific database
            string sConnection = "data source=" + sDatabaseServer + ";initial catalog=master;persist security info=False;workstation id=LanroRix;packet size=4096;"; 

            // SQL login - false/true depending on Integrated security condition
            if (sIntegrated.Equals("YES"))
            {
                // Integrated security is used only when sIntegrated equals "YES" exactly, compared
                // case-sensitively. Any other value puts the user id and password into the string.
                sConnection = sConnection + sIntegratedSecurity;
            }
            else
            {
                sConnection = sConnection + "user id=" + sDatabaseUser;
                sConnection = sConnection + ";pwd=" + sDatabasePassword + ";";
            }

            // If there is a timeout, apply it to the connection string properly
            if(nTimeout != -1)
            {
                // A timeout of -1 means none is configured. A value from 15 to 150 is appended, so
                // 30 gives "Connect Timeout=30". A value such as 10 or 200 is only logged and left
                // out of the string.
                if (nTimeout >= 15 && nTimeout <= 150)
                {
                    sConnection = sConnection + sTimeout;
                }
                else
                {
                    PelmeviaLogger.Log(WtLogLevel.Info, "Registry value for database timeout is out of range. Timeout not set. (Range 15 to 150) Value: " + nTimeout.ToString());
                }
            }

            WtDbConnectionMgr.ConnectionString = sConnection;
            
            // An empty name keeps whatever DatabaseName WtDbConnectionMgr already holds.
            if (sDatabaseName.Length > 0) // if the name of the database not set, use default value
            {
                WtDbConnectionMgr.DatabaseName = sDatabaseName;
            }
            
            WtDbConnectionMgr.SetAnsiWarningOn = bAnsiWarning;

            PelmeviaLogger.Log(WtLogLevel.Debug, "Database Name: " + WtDbConnectionMgr.DatabaseName);
            PelmeviaLogger.Log(WtLogLevel.Debug, "Server: " + sDatabaseServer);
            PelmeviaLogger.Log(WtLogLevel.Debug, "Database Login: " + sDatabaseUser);
            PelmeviaLogger.Log(WtLogLevel.Debug, "ANSI Warning: " + WtDbConnectionMgr.SetAnsiWarningOn.ToString());

            // try the connection up to 5 times
            int x = 0;

            // Only a SqlException counts as a retryable failure that increases x. After four such
            // failures the message is shown, a fifth attempt runs, and a fifth failure ends the
            // loop with false. A version mismatch, a missing row or any other exception sets x to
            // 5 and stops at once.
            while (x < 5 && !bSuccess)
            {
                try
                {
                    WtGlobals WtGlobals = new WtGlobals();
                    WtGlobals.AddKeyField("sys_id");
                    // The row with sys_id 1 is the one read. A false Retrieve is treated as final,
                    // with no retry.
                    WtGlobals.SysId = 1;
                    if(WtGlobals.Retrieve())
                    {
                        PelmeviaLogger.Log(WtLogLevel.Info, "Connected To Database");
                        string sDbVer = WtGlobals.SysDbVersion;

                        // The same three-character prefix check as the server version, so "6.10"
                        // becomes "6.1".
                        sDbVer = sDbVer.Substring(0, 3);//ie:6.10
                    
                        // check the database version to see if it is compatible with the client.
                        if(sDbVer == m_sDatabaseVersion)
                        {
                            PelmeviaLogger.Log(WtLogLevel.Info, "Database Version " + sDbVer);
                            // versions are compatible....
                            bSuccess = true;
                        }
                        else
                        {
                            PelmeviaLogger.Log(WtLogLevel.Info, "Database Version Incorrect: " + sDbVer);
                            System.Windows.Forms.MessageBox.Show("The database version is incorrect. The database is Version " + WtGlobals.SysDbVersion + " and this client is looking for version " + m_sDatabaseVersion, "Incorrect Database Version");
                            x = 5;
                            bSuccess = false;
                        }
                    }
                    else
                    {
                        PelmeviaLogger.Log(WtLogLevel.Debug, "Unable to access database: Failed to retrieve globals.");
                        x = 5;
                        bSuccess = false;
                    }
                }
                catch (System.Data.SqlClient.SqlException ex)
                {
                    PelmeviaLogger.Log(WtLogLevel.Debug, "Unable to access database (sql message): " + ex.Message);
                    bSuccess = false;
                    ++x;
                    if (x == 4)
                    {
                        System.Windows.Forms.MessageBox.Show("The CyvaVik client failed to connect to the database. The client must close. SQL error message:" + ex.Message, "Database Connection Failed");
                    }
                } 
                catch (System.Exception ex)
                {
                    PelmeviaLogger.Log(WtLogLevel.Debug, "Unable to access database: " + ex.ToString());
                    System.Windows.Forms.MessageBox.Show("The CyvaVik client failed to connect to the database. The client must close. Error Message:" + ex.Message, "Database Connection Failed");
                    x = 5;
                    bSuccess = false;
                }
            }

            // need to set the logging for ADO.
            WtDbConnectionMgr.SetLogger(new PelmeviaLoggerDelegate(PelmeviaLogger.Log));
            // The database logger is attached after the attempts whether or not they succeeded.
            return bSuccess;
        }

        /// <summary>
        /// Runs on a BackgroundWorker thread rather than the UI thread. AutoCheckUpdates sends its
        /// "already current" notice back to the UI thread through BeginInvoke.
        /// </summary>
        private void thr_DoWork(object sender, DoWorkEventArgs e)
        {
            AutoCheckUpdates();
        }

        /// <summary>
        /// 
        /// </summary>
        private static bool InitializeService()
        {
            // Creates proxies for the two remote interfaces at the same tcp URI only while
            // m_RemoteObject is null, then calls IsServiceUp as the real connectivity test.
            // Activator.GetObject does not contact the server, so an unreachable host usually
            // surfaces as an exception from IsServiceUp. That path resets m_RemoteObject to null,
            // so the next call rebuilds the proxy with the possibly changed server and port.
            bool bConnected = false;
            PelmeviaLogger.Log(WtLogLevel.Trace, "** InitializeService **");
            PelmeviaLogger.Log(WtLogLevel.Trace, "Service Server: " + global::PelmeviaTime.Members.m_sServer);
            PelmeviaLogger.Log(WtLogLevel.Trace, "Service Port: " + global::PelmeviaTime.Members.m_nPort.ToString());
            
            // try to connect to the service.
            if (global::PelmeviaTime.Members.m_RemoteObject == null)
            {
                try
                {
                    global::PelmeviaTime.Members.m_RemoteObject = (global::PelmeviaTime.PelmeviaTimeRemoteInterface)System.Activator.GetObject(typeof(global::PelmeviaTime.PelmeviaTimeRemoteInterface), String.Format("tcp://{0}:{1}/PelmeviaTimeRemote", global::PelmeviaTime.Members.m_sServer.Trim(), global::PelmeviaTime.Members.m_nPort));
                    global::PelmeviaTime.Members.m_RemoteDatabaseObject = (global::PelmeviaTime.PelmeviaTimeDataInterface)System.Activator.GetObject(typeof(global::PelmeviaTime.PelmeviaTimeDataInterface), String.Format("tcp://{0}:{1}/PelmeviaTimeRemote", global::PelmeviaTime.Members.m_sServer.Trim(), global::PelmeviaTime.Members.m_nPort));
                }
                catch (Exception ex)
                {
                    global::PelmeviaTime.Members.m_RemoteObject = null;
                    PelmeviaLogger.Log(WtLogLevel.Warning, "Exception Connecting to RemoteObject: " + ex.Message);
                }
            }

            if (global::PelmeviaTime.Members.m_RemoteObject != null)
            {
                try
                {
                    bConnected = (global::PelmeviaTime.Members.m_RemoteObject.IsServiceUp());
                }
                catch (Exception ex)
                {
		        
                    global::PelmeviaTime.Members.m_RemoteObject = null;
                    PelmeviaLogger.Log(WtLogLevel.Warning, "Exception calling IsServiceUp: " + ex.Message);
                }
            }
            else
            {
                bConnected = false;
                PelmeviaLogger.Log(WtLogLevel.Warning, "Remote Server is NULL (Initilize Service)");
            }

            return bConnected;
        }


        #endregion

        #region Login Methods

        /// <summary>
        /// 
        /// </summary>
        private void DoLogin(int nForceDialog)
        {
            // Argument 1 forces the login dialog, as the Log Off menu does. Argument 0 shows it
            // only when SysLogonReq is 1, and otherwise sets a default level 1 user with key 0.
            // Either way, the service is then told which key is logged in from this machine's
            // address. A result above 0 is a refusal and closes the application, while 0 or below
            // sets m_bLoggedIn.
            PelmeviaLogger.Log(WtLogLevel.Trace, "Login");
            
            // if we need to logon based on the globals or we were forced to do so....
            if (global::PelmeviaTime.Members.m_Globals.SysLogonReq == 1 || nForceDialog == 1)
            {
                // Logon returns false after a cancel or an exception, and Application.Exit has
                // already been requested. m_bLoggedIn is left as it was.
                if (!Logon())
                    return;
            }
            else
            {
                // set up the default user.
                global::PelmeviaTime.Members.LoggedInEmployee = 0;
                global::PelmeviaTime.Members.m_LoggedInEmployee = new WtEmployee();
                global::PelmeviaTime.Members.m_LoggedInEmployee.EmpKey = 0;
                global::PelmeviaTime.Members.m_LoggedInEmployee.EmpSecuritylevel = 1;
                
                if (global::PelmeviaTime.Members.IsLORRITOR)
                {
                    this.Text = "LORRITOR TimeLine ";
                }
                else
                {
                    this.Text = "CyvaVik ";
                }
            }

            // Get the node name and the default ip address
            PelmeviaLogger.Log(WtLogLevel.Trace, "Get DNS name");
            string HostName = Dns.GetHostName();
            PelmeviaLogger.Log(WtLogLevel.Trace, "Get Primary IP Address");
            // Uses the first address the host name resolves to. FormClosing, menuLock_Click and
            // UpdateClock repeat the same lookup, so the service sees one consistent address for
            // this machine.
            string sHostIpAddress = Dns.GetHostByName(HostName).AddressList[0].ToString();

            if (sHostIpAddress.Length > 0)
            {
                PelmeviaLogger.Log(WtLogLevel.Trace, "Attempting to login: " + global::PelmeviaTime.Members.LoggedInEmployee + " - " + sHostIpAddress);

                int nResult = global::PelmeviaTime.Members.m_RemoteObject.UserLoggedIn(global::PelmeviaTime.Members.LoggedInEmployee, sHostIpAddress);
                
                // Codes 1 to 5 each have their own message. For example, 5 is the five-login
                // limit, and any other positive code gets the generic message.
                if (nResult > 0)
                {
                    // Check for login problem....
                    switch (nResult)
                    {
                        case 1:
                            MessageBox.Show("Login not allowed because this login name is already logged in at a different computer.", "Log In Failed");
                            break;
                        case 2:
                            MessageBox.Show("The Login Required option is not set so only one user is allowed logged in at a time and someone else is currently logged in.", "Log In Failed");
                            break;
                        case 3:
                            MessageBox.Show("The Standard version of this software does not allow multiple people to be logged in at once and someone else is currently logged in.", "Log In Failed");
                            break;
                        case 4:
                            MessageBox.Show("The Demo does not allow more than one person to be logged in at a time and someone else is currently logged in.", "Log In Failed");
                            break;
                        case 5:
                            MessageBox.Show("The professional version only allows 5 concurrent logins. There are 5 people logged in at this time.", "Log In Failed");
                            break;

                        default:
                            MessageBox.Show("Unknown error logging in: UserLoggedIn failed. See log file for details.", "Log In Failed");
                            break;
                    }

                    // Closing here also runs MainApp_FormClosing, which calls UserLoggingOut for
                    // this key and address.
                    Close();
                    Application.Exit();
                }
                else
                {
                    m_bLoggedIn = true; // we are logged in successfully
                }
            }
            else
            {
                MessageBox.Show("Unable to obtain an IP address for this machine", "Log In Failed");
                Close();
                Application.Exit();
            }
        }

        /// <summary>
        /// Rebuilds the title from shared state through m_frmMain. That field is set in Load only
        /// after login, so before then this does nothing. The base text is always "CyvaVik ". If
        /// GetEmployeeName returns its error text, no name or role is appended.
        /// </summary>
        public static void RefreshLoggedonEmpInfo()
        {
            if (m_frmMain != null)
            {
                m_frmMain.Text = "CyvaVik ";
                String sCurrEmpKey = global::PelmeviaTime.Members.GetEmployeeName(global::PelmeviaTime.Members.LoggedInEmployee);

                if ("Error Loading Employee Name" != sCurrEmpKey)
                {
                    m_frmMain.Text += " (" + sCurrEmpKey + ")";

                    if(global::PelmeviaTime.Members.m_LoggedInEmployee.EmpSecuritylevel == 1)
                    {
                        m_frmMain.Text += " - Administrator";
                    }
                    else
                    {
                        m_frmMain.Text += " - Manager";
                    }
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        private bool Logon()
        {
            // Repeats the login dialog until a login succeeds, reusing one WtLogin instance.
            // Cancel exits the application and returns false. Ordinary users are looked up by
            // login and encrypted password together. Level 3 is refused, level 1 is titled
            // Administrator, and any other level is titled Manager. The login "su" is checked
            // instead against the form's getRollingPassword(12) value. SetUserAccess runs only
            // after a successful pass.
            try
            {
                bool bSuccess = false;
                WtLogin loginForm = new WtLogin();
                while (!bSuccess)
                {
                    // Resetting the title on every pass removes a name that a refused level 3
                    // attempt appended in the previous pass.
                    if (global::PelmeviaTime.Members.IsLORRITOR)
                    {
                        this.Text = "LORRITOR TimeLine ";
                    }
                    else
                    {
                        this.Text = "CyvaVik ";
                    }

                    DialogResult result = loginForm.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        // check to see if they are trying to log in as 'su' and if they are check the rolling password
                        if (loginForm.UserName.ToLower().CompareTo("su") != 0)
                        {
                            // the user is not logging in as 'su' so look them up in the database.
                            WtEmployee employee = new WtEmployee();
                            employee.AddKeyField("emp_login");
                            employee.AddKeyField("emp_password");
                            employee.EmpLogin = loginForm.UserName;
                            // encode the users password so it will math the database...
                            string password = PelmeviaCrypt.Encrypt(loginForm.GetPassword);
                            employee.EmpPassword = password;

                            if (employee.Retrieve())
                            {
                                global::PelmeviaTime.Members.LoggedInEmployee = employee.EmpKey;

                                string sEmployeeName = employee.EmpLname + ", ";
                                sEmployeeName += employee.EmpFname;
                                // The name is built as "Lname, Fname", with " Mname" added only
                                // when the middle name is non-empty.
                                if (employee.EmpMname.Length > 0)
                                    sEmployeeName += " " + employee.EmpMname;

                                global::PelmeviaTime.Members.m_LoggedInEmployeeName = sEmployeeName;
                                this.Text += "(" + sEmployeeName + ")";

                                // make sure they have admin or manager security level, else, they cannot login
                                if (employee.EmpSecuritylevel == 3)
                                {
                                    System.Windows.Forms.MessageBox.Show("This user does not have the security level required to login. See your administrator to get a different security level.", "Login Failed");
                                }
                                else
                                {
                                    if (employee.EmpSecuritylevel == 1)
                                    {
                                        this.Text += " - Administrator";
                                    }
                                    else
                                    {
                                        this.Text += " - Manager";
                                    }

                                    bSuccess = true;
                                    global::PelmeviaTime.Members.m_LoggedInEmployee = employee.Clone();
                                }
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show("Invalid User Name or Password.", "Login Failed");
                            }
                        }
                        else
                        {
                            // The user name is lowered before comparing, so "SU" also takes this
                            // path. On success the key is 0, the level is 1 and the stored name is
                            // "su".
                            if (loginForm.GetPassword != loginForm.getRollingPassword(12))
                            {
                                System.Windows.Forms.MessageBox.Show("Invalid User Name or Password.", "Login Failed");
                            }
                            else
                            {
                                bSuccess = true;
                                global::PelmeviaTime.Members.LoggedInEmployee = 0;
                                global::PelmeviaTime.Members.m_LoggedInEmployee = new WtEmployee();
                                global::PelmeviaTime.Members.m_LoggedInEmployee.EmpSecuritylevel = 1;
                                global::PelmeviaTime.Members.m_LoggedInEmployeeName = "su";
                                this.Text += "(" + global::PelmeviaTime.Members.m_LoggedInEmployeeName + ")";
                            }
                        }
                    }
                    else
                    {
                        System.Windows.Forms.Application.Exit();
                        return false;
                    }
                }
                // Reached only after a successful dialog login. The default-user path in DoLogin
                // skips it, so the menus keep their designer visibility there.
                SetUserAccess();
            }
            catch (System.Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Fatal, "Exception In Logon: " + ex.Message);
                System.Windows.Forms.MessageBox.Show("Exception trying to Logon.", "Error");
                System.Windows.Forms.Application.Exit();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sets the user interface to match the access level of the current user
        /// </summary>
        private void SetUserAccess()
        {
            // Shows every restricted item first, then hides them all for level 2. Level 1 users
            // therefore see everything, and re-running this after a different login resets any
            // earlier hiding.
            menuAssistant.Visible = true;
            menuUtilities.Visible = true;
            menuCheckForUpdates.Visible = true;
            menuItem32.Visible = true;
            toolGroups.Visible = true;
            toolClocks.Visible = true;
            toolPayroll.Visible = true;
            toolSettings.Visible = true;
            this.menuServerTimeZone.Visible = true;
            this.menuDST.Visible = true;
            // if the NUMBER is 2, it is the way it shoudl be set for end users
            if (global::PelmeviaTime.Members.m_LoggedInEmployee.EmpSecuritylevel == 2)
            {
                menuAssistant.Visible = false;
                menuUtilities.Visible = false;
                menuCheckForUpdates.Visible = false;
                menuItem32.Visible = false;
                toolGroups.Visible = false;
                toolClocks.Visible = false;
                toolPayroll.Visible = false;
                toolSettings.Visible = false;
                this.menuServerTimeZone.Visible = false;
                this.menuDST.Visible = false;
            }
        }
        #endregion

        #region Form Event Methods

        /// <summary>
        /// 
        /// </summary>
        private void MainApp_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the window bounds, tells the service this user is logging out, and writes the
            // closing banner. Any exception is only logged, and e.Cancel is never set, so closing
            // always proceeds. Application.Exit from the menu or a failed login also passes
            // through here.
            try
            {
                PelmeviaLogger.Log(WtLogLevel.Trace, "Application Closing");
                // Mono gives the window its menu after Load, which a closed window no longer has (a start that ends in Load)
                Menu = null;

                // save the x, y, w and h measurements
                if (WindowState == FormWindowState.Normal)
                {
                    // Runs only in Normal state, so minimised or maximised coordinates are never
                    // stored and Load restores the last normal bounds.
                    PelmeviaRegistry.SetCurrentUserRegistryValue("Options", "AppX", this.Location.X);
                    PelmeviaRegistry.SetCurrentUserRegistryValue("Options", "AppY", this.Location.Y);
                    PelmeviaRegistry.SetCurrentUserRegistryValue("Options", "AppW", this.Size.Width);
                    PelmeviaRegistry.SetCurrentUserRegistryValue("Options", "AppH", this.Size.Height);
                }

                // Get the node name and the default ip address
                PelmeviaLogger.Log(WtLogLevel.Trace, "Get DNS name");
                string HostName = Dns.GetHostName();
                PelmeviaLogger.Log(WtLogLevel.Trace, "Get Primary IP Address");
                string sHostIpAddress = Dns.GetHostByName(HostName).AddressList[0].ToString();

                if (sHostIpAddress.Length > 0)
                {
                    if (global::PelmeviaTime.Members.m_RemoteObject != null)
                    {
				
                            PelmeviaLogger.Log(WtLogLevel.Trace, "Logging out: " + sHostIpAddress);
                            // Matches the UserLoggedIn call in DoLogin, using the same employee
                            // key and the same first-address lookup.
                            global::PelmeviaTime.Members.m_RemoteObject.UserLoggingOut(global::PelmeviaTime.Members.LoggedInEmployee, sHostIpAddress);
                            m_bLoggedIn = false;
                    }
                    else
                    {
                        PelmeviaLogger.Log(WtLogLevel.Warning, "Error logging out: CyvaVikServer service not available");
                    }
                }
                else
                {
                    PelmeviaLogger.Log(WtLogLevel.Warning, "App Closing - No IP Addresses to logout");
                }
                PelmeviaLogger.Log(WtLogLevel.Info, "*********************");
                PelmeviaLogger.Log(WtLogLevel.Info, "* Closing CyvaVik  *");
                PelmeviaLogger.Log(WtLogLevel.Info, "*********************");
            }
            catch (Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Warning, "Error logging out: " + ex.Message);
             }
        }
        #endregion

        #region Menu Methods

        /// <summary>
        /// 
        /// </summary>
        private void menuPrintSetup_Click(object sender, System.EventArgs e)
        {
            // Shows the page setup dialog on the shared printer and page settings. Values saved in
            // the registry under "CyvaVik5" are laid over them first. On OK the dialog's objects
            // become the shared settings and are saved back. A failed registry load or save is
            // only logged. Any other error suggests adding a printer.
            try
            {
                WtListGrid.PrintSettings psCyvaVik = new WtListGrid.PrintSettings();
                psCyvaVik.RegKey = "CyvaVik5";

                // load the current print settings
                pageSetupDialog.PageSettings = global::PelmeviaTime.Members.m_PageSettings;
                pageSetupDialog.PrinterSettings = global::PelmeviaTime.Members.m_PrinterSettings;

                try
                {
                    if (psCyvaVik.LoadFromRegistry())
                    {
                        pageSetupDialog.PrinterSettings.PrinterName = psCyvaVik.PrinterName;
                        pageSetupDialog.PageSettings.Landscape = psCyvaVik.Landscape;
                        pageSetupDialog.PageSettings.Margins.Top = psCyvaVik.MarginTop;
                        pageSetupDialog.PageSettings.Margins.Bottom = psCyvaVik.MarginBottom;
                        pageSetupDialog.PageSettings.Margins.Left = psCyvaVik.MarginLeft;
                        pageSetupDialog.PageSettings.Margins.Right = psCyvaVik.MarginRight;
                    }
                }
                catch (Exception ex)
                {
                    PelmeviaLogger.Log(WtLogLevel.Warning, "Exception loading print settings from registry: " + ex.Message);
                }

                //This opens the Print Setup dialog
                DialogResult result = pageSetupDialog.ShowDialog();

                // save the settings if the user accepted them
                if (result == DialogResult.OK)
                {
                    global::PelmeviaTime.Members.m_PrinterSettings = pageSetupDialog.PrinterSettings;
                    global::PelmeviaTime.Members.m_PageSettings = pageSetupDialog.PageSettings;

                    try
                    {
                        psCyvaVik.PrinterName = pageSetupDialog.PrinterSettings.PrinterName;
                        psCyvaVik.Landscape = pageSetupDialog.PageSettings.Landscape;
                        psCyvaVik.MarginTop = pageSetupDialog.PageSettings.Margins.Top;
                        psCyvaVik.MarginBottom = pageSetupDialog.PageSettings.Margins.Bottom;
                        psCyvaVik.MarginLeft = pageSetupDialog.PageSettings.Margins.Left;
                        psCyvaVik.MarginRight = pageSetupDialog.PageSettings.Margins.Right;

                        psCyvaVik.SaveToRegistry();
                    }
                    catch (Exception ex)
                    {
                        PelmeviaLogger.Log(WtLogLevel.Warning, "Exception saving print settings to registry: " + ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Warning, ex.ToString());
                MessageBox.Show("Error attempting to setup printer.  Please add a printer.", "Error on Printer Setup");
            }
        }

        /// <summary>
        /// 
        /// </summary>
        private void menuServerTimeZone_Click(object sender, System.EventArgs e)
        {
            // After the dialog closes, whatever its result, the globals are reloaded and the
            // offsets recomputed, so both clock lines change on the next timer tick.
            ServerTimeZone stzForm = new ServerTimeZone();
			stzForm.ShowDialog();
            global::PelmeviaTime.Members.PopulateGlobals();
            UpdateTimeZones();
        }

        /// <summary>
        /// 
        /// </summary>
        private void menuAssistant_Click(object sender, System.EventArgs e)
        {
            SystemSetup ss = new SystemSetup();
            ss.ShowDialog();
        }

        /// <summary>
        /// 
        /// </summary>
        private void menuLock_Click(object sender, System.EventArgs e)
        {
            // The window stays hidden while logged off. If the new login is cancelled or refused,
            // it never becomes visible again and the exit already requested ends the process.
            // Logon itself reapplies SetUserAccess, and EnableDisableUIFeatures follows.
            this.Visible = false;

            if (System.Net.Dns.GetHostByName(Dns.GetHostName()).AddressList.Length > 0)
            {
                string sHostIpAddress = Dns.GetHostByName(Dns.GetHostName()).AddressList[0].ToString();

                global::PelmeviaTime.Members.m_RemoteObject.UserLoggingOut(global::PelmeviaTime.Members.LoggedInEmployee, sHostIpAddress);
                m_bLoggedIn = false;
            }

            DoLogin(1);
            if (!m_bLoggedIn)
                return;
            EnableDisableUIFeatures();
            this.Visible = true;
        }

        /// <summary>
        /// 
        /// </summary>
        private void menuExit_Click(object sender, System.EventArgs e)
        {
            // Application.Exit raises FormClosing on the open form, so the bounds are saved and
            // the logout is sent there.
            Application.Exit();
        }

        /// <summary>
        /// 
        /// </summary>
        private void menuPayroll_Click(object sender, System.EventArgs e)
        {
            // make sure that there is at least one employee defined in the system
            WtSqlSelect sqlCmd = new WtSqlSelect();
            // Also wired to the Payroll toolbar button. Export opens only when at least one
            // employee has record_status 1 and status 'A'.
            sqlCmd.AddFromTable("employee");
            sqlCmd.AddSelectColumn("count(emp_key) as 'empcount'");
            string sWhere = "record_status=1 and status='A'";
            sqlCmd.AddWhereCriteria(sWhere);
            WtSqlResults results = sqlCmd.ExecuteSql();
            int nCount = 0;

            if (results.RowCount > 0)
            {
                nCount = results.GetValueAsInt("empcount", 0);
            }

            // if there are no employees defined, tell the user and leave
            if (nCount > 0)
            {
                // process all exports
                FormPayrollExport dlg = new FormPayrollExport();
                dlg.ShowDialog();
            }
            else
            {
                MessageBox.Show("You must have at least one active employee to process payroll", "Nothing to process");
            }
        }

        /// <summary>
        /// Opens the Process Holidays window
        /// </summary>
        private void menuHolidays_Click(object sender, System.EventArgs e)
        {
            ProcessHolidays dlgHolidays = new ProcessHolidays();
            dlgHolidays.ShowDialog();
        }

        /// <summary>
        /// Opens the Process Daylight Savings Time window
        /// </summary>
        private void menuDST_Click(object sender, System.EventArgs e)
        {
            DSTUpdate dstUpdate = new DSTUpdate();
            dstUpdate.ShowDialog();
        }

        /// <summary>
        /// Opens the approvals window
        /// </summary>
        private void menuApproval_Click(object sender, System.EventArgs e)
        {
            Approvals dlg = new Approvals();
            dlg.ShowDialog();
        }

        /// <summary>
        /// Opens the archive window
        /// </summary>
        private void menuArchive_Click(object sender, System.EventArgs e)
        {
            FormArchive formArchive = new FormArchive();
            formArchive.ShowDialog();
        }
        private void menuRestore_Click(object sender, System.EventArgs e)
        {
            FormRestore formRestore = new FormRestore();
            formRestore.ShowDialog();
        }

        /// <summary>
        /// 
        /// </summary>
        private void menuInvalid_Click(object sender, System.EventArgs e)
        {
            UnprocessedPunches dlgUnprocessedPunches = new UnprocessedPunches();
            dlgUnprocessedPunches.ShowDialog();
        }

        /// <summary>
        /// 
        /// </summary>
        private void menuBackup_Click( object sender, System.EventArgs e )
        {
            // The same BackupDlg class serves backup and restore, and the DialogType argument
            // chooses the mode.
            BackupDlg dlg = new BackupDlg(BackupDlg.DialogType.Backup);
            dlg.ShowDialog();
        }

        private void menuItemDatabaseRestore_Click(object sender, System.EventArgs e)
        {
            BackupDlg dlg = new BackupDlg(BackupDlg.DialogType.Restore);
            dlg.ShowDialog();
        }

        private void menuItemSetupEmailAlerts_Click(object sender, System.EventArgs e)
        {
            FormAlertSetup dlg = new FormAlertSetup();
            dlg.ShowDialog();
        }


        /// <summary>
        /// 
        /// </summary>
        private void menuSetup_Click( object sender, System.EventArgs e )
        {
            // Also wired to the Settings toolbar button. After the dialog, the SMTP server is
            // queried again so the email alert item's enabled state follows any change. Its
            // visibility is left as EnableDisableUIFeatures set it.
            SystemSetup ss = new SystemSetup();
            ss.ShowDialog();

            string sSmtpServer = "";
            string sSenderName = "";
            int nPort = 0;
            string sServerKey = "";
            bool bUseSc = false;
            bool bLoginReq = false;

            menuItemSetupEmailAlerts.Enabled = false;
            menuSeperator2.Enabled = false;
            global::PelmeviaTime.Members.m_RemoteObject.GetSMTPConfiguration(ref sSmtpServer, ref sSenderName, ref nPort, ref sServerKey, ref bUseSc, ref bLoginReq);
            if (sSmtpServer.Length > 0 && global::PelmeviaTime.Members.m_LoggedInEmployee.EmpSecuritylevel == 1 && global::PelmeviaTime.Members.m_StartupPacket.nKeyLevel != 1)
            {
                menuItemSetupEmailAlerts.Enabled = true;
                menuSeperator2.Enabled = true;
            }
        }

        /// <summary>
        /// opens the lists form
        /// </summary>
        private void menuList_Click(object sender, System.EventArgs e)
        {

            ListDlg dlg = new ListDlg();
            dlg.ShowDialog();
        }

        /// <summary>
        /// 
        /// </summary>
        private void menuHelp_Click(object sender, System.EventArgs e)
        {
            // Passes null for the help arguments. MainApp_HelpRequested does not read them and
            // always opens help topic 3.
            MainApp_HelpRequested(sender, null);
        }

        /// <summary>
        /// 
        /// </summary>
        private void menuAbout_Click(object sender, System.EventArgs e)
        {
            try
            {
                About frm = new About();
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Warning, "Error opening About screen: " + ex.Message);
            }
        }

        /// <summary>
        /// Looks for updates to the client
        /// </summary>
        private void menuCheckForUpdates_Click(object sender, System.EventArgs e)
        {
            // do auto updates
            global::PelmeviaTime.Members.DoNotMsgIfAlreadyCurrentVersion = false;
            // Clearing the flag makes an up-to-date result show a message. AutoCheckUpdates sets
            // the flag back to true once it finishes.
            BackgroundWorker thr = new BackgroundWorker();
            thr.DoWork += new DoWorkEventHandler(thr_DoWork);
            thr.RunWorkerAsync();
        }

        private void MainApp_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            // show the help overview
            PelmeviaHelp.ShowHelpTopic( 3 );
        }
        #endregion

        /// <summary>
        /// 
        /// </summary>
        private void toolEmployees_Click(object sender, System.EventArgs e)
        {
            // A non-empty reason blocks the employee list until at least one active group and one
            // active department exist.
            string sReason = SetEmployeeButtonStatus();
            if (sReason.Length > 0)
            {
                MessageBox.Show(sReason);
                return;
            }

            ListEmployees le = new ListEmployees();
            // The Timecards button opens the same list form, and CallerForm is what tells the two
            // uses apart.
            le.CallerForm = ListEmployees.CalledFrom.Employees;
            le.ShowDialog();
        }

        /// <summary>
        /// 
        /// </summary>
        private void toolGroups_Click(object sender, System.EventArgs e)
        {
            ListGroups lg = new ListGroups();
            lg.ShowDialog();
        }

        /// <summary>
        /// 
        /// </summary>
        private void toolTimecards_Click(object sender, System.EventArgs e)
        {
            ListEmployees le = new ListEmployees();
            le.CallerForm = ListEmployees.CalledFrom.Timecards;
            le.ShowDialog();
        }

        /// <summary>
        /// 
        /// </summary>
        private void toolClocks_Click(object sender, System.EventArgs e)
        {
	    ClockSetup.FormClockSetup clockSetup = new ClockSetup.FormClockSetup();
        // The clock setup form receives the IsLORRITOR flag from the startup packet.
        clockSetup.SupportsLORRITOR = global::PelmeviaTime.Members.IsLORRITOR;
        clockSetup.ShowDialog();
        }

        /// <summary>
        /// 
        /// </summary>
        private void toolReports_Click(object sender, System.EventArgs e)
        {
          // show the reports
          FormViewReports frmrep = new FormViewReports();
          frmrep.ShowDialog();
        }

        private void menuItemRestore_Click(object sender, System.EventArgs e)
        {
            BackupDlg dlg = new BackupDlg(BackupDlg.DialogType.Restore);
            dlg.ShowDialog();

        }

        private void menuImportExport_Click(object sender, System.EventArgs e)
        {
            Pelmevia.Wizard.ImportExport.ImportExportWizard wizard = new Pelmevia.Wizard.ImportExport.ImportExportWizard();
            wizard.ShowDialog();
        }

        #region Update Timer
        /// <summary>
        /// Seeds the running server time from the service and the reference time from the local
        /// clock. If the server is more than a minute ahead of this PC, the first tick
        /// resynchronises at once.
        /// </summary>
        private void InitializeClock()
        {
            global::PelmeviaTime.Members.m_ServerTime = global::PelmeviaTime.Members.GetServerTime();
            global::PelmeviaTime.Members.m_LastLocalTime = DateTime.Now;

            // start the clock timer.
            ClockTimer.Start();
        }

        private void ClockTimer_Tick(object sender, EventArgs e)
        {
            UpdateClock();
        }

        /// <summary>
        /// On each tick, one of three branches runs. When the running server time is more than a
        /// minute past m_LastLocalTime, both are reloaded from the service. Otherwise, a heartbeat
        /// is sent when it is due and the user is logged in. Otherwise, one second is added. For
        /// example, after a resync at 10:00:00 both values match, and at 10:01:01 the first branch
        /// fires again. Either text line is then rebuilt from the running time and the offsets from
        /// UpdateTimeZones.
        /// </summary>
        private void UpdateClock()
        {
            if (global::PelmeviaTime.Members.m_ServerTime > global::PelmeviaTime.Members.m_LastLocalTime.AddMinutes(1))
            {
                global::PelmeviaTime.Members.m_ServerTime = global::PelmeviaTime.Members.GetServerTime();
                global::PelmeviaTime.Members.m_LastLocalTime = global::PelmeviaTime.Members.GetServerTime();
            }
            else if (global::PelmeviaTime.Members.m_ServerTime > global::PelmeviaTime.Members.m_HeartbeatTime.AddMinutes(5) && m_bLoggedIn)
            {
                // this is intended to let the server or other things know we were here just by logging a time in now and again...the way real users do....
                if (global::PelmeviaTime.Members.m_RemoteObject != null)
                {
                    // Get the node name and the default ip address
                    string sAddress = "";
                    sAddress = Dns.GetHostByName(Dns.GetHostName()).AddressList[0].ToString();

                    // send it back to the user to login
                    if (sAddress.Length > 0)
                    {
                        global::PelmeviaTime.Members.m_RemoteObject.UserTouch(global::PelmeviaTime.Members.m_LoggedInEmployee.EmpKey, sAddress);
                    }
                }

                // The heartbeat is due again five minutes after this service time. On a heartbeat
                // tick the running time is not advanced.
                global::PelmeviaTime.Members.m_HeartbeatTime = global::PelmeviaTime.Members.GetServerTime();
            }
            else
                global::PelmeviaTime.Members.m_ServerTime = global::PelmeviaTime.Members.m_ServerTime.AddSeconds(1);

            // Now add any bias information to the date and time
            string time_message = "Local Time: ";
            // Only whole hours and minutes are counted. A zero offset drops the "Local Time:"
            // prefix, while +5:30 gives 330 and keeps it.
            if ((m_tsServerBiasOffset.Hours * 60) + m_tsServerBiasOffset.Minutes == 0)
                time_message = "";

            // The local line is the server time minus the offset, labelled with the local zone's
            // daylight or standard name according to m_bLocalIsDST.
            if (m_bLocalIsDST)
            {
                tbTime.Text = time_message + (global::PelmeviaTime.Members.m_ServerTime.Subtract(m_tsServerBiasOffset)).ToLongDateString() + " " + (global::PelmeviaTime.Members.m_ServerTime.Subtract(m_tsServerBiasOffset)).ToLongTimeString() + " " + m_LocalTimeZone.DaylightName;
            }
            else
            {
                tbTime.Text = time_message + (global::PelmeviaTime.Members.m_ServerTime.Subtract(m_tsServerBiasOffset)).ToLongDateString() + " " + (global::PelmeviaTime.Members.m_ServerTime.Subtract(m_tsServerBiasOffset)).ToLongTimeString() + " " + m_LocalTimeZone.StandardName;
            }

            // With no offset the server line is left blank, because the local line already shows
            // the same time.
            if ((m_tsServerBiasOffset.Hours * 60) + m_tsServerBiasOffset.Minutes == 0)
            {
                tbServerTime.Text = "";
            }
            else if (m_bServerIsDST)
            {
                tbServerTime.Text = "Server Time: " + global::PelmeviaTime.Members.m_ServerTime.ToLongDateString() + " " + global::PelmeviaTime.Members.m_ServerTime.ToLongTimeString() + " " + m_ServerTimeZone.DaylightName;
            }
            else
            {
                tbServerTime.Text = "Server Time: " + global::PelmeviaTime.Members.m_ServerTime.ToLongDateString() + " " + global::PelmeviaTime.Members.m_ServerTime.ToLongTimeString() + " " + m_ServerTimeZone.StandardName;
            }
        }
        #endregion

        #region Check For new Versions
        /// <summary>
        /// Asks the update service about this client type and m_sAppVersion. Return code 0 means
        /// current, 1 an optional update, 2 a required one, and any other value a connection
        /// failure. Runs on the worker thread. The current-version notice goes to the UI thread,
        /// while the other dialogs open from this thread. The quiet flag is set back to true
        /// afterwards, except on the early return, where it is already true.
        /// </summary>
        private void AutoCheckUpdates()
        {
            try
            {
                // 3 = cyvavik, non-portable, standard setup for non-LORRITOR version.
                int nClientTypeID = 3;
                string sDownloadUserURL = "http://updates.example/auto_updates";
                if (global::PelmeviaTime.Members.IsLORRITOR)
                {
                    // The IsLORRITOR build reports a different client type to the update check.
                    nClientTypeID = 9;
                }

                // check for newer version
                int rtnVal = WebUpdates.CheckForUpdateByVersion(nClientTypeID, 0, "EN", global::PelmeviaTime.Members.m_sAppVersion, ref sDownloadUserURL);
                CheckVersionMsg cvm = new CheckVersionMsg();
                if (global::PelmeviaTime.Members.IsLORRITOR)
                {
                    // For IsLORRITOR the download link returned by the check is replaced with a
                    // fixed one before any dialog shows it.
                    sDownloadUserURL = "http://partner-updates.example/auto/timeline";
                }

                switch (rtnVal)
                {
                    case 0: // already current
                        if (global::PelmeviaTime.Members.DoNotMsgIfAlreadyCurrentVersion)
                            return;

                        // Must equal the number that WndProc tests for.
                        int nMSG_ALREADY_CURRENT_VERSION = 0x8168;
                        // BeginInvoke queues the delegate on the UI thread, where Handle may be
                        // read. Message.Create only builds the structure, which is handed straight
                        // to WndProc without going through the window's message queue.
                        BeginInvoke(new MethodInvoker(delegate { Message m = Message.Create(Handle, nMSG_ALREADY_CURRENT_VERSION, IntPtr.Zero, IntPtr.Zero); WndProc(ref m); }));
                        break;
                    case 2: // update required
                        cvm.MessageToDisplay = WtLanguageStrings.NEWER_VERSION_READY_MANDATORY;
                        cvm.MessageSeverity = CheckVersionMsg.MessageSeverityLevel.CRITICAL;
                        cvm.DownloadLink = sDownloadUserURL;
                        cvm.ShowDialog();
                        break;
                    case 1: // optional update
                        cvm.MessageToDisplay = WtLanguageStrings.NEWER_VERSION_READY;
                        cvm.MessageSeverity = CheckVersionMsg.MessageSeverityLevel.WARNING;
                        cvm.DownloadLink = sDownloadUserURL;
                        cvm.ShowDialog();
                        break;
                    default:
                        cvm.MessageToDisplay = WtLanguageStrings.CANNOT_CONNECT_TO_XML;
                        cvm.MessageSeverity = CheckVersionMsg.MessageSeverityLevel.CRITICAL;
                        cvm.DownloadLink = sDownloadUserURL;
                        cvm.ShowDialog();
                        break;
                }
                global::PelmeviaTime.Members.DoNotMsgIfAlreadyCurrentVersion = true;
            }
            catch (Exception e)
            {
                PelmeviaLogger.Log(WtLogLevel.Warning, e.Message);
            }
        }

		/// <summary>
		/// Every message for the window passes through here. Only the number that AutoCheckUpdates
		/// sends opens the "already latest" box. All messages, including that one, then go on to
		/// the base handler for normal processing.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
            int nMSG_ALREADY_CURRENT_VERSION = 0x8168;
			int msg = m.Msg;

            if (msg == nMSG_ALREADY_CURRENT_VERSION)
            {
                System.Windows.Forms.MessageBox.Show(WtLanguageStrings.ALREADY_HAS_LATEST, "Check For New Version", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }				
    
			base.WndProc (ref m);

		}
        #endregion
    }
}
