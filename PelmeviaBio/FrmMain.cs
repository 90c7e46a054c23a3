/*
 * Manages clock users stored in bioscan_fingerprints from a Windows Forms window: it lists them,
 * edits their screen name, password and rights, enrolls fingerprints through a hidden reader
 * control, and manages per-clock exclusions. FrmMain_Load runs startup in a fixed order: logging,
 * the remoting proxy to the time service, the server version check, the database connection, an
 * optional sign-in, reader start-up, then ConvertOldData, GetNewEmployees and LoadEmployees, each
 * needing the step before. Selecting a grid line fills the edit panel through OnSelectionChanged.
 * Any edit sets m_bDirty, which locks the grid and toolbar until Apply saves through Update or
 * Cancel reloads the panel. Enrollment starts in btnCapture_Click and finishes in
 * axZKFPEngX_OnEnroll, which stores the template with NewFingerprint and reloads the list. Each
 * data method opens its own connection and transaction, while server, port, proxy and startup
 * packet are shared through static fields of PelmeviaTime.Members.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using Pelmevia.Utility;
using static Pelmevia.Utility.PelmeviaMembers;
using Pelmevia.Generated;
using Pelmevia.DataAccess;
using PelmeviaTime;
using Janus.Windows.GridEX;
using Pelmevia.WtListGridHelper;
using System.Diagnostics;
using PelviRix;
using System.Collections;
using System.Data.SqlTypes;


namespace Pelmevia.Bio
{
    /// <summary>
    /// Main window. It lists clock users from bioscan_fingerprints, edits their screen name,
    /// password and rights, enrolls prints through axZKFPEngX and manages clock exclusions. The
    /// table holds one header row per badge at finger_index -1 plus one row per print.
    /// </summary>
    public class FrmMain : System.Windows.Forms.Form
    {
        #region B1000 SDK
        /// <summary>
        /// The only import from zkemsdk.dll in this form. Platform invoke binds the DLL on the
        /// first call, not when the process starts, so a missing or broken DLL shows up as an
        /// exception from that first call.
        /// </summary>
        [DllImport("zkemsdk.dll")]
        public static extern int Z_LastError();
        #endregion

        #region Public Properties
        /// <summary>
        /// Read-only captions that LoadEmployees gives to the grid columns. Each returns its m_lbl
        /// field, and no code in this form assigns those fields again, so the captions are fixed
        /// per instance.
        /// </summary>
        public string LBL_BADGENO {
            get{return m_lblBadge;}
        }
        public string LBL_FNAME 
        {
            get{return m_lblFN;}
        }
        public string LBL_LNAME
        {
            get{return m_lblLN;}
        }
        public string LBL_CLOCKTEXT
        {
            get{return m_lblClockText;}
        }
        public string LBL_PASSWORD
        {
            get{return m_lblPassword;}
        }
        public string LBL_CLOCKRIGHTS
        {
            get{return m_lblClockRights;}
        }
        public string LBL_NOFINGERPRINTS
        {
            get{return m_lblNoFingerprints;}
        }
        #endregion

        #region Properties
        /// <summary>
        /// Default caption texts. Each FrmMain instance starts with these values, and the LBL_
        /// properties above return them unchanged.
        /// </summary>
        private string m_lblBadge = "Badge No";
        private string m_lblFN = "First Name";
        private string m_lblLN = "Last Name";
        private string m_lblClockText = "Screen Name";
        private string m_lblPassword = "Password";
        private string m_lblClockRights = "Clock Rights";
        private string m_lblNoFingerprints = "Fingerprint Count";
        /// <summary>
        /// Static because Main fills it before any FrmMain exists. It holds only the first
        /// command-line argument, or an empty string when none is given.
        /// </summary>
        private static string m_CommandLine = "";
        /// <summary>
        /// Touch prompt shown during enrollment. It is created together with the form.
        /// axZKFPEngX_OnEnroll only hides it, so the same instance is shown again on the next
        /// enrollment unless its window was closed in the meantime.
        /// </summary>
        private PressFinger m_dlgPress = new PressFinger();
        /// <summary>
        /// True means the panel holds unsaved edits; while true, the grid and toolbar are disabled.
        /// </summary>
        private bool m_bDirty = true;
        #endregion

        #region FileDialog
        private OpenFileDialog DlgOpenTemplate;
        private OpenFileDialog DlgOpenBackup;
        private OpenFileDialog DlgOpenFirmware;
        #endregion
        private Button btnClose;
        private Label label22;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// When true, OnSetDirtyBit leaves the buttons, grid and toolbar as they are.
        /// </summary>
        private bool m_bDirtyRefreshLock;
        /// <summary>
        /// Set by HampsterInit. RefreshToolbarState and FrmMain_Load read it to decide whether the
        /// add-fingerprint button is enabled.
        /// </summary>
        private bool m_bHampster;
        /// <summary>
        /// Passed to VerFinger in axZKFPEngX_OnCapture as the template the captured print is
        /// compared against.
        /// </summary>
        private object m_aTemp;
        private GroupBox groupBox2;
        private Label label9;
        private TextBox txtBadge;
        private ToolTip toolTip;
        private TextBox txtFingers;
        private Label lblClockUserName;
        private Label label11;
        private TextBox TxtClockUserName;
        private TextBox TxtPassword;
        private ComboBox CboPrivilege;
        private Label Privilege;
        private WtListGrid.WtListGrid gridEX1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton_AddFingerprint;
        private ToolStripButton toolStripButton_ClearFingerprints;
        private ToolStripButton toolStripButton_UpdateClock;
        private ToolStripButton toolStripButton_ImportPunches;
        private Button btnApply;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton1;
        private Button btnCancel;
        private Button btnHelp;
        private GroupBox WtSeparator;
        private ToolStripButton toolStripButtonAddUser;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton toolStripButtonDeleteUser;
        private Button buttonCancel;
        private ToolStripButton toolStripButton_Exclude;
        private ToolStripButton toolStripButton_Verify;
        private Button button1;
        private Timer timer1;
        /// <summary>
        /// Hidden reader control whose events drive enrollment. OnFingerLeaving counts touches on
        /// the prompt, OnFeatureInfo reports the quality of each touch, and OnEnroll delivers the
        /// finished template.
        /// </summary>
        private AxZKFPEngXControl.AxZKFPEngX axZKFPEngX;

        public enum BioSecurity
        {
            Unknown = -1,
            PunchOnly = 0,
            PunchEnroll = 1,
            PunchEnrollOptions = 2,
            PunchOptions = 3
        }

        /// <summary>
        /// Only builds the controls. Database, service and reader work all waits for the Load
        /// event, so constructing the form has no side effects outside it.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The components container holds the tooltip and timer created with it. Child controls,
        /// including the grid and reader control, are disposed through the form's Controls
        /// collection by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout that also wires every event handler. Limits that matter to other code
        /// are set here: TxtPassword takes at most 5 characters and TxtClockUserName at most 8,
        /// CboPrivilege is a drop-down list so only its items can be chosen, and the grid does not
        /// allow editing. Add New User, Refresh Users, Import Punches, Verify FP, button1 and the
        /// reader control all start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtFingers = new System.Windows.Forms.TextBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.label22 = new System.Windows.Forms.Label();
            this.btnApply = new System.Windows.Forms.Button();
            this.Privilege = new System.Windows.Forms.Label();
            this.CboPrivilege = new System.Windows.Forms.ComboBox();
            this.TxtPassword = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.TxtClockUserName = new System.Windows.Forms.TextBox();
            this.lblClockUserName = new System.Windows.Forms.Label();
            this.txtBadge = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.DlgOpenTemplate = new System.Windows.Forms.OpenFileDialog();
            this.DlgOpenBackup = new System.Windows.Forms.OpenFileDialog();
            this.DlgOpenFirmware = new System.Windows.Forms.OpenFileDialog();
            this.btnClose = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.gridEX1 = new WtListGrid.WtListGrid();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAddUser = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeleteUser = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_AddFingerprint = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_ClearFingerprints = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_UpdateClock = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_ImportPunches = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Exclude = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Verify = new System.Windows.Forms.ToolStripButton();
            this.WtSeparator = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.axZKFPEngX = new AxZKFPEngXControl.AxZKFPEngX();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axZKFPEngX)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox2.Controls.Add(this.txtFingers);
            this.groupBox2.Controls.Add(this.buttonCancel);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.btnApply);
            this.groupBox2.Controls.Add(this.Privilege);
            this.groupBox2.Controls.Add(this.CboPrivilege);
            this.groupBox2.Controls.Add(this.TxtPassword);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.TxtClockUserName);
            this.groupBox2.Controls.Add(this.lblClockUserName);
            this.groupBox2.Controls.Add(this.txtBadge);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Location = new System.Drawing.Point(532, 74);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(257, 204);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Employee Information";
            // 
            // txtFingers
            // 
            this.txtFingers.Location = new System.Drawing.Point(120, 50);
            this.txtFingers.Name = "txtFingers";
            this.txtFingers.ReadOnly = true;
            this.txtFingers.Size = new System.Drawing.Size(126, 20);
            this.txtFingers.TabIndex = 13;
            this.txtFingers.TabStop = false;
            this.toolTip.SetToolTip(this.txtFingers, "The number of fingerprints this employee has registered on the clock.");
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(158, 165);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(88, 23);
            this.buttonCancel.TabIndex = 28;
            this.buttonCancel.Text = "Cance&l";
            this.toolTip.SetToolTip(this.buttonCancel, "Cancel changes");
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(15, 50);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(99, 18);
            this.label22.TabIndex = 12;
            this.label22.Text = "Fingerprint Count:";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(63, 165);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(88, 23);
            this.btnApply.TabIndex = 27;
            this.btnApply.Text = "A&pply";
            this.toolTip.SetToolTip(this.btnApply, "Apply changes");
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // Privilege
            // 
            this.Privilege.Location = new System.Drawing.Point(31, 141);
            this.Privilege.Name = "Privilege";
            this.Privilege.Size = new System.Drawing.Size(83, 16);
            this.Privilege.TabIndex = 14;
            this.Privilege.Text = "Clock Rights:";
            this.Privilege.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CboPrivilege
            // 
            this.CboPrivilege.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboPrivilege.Location = new System.Drawing.Point(120, 138);
            this.CboPrivilege.Name = "CboPrivilege";
            this.CboPrivilege.Size = new System.Drawing.Size(125, 21);
            this.CboPrivilege.TabIndex = 2;
            this.toolTip.SetToolTip(this.CboPrivilege, "Used to limit access to features on this B1000 clock. Not associated with PelmeviaTim" +
                    "e rights.");
            this.CboPrivilege.SelectedIndexChanged += new System.EventHandler(this.CboPrivilege_SelectedIndexChanged);
            // 
            // TxtPassword
            // 
            this.TxtPassword.Location = new System.Drawing.Point(120, 112);
            this.TxtPassword.MaxLength = 5;
            this.TxtPassword.Name = "TxtPassword";
            this.TxtPassword.PasswordChar = '*';
            this.TxtPassword.Size = new System.Drawing.Size(125, 20);
            this.TxtPassword.TabIndex = 1;
            this.toolTip.SetToolTip(this.TxtPassword, "A password allows an employee to create a punch without using his finger. This sh" +
                    "ould only be done if the none of the employee\'s fingerprints are readable.");
            this.TxtPassword.TextChanged += new System.EventHandler(this.TxtPassword_TextChanged);
            this.TxtPassword.Validating += new System.ComponentModel.CancelEventHandler(this.TxtPassword_Validating);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(31, 115);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(83, 16);
            this.label11.TabIndex = 10;
            this.label11.Text = "Password:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TxtClockUserName
            // 
            this.TxtClockUserName.Location = new System.Drawing.Point(120, 86);
            this.TxtClockUserName.MaxLength = 8;
            this.TxtClockUserName.Name = "TxtClockUserName";
            this.TxtClockUserName.Size = new System.Drawing.Size(126, 20);
            this.TxtClockUserName.TabIndex = 0;
            this.toolTip.SetToolTip(this.TxtClockUserName, "A name to associate with the badge number. This name will briefly show up on the " +
                    "clock display after a punch. (Not required)");
            this.TxtClockUserName.TextChanged += new System.EventHandler(this.TxtClockUserName_TextChanged);
            // 
            // lblClockUserName
            // 
            this.lblClockUserName.Location = new System.Drawing.Point(31, 87);
            this.lblClockUserName.Name = "lblClockUserName";
            this.lblClockUserName.Size = new System.Drawing.Size(83, 16);
            this.lblClockUserName.TabIndex = 8;
            this.lblClockUserName.Text = "Screen Name:";
            this.lblClockUserName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBadge
            // 
            this.txtBadge.Location = new System.Drawing.Point(120, 24);
            this.txtBadge.Name = "txtBadge";
            this.txtBadge.ReadOnly = true;
            this.txtBadge.Size = new System.Drawing.Size(126, 20);
            this.txtBadge.TabIndex = 3;
            this.txtBadge.TabStop = false;
            this.toolTip.SetToolTip(this.txtBadge, "The badge number that is associated with an employee in PelmeviaTime");
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(31, 25);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(83, 16);
            this.label9.TabIndex = 0;
            this.label9.Text = "Badge Number:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DlgOpenTemplate
            // 
            this.DlgOpenTemplate.DefaultExt = "dat";
            this.DlgOpenTemplate.Filter = "Template Files (.dat)|*.dat";
            this.DlgOpenTemplate.Title = "Select template file to load";
            // 
            // DlgOpenBackup
            // 
            this.DlgOpenBackup.DefaultExt = "bak";
            this.DlgOpenBackup.Filter = "Terminal Backup Files (.bak)|*.bak";
            this.DlgOpenBackup.Title = "Select terminal backup file";
            // 
            // DlgOpenFirmware
            // 
            this.DlgOpenFirmware.DefaultExt = "cfg";
            this.DlgOpenFirmware.Filter = "Terminal Firmware Files (.cfg)|*.cfg";
            this.DlgOpenFirmware.Title = "Select firmware file to load";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(696, 613);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(88, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.toolTip.SetToolTip(this.btnClose, "Disconnect from the clock and close this utility.");
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(707, 537);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 27;
            this.btnCancel.Text = " &Close";
            this.toolTip.SetToolTip(this.btnCancel, "Close");
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnHelp.Location = new System.Drawing.Point(0, 537);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 28;
            this.btnHelp.Text = " &Help (F1)";
            this.toolTip.SetToolTip(this.btnHelp, "Help");
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // gridEX1
            // 
            this.gridEX1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEX1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridEX1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.gridEX1.EnableFilter = false;
            this.gridEX1.EnableGrouping = true;
            this.gridEX1.Location = new System.Drawing.Point(0, 55);
            this.gridEX1.Name = "gridEX1";
            this.gridEX1.PageText = "Page";
            this.gridEX1.ReportTitle = "";
            this.gridEX1.Size = new System.Drawing.Size(526, 468);
            this.gridEX1.TabIndex = 25;
            this.gridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            this.gridEX1.SelectionChanged += new System.EventHandler(this.gridEX1_SelectionChanged);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAddUser,
            this.toolStripButtonDeleteUser,
            this.toolStripButton_AddFingerprint,
            this.toolStripButton_ClearFingerprints,
            this.toolStripButton1,
            this.toolStripSeparator4,
            this.toolStripButton_UpdateClock,
            this.toolStripSeparator1,
            this.toolStripButton_ImportPunches,
            this.toolStripButton_Exclude,
            this.toolStripButton_Verify});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(794, 54);
            this.toolStrip1.TabIndex = 26;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonAddUser
            // 
            this.toolStripButtonAddUser.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonAddUser.Image")));
            this.toolStripButtonAddUser.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAddUser.Name = "toolStripButtonAddUser";
            this.toolStripButtonAddUser.Size = new System.Drawing.Size(86, 51);
            this.toolStripButtonAddUser.Text = "Add &New User";
            this.toolStripButtonAddUser.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonAddUser.Visible = false;
            this.toolStripButtonAddUser.Click += new System.EventHandler(this.toolStripButtonAddUser_Click);
            // 
            // toolStripButtonDeleteUser
            // 
            this.toolStripButtonDeleteUser.Enabled = false;
            this.toolStripButtonDeleteUser.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDeleteUser.Image")));
            this.toolStripButtonDeleteUser.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDeleteUser.Name = "toolStripButtonDeleteUser";
            this.toolStripButtonDeleteUser.Size = new System.Drawing.Size(70, 51);
            this.toolStripButtonDeleteUser.Text = "&Delete User";
            this.toolStripButtonDeleteUser.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonDeleteUser.ToolTipText = "If an Employee has been removed from the PelmeviaTime database he can be deleted from" +
                " the biometric utility user list. If he is still in the PelmeviaTime Employee list he" +
                " can not be deleted.";
            this.toolStripButtonDeleteUser.Click += new System.EventHandler(this.toolStripButtonDeleteUser_Click);
            // 
            // toolStripButton_AddFingerprint
            // 
            this.toolStripButton_AddFingerprint.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_AddFingerprint.Image")));
            this.toolStripButton_AddFingerprint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_AddFingerprint.Name = "toolStripButton_AddFingerprint";
            this.toolStripButton_AddFingerprint.Size = new System.Drawing.Size(94, 51);
            this.toolStripButton_AddFingerprint.Text = "Add &Fingerprint";
            this.toolStripButton_AddFingerprint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_AddFingerprint.ToolTipText = "Add fingerprint using the FRED device. If this option is disabled the FRED is not" +
                " properly installed.";
            this.toolStripButton_AddFingerprint.Click += new System.EventHandler(this.btnCapture_Click);
            // 
            // toolStripButton_ClearFingerprints
            // 
            this.toolStripButton_ClearFingerprints.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_ClearFingerprints.Image")));
            this.toolStripButton_ClearFingerprints.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_ClearFingerprints.Name = "toolStripButton_ClearFingerprints";
            this.toolStripButton_ClearFingerprints.Size = new System.Drawing.Size(104, 51);
            this.toolStripButton_ClearFingerprints.Text = "Clear Fin&gerprints";
            this.toolStripButton_ClearFingerprints.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_ClearFingerprints.ToolTipText = "Clear all the fingerprints for the selected user. ";
            this.toolStripButton_ClearFingerprints.Click += new System.EventHandler(this.toolStripButton_ClearFingerprints_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(81, 51);
            this.toolStripButton1.Text = "&Refresh Users";
            this.toolStripButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton1.Visible = false;
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 54);
            // 
            // toolStripButton_UpdateClock
            // 
            this.toolStripButton_UpdateClock.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_UpdateClock.Image")));
            this.toolStripButton_UpdateClock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_UpdateClock.Name = "toolStripButton_UpdateClock";
            this.toolStripButton_UpdateClock.Size = new System.Drawing.Size(82, 51);
            this.toolStripButton_UpdateClock.Text = "&Update Clock";
            this.toolStripButton_UpdateClock.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_UpdateClock.ToolTipText = "Selecting this button will open a window that allows you to put the changes you " +
                "just made to a clock or save changes on a clock to the database.";
            this.toolStripButton_UpdateClock.Click += new System.EventHandler(this.toolStripButton_UpdateClock_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 54);
            // 
            // toolStripButton_ImportPunches
            // 
            this.toolStripButton_ImportPunches.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_ImportPunches.Image")));
            this.toolStripButton_ImportPunches.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_ImportPunches.Name = "toolStripButton_ImportPunches";
            this.toolStripButton_ImportPunches.Size = new System.Drawing.Size(95, 51);
            this.toolStripButton_ImportPunches.Text = "&Import Punches";
            this.toolStripButton_ImportPunches.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_ImportPunches.ToolTipText = "This option allows you to import punches from a file.";
            this.toolStripButton_ImportPunches.Visible = false;
            this.toolStripButton_ImportPunches.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // toolStripButton_Exclude
            // 
            this.toolStripButton_Exclude.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Exclude.Image")));
            this.toolStripButton_Exclude.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Exclude.Name = "toolStripButton_Exclude";
            this.toolStripButton_Exclude.Size = new System.Drawing.Size(106, 51);
            this.toolStripButton_Exclude.Text = "Exclude Employee";
            this.toolStripButton_Exclude.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_Exclude.ToolTipText = "Exclude employees from a clock";
            this.toolStripButton_Exclude.Click += new System.EventHandler(this.toolStripButton_Exclude_Click);
            // 
            // toolStripButton_Verify
            // 
            this.toolStripButton_Verify.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Verify.Image")));
            this.toolStripButton_Verify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Verify.Name = "toolStripButton_Verify";
            this.toolStripButton_Verify.Size = new System.Drawing.Size(57, 51);
            this.toolStripButton_Verify.Text = "Verify FP";
            this.toolStripButton_Verify.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_Verify.Visible = false;
            // 
            // WtSeparator
            // 
            this.WtSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.WtSeparator.Location = new System.Drawing.Point(0, 529);
            this.WtSeparator.Name = "WtSeparator";
            this.WtSeparator.Size = new System.Drawing.Size(782, 2);
            this.WtSeparator.TabIndex = 29;
            this.WtSeparator.TabStop = false;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(532, 295);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(257, 23);
            this.button1.TabIndex = 30;
            this.button1.Text = "Fix Passwords";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // axZKFPEngX
            // 
            this.axZKFPEngX.Enabled = true;
            this.axZKFPEngX.Location = new System.Drawing.Point(607, 473);
            this.axZKFPEngX.Name = "axZKFPEngX";
            this.axZKFPEngX.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axZKFPEngX.OcxState")));
            this.axZKFPEngX.Size = new System.Drawing.Size(75, 23);
            this.axZKFPEngX.TabIndex = 31;
            this.axZKFPEngX.Visible = false;
            this.axZKFPEngX.OnCapture += new AxZKFPEngXControl.IZKFPEngXEvents_OnCaptureEventHandler(this.axZKFPEngX_OnCapture);
            this.axZKFPEngX.OnFeatureInfo += new AxZKFPEngXControl.IZKFPEngXEvents_OnFeatureInfoEventHandler(this.axZKFPEngX_OnFeatureInfo);
            this.axZKFPEngX.OnFingerLeaving += new System.EventHandler(this.axZKFPEngX_OnFingerLeaving);
            this.axZKFPEngX.OnEnrollToFile += new AxZKFPEngXControl.IZKFPEngXEvents_OnEnrollToFileEventHandler(this.axZKFPEngX_OnEnrollToFile);
            this.axZKFPEngX.OnEnroll += new AxZKFPEngXControl.IZKFPEngXEvents_OnEnrollEventHandler(this.axZKFPEngX_OnEnroll);
            this.axZKFPEngX.OnFingerTouching += new System.EventHandler(this.axZKFPEngX_OnFingerTouching);
            // 
            // FrmMain
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(794, 568);
            this.Controls.Add(this.axZKFPEngX);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.WtSeparator);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.gridEX1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pelmevia B1000 Utility";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmMain_Closing);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FrmMain_HelpRequested);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axZKFPEngX)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        /// <summary>
        /// A single-threaded apartment is required both by Windows Forms and by the ActiveX reader
        /// control hosted on the form.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Only the first argument is kept; FrmMain_Load checks it for "-sl".
            if (args.Length > 0)
                m_CommandLine = args[0].ToString();

            // Visual styles must be enabled before any control is created, which is why this call
            // comes before new FrmMain().
            System.Windows.Forms.Application.EnableVisualStyles();
            Application.DoEvents();


            // Run blocks until the main form closes or Application.Exit is called. Every failed
            // startup check in FrmMain_Load ends the program through Application.Exit.
            Application.Run(new FrmMain());
        }

        #region GridEX
        /// <summary>
        /// Builds "CASE col WHEN k THEN 'v' ... END AS col" from a map of strings. Keys go in
        /// unquoted, values in single quotes. Example: the map in LoadEmployees gives "CASE
        /// privilege WHEN 0 THEN 'Punch Only' WHEN 1 THEN 'Enroller' ... END AS privilege", with
        /// the WHEN order following the Hashtable. A key or value that is not a string makes the
        /// cast throw; the error is logged and an empty string is returned.
        /// </summary>
        public static string BuildCaseSelect(string sColumnName, Hashtable htValueMapping)
        {
            string sCaseResult = string.Empty;

            try
            {
                StringBuilder sSqlStmt = new StringBuilder();

                sSqlStmt.Append("CASE ");

                sSqlStmt.Append(sColumnName);
                IDictionaryEnumerator edict = htValueMapping.GetEnumerator();
                edict.Reset();

                while (edict.MoveNext())
                {
                    DictionaryEntry eCheckValue = edict.Entry;
                    // Example: the entry "2" mapped to "Admin" appends " WHEN 2 THEN 'Admin'".
                    sSqlStmt.Append(" WHEN ");

                    sSqlStmt.Append((string)eCheckValue.Key);
                    sSqlStmt.Append(" THEN ");
                    sSqlStmt.Append("'" + (string)eCheckValue.Value + "'");
                }
                sSqlStmt.Append(" END AS ");
                // Aliasing back to the column name keeps the grid column called "privilege", which
                // LoadEmployees and OnSelectionChanged look up by that name.
                sSqlStmt.Append(sColumnName);

                sCaseResult = sSqlStmt.ToString();
            }
            catch (Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Error, ex.ToString());
            }
            return sCaseResult;
        }

        private void LoadEmployees()
        {
            try
            {
                int nBadge = 0;

                // The selected badge is kept so the same employee can be selected again after the
                // reload. A value of 0 stands for no selection.
                if (gridEX1.SelectedItems.Count == 1)
                {
                    GridEXRow row = gridEX1.SelectedItems[0].GetRow();
                    if (row.RowType == RowType.Record)
                    {
                        // The cell value is cast straight to int, so a non-integer or null
                        // badge_no makes the cast throw. The outer catch then logs the error, and
                        // the reload stops.
                        nBadge = (int)row.Cells["badge_no"].Value;
                    }
                }



                // One grid line per badge is built from bioscan_fingerprints alone. Names come
                // from the database functions dbo.getEmpFName and dbo.getEmpLName, called per
                // badge, and not from a join to the employee table.
                WtSqlSelect select = new WtSqlSelect();
                select.AddFromTable("bioscan_fingerprints");
                select.AddSelectColumn("badge_no");
                select.AddSelectColumn("dbo.getEmpFName(badge_no) as emp_fname");
                select.AddSelectColumn("dbo.getEmpLName(badge_no) as emp_lname");
                select.AddSelectColumn("user_name");
                select.AddSelectColumn("password");
                // Keys and values are strings because BuildCaseSelect casts both to string. An int
                // key here would make it throw and return an empty column expression.
                Hashtable htRights = new Hashtable();
                htRights.Add("0", "Punch Only");
                htRights.Add("1", "Enroller");
                htRights.Add("2", "Admin");
                htRights.Add("3", "Supervisor");
                select.AddSelectColumn(BuildCaseSelect("privilege", htRights));
                // Every badge has one header row at finger_index -1 that holds user_name, password
                // and privilege, plus one row per enrolled fingerprint. Subtracting 1 removes the
                // header from the count. Example: a header plus three print rows gives COUNT(*) 4
                // and no_fingerprints 3.
                select.AddSelectColumn("COUNT(*)-1 as no_fingerprints");
                // Bio rows for which dbo.getEmpFName returns null are left out of the list.
                select.AddWhereCriteria("dbo.getEmpFName(badge_no)", "is", "not null", false);
                // Grouping on the user fields as well as badge_no gives one grid line per badge
                // only while every row of that badge carries the same user_name, password and
                // privilege. NewFingerprint copies them from the header row, and Update writes
                // them to all rows of the badge, to keep that true.
                select.SetGroupBy("badge_no, password, privilege, user_name");
                WtSqlResults results = select.ExecuteSql();

                // The caption, sort, visibility and sizing settings below run after every load, so
                // they apply to the columns that this query produced.
                GridHelper.LoadGridWithWtSqlResults(gridEX1, results);

                // Clearing the sort keys first leaves badge_no, ascending, as the only sort key.
                gridEX1.RootTable.SortKeys.Clear();
                GridEXColumn col = gridEX1.RootTable.Columns["badge_no"];
                GridEXSortKey sort = new GridEXSortKey(col, Janus.Windows.GridEX.SortOrder.Ascending);
                gridEX1.RootTable.SortKeys.Add(sort);

                gridEX1.RootTable.Columns["badge_no"].Caption = LBL_BADGENO;
                gridEX1.RootTable.Columns["emp_fname"].Caption = LBL_FNAME;
                gridEX1.RootTable.Columns["emp_lname"].Caption = LBL_LNAME;
                gridEX1.RootTable.Columns["user_name"].Caption = LBL_CLOCKTEXT;
                gridEX1.RootTable.Columns["password"].Caption = LBL_PASSWORD;
                gridEX1.RootTable.Columns["no_fingerprints"].Caption = LBL_NOFINGERPRINTS;
                gridEX1.RootTable.Columns["privilege"].Caption = LBL_CLOCKRIGHTS;
                // The password column holds the encrypted value. It stays in the grid so
                // OnSelectionChanged can read and decrypt it, but it is never shown.
                gridEX1.RootTable.Columns["password"].Visible=false;

                gridEX1.AutoSizeColumns();

                gridEX1.ColumnAutoResize = true;
                gridEX1.AllowShowHide = false;
                gridEX1.HideSelection = HideSelection.Highlight;
                gridEX1.Refresh();

                GridEXRow[] rows = gridEX1.GetRows();
                // The panel is only disabled here; OnSelectionChanged enables it again once rows
                // exist.
                if (rows.Length == 0)
                    this.groupBox2.Enabled = false;

                //Set up the toolbar accordingly
                RefreshToolbarState();

                if (nBadge > 0)
                {
                    // Rows are matched by badge number because row positions can change after a
                    // reload. The loop stops at the first match, which is the right row as long as
                    // each badge has exactly one grid line.
                    for (int i = 0; i < gridEX1.RowCount; i++)
                    {
                        GridEXRow row = gridEX1.GetRow(i);
                        if (row.RowType == RowType.Record)
                        {
                            int nValue = (int)row.Cells["badge_no"].Value;
                            if (nValue == nBadge)
                            {
                                GridHelper.SetSelectedRow(gridEX1, i);
                                break;
                            }
                        }
                    }
                }


            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // Errors are only logged. No message is shown, and the caller carries on as if the
                // load had finished.
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
            }
            catch (Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
            }
        }

        /// <summary>
        /// Alternative loader that inner joins employee to bioscan_fingerprints and keeps only
        /// employees with record_status 1 and status A. Unlike LoadEmployees, it does not set
        /// captions, hide the password column, update the toolbar or restore the selection.
        /// </summary>
        private void LoadEmployees2()
        {
            try
            {
                WtSqlSelect select = new WtSqlSelect();
                // The inner join drops bio users whose badge has no employee row, and takes names
                // from the employee table instead of the dbo.getEmp functions.
                select.AddFromTable("employee e inner join bioscan_fingerprints f on f.badge_no = e.badge_no ");
                select.AddSelectColumn("e.badge_no");
                select.AddSelectColumn("e.emp_fname");
                select.AddSelectColumn("e.emp_lname");
                select.AddSelectColumn("f.user_name");
                select.AddSelectColumn("f.password");
                Hashtable htRights = new Hashtable();
                htRights.Add("0", "Punch Only");
                htRights.Add("1", "Enroller");
                htRights.Add("2", "Admin");
                htRights.Add("3", "Supervisor");
                select.AddSelectColumn(BuildCaseSelect("privilege", htRights));
                // The count again includes the header row, so subtracting 1 gives the print count
                // exactly as in LoadEmployees.
                select.AddSelectColumn("COUNT(*)-1 as no_fingerprints");
                select.AddWhereCriteria("e.record_status = 1 ");
                select.AddWhereCriteria("e.status", "=", "A", true);
                select.SetGroupBy("e.emp_fname, e.emp_lname, e.badge_no, f.password, f.privilege, f.user_name");
                WtSqlResults results = select.ExecuteSql();

                GridHelper.LoadGridWithWtSqlResults(gridEX1, results);

                gridEX1.RootTable.SortKeys.Clear();
                GridEXColumn col = gridEX1.RootTable.Columns["badge_no"];
                GridEXSortKey sort = new GridEXSortKey(col, Janus.Windows.GridEX.SortOrder.Ascending);
                gridEX1.RootTable.SortKeys.Add(sort);

                gridEX1.AutoSizeColumns();

                gridEX1.ColumnAutoResize = true;
                gridEX1.Refresh();
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
            }
            catch (Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
            }
        }
        #endregion

        #region DB Methods
        /// <summary>
        /// Removes every row of the badge, header included, and stamps the clock-update row for the
        /// badge. Both happen in one transaction, so neither change is kept alone. On any error it
        /// rolls back and returns false.
        /// </summary>
        private bool DeleteUser(int nBadge)
        {
            // Each data method here follows the same pattern: get a connection, begin a
            // transaction, commit on success, roll back in a catch, and close the connection in
            // finally. dbCon stays null when GetSqlConnection throws.
            SqlConnection dbCon = null;
            SqlTransaction dbTran = null;
            bool bResult = false;

            try
            {
                dbCon = WtDbConnectionMgr.GetSqlConnection();
                dbTran = dbCon.BeginTransaction();

                WtBioFingerPrints f = new WtBioFingerPrints();
                // With badge_no as the only key, the delete matches every finger_index of that
                // badge.
                f.AddKeyField("badge_no");
                f.BadgeNo = nBadge;
                f.Delete(dbCon, dbTran);

                WtBioClockUpdate u = new WtBioClockUpdate();
                u.AddKeyField("badge_no");
                u.BadgeNo = nBadge;
                u.Lastupdate = DateTime.Now;
                // Both writes run on the same connection and transaction, so the commit below
                // makes them visible together.
                u.Update(dbCon, dbTran);

                dbTran.Commit();
                bResult = true;
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                dbTran.Rollback();
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
            }
            catch (Exception ex)
            {
                dbTran.Rollback();
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
            }
            finally
            {
                if (dbCon != null)
                    dbCon.Close();
            }
            return bResult;
        }

        /// <summary>
        /// Deletes the fingerprint rows of the badge but keeps the header row, so the user stays in
        /// the list with a count of 0. It needs the header row to exist; otherwise it rolls back
        /// and returns false.
        /// </summary>
        private bool ClearFingerprints(int nBadge)
        {
            SqlConnection dbCon = null;
            SqlTransaction dbTran = null;
            bool bResult = false;

            try
            {
                    dbCon = WtDbConnectionMgr.GetSqlConnection();
                    dbTran = dbCon.BeginTransaction();


                    // The header row is addressed by the pair badge_no and finger_index -1.
                    WtBioFingerPrints userrow = new WtBioFingerPrints();
                    userrow.AddKeyField("badge_no");
                    userrow.BadgeNo = nBadge;
                    userrow.AddKeyField("finger_index");
                    userrow.FingerIndex = -1;

                    if (userrow.Retrieve(dbCon, dbTran))
                    {
                        WtBioFingerPrints F = new WtBioFingerPrints();
                        F.AddKeyField("badge_no");
                        F.BadgeNo = nBadge;
                        // RetrieveArray is called without the connection and transaction, so the
                        // list of rows to delete is read outside the transaction.
                        WtBioFingerPrints[] fingerrows = F.RetrieveArray();

                        foreach (WtBioFingerPrints f in fingerrows)
                        {
                            if (f.FingerIndex != -1)
                            {
                                // Each print is deleted through its own badge_no and finger_index
                                // key, so the header row can never match a delete.
                                WtBioFingerPrints z = new WtBioFingerPrints();
                                z.AddKeyField("badge_no");
                                z.BadgeNo = nBadge;
                                z.AddKeyField("finger_index");
                                z.FingerIndex = f.FingerIndex;
                                z.Delete(dbCon, dbTran);
                            }
                        }
                        // Stamping Lastupdated on the header row records that the badge changed
                        // even though no print remains.
                        userrow.Lastupdated = DateTime.Now;
                        userrow.Update(dbCon, dbTran);
                        dbTran.Commit();
                        bResult = true;
                    }
                    else
                    {
                        dbTran.Rollback();
                    }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                dbTran.Rollback();
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
            }
            catch (Exception ex)
            {
                dbTran.Rollback();
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
            }
            finally
            {
                if (dbCon != null)
                    dbCon.Close();
            }
            return bResult;
        }

        /// <summary>
        /// Appends one print row for the badge. The user fields are copied from the header row so
        /// that all rows of the badge stay alike for the GROUP BY in LoadEmployees. The new
        /// finger_index is derived from the number of rows that exist before the insert.
        /// </summary>
        private bool NewFingerprint(int nBadge, byte[] fingerdata)
        {
            SqlConnection dbCon = null;
            SqlTransaction dbTran = null;
            bool bResult = false;

            try
            {
                dbCon = WtDbConnectionMgr.GetSqlConnection();
                dbTran = dbCon.BeginTransaction();

                WtBioFingerPrints mainrow = new WtBioFingerPrints();
                mainrow.AddKeyField("badge_no");
                mainrow.BadgeNo = nBadge;
                mainrow.AddKeyField("finger_index");
                mainrow.FingerIndex = -1;
                
                WtBioFingerPrints frows = new WtBioFingerPrints();
                frows.AddKeyField("badge_no");
                frows.BadgeNo = nBadge;
                // Like the header read below, this count is taken outside the transaction and
                // includes the header row.
                WtBioFingerPrints[] fingerrows = frows.RetrieveArray();
                int nRecs = fingerrows.Length;
                // A new print takes the next index after the existing ones, so indexes must run
                // 0..k-1 with no gaps. Example: a header plus prints 0 and 1 makes three rows, so
                // the new print gets index 2. ClearFingerprints removes every print row, so
                // numbering starts again at 0.
                int nInx = nRecs > 0 ? nRecs - 1 : 0;


                // The header row is read outside the transaction. Without a header row nothing is
                // inserted, yet the transaction still commits and the method returns true.
                if (mainrow.Retrieve())
                {
                    WtBioFingerPrints f = new WtBioFingerPrints();
                    f.BadgeNo = nBadge;
                    f.FingerPrint = new byte[292];
                    // The template array is stored as the caller passes it; its length is not
                    // changed here.
                    f.FingerPrint = fingerdata;
                    f.Lastupdated = DateTime.Now;
                    f.Password = mainrow.Password;
                    f.Privilege = mainrow.Privilege;
                    // Copying UserEnabled as well keeps the new print row in line with the header,
                    // which matters because Update changes only user_name, password and privilege.
                    f.UserEnabled = mainrow.UserEnabled;
                    f.UserName = mainrow.UserName;
                    f.FingerIndex = nInx;
                    f.Insert(dbCon, dbTran);
                }
                
                dbTran.Commit();

                bResult = true;
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                dbTran.Rollback();
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
            }
            catch (Exception ex)
            {
                dbTran.Rollback();
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
            }
            finally
            {
                if (dbCon != null)
                    dbCon.Close();
            }
            return bResult;
        }

        /// <summary>
        /// Return codes are 0 for created, -1 when a header row already exists for the badge, -3
        /// for a SQL error and -2 for any other error. Callers treat any value of 0 or more as
        /// success.
        /// </summary>
        private int NewUser(int nBadge, string sName, string sPass, int priv)
        {
            SqlConnection dbCon = null;
            SqlTransaction dbTran = null;
            int nResult = 0;

            try
            {
                dbCon = WtDbConnectionMgr.GetSqlConnection();
                dbTran = dbCon.BeginTransaction();

                WtBioFingerPrints d = new WtBioFingerPrints();
                d.AddKeyField("badge_no");
                d.BadgeNo = nBadge;
                d.AddKeyField("finger_index");
                d.FingerIndex = -1;

                // The existence check and the insert share one transaction, so a header row found
                // here causes a rollback and return code -1 without anything being written.
                if (!d.Retrieve(dbCon, dbTran))
                {
                    // New users always start enabled; no code in this form changes UserEnabled
                    // afterwards.
                    d.UserEnabled = true;
                    d.Privilege = priv;
                    d.UserName = sName;
                    // Passwords are stored encrypted; OnSelectionChanged decrypts them for
                    // display.
                    d.Password = PelmeviaCrypt.Encrypt(sPass);
                    d.Lastupdated = DateTime.Now;
                    d.Insert(dbCon, dbTran);
                    dbTran.Commit();
                    //The new user was successfully created in the table
                    nResult = 0;
                }
                else
                {
                    dbTran.Rollback();
                    //User exists, not added
                    nResult = (-1);
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                dbTran.Rollback();
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
                nResult = (-3);
            }
            catch (Exception ex)
            {
                dbTran.Rollback();
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
                nResult = (-2);
            }
            finally
            {
                if (dbCon != null)
                    dbCon.Close();
            }
            return nResult;
        }

        /// <summary>
        /// Writes the user_name, password and privilege of bioF to all rows of its badge and stamps
        /// Lastupdated.
        /// </summary>
        private bool Update(WtBioFingerPrints bioF)
        {
            SqlConnection dbCon = null;
            SqlTransaction dbTran = null;
            bool bResult = false;

            try
            {
                dbCon = WtDbConnectionMgr.GetSqlConnection();
                dbTran = dbCon.BeginTransaction();

                // Keying on badge_no alone makes the update reach the header row and every
                // fingerprint row of the badge. This keeps the GROUP BY in LoadEmployees at one
                // line per badge.
                bioF.ClearKeys();
                bioF.AddKeyField("badge_no");

                // When the badge has no rows nothing is written, but the commit still runs and
                // true is returned.
                if (bioF.RetrieveArray().Length > 0)
                {
                    bioF.Lastupdated = DateTime.Now;
                    bioF.Update(dbCon, dbTran);
                }
                dbTran.Commit();
                bResult = true;
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                dbTran.Rollback();
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
            }
            catch (Exception ex)
            {
                dbTran.Rollback();
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
            }
            finally
            {
                if (dbCon != null)
                    dbCon.Close();
            }
            return bResult;
        }
        #endregion

        #region Events
        /// <summary>
        /// Saves the edit panel to every row of the selected badge through Update and reports the
        /// outcome in a message box. It needs exactly one selected record row and does nothing
        /// otherwise, without any message.
        /// </summary>
        private void OnApplyChanges()
        {
            try
            {
                if (gridEX1.SelectedItems.Count == 1)
                {
                    GridEXRow row = gridEX1.SelectedItems[0].GetRow();
                    if (row.RowType == RowType.Record)
                    {
                        int nBadge = (int)row.Cells["badge_no"].Value;
                        WtBioFingerPrints bioF = new WtBioFingerPrints();
                        // bioF starts empty and receives only badge, password, privilege and user
                        // name, so the save uses just these values plus the Lastupdated stamp that
                        // Update adds.
                        bioF.BadgeNo = nBadge;
                        // The text box shows the decrypted password, so it is encrypted again
                        // before saving.
                        bioF.Password = PelmeviaCrypt.Encrypt(TxtPassword.Text);
                        if (CboPrivilege.SelectedItem != null)
                        {
                            WtDualObject priv = (WtDualObject)CboPrivilege.SelectedItem;
                            // The combo item's Id, 0 to 3, is the number stored in the privilege
                            // column, and BuildCaseSelect turns it back into text for the grid.
                            bioF.Privilege = priv.Id;
                        }
                        else
                        {
                            // With nothing chosen, the user is saved as Punch Only.
                            bioF.Privilege = 0;
                        }
                        bioF.UserName = TxtClockUserName.Text;

                        if (Update(bioF))
                        {
                            MessageBox.Show("Changes successfully saved.", this.Text,
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show("There was an error saving changes.", this.Text,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
            }
        }

        /// <summary>
        /// Only WtDualObject items go into the combo, because OnApplyChanges casts SelectedItem
        /// back to that type.
        /// </summary>
        private void LoadCombo(int id, string name, ref ComboBox cbo)
        {
            WtDualObject item = new WtDualObject();
            item.Id = id;
            item.Name = name;
            cbo.Items.Add(item);
        }

        /// <summary>
        /// Items are added in Id order, so each combo index equals its Id. That is why the fallback
        /// to index 0 in OnSelectionChanged selects Punch Only.
        /// </summary>
        private void LoadPrivileges()
        {
            // Clearing first keeps repeated calls from adding duplicate entries.
            CboPrivilege.Items.Clear();
            LoadCombo(0, "Punch Only", ref CboPrivilege);
            LoadCombo(1, "Enroller", ref CboPrivilege);
            LoadCombo(2, "Admin", ref CboPrivilege);
            LoadCombo(3, "Supervisor", ref CboPrivilege);
        }

        private void FrmMain_Load(object sender, System.EventArgs e)
        {
            try
            {
                string sLogPath = Application.LocalUserAppDataPath;
                // Cuts the app data path back to the folder before the first "Bio" so the log
                // lands in a parent folder. Example: "C:\Data\Dt\BioUtil\1.0" becomes
                // "C:\Data\Dt". The search is case-sensitive, and with no "Bio" the full path is
                // kept.
                int nPos = sLogPath.IndexOf("Bio", 0);
                if (nPos > 0)
                    sLogPath = sLogPath.Substring(0, nPos - 1);

                if (!Directory.Exists(sLogPath))
                    Directory.CreateDirectory(sLogPath);

                sLogPath += "\\PelmeviaBioUtil.log";
                PelmeviaLogger.LogFileName = sLogPath;
                PelmeviaLogger.LogMachineInfo = false;
                PelmeviaLogger.LogLevel = 0;
                PelmeviaLogger.Log(WtLogLevel.Info, "***********************");
                PelmeviaLogger.Log(WtLogLevel.Info, "* Starting BioUtility *");
                PelmeviaLogger.Log(WtLogLevel.Info, "***********************");

                // This is the first call into zkemsdk.dll, so the DLL is loaded here. If it cannot
                // be loaded, the exception reaches the outer catch and the program exits. The
                // return value is not used.
                Z_LastError();

                // The base key must be set before the two registry reads below, which are resolved
                // under it. A missing value gives an empty server name or port 0.
                PelmeviaRegistry.BaseProductKey = "Software\\Pelmevia Technologies\\PelmeviaTime5\\";
                global::PelmeviaTime.Members.m_sServer = PelmeviaRegistry.GetCurrentUserRegistryValueAsString("Options", "Time Server Name", "");
                global::PelmeviaTime.Members.m_nPort = PelmeviaRegistry.GetCurrentUserRegistryValueAsInt("Options", "Time Server Port", 0);

                try
                {
                    // InitializeService reads the server and port just stored in
                    // PelmeviaTime.Members.
                    if (!InitializeService())
                    {
                        MessageBox.Show("The Time Server is either not running or not available. The program can not run without the Time Server so it will exit. Run the PelmeviaTime client to find the Time Server or change the Server settings.", "Time Server Not Found");
                        // Application.Exit does not leave the current method, so the return that
                        // follows is what stops the rest of Load from running.
                        Application.Exit();
                        return;
                    }
                }
                catch (Exception ex)
                {
                    PelmeviaLogger.Log(WtLogLevel.Fatal, "Exception connecting to the service: " + ex.Message);
                    MessageBox.Show("Failed to connect to the Time Server. The program can not run without the Time Server so it will exit. Check the log file for more details.", "Time Server Not Found");
                    Application.Exit();
                    return;
                }

                // Database credentials and the server version come from this packet, so it must be
                // fetched before the version check and InitializeDatabase.
                global::PelmeviaTime.Members.m_StartupPacket = (StartupPacket)global::PelmeviaTime.Members.m_RemoteObject.GetStartupPacket();
                // The database layer logs through PelmeviaLogger from here on. InitializeDatabase
                // sets the same logger again at its end.
                WtDbConnectionMgr.SetLogger(new PelmeviaLoggerDelegate(PelmeviaLogger.Log));

                string sVersion = global::PelmeviaTime.Members.m_StartupPacket.sServerVersion;
                // Only the first three characters are compared, so "4.1.5" is accepted. A version
                // string shorter than three characters makes Substring throw and lands in the
                // outer catch, which also exits.
                sVersion = sVersion.Substring(0, 3);
                if (sVersion != "4.1")
                {
                    PelmeviaLogger.Log(WtLogLevel.Fatal, "Error connecting to the service: The Service is the wrong version. Expecting 4.1 Server Is:" + global::PelmeviaTime.Members.m_StartupPacket.sServerVersion);
                    MessageBox.Show("Failed to connect to the Time Server because it is the wrong version. You need to make sure the server and client are all the latest version. This client is expecting 4.1. The program can not run without the Time Server so it will exit. Current Time Server Version: " + global::PelmeviaTime.Members.m_StartupPacket.sServerVersion, "Time Server Version Incorrect");
                    Application.Exit();
                    return;
                }

                if (!InitializeDatabase())
                {
                    MessageBox.Show("Failed to initialize the database. The program can not run without a connecton to the PelmeviaTime database so it will exit.", "Database Not Found");
                    Application.Exit();
                    return;
                }

                // These images replace the ones loaded from resources in InitializeComponent.
                toolStripButtonAddUser.Image = WtImages.overtime;
                toolStripButtonDeleteUser.Image = WtImages.absences;
                toolStripButton_AddFingerprint.Image = WtImages.Add_Fingerprint;
                toolStripButton_ClearFingerprints.Image = WtImages.Clear_Fingerprint;
                toolStripButton1.Image = WtImages.Refresh_Employees;
                toolStripButton_UpdateClock.Image = WtImages.Update_Clock;
                toolStripButton_ImportPunches.Image = WtImages.Import_punches;
                toolStripButton_Exclude.Image = WtImages.absences;

                UIHelpers.SetFlatStyleToSystem(this.Controls);

                // Passing "-sl" as the first argument skips the login prompt.
                if (m_CommandLine != "-sl")
                {
                    bool bLoggedIn = false;
                    Login dlgLogin = new Login();
                    while (!bLoggedIn)
                    {
                        // The same dialog instance is shown on every pass, so the fields keep what
                        // was typed before.
                        DialogResult result = dlgLogin.ShowDialog(this);
                        // The previous name stays selected when the dialog is shown again after a
                        // failed sign-in.
                        dlgLogin.tbUser.SelectAll();
                        if (result == DialogResult.OK)
                        {
                            string sUser = dlgLogin.tbUser.Text;
                            string sPassword = dlgLogin.tbPassword.Text;
                            sPassword = PelmeviaCrypt.Encrypt(sPassword);

                            // Sign-in needs an employee whose login, encrypted password, status A,
                            // record_status 1 and security level 1 all match. The password is
                            // compared in its encrypted form.
                            WtEmployee emp = new WtEmployee();
                            emp.AddKeyField("emp_login");
                            emp.AddKeyField("emp_password");
                            emp.AddKeyField("status");
                            emp.AddKeyField("record_status");
                            emp.AddKeyField("emp_securitylevel");
                            emp.EmpLogin = sUser;
                            emp.EmpPassword = sPassword;
                            emp.Status = "A";
                            emp.RecordStatus = 1;
                            emp.EmpSecuritylevel = 1;
                            if (emp.Retrieve())
                            {
                                bLoggedIn = true;
                            }
                            else
                            {
                                MessageBox.Show("The user name and password input is either invalid, does not have administrative rights or is not active. Only active PelmeviaTime Administrators have access to this program.", this.Text,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            // Cancelling the dialog leaves the loop; a failed sign-in shows it
                            // again.
                            bLoggedIn = true;
                            Application.Exit();
                        }
                    }
                }

                // The help file is looked for in the program's startup folder;
                // FrmMain_HelpRequested opens topics from it.
                PelmeviaHelp.Initialize(Application.StartupPath + "\\Pelmevia_B1000_Utility_Help.chm");

                HampsterInit();
                this.Cursor = Cursors.WaitCursor;
                // Header rows are added before GetNewEmployees and LoadEmployees read the table.
                ConvertOldData();
                this.Cursor = Cursors.Default;
                // The combo must be filled before LoadEmployees, because selecting a row looks up
                // its privilege in the combo.
                LoadPrivileges();
                // Second call to HampsterInit. When the first call left the engine active,
                // InitEngine is skipped and only the settings and m_bHampster are applied again.
                HampsterInit();
                // GetNewEmployees adds header rows for active employees who are not yet in the
                // table, so they already show in the list that LoadEmployees builds next.
                GetNewEmployees();
                LoadEmployees();

                if (!m_bHampster)
                    toolStripButton_AddFingerprint.Enabled = false;

                // m_bDirty starts true and is cleared only once startup has finished.
                m_bDirty = false;
            }
            catch (Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Error, "Startup Exception: " + ex.Message);
                MessageBox.Show("Connection to the database could not be established. Error: " + ex.Message, this.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
            }
        }

        /// <summary>
        /// Creates a header row, through NewUser, for each active employee whose badge fits the
        /// clock and who has no bio rows yet, then reports how many badges were skipped and why.
        /// The whole bio table is read once, before any insert.
        /// </summary>
        private void GetNewEmployees()
        {
            try
            {
                WtSqlSelect select = new WtSqlSelect();
                select.AddFromTable("bioscan_fingerprints");
                select.AddSelectColumn("badge_no");
                select.AddSelectColumn("dbo.getEmpFName(badge_no) as emp_fname");
                select.AddSelectColumn("dbo.getEmpLName(badge_no) as emp_lname");
                select.AddSelectColumn("user_name");
                select.AddSelectColumn("password");
                Hashtable htRights = new Hashtable();
                htRights.Add("0", "Punch Only");
                htRights.Add("1", "Enroller");
                htRights.Add("2", "Admin");
                htRights.Add("3", "Supervisor");
                select.AddSelectColumn(BuildCaseSelect("privilege", htRights));
                select.AddSelectColumn("COUNT(*)-1 as no_fingerprints");
                select.SetGroupBy("badge_no, password, privilege, user_name");
                // Only badge_no is read from this result; the other columns mirror the
                // LoadEmployees query.
                WtSqlResults bioResults = select.ExecuteSql();

                WtSqlSelect empSelect = new WtSqlSelect();
                empSelect.AddFromTable("employee");
                empSelect.AddSelectColumn("badge_no");
                empSelect.AddSelectColumn("emp_fname");
                empSelect.AddSelectColumn("emp_lname");
                empSelect.AddSelectColumn("emp_id");
                // Only employees with record_status 1 and status A are considered. Ordering by
                // badge_no makes the inserts run in badge order.
                empSelect.AddWhereCriteria("record_status", "=", 1);
                empSelect.AddWhereCriteria("status", "=", "A", true);
                empSelect.SetOrderBy("badge_no");
                WtSqlResults empResults = empSelect.ExecuteSql();

                int nLeadingZeros = 0;
                int nTooBig = 0;
                for (int i = 0; i < empResults.RowCount; i++)
                {
                    // Badges are read as text so the length and leading-zero checks can see the
                    // original characters before conversion.
                    string sBadge = empResults.GetValueAsString("badge_no", i);
                    int nBadge = 0;
                    bool bSkip = false;

                    // The length test runs before Convert.ToInt32 so that long numeric badges are
                    // counted as too big instead of overflowing Int32. Example: "123456" stops
                    // here; "70000" passes this test and fails the next one.
                    if (sBadge.Length > 5)
                    {
                        nTooBig++;
                        bSkip = true;
                    }
                    else
                    {
                        nBadge = Convert.ToInt32(sBadge);
                        // Clock badges must lie in the range 1 to 65534. A badge that is not
                        // numeric makes Convert.ToInt32 throw, which leads to the Bad Data message
                        // and closes the form.
                        if (nBadge > 65534)
                        {
                            nTooBig++;
                            bSkip = true;
                        }
                        else if (sBadge.StartsWith("0"))
                        {
                            // Example: "00123" has length 5 and converts to 123, but it is skipped
                            // because the clock keeps badges as numbers and would see 123. This
                            // also means badge "0" is never created here.
                            nLeadingZeros++;
                            bSkip = true;
                        }
                        else
                        {
                            // Every active employee is compared with every bio row, so the cost
                            // grows with employees times bio users. An employee already present
                            // under any finger_index is skipped.
                            for (int j = 0; j < bioResults.RowCount; j++)
                            {
                                int nBioBadge = bioResults.GetValueAsInt("badge_no", j);
                                if (nBioBadge == nBadge)
                                {
                                    bSkip = true;
                                    break;
                                }
                            }
                        }

                        // New clock users start with no screen name, an encrypted empty password
                        // and privilege 0, Punch Only. The return code of NewUser is not checked.
                        if (!bSkip)
                            NewUser(nBadge, "", "", 0);
                    }
                }

                if (nLeadingZeros > 0)
                {
                    MessageBox.Show("Some employee badge numbers (" + nLeadingZeros.ToString() + ") had leading zeros. You must remove the leading zeros from the badge number before these employees can be used with the biometric clock.", "Leading Zeros Found");
                }
                if (nTooBig > 0)
                {
                    MessageBox.Show("Some employee badge numbers (" + nTooBig.ToString() + ") are too big. Badge numbers must be less than 65535. You must change the badge number before these employees can be used with the biometric clock.", "Badge Numbers Too Large");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Employees failed to load into the biometric utility. This may be caused by duplicate badge numbers or duplicate employee ids in the data. Please check your data.", "Bad Data");
                PelmeviaLogger.Log(WtLogLevel.Error, "Bio - Error Loading Employees GetNewEmployees(): " + ex.Message);
                // Closing this form ends Application.Run, because it is the main form of the
                // program.
                Close();
            }
        }

        /// <summary>
        /// Builds the connection string from the startup packet and configures WtDbConnectionMgr,
        /// then checks access by reading the globals row with sys_id 1. Returns true only when that
        /// row exists and its version starts with 6.1.
        /// </summary>
        private bool InitializeDatabase()
        {
            bool bResult = false;
            string sDatabaseName = global::PelmeviaTime.Members.m_StartupPacket.sDatabaseName;
            string sUser = global::PelmeviaTime.Members.m_StartupPacket.sDatabaseUser;
            string sPassword = global::PelmeviaTime.Members.m_StartupPacket.sDatbasePassword;
            string sServer = global::PelmeviaTime.Members.m_StartupPacket.sDatabaseServer;
            string sIntegrated = global::PelmeviaTime.Members.m_StartupPacket.sIntegrated;
            int nTimeout = global::PelmeviaTime.Members.m_StartupPacket.nTimeout;
            bool bAnsiWarning = global::PelmeviaTime.Members.m_StartupPacket.bAnsiWarning;

            // Built here, but added to the connection string only when the timeout passes the
            // range check below.
            string sTimeout = "Connect Timeout=" + global::PelmeviaTime.Members.m_StartupPacket.nTimeout.ToString();
            string sIntegratedSecurity = "Integrated Security=SSPI;";
            // The catalog here is master. WtDbConnectionMgr.DatabaseName picks the working
            // database below and keeps its current value when the packet gives an empty name.
            string sConnection = "data source=" + sServer + ";initial catalog=master;persist security info=False;workstation id=Pelmevia Technologies;packet size=4096;";

            // The match is exact and case-sensitive. Any other value uses the SQL login and
            // password from the startup packet.
            if (sIntegrated.Equals("YES"))
            {
                sConnection += sIntegratedSecurity;
            }
            else
            {
                // For SQL logins the user and password from the startup packet are appended,
                // giving "user id=<user>;pwd=<password>;".
                sConnection = sConnection + "user id=" + sUser;
                sConnection = sConnection + ";pwd=" + sPassword + ";";
            }

            // -1 means no timeout was configured. Values from 15 to 150 are appended; for example,
            // 30 gives "Connect Timeout=30". Anything else is logged and the provider default
            // stays.
            if (nTimeout != -1)
            {
                if (nTimeout >= 15 && nTimeout <= 150)
                    sConnection += sTimeout;
                else
                    PelmeviaLogger.Log(WtLogLevel.Info, "Registry value for database timeout is out of range. Timeout not set. (Range 15 to 150) Value: " + nTimeout.ToString());
            }

            WtDbConnectionMgr.ConnectionString = sConnection;
            if (sDatabaseName.Length > 0)
                WtDbConnectionMgr.DatabaseName = sDatabaseName;
            // The ANSI warning setting is copied from the packet as given and logged below.
            WtDbConnectionMgr.SetAnsiWarningOn = bAnsiWarning;

            PelmeviaLogger.Log(WtLogLevel.Info, "Database Name: " + WtDbConnectionMgr.DatabaseName);
            PelmeviaLogger.Log(WtLogLevel.Info, "Server: " + sServer);
            PelmeviaLogger.Log(WtLogLevel.Info, "Database Login: " + sUser);
            PelmeviaLogger.Log(WtLogLevel.Info, "ANSI Warning: " + WtDbConnectionMgr.SetAnsiWarningOn.ToString());

            // Only SqlException is retried, up to five attempts in all. A wrong database version,
            // a missing globals row or any other exception sets nTries to 5 and stops at once.
            int nTries = 0;
            while (nTries < 5 && !bResult)
            {
                try
                {
                    WtGlobals globals = new WtGlobals();
                    globals.AddKeyField("sys_id");
                    globals.SysId = 1;
                    // Retrieve is the first real database access in this method, so connection
                    // failures surface here as SqlException and are retried by the loop.
                    if (globals.Retrieve())
                    {
                        PelmeviaLogger.Log(WtLogLevel.Info, "Connected To Database");
                        string sDbVersion = globals.SysDbVersion;
                        // The version is compared on its first three characters, so "6.1.2" passes
                        // as "6.1". A value shorter than three characters makes Substring throw,
                        // which ends the loop as a non-SQL error.
                        string sShortVersion = sDbVersion.Substring(0, 3);
                        if (sShortVersion == "6.1")
                        {
                            PelmeviaLogger.Log(WtLogLevel.Info, "Database Version " + sShortVersion);
                            bResult = true;
                        }
                        else
                        {
                            PelmeviaLogger.Log(WtLogLevel.Info, "Database Version Incorrect. The database is version " + sDbVersion + " and the bioutility is looking for version 6.1.");
                            nTries = 5;
                            bResult = false;
                        }
                    }
                    else
                    {
                        PelmeviaLogger.Log(WtLogLevel.Fatal, "Unable to access database: Failed to retrieve globals.");
                        nTries = 5;
                        bResult = false;
                    }
                }
                catch (System.Data.SqlClient.SqlException ex)
                {
                    PelmeviaLogger.Log(WtLogLevel.Fatal, "Unable to access database: " + ex.Message);
                    bResult = false;
                    nTries++;
                }
                catch (Exception ex)
                {
                    PelmeviaLogger.Log(WtLogLevel.Fatal, "Unable to access database: " + ex.ToString());
                    nTries = 5;
                    bResult = false;
                }
            }

            WtDbConnectionMgr.SetLogger(new PelmeviaLoggerDelegate(PelmeviaLogger.Log));
            return bResult;
        }

        /// <summary>
        /// Creates the remoting proxy to the time service once and caches it in the shared
        /// m_RemoteObject, then asks IsServiceUp. Returns false when the proxy cannot be made or
        /// the call throws.
        /// </summary>
        private bool InitializeService()
        {
            bool bResult = false;
            PelmeviaLogger.Log(WtLogLevel.Debug, "** InitializeService **");
            PelmeviaLogger.Log(WtLogLevel.Debug, "Service Server: " + global::PelmeviaTime.Members.m_sServer);
            PelmeviaLogger.Log(WtLogLevel.Debug, "Service Port: " + global::PelmeviaTime.Members.m_nPort.ToString());

            // An existing proxy is reused, so only the first call, or a call after a failed
            // IsServiceUp, builds a new one.
            if (global::PelmeviaTime.Members.m_RemoteObject == null)
            {
                try
                {
                    global::PelmeviaTime.Members.m_RemoteObject = (PelmeviaTimeRemoteInterface)Activator.GetObject(typeof(PelmeviaTimeRemoteInterface),
                        string.Format("tcp://{0}:{1}/PelmeviaTimeRemote", global::PelmeviaTime.Members.m_sServer.Trim(), global::PelmeviaTime.Members.m_nPort));
                }
                catch
                {
                    global::PelmeviaTime.Members.m_RemoteObject = null;
                    PelmeviaLogger.Log(WtLogLevel.Error, "Exception Connecting to RemoteObject");
                }
            }

            if (global::PelmeviaTime.Members.m_RemoteObject != null)
            {
                try
                {
                    bResult = global::PelmeviaTime.Members.m_RemoteObject.IsServiceUp();
                }
                catch
                {
                    // A failed call drops the cached proxy so the next call builds a new one.
                    global::PelmeviaTime.Members.m_RemoteObject = null;
                    PelmeviaLogger.Log(WtLogLevel.Error, "Exception calling IsServiceUp");
                }
            }
            else
            {
                bResult = false;
                PelmeviaLogger.Log(WtLogLevel.Error, "Remote Server is NULL (Initilize Service)");
            }
            return bResult;
        }

        /// <summary>
        /// Makes sure every badge with a finger_index 0 row also has the finger_index -1 header
        /// row, copying the user fields from the print row. The fingerprint count and
        /// NewFingerprint both rely on the header, so this runs before the grid is loaded. All
        /// inserts share one transaction and roll back together on any error.
        /// </summary>
        private void ConvertOldData()
        {
            SqlConnection dbCon = null;
            SqlTransaction dbTran = null;
            // One timestamp is taken for the whole run, so every header row added in this pass
            // gets the same Lastupdated value.
            DateTime dtNow = DateTime.Now;

            try
            {
                dbCon = WtDbConnectionMgr.GetSqlConnection();
                dbTran = dbCon.BeginTransaction();

                WtBioFingerPrints first = new WtBioFingerPrints();
                // With finger_index as the only key, this returns the index-0 row of every badge
                // in the table.
                first.AddKeyField("finger_index");
                first.FingerIndex = 0;
                WtBioFingerPrints[] firstrows = first.RetrieveArray(dbCon, dbTran);

                foreach (WtBioFingerPrints f in firstrows)
                {
                    WtBioFingerPrints userrow = new WtBioFingerPrints();
                    userrow.AddKeyField("badge_no");
                    userrow.BadgeNo = f.BadgeNo;
                    userrow.AddKeyField("finger_index");
                    userrow.FingerIndex = -1;

                    if (!userrow.Retrieve(dbCon, dbTran))
                    {
                        WtBioFingerPrints newrow = new WtBioFingerPrints();
                        newrow.BadgeNo = f.BadgeNo;
                        newrow.FingerIndex = -1;
                        newrow.Lastupdated = dtNow;
                        newrow.Password = f.Password;
                        newrow.Privilege = f.Privilege;
                        newrow.UserEnabled = f.UserEnabled;
                        newrow.UserName = f.UserName;
                        newrow.Insert(dbCon, dbTran);
                    }
                }
                dbTran.Commit();
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
                dbTran.Rollback();
            }
            catch (Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
                dbTran.Rollback();
            }
            finally
            {
                if (dbCon != null)
                    dbCon.Close();
            }
        }

        /// <summary>
        /// Nothing here cancels closing, so the window closes even while the edit panel holds
        /// unsaved changes.
        /// </summary>
        private void FrmMain_Closing(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Imports punches from a file the user picks, using UsbData.ProcessFile. It shows the
        /// record totals under a heading chosen by the result code, then writes any error items to
        /// a text file and opens it.
        /// </summary>
        private void btnImport_Click(object sender, System.EventArgs e)
        {
            UsbData usbData = new UsbData();
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.AddExtension = false;
            dlg.Filter = "B1000 Punch File (*.dat)|*.dat|All files (*.*)|*.*";
            dlg.RestoreDirectory = true;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // If ProcessFile throws, the finally block still restores the cursor, and the
                // exception leaves this handler.
                UsbData.ErrorCodes result = UsbData.ErrorCodes.NoError;
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    result = usbData.ProcessFile(dlg.FileName);
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }

                StringBuilder sMessage = new StringBuilder();
                sMessage.Append(string.Format("\n\nNumber of records in file: {0}\n", usbData.TotalRecords));
                sMessage.Append(string.Format("Number of records inserted: {0}\n", usbData.TotalInserted));
                sMessage.Append(string.Format("Number of records in Error: {0}\n", usbData.TotalErrors));

                switch (result)
                {
                    case UsbData.ErrorCodes.NoError:
                        // Inserting at position 0 puts the heading before the totals, for example
                        // "Punches Imported Successfully: " followed by the three counts.
                        sMessage.Insert(0, "Punches Imported Successfully: ");
                        MessageBox.Show(sMessage.ToString(), dlg.FileName,
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;
                    case UsbData.ErrorCodes.FileNotFound:
                        MessageBox.Show("Import file note found: " + dlg.FileName, "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    // These three outcomes share one warning message; the details come from
                    // ErrorItems below.
                    case UsbData.ErrorCodes.CompletedWithErrors:
                    case UsbData.ErrorCodes.DuplicateRecord:
                    case UsbData.ErrorCodes.DatabaseInsertError:
                        sMessage.Insert(0, "Punches Imported With Errors: ");
                        sMessage.Append("\n\nClick OK to view error details");
                        MessageBox.Show(sMessage.ToString(), dlg.FileName,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case UsbData.ErrorCodes.ErrorReadingFile:
                        MessageBox.Show("Error Reading File: " + dlg.FileName, "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(result.ToString(), "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }

                if (usbData.ErrorItems.Count > 0)
                {
                    try
                    {
                        // The file is written to the current working directory and replaced on
                        // every import that has errors. Process.Start opens it with the program
                        // tied to .txt files.
                        StreamWriter writer = new StreamWriter("ImportErrors.txt");
                        writer.WriteLine("**** S T A R T   O F    F I L E *****");
                        writer.WriteLine(DateTime.Now.ToLongTimeString());
                        foreach (string sError in usbData.ErrorItems)
                        {
                            writer.WriteLine(sError);
                        }
                        writer.WriteLine("**** E N D   O F    F I L E *****");
                        writer.Close();
                        Process.Start("ImportErrors.txt");
                    }
                    catch (Exception ex)
                    {
                        PelmeviaLogger.Log(WtLogLevel.Error, "Error writing file ImportErrors.txt");
                        PelmeviaLogger.Log(WtLogLevel.Error, ex.ToString());
                        MessageBox.Show("Unable to write errors to file: ImportErrors.txt", this.Text,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Close ends the main form, and Application.Exit then closes any other open windows, such
        /// as the touch prompt.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            Close();
            Application.Exit();
        }

        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            // Drops the edits by filling the fields again from the selected row.
            SetDirty(false);
            OnSelectionChanged();
        }

        private void btnApply_Click(object sender, System.EventArgs e)
        {
            OnApplyChanges();
            // Clearing the dirty flag first enables the grid and toolbar again before the reload.
            // The flag is cleared even when saving failed.
            SetDirty(false);
            LoadEmployees();
        }

        private void toolStripButton1_Click(object sender, System.EventArgs e)
        {
            LoadEmployees();
        }

        /// <summary>
        /// Transfer to and from clocks happens inside ClockEmployeeSetup; the list is reloaded only
        /// when that dialog returns OK.
        /// </summary>
        private void toolStripButton_UpdateClock_Click(object sender, System.EventArgs e)
        {
            ClockEmployeeSetup dlg = new ClockEmployeeSetup();
            if (dlg.ShowDialog().Equals(DialogResult.OK))
            {
                LoadEmployees();
            }
        }

        /// <summary>
        /// Creates a header row from the values entered in the NewEmployee dialog. The return code
        /// from NewUser picks the message, and the list is reloaded only on success.
        /// </summary>
        private void toolStripButtonAddUser_Click(object sender, System.EventArgs e)
        {
            NewEmployee dlg = new NewEmployee();
            if (dlg.ShowDialog().Equals(DialogResult.OK))
            {
                int nRetVal = NewUser(dlg.Badge, dlg.EmpName, dlg.Password, dlg.UserPrivilege);

                if (nRetVal >= 0)
                {
                    MessageBox.Show("User successfully created.", this.Text, 
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    LoadEmployees();
                }
                else
                {
                    if (nRetVal == -1)
                    {
                        MessageBox.Show("The badge number you entered already exists. Biometric badge" +
                            " numbers are numeric only so leading zeros will be ignored (00123 = 123)", this.Text,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("There was an error creating a new bioclock user.", this.Text,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void toolStripButtonDeleteUser_Click(object sender, EventArgs e)
        {
            try
            {
                // Deletion needs exactly one selected record row. Otherwise the handler does
                // nothing and shows no message.
                if (gridEX1.SelectedItems.Count == 1)
                {
                    GridEXRow row = gridEX1.SelectedItems[0].GetRow();
                    if (row.RowType == RowType.Record)
                    {
                        int nBadge = (int)row.Cells["badge_no"].Value;
                        if (DeleteUser(nBadge))
                        {
                            MessageBox.Show("User successfully deleted.", this.Text,
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            LoadEmployees();
                            // Clearing the flag after the reload turns off Apply and Cancel and
                            // enables the grid and toolbar again.
                            SetDirty(false);
                        }
                        else
                        {
                            MessageBox.Show("Failed to delete the selected user.", this.Text,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
            }
        }

        private void toolStripButton_ClearFingerprints_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike Delete User, this handler warns when no single row is selected.
                if (gridEX1.SelectedItems.Count == 1)
                {       
                    GridEXRow row = gridEX1.SelectedItems[0].GetRow();
                    if (row.RowType == RowType.Record)
                    {
                        int nBadge = (int)row.Cells["badge_no"].Value;
                        if (ClearFingerprints(nBadge))
                        {
                            MessageBox.Show("Successfully deleted all fingerprints of the selected user.", this.Text,
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            LoadEmployees();
                        }
                        else
                        {
                            MessageBox.Show("Failed to delete all fingerprints for the selected user.", this.Text,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Please select a user from the list.", this.Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
            catch (Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
            }
        }

        /// <summary>
        /// Fills the edit panel from the selected grid line and decides whether Delete User is
        /// enabled. When the grid has no rows, the panel is disabled and blanked.
        /// </summary>
        private void OnSelectionChanged()
        {
            try
            {
                GridEXRow[] rows = gridEX1.GetRows();
                if (rows.Length == 0)
                {
                    groupBox2.Enabled = false;
                    txtBadge.Text = "";
                    txtFingers.Text = "";
                    TxtClockUserName.Text = "";
                    TxtPassword.Text = "";
                    CboPrivilege.SelectedIndex = 0;
                }
                else
                    groupBox2.Enabled = true;

                if (gridEX1.SelectedItems.Count == 1)
                {
                    GridEXRow row = gridEX1.SelectedItems[0].GetRow();
                    if (row != null && row.RowType == RowType.Record)
                    {
                        // While locked, filling the fields below still sets m_bDirty through their
                        // change events, but OnSetDirtyBit leaves the buttons, grid and toolbar
                        // alone. The SetDirty(false) after unlocking then clears the flag.
                        LockDirtyBitRefresh(true);
                        txtBadge.Text = ((int)row.Cells["badge_no"].Value).ToString();
                        TxtClockUserName.Text = (string)row.Cells["user_name"].Value;
                        // The grid holds the encrypted password, and the text box shows it
                        // decrypted. OnApplyChanges encrypts it again on save.
                        TxtPassword.Text = PelmeviaCrypt.Decrypt((string)row.Cells["password"].Value);//For Compatibility

                        // The privilege column holds the text made by BuildCaseSelect, so it is
                        // matched back to the combo by exact text. The names in LoadPrivileges
                        // must equal the htRights values word for word, otherwise the combo falls
                        // back to index 0, Punch Only.
                        int index = CboPrivilege.FindStringExact((string)row.Cells["privilege"].Value);
                        CboPrivilege.SelectedIndex = index >= 0 ? index : 0;

                        txtFingers.Text = ((int)row.Cells["no_fingerprints"].Value).ToString();


                        

                        WtEmployee emp = new WtEmployee();
                        emp.AddKeyField("badge_no");
                        // WtEmployee.BadgeNo takes the text form of the number, so badge 123
                        // matches an employee with badge "123" but not one with "00123".
                        emp.BadgeNo = txtBadge.Text;
                        emp.AddKeyField("record_status");
                        emp.RecordStatus = 1;
                        // The delete button is enabled only when no active employee (record_status
                        // 1) has this badge, so users still in the employee list cannot be
                        // removed.
                        toolStripButtonDeleteUser.Enabled = false;
                        if(!emp.Retrieve())
                        {
                            toolStripButtonDeleteUser.Enabled = true;
                        }

                        LockDirtyBitRefresh(false);
                        SetDirty(false);
                    }
                }
            }
            catch (Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
            }

        }

        private void gridEX1_SelectionChanged(object sender, System.EventArgs e)
        {
            OnSelectionChanged();
        }

        /// <summary>
        /// The single place the flag changes. Every change goes through OnSetDirtyBit, so the Apply
        /// and Cancel buttons and the grid and toolbar lock always follow the flag unless refresh
        /// is locked.
        /// </summary>
        private void SetDirty(bool bDirty)
        {           
            m_bDirty = bDirty;
            OnSetDirtyBit();
        }

        private void LockDirtyBitRefresh(bool bLock)
        {
            //Used so that the OnTextBox changed events do  not change the dirty bit.
            m_bDirtyRefreshLock = bLock;
        }

        private void OnSetDirtyBit()
        {
            if (!m_bDirtyRefreshLock)
            {
                btnApply.Enabled = m_bDirty;
                buttonCancel.Enabled = m_bDirty;
                // While there are unsaved edits the grid and toolbar are disabled, so the
                // selection cannot move off the record being edited until Apply or Cancel is
                // pressed.
                this.gridEX1.Enabled = !m_bDirty;
                this.toolStrip1.Enabled = !m_bDirty;
            }
        }

        private bool IsDirty()
        {
            return m_bDirty;
        }

        /// <summary>
        /// Each of these three handlers marks the panel dirty on any change, including changes made
        /// by code. OnSelectionChanged locks the refresh while it fills the fields.
        /// </summary>
        private void TxtClockUserName_TextChanged(object sender, System.EventArgs e)
        {
            SetDirty(true);
        }

        private void TxtPassword_TextChanged(object sender, System.EventArgs e)
        {
            SetDirty(true);
        }

        private void CboPrivilege_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetDirty(true);
        }

        /// <summary>
        /// Sets up the reader engine. m_bHampster only records that InitEngine returned 0 or that
        /// the engine was already active. btnCapture_Click checks EngineValid again before
        /// enrolling. A second call skips InitEngine when the engine is already active.
        /// </summary>
        private void HampsterInit()
        {
            long ret = 0;
            m_bHampster = false;
            axZKFPEngX.SensorIndex = 0;
            // EnrollCount is the number of captures that make up one enrollment.
            axZKFPEngX.EnrollCount = 2;
            string directory = System.Windows.Forms.Application.StartupPath;
            // The registration and verification template files are placed in the program's startup
            // folder.
            axZKFPEngX.RegTplFileName = directory + "\\RegPrint.txt";
            axZKFPEngX.Threshold = 10;
            axZKFPEngX.VerTplFileName = directory + "\\VerPrint.txt";


            try
            {
                if (!axZKFPEngX.Active)
                {
                    ret = axZKFPEngX.InitEngine();
                }
                if (ret == 0)
                {
                    if (axZKFPEngX.EngineValid)
                    {
                        // This loop polls Active every millisecond on the UI thread and returns
                        // only once the engine reports active.
                        while (!axZKFPEngX.Active)
                        {
                            System.Threading.Thread.Sleep(1);
                        }
                        PelmeviaLogger.Log(WtLogLevel.Info, "Hampster awake");
                    }
                    m_bHampster = true;
                }
                else
                {
                    PelmeviaLogger.Log(WtLogLevel.Error, "Failed to Initalize Hampster: " + ret.ToString());
                }
            }
            catch (Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Error, "Exception Initalizing Hampster: " + ex.Message);
            }
        }

        /// <summary>
        /// Starts enrollment for the selected badge. It checks the ten-print limit, resets the
        /// engine, begins enrollment and capture, then shows the touch prompt. The result arrives
        /// later in axZKFPEngX_OnEnroll.
        /// </summary>
        private void btnCapture_Click(object sender, EventArgs e)
        {
            try
            {
                if (gridEX1.SelectedItems.Count == 1)
                {
                    GridEXRow row = gridEX1.SelectedItems[0].GetRow();
                    int nNoFingerprints = (int)row.Cells["no_fingerprints"].Value;
                    // The limit uses the count shown in the grid, which leaves out the header row.
                    if (nNoFingerprints >= 10)
                    {
                        MessageBox.Show("Only a maximum of 10 fingerprints can be registered per user.", this.Text,
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    if (axZKFPEngX.EngineValid)
                    {
                        // Any capture or enrollment still running is cancelled before a new one
                        // starts.
                        axZKFPEngX.CancelCapture();
                        axZKFPEngX.CancelEnroll();
                        // The prompt dialog is reused. Created is false once its window has been
                        // closed, so a new one is built then.
                        if (!m_dlgPress.Created)
                            m_dlgPress = new PressFinger();
                        // Enrollment begins before capture, so touches from here on count toward
                        // the EnrollCount captures set in HampsterInit.
                        axZKFPEngX.BeginEnroll();
                        axZKFPEngX.BeginCapture();
                        // Touches are counted from 1; axZKFPEngX_OnFingerLeaving shows the count
                        // and advances it.
                        m_dlgPress.m_nPressCount = 1;
                        m_dlgPress.lblTouch.Text = "Please touch the E100 with the finger you want to enroll. The fingerprint will be added to the selected employee. You will be asked to touch the fingerprint reader several times to make sure we have a good print.";
                        // Show rather than ShowDialog keeps the form responsive so the engine
                        // events can update the prompt while it is open.
                        m_dlgPress.Show();

                    }
                    else
                    {
                        MessageBox.Show("E100 Engine Not Valid", this.Text,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("A record must be selected. If no users on the list, add a new user first then add fingerprints to the newly added user.", this.Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error btnCapture_Click: " + ex.Message, this.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void axZKFPEngX_OnEnroll(object sender, AxZKFPEngXControl.IZKFPEngXEvents_OnEnrollEvent e)
        {
            // Layout is suspended for the whole handler and resumed in finally, so every path
            // calls ResumeLayout.
            this.SuspendLayout();
            try
            {
                m_dlgPress.Hide();
                if (e.actionResult)
                {
                    // The template is stored for the row selected when enrollment finishes, not
                    // the row selected when it began.
                    if (gridEX1.SelectedItems.Count == 1)
                    {
                        GridEXRow row = gridEX1.SelectedItems[0].GetRow();
                        if (row.RowType == RowType.Record)
                        {
                            int nBadge = (int)row.Cells["badge_no"].Value;
                            // The engine hands the template over as an object, and it is cast back
                            // to a byte array before it is stored.
                            object oTemplate = (object)e.aTemplate;
                            byte[] fingerdata = new byte[292];
                            fingerdata = (byte[])oTemplate;

                            NewFingerprint(nBadge, fingerdata);
                            // Reloading updates the fingerprint count shown in the grid and panel,
                            // which btnCapture_Click uses for the ten-print limit.
                            LoadEmployees();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please select a user from the list.", this.Text,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }                             
                else
                {
                    MessageBox.Show("Failed to enroll the fingerprint. Please try again.", this.Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception in axZKFPEngX_OnEnroll: " + ex.Message, this.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                PelmeviaLogger.Log(WtLogLevel.Error, "Exception in axZKFPEngX_OnEnroll: " + ex.Message);
                // The exception is thrown again after being shown and logged.
                throw ex;
            }
            finally
            {
                // The engine is left idle whether enrollment succeeded, failed or threw.
                axZKFPEngX.CancelCapture();
                axZKFPEngX.CancelEnroll();
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// Capture and enrollment are stopped before EndEngine shuts the engine down.
        /// </summary>
        private void CloseFingerEngine()
        {
            axZKFPEngX.CancelCapture();
            axZKFPEngX.CancelEnroll();
            axZKFPEngX.EndEngine();
        }

        private void axZKFPEngX_OnEnrollToFile(object sender, AxZKFPEngXControl.IZKFPEngXEvents_OnEnrollToFileEvent e)
        {

        }

        /// <summary>
        /// Handles a capture made outside enrollment. It stops further capture, looks up the
        /// template in the engine cache, compares it with m_aTemp through VerFinger, and shows
        /// Match or No Match.
        /// </summary>
        private void axZKFPEngX_OnCapture(object sender, AxZKFPEngXControl.IZKFPEngXEvents_OnCaptureEvent e)
        {
            axZKFPEngX.CancelCapture();
            int Quality = 8;
            int SNWord = 0;
            bool matched = false;
            axZKFPEngX.IdentificationInFPCacheDB(0, e.aTemplate, ref Quality, ref SNWord);
            bool verified = axZKFPEngX.VerFinger(ref e.aTemplate, m_aTemp, true, ref matched);
            if (verified)
            {
                MessageBox.Show("Match");
            }
            else
            {
                MessageBox.Show("No Match");
            }


        }

        private void axZKFPEngX_OnFeatureInfo(object sender, AxZKFPEngXControl.IZKFPEngXEvents_OnFeatureInfoEvent e)
        {
            // Any non-zero quality value counts as a bad touch, and the user is asked to press
            // again.
            if (e.aQuality != 0)
            {
                MessageBox.Show("Please place the same finger back onto the reader.", this.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
        }

        private void axZKFPEngX_OnFingerLeaving(object sender, System.EventArgs e)
        {
            //Tell the dialog to count the times a person puts his finger on the pad
            if (axZKFPEngX.IsRegister)
            {
                // This runs only while the engine is registering. It shows the current touch
                // number, then advances it.
                int nCount = m_dlgPress.m_nPressCount;
                // Example: with m_nPressCount set to 1 by btnCapture_Click, the first lift shows
                // "Touch #:1" and moves the count to 2.
                m_dlgPress.lblTouch.Text = "Please touch the E100 again. Touch #:" + nCount.ToString();
                m_dlgPress.m_nPressCount++;
            }

        }

        private void axZKFPEngX_OnFingerTouching(object sender, System.EventArgs e)
        {

        }

        private void TxtPassword_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // An empty password is allowed. Otherwise the text must parse as an Int32, and
                // setting e.Cancel keeps focus in the box until it does.
                if (TxtPassword.Text != "")
                {
                    System.Convert.ToInt32(TxtPassword.Text);
                }

            }
            catch (Exception)
            {
                e.Cancel = true;
                MessageBox.Show("Password must be numeric");
            }
        }

        /// <summary>
        /// Returns true only when s parses as an Int32. Empty, non-numeric and out-of-range values
        /// give false and are logged.
        /// </summary>
        private bool IsNumber(string s)
        {
            bool bIsNumber = false;
            try
            {
                // Example: "" and "12a" throw FormatException, and "99999999999" throws
                // OverflowException; both are caught below, and the method returns false.
                System.Convert.ToInt32(s);
                bIsNumber = true;
            }
            catch (System.FormatException ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
            }
            catch (Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
            }

            return bIsNumber;
        }

        /// <summary>
        /// Rewrites stored passwords that were encrypted more than once so each is encrypted
        /// exactly once, all inside one transaction.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            SqlConnection dbCon = null;
            SqlTransaction dbTran = null;

            try
            {
                dbCon = WtDbConnectionMgr.GetSqlConnection();
                dbTran = dbCon.BeginTransaction();

                WtSqlSelect select = new WtSqlSelect();
                select.AddFromTable("bioscan_fingerprints");
                select.AddSelectColumn("badge_no");
                select.AddSelectColumn("password");
                select.AddWhereCriteria("password is not null and password <> ''");
                // The passwords are read on the same connection and transaction that the updates
                // below use.
                WtSqlResults results = select.ExecuteSql(dbCon, dbTran);

                for (int i = 0; i < results.GetRowCount();i++)
                {
                    string sPassword = results.GetValueAsString("password",i);
                    string sBadgeNo = results.GetValueAsString("badge_no", i);

                    string newPass = sPassword;
                    // dec counts the decryption passes needed before the value parses as an Int32.
                    // Example: a password encrypted three times gives dec 3 and is rewritten
                    // encrypted once. With dec 0 or 1 the stored value is left as it is.
                    int dec = 0;
                    while (!IsNumber(newPass))
                    {
                        newPass = PelmeviaCrypt.Decrypt(newPass);
                        dec++;
                    }
                    if (dec > 1)
                    {
                        // sPassword now holds the value encrypted exactly once, and that value is
                        // written back.
                        sPassword = PelmeviaCrypt.Encrypt(newPass);

                        try
                        {
                            WtBioFingerPrints row = new WtBioFingerPrints();
                            row.AddKeyField("badge_no");
                            row.BadgeNo = Convert.ToInt32(sBadgeNo);
                            row.AddKeyField("finger_index");
                            row.FingerIndex = -1;
                            // The header row is fetched only to confirm that it exists; badges
                            // without one are not rewritten.
                            if (row.Retrieve(dbCon, dbTran))
                            {
                                WtBioFingerPrints update = new WtBioFingerPrints();
                                update.AddKeyField("badge_no");
                                update.BadgeNo = Convert.ToInt32(sBadgeNo);
                                // badge_no only selects the rows here; clearing its dirty flag
                                // keeps it out of the SET list. The update is keyed on badge_no
                                // alone, so every row of the badge gets the new password.
                                update.ClearDirty("badge_no");
                                update.Password = sPassword;
                                update.Lastupdated = DateTime.Now;
                                update.Update(dbCon, dbTran);
                            }
                        }
                        catch (Exception ex1)
                        {
                            MessageBox.Show(ex1.Message);
                            dbTran.Rollback();
                        }
                    }
                }
                dbTran.Commit();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                dbTran.Rollback();
            }
            finally
            {
                if (dbCon != null)
                    dbCon.Close();
            }
        }
        #endregion

        /// <summary>
        /// Sets the toolbar buttons from reader state and grid contents. LoadEmployees calls it
        /// after each reload.
        /// </summary>
        private void RefreshToolbarState()
        {
            bool bValidGrid = false;
            try
            {
                GridEXRow[] rows = gridEX1.GetRows();
                if (rows != null && rows.Length > 0)
                    bValidGrid = true;
            }
            catch(Exception)
            { }
            // The fingerprint button follows engine start-up, while clear and refresh need at
            // least one row. An exception from GetRows counts as an empty grid.
            toolStripButton_AddFingerprint.Enabled = (m_bHampster);
            toolStripButton_ClearFingerprints.Enabled = bValidGrid;
            toolStripButton1.Enabled = bValidGrid;
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // The help handler does not read its arguments, so nulls are passed.
            FrmMain_HelpRequested(null, null);
        }

        /// <summary>
        /// Opens topic 2 from the help file that FrmMain_HelpRequested's caller chain set up
        /// through PelmeviaHelp.Initialize in FrmMain_Load.
        /// </summary>
        private void FrmMain_HelpRequested( object sender, HelpEventArgs hlpevent )
        {
            PelmeviaHelp.ShowHelpTopic(2);
        }

        /// <summary>
        /// Lets the user pick, from clocks with clock_type 2, those the selected badge is excluded
        /// from, then rewrites bioclock_exclusions for that badge. It acts only when exactly one
        /// row is selected.
        /// </summary>
        private void toolStripButton_Exclude_Click(object sender, EventArgs e)
        {
            if (gridEX1.SelectedItems.Count == 1)
            {
                GridEXRow row = gridEX1.SelectedItems[0].GetRow();
                int nBadge = (int)row.Cells["badge_no"].Value;

                WtSqlSelect select = new WtSqlSelect();
                select.AddFromTable("bioclock_exclusions");
                select.AddSelectColumn("clock_ip");
                select.AddWhereCriteria("badge_no", "=", nBadge.ToString(), true);
                // Existing exclusions for the badge are read as clock IP addresses.
                WtSqlResults results = select.ExecuteSql();
                
                WtViewClocks biotable = new WtViewClocks();
                biotable.AddKeyField("clock_type");
                // Only clocks whose clock_type is 2 are offered.
                biotable.ClockType = 2;
                WtViewClocks[] bioclocks = biotable.RetrieveArray();
                // The picker lists each clock as its description and IP address, and uses the
                // clock id as the item value.
                WtMultiPick p = new WtMultiPick();
                p.Icon = WtIcons.App;
                p.labelInstructions.Text = "Check the clocks this employee is excluded from.";
                foreach (WtViewClocks c in bioclocks)
                {
                    // Picker entries carry the clock id, while exclusions are stored by IP
                    // address; the id is mapped back to the IP below.
                    p.ListAvailable.Add(c.ClockDescription + " " + c.ClockIpAddress, c.ClockId);
                }

                //Select excluded;
                for (int i = 0; i < results.RowCount; i++)
                {
                    // Exclusions whose IP matches none of the listed clocks are not preselected,
                    // and the delete below removes them when OK is pressed.
                    string sIp = results.GetValueAsString("clock_ip", i);
                    foreach (WtViewClocks bioclock in bioclocks)
                    {
                        if (sIp == bioclock.ClockIpAddress)
                        {
                            p.ListSelected.Add(bioclock.ClockDescription + " " + bioclock.ClockIpAddress, bioclock.ClockId);
                            break;
                        }
                    }
                }

                //Show dialog
                if (p.ShowDialog() == DialogResult.OK)
                {
                    //apply changes;
                    WtSqlDelete delete = new WtSqlDelete();
                    // Saving replaces the exclusions of the badge: all its rows are deleted, then
                    // one row is inserted per checked clock.
                    delete.AddFromTable("bioclock_exclusions");
                    delete.SetTableName("bioclock_exclusions");
                    delete.AddWhereCriteria("badge_no", "=", nBadge.ToString());
                    // The delete and the inserts run as separate statements, without a shared
                    // transaction.
                    delete.ExecuteSql();

                    // The selected values are the clock ids added above, read back as ints.
                    foreach(int clockid in p.ListSelected.Values)
                    {
                        WtSqlInsert insert = new WtSqlInsert();
                        insert.AddFromTable("bioclock_exclusions");
                        insert.AddColumnValue("badge_no", nBadge.ToString());
                        insert.SetTableName("bioclock_exclusions");

                        foreach (WtViewClocks bioclock in bioclocks)
                        {
                            if (clockid == bioclock.ClockId)
                            {
                                insert.AddColumnValue("clock_ip", bioclock.ClockIpAddress);
                                insert.ExecuteSql();
                                break;
                            }
                        }

                    }
                }
            }
        }

    }

}
