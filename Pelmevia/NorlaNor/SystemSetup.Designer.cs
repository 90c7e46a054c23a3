namespace Pelmevia.NorlaNor
{
    partial class SystemSetup
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemSetup));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnNext = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSavePayroll = new System.Windows.Forms.Button();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnSaveAbsences = new System.Windows.Forms.Button();
            this.btnSaveCodes = new System.Windows.Forms.Button();
            this.lblDept = new System.Windows.Forms.Label();
            this.gbDept = new System.Windows.Forms.GroupBox();
            this.btnCancelDept = new System.Windows.Forms.Button();
            this.lblDeptNameHelp = new System.Windows.Forms.Label();
            this.lblDeptCode = new System.Windows.Forms.Label();
            this.tbDeptCode = new System.Windows.Forms.TextBox();
            this.btnSaveDept = new System.Windows.Forms.Button();
            this.lblDeptNumber = new System.Windows.Forms.Label();
            this.tbDeptName = new System.Windows.Forms.TextBox();
            this.lblDeptName = new System.Windows.Forms.Label();
            this.btnDelete_Dept = new System.Windows.Forms.Button();
            this.btnNew_Dept = new System.Windows.Forms.Button();
            this.gridDept = new WtListGrid.WtListGrid();
            this.btnSaveOptions = new System.Windows.Forms.Button();
            this.lblIgnoreInfo = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.lblLoginRequiredInfo = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.cbLoginRequired = new System.Windows.Forms.CheckBox();
            this.lblMonth = new System.Windows.Forms.Label();
            this.lblPeriod1 = new System.Windows.Forms.Label();
            this.timeLine = new Janus.Windows.TimeLine.TimeLine();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblStart2 = new System.Windows.Forms.Label();
            this.cbStart2 = new System.Windows.Forms.ComboBox();
            this.lblStart1 = new System.Windows.Forms.Label();
            this.cbStart1 = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblFirstDay = new System.Windows.Forms.Label();
            this.cbFirstDay = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtStart = new System.Windows.Forms.DateTimePicker();
            this.lblPayPeriod = new System.Windows.Forms.Label();
            this.cbPayPeriod = new System.Windows.Forms.ComboBox();
            this.pbPeriod1 = new System.Windows.Forms.PictureBox();
            this.pbPeriod2 = new System.Windows.Forms.PictureBox();
            this.pbPeriod3 = new System.Windows.Forms.PictureBox();
            this.pbPeriod4 = new System.Windows.Forms.PictureBox();
            this.btnSaveInfo = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.tbPhone = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbZip = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbState = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbCity = new System.Windows.Forms.TextBox();
            this.lblCity = new System.Windows.Forms.Label();
            this.tbAddress2 = new System.Windows.Forms.TextBox();
            this.tbAddress1 = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.tbCompanyName = new System.Windows.Forms.TextBox();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.btnPrintDept = new System.Windows.Forms.Button();
            this.btnExportDept = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.tabControl = new Janus.Windows.UI.Tab.UITab();
            this.uiTabCompany = new Janus.Windows.UI.Tab.UITabPage();
            this.button1 = new System.Windows.Forms.Button();
            this.uiTabPayroll = new Janus.Windows.UI.Tab.UITabPage();
            this.btnTest = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblPeriod4 = new System.Windows.Forms.Label();
            this.lblPeriod3 = new System.Windows.Forms.Label();
            this.lblPeriod2 = new System.Windows.Forms.Label();
            this.numApplyPrevious = new System.Windows.Forms.NumericUpDown();
            this.cbApplyPrevious = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lblPayrollFileInfo = new System.Windows.Forms.Label();
            this.lblPayrollCoIdInfo = new System.Windows.Forms.Label();
            this.lblPayrollTypeInfo = new System.Windows.Forms.Label();
            this.lblPayrollFile = new System.Windows.Forms.Label();
            this.lblPayrollCoId = new System.Windows.Forms.Label();
            this.tbPayrollCoId = new System.Windows.Forms.TextBox();
            this.lblPayrollExport = new System.Windows.Forms.Label();
            this.btnPayrollFile = new System.Windows.Forms.Button();
            this.cbPayrollExport = new System.Windows.Forms.ComboBox();
            this.tbPayrollFile = new System.Windows.Forms.TextBox();
            this.uiTabOptions = new Janus.Windows.UI.Tab.UITabPage();
            this.label16 = new System.Windows.Forms.Label();
            this.btnPasswordPolicy = new System.Windows.Forms.Button();
            this.label24 = new System.Windows.Forms.Label();
            this.cbShowDemo = new System.Windows.Forms.CheckBox();
            this.gbDebugOptions = new System.Windows.Forms.GroupBox();
            this.label27 = new System.Windows.Forms.Label();
            this.cbLORRITOR = new System.Windows.Forms.CheckBox();
            this.tbLoggedInUserKey = new System.Windows.Forms.TextBox();
            this.lblServer = new System.Windows.Forms.Label();
            this.tbServer = new System.Windows.Forms.TextBox();
            this.tbPort = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.labelTotalsAsDecimal = new System.Windows.Forms.Label();
            this.cbTotalsDecimal = new System.Windows.Forms.CheckBox();
            this.labelSetupEmail = new System.Windows.Forms.Label();
            this.buttonEmailSettings = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.lblUpdatesInfo = new System.Windows.Forms.Label();
            this.cbUpdates = new System.Windows.Forms.CheckBox();
            this.btnClearUI = new System.Windows.Forms.Button();
            this.lblAllowManagersAccessInfo = new System.Windows.Forms.Label();
            this.cbAllowManagersAccess = new System.Windows.Forms.CheckBox();
            this.button3 = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.cbAssistant = new System.Windows.Forms.CheckBox();
            this.numIgnore = new System.Windows.Forms.NumericUpDown();
            this.lblMilitaryInfo = new System.Windows.Forms.Label();
            this.cbMilitary = new System.Windows.Forms.CheckBox();
            this.uiTabDept = new Janus.Windows.UI.Tab.UITabPage();
            this.uiTabCodes = new Janus.Windows.UI.Tab.UITabPage();
            this.lblExportCode = new System.Windows.Forms.Label();
            this.gridCodes = new WtListGrid.WtListGrid();
            this.lblPayrollCodesInfo = new System.Windows.Forms.Label();
            this.lblPrintCode = new System.Windows.Forms.Label();
            this.btnPrintCode = new System.Windows.Forms.Button();
            this.btnExportCode = new System.Windows.Forms.Button();
            this.btnNewCode = new System.Windows.Forms.Button();
            this.gbCodeDetails = new System.Windows.Forms.GroupBox();
            this.btnCancelCodes = new System.Windows.Forms.Button();
            this.tbCode = new System.Windows.Forms.TextBox();
            this.lblCodeInfo = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblCodeDesc = new System.Windows.Forms.Label();
            this.tbCodeDesc = new System.Windows.Forms.TextBox();
            this.lblPayCodeDesc = new System.Windows.Forms.Label();
            this.lblNewCode = new System.Windows.Forms.Label();
            this.lblDeleteCode = new System.Windows.Forms.Label();
            this.btnDeleteCode = new System.Windows.Forms.Button();
            this.uiTabAbsences = new Janus.Windows.UI.Tab.UITabPage();
            this.lblExportAbsences = new System.Windows.Forms.Label();
            this.gridAbsences = new WtListGrid.WtListGrid();
            this.lblAbsencesInfo = new System.Windows.Forms.Label();
            this.lblPrintAbsences = new System.Windows.Forms.Label();
            this.btnPrintAbsences = new System.Windows.Forms.Button();
            this.btnExportAbsences = new System.Windows.Forms.Button();
            this.btnNewAbsence = new System.Windows.Forms.Button();
            this.gbAbsenceDetails = new System.Windows.Forms.GroupBox();
            this.btnCancelAbsences = new System.Windows.Forms.Button();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.lblPayrollCode = new System.Windows.Forms.Label();
            this.cbOTAbsence = new System.Windows.Forms.CheckBox();
            this.cbPaidAbsence = new System.Windows.Forms.CheckBox();
            this.comboCodeAbsence = new System.Windows.Forms.ComboBox();
            this.lblAbsenceInfo = new System.Windows.Forms.Label();
            this.tbDescAbsence = new System.Windows.Forms.TextBox();
            this.lblDescAbsence = new System.Windows.Forms.Label();
            this.lblNewAbsence = new System.Windows.Forms.Label();
            this.lblDeleteAbsence = new System.Windows.Forms.Label();
            this.btnDeleteAbsence = new System.Windows.Forms.Button();
            this.uiTabHolidays = new Janus.Windows.UI.Tab.UITabPage();
            this.label34 = new System.Windows.Forms.Label();
            this.gridHoliday = new WtListGrid.WtListGrid();
            this.lblHolidayInfo = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.btnPrintHoliday = new System.Windows.Forms.Button();
            this.btnExportHoliday = new System.Windows.Forms.Button();
            this.btnNewHoliday = new System.Windows.Forms.Button();
            this.gbHolidays = new System.Windows.Forms.GroupBox();
            this.buttonCancelHolidays = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.dtHolidayDateTime = new System.Windows.Forms.DateTimePicker();
            this.label39 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.tbHolidayName = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.btnSaveHolidays = new System.Windows.Forms.Button();
            this.lblNewHoliday = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.btnDeleteHoliday = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.browsePayrollFile = new System.Windows.Forms.SaveFileDialog();
            this.gbDept.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPeriod1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPeriod2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPeriod3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPeriod4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.uiTabCompany.SuspendLayout();
            this.uiTabPayroll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numApplyPrevious)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.uiTabOptions.SuspendLayout();
            this.gbDebugOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numIgnore)).BeginInit();
            this.uiTabDept.SuspendLayout();
            this.uiTabCodes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCodes)).BeginInit();
            this.gbCodeDetails.SuspendLayout();
            this.uiTabAbsences.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAbsences)).BeginInit();
            this.gbAbsenceDetails.SuspendLayout();
            this.uiTabHolidays.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridHoliday)).BeginInit();
            this.gbHolidays.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(393, 495);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(86, 23);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "**Next &>>";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(664, 495);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "**&Exit";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSavePayroll
            // 
            this.btnSavePayroll.Location = new System.Drawing.Point(475, 448);
            this.btnSavePayroll.Name = "btnSavePayroll";
            this.btnSavePayroll.Size = new System.Drawing.Size(75, 23);
            this.btnSavePayroll.TabIndex = 6;
            this.btnSavePayroll.Text = "**&Save";
            this.btnSavePayroll.Click += new System.EventHandler(this.btnSavePayroll_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(294, 495);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(86, 23);
            this.btnPrevious.TabIndex = 5;
            this.btnPrevious.Text = "**&<< Previous";
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(12, 495);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 4;
            this.btnHelp.Text = "**&Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnSaveAbsences
            // 
            this.btnSaveAbsences.Location = new System.Drawing.Point(456, 179);
            this.btnSaveAbsences.Name = "btnSaveAbsences";
            this.btnSaveAbsences.Size = new System.Drawing.Size(75, 23);
            this.btnSaveAbsences.TabIndex = 4;
            this.btnSaveAbsences.Text = "**&Save";
            this.btnSaveAbsences.Click += new System.EventHandler(this.btnSaveAbsences_Click);
            // 
            // btnSaveCodes
            // 
            this.btnSaveCodes.Location = new System.Drawing.Point(454, 179);
            this.btnSaveCodes.Name = "btnSaveCodes";
            this.btnSaveCodes.Size = new System.Drawing.Size(75, 23);
            this.btnSaveCodes.TabIndex = 2;
            this.btnSaveCodes.Text = "**&Save";
            this.btnSaveCodes.Click += new System.EventHandler(this.btnSaveCodes_Click);
            // 
            // lblDept
            // 
            this.lblDept.Location = new System.Drawing.Point(359, 17);
            this.lblDept.Name = "lblDept";
            this.lblDept.Size = new System.Drawing.Size(251, 49);
            this.lblDept.TabIndex = 12;
            this.lblDept.Text = "**Departments are used to group employees on reports and to filter employees in l" +
                "ists.";
            // 
            // gbDept
            // 
            this.gbDept.Controls.Add(this.btnCancelDept);
            this.gbDept.Controls.Add(this.lblDeptNameHelp);
            this.gbDept.Controls.Add(this.lblDeptCode);
            this.gbDept.Controls.Add(this.tbDeptCode);
            this.gbDept.Controls.Add(this.btnSaveDept);
            this.gbDept.Controls.Add(this.lblDeptNumber);
            this.gbDept.Controls.Add(this.tbDeptName);
            this.gbDept.Controls.Add(this.lblDeptName);
            this.gbDept.Location = new System.Drawing.Point(13, 263);
            this.gbDept.Name = "gbDept";
            this.gbDept.Size = new System.Drawing.Size(616, 208);
            this.gbDept.TabIndex = 0;
            this.gbDept.TabStop = false;
            this.gbDept.Text = "Details";
            // 
            // btnCancelDept
            // 
            this.btnCancelDept.Location = new System.Drawing.Point(535, 179);
            this.btnCancelDept.Name = "btnCancelDept";
            this.btnCancelDept.Size = new System.Drawing.Size(75, 23);
            this.btnCancelDept.TabIndex = 22;
            this.btnCancelDept.Text = "**&Cancel";
            this.btnCancelDept.Click += new System.EventHandler(this.btnCancelDept_Click);
            // 
            // lblDeptNameHelp
            // 
            this.lblDeptNameHelp.Location = new System.Drawing.Point(230, 73);
            this.lblDeptNameHelp.Name = "lblDeptNameHelp";
            this.lblDeptNameHelp.Size = new System.Drawing.Size(380, 13);
            this.lblDeptNameHelp.TabIndex = 18;
            this.lblDeptNameHelp.Text = "**A detailed name for the department.";
            // 
            // lblDeptCode
            // 
            this.lblDeptCode.Location = new System.Drawing.Point(230, 23);
            this.lblDeptCode.Name = "lblDeptCode";
            this.lblDeptCode.Size = new System.Drawing.Size(380, 36);
            this.lblDeptCode.TabIndex = 17;
            this.lblDeptCode.Text = "**An alphanumeric code up to 4 letters and or numbers for the department";
            // 
            // tbDeptCode
            // 
            this.tbDeptCode.Location = new System.Drawing.Point(9, 32);
            this.tbDeptCode.MaxLength = 4;
            this.tbDeptCode.Name = "tbDeptCode";
            this.tbDeptCode.Size = new System.Drawing.Size(72, 20);
            this.tbDeptCode.TabIndex = 1;
            this.tbDeptCode.TextChanged += new System.EventHandler(this.tbDeptCode_TextChanged);
            // 
            // btnSaveDept
            // 
            this.btnSaveDept.Location = new System.Drawing.Point(454, 179);
            this.btnSaveDept.Name = "btnSaveDept";
            this.btnSaveDept.Size = new System.Drawing.Size(75, 23);
            this.btnSaveDept.TabIndex = 3;
            this.btnSaveDept.Text = "**&Save";
            this.btnSaveDept.Click += new System.EventHandler(this.btnSaveDept_Click);
            // 
            // lblDeptNumber
            // 
            this.lblDeptNumber.AutoSize = true;
            this.lblDeptNumber.Location = new System.Drawing.Point(9, 16);
            this.lblDeptNumber.Name = "lblDeptNumber";
            this.lblDeptNumber.Size = new System.Drawing.Size(98, 13);
            this.lblDeptNumber.TabIndex = 12;
            this.lblDeptNumber.Text = "**Department Code";
            // 
            // tbDeptName
            // 
            this.tbDeptName.Location = new System.Drawing.Point(9, 71);
            this.tbDeptName.MaxLength = 40;
            this.tbDeptName.Name = "tbDeptName";
            this.tbDeptName.Size = new System.Drawing.Size(201, 20);
            this.tbDeptName.TabIndex = 2;
            this.tbDeptName.TextChanged += new System.EventHandler(this.tbDeptName_TextChanged);
            // 
            // lblDeptName
            // 
            this.lblDeptName.AutoSize = true;
            this.lblDeptName.Location = new System.Drawing.Point(9, 55);
            this.lblDeptName.Name = "lblDeptName";
            this.lblDeptName.Size = new System.Drawing.Size(101, 13);
            this.lblDeptName.TabIndex = 10;
            this.lblDeptName.Text = "**Department Name";
            // 
            // btnDelete_Dept
            // 
            this.btnDelete_Dept.Location = new System.Drawing.Point(348, 150);
            this.btnDelete_Dept.Name = "btnDelete_Dept";
            this.btnDelete_Dept.Size = new System.Drawing.Size(75, 23);
            this.btnDelete_Dept.TabIndex = 3;
            this.btnDelete_Dept.Text = "**&Delete";
            this.btnDelete_Dept.Click += new System.EventHandler(this.btnDelete_Dept_Click);
            // 
            // btnNew_Dept
            // 
            this.btnNew_Dept.Location = new System.Drawing.Point(348, 110);
            this.btnNew_Dept.Name = "btnNew_Dept";
            this.btnNew_Dept.Size = new System.Drawing.Size(75, 23);
            this.btnNew_Dept.TabIndex = 2;
            this.btnNew_Dept.Text = "**Ne&w";
            this.btnNew_Dept.Click += new System.EventHandler(this.btnNew_Dept_Click);
            // 
            // gridDept
            // 
            this.gridDept.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.gridDept.ColumnAutoResize = true;
            this.gridDept.EnableFilter = false;
            this.gridDept.EnableGrouping = true;
            this.gridDept.Location = new System.Drawing.Point(13, 6);
            this.gridDept.Name = "gridDept";
            this.gridDept.PageText = "Page";
            this.gridDept.ReportTitle = "";
            this.gridDept.Size = new System.Drawing.Size(329, 251);
            this.gridDept.TabIndex = 1;
            this.gridDept.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridDept.SelectionChanged += new System.EventHandler(this.gridDept_SelectionChanged);
            // 
            // btnSaveOptions
            // 
            this.btnSaveOptions.Location = new System.Drawing.Point(470, 448);
            this.btnSaveOptions.Name = "btnSaveOptions";
            this.btnSaveOptions.Size = new System.Drawing.Size(75, 23);
            this.btnSaveOptions.TabIndex = 7;
            this.btnSaveOptions.Text = "**&Save";
            this.btnSaveOptions.Click += new System.EventHandler(this.btnSaveOptions_Click);
            // 
            // lblIgnoreInfo
            // 
            this.lblIgnoreInfo.Location = new System.Drawing.Point(214, 61);
            this.lblIgnoreInfo.Name = "lblIgnoreInfo";
            this.lblIgnoreInfo.Size = new System.Drawing.Size(395, 62);
            this.lblIgnoreInfo.TabIndex = 6;
            this.lblIgnoreInfo.Text = resources.GetString("lblIgnoreInfo.Text");
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(98, 85);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(57, 13);
            this.label15.TabIndex = 5;
            this.label15.Text = "**(minutes)";
            // 
            // lblLoginRequiredInfo
            // 
            this.lblLoginRequiredInfo.Location = new System.Drawing.Point(214, 11);
            this.lblLoginRequiredInfo.Name = "lblLoginRequiredInfo";
            this.lblLoginRequiredInfo.Size = new System.Drawing.Size(395, 45);
            this.lblLoginRequiredInfo.TabIndex = 4;
            this.lblLoginRequiredInfo.Text = resources.GetString("lblLoginRequiredInfo.Text");
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(21, 61);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(177, 13);
            this.label13.TabIndex = 1;
            this.label13.Text = "**Ignore Punches that repeat within:";
            // 
            // cbLoginRequired
            // 
            this.cbLoginRequired.AutoSize = true;
            this.cbLoginRequired.Location = new System.Drawing.Point(21, 18);
            this.cbLoginRequired.Name = "cbLoginRequired";
            this.cbLoginRequired.Size = new System.Drawing.Size(106, 17);
            this.cbLoginRequired.TabIndex = 0;
            this.cbLoginRequired.Text = "**Login Required";
            this.cbLoginRequired.UseVisualStyleBackColor = true;
            this.cbLoginRequired.CheckedChanged += new System.EventHandler(this.cbLoginRequired_CheckedChanged);
            // 
            // lblMonth
            // 
            this.lblMonth.AutoSize = true;
            this.lblMonth.Location = new System.Drawing.Point(253, 197);
            this.lblMonth.Name = "lblMonth";
            this.lblMonth.Size = new System.Drawing.Size(45, 13);
            this.lblMonth.TabIndex = 26;
            this.lblMonth.Text = "**Month";
            // 
            // lblPeriod1
            // 
            this.lblPeriod1.AutoSize = true;
            this.lblPeriod1.Location = new System.Drawing.Point(43, 215);
            this.lblPeriod1.Name = "lblPeriod1";
            this.lblPeriod1.Size = new System.Drawing.Size(66, 13);
            this.lblPeriod1.TabIndex = 25;
            this.lblPeriod1.Text = "**Pay Period";
            // 
            // timeLine
            // 
            this.timeLine.AllowEdit = false;
            this.timeLine.AllowExpandRowHeader = false;
            this.timeLine.AllowItemDrag = Janus.Windows.TimeLine.AllowItemDrag.DragOnly;
            this.timeLine.BottomTier.CustomFormat = "ddd";
            // 
            // 
            // 
            this.timeLine.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            this.timeLine.DropDownCalendar.Name = "";
            this.timeLine.DropDownCalendar.Size = new System.Drawing.Size(164, 168);
            this.timeLine.DropDownCalendar.TabIndex = 0;
            this.timeLine.DropDownCalendar.Text = "Calendar";
            this.timeLine.DropDownCalendar.Visible = true;
            this.timeLine.Enabled = false;
            this.timeLine.FirstDate = new System.DateTime(2006, 8, 1, 0, 0, 0, 0);
            this.timeLine.FirstDayOfWeek = Janus.Windows.TimeLine.DayOfWeek.Monday;
            this.timeLine.ForceDropOnIntervals = true;
            this.timeLine.HorizontalScrollBar = Janus.Windows.TimeLine.HorizontalScrollBar.Hidden;
            this.timeLine.IntervalSize = 65;
            this.timeLine.ItemsLineStyle = Janus.Windows.TimeLine.ItemsLineStyle.Custom;
            this.timeLine.Location = new System.Drawing.Point(7, 234);
            this.timeLine.MiddleTier.CustomFormat = "dd";
            this.timeLine.MinItemWidth = 2;
            this.timeLine.MultiSelect = false;
            this.timeLine.Name = "timeLine";
            this.timeLine.RowHeaderWidth = 110;
            this.timeLine.ShowItemsDurationBar = false;
            this.timeLine.ShowLabel = false;
            this.timeLine.Size = new System.Drawing.Size(619, 54);
            this.timeLine.TabIndex = 20;
            this.timeLine.TabStop = false;
            this.timeLine.ThemedAreas = Janus.Windows.TimeLine.ThemedArea.FirstTierHeader;
            this.timeLine.TopTier.CustomFormat = "m";
            this.timeLine.VerticalScrollBar = Janus.Windows.TimeLine.VerticalScrollBar.Hidden;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(3, 197);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(244, 13);
            this.label10.TabIndex = 15;
            this.label10.Text = "**The settings above will produce pay periods like:";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(210, 152);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(404, 46);
            this.label9.TabIndex = 14;
            this.label9.Text = "** 4. For monthly or semi-monthly pay periods, specify the first day of the pay " +
                "period. If the employees get paid from the 15th to the 14th, in a monthly pay p" +
                "eriod specify 15th as Start 1.";
            // 
            // lblStart2
            // 
            this.lblStart2.AutoSize = true;
            this.lblStart2.Location = new System.Drawing.Point(84, 150);
            this.lblStart2.Name = "lblStart2";
            this.lblStart2.Size = new System.Drawing.Size(49, 13);
            this.lblStart2.TabIndex = 13;
            this.lblStart2.Text = "**Start 2:";
            // 
            // cbStart2
            // 
            this.cbStart2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStart2.FormattingEnabled = true;
            this.cbStart2.Location = new System.Drawing.Point(87, 167);
            this.cbStart2.Name = "cbStart2";
            this.cbStart2.Size = new System.Drawing.Size(46, 21);
            this.cbStart2.TabIndex = 5;
            this.cbStart2.SelectedIndexChanged += new System.EventHandler(this.cbStart2_SelectedIndexChanged);
            // 
            // lblStart1
            // 
            this.lblStart1.AutoSize = true;
            this.lblStart1.Location = new System.Drawing.Point(13, 150);
            this.lblStart1.Name = "lblStart1";
            this.lblStart1.Size = new System.Drawing.Size(49, 13);
            this.lblStart1.TabIndex = 11;
            this.lblStart1.Text = "**Start 1:";
            // 
            // cbStart1
            // 
            this.cbStart1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStart1.FormattingEnabled = true;
            this.cbStart1.Location = new System.Drawing.Point(16, 167);
            this.cbStart1.Name = "cbStart1";
            this.cbStart1.Size = new System.Drawing.Size(46, 21);
            this.cbStart1.TabIndex = 4;
            this.cbStart1.SelectedIndexChanged += new System.EventHandler(this.cbStart1_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(210, 107);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(403, 36);
            this.label8.TabIndex = 9;
            this.label8.Text = "** 3. For bi-weekly pay period, pick any date that represents the first day of a " +
                "pay period. All previous and subsequent pay periods can be calculated from that" +
                " date.";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(13, 97);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(120, 13);
            this.label7.TabIndex = 8;
            this.label7.Text = "**Pay Period Start Date:";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(210, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(403, 57);
            this.label1.TabIndex = 7;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // lblFirstDay
            // 
            this.lblFirstDay.AutoSize = true;
            this.lblFirstDay.Location = new System.Drawing.Point(13, 49);
            this.lblFirstDay.Name = "lblFirstDay";
            this.lblFirstDay.Size = new System.Drawing.Size(103, 13);
            this.lblFirstDay.TabIndex = 6;
            this.lblFirstDay.Text = "**First Day of Week:";
            // 
            // cbFirstDay
            // 
            this.cbFirstDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFirstDay.FormattingEnabled = true;
            this.cbFirstDay.Location = new System.Drawing.Point(16, 66);
            this.cbFirstDay.Name = "cbFirstDay";
            this.cbFirstDay.Size = new System.Drawing.Size(172, 21);
            this.cbFirstDay.TabIndex = 2;
            this.cbFirstDay.SelectedIndexChanged += new System.EventHandler(this.cbFirstDay_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(210, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(403, 37);
            this.label2.TabIndex = 4;
            this.label2.Text = "** 1. Select the pay period your company uses. For example are your employees pai" +
                "d every week or twice a month.";
            // 
            // dtStart
            // 
            this.dtStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtStart.Location = new System.Drawing.Point(16, 114);
            this.dtStart.Name = "dtStart";
            this.dtStart.Size = new System.Drawing.Size(172, 20);
            this.dtStart.TabIndex = 3;
            this.dtStart.ValueChanged += new System.EventHandler(this.dtStart_ValueChanged);
            // 
            // lblPayPeriod
            // 
            this.lblPayPeriod.AutoSize = true;
            this.lblPayPeriod.Location = new System.Drawing.Point(13, 5);
            this.lblPayPeriod.Name = "lblPayPeriod";
            this.lblPayPeriod.Size = new System.Drawing.Size(69, 13);
            this.lblPayPeriod.TabIndex = 0;
            this.lblPayPeriod.Text = "**Pay Period:";
            // 
            // cbPayPeriod
            // 
            this.cbPayPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPayPeriod.FormattingEnabled = true;
            this.cbPayPeriod.Location = new System.Drawing.Point(16, 22);
            this.cbPayPeriod.Name = "cbPayPeriod";
            this.cbPayPeriod.Size = new System.Drawing.Size(172, 21);
            this.cbPayPeriod.TabIndex = 1;
            this.cbPayPeriod.SelectedIndexChanged += new System.EventHandler(this.cbPayPeriod_SelectedIndexChanged);
            // 
            // pbPeriod1
            // 
            this.pbPeriod1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbPeriod1.ErrorImage = null;
            this.pbPeriod1.InitialImage = null;
            this.pbPeriod1.Location = new System.Drawing.Point(11, 218);
            this.pbPeriod1.Name = "pbPeriod1";
            this.pbPeriod1.Size = new System.Drawing.Size(128, 60);
            this.pbPeriod1.TabIndex = 21;
            this.pbPeriod1.TabStop = false;
            // 
            // pbPeriod2
            // 
            this.pbPeriod2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbPeriod2.ErrorImage = null;
            this.pbPeriod2.InitialImage = null;
            this.pbPeriod2.Location = new System.Drawing.Point(143, 218);
            this.pbPeriod2.Name = "pbPeriod2";
            this.pbPeriod2.Size = new System.Drawing.Size(128, 60);
            this.pbPeriod2.TabIndex = 22;
            this.pbPeriod2.TabStop = false;
            // 
            // pbPeriod3
            // 
            this.pbPeriod3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbPeriod3.ErrorImage = null;
            this.pbPeriod3.InitialImage = null;
            this.pbPeriod3.Location = new System.Drawing.Point(276, 218);
            this.pbPeriod3.Name = "pbPeriod3";
            this.pbPeriod3.Size = new System.Drawing.Size(128, 60);
            this.pbPeriod3.TabIndex = 23;
            this.pbPeriod3.TabStop = false;
            // 
            // pbPeriod4
            // 
            this.pbPeriod4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbPeriod4.ErrorImage = null;
            this.pbPeriod4.InitialImage = null;
            this.pbPeriod4.Location = new System.Drawing.Point(409, 218);
            this.pbPeriod4.Name = "pbPeriod4";
            this.pbPeriod4.Size = new System.Drawing.Size(128, 60);
            this.pbPeriod4.TabIndex = 24;
            this.pbPeriod4.TabStop = false;
            // 
            // btnSaveInfo
            // 
            this.btnSaveInfo.Location = new System.Drawing.Point(474, 448);
            this.btnSaveInfo.Name = "btnSaveInfo";
            this.btnSaveInfo.Size = new System.Drawing.Size(75, 23);
            this.btnSaveInfo.TabIndex = 14;
            this.btnSaveInfo.Text = "**&Save";
            this.btnSaveInfo.Click += new System.EventHandler(this.btnSaveInfo_Click);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.SystemColors.Control;
            this.label6.Location = new System.Drawing.Point(369, 34);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(168, 160);
            this.label6.TabIndex = 13;
            this.label6.Text = "**Company Information is used on reports.";
            // 
            // tbPhone
            // 
            this.tbPhone.Location = new System.Drawing.Point(22, 248);
            this.tbPhone.MaxLength = 15;
            this.tbPhone.Name = "tbPhone";
            this.tbPhone.Size = new System.Drawing.Size(264, 20);
            this.tbPhone.TabIndex = 12;
            this.tbPhone.TextChanged += new System.EventHandler(this.tbPhone_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(19, 230);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(86, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "**Phone Number";
            // 
            // tbZip
            // 
            this.tbZip.Location = new System.Drawing.Point(125, 199);
            this.tbZip.MaxLength = 15;
            this.tbZip.Name = "tbZip";
            this.tbZip.Size = new System.Drawing.Size(158, 20);
            this.tbZip.TabIndex = 10;
            this.tbZip.TextChanged += new System.EventHandler(this.tbZip_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(122, 181);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(129, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "**Zip Code / Postal Code:";
            // 
            // tbState
            // 
            this.tbState.Location = new System.Drawing.Point(19, 199);
            this.tbState.MaxLength = 4;
            this.tbState.Name = "tbState";
            this.tbState.Size = new System.Drawing.Size(93, 20);
            this.tbState.TabIndex = 9;
            this.tbState.TextChanged += new System.EventHandler(this.tbState_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 181);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "**State / Provence:";
            // 
            // tbCity
            // 
            this.tbCity.Location = new System.Drawing.Point(19, 153);
            this.tbCity.MaxLength = 30;
            this.tbCity.Name = "tbCity";
            this.tbCity.Size = new System.Drawing.Size(264, 20);
            this.tbCity.TabIndex = 6;
            this.tbCity.TextChanged += new System.EventHandler(this.tbCity_TextChanged);
            // 
            // lblCity
            // 
            this.lblCity.AutoSize = true;
            this.lblCity.Location = new System.Drawing.Point(16, 135);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(38, 13);
            this.lblCity.TabIndex = 5;
            this.lblCity.Text = "** City:";
            // 
            // tbAddress2
            // 
            this.tbAddress2.Location = new System.Drawing.Point(19, 101);
            this.tbAddress2.MaxLength = 30;
            this.tbAddress2.Name = "tbAddress2";
            this.tbAddress2.Size = new System.Drawing.Size(264, 20);
            this.tbAddress2.TabIndex = 4;
            this.tbAddress2.TextChanged += new System.EventHandler(this.tbAddress2_TextChanged);
            // 
            // tbAddress1
            // 
            this.tbAddress1.Location = new System.Drawing.Point(19, 78);
            this.tbAddress1.MaxLength = 30;
            this.tbAddress1.Name = "tbAddress1";
            this.tbAddress1.Size = new System.Drawing.Size(264, 20);
            this.tbAddress1.TabIndex = 3;
            this.tbAddress1.TextChanged += new System.EventHandler(this.tbAddress1_TextChanged);
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(16, 59);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(56, 13);
            this.lblAddress.TabIndex = 2;
            this.lblAddress.Text = "**Address:";
            // 
            // tbCompanyName
            // 
            this.tbCompanyName.Location = new System.Drawing.Point(19, 31);
            this.tbCompanyName.MaxLength = 30;
            this.tbCompanyName.Name = "tbCompanyName";
            this.tbCompanyName.Size = new System.Drawing.Size(264, 20);
            this.tbCompanyName.TabIndex = 1;
            this.tbCompanyName.TextChanged += new System.EventHandler(this.tbCompanyName_TextChanged);
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.AutoSize = true;
            this.lblCompanyName.Location = new System.Drawing.Point(16, 11);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new System.Drawing.Size(96, 13);
            this.lblCompanyName.TabIndex = 0;
            this.lblCompanyName.Text = "** Company Name:";
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.imageList.ImageSize = new System.Drawing.Size(32, 32);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnPrintDept
            // 
            this.btnPrintDept.Location = new System.Drawing.Point(348, 190);
            this.btnPrintDept.Name = "btnPrintDept";
            this.btnPrintDept.Size = new System.Drawing.Size(75, 23);
            this.btnPrintDept.TabIndex = 4;
            this.btnPrintDept.Text = "**&Print";
            this.btnPrintDept.Click += new System.EventHandler(this.btnPrintDept_Click);
            // 
            // btnExportDept
            // 
            this.btnExportDept.Location = new System.Drawing.Point(348, 230);
            this.btnExportDept.Name = "btnExportDept";
            this.btnExportDept.Size = new System.Drawing.Size(75, 23);
            this.btnExportDept.TabIndex = 5;
            this.btnExportDept.Text = "**E&xport";
            this.btnExportDept.Click += new System.EventHandler(this.btnExportDept_Click);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(429, 115);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(169, 23);
            this.label11.TabIndex = 17;
            this.label11.Text = "**Click New to add a Department";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(429, 150);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(181, 40);
            this.label17.TabIndex = 18;
            this.label17.Text = "**Only departments without any employees assigned to them can be deleted.";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(429, 195);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(169, 23);
            this.label18.TabIndex = 19;
            this.label18.Text = "**Print a department report.";
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(429, 235);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(169, 31);
            this.label19.TabIndex = 20;
            this.label19.Text = "**Export the department to a comma separated file.";
            // 
            // tabControl
            // 
            this.tabControl.BackColor = System.Drawing.SystemColors.Control;
            this.tabControl.Controls.Add(this.uiTabCompany);
            this.tabControl.Controls.Add(this.uiTabPayroll);
            this.tabControl.Controls.Add(this.uiTabOptions);
            this.tabControl.Controls.Add(this.uiTabDept);
            this.tabControl.Controls.Add(this.uiTabCodes);
            this.tabControl.Controls.Add(this.uiTabAbsences);
            this.tabControl.Controls.Add(this.uiTabHolidays);
            this.tabControl.ImageSize = new System.Drawing.Size(32, 32);
            this.tabControl.Location = new System.Drawing.Point(0, 1);
            this.tabControl.MultiLine = true;
            this.tabControl.Name = "tabControl";
            this.tabControl.Size = new System.Drawing.Size(739, 476);
            this.tabControl.TabIndex = 0;
            this.tabControl.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.uiTabCompany,
            this.uiTabPayroll,
            this.uiTabOptions,
            this.uiTabDept,
            this.uiTabCodes,
            this.uiTabAbsences,
            this.uiTabHolidays});
            this.tabControl.TabStripAlignment = Janus.Windows.UI.Tab.TabStripAlignment.Right;
            this.tabControl.TextOrientation = Janus.Windows.UI.Tab.TextOrientation.Rotate270;
            this.tabControl.UseThemes = false;
            this.tabControl.ChangingSelectedTab += new Janus.Windows.UI.Tab.TabCancelEventHandler(this.tabControl_ChangingSelectedTab);
            this.tabControl.SelectedTabChanged += new Janus.Windows.UI.Tab.TabEventHandler(this.tabControl_SelectedTabChanged);
            // 
            // uiTabCompany
            // 
            this.uiTabCompany.Controls.Add(this.button1);
            this.uiTabCompany.Controls.Add(this.btnSaveInfo);
            this.uiTabCompany.Controls.Add(this.lblCompanyName);
            this.uiTabCompany.Controls.Add(this.label6);
            this.uiTabCompany.Controls.Add(this.tbCompanyName);
            this.uiTabCompany.Controls.Add(this.tbPhone);
            this.uiTabCompany.Controls.Add(this.lblAddress);
            this.uiTabCompany.Controls.Add(this.label5);
            this.uiTabCompany.Controls.Add(this.tbAddress1);
            this.uiTabCompany.Controls.Add(this.tbZip);
            this.uiTabCompany.Controls.Add(this.tbAddress2);
            this.uiTabCompany.Controls.Add(this.label4);
            this.uiTabCompany.Controls.Add(this.lblCity);
            this.uiTabCompany.Controls.Add(this.tbState);
            this.uiTabCompany.Controls.Add(this.tbCity);
            this.uiTabCompany.Controls.Add(this.label3);
            this.uiTabCompany.ImageIndex = 0;
            this.uiTabCompany.Location = new System.Drawing.Point(82, 1);
            this.uiTabCompany.Name = "uiTabCompany";
            this.uiTabCompany.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.uiTabCompany.Size = new System.Drawing.Size(656, 474);
            this.uiTabCompany.TabIndex = 0;
            this.uiTabCompany.Text = "Company";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(555, 448);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 15;
            this.button1.Text = "**&Cancel";
            // 
            // uiTabPayroll
            // 
            this.uiTabPayroll.Controls.Add(this.btnTest);
            this.uiTabPayroll.Controls.Add(this.button2);
            this.uiTabPayroll.Controls.Add(this.panel1);
            this.uiTabPayroll.Controls.Add(this.lblPeriod4);
            this.uiTabPayroll.Controls.Add(this.lblPeriod3);
            this.uiTabPayroll.Controls.Add(this.lblPeriod2);
            this.uiTabPayroll.Controls.Add(this.timeLine);
            this.uiTabPayroll.Controls.Add(this.numApplyPrevious);
            this.uiTabPayroll.Controls.Add(this.cbApplyPrevious);
            this.uiTabPayroll.Controls.Add(this.groupBox4);
            this.uiTabPayroll.Controls.Add(this.lblMonth);
            this.uiTabPayroll.Controls.Add(this.lblPayPeriod);
            this.uiTabPayroll.Controls.Add(this.lblPeriod1);
            this.uiTabPayroll.Controls.Add(this.pbPeriod3);
            this.uiTabPayroll.Controls.Add(this.btnSavePayroll);
            this.uiTabPayroll.Controls.Add(this.pbPeriod2);
            this.uiTabPayroll.Controls.Add(this.label10);
            this.uiTabPayroll.Controls.Add(this.pbPeriod1);
            this.uiTabPayroll.Controls.Add(this.label9);
            this.uiTabPayroll.Controls.Add(this.cbPayPeriod);
            this.uiTabPayroll.Controls.Add(this.lblStart2);
            this.uiTabPayroll.Controls.Add(this.dtStart);
            this.uiTabPayroll.Controls.Add(this.cbStart2);
            this.uiTabPayroll.Controls.Add(this.label2);
            this.uiTabPayroll.Controls.Add(this.lblStart1);
            this.uiTabPayroll.Controls.Add(this.cbFirstDay);
            this.uiTabPayroll.Controls.Add(this.cbStart1);
            this.uiTabPayroll.Controls.Add(this.lblFirstDay);
            this.uiTabPayroll.Controls.Add(this.label8);
            this.uiTabPayroll.Controls.Add(this.label1);
            this.uiTabPayroll.Controls.Add(this.label7);
            this.uiTabPayroll.Controls.Add(this.pbPeriod4);
            this.uiTabPayroll.Location = new System.Drawing.Point(82, 1);
            this.uiTabPayroll.Name = "uiTabPayroll";
            this.uiTabPayroll.Size = new System.Drawing.Size(656, 474);
            this.uiTabPayroll.TabIndex = 0;
            this.uiTabPayroll.Text = "Payroll";
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(551, 201);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(75, 23);
            this.btnTest.TabIndex = 39;
            this.btnTest.Text = "Test PP";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(551, 448);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 17;
            this.button2.Text = "**&Cancel";
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(626, 212);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 100);
            this.panel1.TabIndex = 38;
            // 
            // lblPeriod4
            // 
            this.lblPeriod4.AutoSize = true;
            this.lblPeriod4.Location = new System.Drawing.Point(433, 215);
            this.lblPeriod4.Name = "lblPeriod4";
            this.lblPeriod4.Size = new System.Drawing.Size(66, 13);
            this.lblPeriod4.TabIndex = 37;
            this.lblPeriod4.Text = "**Pay Period";
            // 
            // lblPeriod3
            // 
            this.lblPeriod3.AutoSize = true;
            this.lblPeriod3.Location = new System.Drawing.Point(301, 215);
            this.lblPeriod3.Name = "lblPeriod3";
            this.lblPeriod3.Size = new System.Drawing.Size(66, 13);
            this.lblPeriod3.TabIndex = 36;
            this.lblPeriod3.Text = "**Pay Period";
            // 
            // lblPeriod2
            // 
            this.lblPeriod2.AutoSize = true;
            this.lblPeriod2.Location = new System.Drawing.Point(169, 215);
            this.lblPeriod2.Name = "lblPeriod2";
            this.lblPeriod2.Size = new System.Drawing.Size(66, 13);
            this.lblPeriod2.TabIndex = 35;
            this.lblPeriod2.Text = "**Pay Period";
            // 
            // numApplyPrevious
            // 
            this.numApplyPrevious.Location = new System.Drawing.Point(370, 449);
            this.numApplyPrevious.Name = "numApplyPrevious";
            this.numApplyPrevious.Size = new System.Drawing.Size(66, 20);
            this.numApplyPrevious.TabIndex = 34;
            this.numApplyPrevious.EnabledChanged += new System.EventHandler(this.numApplyPrevious_EnabledChanged);
            // 
            // cbApplyPrevious
            // 
            this.cbApplyPrevious.AutoSize = true;
            this.cbApplyPrevious.Location = new System.Drawing.Point(174, 450);
            this.cbApplyPrevious.Name = "cbApplyPrevious";
            this.cbApplyPrevious.Size = new System.Drawing.Size(192, 17);
            this.cbApplyPrevious.TabIndex = 33;
            this.cbApplyPrevious.Text = "Apply Changes to Prior Pay Periods";
            this.cbApplyPrevious.UseVisualStyleBackColor = true;
            this.cbApplyPrevious.CheckedChanged += new System.EventHandler(this.cbApplyPrevious_CheckedChanged);
            this.cbApplyPrevious.EnabledChanged += new System.EventHandler(this.cbApplyPrevious_EnabledChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lblPayrollFileInfo);
            this.groupBox4.Controls.Add(this.lblPayrollCoIdInfo);
            this.groupBox4.Controls.Add(this.lblPayrollTypeInfo);
            this.groupBox4.Controls.Add(this.lblPayrollFile);
            this.groupBox4.Controls.Add(this.lblPayrollCoId);
            this.groupBox4.Controls.Add(this.tbPayrollCoId);
            this.groupBox4.Controls.Add(this.lblPayrollExport);
            this.groupBox4.Controls.Add(this.btnPayrollFile);
            this.groupBox4.Controls.Add(this.cbPayrollExport);
            this.groupBox4.Controls.Add(this.tbPayrollFile);
            this.groupBox4.Location = new System.Drawing.Point(7, 297);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(617, 145);
            this.groupBox4.TabIndex = 32;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "**Payroll Export";
            // 
            // lblPayrollFileInfo
            // 
            this.lblPayrollFileInfo.Location = new System.Drawing.Point(436, 112);
            this.lblPayrollFileInfo.Name = "lblPayrollFileInfo";
            this.lblPayrollFileInfo.Size = new System.Drawing.Size(171, 31);
            this.lblPayrollFileInfo.TabIndex = 36;
            this.lblPayrollFileInfo.Text = "**Specify the path and file name for the exported payroll data.";
            // 
            // lblPayrollCoIdInfo
            // 
            this.lblPayrollCoIdInfo.Location = new System.Drawing.Point(210, 80);
            this.lblPayrollCoIdInfo.Name = "lblPayrollCoIdInfo";
            this.lblPayrollCoIdInfo.Size = new System.Drawing.Size(404, 13);
            this.lblPayrollCoIdInfo.TabIndex = 35;
            this.lblPayrollCoIdInfo.Text = "**Company Id is usually assigned by your payroll provider.";
            // 
            // lblPayrollTypeInfo
            // 
            this.lblPayrollTypeInfo.Location = new System.Drawing.Point(210, 23);
            this.lblPayrollTypeInfo.Name = "lblPayrollTypeInfo";
            this.lblPayrollTypeInfo.Size = new System.Drawing.Size(404, 53);
            this.lblPayrollTypeInfo.TabIndex = 33;
            this.lblPayrollTypeInfo.Text = resources.GetString("lblPayrollTypeInfo.Text");
            // 
            // lblPayrollFile
            // 
            this.lblPayrollFile.AutoSize = true;
            this.lblPayrollFile.Location = new System.Drawing.Point(17, 102);
            this.lblPayrollFile.Name = "lblPayrollFile";
            this.lblPayrollFile.Size = new System.Drawing.Size(31, 13);
            this.lblPayrollFile.TabIndex = 34;
            this.lblPayrollFile.Text = "**File";
            // 
            // lblPayrollCoId
            // 
            this.lblPayrollCoId.AutoSize = true;
            this.lblPayrollCoId.Location = new System.Drawing.Point(17, 62);
            this.lblPayrollCoId.Name = "lblPayrollCoId";
            this.lblPayrollCoId.Size = new System.Drawing.Size(74, 13);
            this.lblPayrollCoId.TabIndex = 33;
            this.lblPayrollCoId.Text = "**Company Id:";
            // 
            // tbPayrollCoId
            // 
            this.tbPayrollCoId.Location = new System.Drawing.Point(17, 80);
            this.tbPayrollCoId.Name = "tbPayrollCoId";
            this.tbPayrollCoId.Size = new System.Drawing.Size(100, 20);
            this.tbPayrollCoId.TabIndex = 32;
            this.tbPayrollCoId.TextChanged += new System.EventHandler(this.tbPayrollCoId_TextChanged);
            // 
            // lblPayrollExport
            // 
            this.lblPayrollExport.AutoSize = true;
            this.lblPayrollExport.Location = new System.Drawing.Point(17, 19);
            this.lblPayrollExport.Name = "lblPayrollExport";
            this.lblPayrollExport.Size = new System.Drawing.Size(75, 13);
            this.lblPayrollExport.TabIndex = 29;
            this.lblPayrollExport.Text = "**Export Type:";
            // 
            // btnPayrollFile
            // 
            this.btnPayrollFile.Location = new System.Drawing.Point(364, 118);
            this.btnPayrollFile.Name = "btnPayrollFile";
            this.btnPayrollFile.Size = new System.Drawing.Size(65, 23);
            this.btnPayrollFile.TabIndex = 31;
            this.btnPayrollFile.Text = "**Browse";
            this.btnPayrollFile.UseVisualStyleBackColor = true;
            this.btnPayrollFile.Click += new System.EventHandler(this.btnPayrollFile_Click);
            // 
            // cbPayrollExport
            // 
            this.cbPayrollExport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPayrollExport.FormattingEnabled = true;
            this.cbPayrollExport.Location = new System.Drawing.Point(17, 37);
            this.cbPayrollExport.Name = "cbPayrollExport";
            this.cbPayrollExport.Size = new System.Drawing.Size(164, 21);
            this.cbPayrollExport.TabIndex = 28;
            this.cbPayrollExport.SelectedIndexChanged += new System.EventHandler(this.cbPayrollExport_SelectedIndexChanged);
            // 
            // tbPayrollFile
            // 
            this.tbPayrollFile.Location = new System.Drawing.Point(17, 119);
            this.tbPayrollFile.Name = "tbPayrollFile";
            this.tbPayrollFile.Size = new System.Drawing.Size(343, 20);
            this.tbPayrollFile.TabIndex = 30;
            this.tbPayrollFile.TextChanged += new System.EventHandler(this.tbPayrollFile_TextChanged);
            // 
            // uiTabOptions
            // 
            this.uiTabOptions.Controls.Add(this.label16);
            this.uiTabOptions.Controls.Add(this.btnPasswordPolicy);
            this.uiTabOptions.Controls.Add(this.label24);
            this.uiTabOptions.Controls.Add(this.cbShowDemo);
            this.uiTabOptions.Controls.Add(this.gbDebugOptions);
            this.uiTabOptions.Controls.Add(this.labelTotalsAsDecimal);
            this.uiTabOptions.Controls.Add(this.cbTotalsDecimal);
            this.uiTabOptions.Controls.Add(this.labelSetupEmail);
            this.uiTabOptions.Controls.Add(this.buttonEmailSettings);
            this.uiTabOptions.Controls.Add(this.label14);
            this.uiTabOptions.Controls.Add(this.lblUpdatesInfo);
            this.uiTabOptions.Controls.Add(this.cbUpdates);
            this.uiTabOptions.Controls.Add(this.btnClearUI);
            this.uiTabOptions.Controls.Add(this.lblAllowManagersAccessInfo);
            this.uiTabOptions.Controls.Add(this.cbAllowManagersAccess);
            this.uiTabOptions.Controls.Add(this.button3);
            this.uiTabOptions.Controls.Add(this.label12);
            this.uiTabOptions.Controls.Add(this.cbAssistant);
            this.uiTabOptions.Controls.Add(this.numIgnore);
            this.uiTabOptions.Controls.Add(this.lblMilitaryInfo);
            this.uiTabOptions.Controls.Add(this.cbMilitary);
            this.uiTabOptions.Controls.Add(this.btnSaveOptions);
            this.uiTabOptions.Controls.Add(this.lblIgnoreInfo);
            this.uiTabOptions.Controls.Add(this.cbLoginRequired);
            this.uiTabOptions.Controls.Add(this.label15);
            this.uiTabOptions.Controls.Add(this.lblLoginRequiredInfo);
            this.uiTabOptions.Controls.Add(this.label13);
            this.uiTabOptions.Location = new System.Drawing.Point(82, 1);
            this.uiTabOptions.Name = "uiTabOptions";
            this.uiTabOptions.Size = new System.Drawing.Size(656, 474);
            this.uiTabOptions.TabIndex = 0;
            this.uiTabOptions.Text = "Options";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(214, 410);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(395, 31);
            this.label16.TabIndex = 35;
            this.label16.Text = "Set up your password policy. All new passwords must conform to this policy.";
            // 
            // btnPasswordPolicy
            // 
            this.btnPasswordPolicy.Location = new System.Drawing.Point(21, 410);
            this.btnPasswordPolicy.Name = "btnPasswordPolicy";
            this.btnPasswordPolicy.Size = new System.Drawing.Size(134, 23);
            this.btnPasswordPolicy.TabIndex = 34;
            this.btnPasswordPolicy.Text = "Set Password Policy";
            this.btnPasswordPolicy.UseVisualStyleBackColor = true;
            this.btnPasswordPolicy.Click += new System.EventHandler(this.btnPasswordPolicy_Click);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(214, 373);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(395, 31);
            this.label24.TabIndex = 33;
            this.label24.Text = "If unchecked, the demographics data in the new and edit employee window will not" +
                " be available.";
            // 
            // cbShowDemo
            // 
            this.cbShowDemo.Location = new System.Drawing.Point(21, 373);
            this.cbShowDemo.Name = "cbShowDemo";
            this.cbShowDemo.Size = new System.Drawing.Size(187, 31);
            this.cbShowDemo.TabIndex = 32;
            this.cbShowDemo.Text = "Show demographics data";
            this.cbShowDemo.UseVisualStyleBackColor = true;
            this.cbShowDemo.CheckedChanged += new System.EventHandler(this.cbShowDemo_CheckedChanged);
            // 
            // gbDebugOptions
            // 
            this.gbDebugOptions.Controls.Add(this.label27);
            this.gbDebugOptions.Controls.Add(this.cbLORRITOR);
            this.gbDebugOptions.Controls.Add(this.tbLoggedInUserKey);
            this.gbDebugOptions.Controls.Add(this.lblServer);
            this.gbDebugOptions.Controls.Add(this.tbServer);
            this.gbDebugOptions.Controls.Add(this.tbPort);
            this.gbDebugOptions.Controls.Add(this.lblPort);
            this.gbDebugOptions.Location = new System.Drawing.Point(212, 162);
            this.gbDebugOptions.Name = "gbDebugOptions";
            this.gbDebugOptions.Size = new System.Drawing.Size(435, 93);
            this.gbDebugOptions.TabIndex = 18;
            this.gbDebugOptions.TabStop = false;
            this.gbDebugOptions.Text = "Debug Settings (Should not show up in release mode)";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(174, 19);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(109, 13);
            this.label27.TabIndex = 19;
            this.label27.Text = "**Logged In User Key";
            // 
            // cbLORRITOR
            // 
            this.cbLORRITOR.AutoSize = true;
            this.cbLORRITOR.Location = new System.Drawing.Point(17, 18);
            this.cbLORRITOR.Name = "cbLORRITOR";
            this.cbLORRITOR.Size = new System.Drawing.Size(43, 17);
            this.cbLORRITOR.TabIndex = 0;
            this.cbLORRITOR.Text = "LORRITOR";
            this.cbLORRITOR.UseVisualStyleBackColor = true;
            this.cbLORRITOR.CheckedChanged += new System.EventHandler(this.cbLORRITOR_CheckedChanged);
            // 
            // tbLoggedInUserKey
            // 
            this.tbLoggedInUserKey.Location = new System.Drawing.Point(289, 19);
            this.tbLoggedInUserKey.Name = "tbLoggedInUserKey";
            this.tbLoggedInUserKey.Size = new System.Drawing.Size(100, 20);
            this.tbLoggedInUserKey.TabIndex = 1;
            this.tbLoggedInUserKey.TextChanged += new System.EventHandler(this.tbLoggedInUserKey_TextChanged);
            // 
            // lblServer
            // 
            this.lblServer.AutoSize = true;
            this.lblServer.Location = new System.Drawing.Point(14, 38);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(46, 13);
            this.lblServer.TabIndex = 14;
            this.lblServer.Text = "**Server";
            // 
            // tbServer
            // 
            this.tbServer.Location = new System.Drawing.Point(66, 38);
            this.tbServer.Name = "tbServer";
            this.tbServer.Size = new System.Drawing.Size(177, 20);
            this.tbServer.TabIndex = 4;
            this.tbServer.TextChanged += new System.EventHandler(this.tbServer_TextChanged);
            // 
            // tbPort
            // 
            this.tbPort.Location = new System.Drawing.Point(289, 41);
            this.tbPort.Name = "tbPort";
            this.tbPort.Size = new System.Drawing.Size(100, 20);
            this.tbPort.TabIndex = 5;
            this.tbPort.TextChanged += new System.EventHandler(this.tbPort_TextChanged);
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(249, 41);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(34, 13);
            this.lblPort.TabIndex = 15;
            this.lblPort.Text = "**Port";
            // 
            // labelTotalsAsDecimal
            // 
            this.labelTotalsAsDecimal.Location = new System.Drawing.Point(214, 301);
            this.labelTotalsAsDecimal.Name = "labelTotalsAsDecimal";
            this.labelTotalsAsDecimal.Size = new System.Drawing.Size(395, 37);
            this.labelTotalsAsDecimal.TabIndex = 31;
            this.labelTotalsAsDecimal.Text = "When checked, the totals in the timecard interface will be displayed as fractions" +
                " of hours. Otherwise they will be shown as hours:minutes.";
            // 
            // cbTotalsDecimal
            // 
            this.cbTotalsDecimal.Location = new System.Drawing.Point(21, 302);
            this.cbTotalsDecimal.Name = "cbTotalsDecimal";
            this.cbTotalsDecimal.Size = new System.Drawing.Size(187, 31);
            this.cbTotalsDecimal.TabIndex = 30;
            this.cbTotalsDecimal.Text = "Totals As Decimal";
            this.cbTotalsDecimal.UseVisualStyleBackColor = true;
            this.cbTotalsDecimal.CheckedChanged += new System.EventHandler(this.cbTotalsDecimal_CheckedChanged);
            // 
            // labelSetupEmail
            // 
            this.labelSetupEmail.Location = new System.Drawing.Point(214, 266);
            this.labelSetupEmail.Name = "labelSetupEmail";
            this.labelSetupEmail.Size = new System.Drawing.Size(395, 37);
            this.labelSetupEmail.TabIndex = 29;
            this.labelSetupEmail.Text = "Press this button to open a window that will allow you to tell CyvaVik how to s" +
                "end emails using your internal email system.";
            this.labelSetupEmail.Visible = false;
            // 
            // buttonEmailSettings
            // 
            this.buttonEmailSettings.Location = new System.Drawing.Point(21, 269);
            this.buttonEmailSettings.Name = "buttonEmailSettings";
            this.buttonEmailSettings.Size = new System.Drawing.Size(134, 23);
            this.buttonEmailSettings.TabIndex = 28;
            this.buttonEmailSettings.Text = "Setup Email";
            this.buttonEmailSettings.UseVisualStyleBackColor = true;
            this.buttonEmailSettings.Visible = false;
            this.buttonEmailSettings.Click += new System.EventHandler(this.buttonEmailSettings_Click);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(214, 232);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(395, 31);
            this.label14.TabIndex = 27;
            this.label14.Text = "Press this button to reset all the data grids, like the employee list, back to de" +
                "faults for all users. Try this if a screen with a grid on it is reporting errors" +
                ".";
            // 
            // lblUpdatesInfo
            // 
            this.lblUpdatesInfo.Location = new System.Drawing.Point(214, 197);
            this.lblUpdatesInfo.Name = "lblUpdatesInfo";
            this.lblUpdatesInfo.Size = new System.Drawing.Size(395, 31);
            this.lblUpdatesInfo.TabIndex = 26;
            this.lblUpdatesInfo.Text = "When checked, the application will check the internet for updates and patches and" +
                " inform the user if there are any available.";
            // 
            // cbUpdates
            // 
            this.cbUpdates.AutoSize = true;
            this.cbUpdates.Location = new System.Drawing.Point(21, 197);
            this.cbUpdates.Name = "cbUpdates";
            this.cbUpdates.Size = new System.Drawing.Size(163, 17);
            this.cbUpdates.TabIndex = 25;
            this.cbUpdates.Text = "Check for updates at startup.";
            this.cbUpdates.UseVisualStyleBackColor = true;
            this.cbUpdates.CheckedChanged += new System.EventHandler(this.cbUpdates_CheckedChanged);
            // 
            // btnClearUI
            // 
            this.btnClearUI.Location = new System.Drawing.Point(21, 235);
            this.btnClearUI.Name = "btnClearUI";
            this.btnClearUI.Size = new System.Drawing.Size(134, 23);
            this.btnClearUI.TabIndex = 24;
            this.btnClearUI.Text = "Clear Grid Settings";
            this.btnClearUI.UseVisualStyleBackColor = true;
            this.btnClearUI.Click += new System.EventHandler(this.btnClearUI_Click);
            // 
            // lblAllowManagersAccessInfo
            // 
            this.lblAllowManagersAccessInfo.Location = new System.Drawing.Point(214, 336);
            this.lblAllowManagersAccessInfo.Name = "lblAllowManagersAccessInfo";
            this.lblAllowManagersAccessInfo.Size = new System.Drawing.Size(395, 31);
            this.lblAllowManagersAccessInfo.TabIndex = 23;
            this.lblAllowManagersAccessInfo.Text = "Allow Managers to view and modify sensitive employee data like Social Security Nu" +
                "mbers and Pay Rates.";
            this.lblAllowManagersAccessInfo.Click += new System.EventHandler(this.lblAllowManagersAccessInfo_Click);
            // 
            // cbAllowManagersAccess
            // 
            this.cbAllowManagersAccess.Location = new System.Drawing.Point(21, 336);
            this.cbAllowManagersAccess.Name = "cbAllowManagersAccess";
            this.cbAllowManagersAccess.Size = new System.Drawing.Size(187, 31);
            this.cbAllowManagersAccess.TabIndex = 22;
            this.cbAllowManagersAccess.Text = "Allow Managers Access to Employee Info";
            this.cbAllowManagersAccess.UseVisualStyleBackColor = true;
            this.cbAllowManagersAccess.CheckedChanged += new System.EventHandler(this.cbAllowManagersAccess_CheckedChanged);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(551, 448);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 21;
            this.button3.Text = "**&Cancel";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(214, 162);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(395, 31);
            this.label12.TabIndex = 20;
            this.label12.Text = "**When checked, the setup assistant will open automatically when the application" +
                " opens.";
            // 
            // cbAssistant
            // 
            this.cbAssistant.AutoSize = true;
            this.cbAssistant.Location = new System.Drawing.Point(21, 161);
            this.cbAssistant.Name = "cbAssistant";
            this.cbAssistant.Size = new System.Drawing.Size(176, 17);
            this.cbAssistant.TabIndex = 6;
            this.cbAssistant.Text = "**Run Setup Assistant At Logon";
            this.cbAssistant.UseVisualStyleBackColor = true;
            this.cbAssistant.CheckedChanged += new System.EventHandler(this.cbAssistant_CheckedChanged);
            // 
            // numIgnore
            // 
            this.numIgnore.Location = new System.Drawing.Point(21, 83);
            this.numIgnore.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numIgnore.Name = "numIgnore";
            this.numIgnore.Size = new System.Drawing.Size(70, 20);
            this.numIgnore.TabIndex = 2;
            this.numIgnore.ValueChanged += new System.EventHandler(this.numIgnore_ValueChanged);
            // 
            // lblMilitaryInfo
            // 
            this.lblMilitaryInfo.Location = new System.Drawing.Point(214, 126);
            this.lblMilitaryInfo.Name = "lblMilitaryInfo";
            this.lblMilitaryInfo.Size = new System.Drawing.Size(395, 32);
            this.lblMilitaryInfo.TabIndex = 11;
            this.lblMilitaryInfo.Text = "**Display time of day as military time (24 hour clock). This setting applies to" +
                " the application only not clocks.";
            // 
            // cbMilitary
            // 
            this.cbMilitary.AutoSize = true;
            this.cbMilitary.Location = new System.Drawing.Point(21, 125);
            this.cbMilitary.Name = "cbMilitary";
            this.cbMilitary.Size = new System.Drawing.Size(92, 17);
            this.cbMilitary.TabIndex = 3;
            this.cbMilitary.Text = "**Military Time";
            this.cbMilitary.UseVisualStyleBackColor = true;
            this.cbMilitary.CheckedChanged += new System.EventHandler(this.cbMilitary_CheckedChanged);
            // 
            // uiTabDept
            // 
            this.uiTabDept.Controls.Add(this.label19);
            this.uiTabDept.Controls.Add(this.gridDept);
            this.uiTabDept.Controls.Add(this.label18);
            this.uiTabDept.Controls.Add(this.btnNew_Dept);
            this.uiTabDept.Controls.Add(this.label17);
            this.uiTabDept.Controls.Add(this.btnDelete_Dept);
            this.uiTabDept.Controls.Add(this.label11);
            this.uiTabDept.Controls.Add(this.gbDept);
            this.uiTabDept.Controls.Add(this.btnPrintDept);
            this.uiTabDept.Controls.Add(this.lblDept);
            this.uiTabDept.Controls.Add(this.btnExportDept);
            this.uiTabDept.Location = new System.Drawing.Point(82, 1);
            this.uiTabDept.Name = "uiTabDept";
            this.uiTabDept.Size = new System.Drawing.Size(656, 474);
            this.uiTabDept.TabIndex = 0;
            this.uiTabDept.Text = "Departments";
            // 
            // uiTabCodes
            // 
            this.uiTabCodes.Controls.Add(this.lblExportCode);
            this.uiTabCodes.Controls.Add(this.gridCodes);
            this.uiTabCodes.Controls.Add(this.lblPayrollCodesInfo);
            this.uiTabCodes.Controls.Add(this.lblPrintCode);
            this.uiTabCodes.Controls.Add(this.btnPrintCode);
            this.uiTabCodes.Controls.Add(this.btnExportCode);
            this.uiTabCodes.Controls.Add(this.btnNewCode);
            this.uiTabCodes.Controls.Add(this.gbCodeDetails);
            this.uiTabCodes.Controls.Add(this.lblNewCode);
            this.uiTabCodes.Controls.Add(this.lblDeleteCode);
            this.uiTabCodes.Controls.Add(this.btnDeleteCode);
            this.uiTabCodes.Location = new System.Drawing.Point(82, 1);
            this.uiTabCodes.Name = "uiTabCodes";
            this.uiTabCodes.Size = new System.Drawing.Size(656, 474);
            this.uiTabCodes.TabIndex = 4;
            this.uiTabCodes.Text = "Payroll Codes";
            // 
            // lblExportCode
            // 
            this.lblExportCode.Location = new System.Drawing.Point(429, 233);
            this.lblExportCode.Name = "lblExportCode";
            this.lblExportCode.Size = new System.Drawing.Size(184, 31);
            this.lblExportCode.TabIndex = 42;
            this.lblExportCode.Text = "**Export the payroll codes  to a comma separated file.";
            // 
            // gridCodes
            // 
            this.gridCodes.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.gridCodes.ColumnAutoResize = true;
            this.gridCodes.EnableFilter = false;
            this.gridCodes.EnableGrouping = true;
            this.gridCodes.Location = new System.Drawing.Point(13, 6);
            this.gridCodes.Name = "gridCodes";
            this.gridCodes.PageText = "Page";
            this.gridCodes.ReportTitle = "";
            this.gridCodes.Size = new System.Drawing.Size(329, 251);
            this.gridCodes.TabIndex = 1;
            this.gridCodes.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridCodes.SelectionChanged += new System.EventHandler(this.gridCodes_SelectionChanged);
            // 
            // lblPayrollCodesInfo
            // 
            this.lblPayrollCodesInfo.Location = new System.Drawing.Point(359, 17);
            this.lblPayrollCodesInfo.Name = "lblPayrollCodesInfo";
            this.lblPayrollCodesInfo.Size = new System.Drawing.Size(251, 62);
            this.lblPayrollCodesInfo.TabIndex = 36;
            this.lblPayrollCodesInfo.Text = "**A payroll code is used to categorize all times posted to a timecard. These cod" +
                "es may be designated by your accounting or payroll software.";
            // 
            // lblPrintCode
            // 
            this.lblPrintCode.Location = new System.Drawing.Point(429, 195);
            this.lblPrintCode.Name = "lblPrintCode";
            this.lblPrintCode.Size = new System.Drawing.Size(184, 31);
            this.lblPrintCode.TabIndex = 41;
            this.lblPrintCode.Text = "**Print a payroll code report.";
            // 
            // btnPrintCode
            // 
            this.btnPrintCode.Location = new System.Drawing.Point(348, 190);
            this.btnPrintCode.Name = "btnPrintCode";
            this.btnPrintCode.Size = new System.Drawing.Size(75, 23);
            this.btnPrintCode.TabIndex = 4;
            this.btnPrintCode.Text = "**&Print";
            this.btnPrintCode.Click += new System.EventHandler(this.btnPrintCode_Click);
            // 
            // btnExportCode
            // 
            this.btnExportCode.Location = new System.Drawing.Point(348, 230);
            this.btnExportCode.Name = "btnExportCode";
            this.btnExportCode.Size = new System.Drawing.Size(75, 23);
            this.btnExportCode.TabIndex = 5;
            this.btnExportCode.Text = "**E&xport";
            this.btnExportCode.Click += new System.EventHandler(this.btnExportCode_Click);
            // 
            // btnNewCode
            // 
            this.btnNewCode.Location = new System.Drawing.Point(348, 110);
            this.btnNewCode.Name = "btnNewCode";
            this.btnNewCode.Size = new System.Drawing.Size(75, 23);
            this.btnNewCode.TabIndex = 2;
            this.btnNewCode.Text = "**Ne&w";
            this.btnNewCode.Click += new System.EventHandler(this.btnNewCode_Click);
            // 
            // gbCodeDetails
            // 
            this.gbCodeDetails.Controls.Add(this.btnCancelCodes);
            this.gbCodeDetails.Controls.Add(this.tbCode);
            this.gbCodeDetails.Controls.Add(this.lblCodeInfo);
            this.gbCodeDetails.Controls.Add(this.lblCode);
            this.gbCodeDetails.Controls.Add(this.btnSaveCodes);
            this.gbCodeDetails.Controls.Add(this.lblCodeDesc);
            this.gbCodeDetails.Controls.Add(this.tbCodeDesc);
            this.gbCodeDetails.Controls.Add(this.lblPayCodeDesc);
            this.gbCodeDetails.Location = new System.Drawing.Point(13, 263);
            this.gbCodeDetails.Name = "gbCodeDetails";
            this.gbCodeDetails.Size = new System.Drawing.Size(616, 208);
            this.gbCodeDetails.TabIndex = 0;
            this.gbCodeDetails.TabStop = false;
            this.gbCodeDetails.Text = "Details";
            // 
            // btnCancelCodes
            // 
            this.btnCancelCodes.Location = new System.Drawing.Point(535, 179);
            this.btnCancelCodes.Name = "btnCancelCodes";
            this.btnCancelCodes.Size = new System.Drawing.Size(75, 23);
            this.btnCancelCodes.TabIndex = 22;
            this.btnCancelCodes.Text = "**&Cancel";
            this.btnCancelCodes.Click += new System.EventHandler(this.btnCancelCodes_Click);
            // 
            // tbCode
            // 
            this.tbCode.Location = new System.Drawing.Point(9, 32);
            this.tbCode.MaxLength = 6;
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(100, 20);
            this.tbCode.TabIndex = 0;
            this.tbCode.TextChanged += new System.EventHandler(this.tbCode_TextChanged);
            // 
            // lblCodeInfo
            // 
            this.lblCodeInfo.Location = new System.Drawing.Point(231, 34);
            this.lblCodeInfo.Name = "lblCodeInfo";
            this.lblCodeInfo.Size = new System.Drawing.Size(392, 22);
            this.lblCodeInfo.TabIndex = 23;
            this.lblCodeInfo.Text = "**A short (6 characters or fewer) abbreviation for the code for display.";
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(6, 16);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(194, 13);
            this.lblCode.TabIndex = 22;
            this.lblCode.Text = "**Payroll Code:";
            // 
            // lblCodeDesc
            // 
            this.lblCodeDesc.Location = new System.Drawing.Point(231, 76);
            this.lblCodeDesc.Name = "lblCodeDesc";
            this.lblCodeDesc.Size = new System.Drawing.Size(251, 13);
            this.lblCodeDesc.TabIndex = 18;
            this.lblCodeDesc.Text = "**A detailed name for the code.";
            // 
            // tbCodeDesc
            // 
            this.tbCodeDesc.Location = new System.Drawing.Point(9, 71);
            this.tbCodeDesc.MaxLength = 40;
            this.tbCodeDesc.Name = "tbCodeDesc";
            this.tbCodeDesc.Size = new System.Drawing.Size(201, 20);
            this.tbCodeDesc.TabIndex = 1;
            this.tbCodeDesc.TextChanged += new System.EventHandler(this.tbCodeDesc_TextChanged);
            // 
            // lblPayCodeDesc
            // 
            this.lblPayCodeDesc.AutoSize = true;
            this.lblPayCodeDesc.Location = new System.Drawing.Point(6, 55);
            this.lblPayCodeDesc.Name = "lblPayCodeDesc";
            this.lblPayCodeDesc.Size = new System.Drawing.Size(133, 13);
            this.lblPayCodeDesc.TabIndex = 10;
            this.lblPayCodeDesc.Text = "**Payroll Code Description:";
            // 
            // lblNewCode
            // 
            this.lblNewCode.Location = new System.Drawing.Point(429, 115);
            this.lblNewCode.Name = "lblNewCode";
            this.lblNewCode.Size = new System.Drawing.Size(184, 31);
            this.lblNewCode.TabIndex = 39;
            this.lblNewCode.Text = "**Click New to add a code.";
            // 
            // lblDeleteCode
            // 
            this.lblDeleteCode.Location = new System.Drawing.Point(429, 150);
            this.lblDeleteCode.Name = "lblDeleteCode";
            this.lblDeleteCode.Size = new System.Drawing.Size(184, 31);
            this.lblDeleteCode.TabIndex = 40;
            this.lblDeleteCode.Text = "** Only payroll codes that are not in use can be deleted.";
            // 
            // btnDeleteCode
            // 
            this.btnDeleteCode.Location = new System.Drawing.Point(348, 150);
            this.btnDeleteCode.Name = "btnDeleteCode";
            this.btnDeleteCode.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteCode.TabIndex = 3;
            this.btnDeleteCode.Text = "**&Delete";
            this.btnDeleteCode.Click += new System.EventHandler(this.btnDeleteCode_Click);
            // 
            // uiTabAbsences
            // 
            this.uiTabAbsences.Controls.Add(this.lblExportAbsences);
            this.uiTabAbsences.Controls.Add(this.gridAbsences);
            this.uiTabAbsences.Controls.Add(this.lblAbsencesInfo);
            this.uiTabAbsences.Controls.Add(this.lblPrintAbsences);
            this.uiTabAbsences.Controls.Add(this.btnPrintAbsences);
            this.uiTabAbsences.Controls.Add(this.btnExportAbsences);
            this.uiTabAbsences.Controls.Add(this.btnNewAbsence);
            this.uiTabAbsences.Controls.Add(this.gbAbsenceDetails);
            this.uiTabAbsences.Controls.Add(this.lblNewAbsence);
            this.uiTabAbsences.Controls.Add(this.lblDeleteAbsence);
            this.uiTabAbsences.Controls.Add(this.btnDeleteAbsence);
            this.uiTabAbsences.Location = new System.Drawing.Point(82, 1);
            this.uiTabAbsences.Name = "uiTabAbsences";
            this.uiTabAbsences.Size = new System.Drawing.Size(656, 474);
            this.uiTabAbsences.TabIndex = 5;
            this.uiTabAbsences.Text = "Absences";
            // 
            // lblExportAbsences
            // 
            this.lblExportAbsences.Location = new System.Drawing.Point(429, 235);
            this.lblExportAbsences.Name = "lblExportAbsences";
            this.lblExportAbsences.Size = new System.Drawing.Size(184, 31);
            this.lblExportAbsences.TabIndex = 31;
            this.lblExportAbsences.Text = "**Export the absences to a comma separated file.";
            // 
            // gridAbsences
            // 
            this.gridAbsences.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.gridAbsences.ColumnAutoResize = true;
            this.gridAbsences.EnableFilter = false;
            this.gridAbsences.EnableGrouping = true;
            this.gridAbsences.Location = new System.Drawing.Point(13, 6);
            this.gridAbsences.Name = "gridAbsences";
            this.gridAbsences.PageText = "Page";
            this.gridAbsences.ReportTitle = "";
            this.gridAbsences.Size = new System.Drawing.Size(329, 251);
            this.gridAbsences.TabIndex = 1;
            this.gridAbsences.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridAbsences.SelectionChanged += new System.EventHandler(this.gridAbsences_SelectionChanged);
            // 
            // lblAbsencesInfo
            // 
            this.lblAbsencesInfo.Location = new System.Drawing.Point(359, 17);
            this.lblAbsencesInfo.Name = "lblAbsencesInfo";
            this.lblAbsencesInfo.Size = new System.Drawing.Size(251, 49);
            this.lblAbsencesInfo.TabIndex = 25;
            this.lblAbsencesInfo.Text = "** When an employee is absent, the absence time will be assigned one of these ty" +
                "pes so the program knows how to calculate the weekly time.";
            // 
            // lblPrintAbsences
            // 
            this.lblPrintAbsences.Location = new System.Drawing.Point(429, 195);
            this.lblPrintAbsences.Name = "lblPrintAbsences";
            this.lblPrintAbsences.Size = new System.Drawing.Size(184, 31);
            this.lblPrintAbsences.TabIndex = 30;
            this.lblPrintAbsences.Text = "**Print an absence report.";
            // 
            // btnPrintAbsences
            // 
            this.btnPrintAbsences.Location = new System.Drawing.Point(348, 190);
            this.btnPrintAbsences.Name = "btnPrintAbsences";
            this.btnPrintAbsences.Size = new System.Drawing.Size(75, 23);
            this.btnPrintAbsences.TabIndex = 4;
            this.btnPrintAbsences.Text = "**&Print";
            this.btnPrintAbsences.Click += new System.EventHandler(this.btnPrintAbsences_Click);
            // 
            // btnExportAbsences
            // 
            this.btnExportAbsences.Location = new System.Drawing.Point(348, 230);
            this.btnExportAbsences.Name = "btnExportAbsences";
            this.btnExportAbsences.Size = new System.Drawing.Size(75, 23);
            this.btnExportAbsences.TabIndex = 5;
            this.btnExportAbsences.Text = "**E&xport";
            this.btnExportAbsences.Click += new System.EventHandler(this.btnExportAbsences_Click);
            // 
            // btnNewAbsence
            // 
            this.btnNewAbsence.Location = new System.Drawing.Point(348, 110);
            this.btnNewAbsence.Name = "btnNewAbsence";
            this.btnNewAbsence.Size = new System.Drawing.Size(75, 23);
            this.btnNewAbsence.TabIndex = 2;
            this.btnNewAbsence.Text = "**Ne&w";
            this.btnNewAbsence.Click += new System.EventHandler(this.btnNewAbsence_Click);
            // 
            // gbAbsenceDetails
            // 
            this.gbAbsenceDetails.Controls.Add(this.btnCancelAbsences);
            this.gbAbsenceDetails.Controls.Add(this.label23);
            this.gbAbsenceDetails.Controls.Add(this.label22);
            this.gbAbsenceDetails.Controls.Add(this.label21);
            this.gbAbsenceDetails.Controls.Add(this.lblPayrollCode);
            this.gbAbsenceDetails.Controls.Add(this.cbOTAbsence);
            this.gbAbsenceDetails.Controls.Add(this.cbPaidAbsence);
            this.gbAbsenceDetails.Controls.Add(this.comboCodeAbsence);
            this.gbAbsenceDetails.Controls.Add(this.lblAbsenceInfo);
            this.gbAbsenceDetails.Controls.Add(this.tbDescAbsence);
            this.gbAbsenceDetails.Controls.Add(this.lblDescAbsence);
            this.gbAbsenceDetails.Controls.Add(this.btnSaveAbsences);
            this.gbAbsenceDetails.Location = new System.Drawing.Point(13, 263);
            this.gbAbsenceDetails.Name = "gbAbsenceDetails";
            this.gbAbsenceDetails.Size = new System.Drawing.Size(616, 208);
            this.gbAbsenceDetails.TabIndex = 0;
            this.gbAbsenceDetails.TabStop = false;
            this.gbAbsenceDetails.Text = "Details";
            // 
            // btnCancelAbsences
            // 
            this.btnCancelAbsences.Location = new System.Drawing.Point(537, 179);
            this.btnCancelAbsences.Name = "btnCancelAbsences";
            this.btnCancelAbsences.Size = new System.Drawing.Size(75, 23);
            this.btnCancelAbsences.TabIndex = 22;
            this.btnCancelAbsences.Text = "**&Cancel";
            this.btnCancelAbsences.Click += new System.EventHandler(this.btnCancelAbsences_Click);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(221, 136);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(392, 29);
            this.label23.TabIndex = 25;
            this.label23.Text = "**Any time coded with this absence will count toward the overtime threshold or b" +
                "e included in overtime.";
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(221, 102);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(392, 36);
            this.label22.TabIndex = 24;
            this.label22.Text = "**If this absence is paid it will be treated like regular time worked in the tim" +
                "ecard calculations.";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(221, 67);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(392, 35);
            this.label21.TabIndex = 23;
            this.label21.Text = "**Pick the payroll code that will be used to code this absence type for accounti" +
                "ng or payroll.";
            // 
            // lblPayrollCode
            // 
            this.lblPayrollCode.Location = new System.Drawing.Point(6, 60);
            this.lblPayrollCode.Name = "lblPayrollCode";
            this.lblPayrollCode.Size = new System.Drawing.Size(251, 13);
            this.lblPayrollCode.TabIndex = 22;
            this.lblPayrollCode.Text = "**Payroll Code:";
            // 
            // cbOTAbsence
            // 
            this.cbOTAbsence.AutoSize = true;
            this.cbOTAbsence.Location = new System.Drawing.Point(6, 135);
            this.cbOTAbsence.Name = "cbOTAbsence";
            this.cbOTAbsence.Size = new System.Drawing.Size(186, 17);
            this.cbOTAbsence.TabIndex = 3;
            this.cbOTAbsence.Text = "**Included in Overtime Calculation";
            this.cbOTAbsence.UseVisualStyleBackColor = true;
            this.cbOTAbsence.CheckedChanged += new System.EventHandler(this.cbOTAbsence_CheckedChanged);
            // 
            // cbPaidAbsence
            // 
            this.cbPaidAbsence.AutoSize = true;
            this.cbPaidAbsence.Location = new System.Drawing.Point(6, 101);
            this.cbPaidAbsence.Name = "cbPaidAbsence";
            this.cbPaidAbsence.Size = new System.Drawing.Size(55, 17);
            this.cbPaidAbsence.TabIndex = 2;
            this.cbPaidAbsence.Text = "**Paid";
            this.cbPaidAbsence.UseVisualStyleBackColor = true;
            this.cbPaidAbsence.CheckedChanged += new System.EventHandler(this.cbPaidAbsence_CheckedChanged);
            // 
            // comboCodeAbsence
            // 
            this.comboCodeAbsence.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCodeAbsence.FormattingEnabled = true;
            this.comboCodeAbsence.Location = new System.Drawing.Point(6, 76);
            this.comboCodeAbsence.Name = "comboCodeAbsence";
            this.comboCodeAbsence.Size = new System.Drawing.Size(121, 21);
            this.comboCodeAbsence.TabIndex = 1;
            this.comboCodeAbsence.SelectedIndexChanged += new System.EventHandler(this.comboCodeAbsence_SelectedIndexChanged);
            // 
            // lblAbsenceInfo
            // 
            this.lblAbsenceInfo.Location = new System.Drawing.Point(221, 40);
            this.lblAbsenceInfo.Name = "lblAbsenceInfo";
            this.lblAbsenceInfo.Size = new System.Drawing.Size(251, 13);
            this.lblAbsenceInfo.TabIndex = 18;
            this.lblAbsenceInfo.Text = "**A detailed name for the absence.";
            // 
            // tbDescAbsence
            // 
            this.tbDescAbsence.Location = new System.Drawing.Point(6, 37);
            this.tbDescAbsence.MaxLength = 40;
            this.tbDescAbsence.Name = "tbDescAbsence";
            this.tbDescAbsence.Size = new System.Drawing.Size(201, 20);
            this.tbDescAbsence.TabIndex = 0;
            this.tbDescAbsence.TextChanged += new System.EventHandler(this.tbDescAbsence_TextChanged);
            // 
            // lblDescAbsence
            // 
            this.lblDescAbsence.AutoSize = true;
            this.lblDescAbsence.Location = new System.Drawing.Point(3, 21);
            this.lblDescAbsence.Name = "lblDescAbsence";
            this.lblDescAbsence.Size = new System.Drawing.Size(116, 13);
            this.lblDescAbsence.TabIndex = 10;
            this.lblDescAbsence.Text = "**Absence Description:";
            // 
            // lblNewAbsence
            // 
            this.lblNewAbsence.Location = new System.Drawing.Point(429, 115);
            this.lblNewAbsence.Name = "lblNewAbsence";
            this.lblNewAbsence.Size = new System.Drawing.Size(184, 31);
            this.lblNewAbsence.TabIndex = 28;
            this.lblNewAbsence.Text = "**Click New to add an Absence";
            // 
            // lblDeleteAbsence
            // 
            this.lblDeleteAbsence.Location = new System.Drawing.Point(429, 150);
            this.lblDeleteAbsence.Name = "lblDeleteAbsence";
            this.lblDeleteAbsence.Size = new System.Drawing.Size(184, 31);
            this.lblDeleteAbsence.TabIndex = 29;
            this.lblDeleteAbsence.Text = "** Only absence codes that are not in use can be deleted.";
            // 
            // btnDeleteAbsence
            // 
            this.btnDeleteAbsence.Location = new System.Drawing.Point(348, 150);
            this.btnDeleteAbsence.Name = "btnDeleteAbsence";
            this.btnDeleteAbsence.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteAbsence.TabIndex = 3;
            this.btnDeleteAbsence.Text = "**&Delete";
            this.btnDeleteAbsence.Click += new System.EventHandler(this.btnDeleteAbsence_Click);
            // 
            // uiTabHolidays
            // 
            this.uiTabHolidays.Controls.Add(this.label34);
            this.uiTabHolidays.Controls.Add(this.gridHoliday);
            this.uiTabHolidays.Controls.Add(this.lblHolidayInfo);
            this.uiTabHolidays.Controls.Add(this.label36);
            this.uiTabHolidays.Controls.Add(this.btnPrintHoliday);
            this.uiTabHolidays.Controls.Add(this.btnExportHoliday);
            this.uiTabHolidays.Controls.Add(this.btnNewHoliday);
            this.uiTabHolidays.Controls.Add(this.gbHolidays);
            this.uiTabHolidays.Controls.Add(this.lblNewHoliday);
            this.uiTabHolidays.Controls.Add(this.label44);
            this.uiTabHolidays.Controls.Add(this.btnDeleteHoliday);
            this.uiTabHolidays.Location = new System.Drawing.Point(82, 1);
            this.uiTabHolidays.Name = "uiTabHolidays";
            this.uiTabHolidays.Size = new System.Drawing.Size(656, 474);
            this.uiTabHolidays.TabIndex = 6;
            this.uiTabHolidays.Text = "Holidays";
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(429, 235);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(184, 31);
            this.label34.TabIndex = 53;
            this.label34.Text = "**Export the holidays to a comma separated file.";
            // 
            // gridHoliday
            // 
            this.gridHoliday.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.gridHoliday.ColumnAutoResize = true;
            this.gridHoliday.EnableFilter = false;
            this.gridHoliday.EnableGrouping = true;
            this.gridHoliday.Location = new System.Drawing.Point(13, 6);
            this.gridHoliday.Name = "gridHoliday";
            this.gridHoliday.PageText = "Page";
            this.gridHoliday.ReportTitle = "";
            this.gridHoliday.Size = new System.Drawing.Size(329, 251);
            this.gridHoliday.TabIndex = 1;
            this.gridHoliday.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridHoliday.SelectionChanged += new System.EventHandler(this.gridHoliday_SelectionChanged);
            // 
            // lblHolidayInfo
            // 
            this.lblHolidayInfo.Location = new System.Drawing.Point(359, 17);
            this.lblHolidayInfo.Name = "lblHolidayInfo";
            this.lblHolidayInfo.Size = new System.Drawing.Size(251, 49);
            this.lblHolidayInfo.TabIndex = 47;
            this.lblHolidayInfo.Text = "**Holidays are predefined absences that can be applied to an entire group of empl" +
                "oyees at once.";
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(429, 195);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(184, 31);
            this.label36.TabIndex = 52;
            this.label36.Text = "**Print a holiday report.";
            // 
            // btnPrintHoliday
            // 
            this.btnPrintHoliday.Location = new System.Drawing.Point(348, 190);
            this.btnPrintHoliday.Name = "btnPrintHoliday";
            this.btnPrintHoliday.Size = new System.Drawing.Size(75, 23);
            this.btnPrintHoliday.TabIndex = 4;
            this.btnPrintHoliday.Text = "**&Print";
            this.btnPrintHoliday.Click += new System.EventHandler(this.btnPrintHoliday_Click);
            // 
            // btnExportHoliday
            // 
            this.btnExportHoliday.Location = new System.Drawing.Point(348, 230);
            this.btnExportHoliday.Name = "btnExportHoliday";
            this.btnExportHoliday.Size = new System.Drawing.Size(75, 23);
            this.btnExportHoliday.TabIndex = 5;
            this.btnExportHoliday.Text = "**E&xport";
            this.btnExportHoliday.Click += new System.EventHandler(this.btnExportHoliday_Click);
            // 
            // btnNewHoliday
            // 
            this.btnNewHoliday.Location = new System.Drawing.Point(348, 110);
            this.btnNewHoliday.Name = "btnNewHoliday";
            this.btnNewHoliday.Size = new System.Drawing.Size(75, 23);
            this.btnNewHoliday.TabIndex = 2;
            this.btnNewHoliday.Text = "**Ne&w";
            this.btnNewHoliday.Click += new System.EventHandler(this.btnNewHoliday_Click);
            // 
            // gbHolidays
            // 
            this.gbHolidays.Controls.Add(this.buttonCancelHolidays);
            this.gbHolidays.Controls.Add(this.label20);
            this.gbHolidays.Controls.Add(this.dtHolidayDateTime);
            this.gbHolidays.Controls.Add(this.label39);
            this.gbHolidays.Controls.Add(this.label41);
            this.gbHolidays.Controls.Add(this.tbHolidayName);
            this.gbHolidays.Controls.Add(this.label42);
            this.gbHolidays.Controls.Add(this.btnSaveHolidays);
            this.gbHolidays.Location = new System.Drawing.Point(13, 263);
            this.gbHolidays.Name = "gbHolidays";
            this.gbHolidays.Size = new System.Drawing.Size(616, 208);
            this.gbHolidays.TabIndex = 0;
            this.gbHolidays.TabStop = false;
            this.gbHolidays.Text = "Details";
            // 
            // buttonCancelHolidays
            // 
            this.buttonCancelHolidays.Location = new System.Drawing.Point(537, 179);
            this.buttonCancelHolidays.Name = "buttonCancelHolidays";
            this.buttonCancelHolidays.Size = new System.Drawing.Size(75, 23);
            this.buttonCancelHolidays.TabIndex = 22;
            this.buttonCancelHolidays.Text = "**&Cancel";
            this.buttonCancelHolidays.Click += new System.EventHandler(this.buttonCancelHolidays_Click);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(6, 62);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(41, 13);
            this.label20.TabIndex = 25;
            this.label20.Text = "**Date:";
            // 
            // dtHolidayDateTime
            // 
            this.dtHolidayDateTime.Location = new System.Drawing.Point(6, 79);
            this.dtHolidayDateTime.Name = "dtHolidayDateTime";
            this.dtHolidayDateTime.Size = new System.Drawing.Size(200, 20);
            this.dtHolidayDateTime.TabIndex = 1;
            this.dtHolidayDateTime.ValueChanged += new System.EventHandler(this.dtHolidayDateTime_ValueChanged);
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(221, 75);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(392, 35);
            this.label39.TabIndex = 23;
            this.label39.Text = "**The date of the holiday. If a holiday is more than one day you need to create" +
                " two holiday entries.";
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(221, 40);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(251, 13);
            this.label41.TabIndex = 18;
            this.label41.Text = "**A detailed name for the holiday.";
            // 
            // tbHolidayName
            // 
            this.tbHolidayName.Location = new System.Drawing.Point(6, 37);
            this.tbHolidayName.MaxLength = 40;
            this.tbHolidayName.Name = "tbHolidayName";
            this.tbHolidayName.Size = new System.Drawing.Size(201, 20);
            this.tbHolidayName.TabIndex = 0;
            this.tbHolidayName.TextChanged += new System.EventHandler(this.tbHolidayName_TextChanged);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(3, 21);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(46, 13);
            this.label42.TabIndex = 10;
            this.label42.Text = "**Name:";
            // 
            // btnSaveHolidays
            // 
            this.btnSaveHolidays.Location = new System.Drawing.Point(456, 179);
            this.btnSaveHolidays.Name = "btnSaveHolidays";
            this.btnSaveHolidays.Size = new System.Drawing.Size(75, 23);
            this.btnSaveHolidays.TabIndex = 2;
            this.btnSaveHolidays.Text = "**&Save";
            this.btnSaveHolidays.Click += new System.EventHandler(this.btnSaveHolidays_Click);
            // 
            // lblNewHoliday
            // 
            this.lblNewHoliday.Location = new System.Drawing.Point(429, 115);
            this.lblNewHoliday.Name = "lblNewHoliday";
            this.lblNewHoliday.Size = new System.Drawing.Size(184, 31);
            this.lblNewHoliday.TabIndex = 50;
            this.lblNewHoliday.Text = "**Click new to add a holiday";
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(429, 159);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(184, 23);
            this.label44.TabIndex = 51;
            this.label44.Text = "** Delete the selected holiday.";
            // 
            // btnDeleteHoliday
            // 
            this.btnDeleteHoliday.Location = new System.Drawing.Point(348, 150);
            this.btnDeleteHoliday.Name = "btnDeleteHoliday";
            this.btnDeleteHoliday.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteHoliday.TabIndex = 3;
            this.btnDeleteHoliday.Text = "**&Delete";
            this.btnDeleteHoliday.Click += new System.EventHandler(this.btnDeleteHoliday_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(8, 480);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(731, 4);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // SystemSetup
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(747, 525);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnPrevious);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnNext);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SystemSetup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "System Setup";
            this.Load += new System.EventHandler(this.SystemSetup_Load);
            this.Shown += new System.EventHandler(this.SystemSetup_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SystemSetup_FormClosing);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.SystemSetup_HelpRequested);
            this.gbDept.ResumeLayout(false);
            this.gbDept.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPeriod1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPeriod2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPeriod3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPeriod4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.uiTabCompany.ResumeLayout(false);
            this.uiTabCompany.PerformLayout();
            this.uiTabPayroll.ResumeLayout(false);
            this.uiTabPayroll.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numApplyPrevious)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.uiTabOptions.ResumeLayout(false);
            this.uiTabOptions.PerformLayout();
            this.gbDebugOptions.ResumeLayout(false);
            this.gbDebugOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numIgnore)).EndInit();
            this.uiTabDept.ResumeLayout(false);
            this.uiTabCodes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridCodes)).EndInit();
            this.gbCodeDetails.ResumeLayout(false);
            this.gbCodeDetails.PerformLayout();
            this.uiTabAbsences.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridAbsences)).EndInit();
            this.gbAbsenceDetails.ResumeLayout(false);
            this.gbAbsenceDetails.PerformLayout();
            this.uiTabHolidays.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridHoliday)).EndInit();
            this.gbHolidays.ResumeLayout(false);
            this.gbHolidays.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSavePayroll;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblFirstDay;
        private System.Windows.Forms.ComboBox cbFirstDay;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtStart;
        private System.Windows.Forms.Label lblPayPeriod;
        private System.Windows.Forms.ComboBox cbPayPeriod;
        private Janus.Windows.TimeLine.TimeLine timeLine;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblStart2;
        private System.Windows.Forms.ComboBox cbStart2;
        private System.Windows.Forms.Label lblStart1;
        private System.Windows.Forms.ComboBox cbStart1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.PictureBox pbPeriod1;
        private System.Windows.Forms.PictureBox pbPeriod4;
        private System.Windows.Forms.PictureBox pbPeriod3;
        private System.Windows.Forms.PictureBox pbPeriod2;
        private System.Windows.Forms.Label lblPeriod4;
        private System.Windows.Forms.Label lblPeriod3;
        private System.Windows.Forms.Label lblPeriod2;
        private System.Windows.Forms.Label lblMonth;
        private System.Windows.Forms.Label lblPeriod1;
        private System.Windows.Forms.Button btnSaveInfo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbPhone;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbZip;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbState;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbCity;
        private System.Windows.Forms.Label lblCity;
        private System.Windows.Forms.TextBox tbAddress2;
        private System.Windows.Forms.TextBox tbAddress1;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.TextBox tbCompanyName;
        private System.Windows.Forms.Label lblCompanyName;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Label lblDept;
        private System.Windows.Forms.GroupBox gbDept;
        private System.Windows.Forms.Label lblDeptNameHelp;
        private System.Windows.Forms.Label lblDeptCode;
        private System.Windows.Forms.TextBox tbDeptCode;
        private System.Windows.Forms.Button btnSaveDept;
        private System.Windows.Forms.Label lblDeptNumber;
        private System.Windows.Forms.TextBox tbDeptName;
        private System.Windows.Forms.Label lblDeptName;
        private System.Windows.Forms.Button btnDelete_Dept;
        private System.Windows.Forms.Button btnNew_Dept;
        private WtListGrid.WtListGrid gridDept;
		private System.Windows.Forms.Button btnPrintDept;
		private System.Windows.Forms.Button btnExportDept;
		private System.Windows.Forms.Button btnCancelDept;
		private Janus.Windows.UI.Tab.UITab tabControl;
		private Janus.Windows.UI.Tab.UITabPage uiTabCompany;
		private System.Windows.Forms.Button button1;
		private Janus.Windows.UI.Tab.UITabPage uiTabOptions;
		private System.Windows.Forms.Button btnSaveOptions;
		private System.Windows.Forms.Label lblIgnoreInfo;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label lblLoginRequiredInfo;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.CheckBox cbLoginRequired;
		private System.Windows.Forms.Label lblMilitaryInfo;
		private System.Windows.Forms.CheckBox cbMilitary;
		private System.Windows.Forms.Label lblAllowManagersAccessInfo;
		private System.Windows.Forms.CheckBox cbAllowManagersAccess;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.CheckBox cbAssistant;
		private System.Windows.Forms.NumericUpDown numIgnore;
		private System.Windows.Forms.Button btnClearUI;
        private System.Windows.Forms.Label lblUpdatesInfo;
        private System.Windows.Forms.CheckBox cbUpdates;
        private System.Windows.Forms.Label labelSetupEmail;
        private System.Windows.Forms.Button buttonEmailSettings;
        private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label labelTotalsAsDecimal;
		private System.Windows.Forms.CheckBox cbTotalsDecimal;
		private Janus.Windows.UI.Tab.UITabPage uiTabPayroll;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		private Janus.Windows.UI.Tab.UITabPage uiTabDept;
		private Janus.Windows.UI.Tab.UITabPage uiTabCodes;
		private System.Windows.Forms.Label lblExportCode;
		private WtListGrid.WtListGrid gridCodes;
		private System.Windows.Forms.Label lblPayrollCodesInfo;
		private System.Windows.Forms.Label lblPrintCode;
		private System.Windows.Forms.Button btnPrintCode;
		private System.Windows.Forms.Button btnExportCode;
		private System.Windows.Forms.Button btnNewCode;
		private System.Windows.Forms.GroupBox gbCodeDetails;
		private System.Windows.Forms.Button btnCancelCodes;
		private System.Windows.Forms.TextBox tbCode;
		private System.Windows.Forms.Label lblCodeInfo;
		private System.Windows.Forms.Label lblCode;
		private System.Windows.Forms.Label lblCodeDesc;
		private System.Windows.Forms.TextBox tbCodeDesc;
		private System.Windows.Forms.Label lblPayCodeDesc;
		private System.Windows.Forms.Label lblNewCode;
		private System.Windows.Forms.Label lblDeleteCode;
		private System.Windows.Forms.Button btnDeleteCode;
		private Janus.Windows.UI.Tab.UITabPage uiTabAbsences;
		private System.Windows.Forms.Label lblExportAbsences;
		private WtListGrid.WtListGrid gridAbsences;
		private System.Windows.Forms.Label lblAbsencesInfo;
		private System.Windows.Forms.Label lblPrintAbsences;
		private System.Windows.Forms.Button btnPrintAbsences;
		private System.Windows.Forms.Button btnExportAbsences;
		private System.Windows.Forms.Button btnNewAbsence;
		private System.Windows.Forms.GroupBox gbAbsenceDetails;
		private System.Windows.Forms.Button btnCancelAbsences;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label lblPayrollCode;
		private System.Windows.Forms.CheckBox cbOTAbsence;
		private System.Windows.Forms.CheckBox cbPaidAbsence;
		private System.Windows.Forms.ComboBox comboCodeAbsence;
		private System.Windows.Forms.Label lblAbsenceInfo;
		private System.Windows.Forms.TextBox tbDescAbsence;
		private System.Windows.Forms.Label lblDescAbsence;
		private System.Windows.Forms.Button btnSaveAbsences;
		private System.Windows.Forms.Label lblNewAbsence;
		private System.Windows.Forms.Label lblDeleteAbsence;
		private System.Windows.Forms.Button btnDeleteAbsence;
		private System.Windows.Forms.Button btnSaveCodes;
		private Janus.Windows.UI.Tab.UITabPage uiTabHolidays;
		private System.Windows.Forms.Label label34;
		private WtListGrid.WtListGrid gridHoliday;
		private System.Windows.Forms.Label lblHolidayInfo;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Button btnPrintHoliday;
		private System.Windows.Forms.Button btnExportHoliday;
		private System.Windows.Forms.Button btnNewHoliday;
		private System.Windows.Forms.GroupBox gbHolidays;
		private System.Windows.Forms.Button buttonCancelHolidays;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.DateTimePicker dtHolidayDateTime;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.TextBox tbHolidayName;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.Button btnSaveHolidays;
		private System.Windows.Forms.Label lblNewHoliday;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.Button btnDeleteHoliday;
		private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button btnPasswordPolicy;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.CheckBox cbShowDemo;
        private System.Windows.Forms.GroupBox gbDebugOptions;
        private System.Windows.Forms.CheckBox cbLORRITOR;
        private System.Windows.Forms.TextBox tbPort;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.TextBox tbServer;
        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox tbLoggedInUserKey;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label lblPayrollFileInfo;
        private System.Windows.Forms.Label lblPayrollCoIdInfo;
        private System.Windows.Forms.Label lblPayrollTypeInfo;
        private System.Windows.Forms.Label lblPayrollFile;
        private System.Windows.Forms.Label lblPayrollCoId;
        private System.Windows.Forms.TextBox tbPayrollCoId;
        private System.Windows.Forms.Label lblPayrollExport;
        private System.Windows.Forms.Button btnPayrollFile;
        private System.Windows.Forms.ComboBox cbPayrollExport;
        private System.Windows.Forms.TextBox tbPayrollFile;
        private System.Windows.Forms.NumericUpDown numApplyPrevious;
        private System.Windows.Forms.CheckBox cbApplyPrevious;
        private System.Windows.Forms.SaveFileDialog browsePayrollFile;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnTest;
    }
}
