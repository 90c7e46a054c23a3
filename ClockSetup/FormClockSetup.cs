/*
 * Hosts the clock-setup window and the program's entry point. Main enforces a single instance
 * through a named mutex, sets up logging, checks a license key, builds the database connection
 * from registry values and runs a login dialog before it shows the form. The form lists the clocks
 * from the vClocks view in a grid. Each action (add, edit, delete, verify, download punches,
 * fingerprint tools) works on the selected or listed rows and re-reads each clock from the
 * database by the clock_id in its first cell. Service actions go through the shared
 * m_RemoteObject, mostly after CheckIsServiceUp succeeds. A one-minute timer keeps the
 * last-download column current.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Threading;
using Janus.Windows.GridEX;
using Pelmevia;
using Pelmevia.Utility;
using Pelmevia.Utility.ListViewSorter;
using PelviRix;
using Pelmevia.DataAccess;
using Pelmevia.PelmeviaTime.Shared;
using Pelmevia.PelmeviaTime;
using PelmeviaTime;
using Pelmevia.Generated;
using Pelmevia.Menus.UI;
using System.Data.SqlClient;

namespace ClockSetup
{
	public class FormClockSetup : System.Windows.Forms.Form
	{
		/// <summary>
		/// Base registry path that Main installs as the product key once the license key validates;
		/// InitializeDatabase then opens this path plus "Options" under the local machine hive.
		/// </summary>
		public const string REGISTRY_KEY					= "Software\\LanroRix\\WaspTime5\\";
		public const string REGISTRY_KEY_O					= "Software\\LanroRix\\WaspTime5\\Options\\";
		/// <summary>
		/// Named mutex "ClockSetupMutex" that Main creates or waits on to keep one running
		/// instance; it is released at the end of Main only when this process acquired it.
		/// </summary>
		public static Mutex MutApp							= null;
		private WtListViewColumnSorter m_lvsSorter		= new WtListViewColumnSorter();
		/// <summary>
		/// Backing value for ExitOnError, true by default, so an unhandled UI-thread exception ends
		/// the process after its message unless some caller turns it off.
		/// </summary>
		private static bool m_bExitOnError					= true;
		/// <summary>
		/// Becomes true after Verify Clocks has run once; from then on add, edit and delete re-run
		/// verification after reloading the grid, so the row status images are drawn fresh.
		/// </summary>
		private bool m_bVerifyClock							= false;
		private WtMenuImage m_wtMenuImage					= new WtMenuImage();
		private bool m_bSupportsLORRITOR							= false;
		/// <summary>
		/// Read once when the form is built, from the current user's Options key, with "Localhost"
		/// passed in as the default.
		/// </summary>
		private string m_sServer							= PelmeviaRegistry.GetCurrentUserRegistryValueAsString("Options", "Time Server Name", "Localhost");
		/// <summary>
		/// Same lookup for the port, with 10002 passed in as the default.
		/// </summary>
		private int m_nPort									= PelmeviaRegistry.GetCurrentUserRegistryValueAsInt( "Options", "Time Server Port", 10002 );
		#region WinForm Members
		private System.Windows.Forms.GroupBox grpClocks;
        private System.Windows.Forms.GroupBox WtSeparator;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.ContextMenu ctxMenu;
		private System.Windows.Forms.MenuItem mnuNewClock;
		private System.Windows.Forms.MenuItem mnuClockSettings;
		private System.Windows.Forms.MenuItem mnuDeleteClock;
        private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem menuFile;
		private System.Windows.Forms.MenuItem menuOptions;
		private System.Windows.Forms.MenuItem menuOptionsPolling;
		private System.Windows.Forms.MenuItem menuFileExit;
		private System.Windows.Forms.MenuItem menuOptionRefresh;
		private System.Windows.Forms.MenuItem ctxMenuRefresh;
		/// <summary>
		/// Fires every 60000 ms (one minute) once GetClocks has enabled it after a successful
		/// query; each tick refreshes the last-download cells.
		/// </summary>
		private System.Windows.Forms.Timer tmrLastDownload;
		private System.Windows.Forms.StatusBar statBar;
		private System.Windows.Forms.MenuItem menuDownload;
		private System.Windows.Forms.StatusBarPanel statPanelLeft;
		private System.Windows.Forms.MenuItem menuToolsBioTransferFP;
		private System.Windows.Forms.MenuItem menuTools;
		private System.Windows.Forms.MenuItem menuToolsBio;
		private System.Windows.Forms.MenuItem menuToolsBioSaveFP;
		private System.Windows.Forms.MenuItem menuToolsBioRestoreFP;
        /// <summary>
        /// Owns the timer, tooltip, image list and main menu created with it, so disposing it in
        /// Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuItem menuProcessPunches;
        private System.Windows.Forms.MenuItem menuManageBio;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolStripButton_VerifyClocks;
		private System.Windows.Forms.ToolStripButton toolStripButton_NewClock;
		private System.Windows.Forms.ToolStripButton toolStripButton_ClockSettings;
		private System.Windows.Forms.ToolStripButton toolStripButton_DeleteClocks;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton toolStripButton_DownloadClock;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton toolStripButton_AutomaticDownload;
		private System.Windows.Forms.ToolStripButton toolStripButton_AutomaticSync;
		/// <summary>
		/// Clock grid filled by LoadClocks; each record row's first cell holds clock_id, which
		/// GetRowObjectTag uses to reload the full clock.
		/// </summary>
		private WtListGrid.WtListGrid gridEX1;
		/// <summary>
		/// State images keyed Blank.ico, Clock_No.ico and Clock_Yes.ico at indexes 0, 1 and 2;
		/// verification and row formatting select them by index.
		/// </summary>
		private System.Windows.Forms.ImageList imageListClockStates;
        private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.ToolTip toolTip1;
		#endregion

		/// <summary>
		/// InitializeComponent has to run first, because the menu items given images here are
		/// created there; the numbers are positions in the shared menu image list.
		/// </summary>
		public FormClockSetup()
		{
			InitializeComponent();
			m_wtMenuImage.SetMenuImage( menuFileExit, 8 );
			m_wtMenuImage.SetMenuImage( menuOptionsPolling, 14 );
            m_wtMenuImage.SetMenuImage(menuOptionRefresh, 13);

            // Keeps the biometric submenu hidden at runtime, as the designer also does, although
            // SetButtonStatus still updates its enabled state.
            menuToolsBio.Visible = false;
		}

		/// <summary>
		/// Disposes the designer container, and with it the components registered in it, before the
		/// base form cleans up.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer layout. Texts beginning with "**" are placeholders that LoadStrings replaces
		/// when the form loads. Several entry points share one handler: the context menu's Clock
		/// Settings and the toolbar button both use btnChangeClockSetting_Click, and File Exit and
		/// Close both use btnCancel_Click.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormClockSetup));
            this.grpClocks = new System.Windows.Forms.GroupBox();
            this.gridEX1 = new WtListGrid.WtListGrid();
            this.ctxMenu = new System.Windows.Forms.ContextMenu();
            this.mnuNewClock = new System.Windows.Forms.MenuItem();
            this.mnuClockSettings = new System.Windows.Forms.MenuItem();
            this.mnuDeleteClock = new System.Windows.Forms.MenuItem();
            this.menuDownload = new System.Windows.Forms.MenuItem();
            this.ctxMenuRefresh = new System.Windows.Forms.MenuItem();
            this.WtSeparator = new System.Windows.Forms.GroupBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.menuFile = new System.Windows.Forms.MenuItem();
            this.menuFileExit = new System.Windows.Forms.MenuItem();
            this.menuOptions = new System.Windows.Forms.MenuItem();
            this.menuOptionsPolling = new System.Windows.Forms.MenuItem();
            this.menuOptionRefresh = new System.Windows.Forms.MenuItem();
            this.menuTools = new System.Windows.Forms.MenuItem();
            this.menuToolsBio = new System.Windows.Forms.MenuItem();
            this.menuToolsBioTransferFP = new System.Windows.Forms.MenuItem();
            this.menuToolsBioSaveFP = new System.Windows.Forms.MenuItem();
            this.menuToolsBioRestoreFP = new System.Windows.Forms.MenuItem();
            this.menuProcessPunches = new System.Windows.Forms.MenuItem();
            this.menuManageBio = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.tmrLastDownload = new System.Windows.Forms.Timer(this.components);
            this.statBar = new System.Windows.Forms.StatusBar();
            this.statPanelLeft = new System.Windows.Forms.StatusBarPanel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_VerifyClocks = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_NewClock = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_ClockSettings = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_DeleteClocks = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_DownloadClock = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_AutomaticDownload = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_AutomaticSync = new System.Windows.Forms.ToolStripButton();
            this.imageListClockStates = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.grpClocks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statPanelLeft)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpClocks
            // 
            this.grpClocks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpClocks.Controls.Add(this.gridEX1);
            this.grpClocks.Location = new System.Drawing.Point(8, 39);
            this.grpClocks.Name = "grpClocks";
            this.grpClocks.Size = new System.Drawing.Size(713, 170);
            this.grpClocks.TabIndex = 0;
            this.grpClocks.TabStop = false;
            this.grpClocks.Text = "**Clocks";
            // 
            // gridEX1
            // 
            this.gridEX1.AllowColumnDrag = false;
            this.gridEX1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridEX1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridEX1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.gridEX1.EnableFilter = false;
            this.gridEX1.EnableGrouping = true;
            this.gridEX1.Location = new System.Drawing.Point(0, 14);
            this.gridEX1.Name = "gridEX1";
            this.gridEX1.PageText = "Page";
            this.gridEX1.ReportTitle = "";
            this.gridEX1.Size = new System.Drawing.Size(713, 156);
            this.gridEX1.TabIndex = 12;
            this.gridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridEX1.SelectionChanged += new System.EventHandler(this.gridEX1_SelectionChanged);
            this.gridEX1.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gridEX1_FormattingRow);
            // 
            // ctxMenu
            // 
            this.ctxMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuNewClock,
            this.mnuClockSettings,
            this.mnuDeleteClock,
            this.menuDownload,
            this.ctxMenuRefresh});
            this.ctxMenu.Popup += new System.EventHandler(this.ctxMenu_Popup);
            // 
            // mnuNewClock
            // 
            this.mnuNewClock.Index = 0;
            this.mnuNewClock.Text = "&New Clock";
            this.mnuNewClock.Click += new System.EventHandler(this.mnuNewClock_Click);
            // 
            // mnuClockSettings
            // 
            this.mnuClockSettings.Index = 1;
            this.mnuClockSettings.Text = "&Clock Settings";
            this.mnuClockSettings.Click += new System.EventHandler(this.btnChangeClockSetting_Click);
            // 
            // mnuDeleteClock
            // 
            this.mnuDeleteClock.Index = 2;
            this.mnuDeleteClock.Text = "&Delete Clock";
            this.mnuDeleteClock.Click += new System.EventHandler(this.btnDeleteClock_Click);
            // 
            // menuDownload
            // 
            this.menuDownload.Index = 3;
            this.menuDownload.Text = "Download Clock";
            this.menuDownload.Click += new System.EventHandler(this.btnGetPunches_Click);
            // 
            // ctxMenuRefresh
            // 
            this.ctxMenuRefresh.Index = 4;
            this.ctxMenuRefresh.Text = "**&Refresh";
            this.ctxMenuRefresh.Click += new System.EventHandler(this.menuOptionRefresh_Click);
            // 
            // WtSeparator
            // 
            this.WtSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.WtSeparator.Location = new System.Drawing.Point(8, 215);
            this.WtSeparator.Name = "WtSeparator";
            this.WtSeparator.Size = new System.Drawing.Size(715, 2);
            this.WtSeparator.TabIndex = 3;
            this.WtSeparator.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(646, 223);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "** &Close";
            this.toolTip1.SetToolTip(this.btnCancel, "Click to close the Clock Setup window.");
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnHelp.Location = new System.Drawing.Point(8, 223);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 2;
            this.btnHelp.Text = "** &Help";
            this.toolTip1.SetToolTip(this.btnHelp, "Click for help.");
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuFile,
            this.menuOptions,
            this.menuTools});
            // 
            // menuFile
            // 
            this.menuFile.Index = 0;
            this.menuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuFileExit});
            this.menuFile.Text = "**&File";
            // 
            // menuFileExit
            // 
            this.menuFileExit.Index = 0;
            this.menuFileExit.Text = "**&Exit";
            this.menuFileExit.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // menuOptions
            // 
            this.menuOptions.Index = 1;
            this.menuOptions.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuOptionsPolling,
            this.menuOptionRefresh});
            this.menuOptions.Text = "**&Options";
            // 
            // menuOptionsPolling
            // 
            this.menuOptionsPolling.Index = 0;
            this.menuOptionsPolling.Text = "** Set Polling Interval";
            this.menuOptionsPolling.Click += new System.EventHandler(this.menuOptionsPolling_Click);
            // 
            // menuOptionRefresh
            // 
            this.menuOptionRefresh.Index = 1;
            this.menuOptionRefresh.Text = "** &Refresh";
            this.menuOptionRefresh.Click += new System.EventHandler(this.menuOptionRefresh_Click);
            // 
            // menuTools
            // 
            this.menuTools.Index = 2;
            this.menuTools.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuToolsBio,
            this.menuProcessPunches,
            this.menuManageBio,
            this.menuItem1});
            this.menuTools.Text = "**Tools";
            // 
            // menuToolsBio
            // 
            this.menuToolsBio.Index = 0;
            this.menuToolsBio.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuToolsBioTransferFP,
            this.menuToolsBioSaveFP,
            this.menuToolsBioRestoreFP});
            this.menuToolsBio.Text = "**BioClock";
            this.menuToolsBio.Visible = false;
            // 
            // menuToolsBioTransferFP
            // 
            this.menuToolsBioTransferFP.Index = 0;
            this.menuToolsBioTransferFP.Text = "**Transfer Fingerprints";
            this.menuToolsBioTransferFP.Click += new System.EventHandler(this.menuToolsBioTransferFP_Click);
            // 
            // menuToolsBioSaveFP
            // 
            this.menuToolsBioSaveFP.Index = 1;
            this.menuToolsBioSaveFP.Text = "**Save Fingerprints To Primary Clock";
            this.menuToolsBioSaveFP.Click += new System.EventHandler(this.menuToolsBioSaveFP_Click);
            // 
            // menuToolsBioRestoreFP
            // 
            this.menuToolsBioRestoreFP.Index = 2;
            this.menuToolsBioRestoreFP.Text = "**Restore Fingerprints to Primary Clock";
            this.menuToolsBioRestoreFP.Click += new System.EventHandler(this.menuToolsBioRestoreFP_Click);
            // 
            // menuProcessPunches
            // 
            this.menuProcessPunches.Index = 1;
            this.menuProcessPunches.Text = "** Process Punches";
            this.menuProcessPunches.Click += new System.EventHandler(this.menuProcessPunches_Click);
            // 
            // menuManageBio
            // 
            this.menuManageBio.Index = 2;
            this.menuManageBio.Text = "** Manage Biometric Clocks";
            this.menuManageBio.Click += new System.EventHandler(this.menuManageBio_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 3;
            this.menuItem1.Text = "Realtime";
            this.menuItem1.Visible = false;
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // tmrLastDownload
            // 
            this.tmrLastDownload.Interval = 60000;
            this.tmrLastDownload.Tick += new System.EventHandler(this.tmrLastDownload_Tick);
            // 
            // statBar
            // 
            this.statBar.Location = new System.Drawing.Point(0, 273);
            this.statBar.Name = "statBar";
            this.statBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.statPanelLeft});
            this.statBar.ShowPanels = true;
            this.statBar.Size = new System.Drawing.Size(733, 24);
            this.statBar.SizingGrip = false;
            this.statBar.TabIndex = 4;
            this.statBar.PanelClick += new System.Windows.Forms.StatusBarPanelClickEventHandler(this.statBar_PanelClick);
            // 
            // statPanelLeft
            // 
            this.statPanelLeft.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.statPanelLeft.Name = "statPanelLeft";
            this.statPanelLeft.Text = "** Beginning Message";
            this.statPanelLeft.Width = 733;
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_VerifyClocks,
            this.toolStripButton_NewClock,
            this.toolStripButton_ClockSettings,
            this.toolStripButton_DeleteClocks,
            this.toolStripSeparator1,
            this.toolStripButton_DownloadClock,
            this.toolStripSeparator2,
            this.toolStripButton_AutomaticDownload,
            this.toolStripButton_AutomaticSync});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(733, 54);
            this.toolStrip1.TabIndex = 5;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton_VerifyClocks
            // 
            this.toolStripButton_VerifyClocks.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_VerifyClocks.Image")));
            this.toolStripButton_VerifyClocks.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_VerifyClocks.Name = "toolStripButton_VerifyClocks";
            this.toolStripButton_VerifyClocks.Size = new System.Drawing.Size(89, 51);
            this.toolStripButton_VerifyClocks.Text = "**Verify Clocks";
            this.toolStripButton_VerifyClocks.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_VerifyClocks.ToolTipText = "Click to check connectivity with the selected clock. If this test succeedes, down" +
                "loads and automatic time syncs should work.";
            this.toolStripButton_VerifyClocks.Click += new System.EventHandler(this.btnVerifyClocks_Click);
            // 
            // toolStripButton_NewClock
            // 
            this.toolStripButton_NewClock.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_NewClock.Image")));
            this.toolStripButton_NewClock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_NewClock.Name = "toolStripButton_NewClock";
            this.toolStripButton_NewClock.Size = new System.Drawing.Size(78, 51);
            this.toolStripButton_NewClock.Text = "**New Clock";
            this.toolStripButton_NewClock.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_NewClock.ToolTipText = "Click to add a clock to the list. The new clock can be automatically found in mos" +
                "t cases or entered manually.";
            this.toolStripButton_NewClock.Click += new System.EventHandler(this.btnAddNewClock_Click);
            // 
            // toolStripButton_ClockSettings
            // 
            this.toolStripButton_ClockSettings.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_ClockSettings.Image")));
            this.toolStripButton_ClockSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_ClockSettings.Name = "toolStripButton_ClockSettings";
            this.toolStripButton_ClockSettings.Size = new System.Drawing.Size(96, 51);
            this.toolStripButton_ClockSettings.Text = "**Clock Settings";
            this.toolStripButton_ClockSettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_ClockSettings.ToolTipText = "Click to edit the currently selected clock\'s settings.";
            this.toolStripButton_ClockSettings.Click += new System.EventHandler(this.btnChangeClockSetting_Click);
            // 
            // toolStripButton_DeleteClocks
            // 
            this.toolStripButton_DeleteClocks.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_DeleteClocks.Image")));
            this.toolStripButton_DeleteClocks.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_DeleteClocks.Name = "toolStripButton_DeleteClocks";
            this.toolStripButton_DeleteClocks.Size = new System.Drawing.Size(87, 51);
            this.toolStripButton_DeleteClocks.Text = "**Delete Clock";
            this.toolStripButton_DeleteClocks.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_DeleteClocks.ToolTipText = "Click to delete the selected clock frm the list. All automatic downloads and time" +
                " syncs will  be removed for this clock.";
            this.toolStripButton_DeleteClocks.Click += new System.EventHandler(this.btnDeleteClock_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 54);
            // 
            // toolStripButton_DownloadClock
            // 
            this.toolStripButton_DownloadClock.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_DownloadClock.Image")));
            this.toolStripButton_DownloadClock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_DownloadClock.Name = "toolStripButton_DownloadClock";
            this.toolStripButton_DownloadClock.Size = new System.Drawing.Size(103, 51);
            this.toolStripButton_DownloadClock.Text = "**Download Now";
            this.toolStripButton_DownloadClock.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_DownloadClock.ToolTipText = "Click to get punches from the currently selected clock.";
            this.toolStripButton_DownloadClock.Click += new System.EventHandler(this.btnGetPunches_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 54);
            // 
            // toolStripButton_AutomaticDownload
            // 
            this.toolStripButton_AutomaticDownload.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_AutomaticDownload.Image")));
            this.toolStripButton_AutomaticDownload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_AutomaticDownload.Name = "toolStripButton_AutomaticDownload";
            this.toolStripButton_AutomaticDownload.Size = new System.Drawing.Size(108, 51);
            this.toolStripButton_AutomaticDownload.Text = "**Download Setup";
            this.toolStripButton_AutomaticDownload.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_AutomaticDownload.ToolTipText = "Click to set up automatic clock punch downloads.";
            this.toolStripButton_AutomaticDownload.Click += new System.EventHandler(this.toolStripButton_AutomaticDownload_Click);
            // 
            // toolStripButton_AutomaticSync
            // 
            this.toolStripButton_AutomaticSync.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_AutomaticSync.Image")));
            this.toolStripButton_AutomaticSync.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_AutomaticSync.Name = "toolStripButton_AutomaticSync";
            this.toolStripButton_AutomaticSync.Size = new System.Drawing.Size(79, 51);
            this.toolStripButton_AutomaticSync.Text = "**Sync Setup";
            this.toolStripButton_AutomaticSync.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_AutomaticSync.ToolTipText = "Click to set up automatic clock time syncronization with the server.";
            this.toolStripButton_AutomaticSync.Click += new System.EventHandler(this.toolStripButton_AutomaticSync_Click);
            // 
            // imageListClockStates
            // 
            this.imageListClockStates.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListClockStates.ImageStream")));
            this.imageListClockStates.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListClockStates.Images.SetKeyName(0, "Blank.ico");
            this.imageListClockStates.Images.SetKeyName(1, "Clock_No.ico");
            this.imageListClockStates.Images.SetKeyName(2, "Clock_Yes.ico");
            // 
            // FormClockSetup
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(733, 297);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statBar);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.grpClocks);
            this.Controls.Add(this.WtSeparator);
            this.Menu = this.mainMenu;
            this.MinimizeBox = false;
            this.Name = "FormClockSetup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Clock Setup";
            this.Load += new System.EventHandler(this.FormClockSetup_Load);
            this.grpClocks.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statPanelLeft)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// True means another instance holds the mutex; the form is then not run and the mutex
			// is not released by this process.
			bool bMutAppReleaseNotNeeded = false;
			try
			{
				bool createNew = false;
				// Asks for initial ownership; createNew comes back true only when this call
				// created the mutex, and in that case this process already owns it.
				MutApp = new Mutex( true, "ClockSetupMutex", out createNew );
				if( createNew )
				{
					// createNew is true on this branch, so the flag is always false here.
					bMutAppReleaseNotNeeded = !createNew;
				}
				else
				{
					// The mutex already existed: wait up to 3000 ms to acquire it; failing to get
					// it within that time counts as another instance running.
					bMutAppReleaseNotNeeded = !MutApp.WaitOne( 3000, false );
				}
				
				if( bMutAppReleaseNotNeeded )
				{
					MessageBox.Show( "The application is already running." );
				}
			}
			catch( Exception ex )
			{
				// A failure while creating or waiting on the mutex is only shown; the flag keeps
				// its last value, which is false if the failure came before any assignment, so
				// startup continues.
				MessageBox.Show( ex.Message );
			}
			try
			{
				try
				{
					// Logging is configured before anything else so later startup failures land in
					// ClockSetup.log in the startup folder.
					PelmeviaLogger.LogMachineInfo				= false;
					PelmeviaLogger.LogFileName					= Application.StartupPath + "\\ClockSetup.log";
					PelmeviaLogger.LogLevel						= (int)PelmeviaMembers.LogLevel;
					PelmeviaLogger.Log( WtLogLevel.Info , "********* Starting Application. **************" );
				}
				catch( Exception ex )
				{
					PelmeviaLogger.Log( WtLogLevel.Error , "Failed to initialize the WaspLogger " + ex.Message );
					// Rethrown so the outer handler logs it at Fatal level and shows it, which
					// ends startup.
					throw ex;
				}
							
				// Routes unhandled exceptions on the UI thread, including those from event
				// handlers and timer ticks, to Application_ThreadException.
				Application.ThreadException				+= new ThreadExceptionEventHandler(Application_ThreadException);
				if( !bMutAppReleaseNotNeeded )
				{
					WtResourceInternal.InitializeResources();	
					// This base key is in effect while the license key is validated; REGISTRY_KEY
					// replaces it only after validation succeeds.
					PelmeviaRegistry.BaseProductKey	= "Software\\LanroRix\\WaspTime\\";

					Application.EnableVisualStyles();
					Application.DoEvents();
					PelmeviaMembers.AppIcon					= WtIcons.App;

					// On a failed license check the message is shown and Main returns at once
					// without opening the form.
					if( WtBcKey.ValidateKey( 5 ) )
					{
						PelmeviaRegistry.BaseProductKey		= REGISTRY_KEY;
						// Runs before the login dialog so the connection string and database name
						// are set on WtDbConnectionMgr before any query; its return value is not
						// checked here.
						InitializeDatabase();
						Login loginDlg						= new Login( Login.CallingForm.ClockSetup );
						loginDlg.ShowDialog();
						if( loginDlg.LoginOK )
						{
							// Users above security level 2 get the form only when no employee row
							// has status "A"; for example, level 3 with ten active employees shows
							// the admin-access message and stops. Levels 2 and below open the form
							// directly.
							if( loginDlg.EmployeeSecurityLevel > 2 )
							{
								WtSqlSelect oSelect		= new WtSqlSelect();
								oSelect.AddFromTable( "employee" );
								oSelect.AddSelectColumn( "emp_id" );
								oSelect.AddWhereCriteria("status", "=", "A");
								WtSqlResults oRes		= (WtSqlResults)oSelect.ExecuteSql();
								if( oRes.GetRowCount() > 0 )
								{
									MessageBox.Show( WtLanguageStrings.MSG_ADMIN_ACCESS , WtLanguageStrings.TITLE_CLOCK_SETUP , MessageBoxButtons.OK , MessageBoxIcon.Hand );
								}
								else
								{
									Application.Run(new FormClockSetup());
								}
							}
							else
							{
								Application.Run(new FormClockSetup());
							}
						}
					}
					else
					{
						MessageBox.Show( WtLanguageStrings.INVALID_LICENSE , WtLanguageStrings.CAPTION_ERROR , MessageBoxButtons.OK , MessageBoxIcon.Hand );
						return;
					}
				}
				// Released only by the process that acquired it, after the form has closed or
				// startup has ended.
				if( (!bMutAppReleaseNotNeeded) && (MutApp != null) )
				{
					MutApp.ReleaseMutex();
				}
			}
			catch( Exception ex )
			{
				// Catches anything from logging setup, database setup, login or the form's message
				// loop that was not handled lower down.
				PelmeviaLogger.Log( WtLogLevel.Fatal , "Application Level Exception " + ex.Message );
				MessageBox.Show( ex.Message , WtLanguageStrings.CAPTION_ERROR , MessageBoxButtons.OK , MessageBoxIcon.Hand );
			}
		}

		/// <summary>
		/// Returns true when m_RemoteObject is null, because no check is possible then, or when the
		/// service reports it is up. It returns false after showing the no-connection message when
		/// the service reports down or the call throws. Callers skip their work on false.
		/// </summary>
		private bool CheckIsServiceUp()
		{
			bool retValue = true;
			try
			{
				if( PelmeviaTime.Members.m_RemoteObject != null && !PelmeviaTime.Members.m_RemoteObject.IsServiceUp() )
				{
					MessageBox.Show( WtLanguageStrings.ERROR_NO_CONNECTION_SOCKET , WtLanguageStrings.TITLE_CLOCK_SETUP , MessageBoxButtons.OK , MessageBoxIcon.Hand );
					// Resets the wait cursor that callers set before calling, so a refused action
					// does not leave the busy cursor showing.
					this.Cursor = Cursors.Default;
					retValue = false;
				}
			}
			catch( Exception ex )
			{
				MessageBox.Show( WtLanguageStrings.ERROR_NO_CONNECTION_SOCKET , WtLanguageStrings.TITLE_CLOCK_SETUP , MessageBoxButtons.OK , MessageBoxIcon.Hand );
				PelmeviaLogger.Log( WtLogLevel.Error , ex.ToString() );
				retValue = false;
			}
			return retValue;
		}
		/// <summary>
		/// Opens ClockProperties for each selected record row in turn, one modal dialog per clock.
		/// The toolbar button is enabled only with exactly one selection, but the context menu item
		/// allows several. dlgResult keeps only the last dialog's result, and that result decides
		/// whether the grid is reloaded.
		/// </summary>
		private void btnChangeClockSetting_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			DialogResult dlgResult = DialogResult.Cancel;
			if(CheckIsServiceUp())//if no service return;
			{
				try
				{
					foreach (GridEXSelectedItem row in this.gridEX1.SelectedItems)
					{
						GridEXRow gridRow = row.GetRow();
						int nItem = gridRow.Position;
						if( this.gridEX1.GetRow(nItem).RowType == RowType.Record)
						{
							WtViewClocks refClock = GetRowObjectTag(nItem);
							ClockProperties dlg = new ClockProperties(refClock.ClockId);
							// Builds the list of every other clock's IP address for the dialog;
							// the edited row itself is skipped through the nItem check.
							for(int i = 0; i < this.gridEX1.RowCount; i++)
							{
								if(this.gridEX1.GetRow(i).RowType == RowType.Record && nItem != i)
								{
									WtViewClocks otherClocks = GetRowObjectTag(i);
									dlg.alClockIPList.Add(otherClocks.ClockIpAddress);
								}
							}
							dlgResult = dlg.ShowDialog();
						}
					}
					// Reloads the grid, and re-verifies if verification has run before, unless the
					// last dialog was cancelled.
					if( dlgResult != DialogResult.Cancel)
					{
						LoadClocks();
						if(m_bVerifyClock)//if it was performed verify
						{
							btnVerifyClocks_Click(null,null);
						}
					}
				}
				catch(WtDbException ex)
				{
					// Error number 1010 is reported with the localized timeout message; any other
					// database error shows its own message. Both are logged.
					int nNumber = ex.GetErrorNumber();
					if (nNumber == 1010)
					{
						MessageBox.Show( WtLanguageStrings.MSG_OPERATION_TIMEOUT , WtLanguageStrings.TITLE_CLOCK_SETUP , MessageBoxButtons.OK , MessageBoxIcon.Hand );
						PelmeviaLogger.Log( WtLogLevel.Error , ex.ToString() );
					}
					else
					{
						MessageBox.Show( ex.Message , WtLanguageStrings.TITLE_CLOCK_SETUP , MessageBoxButtons.OK , MessageBoxIcon.Hand );
						PelmeviaLogger.Log( WtLogLevel.Error , ex.ToString() );
					}
				}
				catch(Exception ex)
				{
					MessageBox.Show( ex.ToString() , WtLanguageStrings.TITLE_CLOCK_SETUP , MessageBoxButtons.OK , MessageBoxIcon.Hand );
					PelmeviaLogger.Log( WtLogLevel.Error , ex.ToString() );
				}
				finally
				{
					this.Cursor = Cursors.Default;
				}
			}
		}

		/// <summary>
		/// Loads connection settings from the Options key under the local machine hive into the
		/// shared members. Each value falls back to the member's current value, so a missing key or
		/// value leaves earlier settings in place. It then builds a connection string against
		/// master, hands it and the database name to WtDbConnectionMgr, and probes with one
		/// employee lookup. It returns true only when that probe does not throw.
		/// </summary>
		private static bool InitializeDatabase()
		{
			bool retValue		= false;
			RegistryKey myLM	= Registry.LocalMachine;
			RegistryKey myKey	= myLM.OpenSubKey(PelmeviaRegistry.BaseProductKey + "Options" );
			if ( myKey != null )
			{
				try
				{
					PelmeviaMembers.DatabaseLogin				= myKey.GetValue("DatabaseLogin",PelmeviaMembers.DatabaseLogin).ToString();
					// The stored password is decrypted before use; the plain value exists only in
					// memory and in the connection string built below.
					PelmeviaMembers.DatabasePassword			= PelmeviaCrypt.Decrypt(myKey.GetValue("DatabasePassword",PelmeviaMembers.DatabasePassword).ToString());
					PelmeviaMembers.ServerName					= myKey.GetValue("Server",PelmeviaMembers.ServerName).ToString();
					PelmeviaMembers.DatabaseName				= myKey.GetValue("Database",PelmeviaMembers.DatabaseName).ToString();
					// Upper-cased so that "yes" or "Yes" also selects integrated security in the
					// check below.
					PelmeviaMembers.Integrated					= myKey.GetValue("Integrated Security",PelmeviaMembers.Integrated).ToString().ToUpper();
					PelmeviaMembers.DbTimeout					= PelmeviaMembers.SqlDatabaseTimeOut;
					// The default 0 converts to false; a stored nonzero DWORD converts to true.
					PelmeviaMembers.AnsiWarning					= Convert.ToBoolean(myKey.GetValue("Set Ansi Warning On",0));
				}
				finally
				{
					myKey.Close();
				}
			}
			string sDatabase	= PelmeviaMembers.DatabaseName;
			string sLogin		= PelmeviaMembers.DatabaseLogin;
			string sPassword	= PelmeviaMembers.DatabasePassword;
			string sServer		= PelmeviaMembers.ServerName;
			string sIntegrated	= PelmeviaMembers.Integrated;
			int nTimeout		= PelmeviaMembers.DbTimeout;
			bool bAnsiWarning	= PelmeviaMembers.AnsiWarning;
			string sTimeout		= "Connect Timeout=" + nTimeout.ToString();
			string sISSPI		= "Integrated Security=SSPI;";
			
			// Always connects to master first; the working database is applied separately through
			// WtDbConnectionMgr.DatabaseName when one is configured.
			string sConString	= "data source=" + sServer + ";"
				+ "initial catalog=master;"
				+ "persist security info=False;"
				+ "workstation id=LanroRix;"
				+ "packet size=4096;";
			// "YES" appends "Integrated Security=SSPI;"; any other value appends "user
			// id=<login>;pwd=<password>;". Either way the string ends in ";", so the timeout can
			// be appended directly.
			if (sIntegrated.Equals("YES"))
			{
				sConString		+= sISSPI;
			}
			else
			{
				sConString		= sConString + "user id=" + sLogin;
				sConString		= sConString + ";pwd=" + sPassword + ";";
			}
			// -1 leaves the timeout out. Otherwise only 15 to 150 is used: 30 appends "Connect
			// Timeout=30", while 10 or 200 is only logged and the driver default applies.
			if (nTimeout != -1)
			{
				if (  nTimeout >= 15	
					&& nTimeout <= 150 )
				{
					sConString	+= sTimeout;
				}
				else
				{
					PelmeviaLogger.Log( WtLogLevel.Info , "Registry value for database timeout is out of range. " +
						"Timeout not set. (Range 15 to 150) Value: " + nTimeout.ToString() );
				}
			}
			WtDbConnectionMgr.ConnectionString			= sConString;
			// An empty database name leaves WtDbConnectionMgr's existing name untouched.
			if( sDatabase.Length > 0 )
			{
				WtDbConnectionMgr.DatabaseName				= sDatabase;
			}
			WtDbConnectionMgr.SetAnsiWarningOn			= bAnsiWarning;
			// For SQL logins the logged copy replaces the ";pwd=<password>;" segment with
			// ";pwd=****;" so the password text is not written to the log.
			string sLogConString						= sIntegrated.Equals("YES") ? sConString : sConString.Replace(";pwd=" + sPassword + ";", ";pwd=****;");
			PelmeviaLogger.Log( WtLogLevel.Info , sLogConString );
			PelmeviaLogger.Log( WtLogLevel.Info , WtDbConnectionMgr.DatabaseName );
			PelmeviaLogger.Log( WtLogLevel.Info , WtDbConnectionMgr.SetAnsiWarningOn.ToString() );
			// Any successful Retrieve counts, whether or not an employee with badge 999 and record
			// status 1 exists; only an exception marks the database as unreachable.
			try
			{
				WtEmployee employee							= new WtEmployee();
				employee.AddKeyField("badge_no");
				employee.BadgeNo							= "999";
				employee.AddKeyField( "record_status" );
				employee.RecordStatus						= 1;
				employee.Retrieve();
				retValue									= true;
			}
			catch( Exception ex )
			{
				PelmeviaLogger.Log( WtLogLevel.Fatal , "Unable to access database: " + ex.Message );
				retValue									= false;
			}
			

			// The connection manager's logger is attached after the probe, whatever its outcome.
			WtDbConnectionMgr.SetLogger(new PelmeviaLoggerDelegate(PelmeviaLogger.Log));
			return retValue;
		}
		
        /// <summary>
        /// Replaces the designer placeholders with localized text; the time-sync button uses a
        /// fixed English label.
        /// </summary>
        private void LoadStrings()
        {
            this.Text = WtLanguageStrings.TITLE_CLOCK_SETUP;
		
			toolStripButton_NewClock.Text					= WtLanguageStrings.BTN_NEW_CLOCK;
			toolStripButton_ClockSettings.Text				= WtLanguageStrings.BTN_CLOCK_SETTINGS;
			toolStripButton_DownloadClock.Text				= WtLanguageStrings.BTN_DOWNLOAD_CLOCK;
			toolStripButton_VerifyClocks.Text				= WtLanguageStrings.BTN_VERIFY_CLOCKS;
			toolStripButton_DeleteClocks.Text				= WtLanguageStrings.BTN_DELETE_CLOCK;
			toolStripButton_AutomaticDownload.Text			= WtLanguageStrings.BTN_AUTOMATICDOWNLOAD;
			toolStripButton_AutomaticSync.Text				= "Time Sync Setup";
			btnHelp.Text									= WtLanguageStrings.BTNHELP;		
			btnCancel.Text									= WtLanguageStrings.BTN_EXIT;		

			grpClocks.Text									= WtLanguageStrings.GRP_CLOCKS;
			
			menuFile.Text									= WtLanguageStrings.MENU_FILE;				
			menuFileExit.Text								= WtLanguageStrings.MENU_FILE_EXIT;				
			menuOptions.Text								= WtLanguageStrings.MENU_OPTIONS;				
			menuOptionsPolling.Text							= WtLanguageStrings.MENU_OPTIONS_SERVER_SETTINGS;		
			menuOptionRefresh.Text							= WtLanguageStrings.MENU_OPTIONS_REFRESH;	
			ctxMenuRefresh.Text								= WtLanguageStrings.MENU_OPTIONS_REFRESH;		
			menuTools.Text									= WtLanguageStrings.MENU_TOOLS;				
			// The biometric menu is named after the Iris clock type's description in the database,
			// with "&" prepended for a keyboard mnemonic. Only an exception falls back to the
			// localized name; if Retrieve returns false, the designer text stays.
			try
			{
				WtClockType clockType						= new WtClockType();
				clockType.AddKeyField( "clock_type_id" );
				clockType.ClockTypeId						= (int)PelmeviaTime.ClockType.Iris;
				if( clockType.Retrieve() )
				{
					menuToolsBio.Text						= "&" + clockType.ClockTypeDescription;
				}
			}
			catch( Exception )
			{
				menuToolsBio.Text							= WtLanguageStrings.MENU_TOOLS_BIO;
			}
			menuToolsBioTransferFP.Text						= WtLanguageStrings.MENU_TOOLS_BIO_XFER_FP;		
			menuToolsBioSaveFP.Text							= WtLanguageStrings.MENU_TOOLS_BIO_SAVE;		
			menuToolsBioRestoreFP.Text						= WtLanguageStrings.MENU_TOOLS_BIO_RESTORE;		
			menuProcessPunches.Text							= WtLanguageStrings.MENU_TOOLS_PROCESS_PUNCHES;		
			menuManageBio.Text								= WtLanguageStrings.MENU_TOOLS_BIO_MANAGE;		
		}
		/// <summary>
		/// Queries the vClocks view for the grid. clock_id must stay the first column, because both
		/// GetRowObjectTag overloads read Cells[0]. The column names must match those
		/// InitialGridSetup hides and captions, since it looks them up by name. A WtDbException is
		/// rethrown after logging so callers can show the timeout message; other exceptions are
		/// logged and null is returned.
		/// </summary>
		private WtSqlResults GetClocks()
		{
			WtSqlResults results		= null;
			try
			{
				WtSqlSelect oSelect			= new WtSqlSelect();
				oSelect.AddFromTable( "vClocks" );
				oSelect.AddSelectColumn( "clock_id" );
				oSelect.AddSelectColumn( "clock_type_description" );
				oSelect.AddSelectColumn( "clock_ip_address" );
				Hashtable htAutoPoll		= new Hashtable();
				htAutoPoll.Add( "0" , "No" );
				htAutoPoll.Add( "1" , "Yes" );
				// clock_auto_poll is turned into a CASE-style select that maps the stored "0" to
				// "No" and "1" to "Yes" for display.
				oSelect.AddSelectColumn( AutomaticRules.BuildCaseSelect( "clock_auto_poll" , htAutoPoll ) );
				oSelect.AddSelectColumn( "clock_status_description" );
				oSelect.AddSelectColumn( "clock_description" );
				oSelect.AddSelectColumn( "clock_last_download" );
				oSelect.AddSelectColumn( "clock_type" );
				oSelect.AddSelectColumn( "clock_address" );
				oSelect.AddSelectColumn( "clock_terminal_id" );
				oSelect.AddSelectColumn( "clock_active_ind" );
				oSelect.AddSelectColumn( "clock_last_download_status" );
				oSelect.AddSelectColumn( "clock_time_format" );
				oSelect.AddSelectColumn( "clock_status_id" );
				oSelect.AddSelectColumn( "clock_type_id" );
				results						= oSelect.ExecuteSql();
				// The last-download timer starts only after a query has succeeded, so ticks never
				// run before the grid has loaded once.
				tmrLastDownload.Enabled		= true;
            }
			catch( WtDbException ex )
			{
				PelmeviaLogger.Log( WtLogLevel.Error , ex.ToString() );
				throw ex;
			}
			catch( System.Data.SqlClient.SqlException ex )
			{
				PelmeviaLogger.Log( WtLogLevel.Error , ex.ToString() );
			}
			catch(Exception ex)
			{
				PelmeviaLogger.Log( WtLogLevel.Error , ex.ToString() );
			}
			return results;
		}
		
		/// <summary>
		/// Loads the clocks on the display.
		/// </summary>
		private void LoadClocks()
		{
			// Get the clock list
			WtSqlResults oResults				= GetClocks();
			// A grid load that throws is logged and closes the form.
			PopulateGrid(oResults);
			// Setup some initial settings on the grid
			InitialGridSetup();
			// Adjust the buttons and menu items
			SetButtonStatus();
		}

		/// <summary>
		/// Runs after each grid load because loading rebuilds the columns. Indexing a column by
		/// name throws if GetClocks stops selecting it. Rows are sorted by clock type, helper
		/// columns are hidden, and the type column is set to image-and-text so SetRowImage's images
		/// appear next to the type name.
		/// </summary>
		private void InitialGridSetup()
		{
			this.gridEX1.RootTable.SortKeys.Clear();
			GridEXColumn col		= this.gridEX1.RootTable.Columns["clock_type_description"];
			GridEXSortKey key		= new GridEXSortKey( col , Janus.Windows.GridEX.SortOrder.Ascending );
			this.gridEX1.RootTable.SortKeys.Add(key);

			this.gridEX1.RootTable.Columns["clock_type"].Visible		= false;
			this.gridEX1.RootTable.Columns["clock_address"].Visible		= false;
			this.gridEX1.RootTable.Columns["clock_last_download_status"].Visible		= false;
			this.gridEX1.RootTable.Columns["clock_time_format"].Visible		= false;
            this.gridEX1.RootTable.Columns["clock_status_id"].Visible = false;
			this.gridEX1.RootTable.Columns["clock_terminal_id"].Visible	= false;
			this.gridEX1.RootTable.Columns["clock_active_ind"].Visible	= false;
			this.gridEX1.RootTable.Columns["clock_type_id"].Visible	= false;
			this.gridEX1.RootTable.Columns["clock_id"].Visible	= false;
			
			this.gridEX1.RootTable.Columns["clock_type_description"].ColumnType		= ColumnType.ImageAndText;
			this.gridEX1.RootTable.Columns["clock_type_description"].AllowDrag		= false;
			this.gridEX1.RootTable.Columns["clock_type_description"].Caption		= WtLanguageStrings.GRIDEXCOL_CLOCKTYPEDESC;
			this.gridEX1.RootTable.Columns["clock_ip_address"].Caption		= WtLanguageStrings.GRIDEXCOL_IPADDRESS; 
			this.gridEX1.RootTable.Columns["clock_auto_poll"].Caption		= WtLanguageStrings.GRIDEXCOL_AUTOPOLL;
			this.gridEX1.RootTable.Columns["clock_status_description"].Caption     = WtLanguageStrings.GRIDEXCOL_STATUSDESC;
			this.gridEX1.RootTable.Columns["clock_description"].Caption			= WtLanguageStrings.GRIDEXCOL_DESC;
            this.gridEX1.RootTable.Columns["clock_last_download"].Caption = WtLanguageStrings.GRIDEXCOL_LASTDOWNLOAD;

		}

		/// <summary>
		/// The image shows only because InitialGridSetup makes the clock_type_description column
		/// ImageAndText; row indexes come from the grid's current row order.
		/// </summary>
		private void SetRowImage(int row, System.Drawing.Image myImage)
		{
			this.gridEX1.GetRow(row).Cells["clock_type_description"].Image = myImage;
		}

		private void PopulateGrid( WtSqlResults sqlResults )
		{
			try
			{
                Pelmevia.WtListGridHelper.GridHelper.LoadGridWithWtSqlResults(this.gridEX1, sqlResults);
				this.gridEX1.Refresh();
			}
			catch(Exception ex)
			{
				PelmeviaLogger.Log( WtLogLevel.Error , ex.ToString() );
				Close();
			}
		}

		/// <summary>
		/// Order matters: the menu image list and localized strings are set before the clocks load,
		/// and grid options are applied after LoadClocks has created the columns. MoveFirst puts
		/// the first row in focus. Any failure is shown and closes the form; the finally block
		/// restores the cursor either way.
		/// </summary>
		private void FormClockSetup_Load(object sender, System.EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				Icon = WtIcons.App;
				this.CenterToParent();

				m_wtMenuImage.ImageList = WtIcons.WtIconList;
				statPanelLeft.Text = "";
				this.LoadStrings();

				toolStripButton_NewClock.Image = WtImages.New_Clock;
				toolStripButton_ClockSettings.Image = WtImages.clock_setup;
				toolStripButton_DeleteClocks.Image = WtImages.Delete;
				toolStripButton_DownloadClock.Image = WtImages.Download;
				toolStripButton_AutomaticDownload.Image = WtImages.Automatic_Download;
				toolStripButton_AutomaticSync.Image = WtImages.time_sync;
				toolStripButton_VerifyClocks.Image = WtImages.verify;
				LoadClocks(); // this fills the grid
				
				InitialGridSetup();
				this.gridEX1.FilterMode = Janus.Windows.GridEX.FilterMode.None;
				this.gridEX1.EnableFilter = false;
				this.gridEX1.AutoSizeColumns();
				this.gridEX1.ColumnAutoResize = true;
				this.gridEX1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
				this.gridEX1.AllowGroupingMenu = true;
				this.gridEX1.AllowShowHide = false;
				this.gridEX1.RecordNavigator = false;
				this.gridEX1.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
				this.gridEX1.BuiltInTexts[Janus.Windows.GridEX.GridEXBuiltInText.RecordNavigator] = "Clock:|Of";
				this.gridEX1.MoveFirst();
			}
			catch( WtDbException ex )
			{
				// Error 1010 gets the localized timeout text, other database errors their own
				// message; both paths close the form afterwards.
				int nNumber = ex.GetErrorNumber();
				if( nNumber == 1010 )
				{
					PelmeviaLogger.Log( WtLogLevel.Error , "Exception selecting new department: "+ ex.Message );
					MessageBox.Show( WtLanguageStrings.MSG_OPERATION_TIMEOUT , "Error" );
				}
				else
				{
					PelmeviaLogger.Log( WtLogLevel.Error , "Exception selecting new department: "+ ex.Message );
					MessageBox.Show( "Exception selecting new department: " + ex.Message , "Error" );
				}
				Close();
			}
			catch( Exception ex )
			{
				PelmeviaLogger.Log( WtLogLevel.Error , ex.Message );
				MessageBox.Show( ex.Message , "Error" , MessageBoxButtons.OK , MessageBoxIcon.Hand );
				Close();
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Asks once for the whole selection, with No as the default button. It then deletes each
		/// selected record row's clock through AutomaticRules.DeleteClock, reloads the grid, and
		/// re-verifies if verification has run before. Group rows in the selection are skipped by
		/// the RowType check.
		/// </summary>
		private void btnDeleteClock_Click(object sender, System.EventArgs e)
		{
			DialogResult dlg	= MessageBox.Show( this , WtLanguageStrings.MSG_CONFIRM_DELETE_CLOCK , WtLanguageStrings.CAPTION_DELETE_CLOCK , MessageBoxButtons.YesNo , MessageBoxIcon.Question , MessageBoxDefaultButton.Button2);
			if( dlg == DialogResult.Yes )
			{
				try
				{
					foreach (GridEXSelectedItem row in this.gridEX1.SelectedItems)
					{
						GridEXRow gridRow = row.GetRow();
						int nItem = gridRow.Position;
						if( this.gridEX1.GetRow(nItem).RowType == RowType.Record)
						{
							WtViewClocks refClock = GetRowObjectTag(nItem);
							AutomaticRules.DeleteClock(refClock.ClockId);
						}
					}
					LoadClocks();
					if(m_bVerifyClock)//if it was performed verify
					{
						btnVerifyClocks_Click(null,null);
					}
				}
				catch(WtDbException ex)
				{
					string sMessage = ex.ToString();
					int nNumber = ex.GetErrorNumber();
					if (nNumber == 1010)
					{
						MessageBox.Show( WtLanguageStrings.MSG_OPERATION_TIMEOUT , WtLanguageStrings.TITLE_CLOCK_SETUP , MessageBoxButtons.OK , MessageBoxIcon.Hand );
						PelmeviaLogger.Log( WtLogLevel.Error , sMessage );
					}
					else
					{
						MessageBox.Show( sMessage , WtLanguageStrings.TITLE_CLOCK_SETUP , MessageBoxButtons.OK , MessageBoxIcon.Hand );
						PelmeviaLogger.Log( WtLogLevel.Error , sMessage );
					}
				}
				catch(Exception ex)
				{
					MessageBox.Show( ex.ToString() , WtLanguageStrings.TITLE_CLOCK_SETUP , MessageBoxButtons.OK , MessageBoxIcon.Hand );
					PelmeviaLogger.Log( WtLogLevel.Error , ex.ToString() );
				}
			}
		}

		/// <summary>
		/// Recomputes enabled states just before the context menu opens, so its items match the
		/// current selection.
		/// </summary>
		private void ctxMenu_Popup(object sender, System.EventArgs e)
		{
			SetButtonStatus();
		}
		
		public bool SupportsLORRITOR
		{
			set
			{
				m_bSupportsLORRITOR		= value;
			}
			get
			{
				return m_bSupportsLORRITOR;
			}
		}
 
		/// <summary>
		/// Two rows selected, for example, enables Delete and the context menu Download, but leaves
		/// Clock Settings, Download Now and both automation buttons disabled, because the last
		/// assignments reuse the exactly-one flag. The Iris count costs one database lookup per
		/// record row.
		/// </summary>
		private void SetButtonStatus()
		{
			bool bState						= ( this.gridEX1.SelectedItems.Count > 0 );
			mnuDeleteClock.Enabled			= bState;
			mnuClockSettings.Enabled		= bState;

			toolStripButton_DeleteClocks.Enabled	= bState;
			
			toolStripButton_DownloadClock.Enabled	= bState;
			menuDownload.Enabled			= bState;
			//verify check
			bState							= ( this.gridEX1.RowCount > 0 );
			toolStripButton_VerifyClocks.Enabled		= bState;
			//if there is more than one clock keep the set menu item disabled
			bState							= (this.gridEX1.SelectedItems.Count == 1 );
			toolStripButton_ClockSettings.Enabled		= bState;
			//Now do the biometric stuff
			int nBioCount					= 0;
			for( int i = 0 ; i < this.gridEX1.RowCount ; i ++)
			{
				if( this.gridEX1.GetRow(i).RowType == RowType.Record )
				{
					WtViewClocks clock = GetRowObjectTag(i);
					if( clock.ClockType == (int)PelmeviaTime.ClockType.Iris )
					{
						nBioCount += 1;
					}
				}
			}
			// Transfer needs at least two Iris clocks, since it copies between clocks; manage,
			// save and restore need one.
			menuToolsBio.Enabled			= ( nBioCount >= 1);
			menuManageBio.Enabled			= ( nBioCount >= 1);
			menuToolsBioTransferFP.Enabled	= ( nBioCount > 1);
			menuToolsBioSaveFP.Enabled		= ( nBioCount >= 1 );
			menuToolsBioRestoreFP.Enabled	= ( nBioCount >= 1 );

			toolStripButton_NewClock.Enabled		= true;
			// bState still holds the exactly-one-selected flag here, so these lines override the
			// earlier Download Now setting, which had allowed one or more.
			toolStripButton_AutomaticSync.Enabled	= bState;
			toolStripButton_AutomaticDownload.Enabled	= bState;
			toolStripButton_DownloadClock.Enabled	= bState;
        }
		/// <summary>
		/// Same refresh as gridEX1_SelectionChanged, without its error handling.
		/// </summary>
		private void lvClocks_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetButtonStatus();
			statPanelLeft.Text = "";
		}

		/// <summary>
		/// Passes FormNewClock the IP address of every clock currently in the grid. Only an OK
		/// result reloads the grid and, if verification has run before, re-verifies.
		/// </summary>
		private void btnAddNewClock_Click(object sender, System.EventArgs e)
		{
			if(CheckIsServiceUp())
			{
				try
				{
					FormNewClock dlg		= new FormNewClock();
					for(int i = 0; i < this.gridEX1.RowCount; i++)
					{
						if(this.gridEX1.GetRow(i).RowType == RowType.Record)
						{
							WtViewClocks refClock = GetRowObjectTag(i);
							dlg.alClockIPList.Add(refClock.ClockIpAddress);
						}
					}
					if( dlg.ShowDialog(this) == DialogResult.OK )
					{
						LoadClocks();
						if(m_bVerifyClock)//if it was performed verify
						{
							btnVerifyClocks_Click(null,null);
						}
					}
				}
				catch(WtDbException ex)
				{
					string sMessage				= ex.ToString();
					int nNumber					= ex.GetErrorNumber();
					if (nNumber == 1010)
					{
						MessageBox.Show( WtLanguageStrings.MSG_OPERATION_TIMEOUT , WtLanguageStrings.TITLE_CLOCK_SETUP , MessageBoxButtons.OK , MessageBoxIcon.Hand );
						PelmeviaLogger.Log( WtLogLevel.Error , sMessage );
					}
					else
					{
						MessageBox.Show( sMessage , WtLanguageStrings.TITLE_CLOCK_SETUP , MessageBoxButtons.OK , MessageBoxIcon.Hand );
						PelmeviaLogger.Log( WtLogLevel.Error , sMessage );
					}
				}
				catch(Exception ex)
				{
					MessageBox.Show( ex.ToString() , WtLanguageStrings.TITLE_CLOCK_SETUP , MessageBoxButtons.OK , MessageBoxIcon.Hand );
					PelmeviaLogger.Log( WtLogLevel.Error , ex.ToString() );
				}
			}
		}

		/// <summary>
		/// First pass clears every record row to the blank image. Second pass contacts each clock:
		/// it resets the clock to its defaults, logging any failure, then asks for its time. No
		/// time marks the row with the Clock_No image and shows a message; a time marks it
		/// Clock_Yes. The whole loop runs on the UI thread, clock by clock.
		/// </summary>
		private void btnVerifyClocks_Click(object sender, System.EventArgs e)
		{
			this.Cursor				= Cursors.WaitCursor;
			if(CheckIsServiceUp())//if no service return;
			{
				PelmeviaLogger.Log( WtLogLevel.Debug , "********** Verify Clocks - Start **********" );
				for( int i = 0; i < this.gridEX1.RowCount; i++)
				{
					if(this.gridEX1.GetRow(i).RowType == RowType.Record)
					{
						SetRowImage(i,imageListClockStates.Images[0]);
					}
				}
				for( int i = 0; i < this.gridEX1.RowCount; i++)
				{
					if(this.gridEX1.GetRow(i).RowType == RowType.Record)
					{
                        try
                        {
                            WtViewClocks refClock = GetRowObjectTag(i);
                            ClockInfo info = new ClockInfo();
                            info.IpAddress = refClock.ClockIpAddress;
                            info.MacAddress = refClock.ClockAddress;
                            // The port comes from the clock type's default, not from stored clock
                            // data, so every clock of one type is contacted on the same port.
                            info.Port = ClockUtils.GetDefaultClockPort(refClock.ClockType);
                            info.ClockType = refClock.ClockType;
                            this.statPanelLeft.Text = WtLanguageStrings.STATUS_MSG_VERIFYING_CLOCK + refClock.ClockDescription + "(" + refClock.ClockIpAddress + ")";
                            PelmeviaLogger.Log(WtLogLevel.Debug, "Verify Clocks - ResetClockToDefault - Start");
                            try
                            {
                                PelmeviaTime.Members.m_RemoteObject.ResetClockToDefault(info, refClock.ClockIpAddress);
                            }
                            catch (Exception ex)
                            {
                                PelmeviaLogger.Log(WtLogLevel.Error, ex.ToString());
                            }
                            PelmeviaLogger.Log(WtLogLevel.Debug, "Verify Clocks - GetClockTime - Start");
                            // Starts as the null date so that a throwing GetClockTime is treated
                            // like a clock that did not answer.
                            DateTime ct = PelmeviaDateTime.GetNullDate();
                            try
                            {
                                ct = PelmeviaTime.Members.m_RemoteObject.GetClockTime(info);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.ToString(), WtLanguageStrings.TITLE_CLOCK_SETUP, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                PelmeviaLogger.Log(WtLogLevel.Error, ex.ToString());
                            }
                            if (PelmeviaDateTime.IsNullDate(ct))
                            {
                                //clock did not answer
                                this.SetRowImage(i, this.imageListClockStates.Images[1]);
                                MessageBox.Show(string.Format(WtLanguageStrings.MSG_UNABLE_TO_COMMUNICATE_WITH_CLOCK, refClock.ClockDescription + " @ " + refClock.ClockIpAddress), WtLanguageStrings.CAPTION_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            else
                            {
                                this.SetRowImage(i, this.imageListClockStates.Images[2]);
                            }
                            // Repaints after each clock so the image and status text update while
                            // the loop is still blocking the UI thread.
                            this.Refresh();
                        }
                        catch(Exception ex)
                        {
                            MessageBox.Show(ex.ToString(), WtLanguageStrings.TITLE_CLOCK_SETUP, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            PelmeviaLogger.Log(WtLogLevel.Error, ex.ToString());
                        }
                        finally
                        {
                            this.Cursor = Cursors.Default;
                        }
					}
				}
			}
			statPanelLeft.Text = WtLanguageStrings.STATUS_MSG_CLOCK_VERIFICATION_COMPLETE;
			this.Cursor				= Cursors.Default;
			// From now on add, edit and delete re-run this method after reloading.
			m_bVerifyClock			= true;//set verify
		}

		private void DisplayUnableToGetPunches()
		{
           MessageBox.Show( this , WtLanguageStrings.MSG_UNABLE_TO_DOWNLOAD_PUNCHES , WtLanguageStrings.CAPTION_SERVICE_CONNECTION , MessageBoxButtons.OK , MessageBoxIcon.Exclamation , MessageBoxDefaultButton.Button1 );
		}

		/// <summary>
		/// Downloads punches for each selected record row through the service. A negative count or
		/// an exception marks the row with the error image and adds the clock's description to a
		/// comma-separated list. nCount tracks failures, and at zero a success box appears.
		/// Example: clocks "A" and "B" both return -1, so sErrors becomes "A, B" and the final
		/// message is the error prefix followed by "A, B".
		/// </summary>
		private void btnGetPunches_Click(object sender, System.EventArgs e)
		{
			string sErrors			= "";
			int nCount				= 0;
			this.Cursor				= Cursors.WaitCursor;
			try
			{
				if(CheckIsServiceUp())//if no service return;
				{
					statPanelLeft.Text	= WtLanguageStrings.STATUS_MSG_GETTING_PUNCHES;
					try
					{
						foreach (GridEXSelectedItem row in this.gridEX1.SelectedItems)
						{
							GridEXRow gridRow			= row.GetRow();
							int nItem				= gridRow.Position;
							if( this.gridEX1.GetRow(nItem).RowType == RowType.Record)
							{
								int nRecCount					= 0;
								WtViewClocks refClock			= GetRowObjectTag(nItem);
								this.statPanelLeft.Text			= WtLanguageStrings.STATUS_MSG_GETTING_PUNCHES + refClock.ClockDescription;//clockdesc
								try
								{
									nRecCount					= PelmeviaTime.Members.m_RemoteObject.GetPunchesFromClock(refClock.ClockId);
									if(nRecCount < 0)
									{
										this.statPanelLeft.Text		= WtLanguageStrings.STATUS_MSG_ERROR_GETTING_PUNCHES + refClock.ClockDescription;//clockdesc
										SetRowImage(nItem, WtImages.ErrorSignClockList);
										nCount++;
										// The first failure starts the list; later ones are
										// appended after ", ".
										if( nCount > 1 )
											sErrors					= sErrors + ", " + refClock.ClockDescription;
										else
											sErrors					= refClock.ClockDescription;
										// Skips the success text for this clock and moves on to
										// the next selected row.
										continue;
									}
									this.statPanelLeft.Text			= string.Format( WtLanguageStrings.STATUS_MSG_SHOW_PUNCH_COUNT , nRecCount , refClock.ClockDescription );
								}
								catch(Exception ex)
								{
									this.statPanelLeft.Text		= WtLanguageStrings.STATUS_MSG_ERROR_GETTING_PUNCHES + refClock.ClockDescription;//clockdesc
									SetRowImage(nItem, WtImages.ErrorSignClockList);
									nCount++;
									if( nCount > 1 )
										sErrors					= sErrors + ", " + refClock.ClockDescription;
									else
										sErrors					= refClock.ClockDescription;
									PelmeviaLogger.Log( WtLogLevel.Error , ex.ToString() );
									nCount++;
								}
							}
						}
					}
					catch(Exception ex)
					{
						// A failure outside the per-clock try, such as while walking the
						// selection, shows the service dialog and adds that message to the error
						// list.
						PelmeviaLogger.Log( WtLogLevel.Error , ex.ToString() );
						DisplayUnableToGetPunches();
						nCount ++;
						if( nCount > 1 )
							sErrors = sErrors + ", " + WtLanguageStrings.MSG_UNABLE_TO_DOWNLOAD_PUNCHES;
						else
							sErrors = WtLanguageStrings.MSG_UNABLE_TO_DOWNLOAD_PUNCHES;
					}
					if( nCount == 0 )
					{
						MessageBox.Show( WtLanguageStrings.STATUS_MSG_FINISHED_GETTING_PUNCHES_OK , WtLanguageStrings.MESSAGE_TITLE , MessageBoxButtons.OK , MessageBoxIcon.Asterisk );						
					}
					else
					{
						this.statPanelLeft.Text = WtLanguageStrings.STATUS_MSG_ERROR_GETTING_PUNCHES + sErrors;
						MessageBox.Show( WtLanguageStrings.STATUS_MSG_ERROR_GETTING_PUNCHES + sErrors , WtLanguageStrings.MESSAGE_TITLE , MessageBoxButtons.OK , MessageBoxIcon.Exclamation );
					}
					this.Cursor = Cursors.Default;
				}
			}
			catch(Exception ex)
			{
				PelmeviaLogger.Log( WtLogLevel.Error , ex.ToString() );
			}
			finally
			{
				this.Cursor				= Cursors.Default;
			}
		}

		/// <summary>
		/// This method inserts all the records into database
		/// </summary>
		/// <param name="aCpr">PelmeviaTime.ClockPunchRecord[]</param>
		/// <returns>bool</returns>
		private bool PersistPunchRecords(ClockPunchRecord[] aCpr)
		{
			// Writes each punch record unless a row with the same source, punch timestamp, badge
			// and in/out already exists, so running it again on the same records adds no
			// duplicates. A record that fails is shown and logged, and the loop goes on; the
			// result is false if any record failed. An empty array returns true, and a null array
			// throws at the foreach.
			bool retVal	= true;
			WtPunchData objWtPunchData;
			foreach(PelmeviaTime.ClockPunchRecord cpr in aCpr)
			{
				try
				{
					objWtPunchData								= new WtPunchData();

					//assign the clockpunchrecord to the punch class
					objWtPunchData.Source						= cpr.IpAddress;
					// The insert time is stored separately from the punch time the clock recorded.
					objWtPunchData.RecordTimestamp				= DateTime.Now;
					objWtPunchData.PunchTimestamp				= cpr.PunchDateAsDate;
					objWtPunchData.InOut						= cpr.PunchEventAsInt;
					objWtPunchData.BadgeNo						= cpr.PunchID;
					objWtPunchData.JobCode						= cpr.JobCode;

					objWtPunchData.JobCostingStatus				= 0;
					objWtPunchData.WasptimeStatus				= 0;
					objWtPunchData.Status						= "1";

					objWtPunchData.AddKeyField("source");
					objWtPunchData.AddKeyField("punch_timestamp");
					objWtPunchData.AddKeyField("badge_no");
					objWtPunchData.AddKeyField("in_out");

					// With retrieve errors not thrown, a missing match only returns false, which
					// is the signal to insert.
					objWtPunchData.ShouldThrowRetrieveError		= false;
					if (!objWtPunchData.Retrieve())
					{
						// this returns a bool, discarded
						objWtPunchData.Insert();
					}
				}
				catch(Exception ex)
				{
					MessageBox.Show( ex.ToString() , WtLanguageStrings.TITLE_CLOCK_SETUP , MessageBoxButtons.OK , MessageBoxIcon.Hand );
					PelmeviaLogger.Log( WtLogLevel.Error , ex.ToString() );
					retVal								= false;
				}
			}
			return retVal;
		}
		
		private void menuOptionsPolling_Click(object sender, System.EventArgs e)
		{
			// Opens the service settings dialog modally; nothing on this form is reloaded
			// afterwards.
			FormServiceSettings frmSettings = new FormServiceSettings();
			frmSettings.ShowDialog();
		}
		
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Reloads the grid on request, with the same error-1010 handling as the other database
		/// actions.
		/// </summary>
		private void menuOptionRefresh_Click(object sender, System.EventArgs e)
		{
			try
			{
				LoadClocks();
			}
			catch(WtDbException ex)
			{
				string sMessage		= ex.ToString();
				int nNumber			= ex.GetErrorNumber();
				if (nNumber == 1010)
				{
                    MessageBox.Show( WtLanguageStrings.MSG_OPERATION_TIMEOUT , WtLanguageStrings.TITLE_CLOCK_SETUP , MessageBoxButtons.OK , MessageBoxIcon.Hand );
					PelmeviaLogger.Log( WtLogLevel.Error , sMessage );
				}
				else
				{
					MessageBox.Show( sMessage , WtLanguageStrings.TITLE_CLOCK_SETUP , MessageBoxButtons.OK , MessageBoxIcon.Hand );
					PelmeviaLogger.Log( WtLogLevel.Error , sMessage );
				}
			}
			catch(Exception ex)
			{
				PelmeviaLogger.Log( WtLogLevel.Error , ex.Message );
				MessageBox.Show( ex.ToString() , WtLanguageStrings.TITLE_CLOCK_SETUP , MessageBoxButtons.OK , MessageBoxIcon.Hand );
			}
		}

		/// <summary>
		/// Reads every clock from the view and copies its last download time into the matching grid
		/// row; a null date shows as empty. Each matching pass re-reads every record row from the
		/// database: five clocks against five rows means 25 row lookups plus the array query.
		/// Exceptions here are not caught locally and go to Application_ThreadException.
		/// </summary>
		private void tmrLastDownload_Tick(object sender, System.EventArgs e)
		{
			this.Cursor				= Cursors.WaitCursor;
			WtViewClocks clock		= new WtViewClocks();

			WtViewClocks[] clocks	= clock.RetrieveArray();
			foreach(WtViewClocks findClock in clocks)
			{
				for( int i = 0; i < this.gridEX1.RowCount; i ++)
				{
					if(this.gridEX1.GetRow(i).RowType == RowType.Record )
					{
						WtViewClocks gridClock	= GetRowObjectTag(i);
						if(gridClock.ClockId == findClock.ClockId)
						{
							if(PelmeviaDateTime.IsNullDate(findClock.ClockLastDownload))
								this.gridEX1.GetRow(i).Cells["clock_last_download"].Text = "";
							else
								this.gridEX1.GetRow(i).Cells["clock_last_download"].Text = findClock.ClockLastDownload.ToString();
					   }
					}
				}
			}
			this.Cursor				= Cursors.Default;
		}
		private void btnHelp_Click(object sender, System.EventArgs e)
		{
            // F1 also reaches this handler through ProcessDialogKey.
            PelmeviaHelp.ShowHelpTopic( 11 );
		}

		/// <summary>
		/// This function overrides the ProcessDialogKey function to allow the user to
		/// press the ESC key to exit the program.
		/// </summary>
		/// <param name="keyData">Data for key pressed.</param>
		/// <returns>bool</returns>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			// Esc closes the form and F1 opens help; both return true so the base class does not
			// also handle those keys. All other keys follow normal dialog processing.
			bool myReturn = false;
			
			// Allow the ESC key to exit the form
			if (keyData == Keys.Escape)
			{
				btnCancel_Click(null, null);
				myReturn = true;
			}

			if (keyData == Keys.F1)
			{
				myReturn = true;
				btnHelp_Click(null, null);
			}
			if (myReturn == false)
			{
				myReturn = base.ProcessDialogKey (keyData);
			}
			return myReturn;
		}

		/// <summary>
		/// Opens the help index with this form as owner.
		/// </summary>
		private void menuHelpIndex_Click(object sender, System.EventArgs e)
		{
            PelmeviaHelp.ShowHelpIndex(this);
		}

		/// <summary>
		/// Takes clock_id from the row's first cell, which is hidden but present because GetClocks
		/// selects it first, and loads the full view row with one database query per call. The bool
		/// result of Retrieve is not checked, so the object is returned either way.
		/// </summary>
		private WtViewClocks GetRowObjectTag(int nRow)
		{
			WtViewClocks clock		= new WtViewClocks();
			clock.AddKeyField("clock_id");
            clock.ClockId = Convert.ToInt32(this.gridEX1.GetRow(nRow).Cells[0].Value);
			clock.Retrieve();
			return clock;
		}

		/// <summary>
		/// Same lookup, but the grid resolves the row from a data-row object instead of a position.
		/// </summary>
		private WtViewClocks GetRowObjectTag(object dataRow)
		{
			WtViewClocks clock		= new WtViewClocks();
			clock.AddKeyField("clock_id");
            clock.ClockId = Convert.ToInt32(this.gridEX1.GetRow(dataRow).Cells[0].Value);
			clock.Retrieve();
			return clock;
		}

		/// <summary>
		/// Collects the active Iris clocks that answer a time request and opens FormTransferFP with
		/// them. Clocks whose time query throws or returns the null date are simply left out, so
		/// the dialog can receive fewer clocks than the menu's enable rule counted, possibly none.
		/// </summary>
		private void menuToolsBioTransferFP_Click(object sender, System.EventArgs e)
		{
			ArrayList aClocks		= new ArrayList();
			this.Cursor				= Cursors.WaitCursor;
			if(CheckIsServiceUp())//if no service return;
			{
				for( int i = 0; i < this.gridEX1.RowCount; i++)
				{
					if(this.gridEX1.GetRow(i).RowType == RowType.Record)
					{
						try
						{
							WtViewClocks refClock		= GetRowObjectTag(i);
							if( refClock.ClockType == (int)PelmeviaTime.ClockType.Iris
								&& refClock.ClockActiveInd == (int)PelmeviaTime.ClockStatus.Active)
							{
								ClockInfo info			= new ClockInfo();
								info.IpAddress			= refClock.ClockIpAddress;
								info.MacAddress			= refClock.ClockAddress;
								info.Port				= ClockUtils.GetDefaultClockPort(refClock.ClockType);
								info.ClockType			= refClock.ClockType;
                                DateTime ct				= PelmeviaDateTime.GetNullDate();
                                try{ct					= PelmeviaTime.Members.m_RemoteObject.GetClockTime(info);}catch(Exception){}
                               
								if(!PelmeviaDateTime.IsNullDate(ct))
								{
									aClocks.Add( refClock );
								}
							}
						}
						catch(Exception ex)
						{
							MessageBox.Show( ex.ToString() , WtLanguageStrings.TITLE_CLOCK_SETUP , MessageBoxButtons.OK , MessageBoxIcon.Hand );
							PelmeviaLogger.Log( WtLogLevel.Error , ex.ToString() );
						}
					}
				}
				this.Cursor			= Cursors.Default;
				new FormTransferFP( aClocks ).ShowDialog( this );
			}
		}

		/// <summary>
		/// When message number 360 arrives, the user is asked whether to add a clock and Yes runs
		/// the add-clock handler; the message still goes on to the base handler afterwards.
		/// </summary>
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			switch(m.Msg)
			{
				case 360 : 
					// here we want to add new clock when there is no clock in the list
                    if (MessageBox.Show(this, WtLanguageStrings.MSG_CLOCK_LIST_ZERO_ITEM, WtLanguageStrings.TITLE_CLOCK_SETUP, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
						this.btnAddNewClock_Click(null,null);

					break;
			}
			base.WndProc(ref m);
		}

		/// <summary>
		/// Looks up a clock by the active and Iris key values and confirms it answers a time
		/// request. Only then does it ask the service to save fingerprints, and it reports success
		/// or failure from the returned bool. The early return on no answer still runs the finally
		/// block.
		/// </summary>
		private void menuToolsBioSaveFP_Click(object sender, System.EventArgs e)
		{
			this.Cursor				= Cursors.WaitCursor;
			if(CheckIsServiceUp())//if no service return;
			{
				try
				{
					WtClock myClock	= new WtClock();
					myClock.AddKeyField("clock_active_ind");
					myClock.AddKeyField("clock_type");
					myClock.ClockActiveInd	= (int)PelmeviaTime.ClockStatus.Active;
					myClock.ClockType		= (int)PelmeviaTime.ClockType.Iris;
					// A false Retrieve means no active Iris clock matched, reported with the same
					// message as an unresponsive one.
					if( myClock.Retrieve() )
					{
						ClockInfo info		= new ClockInfo();
						info.IpAddress		= myClock.ClockIpAddress;
						info.MacAddress		= myClock.ClockAddress;
						info.Port			= ClockUtils.GetDefaultClockPort(myClock.ClockType);
						info.ClockType		= myClock.ClockType;
						DateTime ct			= PelmeviaDateTime.GetNullDate();
						try{ct				= PelmeviaTime.Members.m_RemoteObject.GetClockTime(info);}catch(Exception){}
						if(PelmeviaDateTime.IsNullDate(ct))
						{
							MessageBox.Show( WtLanguageStrings.MSG_NO_MASTER_BIO_CLOCK , WtLanguageStrings.TITLE_CLOCK_SETUP , MessageBoxButtons.OK , MessageBoxIcon.Hand );
							this.Cursor		= Cursors.Default;
							return;
						}
						else
						{
							if( PelmeviaTime.Members.m_RemoteObject.SaveFingerPrints( info ) )
							{
								MessageBox.Show( WtLanguageStrings.MSG_SAVE_FP_SUCCEED , WtLanguageStrings.TITLE_CLOCK_SETUP , MessageBoxButtons.OK , MessageBoxIcon.Asterisk );
							}
							else
							{
								MessageBox.Show( WtLanguageStrings.MSG_SAVE_FP_FAILED , WtLanguageStrings.TITLE_CLOCK_SETUP , MessageBoxButtons.OK , MessageBoxIcon.Asterisk );
							}
						}
					}
					else
					{
						MessageBox.Show( WtLanguageStrings.MSG_NO_MASTER_BIO_CLOCK , WtLanguageStrings.TITLE_CLOCK_SETUP , MessageBoxButtons.OK , MessageBoxIcon.Hand );
					}
				}
				catch(Exception ex)
				{
					MessageBox.Show("Error in Saving Fingerprints: " + ex.ToString());
				}
				finally
				{
					this.Cursor				= Cursors.Default;
				}
			}
		}

		/// <summary>
		/// The wait cursor is set before the confirmation. CheckIsServiceUp runs only after Yes
		/// because of short-circuit evaluation, so answering No never shows a connection error. The
		/// lookup and answer check match saving, and the service then restores the fingerprints.
		/// </summary>
		private void menuToolsBioRestoreFP_Click(object sender, System.EventArgs e)
		{
			this.Cursor				= Cursors.WaitCursor;
            DialogResult MyResult = MessageBox.Show(WtLanguageStrings.MSG_RESTORE_FP_CONFIRM, WtLanguageStrings.TITLE_CLOCK_SETUP, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if(MyResult == DialogResult.Yes && CheckIsServiceUp())
			{
				try
				{
					WtClock myClock	= new WtClock();
					myClock.AddKeyField("clock_active_ind");
					myClock.AddKeyField("clock_type");
					myClock.ClockActiveInd	= (int)PelmeviaTime.ClockStatus.Active;
					myClock.ClockType		= (int)PelmeviaTime.ClockType.Iris;
					if( myClock.Retrieve() )
					{
						ClockInfo info		= new ClockInfo();
						info.IpAddress		= myClock.ClockIpAddress;
						info.MacAddress		= myClock.ClockAddress;
						info.Port			= ClockUtils.GetDefaultClockPort(myClock.ClockType);
						info.ClockType		= myClock.ClockType;
						DateTime ct			= PelmeviaDateTime.GetNullDate();
						try{ct				= PelmeviaTime.Members.m_RemoteObject.GetClockTime(info);}catch(Exception){}
						if(PelmeviaDateTime.IsNullDate(ct))
						{
							MessageBox.Show( WtLanguageStrings.MSG_NO_MASTER_BIO_CLOCK , WtLanguageStrings.TITLE_CLOCK_SETUP , MessageBoxButtons.OK , MessageBoxIcon.Hand );
							this.Cursor		= Cursors.Default;
							return;
						}
						else
						{
							if( PelmeviaTime.Members.m_RemoteObject.RestoreFingerPrints( info ) )
							{
								MessageBox.Show( WtLanguageStrings.MSG_RESTORE_FP_SUCCEED , WtLanguageStrings.TITLE_CLOCK_SETUP , MessageBoxButtons.OK , MessageBoxIcon.Asterisk );
							}
							else
							{
								MessageBox.Show( WtLanguageStrings.MSG_RESTORE_FP_FAILED , WtLanguageStrings.TITLE_CLOCK_SETUP , MessageBoxButtons.OK , MessageBoxIcon.Asterisk );
							}
						}
					}
					else
					{
						MessageBox.Show( WtLanguageStrings.MSG_NO_MASTER_BIO_CLOCK , WtLanguageStrings.TITLE_CLOCK_SETUP , MessageBoxButtons.OK , MessageBoxIcon.Hand );
					}
				}
				catch(Exception ex)
				{
					MessageBox.Show( ex.ToString() , WtLanguageStrings.TITLE_CLOCK_SETUP , MessageBoxButtons.OK , MessageBoxIcon.Hand );
					PelmeviaLogger.Log( WtLogLevel.Error , ex.ToString() );
				}
				finally
				{
					this.Cursor			= Cursors.Default;
				}
			}
			this.Cursor				= Cursors.Default;
		}

		private void menuHelpAbout_Click(object sender, System.EventArgs e)
		{
			// Shows the about dialog modally, owned by this form.
			DialogAbout about		= new DialogAbout( DialogAbout.CallingForm.ClockSetup );
			about.ShowDialog( this );
		}

		/// <summary>
		/// Context menu entry that forwards to the toolbar's add-clock handler.
		/// </summary>
		private void mnuNewClock_Click(object sender, System.EventArgs e)
		{
			btnAddNewClock_Click(null,null);
		}

		#region Application Level Exception
		/// <summary>
		/// Static switch read by Application_ThreadException; it also applies to exceptions raised
		/// outside this form, since the handler is registered for the whole application.
		/// </summary>
		public static bool ExitOnError
		{
			get
			{
				return m_bExitOnError;
			}
			set
			{
				m_bExitOnError = value;
			}
		}

		/// <summary>
		/// Logs the message and stack trace, puts the full exception text on the clipboard, and
		/// shows a generic error. When ExitOnError is true it then kills the current process
		/// outright instead of returning to the message loop.
		/// </summary>
		private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
		{
			PelmeviaLogger.Log( WtLogLevel.Error , "******** Unhandled Exception ********" );
			PelmeviaLogger.Log( WtLogLevel.Error , e.Exception.Message );
			PelmeviaLogger.Log( WtLogLevel.Error , e.Exception.StackTrace );

			Clipboard.SetDataObject(e.Exception.ToString(), true);
			MessageBox.Show( WtLanguageStrings.ERROR_UNEXPECTED , WtLanguageStrings.ERROR_UNEXPECTED_TITLE , MessageBoxButtons.OK , MessageBoxIcon.Hand );

			if(ExitOnError)
			{
				System.Diagnostics.Process.GetCurrentProcess().Kill();
			}
		}
		#endregion

        /// <summary>
        /// Checks the service inline instead of through CheckIsServiceUp. A null m_RemoteObject
        /// does nothing, and a down service shows the no-connection message. An exception from
        /// ProcessPunches is not caught here.
        /// </summary>
        private void menuProcessPunches_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (PelmeviaTime.Members.m_RemoteObject != null)
            {
                if (!PelmeviaTime.Members.m_RemoteObject.IsServiceUp())
                {
                    MessageBox.Show(WtLanguageStrings.ERROR_NO_CONNECTION_SOCKET, WtLanguageStrings.TITLE_CLOCK_SETUP, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.Cursor = Cursors.Default;
                    return;
                }
                else
                {
                    PelmeviaTime.Members.m_RemoteObject.ProcessPunches();
                }
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Starts a separate utility from the directory of the running executable: the file name
        /// after the last separator is replaced with PelmeviaBioUtility.exe. The process runs with
        /// the argument "-sl" and without shell execute. If it fails to start, the error is logged
        /// and shown together with the path it tried.
        /// </summary>
        private void menuManageBio_Click(object sender, EventArgs e)
        {
            string exePath = string.Empty;
            try
            {
                exePath = System.Windows.Forms.Application.ExecutablePath;
                //strip the end
                int lastBackslash = exePath.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                if (lastBackslash > 0)
                {
                    exePath = exePath.Substring(0, lastBackslash);
                    exePath += System.IO.Path.DirectorySeparatorChar + "PelmeviaBioUtility.exe";
                }
                System.Diagnostics.Process g = new System.Diagnostics.Process();
                g.StartInfo.FileName = exePath;
                g.StartInfo.Arguments = "-sl";
                g.StartInfo.UseShellExecute = false;
                g.StartInfo.RedirectStandardOutput = false;
                g.Start();
            }
            catch (Exception excp)
            {
                string message = excp.Message +"\n\n"+exePath;
                PelmeviaLogger.Log( WtLogLevel.Error , message );
                MessageBox.Show( message , this.Text , MessageBoxButtons.OK , MessageBoxIcon.Hand );
            }
        }

		/// <summary>
		/// Opens the shared scheduling dialog in download mode.
		/// </summary>
		private void toolStripButton_AutomaticDownload_Click(object sender, EventArgs e)
		{
			FormAutomatic automatic	= new FormAutomatic();
			automatic.AutomaticScheduleType	= FormAutomatic.AutomaticScheduleTypes.Download;
			automatic.ShowDialog();
		}

		/// <summary>
		/// Same dialog in backup mode.
		/// </summary>
		private void toolStripButton_AutomaticBackup_Click(object sender, EventArgs e)
		{
			FormAutomatic automatic	= new FormAutomatic();
			automatic.AutomaticScheduleType	= FormAutomatic.AutomaticScheduleTypes.Backup;
			automatic.ShowDialog();
		}

		/// <summary>
		/// Same dialog in time-sync mode.
		/// </summary>
		private void toolStripButton_AutomaticSync_Click(object sender, EventArgs e)
		{
			FormAutomatic automatic	= new FormAutomatic();
			automatic.AutomaticScheduleType	= FormAutomatic.AutomaticScheduleTypes.Sync;
			automatic.ShowDialog();
		}

		/// <summary>
		/// Each selection change recomputes button states, which reads every record row from the
		/// database, and clears the status text.
		/// </summary>
		private void gridEX1_SelectionChanged(object sender, EventArgs e)
		{
			try
			{
				SetButtonStatus();
				statPanelLeft.Text = "";
			}
			catch( WtDbException ex )
			{
				int nNumber = ex.GetErrorNumber();
				if( nNumber == 1010 )
				{
					PelmeviaLogger.Log( WtLogLevel.Error , "Exception selecting new department: "+ ex.Message );
					MessageBox.Show( WtLanguageStrings.MSG_OPERATION_TIMEOUT , "Error" );
				}
				else
				{
					PelmeviaLogger.Log( WtLogLevel.Error , "Exception selecting new department: "+ ex.Message );
					MessageBox.Show( ex.Message , "Error" );
				}
			}
			catch( Exception ex )
			{
				PelmeviaLogger.Log( WtLogLevel.Error , ex.Message );
				MessageBox.Show( ex.Message , this.Text , MessageBoxButtons.OK , MessageBoxIcon.Hand );
			}
		}

		/// <summary>
		/// Runs for each row the grid formats, with one database lookup per row. A false
		/// last-download status shows the Clock_No image, and true shows Clock_Yes.
		/// </summary>
		private void gridEX1_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			bool valid = true;
			GridEXRow row = e.Row;
			WtViewClocks refClock= GetRowObjectTag(row.RowIndex);
            bool downloadStatus = refClock.ClockLastDownloadStatus;
			if(!downloadStatus)
				SetRowImage(row.RowIndex,imageListClockStates.Images[1]);
			else if(downloadStatus == valid)
				SetRowImage(row.RowIndex,imageListClockStates.Images[2]);			
			else
				SetRowImage(row.RowIndex,imageListClockStates.Images[0]);
		}

		private void statBar_PanelClick(object sender, System.Windows.Forms.StatusBarPanelClickEventArgs e)
		{

		}

		/// <summary>
		/// Handles the hidden Realtime menu item. For each active Iris clock it asks the service to
		/// start realtime punch collection at the clock's IP address and default port, ignoring
		/// failures of that call.
		/// </summary>
		private void menuItem1_Click(object sender, EventArgs e)
		{
			this.Cursor				= Cursors.WaitCursor;
			if(CheckIsServiceUp())//if no service return;
			{
				for( int i = 0; i < this.gridEX1.RowCount; i++)
				{
					if(this.gridEX1.GetRow(i).RowType == RowType.Record)
					{
						try
						{
							WtViewClocks refClock		= GetRowObjectTag(i);
							if( refClock.ClockType == (int)PelmeviaTime.ClockType.Iris
								&& refClock.ClockActiveInd == (int)PelmeviaTime.ClockStatus.Active)
							{
								ClockInfo info			= new ClockInfo();
								info.IpAddress			= refClock.ClockIpAddress;
								info.MacAddress			= refClock.ClockAddress;
								info.Port				= ClockUtils.GetDefaultClockPort(refClock.ClockType);
								info.ClockType			= refClock.ClockType;

								try{PelmeviaTime.Members.m_RemoteObject.StartRealtimePunchCollection( info.IpAddress , info.Port );}catch(Exception){}
							}
						}
						catch(Exception ex)
						{
							MessageBox.Show( ex.ToString() , WtLanguageStrings.TITLE_CLOCK_SETUP , MessageBoxButtons.OK , MessageBoxIcon.Hand );
							PelmeviaLogger.Log( WtLogLevel.Error , ex.ToString() );
						}
					}
				}
				this.Cursor			= Cursors.Default;
			}
		}
	}
}
