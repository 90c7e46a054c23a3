/*
 * Edits one employee record in a tabbed dialog and writes it back, with its pay rate history,
 * pending notes, job rate rows and fingerprint rows, inside one SQL transaction. The caller passes
 * grid rows and a selected index. The Load event runs Setup, which fills the department, group,
 * security and time zone lists before LoadEmployee copies the record into the controls, because
 * those lists are matched by Id or display name. Almost every edit handler calls SetDirty(true) to
 * enable Save, and CheckDirty guards navigation and closing by offering to save first. Save
 * validates the controls in a fixed order, copies each accepted value into m_CurrentEmp and rolls
 * back at the first failure.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.SqlClient;
using Janus.Windows.GridEX;
using Pelmevia.Utility;
using Pelmevia;
using PelviRix;
using Pelmevia.Generated;
using Pelmevia.DataAccess;
using WtDualObject = Pelmevia.Utility.PelmeviaMembers.WtDualObject;
using WtTimeZoneInfo = Pelmevia.Utility.TimeZoneInfo;

namespace Pelmevia.NorlaNor {
	/// <summary>
	/// Holds a single employee in m_CurrentEmp at a time; LoadEmployee replaces that object and
	/// Save copies the controls back into it field by field.
	/// </summary>
	public class Employees : Form
	{
		#region Member Variables
		private TextBox tbEmployeeID;
		private TextBox tbLastName;
		private TextBox tbFirstName;
		private Label lbFirstName;
		private GroupBox gpSeperator;
		private TabPage tabManage;
		private TabPage tabPersonal;
		private TabPage tabNotes;
		private TextBox tbMiddle;
		private Button btnHelp;
		private Button btnClose;
		private TextBox tbBadge;
		private ComboBox cbDepartment;
		private ComboBox cbGroup;
		private ComboBox cbSupervisor;
		private TextBox tbOfficePhone;
		private RadioButton rbActive;
		private RadioButton rbInactive;
		private RadioButton rbLeave;
		private TextBox tbSSN;
		private Label lblSSN;
		private GroupBox gbDemo;
		private GroupBox gbContact;
		private Label lblBirthDate;
		private RadioButton rbMale;
		private RadioButton rbFemale;
		private RadioButton rbRaceWhite;
		private RadioButton rbRaceBlack;
		private RadioButton rbRaceHispanic;
		private RadioButton rbRaceIndian;
		private RadioButton rbRaceAsian;
		private RadioButton rbRaceIslander;
		private RadioButton rbRaceOther;
		private Label lblAddress;
		private TextBox tbAddress1;
		private TextBox tbAddress2;
		private TextBox tbCity;
		private TextBox tbState;
		private TextBox tbZip;
		private TextBox tbPhone;
		private TextBox tbEmail;
		private GroupBox gbNotes;
		private GroupBox gbEmergency;
		private ListBox lbNotes;
		private Button btnAddNote;
		private TabControl tabControl;
		private GroupBox gbDates;
		private GroupBox gbHR;
		private GroupBox gbStatus;
		private Label lblMiddle;
		private Label lblLastName;
		private Label lblEmployeeID;
		private Label lblNextReview;
		private Label lblEndDate;
		private Label lblStartDate;
		private Label lblOfficePhone;
		private Label lblSupervisor;
		private Label lblGroup;
		private Label lblDepartment;
		private Label lblBadgeNumber;
		private Label lblEMail;
		private Label lblPhone;
		private Label lblZip;
		private Label lblState;
		private Label lblCity;
		private RadioButton rbAlaskan;
		private TabPage tabPay;
		private GroupBox gbClass;
		private TextBox tbRate;
		private Label lblRate;
		private RadioButton rbSalaried;
		private RadioButton rbHourly;
		private Label lblRateEffective;
		private GroupBox gbType;
		private RadioButton rbPartTime;
		private RadioButton rbFullTime;
		private Label lblJob;
		private GroupBox groupBox1;
		private Button btnNewRate;
		private TextBox tbRateEffective;
		private GroupBox lblGender;
		private GroupBox lblRace;
		private ListView lvRateList;
		private Button btnRateDelete;
		private System.Windows.Forms.ToolStrip toolStrip;
private System.Windows.Forms.ToolStripButton toolButtonPrevious;
private System.Windows.Forms.ToolStripSplitButton toolNext;
		private Button btnSave;
		private ComboBox cbJobTitle;
		private TextBox tbCountry;
		private Label lblCountry;
		/// <summary>
		/// Mirrors the Save button's Enabled state; SetDirty is the only method that writes it, so
		/// the two cannot drift apart.
		/// </summary>
		private bool m_bDirty;
		/// <summary>
		/// Set by Save when the group picked in the combo differs from the group held on
		/// m_CurrentEmp; after commit it triggers the success message and, for an existing
		/// employee, the timecard group-change dialog, then it is reset to false.
		/// </summary>
		private bool m_bNewGroup;
		/// <summary>
		/// The record being edited. For a new employee it is the template object passed to the
		/// constructor; otherwise LoadEmployee builds a fresh object and retrieves it by emp_key.
		/// </summary>
		private WtEmployee m_CurrentEmp;
		/// <summary>
		/// Rows of the caller's employee grid, read only through their "emp_key", "emp_lname" and
		/// "emp_fname" cells; Setup and PopulateNextEmployee treat null as "no navigation".
		/// </summary>
		private GridEXRow[] m_EmployeeGridRows;
		/// <summary>
		/// One rate in the editing list. nRateId is the database id for rows loaded from
		/// rate_history and 0 for rates added in this session; Save does not use it, because it
		/// rewrites the whole history.
		/// </summary>
		private struct sRate {
			public int nRateId;
			public decimal dRate;
			public DateTime dtEffectiveDate;
		}
		/// <summary>
		/// Working copy of the rate history, kept in step with the rows of lvRateList; it is the
		/// only source ProcessEmpRateHistory writes from, so a rate removed here disappears from
		/// the database on save.
		/// </summary>
		private ArrayList m_Rates;
		/// <summary>
		/// Index into m_EmployeeGridRows of the employee shown; -1 from the constructor means a new
		/// employee, and the navigation handlers wrap it around both ends of the array.
		/// </summary>
		public int m_SelectedEmpIndex;
		/// <summary>
		/// A note typed in this session but not yet stored; the timestamp and author key are
		/// captured when the note is added, not when it is saved.
		/// </summary>
		private struct structNote
		{
			public string sNote;
			public DateTime dtTimeStamp;
			public int nAddedBy;
		};
		/// <summary>
		/// Pending notes for the shown employee. LoadEmployee creates a new list on each load and
		/// Save clears it only after commit, so after a failed save the same notes are inserted on
		/// the next attempt.
		/// </summary>
		private ArrayList m_NewNotes;
		private WtDateTimePicker dtStartDate;
		private WtDateTimePicker dtNextReview;
		private WtDateTimePicker dtEndDate;
		private WtDateTimePicker dtBirthDate;
		private System.Windows.Forms.RichTextBox tbContact;
		private System.Windows.Forms.ColumnHeader colDate;
		private System.Windows.Forms.ColumnHeader colRate;
		private System.Windows.Forms.ColumnHeader colOrder;
		private Label label1;
		private Label lblRateInfo;
		private TabPage tabSecurity;
		private Label label2;
		private CheckBox cbAllow;
		private GroupBox gbLogin;
		private ComboBox cbSecurity;
		private TextBox tbVerify;
		private Label lblVerifyPassword;
		private TextBox tbPassword;
		private Label lblPassword;
		private Label lblUserSecurity;
		private TextBox tbUserID;
		private Label lblUserID;
		private ComboBox cbTimeZones;
		private CheckBox cbNeverExport;
		private GroupBox gbTimeCard;
		private CheckBox cbEmployeeApproval;
		private CheckBox cbOvertimeApproval;
		private CheckBox cbManagerApproval;
		private System.Windows.Forms.Button btnClearPrints;
		private System.Windows.Forms.Label lblClearPrints;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private Container components = null;
		#endregion

		/// <summary>
		/// Disposes the component container on explicit disposal and then lets the base Form
		/// release the controls it owns.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
					components = null;
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Designer Generated Code

		/// <summary>
		/// Creates every control, places it on the tab pages and group boxes, and wires the change
		/// handlers that mark the form dirty. The date pickers start at DateTime(0), which equals
		/// DateTime.MinValue, the value Save reads as "no date". The rate list starts with one
		/// empty item that LoadEmployee clears.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Employees));
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabManage = new System.Windows.Forms.TabPage();
			this.cbTimeZones = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cbJobTitle = new System.Windows.Forms.ComboBox();
			this.lblJob = new System.Windows.Forms.Label();
			this.gbDates = new System.Windows.Forms.GroupBox();
			this.lblNextReview = new System.Windows.Forms.Label();
			this.lblEndDate = new System.Windows.Forms.Label();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.gbHR = new System.Windows.Forms.GroupBox();
			this.tbOfficePhone = new System.Windows.Forms.TextBox();
			this.lblOfficePhone = new System.Windows.Forms.Label();
			this.cbSupervisor = new System.Windows.Forms.ComboBox();
			this.lblSupervisor = new System.Windows.Forms.Label();
			this.cbGroup = new System.Windows.Forms.ComboBox();
			this.lblGroup = new System.Windows.Forms.Label();
			this.cbDepartment = new System.Windows.Forms.ComboBox();
			this.lblDepartment = new System.Windows.Forms.Label();
			this.tbBadge = new System.Windows.Forms.TextBox();
			this.lblBadgeNumber = new System.Windows.Forms.Label();
			this.gbStatus = new System.Windows.Forms.GroupBox();
			this.rbLeave = new System.Windows.Forms.RadioButton();
			this.rbInactive = new System.Windows.Forms.RadioButton();
			this.rbActive = new System.Windows.Forms.RadioButton();
			this.tabSecurity = new System.Windows.Forms.TabPage();
			this.lblClearPrints = new System.Windows.Forms.Label();
			this.btnClearPrints = new System.Windows.Forms.Button();
			this.gbTimeCard = new System.Windows.Forms.GroupBox();
			this.cbOvertimeApproval = new System.Windows.Forms.CheckBox();
			this.cbManagerApproval = new System.Windows.Forms.CheckBox();
			this.cbEmployeeApproval = new System.Windows.Forms.CheckBox();
			this.cbNeverExport = new System.Windows.Forms.CheckBox();
			this.cbAllow = new System.Windows.Forms.CheckBox();
			this.gbLogin = new System.Windows.Forms.GroupBox();
			this.cbSecurity = new System.Windows.Forms.ComboBox();
			this.tbVerify = new System.Windows.Forms.TextBox();
			this.lblVerifyPassword = new System.Windows.Forms.Label();
			this.tbPassword = new System.Windows.Forms.TextBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.lblUserSecurity = new System.Windows.Forms.Label();
			this.tbUserID = new System.Windows.Forms.TextBox();
			this.lblUserID = new System.Windows.Forms.Label();
			this.tabPay = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnRateDelete = new System.Windows.Forms.Button();
			this.lvRateList = new System.Windows.Forms.ListView();
			this.colOrder = new System.Windows.Forms.ColumnHeader();
			this.colDate = new System.Windows.Forms.ColumnHeader();
			this.colRate = new System.Windows.Forms.ColumnHeader();
			this.btnNewRate = new System.Windows.Forms.Button();
			this.gbType = new System.Windows.Forms.GroupBox();
			this.rbPartTime = new System.Windows.Forms.RadioButton();
			this.rbFullTime = new System.Windows.Forms.RadioButton();
			this.gbClass = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.lblRateInfo = new System.Windows.Forms.Label();
			this.tbRateEffective = new System.Windows.Forms.TextBox();
			this.lblRateEffective = new System.Windows.Forms.Label();
			this.tbRate = new System.Windows.Forms.TextBox();
			this.lblRate = new System.Windows.Forms.Label();
			this.rbSalaried = new System.Windows.Forms.RadioButton();
			this.rbHourly = new System.Windows.Forms.RadioButton();
			this.tabPersonal = new System.Windows.Forms.TabPage();
			this.gbContact = new System.Windows.Forms.GroupBox();
			this.tbCountry = new System.Windows.Forms.TextBox();
			this.lblCountry = new System.Windows.Forms.Label();
			this.tbEmail = new System.Windows.Forms.TextBox();
			this.tbPhone = new System.Windows.Forms.TextBox();
			this.tbZip = new System.Windows.Forms.TextBox();
			this.tbState = new System.Windows.Forms.TextBox();
			this.tbCity = new System.Windows.Forms.TextBox();
			this.lblEMail = new System.Windows.Forms.Label();
			this.lblPhone = new System.Windows.Forms.Label();
			this.lblZip = new System.Windows.Forms.Label();
			this.lblState = new System.Windows.Forms.Label();
			this.lblCity = new System.Windows.Forms.Label();
			this.tbAddress2 = new System.Windows.Forms.TextBox();
			this.tbAddress1 = new System.Windows.Forms.TextBox();
			this.lblAddress = new System.Windows.Forms.Label();
			this.gbDemo = new System.Windows.Forms.GroupBox();
			this.lblBirthDate = new System.Windows.Forms.Label();
			this.lblGender = new System.Windows.Forms.GroupBox();
			this.rbFemale = new System.Windows.Forms.RadioButton();
			this.rbMale = new System.Windows.Forms.RadioButton();
			this.lblRace = new System.Windows.Forms.GroupBox();
			this.rbAlaskan = new System.Windows.Forms.RadioButton();
			this.rbRaceOther = new System.Windows.Forms.RadioButton();
			this.rbRaceIslander = new System.Windows.Forms.RadioButton();
			this.rbRaceAsian = new System.Windows.Forms.RadioButton();
			this.rbRaceIndian = new System.Windows.Forms.RadioButton();
			this.rbRaceHispanic = new System.Windows.Forms.RadioButton();
			this.rbRaceBlack = new System.Windows.Forms.RadioButton();
			this.rbRaceWhite = new System.Windows.Forms.RadioButton();
			this.lblSSN = new System.Windows.Forms.Label();
			this.tbSSN = new System.Windows.Forms.TextBox();
			this.tabNotes = new System.Windows.Forms.TabPage();
			this.gbEmergency = new System.Windows.Forms.GroupBox();
			this.tbContact = new System.Windows.Forms.RichTextBox();
			this.gbNotes = new System.Windows.Forms.GroupBox();
			this.btnAddNote = new System.Windows.Forms.Button();
			this.lbNotes = new System.Windows.Forms.ListBox();
			this.tbMiddle = new System.Windows.Forms.TextBox();
			this.lblMiddle = new System.Windows.Forms.Label();
			this.tbFirstName = new System.Windows.Forms.TextBox();
			this.lbFirstName = new System.Windows.Forms.Label();
			this.tbLastName = new System.Windows.Forms.TextBox();
			this.lblLastName = new System.Windows.Forms.Label();
			this.tbEmployeeID = new System.Windows.Forms.TextBox();
			this.lblEmployeeID = new System.Windows.Forms.Label();
			this.btnHelp = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.gpSeperator = new System.Windows.Forms.GroupBox();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.toolButtonPrevious = new System.Windows.Forms.ToolStripButton();
			this.toolNext = new System.Windows.Forms.ToolStripSplitButton();
			this.btnSave = new System.Windows.Forms.Button();
			this.dtNextReview = new WtDateTimePicker();
			this.dtEndDate = new WtDateTimePicker();
			this.dtStartDate = new WtDateTimePicker();
			this.dtBirthDate = new WtDateTimePicker();
			this.tabControl.SuspendLayout();
			this.tabManage.SuspendLayout();
			this.gbDates.SuspendLayout();
			this.gbHR.SuspendLayout();
			this.gbStatus.SuspendLayout();
			this.tabSecurity.SuspendLayout();
			this.gbTimeCard.SuspendLayout();
			this.gbLogin.SuspendLayout();
			this.tabPay.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.gbType.SuspendLayout();
			this.gbClass.SuspendLayout();
			this.tabPersonal.SuspendLayout();
			this.gbContact.SuspendLayout();
			this.gbDemo.SuspendLayout();
			this.lblGender.SuspendLayout();
			this.lblRace.SuspendLayout();
			this.tabNotes.SuspendLayout();
			this.gbEmergency.SuspendLayout();
			this.gbNotes.SuspendLayout();
			this.toolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabManage);
			this.tabControl.Controls.Add(this.tabSecurity);
			this.tabControl.Controls.Add(this.tabPay);
			this.tabControl.Controls.Add(this.tabPersonal);
			this.tabControl.Controls.Add(this.tabNotes);
			this.tabControl.Location = new System.Drawing.Point(7, 103);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(456, 418);
			this.tabControl.TabIndex = 8;
			// 
			// tabManage
			// 
			this.tabManage.Controls.Add(this.cbTimeZones);
			this.tabManage.Controls.Add(this.label2);
			this.tabManage.Controls.Add(this.cbJobTitle);
			this.tabManage.Controls.Add(this.lblJob);
			this.tabManage.Controls.Add(this.gbDates);
			this.tabManage.Controls.Add(this.gbHR);
			this.tabManage.Controls.Add(this.gbStatus);
			this.tabManage.Location = new System.Drawing.Point(4, 22);
			this.tabManage.Name = "tabManage";
			this.tabManage.Size = new System.Drawing.Size(448, 392);
			this.tabManage.TabIndex = 0;
			this.tabManage.Text = "**Management";
			this.tabManage.UseVisualStyleBackColor = true;
			// 
			// cbTimeZones
			// 
			this.cbTimeZones.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbTimeZones.FormattingEnabled = true;
			this.cbTimeZones.Location = new System.Drawing.Point(16, 331);
			this.cbTimeZones.Name = "cbTimeZones";
			this.cbTimeZones.Size = new System.Drawing.Size(416, 21);
			this.cbTimeZones.TabIndex = 6;
			this.cbTimeZones.SelectedIndexChanged += new System.EventHandler(this.cbTimeZones_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(16, 315);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(89, 13);
			this.label2.TabIndex = 5;
			this.label2.Text = "Home Time Zone";
			// 
			// cbJobTitle
			// 
			this.cbJobTitle.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cbJobTitle.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cbJobTitle.FormattingEnabled = true;
			this.cbJobTitle.Location = new System.Drawing.Point(16, 291);
			this.cbJobTitle.MaxLength = 255;
			this.cbJobTitle.Name = "cbJobTitle";
			this.cbJobTitle.Size = new System.Drawing.Size(416, 21);
			this.cbJobTitle.TabIndex = 4;
			this.cbJobTitle.SelectedIndexChanged += new System.EventHandler(this.cbJobTitle_SelectedIndexChanged);
			this.cbJobTitle.Leave += new System.EventHandler(this.cbJobTitle_Leave);
			this.cbJobTitle.TextChanged += new System.EventHandler(this.cbJobTitle_TextChanged);
			// 
			// lblJob
			// 
			this.lblJob.AutoSize = true;
			this.lblJob.Location = new System.Drawing.Point(16, 275);
			this.lblJob.Name = "lblJob";
			this.lblJob.Size = new System.Drawing.Size(55, 13);
			this.lblJob.TabIndex = 3;
			this.lblJob.Text = "**Job Title";
			// 
			// gbDates
			// 
			this.gbDates.Controls.Add(this.dtNextReview);
			this.gbDates.Controls.Add(this.dtEndDate);
			this.gbDates.Controls.Add(this.dtStartDate);
			this.gbDates.Controls.Add(this.lblNextReview);
			this.gbDates.Controls.Add(this.lblEndDate);
			this.gbDates.Controls.Add(this.lblStartDate);
			this.gbDates.Location = new System.Drawing.Point(168, 8);
			this.gbDates.Name = "gbDates";
			this.gbDates.Size = new System.Drawing.Size(128, 168);
			this.gbDates.TabIndex = 1;
			this.gbDates.TabStop = false;
			this.gbDates.Text = "**Employment Dates";
			// 
			// lblNextReview
			// 
			this.lblNextReview.AutoSize = true;
			this.lblNextReview.Location = new System.Drawing.Point(11, 120);
			this.lblNextReview.Name = "lblNextReview";
			this.lblNextReview.Size = new System.Drawing.Size(79, 13);
			this.lblNextReview.TabIndex = 4;
			this.lblNextReview.Text = "**Next Review:";
			// 
			// lblEndDate
			// 
			this.lblEndDate.AutoSize = true;
			this.lblEndDate.Location = new System.Drawing.Point(11, 72);
			this.lblEndDate.Name = "lblEndDate";
			this.lblEndDate.Size = new System.Drawing.Size(63, 13);
			this.lblEndDate.TabIndex = 2;
			this.lblEndDate.Text = "**End Date:";
			// 
			// lblStartDate
			// 
			this.lblStartDate.AutoSize = true;
			this.lblStartDate.Location = new System.Drawing.Point(11, 24);
			this.lblStartDate.Name = "lblStartDate";
			this.lblStartDate.Size = new System.Drawing.Size(66, 13);
			this.lblStartDate.TabIndex = 0;
			this.lblStartDate.Text = "**Start Date:";
			// 
			// gbHR
			// 
			this.gbHR.Controls.Add(this.tbOfficePhone);
			this.gbHR.Controls.Add(this.lblOfficePhone);
			this.gbHR.Controls.Add(this.cbSupervisor);
			this.gbHR.Controls.Add(this.lblSupervisor);
			this.gbHR.Controls.Add(this.cbGroup);
			this.gbHR.Controls.Add(this.lblGroup);
			this.gbHR.Controls.Add(this.cbDepartment);
			this.gbHR.Controls.Add(this.lblDepartment);
			this.gbHR.Controls.Add(this.tbBadge);
			this.gbHR.Controls.Add(this.lblBadgeNumber);
			this.gbHR.Location = new System.Drawing.Point(8, 8);
			this.gbHR.Name = "gbHR";
			this.gbHR.Size = new System.Drawing.Size(152, 264);
			this.gbHR.TabIndex = 0;
			this.gbHR.TabStop = false;
			this.gbHR.Text = "** HR Information";
			// 
			// tbOfficePhone
			// 
			this.tbOfficePhone.Location = new System.Drawing.Point(8, 232);
			this.tbOfficePhone.MaxLength = 15;
			this.tbOfficePhone.Name = "tbOfficePhone";
			this.tbOfficePhone.Size = new System.Drawing.Size(136, 20);
			this.tbOfficePhone.TabIndex = 9;
			this.tbOfficePhone.TextChanged += new System.EventHandler(this.tbOfficePhone_TextChanged);
			// 
			// lblOfficePhone
			// 
			this.lblOfficePhone.AutoSize = true;
			this.lblOfficePhone.Location = new System.Drawing.Point(8, 216);
			this.lblOfficePhone.Name = "lblOfficePhone";
			this.lblOfficePhone.Size = new System.Drawing.Size(77, 13);
			this.lblOfficePhone.TabIndex = 8;
			this.lblOfficePhone.Text = "**Office Phone";
			// 
			// cbSupervisor
			// 
			this.cbSupervisor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSupervisor.Location = new System.Drawing.Point(8, 184);
			this.cbSupervisor.Name = "cbSupervisor";
			this.cbSupervisor.Size = new System.Drawing.Size(136, 21);
			this.cbSupervisor.TabIndex = 7;
			this.cbSupervisor.SelectedIndexChanged += new System.EventHandler(this.cbSupervisor_SelectedIndexChanged);
			// 
			// lblSupervisor
			// 
			this.lblSupervisor.AutoSize = true;
			this.lblSupervisor.Location = new System.Drawing.Point(8, 168);
			this.lblSupervisor.Name = "lblSupervisor";
			this.lblSupervisor.Size = new System.Drawing.Size(65, 13);
			this.lblSupervisor.TabIndex = 6;
			this.lblSupervisor.Text = "**Supervisor";
			// 
			// cbGroup
			// 
			this.cbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbGroup.Location = new System.Drawing.Point(8, 136);
			this.cbGroup.Name = "cbGroup";
			this.cbGroup.Size = new System.Drawing.Size(136, 21);
			this.cbGroup.TabIndex = 5;
			this.cbGroup.SelectedIndexChanged += new System.EventHandler(this.cbGroup_SelectedIndexChanged);
			// 
			// lblGroup
			// 
			this.lblGroup.AutoSize = true;
			this.lblGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblGroup.Location = new System.Drawing.Point(8, 120);
			this.lblGroup.Name = "lblGroup";
			this.lblGroup.Size = new System.Drawing.Size(55, 13);
			this.lblGroup.TabIndex = 4;
			this.lblGroup.Text = "**Group:";
			// 
			// cbDepartment
			// 
			this.cbDepartment.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cbDepartment.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cbDepartment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDepartment.Location = new System.Drawing.Point(8, 88);
			this.cbDepartment.Name = "cbDepartment";
			this.cbDepartment.Size = new System.Drawing.Size(136, 21);
			this.cbDepartment.TabIndex = 3;
			this.cbDepartment.SelectedIndexChanged += new System.EventHandler(this.cbDepartment_SelectedIndexChanged);
			// 
			// lblDepartment
			// 
			this.lblDepartment.AutoSize = true;
			this.lblDepartment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDepartment.Location = new System.Drawing.Point(8, 72);
			this.lblDepartment.Name = "lblDepartment";
			this.lblDepartment.Size = new System.Drawing.Size(86, 13);
			this.lblDepartment.TabIndex = 2;
			this.lblDepartment.Text = "**Department:";
			// 
			// tbBadge
			// 
			this.tbBadge.Location = new System.Drawing.Point(8, 40);
			this.tbBadge.MaxLength = 20;
			this.tbBadge.Name = "tbBadge";
			this.tbBadge.Size = new System.Drawing.Size(136, 20);
			this.tbBadge.TabIndex = 1;
			this.tbBadge.TextChanged += new System.EventHandler(this.tbBadge_TextChanged);
			this.tbBadge.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbBadge_KeyDown);
			// 
			// lblBadgeNumber
			// 
			this.lblBadgeNumber.AutoSize = true;
			this.lblBadgeNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBadgeNumber.Location = new System.Drawing.Point(8, 24);
			this.lblBadgeNumber.Name = "lblBadgeNumber";
			this.lblBadgeNumber.Size = new System.Drawing.Size(104, 13);
			this.lblBadgeNumber.TabIndex = 0;
			this.lblBadgeNumber.Text = "**Badge Number:";
			// 
			// gbStatus
			// 
			this.gbStatus.Controls.Add(this.rbLeave);
			this.gbStatus.Controls.Add(this.rbInactive);
			this.gbStatus.Controls.Add(this.rbActive);
			this.gbStatus.Location = new System.Drawing.Point(304, 8);
			this.gbStatus.Name = "gbStatus";
			this.gbStatus.Size = new System.Drawing.Size(128, 168);
			this.gbStatus.TabIndex = 2;
			this.gbStatus.TabStop = false;
			this.gbStatus.Text = "**Status";
			// 
			// rbLeave
			// 
			this.rbLeave.AutoSize = true;
			this.rbLeave.Location = new System.Drawing.Point(16, 106);
			this.rbLeave.Name = "rbLeave";
			this.rbLeave.Size = new System.Drawing.Size(63, 17);
			this.rbLeave.TabIndex = 2;
			this.rbLeave.Text = "**Leave";
			this.rbLeave.CheckedChanged += new System.EventHandler(this.rbLeave_CheckedChanged);
			// 
			// rbInactive
			// 
			this.rbInactive.AutoSize = true;
			this.rbInactive.Location = new System.Drawing.Point(16, 66);
			this.rbInactive.Name = "rbInactive";
			this.rbInactive.Size = new System.Drawing.Size(71, 17);
			this.rbInactive.TabIndex = 1;
			this.rbInactive.Text = "**Inactive";
			this.rbInactive.CheckedChanged += new System.EventHandler(this.rbInactive_CheckedChanged);
			// 
			// rbActive
			// 
			this.rbActive.AutoSize = true;
			this.rbActive.Location = new System.Drawing.Point(16, 26);
			this.rbActive.Name = "rbActive";
			this.rbActive.Size = new System.Drawing.Size(63, 17);
			this.rbActive.TabIndex = 0;
			this.rbActive.Text = "**Active";
			this.rbActive.CheckedChanged += new System.EventHandler(this.rbActive_CheckedChanged);
			// 
			// tabSecurity
			// 
			this.tabSecurity.Controls.Add(this.lblClearPrints);
			this.tabSecurity.Controls.Add(this.btnClearPrints);
			this.tabSecurity.Controls.Add(this.gbTimeCard);
			this.tabSecurity.Controls.Add(this.cbNeverExport);
			this.tabSecurity.Controls.Add(this.cbAllow);
			this.tabSecurity.Controls.Add(this.gbLogin);
			this.tabSecurity.Location = new System.Drawing.Point(4, 22);
			this.tabSecurity.Name = "tabSecurity";
			this.tabSecurity.Size = new System.Drawing.Size(448, 392);
			this.tabSecurity.TabIndex = 4;
			this.tabSecurity.Text = "Security";
			this.tabSecurity.UseVisualStyleBackColor = true;
			this.tabSecurity.Click += new System.EventHandler(this.tabSecurity_Click);
			// 
			// lblClearPrints
			// 
			this.lblClearPrints.Location = new System.Drawing.Point(89, 296);
			this.lblClearPrints.Name = "lblClearPrints";
			this.lblClearPrints.Size = new System.Drawing.Size(298, 22);
			this.lblClearPrints.TabIndex = 5;
			this.lblClearPrints.Text = "Click to clear all fingerprints for this employee.";
			// 
			// btnClearPrints
			// 
			this.btnClearPrints.Location = new System.Drawing.Point(10, 291);
			this.btnClearPrints.Name = "btnClearPrints";
			this.btnClearPrints.Size = new System.Drawing.Size(75, 23);
			this.btnClearPrints.TabIndex = 4;
			this.btnClearPrints.Text = "Clear Prints";
			this.btnClearPrints.UseVisualStyleBackColor = true;
			this.btnClearPrints.Click += new System.EventHandler(this.btnClearPrints_Click);
			// 
			// gbTimeCard
			// 
			this.gbTimeCard.Controls.Add(this.cbOvertimeApproval);
			this.gbTimeCard.Controls.Add(this.cbManagerApproval);
			this.gbTimeCard.Controls.Add(this.cbEmployeeApproval);
			this.gbTimeCard.Location = new System.Drawing.Point(10, 130);
			this.gbTimeCard.Name = "gbTimeCard";
			this.gbTimeCard.Size = new System.Drawing.Size(424, 100);
			this.gbTimeCard.TabIndex = 1;
			this.gbTimeCard.TabStop = false;
			this.gbTimeCard.Text = "Weekly Time Card Requires";
			// 
			// cbOvertimeApproval
			// 
			this.cbOvertimeApproval.AutoSize = true;
			this.cbOvertimeApproval.Location = new System.Drawing.Point(32, 73);
			this.cbOvertimeApproval.Name = "cbOvertimeApproval";
			this.cbOvertimeApproval.Size = new System.Drawing.Size(234, 17);
			this.cbOvertimeApproval.TabIndex = 2;
			this.cbOvertimeApproval.Text = "Approval Required Only If There Is Overtime";
			this.cbOvertimeApproval.UseVisualStyleBackColor = true;
			this.cbOvertimeApproval.CheckedChanged += new System.EventHandler(this.cbOvertimeApproval_CheckedChanged);
			// 
			// cbManagerApproval
			// 
			this.cbManagerApproval.AutoSize = true;
			this.cbManagerApproval.Location = new System.Drawing.Point(11, 49);
			this.cbManagerApproval.Name = "cbManagerApproval";
			this.cbManagerApproval.Size = new System.Drawing.Size(113, 17);
			this.cbManagerApproval.TabIndex = 1;
			this.cbManagerApproval.Text = "Manager Approval";
			this.cbManagerApproval.UseVisualStyleBackColor = true;
			this.cbManagerApproval.CheckedChanged += new System.EventHandler(this.cbManagerApproval_CheckedChanged);
			// 
			// cbEmployeeApproval
			// 
			this.cbEmployeeApproval.AutoSize = true;
			this.cbEmployeeApproval.Location = new System.Drawing.Point(11, 24);
			this.cbEmployeeApproval.Name = "cbEmployeeApproval";
			this.cbEmployeeApproval.Size = new System.Drawing.Size(117, 17);
			this.cbEmployeeApproval.TabIndex = 0;
			this.cbEmployeeApproval.Text = "Employee Approval";
			this.cbEmployeeApproval.UseVisualStyleBackColor = true;
			this.cbEmployeeApproval.CheckedChanged += new System.EventHandler(this.cbEmployeeApproval_CheckedChanged);
			// 
			// cbNeverExport
			// 
			this.cbNeverExport.AutoSize = true;
			this.cbNeverExport.Location = new System.Drawing.Point(10, 268);
			this.cbNeverExport.Name = "cbNeverExport";
			this.cbNeverExport.Size = new System.Drawing.Size(122, 17);
			this.cbNeverExport.TabIndex = 3;
			this.cbNeverExport.Text = "Never Export Payroll";
			this.cbNeverExport.CheckedChanged += new System.EventHandler(this.cbNeverExport_CheckedChanged);
			// 
			// cbAllow
			// 
			this.cbAllow.AutoSize = true;
			this.cbAllow.Location = new System.Drawing.Point(10, 245);
			this.cbAllow.Name = "cbAllow";
			this.cbAllow.Size = new System.Drawing.Size(262, 17);
			this.cbAllow.TabIndex = 2;
			this.cbAllow.Text = "Allow Punches From PCPunch or PelmeviaTime Web";
			this.cbAllow.CheckedChanged += new System.EventHandler(this.cbAllow_CheckedChanged);
			// 
			// gbLogin
			// 
			this.gbLogin.Controls.Add(this.cbSecurity);
			this.gbLogin.Controls.Add(this.tbVerify);
			this.gbLogin.Controls.Add(this.lblVerifyPassword);
			this.gbLogin.Controls.Add(this.tbPassword);
			this.gbLogin.Controls.Add(this.lblPassword);
			this.gbLogin.Controls.Add(this.lblUserSecurity);
			this.gbLogin.Controls.Add(this.tbUserID);
			this.gbLogin.Controls.Add(this.lblUserID);
			this.gbLogin.Location = new System.Drawing.Point(10, 15);
			this.gbLogin.Name = "gbLogin";
			this.gbLogin.Size = new System.Drawing.Size(424, 104);
			this.gbLogin.TabIndex = 0;
			this.gbLogin.TabStop = false;
			this.gbLogin.Text = "**Login";
			// 
			// cbSecurity
			// 
			this.cbSecurity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSecurity.Location = new System.Drawing.Point(224, 32);
			this.cbSecurity.Name = "cbSecurity";
			this.cbSecurity.Size = new System.Drawing.Size(160, 21);
			this.cbSecurity.TabIndex = 3;
			this.cbSecurity.SelectedIndexChanged += new System.EventHandler(this.cbSecurity_SelectedIndexChanged);
			// 
			// tbVerify
			// 
			this.tbVerify.Location = new System.Drawing.Point(224, 72);
			this.tbVerify.MaxLength = 20;
			this.tbVerify.Name = "tbVerify";
			this.tbVerify.PasswordChar = '*';
			this.tbVerify.Size = new System.Drawing.Size(160, 20);
			this.tbVerify.TabIndex = 7;
			this.tbVerify.TextChanged += new System.EventHandler(this.tbVerify_TextChanged);
			// 
			// lblVerifyPassword
			// 
			this.lblVerifyPassword.AutoSize = true;
			this.lblVerifyPassword.Location = new System.Drawing.Point(224, 56);
			this.lblVerifyPassword.Name = "lblVerifyPassword";
			this.lblVerifyPassword.Size = new System.Drawing.Size(90, 13);
			this.lblVerifyPassword.TabIndex = 6;
			this.lblVerifyPassword.Text = "**Verify Password";
			// 
			// tbPassword
			// 
			this.tbPassword.Location = new System.Drawing.Point(8, 72);
			this.tbPassword.MaxLength = 20;
			this.tbPassword.Name = "tbPassword";
			this.tbPassword.PasswordChar = '*';
			this.tbPassword.Size = new System.Drawing.Size(160, 20);
			this.tbPassword.TabIndex = 5;
			this.tbPassword.TextChanged += new System.EventHandler(this.tbPassword_TextChanged);
			// 
			// lblPassword
			// 
			this.lblPassword.AutoSize = true;
			this.lblPassword.Location = new System.Drawing.Point(8, 56);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(61, 13);
			this.lblPassword.TabIndex = 4;
			this.lblPassword.Text = "**Password";
			// 
			// lblUserSecurity
			// 
			this.lblUserSecurity.AutoSize = true;
			this.lblUserSecurity.Location = new System.Drawing.Point(224, 16);
			this.lblUserSecurity.Name = "lblUserSecurity";
			this.lblUserSecurity.Size = new System.Drawing.Size(82, 13);
			this.lblUserSecurity.TabIndex = 2;
			this.lblUserSecurity.Text = "**Security Level";
			// 
			// tbUserID
			// 
			this.tbUserID.Location = new System.Drawing.Point(8, 32);
			this.tbUserID.MaxLength = 20;
			this.tbUserID.Name = "tbUserID";
			this.tbUserID.Size = new System.Drawing.Size(160, 20);
			this.tbUserID.TabIndex = 1;
			this.tbUserID.TextChanged += new System.EventHandler(this.tbUserID_TextChanged);
			// 
			// lblUserID
			// 
			this.lblUserID.AutoSize = true;
			this.lblUserID.Location = new System.Drawing.Point(8, 16);
			this.lblUserID.Name = "lblUserID";
			this.lblUserID.Size = new System.Drawing.Size(43, 13);
			this.lblUserID.TabIndex = 0;
			this.lblUserID.Text = "**Name";
			// 
			// tabPay
			// 
			this.tabPay.Controls.Add(this.groupBox1);
			this.tabPay.Controls.Add(this.gbType);
			this.tabPay.Controls.Add(this.gbClass);
			this.tabPay.Location = new System.Drawing.Point(4, 22);
			this.tabPay.Name = "tabPay";
			this.tabPay.Size = new System.Drawing.Size(448, 392);
			this.tabPay.TabIndex = 3;
			this.tabPay.Text = "**Pay";
			this.tabPay.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btnRateDelete);
			this.groupBox1.Controls.Add(this.lvRateList);
			this.groupBox1.Controls.Add(this.btnNewRate);
			this.groupBox1.Location = new System.Drawing.Point(8, 176);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(424, 200);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "** Rate History";
			// 
			// btnRateDelete
			// 
			this.btnRateDelete.Location = new System.Drawing.Point(120, 168);
			this.btnRateDelete.Name = "btnRateDelete";
			this.btnRateDelete.Size = new System.Drawing.Size(96, 23);
			this.btnRateDelete.TabIndex = 1;
			this.btnRateDelete.Text = "**&Delete Rate";
			this.btnRateDelete.Click += new System.EventHandler(this.btnRateDelete_Click);
			// 
			// lvRateList
			// 
			this.lvRateList.AutoArrange = false;
			this.lvRateList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colOrder,
            this.colDate,
            this.colRate});
			this.lvRateList.FullRowSelect = true;
			this.lvRateList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvRateList.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem("")});
			this.lvRateList.Location = new System.Drawing.Point(8, 16);
			this.lvRateList.MultiSelect = false;
			this.lvRateList.Name = "lvRateList";
			this.lvRateList.Size = new System.Drawing.Size(408, 144);
			this.lvRateList.Sorting = System.Windows.Forms.SortOrder.Descending;
			this.lvRateList.TabIndex = 0;
			this.lvRateList.UseCompatibleStateImageBehavior = false;
			this.lvRateList.View = System.Windows.Forms.View.Details;
			this.lvRateList.SelectedIndexChanged += new System.EventHandler(this.lvRateList_SelectedIndexChanged);
			// 
			// colOrder
			// 
			this.colOrder.Text = "#";
			// 
			// colDate
			// 
			this.colDate.Text = "Effective Date";
			// 
			// colRate
			// 
			this.colRate.Text = "Rate";
			// 
			// btnNewRate
			// 
			this.btnNewRate.Location = new System.Drawing.Point(16, 168);
			this.btnNewRate.Name = "btnNewRate";
			this.btnNewRate.Size = new System.Drawing.Size(96, 23);
			this.btnNewRate.TabIndex = 0;
			this.btnNewRate.Text = "**New &Rate";
			this.btnNewRate.Click += new System.EventHandler(this.btnNewRate_Click);
			// 
			// gbType
			// 
			this.gbType.Controls.Add(this.rbPartTime);
			this.gbType.Controls.Add(this.rbFullTime);
			this.gbType.Location = new System.Drawing.Point(296, 8);
			this.gbType.Name = "gbType";
			this.gbType.Size = new System.Drawing.Size(136, 168);
			this.gbType.TabIndex = 2;
			this.gbType.TabStop = false;
			this.gbType.Text = "**Type";
			// 
			// rbPartTime
			// 
			this.rbPartTime.AutoSize = true;
			this.rbPartTime.Location = new System.Drawing.Point(16, 72);
			this.rbPartTime.Name = "rbPartTime";
			this.rbPartTime.Size = new System.Drawing.Size(78, 17);
			this.rbPartTime.TabIndex = 1;
			this.rbPartTime.Text = "**Part Time";
			this.rbPartTime.CheckedChanged += new System.EventHandler(this.rbPartTime_CheckedChanged_1);
			// 
			// rbFullTime
			// 
			this.rbFullTime.AutoSize = true;
			this.rbFullTime.Location = new System.Drawing.Point(16, 32);
			this.rbFullTime.Name = "rbFullTime";
			this.rbFullTime.Size = new System.Drawing.Size(75, 17);
			this.rbFullTime.TabIndex = 0;
			this.rbFullTime.Text = "**Full Time";
			this.rbFullTime.CheckedChanged += new System.EventHandler(this.rbFullTime_CheckedChanged_1);
			// 
			// gbClass
			// 
			this.gbClass.Controls.Add(this.label1);
			this.gbClass.Controls.Add(this.lblRateInfo);
			this.gbClass.Controls.Add(this.tbRateEffective);
			this.gbClass.Controls.Add(this.lblRateEffective);
			this.gbClass.Controls.Add(this.tbRate);
			this.gbClass.Controls.Add(this.lblRate);
			this.gbClass.Controls.Add(this.rbSalaried);
			this.gbClass.Controls.Add(this.rbHourly);
			this.gbClass.Location = new System.Drawing.Point(8, 8);
			this.gbClass.Name = "gbClass";
			this.gbClass.Size = new System.Drawing.Size(282, 168);
			this.gbClass.TabIndex = 0;
			this.gbClass.TabStop = false;
			this.gbClass.Text = "**Pay Class";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(150, 88);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(126, 68);
			this.label1.TabIndex = 7;
			this.label1.Text = "The current effective rate or salary for new time is shown here.";
			// 
			// lblRateInfo
			// 
			this.lblRateInfo.Location = new System.Drawing.Point(97, 18);
			this.lblRateInfo.Name = "lblRateInfo";
			this.lblRateInfo.Size = new System.Drawing.Size(179, 67);
			this.lblRateInfo.TabIndex = 6;
			this.lblRateInfo.Text = "Enter the hourly rate for this employee using the New Rate button below to be abl" +
				"e to calculate wages.";
			// 
			// tbRateEffective
			// 
			this.tbRateEffective.Location = new System.Drawing.Point(8, 136);
			this.tbRateEffective.Name = "tbRateEffective";
			this.tbRateEffective.ReadOnly = true;
			this.tbRateEffective.Size = new System.Drawing.Size(136, 20);
			this.tbRateEffective.TabIndex = 5;
			this.tbRateEffective.TabStop = false;
			// 
			// lblRateEffective
			// 
			this.lblRateEffective.AutoSize = true;
			this.lblRateEffective.Location = new System.Drawing.Point(8, 118);
			this.lblRateEffective.Name = "lblRateEffective";
			this.lblRateEffective.Size = new System.Drawing.Size(83, 13);
			this.lblRateEffective.TabIndex = 4;
			this.lblRateEffective.Text = "**Effective Date";
			// 
			// tbRate
			// 
			this.tbRate.Location = new System.Drawing.Point(8, 88);
			this.tbRate.Name = "tbRate";
			this.tbRate.ReadOnly = true;
			this.tbRate.Size = new System.Drawing.Size(136, 20);
			this.tbRate.TabIndex = 3;
			this.tbRate.TabStop = false;
			// 
			// lblRate
			// 
			this.lblRate.AutoSize = true;
			this.lblRate.Location = new System.Drawing.Point(8, 70);
			this.lblRate.Name = "lblRate";
			this.lblRate.Size = new System.Drawing.Size(71, 13);
			this.lblRate.TabIndex = 2;
			this.lblRate.Text = "**Hourly Rate";
			// 
			// rbSalaried
			// 
			this.rbSalaried.AutoSize = true;
			this.rbSalaried.Location = new System.Drawing.Point(8, 40);
			this.rbSalaried.Name = "rbSalaried";
			this.rbSalaried.Size = new System.Drawing.Size(71, 17);
			this.rbSalaried.TabIndex = 1;
			this.rbSalaried.Text = "**Salaried";
			this.rbSalaried.CheckedChanged += new System.EventHandler(this.rbSaleried_CheckedChanged);
			// 
			// rbHourly
			// 
			this.rbHourly.AutoSize = true;
			this.rbHourly.Location = new System.Drawing.Point(8, 16);
			this.rbHourly.Name = "rbHourly";
			this.rbHourly.Size = new System.Drawing.Size(63, 17);
			this.rbHourly.TabIndex = 0;
			this.rbHourly.Text = "**Hourly";
			this.rbHourly.CheckedChanged += new System.EventHandler(this.rbHourly_CheckedChanged);
			// 
			// tabPersonal
			// 
			this.tabPersonal.Controls.Add(this.gbContact);
			this.tabPersonal.Controls.Add(this.gbDemo);
			this.tabPersonal.Controls.Add(this.lblSSN);
			this.tabPersonal.Controls.Add(this.tbSSN);
			this.tabPersonal.Location = new System.Drawing.Point(4, 22);
			this.tabPersonal.Name = "tabPersonal";
			this.tabPersonal.Size = new System.Drawing.Size(448, 392);
			this.tabPersonal.TabIndex = 1;
			this.tabPersonal.Text = "**Personal";
			this.tabPersonal.UseVisualStyleBackColor = true;
			// 
			// gbContact
			// 
			this.gbContact.Controls.Add(this.tbCountry);
			this.gbContact.Controls.Add(this.lblCountry);
			this.gbContact.Controls.Add(this.tbEmail);
			this.gbContact.Controls.Add(this.tbPhone);
			this.gbContact.Controls.Add(this.tbZip);
			this.gbContact.Controls.Add(this.tbState);
			this.gbContact.Controls.Add(this.tbCity);
			this.gbContact.Controls.Add(this.lblEMail);
			this.gbContact.Controls.Add(this.lblPhone);
			this.gbContact.Controls.Add(this.lblZip);
			this.gbContact.Controls.Add(this.lblState);
			this.gbContact.Controls.Add(this.lblCity);
			this.gbContact.Controls.Add(this.tbAddress2);
			this.gbContact.Controls.Add(this.tbAddress1);
			this.gbContact.Controls.Add(this.lblAddress);
			this.gbContact.Location = new System.Drawing.Point(8, 56);
			this.gbContact.Name = "gbContact";
			this.gbContact.Size = new System.Drawing.Size(280, 320);
			this.gbContact.TabIndex = 2;
			this.gbContact.TabStop = false;
			this.gbContact.Text = "**Contact Information";
			// 
			// tbCountry
			// 
			this.tbCountry.Location = new System.Drawing.Point(8, 195);
			this.tbCountry.MaxLength = 40;
			this.tbCountry.Name = "tbCountry";
			this.tbCountry.Size = new System.Drawing.Size(264, 20);
			this.tbCountry.TabIndex = 9;
			// 
			// lblCountry
			// 
			this.lblCountry.AutoSize = true;
			this.lblCountry.Location = new System.Drawing.Point(8, 178);
			this.lblCountry.Name = "lblCountry";
			this.lblCountry.Size = new System.Drawing.Size(51, 13);
			this.lblCountry.TabIndex = 8;
			this.lblCountry.Text = "**Country";
			// 
			// tbEmail
			// 
			this.tbEmail.Location = new System.Drawing.Point(8, 283);
			this.tbEmail.MaxLength = 50;
			this.tbEmail.Name = "tbEmail";
			this.tbEmail.Size = new System.Drawing.Size(264, 20);
			this.tbEmail.TabIndex = 13;
			this.tbEmail.TextChanged += new System.EventHandler(this.tbEmail_TextChanged);
			// 
			// tbPhone
			// 
			this.tbPhone.Location = new System.Drawing.Point(8, 237);
			this.tbPhone.MaxLength = 20;
			this.tbPhone.Name = "tbPhone";
			this.tbPhone.Size = new System.Drawing.Size(264, 20);
			this.tbPhone.TabIndex = 11;
			this.tbPhone.TextChanged += new System.EventHandler(this.tbPhone_TextChanged);
			// 
			// tbZip
			// 
			this.tbZip.Location = new System.Drawing.Point(144, 152);
			this.tbZip.MaxLength = 10;
			this.tbZip.Name = "tbZip";
			this.tbZip.Size = new System.Drawing.Size(128, 20);
			this.tbZip.TabIndex = 7;
			this.tbZip.TextChanged += new System.EventHandler(this.tbZip_TextChanged);
			// 
			// tbState
			// 
			this.tbState.Location = new System.Drawing.Point(8, 152);
			this.tbState.MaxLength = 4;
			this.tbState.Name = "tbState";
			this.tbState.Size = new System.Drawing.Size(128, 20);
			this.tbState.TabIndex = 5;
			this.tbState.TextChanged += new System.EventHandler(this.tbState_TextChanged);
			// 
			// tbCity
			// 
			this.tbCity.Location = new System.Drawing.Point(8, 107);
			this.tbCity.MaxLength = 20;
			this.tbCity.Name = "tbCity";
			this.tbCity.Size = new System.Drawing.Size(264, 20);
			this.tbCity.TabIndex = 3;
			this.tbCity.TextChanged += new System.EventHandler(this.tbCity_TextChanged);
			// 
			// lblEMail
			// 
			this.lblEMail.AutoSize = true;
			this.lblEMail.Location = new System.Drawing.Point(8, 266);
			this.lblEMail.Name = "lblEMail";
			this.lblEMail.Size = new System.Drawing.Size(84, 13);
			this.lblEMail.TabIndex = 12;
			this.lblEMail.Text = "**e-Mail Address";
			// 
			// lblPhone
			// 
			this.lblPhone.AutoSize = true;
			this.lblPhone.Location = new System.Drawing.Point(8, 220);
			this.lblPhone.Name = "lblPhone";
			this.lblPhone.Size = new System.Drawing.Size(46, 13);
			this.lblPhone.TabIndex = 10;
			this.lblPhone.Text = "**Phone";
			// 
			// lblZip
			// 
			this.lblZip.AutoSize = true;
			this.lblZip.Location = new System.Drawing.Point(144, 135);
			this.lblZip.Name = "lblZip";
			this.lblZip.Size = new System.Drawing.Size(98, 13);
			this.lblZip.TabIndex = 6;
			this.lblZip.Text = "**Zip / Postal Code";
			// 
			// lblState
			// 
			this.lblState.AutoSize = true;
			this.lblState.Location = new System.Drawing.Point(8, 135);
			this.lblState.Name = "lblState";
			this.lblState.Size = new System.Drawing.Size(93, 13);
			this.lblState.TabIndex = 4;
			this.lblState.Text = "**State / Province";
			// 
			// lblCity
			// 
			this.lblCity.AutoSize = true;
			this.lblCity.Location = new System.Drawing.Point(8, 90);
			this.lblCity.Name = "lblCity";
			this.lblCity.Size = new System.Drawing.Size(32, 13);
			this.lblCity.TabIndex = 2;
			this.lblCity.Text = "**City";
			// 
			// tbAddress2
			// 
			this.tbAddress2.Location = new System.Drawing.Point(8, 62);
			this.tbAddress2.MaxLength = 40;
			this.tbAddress2.Name = "tbAddress2";
			this.tbAddress2.Size = new System.Drawing.Size(264, 20);
			this.tbAddress2.TabIndex = 1;
			this.tbAddress2.TextChanged += new System.EventHandler(this.tbAddress2_TextChanged);
			// 
			// tbAddress1
			// 
			this.tbAddress1.Location = new System.Drawing.Point(8, 38);
			this.tbAddress1.MaxLength = 40;
			this.tbAddress1.Name = "tbAddress1";
			this.tbAddress1.Size = new System.Drawing.Size(264, 20);
			this.tbAddress1.TabIndex = 0;
			this.tbAddress1.TextChanged += new System.EventHandler(this.tbAddress1_TextChanged);
			// 
			// lblAddress
			// 
			this.lblAddress.AutoSize = true;
			this.lblAddress.Location = new System.Drawing.Point(8, 21);
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.Size = new System.Drawing.Size(53, 13);
			this.lblAddress.TabIndex = 0;
			this.lblAddress.Text = "**Address";
			// 
			// gbDemo
			// 
			this.gbDemo.Controls.Add(this.dtBirthDate);
			this.gbDemo.Controls.Add(this.lblBirthDate);
			this.gbDemo.Controls.Add(this.lblGender);
			this.gbDemo.Controls.Add(this.lblRace);
			this.gbDemo.Location = new System.Drawing.Point(296, 8);
			this.gbDemo.Name = "gbDemo";
			this.gbDemo.Size = new System.Drawing.Size(144, 368);
			this.gbDemo.TabIndex = 3;
			this.gbDemo.TabStop = false;
			this.gbDemo.Text = "**Demographics";
			// 
			// lblBirthDate
			// 
			this.lblBirthDate.AutoSize = true;
			this.lblBirthDate.Location = new System.Drawing.Point(8, 22);
			this.lblBirthDate.Name = "lblBirthDate";
			this.lblBirthDate.Size = new System.Drawing.Size(62, 13);
			this.lblBirthDate.TabIndex = 0;
			this.lblBirthDate.Text = "**Birth Date";
			// 
			// lblGender
			// 
			this.lblGender.Controls.Add(this.rbFemale);
			this.lblGender.Controls.Add(this.rbMale);
			this.lblGender.Location = new System.Drawing.Point(8, 64);
			this.lblGender.Name = "lblGender";
			this.lblGender.Size = new System.Drawing.Size(128, 72);
			this.lblGender.TabIndex = 2;
			this.lblGender.TabStop = false;
			this.lblGender.Text = "**Gender";
			// 
			// rbFemale
			// 
			this.rbFemale.AutoSize = true;
			this.rbFemale.Location = new System.Drawing.Point(8, 48);
			this.rbFemale.Name = "rbFemale";
			this.rbFemale.Size = new System.Drawing.Size(67, 17);
			this.rbFemale.TabIndex = 1;
			this.rbFemale.Text = "**Female";
			this.rbFemale.CheckedChanged += new System.EventHandler(this.rbFemale_CheckedChanged);
			// 
			// rbMale
			// 
			this.rbMale.AutoSize = true;
			this.rbMale.Location = new System.Drawing.Point(8, 24);
			this.rbMale.Name = "rbMale";
			this.rbMale.Size = new System.Drawing.Size(56, 17);
			this.rbMale.TabIndex = 0;
			this.rbMale.Text = "**Male";
			this.rbMale.CheckedChanged += new System.EventHandler(this.rbMale_CheckedChanged);
			// 
			// lblRace
			// 
			this.lblRace.Controls.Add(this.rbAlaskan);
			this.lblRace.Controls.Add(this.rbRaceOther);
			this.lblRace.Controls.Add(this.rbRaceIslander);
			this.lblRace.Controls.Add(this.rbRaceAsian);
			this.lblRace.Controls.Add(this.rbRaceIndian);
			this.lblRace.Controls.Add(this.rbRaceHispanic);
			this.lblRace.Controls.Add(this.rbRaceBlack);
			this.lblRace.Controls.Add(this.rbRaceWhite);
			this.lblRace.Location = new System.Drawing.Point(8, 144);
			this.lblRace.Name = "lblRace";
			this.lblRace.Size = new System.Drawing.Size(128, 216);
			this.lblRace.TabIndex = 3;
			this.lblRace.TabStop = false;
			this.lblRace.Text = "**Race";
			// 
			// rbAlaskan
			// 
			this.rbAlaskan.AutoSize = true;
			this.rbAlaskan.Location = new System.Drawing.Point(8, 168);
			this.rbAlaskan.Name = "rbAlaskan";
			this.rbAlaskan.Size = new System.Drawing.Size(105, 17);
			this.rbAlaskan.TabIndex = 6;
			this.rbAlaskan.Text = "**Alaskan Native";
			this.rbAlaskan.CheckedChanged += new System.EventHandler(this.rbAlaskan_CheckedChanged);
			// 
			// rbRaceOther
			// 
			this.rbRaceOther.AutoSize = true;
			this.rbRaceOther.Location = new System.Drawing.Point(8, 192);
			this.rbRaceOther.Name = "rbRaceOther";
			this.rbRaceOther.Size = new System.Drawing.Size(59, 17);
			this.rbRaceOther.TabIndex = 7;
			this.rbRaceOther.Text = "**Other";
			this.rbRaceOther.CheckedChanged += new System.EventHandler(this.rbRaceOther_CheckedChanged);
			// 
			// rbRaceIslander
			// 
			this.rbRaceIslander.AutoSize = true;
			this.rbRaceIslander.Location = new System.Drawing.Point(8, 144);
			this.rbRaceIslander.Name = "rbRaceIslander";
			this.rbRaceIslander.Size = new System.Drawing.Size(105, 17);
			this.rbRaceIslander.TabIndex = 5;
			this.rbRaceIslander.Text = "**Pacific Islander";
			this.rbRaceIslander.CheckedChanged += new System.EventHandler(this.rbRaceIslander_CheckedChanged);
			// 
			// rbRaceAsian
			// 
			this.rbRaceAsian.AutoSize = true;
			this.rbRaceAsian.Location = new System.Drawing.Point(8, 120);
			this.rbRaceAsian.Name = "rbRaceAsian";
			this.rbRaceAsian.Size = new System.Drawing.Size(59, 17);
			this.rbRaceAsian.TabIndex = 4;
			this.rbRaceAsian.Text = "**Asian";
			this.rbRaceAsian.CheckedChanged += new System.EventHandler(this.rbRaceAsian_CheckedChanged);
			// 
			// rbRaceIndian
			// 
			this.rbRaceIndian.AutoSize = true;
			this.rbRaceIndian.Location = new System.Drawing.Point(8, 96);
			this.rbRaceIndian.Name = "rbRaceIndian";
			this.rbRaceIndian.Size = new System.Drawing.Size(109, 17);
			this.rbRaceIndian.TabIndex = 3;
			this.rbRaceIndian.Text = "**American Indian";
			this.rbRaceIndian.CheckedChanged += new System.EventHandler(this.rbRaceIndian_CheckedChanged);
			// 
			// rbRaceHispanic
			// 
			this.rbRaceHispanic.AutoSize = true;
			this.rbRaceHispanic.Location = new System.Drawing.Point(8, 72);
			this.rbRaceHispanic.Name = "rbRaceHispanic";
			this.rbRaceHispanic.Size = new System.Drawing.Size(74, 17);
			this.rbRaceHispanic.TabIndex = 2;
			this.rbRaceHispanic.Text = "**Hispanic";
			this.rbRaceHispanic.CheckedChanged += new System.EventHandler(this.rbRaceHispanic_CheckedChanged);
			// 
			// rbRaceBlack
			// 
			this.rbRaceBlack.AutoSize = true;
			this.rbRaceBlack.Location = new System.Drawing.Point(8, 48);
			this.rbRaceBlack.Name = "rbRaceBlack";
			this.rbRaceBlack.Size = new System.Drawing.Size(60, 17);
			this.rbRaceBlack.TabIndex = 1;
			this.rbRaceBlack.Text = "**Black";
			this.rbRaceBlack.CheckedChanged += new System.EventHandler(this.rbRaceBlack_CheckedChanged);
			// 
			// rbRaceWhite
			// 
			this.rbRaceWhite.AutoSize = true;
			this.rbRaceWhite.Location = new System.Drawing.Point(8, 24);
			this.rbRaceWhite.Name = "rbRaceWhite";
			this.rbRaceWhite.Size = new System.Drawing.Size(61, 17);
			this.rbRaceWhite.TabIndex = 0;
			this.rbRaceWhite.Text = "**White";
			this.rbRaceWhite.CheckedChanged += new System.EventHandler(this.rbRaceWhite_CheckedChanged);
			// 
			// lblSSN
			// 
			this.lblSSN.AutoSize = true;
			this.lblSSN.Location = new System.Drawing.Point(8, 8);
			this.lblSSN.Name = "lblSSN";
			this.lblSSN.Size = new System.Drawing.Size(99, 13);
			this.lblSSN.TabIndex = 0;
			this.lblSSN.Text = "**SSN / SIN / NIN:";
			// 
			// tbSSN
			// 
			this.tbSSN.Location = new System.Drawing.Point(8, 26);
			this.tbSSN.MaxLength = 11;
			this.tbSSN.Name = "tbSSN";
			this.tbSSN.Size = new System.Drawing.Size(120, 20);
			this.tbSSN.TabIndex = 1;
			this.tbSSN.TextChanged += new System.EventHandler(this.tbSSN_TextChanged);
			// 
			// tabNotes
			// 
			this.tabNotes.Controls.Add(this.gbEmergency);
			this.tabNotes.Controls.Add(this.gbNotes);
			this.tabNotes.Location = new System.Drawing.Point(4, 22);
			this.tabNotes.Name = "tabNotes";
			this.tabNotes.Size = new System.Drawing.Size(448, 392);
			this.tabNotes.TabIndex = 2;
			this.tabNotes.Text = "**Notes";
			this.tabNotes.UseVisualStyleBackColor = true;
			// 
			// gbEmergency
			// 
			this.gbEmergency.Controls.Add(this.tbContact);
			this.gbEmergency.Location = new System.Drawing.Point(8, 200);
			this.gbEmergency.Name = "gbEmergency";
			this.gbEmergency.Size = new System.Drawing.Size(432, 176);
			this.gbEmergency.TabIndex = 1;
			this.gbEmergency.TabStop = false;
			this.gbEmergency.Text = "**Emergency Contact Information";
			// 
			// tbContact
			// 
			this.tbContact.Location = new System.Drawing.Point(6, 19);
			this.tbContact.MaxLength = 255;
			this.tbContact.Name = "tbContact";
			this.tbContact.Size = new System.Drawing.Size(418, 151);
			this.tbContact.TabIndex = 0;
			this.tbContact.Text = "";
			this.tbContact.TextChanged += new System.EventHandler(this.tbContact_TextChanged);
			// 
			// gbNotes
			// 
			this.gbNotes.Controls.Add(this.btnAddNote);
			this.gbNotes.Controls.Add(this.lbNotes);
			this.gbNotes.Location = new System.Drawing.Point(8, 8);
			this.gbNotes.Name = "gbNotes";
			this.gbNotes.Size = new System.Drawing.Size(432, 184);
			this.gbNotes.TabIndex = 0;
			this.gbNotes.TabStop = false;
			this.gbNotes.Text = "**Notes:";
			// 
			// btnAddNote
			// 
			this.btnAddNote.Location = new System.Drawing.Point(16, 152);
			this.btnAddNote.Name = "btnAddNote";
			this.btnAddNote.Size = new System.Drawing.Size(75, 23);
			this.btnAddNote.TabIndex = 1;
			this.btnAddNote.Text = "**&Add Note";
			this.btnAddNote.Click += new System.EventHandler(this.btnAddNote_Click);
			// 
			// lbNotes
			// 
			this.lbNotes.HorizontalScrollbar = true;
			this.lbNotes.Location = new System.Drawing.Point(16, 24);
			this.lbNotes.Name = "lbNotes";
			this.lbNotes.Size = new System.Drawing.Size(408, 121);
			this.lbNotes.TabIndex = 0;
			// 
			// tbMiddle
			// 
			this.tbMiddle.Location = new System.Drawing.Point(430, 77);
			this.tbMiddle.MaxLength = 20;
			this.tbMiddle.Name = "tbMiddle";
			this.tbMiddle.Size = new System.Drawing.Size(32, 20);
			this.tbMiddle.TabIndex = 7;
			this.tbMiddle.TextChanged += new System.EventHandler(this.tbMiddle_TextChanged);
			// 
			// lblMiddle
			// 
			this.lblMiddle.AutoSize = true;
			this.lblMiddle.Location = new System.Drawing.Point(430, 60);
			this.lblMiddle.Name = "lblMiddle";
			this.lblMiddle.Size = new System.Drawing.Size(49, 13);
			this.lblMiddle.TabIndex = 6;
			this.lblMiddle.Text = "**Middle:";
			// 
			// tbFirstName
			// 
			this.tbFirstName.Location = new System.Drawing.Point(265, 77);
			this.tbFirstName.MaxLength = 20;
			this.tbFirstName.Name = "tbFirstName";
			this.tbFirstName.Size = new System.Drawing.Size(160, 20);
			this.tbFirstName.TabIndex = 5;
			this.tbFirstName.TextChanged += new System.EventHandler(this.tbFirstName_TextChanged);
			// 
			// lbFirstName
			// 
			this.lbFirstName.AutoSize = true;
			this.lbFirstName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbFirstName.Location = new System.Drawing.Point(265, 60);
			this.lbFirstName.Name = "lbFirstName";
			this.lbFirstName.Size = new System.Drawing.Size(81, 13);
			this.lbFirstName.TabIndex = 4;
			this.lbFirstName.Text = "**First Name:";
			// 
			// tbLastName
			// 
			this.tbLastName.Location = new System.Drawing.Point(124, 77);
			this.tbLastName.MaxLength = 20;
			this.tbLastName.Name = "tbLastName";
			this.tbLastName.Size = new System.Drawing.Size(136, 20);
			this.tbLastName.TabIndex = 3;
			this.tbLastName.TextChanged += new System.EventHandler(this.tbLastName_TextChanged);
			// 
			// lblLastName
			// 
			this.lblLastName.AutoSize = true;
			this.lblLastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLastName.Location = new System.Drawing.Point(124, 60);
			this.lblLastName.Name = "lblLastName";
			this.lblLastName.Size = new System.Drawing.Size(81, 13);
			this.lblLastName.TabIndex = 2;
			this.lblLastName.Text = "**Last Name:";
			// 
			// tbEmployeeID
			// 
			this.tbEmployeeID.Location = new System.Drawing.Point(7, 77);
			this.tbEmployeeID.MaxLength = 18;
			this.tbEmployeeID.Name = "tbEmployeeID";
			this.tbEmployeeID.Size = new System.Drawing.Size(112, 20);
			this.tbEmployeeID.TabIndex = 1;
			this.tbEmployeeID.TextChanged += new System.EventHandler(this.tbEmployeeID_TextChanged);
			this.tbEmployeeID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbEmployeeID_KeyDown);
			// 
			// lblEmployeeID
			// 
			this.lblEmployeeID.AutoSize = true;
			this.lblEmployeeID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblEmployeeID.Location = new System.Drawing.Point(7, 60);
			this.lblEmployeeID.Name = "lblEmployeeID";
			this.lblEmployeeID.Size = new System.Drawing.Size(92, 13);
			this.lblEmployeeID.TabIndex = 0;
			this.lblEmployeeID.Text = "**Employee ID:";
			// 
			// btnHelp
			// 
			this.btnHelp.Location = new System.Drawing.Point(8, 536);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(75, 23);
			this.btnHelp.TabIndex = 11;
			this.btnHelp.Text = "**&Help (F1)";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(390, 536);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 10;
			this.btnClose.Text = "**&Exit";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// gpSeperator
			// 
			this.gpSeperator.Location = new System.Drawing.Point(6, 522);
			this.gpSeperator.Name = "gpSeperator";
			this.gpSeperator.Size = new System.Drawing.Size(462, 8);
			this.gpSeperator.TabIndex = 13;
			this.gpSeperator.TabStop = false;
			// 
			// toolStrip
			// 
			this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolButtonPrevious,
            this.toolNext});
			this.toolStrip.Location = new System.Drawing.Point(0, 0);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolStrip.Size = new System.Drawing.Size(483, 52);
			this.toolStrip.TabIndex = 14;
			this.toolStrip.Text = "toolStrip1";
			// 
			// toolButtonPrevious
			// 
			this.toolButtonPrevious.Image = ((System.Drawing.Image)(resources.GetObject("toolButtonPrevious.Image")));
			this.toolButtonPrevious.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolButtonPrevious.Name = "toolButtonPrevious";
			this.toolButtonPrevious.Size = new System.Drawing.Size(113, 49);
			this.toolButtonPrevious.Text = "**&Previous Employee";
			this.toolButtonPrevious.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolButtonPrevious.Click += new System.EventHandler(this.toolButtonPrevious_Click);
			// 
			// toolNext
			// 
			this.toolNext.Image = ((System.Drawing.Image)(resources.GetObject("toolNext.Image")));
			this.toolNext.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolNext.Name = "toolNext";
			this.toolNext.Size = new System.Drawing.Size(107, 49);
			this.toolNext.Text = "**&Next Employee";
			this.toolNext.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolNext.Click += new System.EventHandler(this.toolButtonNext_Click);
			this.toolNext.ButtonClick += new System.EventHandler(this.toolNext_ButtonClick);
			this.toolNext.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolNext_DropDownItemClicked);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(309, 536);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.TabIndex = 9;
			this.btnSave.Text = "**&Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// dtNextReview
			// 
			this.dtNextReview.Location = new System.Drawing.Point(11, 136);
			this.dtNextReview.MaximumSize = new System.Drawing.Size(0, 20);
			this.dtNextReview.MinimumSize = new System.Drawing.Size(75, 20);
			this.dtNextReview.Name = "dtNextReview";
			this.dtNextReview.Size = new System.Drawing.Size(111, 20);
			this.dtNextReview.TabIndex = 5;
			this.dtNextReview.Value = new System.DateTime(0);
			this.dtNextReview.ValueChanged += new WtDateTimePicker.ChangedHandler(this.dtNextReview_ValueChanged);
			// 
			// dtEndDate
			// 
			this.dtEndDate.Location = new System.Drawing.Point(11, 88);
			this.dtEndDate.MaximumSize = new System.Drawing.Size(0, 20);
			this.dtEndDate.MinimumSize = new System.Drawing.Size(75, 20);
			this.dtEndDate.Name = "dtEndDate";
			this.dtEndDate.Size = new System.Drawing.Size(111, 20);
			this.dtEndDate.TabIndex = 3;
			this.dtEndDate.Value = new System.DateTime(0);
			this.dtEndDate.ValueChanged += new WtDateTimePicker.ChangedHandler(this.dtEndDate_ValueChanged);
			// 
			// dtStartDate
			// 
			this.dtStartDate.Location = new System.Drawing.Point(11, 43);
			this.dtStartDate.MaximumSize = new System.Drawing.Size(0, 20);
			this.dtStartDate.MinimumSize = new System.Drawing.Size(75, 20);
			this.dtStartDate.Name = "dtStartDate";
			this.dtStartDate.Size = new System.Drawing.Size(111, 20);
			this.dtStartDate.TabIndex = 1;
			this.dtStartDate.Value = new System.DateTime(0);
			this.dtStartDate.ValueChanged += new WtDateTimePicker.ChangedHandler(this.dtStartDate_ValueChanged);
			// 
			// dtBirthDate
			// 
			this.dtBirthDate.Location = new System.Drawing.Point(8, 39);
			this.dtBirthDate.MaximumSize = new System.Drawing.Size(0, 20);
			this.dtBirthDate.MinimumSize = new System.Drawing.Size(75, 20);
			this.dtBirthDate.Name = "dtBirthDate";
			this.dtBirthDate.Size = new System.Drawing.Size(111, 20);
			this.dtBirthDate.TabIndex = 1;
			this.dtBirthDate.Value = new System.DateTime(0);
			this.dtBirthDate.Load += new System.EventHandler(this.dtBirthDate_Load);
			this.dtBirthDate.ValueChanged += new WtDateTimePicker.ChangedHandler(this.dtBirthDate_ValueChanged);
			// 
			// Employees
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(483, 568);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.tbMiddle);
			this.Controls.Add(this.toolStrip);
			this.Controls.Add(this.lblMiddle);
			this.Controls.Add(this.gpSeperator);
			this.Controls.Add(this.tbFirstName);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.lbFirstName);
			this.Controls.Add(this.tbLastName);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.lblLastName);
			this.Controls.Add(this.lblEmployeeID);
			this.Controls.Add(this.tbEmployeeID);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Employees";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "**Employees";
			this.Load += new System.EventHandler(this.Employees_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.Employees_HelpRequested);
			this.tabControl.ResumeLayout(false);
			this.tabManage.ResumeLayout(false);
			this.tabManage.PerformLayout();
			this.gbDates.ResumeLayout(false);
			this.gbDates.PerformLayout();
			this.gbHR.ResumeLayout(false);
			this.gbHR.PerformLayout();
			this.gbStatus.ResumeLayout(false);
			this.gbStatus.PerformLayout();
			this.tabSecurity.ResumeLayout(false);
			this.tabSecurity.PerformLayout();
			this.gbTimeCard.ResumeLayout(false);
			this.gbTimeCard.PerformLayout();
			this.gbLogin.ResumeLayout(false);
			this.gbLogin.PerformLayout();
			this.tabPay.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.gbType.ResumeLayout(false);
			this.gbType.PerformLayout();
			this.gbClass.ResumeLayout(false);
			this.gbClass.PerformLayout();
			this.tabPersonal.ResumeLayout(false);
			this.tabPersonal.PerformLayout();
			this.gbContact.ResumeLayout(false);
			this.gbContact.PerformLayout();
			this.gbDemo.ResumeLayout(false);
			this.gbDemo.PerformLayout();
			this.lblGender.ResumeLayout(false);
			this.lblGender.PerformLayout();
			this.lblRace.ResumeLayout(false);
			this.lblRace.PerformLayout();
			this.tabNotes.ResumeLayout(false);
			this.gbEmergency.ResumeLayout(false);
			this.gbNotes.ResumeLayout(false);
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Constructor
		/// <summary>
		/// nSelectedEmpIndex of -1 opens the form for a new employee and uses oEmployee as the
		/// starting values; any other index ignores oEmployee and leaves an empty placeholder until
		/// Setup loads the selected grid row.
		/// </summary>
		public Employees(int nSelectedEmpIndex, GridEXRow[] oRows, WtEmployee oEmployee)
		{
			// Controls must exist before any field is assigned, because later code in Setup reads
			// them.
			InitializeComponent();
			m_EmployeeGridRows = oRows;
			m_SelectedEmpIndex = nSelectedEmpIndex;
			// Only the new-employee path keeps the caller's object, so its preset values, such as
			// department or group, appear when LoadEmployee(-1) displays it.
			if(nSelectedEmpIndex == -1)
			{
				m_CurrentEmp = oEmployee;
				this.Text = "New Employee";
			}
			else
			{
				// Placeholder only; LoadEmployee replaces it with a retrieved record, so nothing
				// set here survives.
				m_CurrentEmp = new WtEmployee();
			}
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Runs once from the Load event. The lookup lists are filled before the employee is loaded
		/// because SetDept, SetGroup, SetTimeZone and the security loop select items by matching
		/// Ids or names that must already be in the combos.
		/// </summary>
		private void Setup()
		{
			// Labels are set from the language table first; the two lines after it then overwrite
			// two of them with fixed text.
			PelmeviaLanguageStringBuilder.GetLanguageStrings(this.Controls, "EMP");
			this.cbAllow.Text = "Allow Punches From PCPunch or PelmeviaTime Web";
			this.lblSSN.Text = "SSN / SIN / NIN";
			this.Icon = WtIcons.App;
			this.Text = WtLanguageStrings.EDITEMPLOYEEFORM_TITLE;
			this.btnSave.Text = WtLanguageStrings.BTN_SAVE;
			this.toolButtonPrevious.Image = WtImages.previous;
			this.toolNext.Image = WtImages.next;
			// m_Rates must exist before LoadEmployee, which clears and refills it.
			m_Rates = new ArrayList();
			this.btnRateDelete.Enabled = false;
			PopulateDepartments();
			PopulateGroups();
			PopulateSecurity();

			// Each zone becomes an item whose Id is its position in the dictionary;
			// GetTimeZoneKeyFromIndex later maps a pick back to its key by display name, not by
			// this Id.
			IDictionary<string, WtTimeZoneInfo.TimeZoneInformation> timeZones = WtTimeZoneInfo.GetStaticTimeZones();
			int nZoneIndex = 0;
			foreach(WtTimeZoneInfo.TimeZoneInformation zone in timeZones.Values)
			{
				WtDualObject zoneItem = new WtDualObject();
				zoneItem.Name = WtTimeZoneInfo.GetTimeZoneDisplayName(zone.Key);
				zoneItem.Id = nZoneIndex;
				this.cbTimeZones.Items.Add(zoneItem);
				nZoneIndex++;
			}
			// With a drop-down-list combo, setting Text selects the item with that text, so the
			// local zone is preselected; LoadEmployee replaces it with the employee's stored zone.
			this.cbTimeZones.Text = WtTimeZoneInfo.GetTimeZoneDisplayName(WtTimeZoneInfo.LocalTimeZoneKey);

			// Filling the combos and setting the zone text fire change handlers that mark the form
			// dirty; clearing the flag here keeps the CheckDirty call inside LoadEmployee from
			// prompting to save a record that has not been loaded yet.
			SetDirty(false);
			if(m_EmployeeGridRows != null)
			{
				// The grid row's emp_key cell is cast straight to int and used as the database key
				// to load.
				LoadEmployee((int)m_EmployeeGridRows[m_SelectedEmpIndex].Cells["emp_key"].Value);
			}
			else
			{
				// -1 makes LoadEmployee skip the retrieve and simply display the constructor's
				// template object.
				LoadEmployee(-1);
			}
			PopulateNextEmployee();

			if(!global::PelmeviaTime.Members.m_Globals.SysViewDemographics)
			{
				this.gbDemo.Visible = false;
			}
			// When the system flag is off and the logged-in user's security level is not 1, the
			// pay, rate history, contact, demographic and SSN controls are hidden; their values
			// are still loaded and still written back by Save.
			if(!global::PelmeviaTime.Members.m_Globals.SysRestrictEmployeeManager && global::PelmeviaTime.Members.m_LoggedInEmployee.EmpSecuritylevel != 1)
			{
				this.gbClass.Visible = false;
				this.gbType.Visible = false;
				this.groupBox1.Visible = false;
				this.gbContact.Visible = false;
				this.gbDemo.Visible = false;
				this.tbSSN.Visible = false;
				this.lblSSN.Visible = false;
			}
			CheckForPrints();
			// Cleared once more so Save stays disabled after setup, whatever handlers the steps
			// above fired.
			SetDirty(false);
		}

		/// <summary>
		/// Called with true by the edit handlers and with false after load or a successful save.
		/// </summary>
		private void SetDirty(bool bDirty)
		{
			m_bDirty = bDirty;
			this.btnSave.Enabled = bDirty;
		}

		/// <summary>
		/// Returns true when the caller may go on and replace or close the shown record. If nothing
		/// is dirty it returns true at once. Otherwise Yes saves and returns true only if Save
		/// succeeds, No returns true without saving, and Cancel returns false.
		/// </summary>
		private bool CheckDirty()
		{
			bool bContinue = false;
			if(m_bDirty)
			{
				DialogResult dlgResult = MessageBox.Show("You have made changes to the data. The action you want to perform would discard those changes. Would you like to save those changes before continuing?", "Save?", MessageBoxButtons.YesNoCancel);
				if(dlgResult == DialogResult.Yes)
				{
					// Save shows its own messages for validation failures, so a failed save here
					// can show two messages in a row.
					if(Save())
					{
						SetDirty(false);
						bContinue = true;
					}
					else
					{
						MessageBox.Show("Failed to save the data to the database.", "Error");
					}
				}
				else if(dlgResult != DialogResult.Cancel)
				{
					bContinue = true;
				}
			}
			else
			{
				bContinue = true;
			}
			return bContinue;
		}

		/// <summary>
		/// Normal save from the button and from CheckDirty; only the conflict retry inside Save
		/// passes true.
		/// </summary>
		private bool Save()
		{
			return Save(false);
		}

		/// <summary>
		/// Returns true only when every check passes and the transaction commits. Each validation
		/// failure rolls back, shows a message, focuses the offending control and returns false.
		/// Values accepted before the failure stay on m_CurrentEmp, and the trimming steps write
		/// back into text boxes, which fires their TextChanged handlers and leaves Save enabled for
		/// another try.
		/// </summary>
		private bool Save(bool bOverwriteChanges)
		{
			bool bResult = true;
			SqlConnection sqlConn = null;
			SqlTransaction sqlTran = null;
			try
			{
				try
				{
					sqlConn = WtDbConnectionMgr.GetSqlConnection();
					sqlTran = sqlConn.BeginTransaction();
					bool bBadgeChanged = false;
					string sOldBadge = "";
					// In the retry after a conflict, the row is read again inside the transaction
					// first, so the form's values are applied on top of the database's current row
					// instead of the copy loaded earlier.
					if(bOverwriteChanges)
					{
						m_CurrentEmp.Retrieve(sqlConn, sqlTran);
					}

					// Employee ID
					this.tbEmployeeID.Text = this.tbEmployeeID.Text.Trim();
					// The ID must parse as a decimal greater than zero; for example " 0012 " is
					// trimmed and stored as 12, "0" is rejected as out of range and "12a" throws
					// FormatException, which is caught and reported.
					if(this.tbEmployeeID.Text.Length > 0)
					{
						decimal dEmpId = 0;
						try
						{
							dEmpId = Convert.ToDecimal(this.tbEmployeeID.Text);
							if(dEmpId <= 0)
							{
								sqlTran.Rollback();
								MessageBox.Show("The Employee ID must greater than 0.", "Employee ID Out of Range");
								this.tbEmployeeID.Focus();
								this.tbEmployeeID.SelectAll();
								return false;
							}
						}
						catch(Exception ex)
						{
							sqlTran.Rollback();
							MessageBox.Show("Employee ID Error: " + ex.Message, "Error");
							this.tbEmployeeID.Focus();
							this.tbEmployeeID.SelectAll();
							return false;
						}

						// The ID must be unique among active employees; the emp_key exclusion
						// stops an existing employee from matching its own row, while a new
						// employee, whose key is not above zero, is checked against every active
						// row.
						WtSqlSelect sqlIdCheck = new WtSqlSelect();
						sqlIdCheck.AddFromTable("employee");
						sqlIdCheck.AddSelectColumn("emp_key");
						sqlIdCheck.AddWhereCriteria("emp_id=" + dEmpId.ToString());
						if(m_CurrentEmp.EmpKey > 0)
						{
							sqlIdCheck.AddWhereCriteria("emp_key<>" + m_CurrentEmp.EmpKey.ToString());
						}
						sqlIdCheck.AddWhereCriteria("record_status=1");
						WtSqlResults idResults = sqlIdCheck.ExecuteSql();
						if(idResults.RowCount > 0)
						{
							sqlTran.Rollback();
							MessageBox.Show("Employee ID must be unique. This employee ID is in use.", "Required Data Invalid");
							this.tbEmployeeID.Focus();
							this.tbEmployeeID.SelectAll();
							return false;
						}
						m_CurrentEmp.EmpId = dEmpId;
					}
					else
					{
						sqlTran.Rollback();
						MessageBox.Show("Employee ID is required.", "Required Data Missing");
						this.tbEmployeeID.Focus();
						return false;
					}

					// Names
					this.tbFirstName.Text = this.tbFirstName.Text.Trim();
					this.tbLastName.Text = this.tbLastName.Text.Trim();
					this.tbMiddle.Text = this.tbMiddle.Text.Trim();
					// First and last names are required after trimming, so a name of spaces only
					// counts as missing; the middle name may be empty.
					if(this.tbFirstName.Text.Length > 0)
					{
						m_CurrentEmp.EmpFname = this.tbFirstName.Text;
					}
					else
					{
						sqlTran.Rollback();
						MessageBox.Show("Employee First Name is required.", "Required Data Missing");
						this.tbFirstName.Focus();
						return false;
					}
					if(this.tbLastName.Text.Length > 0)
					{
						m_CurrentEmp.EmpLname = this.tbLastName.Text;
					}
					else
					{
						sqlTran.Rollback();
						MessageBox.Show("Employee Last Name is required.", "Required Data Missing");
						this.tbLastName.Focus();
						return false;
					}
					m_CurrentEmp.EmpMname = this.tbMiddle.Text;

					// Badge number
					this.tbBadge.Text = this.tbBadge.Text.Trim();
					// The badge must parse as a positive number, but it is stored and compared as
					// text, so leading zeros are kept.
					if(this.tbBadge.Text.Length > 0)
					{
						decimal dBadge = 0;
						try
						{
							dBadge = Convert.ToDecimal(this.tbBadge.Text);
						}
						catch(Exception ex)
						{
							sqlTran.Rollback();
							MessageBox.Show("Badge Number Error: " + ex.Message, "Error");
							this.tbBadge.Focus();
							this.tbBadge.SelectAll();
							return false;
						}
						if(dBadge <= 0)
						{
							sqlTran.Rollback();
							MessageBox.Show("The badge number must be greater than 0.", "Badge Number Out Of Range");
							this.tbBadge.Focus();
							this.tbBadge.SelectAll();
							return false;
						}
						// When this flag is set the badge is padded on the left with zeros to 13
						// characters, so "4521" becomes "0000000004521"; the padded text is what
						// the uniqueness check and the record see.
						if(global::PelmeviaTime.Members.IsLORRITOR)
						{
							for(int nLength = this.tbBadge.Text.Length; nLength < 13; nLength++)
							{
								this.tbBadge.Text = "0" + this.tbBadge.Text;
							}
						}

						// Same uniqueness rule as the employee ID, but for the badge text among
						// active employees.
						WtSqlSelect sqlBadgeCheck = new WtSqlSelect();
						sqlBadgeCheck.AddFromTable("employee");
						sqlBadgeCheck.AddSelectColumn("emp_key");
						sqlBadgeCheck.AddWhereCriteria("badge_no", "=", this.tbBadge.Text, true);
						sqlBadgeCheck.AddWhereCriteria("record_status=1");
						if(m_CurrentEmp.EmpKey > 0)
						{
							sqlBadgeCheck.AddWhereCriteria("emp_key<>" + m_CurrentEmp.EmpKey.ToString());
						}
						WtSqlResults badgeResults = sqlBadgeCheck.ExecuteSql();
						if(badgeResults.RowCount > 0)
						{
							sqlTran.Rollback();
							MessageBox.Show("Badge Number must be unique. This Badge Number is in use.", "Required Data Invalid");
							this.tbBadge.Focus();
							this.tbBadge.SelectAll();
							return false;
						}
						// The old badge is captured before it is overwritten; a change, ignoring
						// surrounding spaces, later moves this employee's fingerprint rows to the
						// new badge after the update.
						sOldBadge = m_CurrentEmp.BadgeNo;
						m_CurrentEmp.BadgeNo = this.tbBadge.Text;
						if(sOldBadge.Trim() != m_CurrentEmp.BadgeNo.Trim())
						{
							bBadgeChanged = true;
						}
					}
					else
					{
						sqlTran.Rollback();
						MessageBox.Show("Badge number is required.", "Required Data Missing");
						this.tbBadge.Focus();
						this.tbBadge.SelectAll();
						return false;
					}

					// Department, group and supervisor
					m_CurrentEmp.DeptId = GetDept();
					if(m_CurrentEmp.DeptId == 0)
					{
						sqlTran.Rollback();
						MessageBox.Show("Department is required.", "Required Data Missing");
						this.cbDepartment.Focus();
						return false;
					}
					int nGroupId = GetGroup();
					if(nGroupId == 0)
					{
						sqlTran.Rollback();
						MessageBox.Show("Group is required.", "Required Data Missing");
						this.cbGroup.Focus();
						return false;
					}
					// Compared before the assignment on the next line, which would otherwise hide
					// the change.
					if(m_CurrentEmp.GroupId != nGroupId)
					{
						m_bNewGroup = true;
					}
					m_CurrentEmp.GroupId = nGroupId;
					// Item 0 of the supervisor combo is "<None>" with Id 0, so no supervisor is
					// stored as manager key 0.
					m_CurrentEmp.ManagerKey = ((WtDualObject)this.cbSupervisor.Items[this.cbSupervisor.SelectedIndex]).Id;
					m_CurrentEmp.OfficePhone = this.tbOfficePhone.Text.Trim();

					// Employment dates
					if(this.dtEndDate.Value > global::PelmeviaTime.Members.MinSqlDateTime && this.dtStartDate.Value > this.dtEndDate.Value)
					{
						sqlTran.Rollback();
						MessageBox.Show("The End Date must be after the Start Date", "Invalid Data");
						this.dtEndDate.Focus();
						return false;
					}
					// A picker left empty holds DateTime.MinValue, which is replaced by the
					// minimum SQL date the rest of the code uses as "no date".
					if(this.dtStartDate.Value > DateTime.MinValue)
					{
						m_CurrentEmp.StartDate = this.dtStartDate.Value;
					}
					else
					{
						m_CurrentEmp.StartDate = global::PelmeviaTime.Members.MinSqlDateTime;
					}
					if(this.dtEndDate.Value > DateTime.MinValue)
					{
						m_CurrentEmp.TerminationDate = this.dtEndDate.Value;
					}
					else
					{
						m_CurrentEmp.TerminationDate = global::PelmeviaTime.Members.MinSqlDateTime;
					}

					// Same rule as the end date: a set review date may not fall before the start
					// date.
					if(this.dtNextReview.Value > global::PelmeviaTime.Members.MinSqlDateTime && this.dtStartDate.Value > this.dtNextReview.Value)
					{
						sqlTran.Rollback();
						MessageBox.Show("The Next Review Date must be after the Start Date", "Invalid Data");
						this.dtNextReview.Focus();
						return false;
					}
					if(this.dtNextReview.Value > DateTime.MinValue)
					{
						m_CurrentEmp.NextReview = this.dtNextReview.Value;
					}
					else
					{
						m_CurrentEmp.NextReview = global::PelmeviaTime.Members.MinSqlDateTime;
					}

					// PCPunch access
					this.tbUserID.Text = this.tbUserID.Text.Trim();
					// Reset to 0 first so clearing the checkbox turns access off; turning it on
					// also requires a login name, while the password itself is checked further
					// down.
					m_CurrentEmp.EmpPcpunchView = 0;
					if(this.cbAllow.Checked)
					{
						m_CurrentEmp.EmpPcpunchView = 1;
						if(this.tbUserID.Text.Length == 0)
						{
							sqlTran.Rollback();
							MessageBox.Show("A login name and password is required for PCPunch access.", "PCPunch Requires Security");
							this.tbUserID.Focus();
							return false;
						}
					}

					// Status
					if(this.rbInactive.Checked)
					{
						// Status codes are "I", "L" and "A"; with no status radio checked the
						// employee is saved as active.
						m_CurrentEmp.Status = "I";
					}
					else if(this.rbLeave.Checked)
					{
						m_CurrentEmp.Status = "L";
					}
					else
					{
						m_CurrentEmp.Status = "A";
					}

					// Enable or disable the fingerprints of this badge to match the status
					WtBioFingerPrints printSearch = new WtBioFingerPrints();
					printSearch.AddKeyField("badge_no");
					try
					{
						printSearch.BadgeNo = Convert.ToInt32(m_CurrentEmp.BadgeNo);
						WtBioFingerPrints[] prints = printSearch.RetrieveArray();
						for(int nPrint = 0; nPrint < prints.Length; nPrint++)
						{
							WtBioFingerPrints print = new WtBioFingerPrints();
							print.AddKeyField("fp_id");
							print.FpId = prints[nPrint].FpId;
							if(print.Retrieve())
							{
								print.UserEnabled = this.rbActive.Checked;
								print.Update();
							}
							else
							{
								PelmeviaLogger.Log(WtLogLevel.Error, "Error setting print enabled / disabled print:" + print.FpId.ToString());
							}
						}
					}
					catch(Exception ex)
					{
						PelmeviaLogger.Log(WtLogLevel.Error, "Excpetion setting print enabled / disabled" + ex.Message);
					}

					this.cbJobTitle.Text = this.cbJobTitle.Text.Trim();
					m_CurrentEmp.EmpJobDescription = this.cbJobTitle.Text.Trim();
					// The combo holds display names, so the selected item is mapped back to the
					// zone key that is stored on the record.
					if(this.cbTimeZones.SelectedIndex > -1)
					{
						m_CurrentEmp.BaseTimeZone = GetTimeZoneKeyFromIndex(this.cbTimeZones.SelectedIndex, this.cbTimeZones);
					}

					// Login
					if(this.tbUserID.Text.Length > 0)
					{
						WtSqlSelect sqlLoginCheck = new WtSqlSelect();
						sqlLoginCheck.AddFromTable("employee");
						sqlLoginCheck.AddSelectColumn("emp_key");
						sqlLoginCheck.AddWhereCriteria("emp_login", "=", this.tbUserID.Text, true);
						if(m_CurrentEmp.EmpKey > 0)
						{
							sqlLoginCheck.AddWhereCriteria("emp_key<>" + m_CurrentEmp.EmpKey.ToString());
						}
						sqlLoginCheck.AddWhereCriteria("record_status=1");
						WtSqlResults loginResults = sqlLoginCheck.ExecuteSql();
						if(loginResults.RowCount > 0)
						{
							sqlTran.Rollback();
							MessageBox.Show("Employee Login must be unique. This employee Login is in use.", "Required Data Invalid");
							this.tbUserID.Focus();
							this.tbUserID.SelectAll();
							return false;
						}
					}
					// Assigned even when empty, so clearing the login box removes the login on
					// save.
					m_CurrentEmp.EmpLogin = this.tbUserID.Text;

					// Security level
					int nSecurityLevel = ((WtDualObject)this.cbSecurity.Items[this.cbSecurity.SelectedIndex]).Id;
					if(nSecurityLevel != m_CurrentEmp.EmpSecuritylevel)
					{
						WtSqlCmd sqlUiDelete = new WtSqlCmd();
						sqlUiDelete.AddTable("ui_settings");
						sqlUiDelete.AddWhereCriteria("@key", "user_id", "=", m_CurrentEmp.EmpKey);
						sqlUiDelete.ExecuteDelete(sqlConn, sqlTran);
						// Moving someone off level 1 refreshes the global settings; when login is
						// required and the count of active level-1 employees is 1, the change is
						// refused. The count reads the stored rows, so it still includes this
						// employee at level 1.
						if(m_CurrentEmp.EmpSecuritylevel == 1 && nSecurityLevel > 1)
						{
							global::PelmeviaTime.Members.PopulateGlobals();
							if(global::PelmeviaTime.Members.m_Globals.SysLogonReq == 1)
							{
								WtSqlSelect sqlAdminCount = new WtSqlSelect();
								sqlAdminCount.AddFromTable("employee");
								sqlAdminCount.AddSelectColumn("count(emp_key) as 'admincount'");
								sqlAdminCount.AddWhereCriteria("emp_securitylevel", "=", 1);
								sqlAdminCount.AddWhereCriteria("record_status", "=", 1);
								WtSqlResults adminResults = sqlAdminCount.ExecuteSql();
								if(adminResults.RowCount > 0 && adminResults.GetValueAsInt(0, 0) == 1)
								{
									MessageBox.Show("This system is set up to require login. The selected employee is the last employee with admin rights. You must turn off login required before the last admin can be deleted or you must set up another employee as admin.", "Can't Archive.");
									this.cbSecurity.Focus();
									return false;
								}
							}
						}
					}
					m_CurrentEmp.EmpSecuritylevel = nSecurityLevel;
					// Any level below 3 needs a login name; the message calls these manager and
					// admin levels.
					if(m_CurrentEmp.EmpSecuritylevel < 3 && this.tbUserID.Text.Length <= 0)
					{
						sqlTran.Rollback();
						MessageBox.Show("If you are setting up a Manager or Admin you must set a login and password", "Security Validation Error");
						this.tbUserID.Focus();
						this.tbUserID.SelectAll();
						return false;
					}

					// Password
					if(this.tbUserID.Text.Length > 0)
					{
						this.tbPassword.Text = this.tbPassword.Text.Trim();
						this.tbVerify.Text = this.tbVerify.Text.Trim();
						if(this.tbPassword.Text.Length == 0)
						{
							sqlTran.Rollback();
							MessageBox.Show("If you are setting a User ID, the password can not be blank.", "Password Validation Error");
							this.tbPassword.Focus();
							this.tbPassword.SelectAll();
							return false;
						}
						if(this.tbPassword.Text != this.tbVerify.Text)
						{
							sqlTran.Rollback();
							MessageBox.Show("The password and verify password do not match.", "Password Validation Error");
							this.tbVerify.Focus();
							this.tbVerify.SelectAll();
							return false;
						}
						int nPolicyResult = global::PelmeviaTime.Members.m_RemoteObject.VerifyPassword(global::PelmeviaTime.Members.m_RemoteObject.GetPasswordPolicy(), this.tbUserID.Text.Trim(), this.tbPassword.Text);
						if(nPolicyResult != 0)
						{
							switch(nPolicyResult)
							{
								case 1:
									MessageBox.Show("Password policy check failed. Invalid password length.");
									break;
								case 2:
									MessageBox.Show("Password policy check failed. Invalid number of numbers.");
									break;
								case 3:
									MessageBox.Show("Password policy check failed. Invalid number of symbols.");
									break;
								case 4:
									MessageBox.Show("Password policy check failed. Invalid number of upper case letters.");
									break;
								case 5:
									MessageBox.Show("Password policy check failed. Invalid number of lower case letters.");
									break;
								case 6:
									MessageBox.Show("Password policy check failed. The password cannot contain the username.");
									break;
								case 7:
									MessageBox.Show("There was an error setting the user password. Password change failed.");
									break;
							}
							return false;
						}
						// Only the encrypted form is placed on the record; LoadEmployee decrypts
						// it again for display.
						m_CurrentEmp.EmpPassword = global::PelmeviaTime.Members.m_RemoteObject.EnCrypt(this.tbPassword.Text);
					}

					// Payroll and approval options
					m_CurrentEmp.NeverExportPayroll = this.cbNeverExport.Checked;
					m_CurrentEmp.ApprovalRequired = this.cbEmployeeApproval.Checked;
					m_CurrentEmp.ManagerApprovalRequired = this.cbManagerApproval.Checked;
					m_CurrentEmp.ApprovalOnOvertimeOnly = this.cbOvertimeApproval.Checked;
					// Pay class is stored as "1" for hourly and "0" for salaried, and type as "F"
					// for full time and "P" for part time; ProcessEmpJobRateHistory reads the "0"
					// to convert salaries.
					if(this.rbHourly.Checked)
					{
						m_CurrentEmp.HourlyEmp = "1";
					}
					else
					{
						m_CurrentEmp.HourlyEmp = "0";
					}
					if(this.rbFullTime.Checked)
					{
						m_CurrentEmp.FullTimeEmp = "F";
					}
					else
					{
						m_CurrentEmp.FullTimeEmp = "P";
					}

					// Personal information
					m_CurrentEmp.SsNumber = this.tbSSN.Text.Trim();
					m_CurrentEmp.Street = this.tbAddress1.Text.Trim();
					m_CurrentEmp.Street2 = this.tbAddress2.Text.Trim();
					m_CurrentEmp.City = this.tbCity.Text.Trim();
					m_CurrentEmp.State = this.tbState.Text.Trim();
					m_CurrentEmp.ZipCode = this.tbZip.Text.Trim();
					m_CurrentEmp.Phone = this.tbPhone.Text.Trim();
					m_CurrentEmp.Email = this.tbEmail.Text.Trim();
					m_CurrentEmp.EmpCountry = this.tbCountry.Text.Trim();
					if(this.dtBirthDate.Value > DateTime.MinValue)
					{
						m_CurrentEmp.BirthDate = this.dtBirthDate.Value;
					}
					else
					{
						m_CurrentEmp.BirthDate = global::PelmeviaTime.Members.MinSqlDateTime;
					}
					// GetRace turns the checked radio into a one-letter code; gender is stored as
					// "M" only when Male is checked and "F" in every other case.
					m_CurrentEmp.Race = GetRace();
					if(this.rbMale.Checked)
					{
						m_CurrentEmp.Gender = "M";
					}
					else
					{
						m_CurrentEmp.Gender = "F";
					}
					m_CurrentEmp.EmergencyContactInfo = this.tbContact.Text.Trim();

					// Write the employee
					int nSavedEmpKey = m_CurrentEmp.EmpKey;
					if(m_CurrentEmp.EmpKey > 0)
					{
						// Rates and notes are written first, then the employee update, then a
						// re-read so the object matches what is now stored before its change
						// tracking is cleared.
						ProcessEmpRateHistory(m_CurrentEmp.EmpKey, sqlConn, sqlTran);
						ProcessEmpNotes(m_CurrentEmp.EmpKey, sqlConn, sqlTran);
						m_CurrentEmp.Update(sqlConn, sqlTran);
						m_CurrentEmp.Retrieve(sqlConn, sqlTran);
						m_CurrentEmp.ClearDirty();
						// Rows already stored under the new badge are deleted first, and then rows
						// under the old badge are renumbered to the new one, so the employee ends
						// up with only the prints that were under the old badge.
						if(bBadgeChanged && sOldBadge.Length > 0)
						{
							WtSqlCmd sqlPrintDelete = new WtSqlCmd();
							sqlPrintDelete.AddTable("bioscan_fingerprints");
							sqlPrintDelete.AddWhereCriteria("badge_no", "=", m_CurrentEmp.BadgeNo);
							sqlPrintDelete.ExecuteDelete(sqlConn, sqlTran);

							WtSqlCmd sqlPrintUpdate = new WtSqlCmd();
							sqlPrintUpdate.AddTable("bioscan_fingerprints");
							sqlPrintUpdate.AddColumnValue("badge_no", m_CurrentEmp.BadgeNo);
							sqlPrintUpdate.AddWhereCriteria("OldBadge", "badge_no", "=", sOldBadge);
							sqlPrintUpdate.ExecuteUpdate(sqlConn, sqlTran);
						}
					}
					else
					{
						// Keys are cleared and emp_key is marked as the identity column set to
						// null, so the database assigns the key; the first cell of the insert
						// result is read back as that key.
						m_CurrentEmp.ClearKeys();
						m_CurrentEmp.IdentityColumn = "emp_key";
						m_CurrentEmp.NullColumn("emp_key");
						WtSqlResults insertResults = m_CurrentEmp.Insert(sqlConn, sqlTran);
						m_CurrentEmp.ClearDirty();
						int nNewEmpKey = Convert.ToInt32(insertResults.GetValueAsString(0, 0));
						ProcessEmpRateHistory(nNewEmpKey, sqlConn, sqlTran);
						ProcessEmpNotes(nNewEmpKey, sqlConn, sqlTran);
						nSavedEmpKey = nNewEmpKey;
					}

					// Supervisor chain check
					WtEmployee cyclicEmp = new WtEmployee();
					if(!Rules.EmployeeWorkLinkRules.GenerateWorkPairsTable(sqlConn, sqlTran, ref cyclicEmp))
					{
						sqlTran.Rollback();
						string sMessage = "Error setting employee supervisor. An error occurred, or a cyclic dependency was detected. This happens for example when an employee X is set to work for employee Y works for employee X. Select a different supervisor from the list.";
						if(cyclicEmp.EmpKey > 0)
						{
							string sName;
							if(!string.IsNullOrEmpty(cyclicEmp.EmpMname))
							{
								sName = cyclicEmp.EmpLname + " " + cyclicEmp.EmpFname + ", " + cyclicEmp.EmpMname;
							}
							else
							{
								sName = cyclicEmp.EmpLname + " " + cyclicEmp.EmpFname;
							}
							sMessage += string.Format("\n\nCyclic dependency for:\nEmployee ID: {0}\nEmployee Name: {1}", cyclicEmp.EmpId.ToString(), sName);
						}
						MessageBox.Show(sMessage, "Integrity Check");
						this.cbSupervisor.SelectedIndex = 0;
						this.cbSupervisor.Focus();
						return false;
					}

					// Runs after the cycle check with the saved or newly assigned key.
					ProcessEmpJobRateHistory(nSavedEmpKey, sqlConn, sqlTran);

					// License check
					bool bEmployeeLicenses = Rules.EmployeeRules.CheckAllowedLicensesEmployees(sqlConn, sqlTran);
					bool bManagerLicenses = Rules.EmployeeRules.CheckAllowedLicensesManagers(sqlConn, sqlTran);
					bool bLicensed = bEmployeeLicenses;
					if(m_CurrentEmp.EmpSecuritylevel < 3)
					{
						bLicensed = bManagerLicenses && bEmployeeLicenses;
					}
					if(!bLicensed)
					{
						bResult = false;
						throw new Exception("Out of licenses.  Please go to the Help and About menu to view your licenses");
					}

					SetDirty(false);
					sqlTran.Commit();
					// Pending notes are cleared only after commit, because a rollback must keep
					// them for the next attempt.
					m_NewNotes.Clear();
					SetDirty(false);
					if(m_bNewGroup)
					{
						MessageBox.Show(WtLanguageStrings.SUCCESS_EMPLOYEE_SAVED, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}

					// Prepare the form for the next new employee
					if(m_CurrentEmp.EmpKey <= 0)
					{
						m_CurrentEmp.EmpId++;
						m_CurrentEmp.EmpLname = "";
						m_CurrentEmp.EmpFname = "";
						m_CurrentEmp.EmpMname = "";
						m_CurrentEmp.BadgeNo = "";
						m_CurrentEmp.BirthDate = global::PelmeviaTime.Members.MinSqlDateTime;
						m_CurrentEmp.Email = "";
						m_CurrentEmp.EmergencyContactInfo = "";
						m_CurrentEmp.EmpLogin = "";
						m_CurrentEmp.EmpPassword = "";
						m_CurrentEmp.OfficePhone = "";
						m_CurrentEmp.Phone = "";
						m_CurrentEmp.SsNumber = "";
						m_CurrentEmp.Street = "";
						m_CurrentEmp.Street2 = "";
						m_CurrentEmp.ZipCode = "";
						m_CurrentEmp.City = "";
						LoadEmployee(-1);
						this.tbLastName.Focus();
					}

					// For an existing employee whose group changed, the dialog's numPP value is
					// passed to the schedule update as is and to the timecard update plus one; for
					// example 2 gives 2 and 3.
					if(m_bNewGroup && m_CurrentEmp.EmpKey > 0)
					{
						EmployeeApplyGroupChange frmGroupChange = new EmployeeApplyGroupChange();
						frmGroupChange.ShowDialog();
						Rules.GroupRules.UpdateTimecardSchedule(m_CurrentEmp.GroupId, (int)frmGroupChange.numPP.Value, null, null);
						Rules.TimecardUpdateRules.UpdateTimecardsEmployee(m_CurrentEmp.EmpKey, (int)frmGroupChange.numPP.Value + 1);
					}
					m_bNewGroup = false;
				}
				catch(WtDbException dbEx)
				{
					switch(dbEx.GetErrorNumber())
					{
						case 1008:
							sqlTran.Rollback();
							PelmeviaLogger.Log(WtLogLevel.Error, "errno=" + dbEx.GetErrorNumber().ToString() + "; Error Description=" + dbEx.Message);
							DialogResult dlgResult = MessageBox.Show(WtLanguageStrings.ERROR_MSG_HANDLE_RECORD_UPDATED_SINCE_EDIT_START, WtLanguageStrings.ERROR_ERROR, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
							switch(dlgResult)
							{
								case DialogResult.Cancel:
									SetDirty(false);
									Close();
									break;
								case DialogResult.No:
									SetDirty(false);
									LoadEmployee(m_CurrentEmp.EmpKey);
									break;
								case DialogResult.Yes:
									WtDbConnectionMgr.CloseConnection(sqlConn);
									bResult = Save(true);
									break;
							}
							break;
						// Error 1010 shows the timeout message held in the language strings and
						// returns false; any other number is logged and shown with the database
						// message.
						case 1010:
							sqlTran.Rollback();
							MessageBox.Show(WtLanguageStrings.EMPLOYEE_ERROR_MSG_HANDLE_SQLTIMEOUT, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
							PelmeviaLogger.Log(WtLogLevel.Error, "An error occured while trying to save the user: " + dbEx.Message);
							bResult = false;
							break;
						default:
							sqlTran.Rollback();
							PelmeviaLogger.Log(WtLogLevel.Error, "errno=" + dbEx.GetErrorNumber().ToString() + "; Error Description=" + dbEx.Message);
							MessageBox.Show("Error saving user: " + dbEx.Message, "Error");
							bResult = false;
							break;
					}
				}
				catch(Exception ex)
				{
					PelmeviaLogger.Log(WtLogLevel.Error, "Exception saving user: " + ex.Message);
					MessageBox.Show("Failed to save the user: " + ex.Message, "Error");
					bResult = false;
					if(sqlTran != null)
					{
						sqlTran.Rollback();
					}
				}
			}
			finally
			{
				// The connection is closed on every path, including each early validation return.
				WtDbConnectionMgr.CloseConnection(sqlConn);
			}
			return bResult;
		}

		/// <summary>
		/// Finds the zone whose display name equals the selected item's name and returns its key;
		/// the first match wins, and no match returns an empty string.
		/// </summary>
		private string GetTimeZoneKeyFromIndex(int nIndex, ComboBox cbPick)
		{
			IDictionary<string, WtTimeZoneInfo.TimeZoneInformation> timeZones = WtTimeZoneInfo.GetStaticTimeZones();
			string sKey = "";
			string sSelectedName = ((WtDualObject)cbPick.Items[nIndex]).Name;
			foreach(WtTimeZoneInfo.TimeZoneInformation zone in timeZones.Values)
			{
				if(WtTimeZoneInfo.GetTimeZoneDisplayName(zone.Key) == sSelectedName)
				{
					sKey = zone.Key;
					break;
				}
			}
			return sKey;
		}

		/// <summary>
		/// Inserts each pending note with form id 100 and the employee key as item id, the same
		/// pair PopulateNotes filters on, so the notes appear on the next load.
		/// </summary>
		private void ProcessEmpNotes(int nEmpKey, SqlConnection sqlConn, SqlTransaction sqlTran)
		{
			if(nEmpKey > 0 && m_NewNotes.Count > 0)
			{
				for(int i = 0; i < m_NewNotes.Count; i++)
				{
					structNote newNote = (structNote)m_NewNotes[i];
					WtNotes note = new WtNotes();
					note.AddKeyField("note_form_id");
					note.AddKeyField("note_item_id");
					note.NoteFormId = 100;
					note.NoteItemId = nEmpKey;
					note.NoteAddedBy = newNote.nAddedBy;
					note.DateUpdated = newNote.dtTimeStamp;
					note.RecordStatus = 1;
					note.NoteDesc = newNote.sNote;
					note.Insert(sqlConn, sqlTran);
				}
			}
		}

		/// <summary>
		/// Seeds job rate rows only when the employee has none yet, copying every active rate
		/// history row; once any job rate row exists, later rate changes are not copied here.
		/// </summary>
		private void ProcessEmpJobRateHistory(int nEmpKey, SqlConnection sqlConn, SqlTransaction sqlTran)
		{
			WtJobRateHistory jobRate = new WtJobRateHistory();
			jobRate.AddKeyField("emp_key");
			jobRate.EmpKey = nEmpKey;
			if(jobRate.RetrieveArray(sqlConn, sqlTran).Length == 0)
			{
				WtRateHistory rateSearch = new WtRateHistory();
				rateSearch.AddKeyField("emp_key");
				rateSearch.AddKeyField("record_status");
				rateSearch.RecordStatus = 1;
				rateSearch.EmpKey = nEmpKey;
				foreach(WtRateHistory rate in rateSearch.RetrieveArray(sqlConn, sqlTran))
				{
					// Salaries are converted to an hourly rate over 2080 hours a year
					if(m_CurrentEmp.HourlyEmp.ToUpper() == "0")
					{
						// Rates of salaried employees are divided before copying; a salary of
						// 41600 is stored as a job rate of 20.
						rate.Rate = rate.Rate / 2080m;
					}
					// One jobRate object is reused and inserted once per rate, each time with the
					// current server time as its update date.
					jobRate.EmpKey = rate.EmpKey;
					jobRate.Rate = rate.Rate;
					jobRate.DateUpdated = global::PelmeviaTime.Members.GetServerTime();
					jobRate.RateEffectiveDate = rate.RateEffectiveDate;
					jobRate.RecordStatus = rateSearch.RecordStatus;
					jobRate.Insert(sqlConn, sqlTran);
				}
			}
		}

		/// <summary>
		/// Replaces the whole history: all rate_history rows for the employee are deleted inside
		/// the transaction and each entry in m_Rates is inserted again as active, so an empty
		/// m_Rates leaves no history.
		/// </summary>
		private void ProcessEmpRateHistory(int nEmpKey, SqlConnection sqlConn, SqlTransaction sqlTran)
		{
			if(nEmpKey > 0)
			{
				WtSqlDelete sqlDelete = new WtSqlDelete();
				sqlDelete.SetTableName("rate_history");
				sqlDelete.AddWhereCriteria("emp_key", "=", nEmpKey);
				sqlDelete.ExecuteSql(sqlConn, sqlTran);
				for(int i = 0; i < m_Rates.Count; i++)
				{
					sRate rateEntry = (sRate)m_Rates[i];
					WtRateHistory rate = new WtRateHistory();
					rate.AddKeyField("emp_key");
					rate.AddKeyField("rate_effective_date");
					rate.EmpKey = nEmpKey;
					rate.Rate = rateEntry.dRate;
					rate.DateUpdated = global::PelmeviaTime.Members.GetServerTime();
					rate.RateEffectiveDate = rateEntry.dtEffectiveDate;
					rate.RecordStatus = 1;
					rate.Insert(sqlConn, sqlTran);
				}
			}
		}

		/// <summary>
		/// Lists active departments with dept_id as the item Id, in the order the query returns
		/// them.
		/// </summary>
		private void PopulateDepartments()
		{
			this.cbDepartment.Items.Clear();
			WtSqlSelect sqlDepartments = new WtSqlSelect();
			sqlDepartments.AddFromTable("department");
			sqlDepartments.AddSelectColumn("dept_id");
			sqlDepartments.AddSelectColumn("dept_name");
			sqlDepartments.AddWhereCriteria("record_status", "=", 1);
			WtSqlResults results = sqlDepartments.ExecuteSql();
			for(int i = 0; i < results.RowCount; i++)
			{
				WtDualObject department = new WtDualObject();
				department.Id = results.GetValueAsInt("dept_id", i);
				department.Name = results.GetValueAsString("dept_name", i);
				this.cbDepartment.Items.Add(department);
			}
		}

		/// <summary>
		/// Offers "&lt;None&gt;" (Id 0) first, then every active employee ordered by name as "Last,
		/// First Middle". The employee being edited is not excluded, so a supervisor loop is only
		/// caught by the check in Save.
		/// </summary>
		private void PopulateSupervisor(int nEmpKey)
		{
			try
			{
				this.cbSupervisor.Items.Clear();
				WtDualObject noSupervisor = new WtDualObject();
				noSupervisor.Id = 0;
				noSupervisor.Name = "<None>";
				this.cbSupervisor.Items.Add(noSupervisor);

				WtSqlSelect sqlSupervisors = new WtSqlSelect();
				sqlSupervisors.AddFromTable("employee");
				sqlSupervisors.AddSelectColumn("emp_lname");
				sqlSupervisors.AddSelectColumn("emp_fname");
				sqlSupervisors.AddSelectColumn("emp_mname");
				sqlSupervisors.AddSelectColumn("emp_key");
				sqlSupervisors.AddWhereCriteria("status='A' and record_status=1");
				sqlSupervisors.SetOrderBy("emp_lname,emp_fname,emp_mname");
				WtSqlResults results = sqlSupervisors.ExecuteSql();
				for(int i = 0; i < results.RowCount; i++)
				{
					WtDualObject supervisor = new WtDualObject();
					supervisor.Id = results.GetValueAsInt("emp_key", i);
					supervisor.Name = results.GetValueAsString("emp_lname", i) + ", " + results.GetValueAsString("emp_fname", i) + " " + results.GetValueAsString("emp_mname", i);
					this.cbSupervisor.Items.Add(supervisor);
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error populating the supervisors: " + ex.Message, "Error");
				PelmeviaLogger.Log(WtLogLevel.Error, "Error populating the supervisors: " + ex.Message);
			}
		}

		/// <summary>
		/// grp_id is read as a decimal and cast to int for the item Id; errors are shown and
		/// logged, leaving the combo empty.
		/// </summary>
		private void PopulateGroups()
		{
			try
			{
				this.cbGroup.Items.Clear();
				WtSqlSelect sqlGroups = new WtSqlSelect();
				sqlGroups.AddFromTable("groups");
				sqlGroups.AddSelectColumn("grp_id");
				sqlGroups.AddSelectColumn("grp_name");
				sqlGroups.AddWhereCriteria("record_status", "=", 1);
				sqlGroups.SetOrderBy("grp_name");
				WtSqlResults results = sqlGroups.ExecuteSql();
				for(int i = 0; i < results.RowCount; i++)
				{
					WtDualObject group = new WtDualObject();
					group.Id = (int)results.GetValueAsDecimal("grp_id", i);
					group.Name = results.GetValueAsString("grp_name", i);
					this.cbGroup.Items.Add(group);
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Getting Groups: " + ex.Message, "Error");
				PelmeviaLogger.Log(WtLogLevel.Error, "Error Getting Groups: " + ex.Message);
			}
		}

		/// <summary>
		/// Levels are ordered by id, so item positions follow id order; LoadEmployee then selects
		/// the item whose Id equals the employee's level.
		/// </summary>
		private void PopulateSecurity()
		{
			try
			{
				this.cbSecurity.Items.Clear();
				WtSqlSelect sqlSecurity = new WtSqlSelect();
				sqlSecurity.AddFromTable("security_level");
				sqlSecurity.AddSelectColumn("security_level_id");
				sqlSecurity.AddSelectColumn("security_level_desc");
				sqlSecurity.SetOrderBy("security_level_id");
				WtSqlResults results = sqlSecurity.ExecuteSql();
				for(int i = 0; i < results.RowCount; i++)
				{
					WtDualObject level = new WtDualObject();
					level.Id = results.GetValueAsInt("security_level_id", i);
					level.Name = results.GetValueAsString("security_level_desc", i);
					this.cbSecurity.Items.Add(level);
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Getting Security Levels: " + ex.Message, "Error");
				PelmeviaLogger.Log(WtLogLevel.Error, "Error Getting Security Levels: " + ex.Message);
			}
		}

		/// <summary>
		/// Builds the Next drop-down in grid row order, so a clicked item's index is also the grid
		/// row index. With more than 250 rows the list stays empty, and without grid rows both
		/// navigation buttons are disabled.
		/// </summary>
		private void PopulateNextEmployee()
		{
			if(m_EmployeeGridRows != null)
			{
				if(m_EmployeeGridRows.Length > 250)
				{
					this.toolNext.DropDownItems.Clear();
					return;
				}
				for(int i = 0; i < m_EmployeeGridRows.Length; i++)
				{
					this.toolNext.DropDownItems.Add(m_EmployeeGridRows[i].Cells["emp_lname"].Value + ", " + m_EmployeeGridRows[i].Cells["emp_fname"].Value);
				}
			}
			else
			{
				this.toolButtonPrevious.Enabled = false;
				this.toolNext.Enabled = false;
			}
		}

		/// <summary>
		/// "&lt;None&gt;" is always item 0; after it come the distinct non-blank job titles of
		/// active employees. The list is rebuilt on each load, so titles saved earlier appear.
		/// </summary>
		private void PopulateJobTitle()
		{
			this.cbJobTitle.Items.Clear();
			this.cbJobTitle.Items.Add("<None>");
			WtSqlSelect sqlJobs = new WtSqlSelect();
			sqlJobs.AddFromTable("employee");
			sqlJobs.AddSelectColumn("emp_job_description");
			sqlJobs.Distinct = true;
			sqlJobs.AddWhereCriteria("record_status=1");
			sqlJobs.SetGroupBy("emp_job_description");
			sqlJobs.SetOrderBy("emp_job_description");
			WtSqlResults results = sqlJobs.ExecuteSql();
			for(int i = 0; i < results.RowCount; i++)
			{
				string sJob = results.GetValueAsString("emp_job_description", i).Trim();
				if(sJob.Length > 0)
				{
					this.cbJobTitle.Items.Add(sJob);
				}
			}
		}

		/// <summary>
		/// Notes are read oldest first and each is inserted at the top, so the list shows the
		/// newest first; when an author key is set and found, the author's name is appended.
		/// </summary>
		private void PopulateNotes(int nEmpKey)
		{
			this.lbNotes.Items.Clear();
			WtSqlSelect sqlNotes = new WtSqlSelect();
			sqlNotes.AddFromTable("notes");
			sqlNotes.AddSelectColumn("date_updated");
			sqlNotes.AddSelectColumn("note_desc");
			sqlNotes.AddSelectColumn("note_added_by");
			sqlNotes.AddWhereCriteria("record_status=1");
			sqlNotes.AddWhereCriteria("note_form_id=" + 100.ToString());
			sqlNotes.AddWhereCriteria("note_item_id=" + nEmpKey.ToString());
			sqlNotes.SetOrderBy("date_updated");
			WtSqlResults results = sqlNotes.ExecuteSql();
			for(int i = 0; i < results.RowCount; i++)
			{
				string strEntry = results.GetValueAsString("date_updated", i);
				strEntry += " - ";
				strEntry += results.GetValueAsString("note_desc", i);
				int nAddedBy = results.GetValueAsInt("note_added_by", i);
				if(nAddedBy > 0)
				{
					WtEmployee author = new WtEmployee();
					author.AddKeyField("emp_key");
					author.EmpKey = nAddedBy;
					if(author.Retrieve())
					{
						strEntry += " (Note by: " + author.EmpLname + ", " + author.EmpFname + " " + author.EmpMname + ")";
					}
				}
				this.lbNotes.Items.Insert(0, strEntry);
			}
		}

		/// <summary>
		/// nEmpKey of zero or more retrieves that employee after CheckDirty agrees; -1 displays
		/// m_CurrentEmp as it already is. If CheckDirty declines, the cursor and layout are
		/// restored and the form keeps the current record.
		/// </summary>
		private void LoadEmployee(int nEmpKey)
		{
			this.SuspendLayout();
			PopulateJobTitle();
			this.Cursor = Cursors.WaitCursor;
			if(nEmpKey >= 0)
			{
				if(CheckDirty() == true)
				{
					m_CurrentEmp = new WtEmployee();
					m_CurrentEmp.AddKeyField("emp_key");
					m_CurrentEmp.EmpKey = nEmpKey;
					if(!m_CurrentEmp.Retrieve())
					{
						MessageBox.Show("Failed to load employee: " + nEmpKey.ToString(), "Error");
						PelmeviaLogger.Log(WtLogLevel.Error, "Employees Window -> Load Employee failed load find empkey: " + nEmpKey.ToString());
						Close();
					}
				}
				else
				{
					this.Cursor = Cursors.Default;
					this.ResumeLayout();
					return;
				}
			}

			// Management
			this.tbEmployeeID.Text = m_CurrentEmp.EmpId.ToString("F0");
			this.tbFirstName.Text = m_CurrentEmp.EmpFname;
			this.tbLastName.Text = m_CurrentEmp.EmpLname;
			this.tbMiddle.Text = m_CurrentEmp.EmpMname;
			this.tbBadge.Text = m_CurrentEmp.BadgeNo;
			SetDept(m_CurrentEmp.DeptId);
			SetGroup((int)m_CurrentEmp.GroupId);
			PopulateSupervisor(m_CurrentEmp.EmpKey);
			// Defaults to "<None>" and then selects the entry whose Id equals the manager key, if
			// that employee is still in the active list.
			this.cbSupervisor.SelectedIndex = 0;
			if(m_CurrentEmp.ManagerKey > 0)
			{
				for(int i = 0; i < this.cbSupervisor.Items.Count; i++)
				{
					if(((WtDualObject)this.cbSupervisor.Items[i]).Id == m_CurrentEmp.ManagerKey)
					{
						this.cbSupervisor.SelectedIndex = i;
						break;
					}
				}
			}
			this.tbOfficePhone.Text = m_CurrentEmp.OfficePhone;
			this.dtStartDate.Value = m_CurrentEmp.StartDate;
			this.dtEndDate.Value = m_CurrentEmp.TerminationDate;
			this.dtNextReview.Value = m_CurrentEmp.NextReview;
			this.cbAllow.Checked = (m_CurrentEmp.EmpPcpunchView == 1);

			// All three radios are cleared first, then exactly one is checked; an unknown status
			// code shows as Active.
			this.rbActive.Checked = false;
			this.rbInactive.Checked = false;
			this.rbLeave.Checked = false;
			if(m_CurrentEmp.Status == "I")
			{
				this.rbInactive.Checked = true;
			}
			else if(m_CurrentEmp.Status == "L")
			{
				this.rbLeave.Checked = true;
			}
			else
			{
				this.rbActive.Checked = true;
			}
			SetJobDescription(m_CurrentEmp.EmpJobDescription);
			SetTimeZone(m_CurrentEmp.BaseTimeZone);

			// Pay
			this.tbRateEffective.Text = "";
			this.tbRate.Text = "";
			WtSqlSelect sqlRates = new WtSqlSelect();
			sqlRates.AddFromTable("rate_history");
			sqlRates.AddSelectColumn("rate");
			sqlRates.AddSelectColumn("rate_effective_date");
			sqlRates.AddSelectColumn("rate_id");
			sqlRates.AddWhereCriteria("emp_key=" + m_CurrentEmp.EmpKey.ToString() + " and record_status = 1");
			sqlRates.SetOrderBy("rate_effective_date ASC");
			WtSqlResults rateResults = sqlRates.ExecuteSql();
			if(rateResults.RowCount > 0)
			{
				this.tbRate.Text = rateResults.GetValueAsDecimal("rate", 0).ToString("c");
				this.tbRateEffective.Text = rateResults.GetValueAsDateTime("rate_effective_date", 0).ToShortDateString();
			}
			// m_Rates and the list items are filled in the same loop and order; each item's Tag
			// keeps the rate_id, and its number is replaced by SortRateList.
			m_Rates.Clear();
			this.lvRateList.Items.Clear();
			this.lvRateList.Sorting = System.Windows.Forms.SortOrder.None;
			for(int i = 0; i < rateResults.RowCount; i++)
			{
				sRate rate = new sRate();
				rate.dRate = rateResults.GetValueAsDecimal("rate", i);
				rate.dtEffectiveDate = rateResults.GetValueAsDateTime("rate_effective_date", i);
				rate.nRateId = rateResults.GetValueAsInt("rate_id", i);
				m_Rates.Add(rate);
				this.lvRateList.Items.Add((i + 1).ToString());
				this.lvRateList.Items[i].Tag = rate.nRateId;
				this.lvRateList.Items[i].SubItems.Add(rate.dtEffectiveDate.ToShortDateString());
				this.lvRateList.Items[i].SubItems.Add(rate.dRate.ToString("c"));
			}
			this.lvRateList.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
			SortRateList();
			if(this.lvRateList.Items.Count > 0)
			{
				this.tbRate.Text = this.lvRateList.Items[0].SubItems[2].Text;
				this.tbRateEffective.Text = this.lvRateList.Items[0].SubItems[1].Text;
			}
			// Only "1" counts as hourly; any other value shows as salaried.
			if(m_CurrentEmp.HourlyEmp == "1")
			{
				this.rbHourly.Checked = true;
				this.rbSalaried.Checked = false;
				this.lblRate.Text = "Hourly Rate:";
			}
			else
			{
				this.rbHourly.Checked = false;
				this.rbSalaried.Checked = true;
				this.lblRate.Text = "Salary:";
			}
			if(m_CurrentEmp.FullTimeEmp == "F")
			{
				this.rbFullTime.Checked = true;
				this.rbPartTime.Checked = false;
			}
			else
			{
				this.rbFullTime.Checked = false;
				this.rbPartTime.Checked = true;
			}

			// Security
			this.tbUserID.Text = m_CurrentEmp.EmpLogin;
			this.tbPassword.Text = global::PelmeviaTime.Members.m_RemoteObject.DeCrypt(m_CurrentEmp.EmpPassword);
			this.tbVerify.Text = this.tbPassword.Text;
			this.tbVerify.Enabled = false;
			// The third entry is the default, and the loop below replaces it with the employee's
			// level when a matching Id exists.
			if(this.cbSecurity.Items.Count > 0)
			{
				this.cbSecurity.SelectedIndex = 2;
			}
			for(int i = 0; i < this.cbSecurity.Items.Count; i++)
			{
				if(((WtDualObject)this.cbSecurity.Items[i]).Id == m_CurrentEmp.EmpSecuritylevel)
				{
					this.cbSecurity.SelectedIndex = i;
					break;
				}
			}
			this.cbNeverExport.Checked = m_CurrentEmp.NeverExportPayroll;
			// Manager approval can be changed only when a supervisor is set, and overtime approval
			// only while manager approval is checked; checking the manager box here fires its
			// handler, which also updates the overtime box.
			this.cbManagerApproval.Enabled = m_CurrentEmp.ManagerKey > 0;
			this.cbEmployeeApproval.Checked = m_CurrentEmp.ApprovalRequired;
			this.cbManagerApproval.Checked = m_CurrentEmp.ManagerApprovalRequired;
			this.cbOvertimeApproval.Enabled = this.cbManagerApproval.Checked;
			this.cbOvertimeApproval.Checked = m_CurrentEmp.ApprovalOnOvertimeOnly;

			// Personal
			this.tbSSN.Text = m_CurrentEmp.SsNumber;
			this.tbAddress1.Text = m_CurrentEmp.Street;
			this.tbAddress2.Text = m_CurrentEmp.Street2;
			this.tbCity.Text = m_CurrentEmp.City;
			this.tbState.Text = m_CurrentEmp.State;
			this.tbZip.Text = m_CurrentEmp.ZipCode;
			this.tbPhone.Text = m_CurrentEmp.Phone;
			this.tbEmail.Text = m_CurrentEmp.Email;
			this.tbCountry.Text = m_CurrentEmp.EmpCountry;
			this.dtBirthDate.Value = m_CurrentEmp.BirthDate;
			SetRace(m_CurrentEmp.Race);
			if(m_CurrentEmp.Gender == "F")
			{
				this.rbMale.Checked = false;
				this.rbFemale.Checked = true;
			}
			else
			{
				this.rbMale.Checked = true;
				this.rbFemale.Checked = false;
			}

			// Notes
			m_NewNotes = new ArrayList();
			PopulateNotes(nEmpKey);
			this.tbContact.Text = m_CurrentEmp.EmergencyContactInfo;

			// Users whose security level is above 1 cannot change the security level, supervisor
			// or badge of any employee.
			if(global::PelmeviaTime.Members.m_LoggedInEmployee.EmpSecuritylevel > 1)
			{
				this.cbSecurity.Enabled = false;
				this.cbSupervisor.Enabled = false;
				this.tbBadge.Enabled = false;
			}
			CheckForPrints();
			// Every assignment above fired a change handler; clearing the flag last makes the
			// freshly loaded record count as unchanged.
			SetDirty(false);
			this.Cursor = Cursors.Default;
			this.ResumeLayout();
		}

		/// <summary>
		/// An empty stored key falls back to the local zone; when no item's name matches, the
		/// current selection stays as it is.
		/// </summary>
		private void SetTimeZone(string sTimeZone)
		{
			string sKey = sTimeZone;
			if(sKey.Length <= 0)
			{
				sKey = WtTimeZoneInfo.LocalTimeZoneKey;
			}
			string sDisplayName = WtTimeZoneInfo.GetTimeZoneDisplayName(sKey);
			for(int i = 0; i < this.cbTimeZones.Items.Count; i++)
			{
				if(sDisplayName == ((WtDualObject)this.cbTimeZones.Items[i]).Name)
				{
					this.cbTimeZones.SelectedIndex = i;
					return;
				}
			}
		}

		/// <summary>
		/// The race radios share one group box, so checking one unchecks the others; codes W, B, H,
		/// A, S, P and N each select their radio and anything else selects Other.
		/// </summary>
		private void SetRace(string sRace)
		{
			this.rbRaceWhite.Checked = false;
			switch(sRace)
			{
				case "W":
					this.rbRaceWhite.Checked = true;
					break;
				case "B":
					this.rbRaceBlack.Checked = true;
					break;
				case "H":
					this.rbRaceHispanic.Checked = true;
					break;
				case "A":
					this.rbRaceIndian.Checked = true;
					break;
				case "S":
					this.rbRaceAsian.Checked = true;
					break;
				case "P":
					this.rbRaceIslander.Checked = true;
					break;
				case "N":
					this.rbAlaskan.Checked = true;
					break;
				default:
					this.rbRaceOther.Checked = true;
					break;
			}
		}

		/// <summary>
		/// Inverse of SetRace: returns "O" when Other or no radio is checked, which SetRace maps
		/// back to Other.
		/// </summary>
		private string GetRace()
		{
			string sRace = "O";
			if(this.rbRaceWhite.Checked)
			{
				sRace = "W";
			}
			else if(this.rbRaceBlack.Checked)
			{
				sRace = "B";
			}
			else if(this.rbRaceHispanic.Checked)
			{
				sRace = "H";
			}
			else if(this.rbRaceIndian.Checked)
			{
				sRace = "A";
			}
			else if(this.rbRaceAsian.Checked)
			{
				sRace = "S";
			}
			else if(this.rbRaceIslander.Checked)
			{
				sRace = "P";
			}
			else if(this.rbAlaskan.Checked)
			{
				sRace = "N";
			}
			return sRace;
		}

		/// <summary>
		/// Selects the group with the given Id; if none matches, the previous selection stays, so a
		/// stale group can remain shown.
		/// </summary>
		private void SetGroup(int nGroupId)
		{
			for(int i = 0; i < this.cbGroup.Items.Count; i++)
			{
				if(((WtDualObject)this.cbGroup.Items[i]).Id == nGroupId)
				{
					this.cbGroup.SelectedIndex = i;
					break;
				}
			}
		}

		/// <summary>
		/// Returns 0 when nothing is selected, which Save treats as a missing group.
		/// </summary>
		private int GetGroup()
		{
			int nGroupId = 0;
			if(this.cbGroup.SelectedIndex >= 0)
			{
				nGroupId = ((WtDualObject)this.cbGroup.Items[this.cbGroup.SelectedIndex]).Id;
			}
			return nGroupId;
		}

		/// <summary>
		/// Same lookup as SetGroup for departments; no match keeps the current selection.
		/// </summary>
		private void SetDept(int nDeptId)
		{
			for(int i = 0; i < this.cbDepartment.Items.Count; i++)
			{
				if(((WtDualObject)this.cbDepartment.Items[i]).Id == nDeptId)
				{
					this.cbDepartment.SelectedIndex = i;
					break;
				}
			}
		}

		/// <summary>
		/// Returns 0 when nothing is selected, which Save treats as a missing department.
		/// </summary>
		private int GetDept()
		{
			int nDeptId = 0;
			if(this.cbDepartment.SelectedIndex >= 0)
			{
				nDeptId = ((WtDualObject)this.cbDepartment.Items[this.cbDepartment.SelectedIndex]).Id;
			}
			return nDeptId;
		}

		/// <summary>
		/// Empty selects "&lt;None&gt;"; a non-empty title is trimmed and matched against the
		/// trimmed titles from PopulateJobTitle, and no match keeps the current selection.
		/// </summary>
		private void SetJobDescription(string sDescription)
		{
			if(sDescription.Length > 0)
			{
				sDescription = sDescription.Trim();
				for(int i = 0; i < this.cbJobTitle.Items.Count; i++)
				{
					if((string)this.cbJobTitle.Items[i] == sDescription)
					{
						this.cbJobTitle.SelectedIndex = i;
						return;
					}
				}
			}
			else
			{
				this.cbJobTitle.SelectedIndex = 0;
			}
		}

		// Numbers the rates from the newest effective date down and shows the newest rate.
		private void SortRateList()
		{
			this.lvRateList.Sorting = System.Windows.Forms.SortOrder.None;
			DateTime dtPrevious = DateTime.MinValue;
			DateTime dtBest = DateTime.MinValue;
			int nBestIndex = -1;
			int nPreviousIndex = -1;
			// With one or no items there is nothing to rank, and the rate boxes are left to the
			// caller.
			if(this.lvRateList.Items.Count > 1)
			{
				for(int nRank = 0; nRank < this.lvRateList.Items.Count; nRank++)
				{
					// Reset each pass so only dates below the previous pick compete.
					dtBest = DateTime.MinValue;
					for(int i = 0; i < this.lvRateList.Items.Count; i++)
					{
						DateTime dtItem = DateTime.Parse(this.lvRateList.Items[i].SubItems[1].Text);
						// Only on the first pass is nPreviousIndex negative, so this branch keeps
						// the latest date seen; later passes use the branch below.
						if(dtPrevious < dtItem && nPreviousIndex < 0)
						{
							nBestIndex = i;
							dtPrevious = dtItem;
						}
						else if(dtItem < dtPrevious && nPreviousIndex >= 0 && dtItem > dtBest)
						{
							dtBest = dtItem;
							nBestIndex = i;
						}
					}
					// Equal dates would stall the ranking, which btnNewRate_Click rules out by
					// refusing a second rate on the same day.
					nPreviousIndex = nBestIndex;
					dtPrevious = DateTime.Parse(this.lvRateList.Items[nBestIndex].SubItems[1].Text);
					this.lvRateList.Items[nBestIndex].Text = (nRank + 1).ToString();
					// The newest rate, found in the first pass, fills the current rate and
					// effective date boxes.
					if(nRank == 0)
					{
						this.tbRate.Text = this.lvRateList.Items[nBestIndex].SubItems[2].Text;
						this.tbRateEffective.Text = dtPrevious.ToShortDateString();
					}
				}
			}
			// Sorting by the item text puts rank "1", the newest rate, at index 0, which is the
			// row the callers read for the current rate.
			this.lvRateList.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.lvRateList.Sort();
		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// Setup runs under the wait cursor; the time card approval group is hidden when the
		/// startup key level is 1 and shown otherwise.
		/// </summary>
		private void Employees_Load(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			Setup();
			this.Cursor = Cursors.Default;
			if(global::PelmeviaTime.Members.m_StartupPacket.nKeyLevel != 1)
			{
				this.gbTimeCard.Visible = true;
			}
			else
			{
				this.gbTimeCard.Visible = false;
			}
		}

		private void cbJobTitle_Leave(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Delete is enabled only while a rate row is selected.
		/// </summary>
		private void lvRateList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(this.lvRateList.SelectedIndices.Count > 0)
			{
				this.btnRateDelete.Enabled = true;
			}
			else
			{
				this.btnRateDelete.Enabled = false;
			}
		}

		#region DirtyEventHandlers
		private void tbEmployeeID_TextChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		/// <summary>
		/// Suppresses any key other than the top-row digits, the keypad digits (NumPad0 to NumPad9,
		/// codes 96 to 105) and the Delete, Home, Left, Right, Back and End keys; any key pressed
		/// with Shift alone is suppressed, which blocks the symbols on the digit keys. Ctrl+C and
		/// Ctrl+V pass, so pasted text can hold other characters, which Save's decimal parse
		/// rejects.
		/// </summary>
		private void tbEmployeeID_KeyDown(object sender, KeyEventArgs e)
		{
			//Only allow numbers in the keypad to be added
			if((e.Modifiers == Keys.Shift) ||
				(((((int)e.KeyCode < 48) || ((int)e.KeyCode > 57)) && //ASCII 48-57 numbers on keyboard
				(((int)e.KeyCode < 96) || ((int)e.KeyCode > 105))) &&
				((e.KeyCode != Keys.Delete) &&
				(e.KeyCode != Keys.Home) &&
				(e.KeyCode != Keys.Left) &&
				(e.KeyCode != Keys.Right) &&
				(e.KeyCode != Keys.Back) &&
				(e.KeyCode != Keys.End))))
			{
				// Ctrl+C is let through here and Ctrl+V by the return below; every other filtered
				// key is dropped.
				if(e.Modifiers != Keys.Control || e.KeyCode != Keys.C)
				{
					if(e.Modifiers == Keys.Control && e.KeyCode == Keys.V)
						return;
					e.SuppressKeyPress = true;
				}
			}
		}

		private void tbLastName_TextChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		private void tbFirstName_TextChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		private void tbMiddle_TextChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		private void tbBadge_TextChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		/// <summary>
		/// Same key filter as the employee ID box, since the badge must also parse as a positive
		/// number in Save.
		/// </summary>
		private void tbBadge_KeyDown(object sender, KeyEventArgs e)
		{
			//Only allow numbers in the keypad to be added
			if((e.Modifiers == Keys.Shift) ||
				(((((int)e.KeyCode < 48) || ((int)e.KeyCode > 57)) && //ASCII 48-57 numbers on keyboard
				(((int)e.KeyCode < 96) || ((int)e.KeyCode > 105))) &&
				((e.KeyCode != Keys.Delete) &&
				(e.KeyCode != Keys.Home) &&
				(e.KeyCode != Keys.Left) &&
				(e.KeyCode != Keys.Right) &&
				(e.KeyCode != Keys.Back) &&
				(e.KeyCode != Keys.End))))
			{
				if(e.Modifiers != Keys.Control || e.KeyCode != Keys.C)
				{
					if(e.Modifiers == Keys.Control && e.KeyCode == Keys.V)
						return;
					e.SuppressKeyPress = true;
				}
			}
		}

		private void cbDepartment_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		private void cbGroup_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		/// <summary>
		/// Choosing "&lt;None&gt;" turns off and clears both manager and overtime approval, because
		/// they need a supervisor; choosing a supervisor only re-enables manager approval.
		/// </summary>
		private void cbSupervisor_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);

			if(this.cbSupervisor.SelectedIndex == 0)
			{
				cbManagerApproval.Enabled = false;
				this.cbOvertimeApproval.Enabled = false;
				this.cbManagerApproval.Checked = false;
				this.cbOvertimeApproval.Checked = false;
			}
			else
			{
				cbManagerApproval.Enabled = true;
			}
		}

		private void tbOfficePhone_TextChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		private void tbEndDate_TextChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		private void tbNextReview_TextChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		private void tbHourlyRate_TextChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		/// <summary>
		/// Switching pay class fires CheckedChanged on both radios, so this runs twice; the final
		/// text depends only on which radio ends checked. Stored rates are not changed.
		/// </summary>
		private void OnRbHourlySalaryChanged()
		{
			SetDirty(true);

			// Display message dependent upon state.
			if(this.rbHourly.Checked)
			{
				this.lblRate.Text = "Hourly Rate:";
				this.lblRateInfo.Text = "Enter the hourly rate for this employee using the New Rate button below to be able to calculate wages.";
			}
			else
			{
				this.lblRate.Text = "Salary:";
				this.lblRateInfo.Text = "Enter the yearly salary for this employee using the New Rate button below to be able to calculate wages.";
			}
		}

		private void rbHourly_CheckedChanged(object sender, System.EventArgs e)
		{
			OnRbHourlySalaryChanged();
		}

		private void rbSaleried_CheckedChanged(object sender, System.EventArgs e)
		{
			OnRbHourlySalaryChanged();
		}

		private void rbActive_CheckedChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		private void rbInactive_CheckedChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		private void rbLeave_CheckedChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		private void rbFullTime_CheckedChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		private void rbPartTime_CheckedChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		private void tbUserID_TextChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		private void cbSecurity_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		/// <summary>
		/// Editing the password unlocks the verify box, which LoadEmployee disables after filling
		/// both boxes.
		/// </summary>
		private void tbPassword_TextChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
			tbVerify.Enabled = true;
		}

		private void tbVerify_TextChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		private void dtStartDate_ValueChanged(object sender)
		{
			SetDirty(true);
		}

		private void dtEndDate_ValueChanged(object sender)
		{
			SetDirty(true);
		}

		private void dtNextReview_ValueChanged(object sender)
		{
			SetDirty(true);
		}

		private void tbJob_TextChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		private void cbJobTitle_TextChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		private void cbAllow_CheckedChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		private void rbHourly_CheckedChanged_1(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		private void rbSalaried_CheckedChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		private void rbFullTime_CheckedChanged_1(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		private void rbPartTime_CheckedChanged_1(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		private void tbSSN_TextChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		private void tbAddress1_TextChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		private void tbAddress2_TextChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		private void tbCity_TextChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		private void tbState_TextChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		private void tbZip_TextChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		private void tbPhone_TextChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		private void tbEmail_TextChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		private void dtBirthDate_ValueChanged(object sender)
		{
			SetDirty(true);
		}

		private void rbMale_CheckedChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		private void rbFemale_CheckedChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		private void rbRaceWhite_CheckedChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		private void rbRaceBlack_CheckedChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		private void rbRaceHispanic_CheckedChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		private void rbRaceIndian_CheckedChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		private void rbRaceAsian_CheckedChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		private void rbRaceIslander_CheckedChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		private void rbAlaskan_CheckedChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		private void rbRaceOther_CheckedChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		private void lbContact_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		private void cbTimeZones_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		private void cbJobTitle_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		private void tbContact_TextChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		private void cbNeverExport_CheckedChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		private void cbEmployeeApproval_CheckedChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		/// <summary>
		/// Unchecking manager approval also clears and disables overtime-only approval, so that
		/// option is never saved without manager approval.
		/// </summary>
		private void cbManagerApproval_CheckedChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);

			if(this.cbManagerApproval.Checked)
			{
				this.cbOvertimeApproval.Enabled = true;
			}
			else
			{
				this.cbOvertimeApproval.Enabled = false;
				this.cbOvertimeApproval.Checked = false;
			}
		}

		private void cbOvertimeApproval_CheckedChanged(object sender, System.EventArgs e)
		{
			SetDirty(true);
		}

		private void dtBirthDate_Load(object sender, System.EventArgs e)
		{
		}
		#endregion

		#region Close/Save/Help/Etc.
		/// <summary>
		/// Closes only when CheckDirty allows it, so unsaved edits are either saved or confirmed as
		/// discarded first.
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			if( CheckDirty() == true )
			{
				Close();
			}
		}

		/// <summary>
		/// The note is stored in m_NewNotes and written only by Save; it is shown at the top of the
		/// list at once, matching the newest-first order of PopulateNotes, and the form is marked
		/// dirty.
		/// </summary>
		private void btnAddNote_Click(object sender, System.EventArgs e)
		{
			NewNote frmNewNote = new NewNote();

			DialogResult dlgResult = frmNewNote.ShowDialog();

			if(dlgResult == DialogResult.OK)
			{
				structNote structToAdd;
				structToAdd.sNote = frmNewNote.GetNote();
				structToAdd.dtTimeStamp = global::PelmeviaTime.Members.GetServerTime();
				structToAdd.nAddedBy = global::PelmeviaTime.Members.m_LoggedInEmployee.EmpKey;//Security user
				m_NewNotes.Add(structToAdd);
				string strEntry;
				strEntry = global::PelmeviaTime.Members.GetServerTime().ToShortDateString() +  " " + global::PelmeviaTime.Members.GetServerTime().ToLongTimeString();
				strEntry += " - ";
				strEntry += frmNewNote.GetNote();
				if( global::PelmeviaTime.Members.m_LoggedInEmployee.EmpKey > 0 )
				{
					strEntry += " (Note by: " + global::PelmeviaTime.Members.m_LoggedInEmployeeName + ")";
				}

				this.lbNotes.Items.Insert(0, strEntry);
				SetDirty(true);
			}
		}

		/// <summary>
		/// Adds a rate from the dialog to m_Rates and the list, refusing a second rate on the same
		/// calendar day; the dialog's rate text is converted with Convert.ToDecimal, and the new
		/// row's temporary number is replaced by SortRateList.
		/// </summary>
		private void btnNewRate_Click(object sender, System.EventArgs e)
		{
			NewRate frmNewRate = new NewRate();
			frmNewRate.dtEffective.Value = DateTime.Today;
			DialogResult dlgResult = frmNewRate.ShowDialog();
			if(dlgResult == DialogResult.OK)
			{
				sRate structToAdd;
				structToAdd.nRateId = 0;
				structToAdd.dRate = System.Convert.ToDecimal(frmNewRate.tbRate.Text);
				structToAdd.dtEffectiveDate = frmNewRate.dtEffective.Value;
				bool bDuplicateDate = false;
				for(int i = 0; i < m_Rates.Count; i++)
				{
					DateTime dtTemp = ((sRate)m_Rates[i]).dtEffectiveDate;					
					// Only the date part is compared, so two rates on the same day but at
					// different times count as duplicates.
					if (dtTemp.Date == structToAdd.dtEffectiveDate.Date)
					{
						bDuplicateDate = true;
						break;
					}
				}
				if (bDuplicateDate)
				{
					MessageBox.Show("You already have a rate on that effective date.",
						"Error: Duplicate Effective Date");
					return;
				}

				SetDirty(true);
				m_Rates.Add(structToAdd);
				this.lvRateList.Sorting = System.Windows.Forms.SortOrder.None;
				this.lvRateList.Items.Add(lvRateList.Items.Count.ToString());
				this.lvRateList.Items[this.lvRateList.Items.Count - 1].SubItems.Add(structToAdd.dtEffectiveDate.ToShortDateString());
				this.lvRateList.Items[this.lvRateList.Items.Count - 1].SubItems.Add(structToAdd.dRate.ToString("c"));
				this.lvRateList.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
				this.SortRateList();				 
				if (this.lvRateList.Items.Count > 0)
				{
					this.tbRate.Text = this.lvRateList.Items[0].SubItems[2].Text;
					this.tbRateEffective.Text = this.lvRateList.Items[0].SubItems[1].Text;
				}
			}
		}

		/// <summary>
		/// Finds the m_Rates entry whose effective date, as a short date string, equals the
		/// selected row's date column, then removes it and the row; same-day rates are refused on
		/// entry, so one entry matches.
		/// </summary>
		private void btnRateDelete_Click(object sender, System.EventArgs e)
		{
			if(this.lvRateList.SelectedIndices.Count > 0)
			{
				DialogResult dlgResult;
				dlgResult = MessageBox.Show("Are you sure you want to delete the selected rate. By deleting this rate you will changing what rates are applied to some historical timecards and reports.", "Delete Rate?", MessageBoxButtons.YesNo);
				if(dlgResult == DialogResult.Yes)
				{
					int i;
					for(i = 0; i < m_Rates.Count; i++)
					{
						DateTime dtTemp = ((sRate)m_Rates[i]).dtEffectiveDate;
						if(dtTemp.ToShortDateString() == this.lvRateList.Items[this.lvRateList.SelectedIndices[0]].SubItems[1].Text)
						{
							break;
						}
					}
					m_Rates.RemoveAt(i);
					this.lvRateList.Items.RemoveAt(this.lvRateList.SelectedIndices[0]);
					this.SortRateList();
					if(this.lvRateList.Items.Count > 0)
					{
						this.tbRate.Text = this.lvRateList.Items[0].SubItems[2].Text;
						this.tbRateEffective.Text = this.lvRateList.Items[0].SubItems[1].Text;
					}
					SetDirty(true);
				}
			}
			else
			{
				MessageBox.Show("You must select a rate from the list before deleting.", "Selection Required");
			}
		}
			
		/// <summary>
		/// The result is not used; Save reports its own failures.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			Save();
		}

		private void toolButtonNext_Click(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Moves to the next grid row and wraps from the last to the first; with 5 rows, index 4
		/// becomes 0.
		/// </summary>
		private void toolNext_ButtonClick(object sender, System.EventArgs e)
		{
			if(CheckDirty() == true)
			{
				if(m_EmployeeGridRows.Length-1 == m_SelectedEmpIndex)
				{
					m_SelectedEmpIndex = 0;
				}
				else
				{
					m_SelectedEmpIndex++;
				}
				LoadEmployee((int)m_EmployeeGridRows[m_SelectedEmpIndex].Cells["emp_key"].Value);
			}
		}

		/// <summary>
		/// The clicked item's position in the drop-down is its grid row index, because
		/// PopulateNextEmployee added the items in row order.
		/// </summary>
		private void toolNext_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			if(CheckDirty() == true)
			{
				m_SelectedEmpIndex = this.toolNext.DropDownItems.IndexOf(e.ClickedItem);
				LoadEmployee((int)m_EmployeeGridRows[m_SelectedEmpIndex].Cells["emp_key"].Value);
			}
		}

		/// <summary>
		/// Moves to the previous row, wrapping from 0 to the last; LoadEmployee makes the dirty
		/// check itself.
		/// </summary>
		private void toolButtonPrevious_Click(object sender, System.EventArgs e)
		{
			if(m_SelectedEmpIndex == 0)
			{
				m_SelectedEmpIndex = m_EmployeeGridRows.Length-1;
			}
			else
			{
				m_SelectedEmpIndex--;
			}
			LoadEmployee((int)m_EmployeeGridRows[m_SelectedEmpIndex].Cells["emp_key"].Value);
		}

		/// <summary>
		/// The help handler ignores its arguments, so nulls are passed.
		/// </summary>
		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			Employees_HelpRequested(null, null);
		}

		private void Employees_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			PelmeviaHelp.ShowHelpTopic(16);
		}
		#endregion
		#endregion

		private void tabSecurity_Click(object sender, System.EventArgs e)
		{	
		}


		/// <summary>
		/// Yes deletes this badge's fingerprint rows whose finger index is above -1 and stamps the
		/// remaining rows for the badge with the local time. No offers a cleanup across all badges
		/// instead. These commands run at once, outside any Save transaction.
		/// </summary>
		private void btnClearPrints_Click(object sender, System.EventArgs e)
	{
			DialogResult drConfirmed = System.Windows.Forms.MessageBox.Show("Are you sure you want to clear this employee's fingerprints out of the database?", "Clear Prints", System.Windows.Forms.MessageBoxButtons.YesNo);
			if (drConfirmed == System.Windows.Forms.DialogResult.Yes)
			{
				Pelmevia.DataAccess.WtSqlCmd sqlDelete = new Pelmevia.DataAccess.WtSqlCmd();
				sqlDelete.AddTable("bioscan_fingerprints");
				sqlDelete.AddSelectColumn("badge_no");
                sqlDelete.AddWhereCriteria("badge_no", "=", m_CurrentEmp.BadgeNo);
                sqlDelete.AddWhereCriteria("finger_index", ">", -1);
				sqlDelete.ExecuteDelete();

				Pelmevia.DataAccess.WtSqlCmd sqlUpdate = new Pelmevia.DataAccess.WtSqlCmd();
				sqlUpdate.AddTable("bioscan_fingerprints");
				sqlUpdate.AddColumnValue("LastUpdated",System.DateTime.Now);
                sqlUpdate.AddWhereCriteria("badge_no", "=", m_CurrentEmp.BadgeNo);
				sqlUpdate.ExecuteUpdate();

				CheckForPrints();
			}
			else
			{
				DialogResult drConfirmed2 = System.Windows.Forms.MessageBox.Show("Do you want to check for and clear print duplicates? Only do this if you are having problems sending prints to the clocks.", "Clear Duplicates", System.Windows.Forms.MessageBoxButtons.YesNo);
				if ( drConfirmed2 == System.Windows.Forms.DialogResult.Yes )
				{
					// Counts rows with finger index -1 for each badge; each badge with more than
					// one such row loses one row per run, so a badge with 3 rows keeps 2, and the
					// total shown counts badges, not rows.
					Pelmevia.DataAccess.WtSqlCmd sqlDuplicateCheck = new Pelmevia.DataAccess.WtSqlCmd();
					sqlDuplicateCheck.AddTable("bioscan_fingerprints");
					sqlDuplicateCheck.AddSelectColumn("count(badge_no) as 'count'");
					sqlDuplicateCheck.AddSelectColumn("badge_no");
					sqlDuplicateCheck.AddWhereCriteria("finger_index", "=",-1);
					sqlDuplicateCheck.SetGroupBy("badge_no, finger_index");
					
					Pelmevia.DataAccess.WtSqlResults oResults = sqlDuplicateCheck.ExecuteSql();

					int nTotal = 0;
					for (int x = 0; x < oResults.RowCount; x++)
					{
						int nPrintCount = oResults.GetValueAsInt("count", x);
						if (nPrintCount > 1)
						{
							nTotal = nTotal + 1;
							string sBadge = oResults.GetValueAsString("badge_no", x);
							Pelmevia.DataAccess.WtSqlCmd sqlSelect = new Pelmevia.DataAccess.WtSqlCmd();
							sqlSelect.AddTable("bioscan_fingerprints");
							sqlSelect.AddSelectColumn("top(1) fp_id");
                            sqlSelect.AddWhereCriteria("badge_no", "=", sBadge);
                            sqlSelect.AddWhereCriteria("finger_index", "=", -1);
							Pelmevia.DataAccess.WtSqlResults sqlResults = sqlSelect.ExecuteSql();
							if (sqlResults.RowCount > 0)
							{
								int nFpId = sqlResults.GetValueAsInt("fp_id", 0);
								Pelmevia.DataAccess.WtSqlCmd sqlDelete = new Pelmevia.DataAccess.WtSqlCmd();
								sqlDelete.AddTable("bioscan_fingerprints");
								sqlDelete.AddWhereCriteria("fp_id", "=", nFpId);
								sqlDelete.ExecuteDelete();
							}
						}
					}
					System.Windows.Forms.MessageBox.Show(nTotal.ToString() + " duplicate(s) found and cleared.");

				}
			}

		}


		/// <summary>
		/// Enables the clear button and its label only when more than one fingerprint row exists
		/// for the badge; with zero or one row both stay off.
		/// </summary>
		private void CheckForPrints()
		{
			this.btnClearPrints.Enabled = false;
			this.lblClearPrints.Visible = false;
			Pelmevia.DataAccess.WtSqlCmd sqlCount = new Pelmevia.DataAccess.WtSqlCmd();
			sqlCount.AddTable("bioscan_fingerprints");
			sqlCount.AddSelectColumn("badge_no");
            sqlCount.AddWhereCriteria("badge_no", "=", m_CurrentEmp.BadgeNo);
			Pelmevia.DataAccess.WtSqlResults sqlResults = sqlCount.ExecuteSql();
			if (sqlResults.RowCount > 1)
			{
				this.btnClearPrints.Enabled = true;
				lblClearPrints.Visible = true;
			}
		}
	}
}
