/*
 * A Windows Forms punch-clock window together with its startup routine. Main takes a named mutex,
 * sets up the log file and the UI-thread exception handler, and loads resources. It then checks
 * that the time service answers and reports version 4.1, and only then runs the form. On load the
 * form sets its localized text and shows a login dialog, then fills the status labels and job
 * combo from the remote service through SetupStatus and SetupProjectList. A normal punch checks
 * the badge and job with the service, sends a manual punch record and refreshes the status; prompt
 * mode hands each punch to a separate clock dialog instead. The combo's selected index is saved on
 * closing and read back at the next load to choose the starting job.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Pelmevia.Utility;
using PelviRix;
using Pelmevia.PelmeviaTime;
using Pelmevia.Menus.UI;
using PelmeviaTime;
using WtListGrid;
using Pelmevia.WtListGridHelper;
using ClockSetup;

namespace Pelmevia.WaspPunch
{
	/// <summary>
	/// Main window; it also holds the static entry point and the handler for unhandled UI-thread
	/// exceptions.
	/// </summary>
	public class waspPunchApp : System.Windows.Forms.Form
	{
		/// <summary>
		/// Badge whose status is shown. It comes from the login dialog, or from the badge box when
		/// its text changes, and it is passed to every status query.
		/// </summary>
		private string m_sBadgeNumber = "";
		/// <summary>
		/// Employee key resolved from the badge by the service; the top-10 job list is fetched and
		/// saved under it.
		/// </summary>
		private int m_nEmp_Key = 0;
		/// <summary>
		/// Security level from login. Only level 1 enables the prompt menu, and the value stays 3
		/// until login sets it.
		/// </summary>
		private int m_nSecurityLevel = 3;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MenuItem mnuExit;
		private System.Windows.Forms.MenuItem mnuConnection;
		private System.Windows.Forms.MenuItem mnuPrompt;
		private System.Windows.Forms.MenuItem mnuHelpF1;
		private System.Windows.Forms.MenuItem mnuAbout;
		private System.Windows.Forms.MenuItem mnuOptions;
		private int m_nJobNumber = 0;
		/// <summary>
		/// When true, an unhandled UI-thread exception kills the process after it is logged.
		/// </summary>
		private static bool m_bExitOnError = true;
		private System.Windows.Forms.Button btnCheckStatus;
		private System.Windows.Forms.MenuItem mnuFile;
		private System.Windows.Forms.MenuItem mnuHelp;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label lblLastPunch;
		private System.Windows.Forms.Label lblLastPunchV;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label lblPrompt;
		private System.Windows.Forms.ImageList imageMenu;
		/// <summary>
		/// Server time shown in the title. SetupStatus re-reads it from the service, and each timer
		/// tick adds one second to it in between.
		/// </summary>
		private DateTime m_dtServerTime = DateTime.Now;
		/// <summary>
		/// Named mutex held while the window runs; Main releases it at the end only if this
		/// instance went on to start.
		/// </summary>
		public static System.Threading.Mutex MutApp = null;
		/// <summary>
		/// Combo index recorded after each selection change; btnNew_Click restores it when the job
		/// list dialog returns nothing.
		/// </summary>
		private int m_nOldSelectedIndex;
		private System.Windows.Forms.Timer timer1;
		private WtMenuImage m_wtMenu;
		/// <summary>
		/// Set by the first Return key in the job combo; see cboJobs_KeyUp.
		/// </summary>
		private bool m_bReadyForInput = false;

		/// <summary>
		/// Badge text at the moment the badge box gained focus, compared on leave to detect an
		/// edit.
		/// </summary>
		private string sOldText = "";
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblBadgeNumber;
        private System.Windows.Forms.TextBox txtBadgeNumber;
        private System.Windows.Forms.Label lblJob;
        private System.Windows.Forms.ComboBox cboJobs;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnPunch;
        /// <summary>
        /// Label that SetupStatus fills with today's hours.
        /// </summary>
        private System.Windows.Forms.Label m_nEnterDateTime;
        private System.Windows.Forms.Label lblHoursToday;
        private System.Windows.Forms.Label lblInOutV;
        private System.Windows.Forms.Label lblInOut;
        private System.Windows.Forms.Label lblEmployeeV;
        private System.Windows.Forms.Label lblEmployee;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnViewWeek;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnNew;

		public string BadgeNumber
		{
			get
			{
				return m_sBadgeNumber;
			}
			set
			{
				m_sBadgeNumber = value;
			}
		}

		public int Emp_Key
		{
			get
			{
				return m_nEmp_Key;
			}
			set
			{
				m_nEmp_Key = value;
			}
		}

		public int SecurityLevel
		{
			get
			{
				return m_nSecurityLevel;
			}
			set
			{
				m_nSecurityLevel = value;
			}
		}

		public int JobNumber
		{
			get
			{
				return m_nJobNumber;
			}
			set
			{
				m_nJobNumber = value;
			}
		}

		public waspPunchApp()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The indexes point into imageMenu, which the load handler rebuilds in the order edit,
			// exit, mobile-data, admin, so prompt, exit, connection and about get images 0, 1, 2
			// and 3.
			m_wtMenu.SetMenuImage(mnuExit, 1);
			m_wtMenu.SetMenuImage(mnuConnection, 2);
			m_wtMenu.SetMenuImage(mnuPrompt, 0);
			m_wtMenu.SetMenuImage(mnuAbout, 3);
		}

		public static bool ExitOnError
		{
			get { return m_bExitOnError; }
			set { m_bExitOnError = value; }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer put the main menu, image list, menu-image helper and timer in
			// components, so disposing it here also disposes the timer.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(waspPunchApp));
            this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
            this.mnuFile = new System.Windows.Forms.MenuItem();
            this.mnuExit = new System.Windows.Forms.MenuItem();
            this.mnuOptions = new System.Windows.Forms.MenuItem();
            this.mnuPrompt = new System.Windows.Forms.MenuItem();
            this.mnuConnection = new System.Windows.Forms.MenuItem();
            this.mnuHelp = new System.Windows.Forms.MenuItem();
            this.mnuHelpF1 = new System.Windows.Forms.MenuItem();
            this.mnuAbout = new System.Windows.Forms.MenuItem();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnNew = new System.Windows.Forms.Button();
            this.cboJobs = new System.Windows.Forms.ComboBox();
            this.lblJob = new System.Windows.Forms.Label();
            this.txtBadgeNumber = new System.Windows.Forms.TextBox();
            this.lblBadgeNumber = new System.Windows.Forms.Label();
            this.btnPunch = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblLastPunchV = new System.Windows.Forms.Label();
            this.lblLastPunch = new System.Windows.Forms.Label();
            this.m_nEnterDateTime = new System.Windows.Forms.Label();
            this.lblHoursToday = new System.Windows.Forms.Label();
            this.lblInOutV = new System.Windows.Forms.Label();
            this.lblInOut = new System.Windows.Forms.Label();
            this.lblEmployeeV = new System.Windows.Forms.Label();
            this.lblEmployee = new System.Windows.Forms.Label();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnViewWeek = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnCheckStatus = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lblPrompt = new System.Windows.Forms.Label();
            this.imageMenu = new System.Windows.Forms.ImageList(this.components);
            this.m_wtMenu = new Pelmevia.Menus.UI.WtMenuImage(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuFile,
            this.mnuOptions,
            this.mnuHelp});
            // 
            // mnuFile
            // 
            this.mnuFile.Index = 0;
            this.mnuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuExit});
            this.mnuFile.Text = "**File";
            // 
            // mnuExit
            // 
            this.mnuExit.Index = 0;
            this.mnuExit.Text = "**E&xit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuOptions
            // 
            this.mnuOptions.Index = 1;
            this.mnuOptions.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuPrompt,
            this.mnuConnection});
            this.mnuOptions.Text = "**Options";
            // 
            // mnuPrompt
            // 
            this.mnuPrompt.Index = 0;
            this.mnuPrompt.Text = "**Prompt";
            this.mnuPrompt.Click += new System.EventHandler(this.mnuPrompt_Click);
            // 
            // mnuConnection
            // 
            this.mnuConnection.Index = 1;
            this.mnuConnection.Text = "**Connection";
            this.mnuConnection.Click += new System.EventHandler(this.mnuConnection_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.Index = 2;
            this.mnuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuHelpF1,
            this.mnuAbout});
            this.mnuHelp.Text = "**Help";
            // 
            // mnuHelpF1
            // 
            this.mnuHelpF1.Index = 0;
            this.mnuHelpF1.Text = "**Index";
            this.mnuHelpF1.Click += new System.EventHandler(this.mnuHelpF1_Click);
            // 
            // mnuAbout
            // 
            this.mnuAbout.Index = 1;
            this.mnuAbout.Text = "**About";
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnNew);
            this.groupBox1.Controls.Add(this.cboJobs);
            this.groupBox1.Controls.Add(this.lblJob);
            this.groupBox1.Controls.Add(this.txtBadgeNumber);
            this.groupBox1.Controls.Add(this.lblBadgeNumber);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Location = new System.Drawing.Point(12, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(464, 72);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // btnNew
            // 
            this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnNew.Location = new System.Drawing.Point(420, 36);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(28, 20);
            this.btnNew.TabIndex = 4;
            this.btnNew.Text = "...";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // cboJobs
            // 
            this.cboJobs.Location = new System.Drawing.Point(188, 36);
            this.cboJobs.MaxDropDownItems = 15;
            this.cboJobs.Name = "cboJobs";
            this.cboJobs.Size = new System.Drawing.Size(224, 21);
            this.cboJobs.TabIndex = 3;
            this.cboJobs.Text = "comboBox1";
            this.cboJobs.SelectedIndexChanged += new System.EventHandler(this.cboJobs_SelectedIndexChanged);
            this.cboJobs.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboJobs_KeyPress);
            this.cboJobs.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboJobs_KeyUp);
            // 
            // lblJob
            // 
            this.lblJob.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblJob.Location = new System.Drawing.Point(188, 16);
            this.lblJob.Name = "lblJob";
            this.lblJob.Size = new System.Drawing.Size(160, 20);
            this.lblJob.TabIndex = 2;
            this.lblJob.Text = "**job number";
            // 
            // txtBadgeNumber
            // 
            this.txtBadgeNumber.Location = new System.Drawing.Point(16, 36);
            this.txtBadgeNumber.Name = "txtBadgeNumber";
            this.txtBadgeNumber.ReadOnly = true;
            this.txtBadgeNumber.Size = new System.Drawing.Size(160, 20);
            this.txtBadgeNumber.TabIndex = 1;
            this.txtBadgeNumber.Leave += new System.EventHandler(this.txtBadgeNumber_Leave);
            this.txtBadgeNumber.Enter += new System.EventHandler(this.txtBadgeNumber_Enter);
            // 
            // lblBadgeNumber
            // 
            this.lblBadgeNumber.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblBadgeNumber.Location = new System.Drawing.Point(16, 16);
            this.lblBadgeNumber.Name = "lblBadgeNumber";
            this.lblBadgeNumber.Size = new System.Drawing.Size(160, 20);
            this.lblBadgeNumber.TabIndex = 0;
            this.lblBadgeNumber.Text = "**badge number";
            // 
            // btnPunch
            // 
            this.btnPunch.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPunch.Image = ((System.Drawing.Image)(resources.GetObject("btnPunch.Image")));
            this.btnPunch.Location = new System.Drawing.Point(12, 92);
            this.btnPunch.Name = "btnPunch";
            this.btnPunch.Size = new System.Drawing.Size(176, 160);
            this.btnPunch.TabIndex = 1;
            this.btnPunch.Text = "**punch";
            this.btnPunch.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnPunch.Click += new System.EventHandler(this.btnPunch_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblLastPunchV);
            this.groupBox2.Controls.Add(this.lblLastPunch);
            this.groupBox2.Controls.Add(this.m_nEnterDateTime);
            this.groupBox2.Controls.Add(this.lblHoursToday);
            this.groupBox2.Controls.Add(this.lblInOutV);
            this.groupBox2.Controls.Add(this.lblInOut);
            this.groupBox2.Controls.Add(this.lblEmployeeV);
            this.groupBox2.Controls.Add(this.lblEmployee);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox2.Location = new System.Drawing.Point(200, 92);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(276, 160);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "**Status";
            // 
            // lblLastPunchV
            // 
            this.lblLastPunchV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLastPunchV.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblLastPunchV.Location = new System.Drawing.Point(104, 120);
            this.lblLastPunchV.Name = "lblLastPunchV";
            this.lblLastPunchV.Size = new System.Drawing.Size(156, 20);
            this.lblLastPunchV.TabIndex = 8;
            this.lblLastPunchV.Text = "**punch value";
            // 
            // lblLastPunch
            // 
            this.lblLastPunch.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblLastPunch.Location = new System.Drawing.Point(16, 120);
            this.lblLastPunch.Name = "lblLastPunch";
            this.lblLastPunch.Size = new System.Drawing.Size(84, 20);
            this.lblLastPunch.TabIndex = 7;
            this.lblLastPunch.Text = "**Last Punch: ";
            // 
            // m_nEnterDateTime
            // 
            this.m_nEnterDateTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_nEnterDateTime.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_nEnterDateTime.Location = new System.Drawing.Point(104, 88);
            this.m_nEnterDateTime.Name = "m_nEnterDateTime";
            this.m_nEnterDateTime.Size = new System.Drawing.Size(156, 20);
            this.m_nEnterDateTime.TabIndex = 6;
            this.m_nEnterDateTime.Text = "**punch value";
            // 
            // lblHoursToday
            // 
            this.lblHoursToday.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblHoursToday.Location = new System.Drawing.Point(16, 88);
            this.lblHoursToday.Name = "lblHoursToday";
            this.lblHoursToday.Size = new System.Drawing.Size(84, 20);
            this.lblHoursToday.TabIndex = 5;
            this.lblHoursToday.Text = "**hours today";
            // 
            // lblInOutV
            // 
            this.lblInOutV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblInOutV.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblInOutV.Location = new System.Drawing.Point(104, 60);
            this.lblInOutV.Name = "lblInOutV";
            this.lblInOutV.Size = new System.Drawing.Size(156, 20);
            this.lblInOutV.TabIndex = 4;
            this.lblInOutV.Text = "**inout value";
            // 
            // lblInOut
            // 
            this.lblInOut.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblInOut.Location = new System.Drawing.Point(16, 60);
            this.lblInOut.Name = "lblInOut";
            this.lblInOut.Size = new System.Drawing.Size(84, 20);
            this.lblInOut.TabIndex = 3;
            this.lblInOut.Text = "**Inout";
            // 
            // lblEmployeeV
            // 
            this.lblEmployeeV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblEmployeeV.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblEmployeeV.Location = new System.Drawing.Point(104, 32);
            this.lblEmployeeV.Name = "lblEmployeeV";
            this.lblEmployeeV.Size = new System.Drawing.Size(156, 20);
            this.lblEmployeeV.TabIndex = 2;
            this.lblEmployeeV.Text = "**name";
            // 
            // lblEmployee
            // 
            this.lblEmployee.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblEmployee.Location = new System.Drawing.Point(16, 32);
            this.lblEmployee.Name = "lblEmployee";
            this.lblEmployee.Size = new System.Drawing.Size(84, 20);
            this.lblEmployee.TabIndex = 1;
            this.lblEmployee.Text = "**employee";
            // 
            // btnHelp
            // 
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnHelp.Location = new System.Drawing.Point(12, 288);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 4;
            this.btnHelp.Text = "**help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnViewWeek
            // 
            this.btnViewWeek.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnViewWeek.Location = new System.Drawing.Point(208, 288);
            this.btnViewWeek.Name = "btnViewWeek";
            this.btnViewWeek.Size = new System.Drawing.Size(75, 23);
            this.btnViewWeek.TabIndex = 5;
            this.btnViewWeek.Text = "**view week";
            this.btnViewWeek.Click += new System.EventHandler(this.btnViewWeek_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnExit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnExit.Location = new System.Drawing.Point(400, 288);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 6;
            this.btnExit.Text = "**exit";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnCheckStatus
            // 
            this.btnCheckStatus.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCheckStatus.Location = new System.Drawing.Point(300, 288);
            this.btnCheckStatus.Name = "btnCheckStatus";
            this.btnCheckStatus.Size = new System.Drawing.Size(84, 23);
            this.btnCheckStatus.TabIndex = 8;
            this.btnCheckStatus.Text = "**CheckStatus";
            this.btnCheckStatus.Click += new System.EventHandler(this.btnCheckStatus_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(12, 268);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(464, 8);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lblPrompt);
            this.groupBox4.Location = new System.Drawing.Point(200, 376);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(464, 72);
            this.groupBox4.TabIndex = 10;
            this.groupBox4.TabStop = false;
            // 
            // lblPrompt
            // 
            this.lblPrompt.Location = new System.Drawing.Point(12, 16);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(444, 44);
            this.lblPrompt.TabIndex = 0;
            this.lblPrompt.Text = "**prompt";
            // 
            // imageMenu
            // 
            this.imageMenu.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageMenu.ImageStream")));
            this.imageMenu.TransparentColor = System.Drawing.Color.Transparent;
            this.imageMenu.Images.SetKeyName(0, "");
            this.imageMenu.Images.SetKeyName(1, "");
            this.imageMenu.Images.SetKeyName(2, "");
            this.imageMenu.Images.SetKeyName(3, "");
            // 
            // m_wtMenu
            // 
            this.m_wtMenu.ImageList = this.imageMenu;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // waspPunchApp
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(486, 327);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnCheckStatus);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnViewWeek);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnPunch);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Menu = this.mainMenu1;
            this.Name = "waspPunchApp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "**Wasp Time Puch";
            this.Load += new System.EventHandler(this.waspPunchApp_Load);
            this.Activated += new System.EventHandler(this.waspPunchApp_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.waspPunchApp_Closing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// Logs the message and stack trace of an exception that escaped the message loop and
		/// copies the full exception text to the clipboard. It then ends the process at once when
		/// ExitOnError is set.
		/// </summary>
		private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			PelmeviaLogger.Log(WtLogLevel.Error, "******** Unhandled Exception ********");
			PelmeviaLogger.Log(WtLogLevel.Error, e.Exception.Message);
			PelmeviaLogger.Log(WtLogLevel.Error, e.Exception.StackTrace);
			// Passing true keeps the text on the clipboard after the process has gone.
			Clipboard.SetDataObject(e.Exception.ToString(), true);
		if (ExitOnError)
		{
			System.Diagnostics.Process.GetCurrentProcess().Kill();
		}
		}

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[System.STAThread]
		private static void Main() 
		{
			// setup the mutex
			bool bAppAlreadyRunning = false;
			try
			{
				bool createdNew;

				// Asks for initial ownership. createdNew is true only when no other process had
				// created this name; otherwise the code waits up to 3000 ms to acquire it, and a
				// timeout counts as another instance running.
				MutApp = new System.Threading.Mutex(true, "PCPunchMutex", out createdNew);
				if(createdNew)
					bAppAlreadyRunning = !createdNew;
				else 
					bAppAlreadyRunning = !MutApp.WaitOne(3000, false);
				
				// Main does not return here. bAppAlreadyRunning makes it skip resources, the
				// service connection, the form and the mutex release.
				if (bAppAlreadyRunning)
				{
					System.Windows.Forms.MessageBox.Show("The application is already running.");
				}//if
			}//try
			catch (Exception e)
			{
				// A failure while setting up the mutex leaves bAppAlreadyRunning false, so startup
				// carries on.
				System.Windows.Forms.MessageBox.Show(e.Message);
			}//catch

			try
			{
				PelmeviaLogger.Log(WtLogLevel.Debug, "Initialize Logger");
				string sLocalPath = System.Windows.Forms.Application.LocalUserAppDataPath;
				// If the per-user data path contains "NorlaNor", cut it just before that
				// folder, dropping the separator in front. The log then sits in the parent folder,
				// e.g. "...\Wasp\NorlaNor\4.1" becomes "...\Wasp".
				int i = sLocalPath.IndexOf("NorlaNor", 0);
				// The test is i > 0, not >= 0, because Substring(0, i-1) needs a character before
				// the match. That character is the separator being dropped.
				if (i > 0)
				{
					sLocalPath = sLocalPath.Substring(0, i-1);
				}
				// Creates the log folder when it is missing, so the logger can write to it.
				if (!System.IO.Directory.Exists(sLocalPath)) 
				{
					System.IO.Directory.CreateDirectory(sLocalPath);
				}
				sLocalPath = sLocalPath + @"\PCPunch.log";
				PelmeviaLogger.LogFileName = sLocalPath;
				PelmeviaLogger.LogMachineInfo = false;
				// Debug level is used until the startup packet supplies the server's level.
				PelmeviaLogger.LogLevel = (int)WtLogLevel.Debug;
				PelmeviaLogger.Log(WtLogLevel.Info, "*********************");
				PelmeviaLogger.Log(WtLogLevel.Info, "* Starting PCPunch *");
				PelmeviaLogger.Log(WtLogLevel.Info, "*********************");

				PelmeviaLogger.Log(WtLogLevel.Debug, "Setup Thread Handler");
				// Registered before any form runs, so exceptions from the message loop reach
				// Application_ThreadException.
				Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);

				PelmeviaLogger.Log(WtLogLevel.Debug, "Load Resources");
				try
				{
					// Resources load only when no other instance was found. A load failure is
					// treated like a running instance, so the form is never started.
					if (!bAppAlreadyRunning)
					{
						WtResourceInternal.InitializeResources();
						PelmeviaMembers.AppIcon = WtIcons.App;
					}//if
				}//try
				catch (Exception e)
				{
					PelmeviaLogger.Log(WtLogLevel.Error, "Failed to Load Resources " + e.Message);
					bAppAlreadyRunning = true;
				}//catch
                if (!bAppAlreadyRunning)
                {

                    PelmeviaLogger.Log(WtLogLevel.Debug, "Connecting to Service");
                    // The message filter and visual styles are set before the first form is
                    // created.
                    Application.AddMessageFilter(new TabUpMessageFilter());
                    Application.EnableVisualStyles();
                    Application.DoEvents();

                    // A null remote or a service that reports down leaves this false without
                    // asking the user. Only an exception offers the settings dialog, after which
                    // the connection is tried once more; an exception on that retry goes to the
                    // outer catch.
                    bool bServiceSuccess = false;
                    try
                    {
                        WaspPunchGlobal punch = new WaspPunchGlobal();
                        global::PelmeviaTime.PelmeviaTimeRemoteInterface remote = punch.remoteObject();
                        if (remote != null)
                        {
                            if (remote.IsServiceUp())
                                bServiceSuccess = true;
                        }
                    }//try
                    catch (System.Exception)
                    {
                        if (System.Windows.Forms.MessageBox.Show(WtLanguageStrings.ERROR_CONNECTION_FAIL, WtLanguageStrings.APP_TITLE, MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            // call the config dialog
                            // bring up the form
                            FormServiceSettings frmServSet = new FormServiceSettings();
                            frmServSet.StartPosition = FormStartPosition.CenterScreen;
                            frmServSet.TopMost = true;
                            frmServSet.ShowDialog();

                            WaspPunchGlobal wPunch = new WaspPunchGlobal();
                            global::PelmeviaTime.PelmeviaTimeRemoteInterface remote = wPunch.remoteObject();
                            if (remote != null)
                            {
                                if (remote.IsServiceUp())
                                    bServiceSuccess = true;
                            }
                        }
                    }

                    if (bServiceSuccess)
                    {
                        PelmeviaLogger.Log(WtLogLevel.Debug, "Connected to Service getting Startup Packet");
                        // The startup packet supplies the log level and the flag that later hides
                        // the job controls and picks the help file.
                        Members.m_StartupPacket = (global::PelmeviaTime.StartupPacket)Members.m_RemoteObject.GetStartupPacket();
                        PelmeviaLogger.LogLevel = Members.m_StartupPacket.nLogLevel;
                        Members.IsLORRITOR = Members.m_StartupPacket.bIsLORRITOR;
                    }

                    PelmeviaLogger.Log(WtLogLevel.Debug, "Checking the Server Version");
                    // Only the first three characters are compared with "4.1". For example,
                    // "4.1.2" becomes "4.1" and passes, "4.2.0" becomes "4.2" and fails, and a
                    // null version fails.
                    string sVersion = Members.m_StartupPacket.sServerVersion;
                    if (sVersion != null)
                    {
                        sVersion = sVersion.Substring(0, 3);
                        PelmeviaLogger.Log(WtLogLevel.Info, "Service Version: " + sVersion);
                    }
                    else
                    {
                        PelmeviaLogger.Log(WtLogLevel.Debug, "Server Version Error");
                    }

                    // check the version between the client and the service
                    if (sVersion != "4.1")
                    {
                        PelmeviaLogger.Log(WtLogLevel.Fatal, "Error connecting to the service: The Service is the wrong version. Expecting 4.1 Server Is:" + Members.m_StartupPacket.sServerVersion);
                        System.Windows.Forms.MessageBox.Show("Failed to connect to the Time Server because it is the wrong version. You need to make sure the server and client are all the latest version. This client is expecting Server version 4.1. The program can not run without the Time Server so it will exit. Current Time Server Version: " + Members.m_StartupPacket.sServerVersion, "Time Server Version Incorrect");
                        // Marking the app as already running here also stops the mutex release at
                        // the end of Main.
                        bAppAlreadyRunning = true;
                        Application.Exit();
                    }
                    else if (bServiceSuccess)
                    {
                        // We are all set and we started the Service
                        WaspPunchGlobal.AppStatrted = true;
                        // Run blocks until the main window closes. The mutex is released after it
                        // returns.
                        Application.Run(new waspPunchApp());
                    }//if
                }


			}//try
			catch (Exception e)
			{
				// Failures during startup, or anything escaping Run, are logged. The mutex release
				// below still runs.
				PelmeviaLogger.Log(WtLogLevel.Fatal, "Application Level Exception " + e.Message);
			}//catch
			// Only the instance that got past the running and version checks releases the mutex.
			if (!bAppAlreadyRunning && (MutApp != null))
				MutApp.ReleaseMutex();
		}//Main


		// ******************************************************************
		// Form Level Event Handlers
		// ******************************************************************

		private void waspPunchApp_Load(object sender, System.EventArgs e)
		{
			PelmeviaLogger.Log(WtLogLevel.Debug, "Initialize the Help System");
			// The startup packet flag chooses between the two help files.
			if (Members.m_StartupPacket.bIsLORRITOR)
				PelmeviaHelp.Initialize(Application.StartupPath + "\\ESIPCPunch.chm" );
			else
				PelmeviaHelp.Initialize(Application.StartupPath + "\\PCPunch.chm" );

			PelmeviaMembers.AppIcon = (System.Drawing.Icon)WtResourceBase.rmRes.GetObject("app_punch");
			this.Icon = PelviRix.WtIcons.App;
			this.Text = PelviRix.WtLanguageStrings.APP_TITLE;
			this.mnuAbout.Text = PelviRix.WtLanguageStrings.MENU_ABOUT;
			mnuConnection.Text = PelviRix.WtLanguageStrings.MENU_CONNECTION;
			mnuExit.Text = PelviRix.WtLanguageStrings.MENU_EXIT;
			mnuHelpF1.Text = PelviRix.WtLanguageStrings.MENU_F1;
			mnuPrompt.Text = PelviRix.WtLanguageStrings.MENU_PROMPT;
			mnuFile.Text = PelviRix.WtLanguageStrings.MENU_FILE;
			mnuHelp.Text = PelviRix.WtLanguageStrings.MENU_HELP;
			mnuOptions.Text = PelviRix.WtLanguageStrings.MENU_OPTIONS;
			this.lblBadgeNumber.Text = PelviRix.WtLanguageStrings.LBL_BADGE_NUMBER;
			this.lblJob.Text = PelviRix.WtLanguageStrings.LBL_JOB;
			this.lblEmployee.Text = PelviRix.WtLanguageStrings.LBL_EMPLOYEE;
			this.lblHoursToday.Text = PelviRix.WtLanguageStrings.LBL_HOURS_TODAY;
			this.lblLastPunch.Text = PelviRix.WtLanguageStrings.LBL_PUNCHES_TODAY;
			this.groupBox2.Text = PelviRix.WtLanguageStrings.LBL_STATUS;
			this.lblPrompt.Text = PelviRix.WtLanguageStrings.MSG_PROMPT;
			this.lblInOut.Text = PelviRix.WtLanguageStrings.LBL_IN_OUT;
			this.btnViewWeek.Text = PelviRix.WtLanguageStrings.BTN_VIEW_WEEK;
			this.btnHelp.Text = PelviRix.WtLanguageStrings.BTNHELP;
			this.btnCheckStatus.Text = PelviRix.WtLanguageStrings.BTN_CHECK_STATUS;
			this.btnExit.Text = PelviRix.WtLanguageStrings.BTN_EXIT;

			Image imgPunch = PelviRix.WtImages.pcpunch_punch_btn;
			this.btnPunch.Image = imgPunch;
			this.btnPunch.Text = PelviRix.WtLanguageStrings.BTN_PUNCH;
			// The prompt panel starts hidden and is moved to the badge/job panel's position, so
			// prompt mode swaps one panel for the other in the same place.
			this.groupBox4.Visible = false;
			this.groupBox4.Left = this.groupBox1.Left;
			this.groupBox4.Top = this.groupBox1.Top;
			// Replaces the designer images. The order must stay as the constructor's SetMenuImage
			// indexes expect.
			this.imageMenu.Images.Clear();
			this.imageMenu.Images.Add(PelviRix.WtIcons.EditIco);
			this.imageMenu.Images.Add(PelviRix.WtIcons.Exit);

			this.imageMenu.Images.Add(PelviRix.WtImages.ProcessMobileData);
			this.imageMenu.Images.Add(PelviRix.WtImages.admin_icon);
			// With the startup packet flag set, the job combo, its label and the job list button
			// are hidden and disabled.
			if (Members.m_StartupPacket.bIsLORRITOR)
			{
				this.cboJobs.Enabled = false;
				this.btnNew.Enabled = false;
				this.cboJobs.Visible = false;
				this.btnNew.Visible = false;
				this.lblJob.Visible = false;
			}//if

		PelmeviaLogger.Log(WtLogLevel.Debug, "Calling Login Window");
		// Modal login. If it fails, Close ends the form and Application.Run returns in Main.
		Login login = new Login(Login.CallingForm.WaspPunch);
		login.ShowDialog();
		if (!login.LoginOK)
		{
			Close();
			return;
		}//if

			m_nSecurityLevel = login.EmployeeSecurityLevel;
			m_sBadgeNumber = login.BadgeNumber;

			// Combo index saved when the window last closed (see waspPunchApp_Closing).
			int nShowBlank = WaspPunchGlobal.GetLastEntry();

			// setup the projects
			SetupProjectList(nShowBlank);

			timer1.Enabled = true;
		}//waspPunchApp_Load

		/// <summary>
		/// Refreshes the status box for m_sBadgeNumber through the service. It resolves the
		/// employee key and name, then reads the in/out state, server time, hours today and today's
		/// punch history. Each call asks the service again.
		/// </summary>
		private void SetupStatus()
		{
			WaspPunchGlobal wPunch = new WaspPunchGlobal();
			PelmeviaTimeRemoteInterface remote = wPunch.remoteObject();
			m_nEmp_Key = remote.GetEmployeeKeyFromBadgeNumber(m_sBadgeNumber);
			this.lblEmployeeV.Text = remote.GetEmployeeName(m_nEmp_Key);
			int nInOut = remote.GetInOutStatus(m_sBadgeNumber);
			m_dtServerTime = remote.GetServerTime();
			// In/out codes: 0 shows out, -1 shows blank, and any other value shows in.
			if (nInOut == 0)
				this.lblInOutV.Text = PelviRix.WtLanguageStrings.LBL_OUT;
			else if (nInOut == -1)
				this.lblInOutV.Text = " ";
			else 
				this.lblInOutV.Text = PelviRix.WtLanguageStrings.LBL_IN;
			this.txtBadgeNumber.Text = m_sBadgeNumber;
			double dHoursToday = remote.GetHoursToday(m_sBadgeNumber);
			// The service value is divided by 60 and shown with two decimals. For example, 450
			// becomes 7.50 and 510 becomes 8.50; a negative value gives a blank.
			dHoursToday /= 60;
			if (dHoursToday < 0) 
				this.m_nEnterDateTime.Text = " ";
			else
				this.m_nEnterDateTime.Text = String.Format("{0:0.00}", dHoursToday);
			PunchHistory[] ph = remote.GetHistoryToday(m_sBadgeNumber, DateTime.Today);
			lblLastPunchV.Text = "";
			if (ph != null)
			{
				// Only the first history entry is shown; the loop stops after one. An empty or
				// null array leaves the label blank.
				foreach (PunchHistory p in ph)
				{
					lblLastPunchV.Text = p.dPunchData.ToString();
					break;
				}//foreach
			}//if
		}

		/// <summary>
		/// Refreshes the status, then rebuilds the combo. Index 0 is blank, index 1 is no-project,
		/// and the employee's top-10 jobs follow. The punch button is enabled only when the
		/// employee's nPCPunchView is nonzero, and in that case the prompt menu is enabled only for
		/// security level 1.
		/// </summary>
		private void SetupProjectList(int nShowBlank)
		{
			SetupStatus();

			cboJobs.Items.Clear();
			cboJobs.Items.Add("");
			cboJobs.Items.Add(PelviRix.WtLanguageStrings.CBO_NO_PROJECT);
			WaspPunchGlobal wPunch = new WaspPunchGlobal();
			PelmeviaTimeRemoteInterface remote = wPunch.remoteObject();
			
			EmployeeInfo einfo = new EmployeeInfo();
			einfo = remote.GetEmployeeInfo1(m_sBadgeNumber);
			// The prompt menu is disabled first, so it stays off unless both conditions below
			// hold.
			mnuPrompt.Enabled = false;
			if (einfo.nPCPunchView != 0) 
			{
				this.btnPunch.Enabled = true;
				if (m_nSecurityLevel == 1)
				{
					mnuPrompt.Enabled = true;
				}//if
			}
			else
			{
				this.btnPunch.Enabled = false;
			}

			Top10List[] tl = remote.GetTop10List(m_nEmp_Key);
			string sTest;
			if (tl != null)
			{
				foreach (Top10List t in tl)
				{
					// Entries with a project ID of 0 or less, or with no job number (GetJobName
					// returns ""), are left out.
					if (t.nProject_ID > 0)
					{
						sTest = GetJobName(t);
						if (sTest != "")  
							cboJobs.Items.Add(sTest);
					}//if
				}//foreach
			}//if

			// A negative index becomes 0, and it is kept only when at least one job entry exists
			// and it is in range. For example, saved 3 with two jobs (count 4) selects 3; saved 1
			// with no jobs (count 2) falls back to 0, so no-project is not restored.
			if (nShowBlank < 0)
				nShowBlank = 0;

			if (cboJobs.Items.Count > 2 && nShowBlank < cboJobs.Items.Count)
				cboJobs.SelectedIndex = nShowBlank;
			else
				cboJobs.SelectedIndex = 0;

		}//SetupProjectList

		/// <summary>
		/// Builds the display text "job - project: subproject" from three service calls. It returns
		/// "" when the pair has no job number, and callers then drop the entry.
		/// </summary>
		private string GetJobName(Top10List tl)
		{
			WaspPunchGlobal wPunch = new WaspPunchGlobal();
			PelmeviaTimeRemoteInterface remote = wPunch.remoteObject();
			
			tl.sProjectName = remote.GetProjectName(tl.nProject_ID);
			tl.sSubProjectName = remote.GetSubProjectName(tl.nProject_ID, tl.nSubProject_ID);
			string tmp = remote.GetJobNumber(tl.nProject_ID, tl.nSubProject_ID);
			if (tmp != "")
				return tmp + " - " + tl.sProjectName + ": " + tl.sSubProjectName;
			else
				return "";
		}

		/// <summary>
		/// Turns the combo text back into a job number. "No project" maps to the server's no-job
		/// code, and a top-10 display string maps to its job number. Any other text is taken as a
		/// typed job number. When the server confirms it, it is added to the employee's top-10. A
		/// null top-10 list (the server's failed query) is passed over; any exception gives "".
		/// Each call repeats these server round trips.
		/// </summary>
		private string GetJobNumber()
		{
			string sJobNumber = cboJobs.Text;
			try
			{

				if (sJobNumber == PelviRix.WtLanguageStrings.CBO_NO_PROJECT)
				{
					WaspPunchGlobal ojbWaspPunch = new WaspPunchGlobal();
					PelmeviaTimeRemoteInterface ojbRemoteInterface = ojbWaspPunch.remoteObject();
					return ojbRemoteInterface.GetNoJobCode();
				}
				else if (sJobNumber != "") 
				{
					// lookup in the top 10
					WaspPunchGlobal wPunch = new WaspPunchGlobal();
					PelmeviaTimeRemoteInterface remote = wPunch.remoteObject();
					Top10List[] tl = remote.GetTop10List(m_nEmp_Key);
					if (tl != null)
					{
						foreach (Top10List t in tl)
						{
							// Matching compares display strings, so each top-10 entry checked here
							// costs three more service calls.
							if (sJobNumber == GetJobName(t))
								return remote.GetJobNumber(t.nProject_ID, t.nSubProject_ID);
						}//foreach
					}//if
				
					// if not found in the Top10 make sure
					// it is valid
					if (remote.JobNumberConfirm(sJobNumber))
					{
						SubProjectInfo[] sa = remote.GetAllSubProjects();
						if (sa != null)
						{
							foreach (SubProjectInfo s in sa)
							{
								// The typed text is compared with the job number's decimal form,
								// so "0042" never matches 42.
								if (s.nJobNumber.ToString() == sJobNumber)
								{
									Top10List t1 = new Top10List();
									t1.nProject_ID = s.nProject_ID;
									t1.nSubProject_ID = s.nSubProject_ID;
									t1.nEmp_key = m_nEmp_Key;
									t1.dAccessDate = DateTime.Now;
									// Only the first matching subproject is added to the top-10
									// list, stamped with the local time.
									remote.SaveTop10List(t1);
									break;
								}//if
							}//foreach
						}//if
					}//if
					// The typed text is returned whether or not the service confirmed it;
					// btnPunch_Click confirms it separately.
					return sJobNumber;
				}//if
				else
					return "";
			}//try
			catch (Exception)
			{
				return "";
			}
		}//GetJobNumber

		/// <summary>
		/// Opens the job list. Choosing no-project selects index 1. Any other choice is saved to
		/// the top-10 list and the list is rebuilt. A null result restores the index the combo had
		/// before.
		/// </summary>
		private void btnNew_Click(object sender, System.EventArgs e)
		{
			try
			{
				JobList jobList = new JobList();
				jobList.ShowDialog();
				if (jobList.SubProjectInfoOut != null)
				{
					// See if it is No project
					if (jobList.SubProjectInfoOut.sProjectName == PelviRix.WtLanguageStrings.CBO_NO_PROJECT)
					{
						cboJobs.SelectedIndex = 1;
						return;
					}//if

					Top10List tl = new Top10List();
					tl.nProject_ID = jobList.SubProjectInfoOut.nProject_ID;
					tl.nSubProject_ID = jobList.SubProjectInfoOut.nSubProject_ID;
					tl.nEmp_key = m_nEmp_Key;
					tl.dAccessDate = DateTime.Now;
					WaspPunchGlobal wPunch = new WaspPunchGlobal();
					PelmeviaTimeRemoteInterface remote = wPunch.remoteObject();
					remote.SaveTop10List(tl);
					// Index 2 is the first job entry in the order the service returns the top-10;
					// with no job entries the combo falls back to blank.
					SetupProjectList(2);
				}//if
				else
					this.cboJobs.SelectedIndex = this.m_nOldSelectedIndex;
			}//try
			catch (Exception)
			{
			}
		}

		private void btnExit_Click(object sender, System.EventArgs e)
		{
			// Close raises Closing, which saves the combo index before Application.Exit.
			Close();
			Application.Exit();
		}

		private void btnViewWeek_Click(object sender, System.EventArgs e)
		{
			WaspPunchViewer wp = new WaspPunchViewer();
			wp.EmployeeBadgeNumber = m_sBadgeNumber;
			wp.EmployeeName = this.lblEmployeeV.Text;
			wp.ShowDialog();
		}

		/// <summary>
		/// Delegate used to defer recording the combo index.
		/// </summary>
		delegate void ShowJobListDelegate();

		private void ShowJobList()
		{
			m_nOldSelectedIndex = cboJobs.SelectedIndex;
		}

		private void cboJobs_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// BeginInvoke queues ShowJobList, so the index is recorded after the current event has
			// finished.
			ShowJobListDelegate del = new ShowJobListDelegate(this.ShowJobList);
			this.BeginInvoke(del);
		}


		private void mnuExit_Click(object sender, System.EventArgs e)
		{
			Close();
			Application.Exit();
		}

		private void mnuUser_Click(object sender, System.EventArgs e)
		{
		}

		private void mnuConnection_Click(object sender, System.EventArgs e)
		{
			// Opens the service connection settings dialog.
			FormServiceSettings frmServSet = new FormServiceSettings();
			frmServSet.ShowDialog();
			return;
		}

		/// <summary>
		/// Toggles prompt mode. Leaving it requires a level-1 login; otherwise a logout message is
		/// shown unless the login was cancelled, and the mode stays on. The handler then restores
		/// the normal layout and refreshes the status. If prompt mode is now on, it hides the badge
		/// and job panel, clears the status labels and opens the clock dialog at once.
		/// </summary>
		private void mnuPrompt_Click(object sender, System.EventArgs e)
		{
			if (mnuPrompt.Checked)
			{
				PromptLogin pLogin = new PromptLogin();
				pLogin.ShowRememberPassword = false;
				pLogin.ShowDialog();
				if (pLogin.SecurityLevel != 1)
				{
					if (!pLogin.Cancelled)
						MessageBox.Show(PelviRix.WtLanguageStrings.MSG_LOGOUT, PelviRix.WtLanguageStrings.APP_TITLE);
					return;
				}//if
			}//if

			mnuPrompt.Checked = !mnuPrompt.Checked;
			groupBox1.Visible = true;
			groupBox4.Visible = false;
			btnViewWeek.Enabled = true;
			btnCheckStatus.Enabled = true;
			// The status refresh runs in both directions; in prompt mode the labels are cleared
			// right after it.
			btnCheckStatus_Click(null, null);
			if (mnuPrompt.Checked)
			{
				groupBox1.Visible = false;
				groupBox4.Visible = true;
				btnViewWeek.Enabled = false;
				btnCheckStatus.Enabled = false;
				lblEmployeeV.Text = "";
				m_nEnterDateTime.Text = "";
				lblLastPunchV.Text = "";
				lblInOutV.Text = "";
				// With the menu checked, btnPunch_Click opens the clock dialog instead of
				// punching.
				btnPunch_Click(null, null);
			}//if
		}//Punch mode

		private void mnuHelpF1_Click(object sender, System.EventArgs e)
		{
			btnHelp_Click(null, null);
		}

		private void mnuAbout_Click(object sender, System.EventArgs e)
		{
			Pelmevia.PelmeviaTime.Shared.DialogAbout abt = new Pelmevia.PelmeviaTime.Shared.DialogAbout(Pelmevia.PelmeviaTime.Shared.DialogAbout.CallingForm.WaspPunch);
			abt.StartPosition = FormStartPosition.CenterParent;
			abt.ShowDialog();
		}

		private void txtBadgeNumber_Enter(object sender, System.EventArgs e)
		{
			// Remembered so the leave handler can tell whether the badge text changed.
			sOldText = txtBadgeNumber.Text;
		} // txtBadgeNumber_Enter

		private void txtBadgeNumber_Leave(object sender, System.EventArgs e)
		{
			// A changed badge becomes the current one. Its key is resolved and the project list is
			// rebuilt with the blank entry selected.
			if (sOldText != txtBadgeNumber.Text)
			{
				WaspPunchGlobal wPunch = new WaspPunchGlobal();
				PelmeviaTimeRemoteInterface remote = wPunch.remoteObject();
				this.m_sBadgeNumber = this.txtBadgeNumber.Text;
				m_nEmp_Key = remote.GetEmployeeKeyFromBadgeNumber(m_sBadgeNumber);
				SetupProjectList(0);
			}//if
		}//txtBadgeNumber_Leave

		/// <summary>
		/// In prompt mode it shows the clock dialog and reloads the project list if the menu is
		/// unchecked afterwards. Otherwise it checks the badge text with the service, and checks
		/// the job when one is entered. It then sends a manual punch stamped with server time,
		/// refreshes the status and resets the combo.
		/// </summary>
		private void btnPunch_Click(object sender, System.EventArgs e)
		{
			PelmeviaLogger.Log(WtLogLevel.Debug, "Do Punch Start");
			try
			{
				if (mnuPrompt.Checked)
				{
					ClockInterface frm = new ClockInterface();
					frm.ShowDialog();
					if (!mnuPrompt.Checked)
					{
						int nShowBlank = WaspPunchGlobal.GetLastEntry();
						SetupProjectList(nShowBlank);
					}//if
				}
				else
				{	
					this.Cursor = Cursors.WaitCursor;
					PelmeviaLogger.Log(WtLogLevel.Debug, "Do Punch Getting Remote Object");
					WaspPunchGlobal wPunch = new WaspPunchGlobal();
					PelmeviaTimeRemoteInterface remote = wPunch.remoteObject();
					PelmeviaLogger.Log(WtLogLevel.Debug, "Do Punch Got Remote Object");
					if (!remote.EmployeeNumberConfirm(this.txtBadgeNumber.Text)) 
					{
						MessageBox.Show(PelviRix.WtLanguageStrings.LBL_BAD_BADGE_NUMBER, this.Text);
						txtBadgeNumber.Focus();
						return;
					}//if

					// Next Confirm the job number
					if (cboJobs.Text != "")
					{
						// GetJobNumber runs here and again when the record is built, repeating its
						// lookups and any top-10 save.
						if (!remote.JobNumberConfirm(GetJobNumber()))
						{
							MessageBox.Show(PelviRix.WtLanguageStrings.LBL_BAD_PROJECT_NUMBER, PelviRix.WtLanguageStrings.APP_TITLE);
							cboJobs.Focus();
							return;
						}//if
					}//if
					PelmeviaLogger.Log(WtLogLevel.Debug, "Do Punch Creating Punch: " + txtBadgeNumber.Text);
					// Disabled to block repeat clicks during the remote call. The finally block
					// re-enables it on every path, including the early returns above.
					btnPunch.Enabled = false;
					ClockPunchRecord cpr = new ClockPunchRecord();
					// IpAddress is given fixed text rather than an address.
					cpr.IpAddress = "PC PUNCH";
					cpr.PunchID = this.txtBadgeNumber.Text;
					// A blank combo gives an empty job code, and the no-project entry gives the
					// service's no-job code.
					cpr.JobCode = GetJobNumber().ToString();
					cpr.UseServerTime = true;
					cpr.PunchEvent = "0";
					PelmeviaLogger.Log(WtLogLevel.Debug, "Do Punch DoManualPunch Before");
					remote.DoManualPunch(cpr);
					PelmeviaLogger.Log(WtLogLevel.Debug, "Do Punch DoManualPunch After");
					SetupStatus();
	
					// The combo goes back to blank after each punch, so the next punch has no job
					// unless one is chosen.
					cboJobs.SelectedIndex = 0;
					cboJobs.Focus();
				}//else
			}//try
			catch (Exception ex)
			{
				// Every failure, including one from the remote call, is logged and shown to the
				// user.
				PelmeviaLogger.Log(WtLogLevel.Error, "Do Punch Exception " + ex.Message);
				MessageBox.Show("Exception trying to send a punch to the WaspTime Server: " + ex.Message, "Exception Punching");
			}
			finally
			{
				// Also runs on the prompt path, which never set the wait cursor.
				this.Cursor = Cursors.Default;
				btnPunch.Enabled = true;
			}//finally
		}//btnPunch_Click

		private void btnCheckStatus_Click(object sender, System.EventArgs e)
		{
			SetupStatus();
		}

		private void waspPunchApp_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Saves the combo index for the next start, where GetLastEntry reads it back.
			// SetupProjectList treats a negative value as 0.
			WaspPunchGlobal.SaveLastEntry(cboJobs.SelectedIndex);
		}//waspPunchApp_Closing


		// ******************************************************************
		// Timer Handlers
		// ******************************************************************
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			try
			{
				// Adds one second per tick (interval 1000 ms), so the title clock runs on local
				// ticks between SetupStatus refreshes. Errors are ignored.
				m_dtServerTime = m_dtServerTime.AddSeconds(1);
				this.Text = PelviRix.WtLanguageStrings.APP_TITLE + "      " +  
					 PelviRix.WtLanguageStrings.FORM_LOGIN_SERVER_TIME + " " +
					m_dtServerTime.ToString();
			}
			catch (Exception)
			{
			}//catch
		}//timer1_Tick

		
		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens a help topic by number in the help file chosen at load.
			PelmeviaHelp.ShowHelpTopic(2);
		}

		// our own key handling for the form
		protected override bool ProcessDialogKey (System.Windows.Forms.Keys keyData)
		{
			// Escape is consumed and does nothing, and F1 opens help. All other keys get the
			// default dialog handling.
			bool bRet = false;
			if (keyData == System.Windows.Forms.Keys.Escape)
			{
				bRet = true;
			}
			else if(keyData == System.Windows.Forms.Keys.F1)
			{
				bRet = true;
				btnHelp_Click(null, null);
			}

			if (!bRet)
				bRet = base.ProcessDialogKey(keyData);
			return bRet;
		}

		private void cboJobs_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
		}

		private void cboJobs_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// The first Return only arms the flag. Nothing in this class clears it, so every later
			// Return in the job box sends a punch, as the punch button would: not while it is
			// disabled (no PC punch for the employee).
			if ((e.KeyData == Keys.Return) && m_bReadyForInput && btnPunch.Enabled)
			{
				btnPunch_Click(null, null);
			}
			else if (e.KeyData == Keys.Return)
			{
				m_bReadyForInput = true;
			}
		}

		private void waspPunchApp_Activated(object sender, System.EventArgs e)
		{
			try
			{
				// The combo gets focus on every activation, so Return there can punch. Focus
				// errors are ignored.
				cboJobs.Focus();
			}
			catch (System.Exception){}
		}
	}
}
