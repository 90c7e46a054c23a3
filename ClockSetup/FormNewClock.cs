/*
 * Runs a three-panel wizard that adds one or more time clocks to the database and applies any
 * edited settings to each device. Panel 0 picks a network search or manual entry, panel 1 lists
 * discovered clocks not yet stored, and panel 2 edits one clock's settings in a property grid.
 * m_nPanel drives which panel is shown, what SetButtonState enables and what DoStep does. The slow
 * steps start a thread that marshals its work back to the UI thread, while DoStep pumps messages
 * until that thread ends. On the last panel each checked clock is validated, written to the device
 * and inserted in turn until the dialog closes with OK.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Threading;

using PelmeviaTime;
using Pelmevia.PropertyBag.UI;
using PelviRix;
using Pelmevia.Utility;
using Pelmevia.Generated;
using Pelmevia.Net;
using ClockSetup;

namespace ClockSetup
{
	/// <summary>
	/// Summary description for FormNewClock.
	/// </summary>
	internal class FormNewClock : System.Windows.Forms.Form
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// First step panel, holding the choice between searching and adding manually;
		/// FormNewClock_Load stacks all three step panels in its place.
		/// </summary>
		private System.Windows.Forms.Panel pnlStep1;
		/// <summary>
		/// Checked by default; while it stays checked, Next from the first panel runs the network
		/// search.
		/// </summary>
		private System.Windows.Forms.RadioButton rbSearch;
		/// <summary>
		/// When checked, btnNext_Click jumps over the list panel and btnBack_Click jumps back over
		/// it, so the wizard moves straight between the first and last panels.
		/// </summary>
		private System.Windows.Forms.RadioButton rbManual;
		/// <summary>
		/// Second step panel, holding the list of discovered clocks; the designer places it to the
		/// right of pnlStep1.
		/// </summary>
		private System.Windows.Forms.Panel pnlStep2;
		/// <summary>
		/// Third step panel, holding the settings grid for the clock being added.
		/// </summary>
		private System.Windows.Forms.Panel pnlStep3;
		/// <summary>
		/// Rewritten at each step, including from the search and edit methods, to tell the user
		/// what the wizard is doing now.
		/// </summary>
		private System.Windows.Forms.Label lblInstruction;
		private System.Windows.Forms.GroupBox WtSeparator;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		/// <summary>
		/// Check boxes pick which discovered clocks to add; each item's Tag holds the ClockInfo
		/// that DoStep later reads back through CheckedItems.
		/// </summary>
		private System.Windows.Forms.ListView lvNewClocks;
		/// <summary>
		/// Bound to m_bagProperties in DoStep once the edit step has filled it; the user's edits
		/// land in that table.
		/// </summary>
		private System.Windows.Forms.PropertyGrid propClock;
		/// <summary>
		/// Wait image shown over the panels while a search or a settings read is running.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label lblAutoSearch;
		private System.Windows.Forms.Label lblManualAdd;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            // The null check covers the case where the designer container was never created;
            // otherwise it is released before the base form disposes its controls.
            if (disposing && components != null)
            {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNewClock));
            this.pnlStep1 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblManualAdd = new System.Windows.Forms.Label();
            this.lblAutoSearch = new System.Windows.Forms.Label();
            this.rbManual = new System.Windows.Forms.RadioButton();
            this.rbSearch = new System.Windows.Forms.RadioButton();
            this.pnlStep2 = new System.Windows.Forms.Panel();
            this.lvNewClocks = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlStep3 = new System.Windows.Forms.Panel();
            this.propClock = new System.Windows.Forms.PropertyGrid();
            this.lblInstruction = new System.Windows.Forms.Label();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.WtSeparator = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pinger = new Pelmevia.Net.Ping(this.components);
            this.pnlStep1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.pnlStep2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlStep3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlStep1
            // 
            this.pnlStep1.Controls.Add(this.groupBox2);
            this.pnlStep1.Location = new System.Drawing.Point(8, 72);
            this.pnlStep1.Name = "pnlStep1";
            this.pnlStep1.Size = new System.Drawing.Size(360, 256);
            this.pnlStep1.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblManualAdd);
            this.groupBox2.Controls.Add(this.lblAutoSearch);
            this.groupBox2.Controls.Add(this.rbManual);
            this.groupBox2.Controls.Add(this.rbSearch);
            this.groupBox2.Location = new System.Drawing.Point(16, 16);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(328, 224);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            // 
            // lblManualAdd
            // 
            this.lblManualAdd.Location = new System.Drawing.Point(32, 152);
            this.lblManualAdd.Name = "lblManualAdd";
            this.lblManualAdd.Size = new System.Drawing.Size(288, 64);
            this.lblManualAdd.TabIndex = 3;
            this.lblManualAdd.Text = "**Choose this option if you want to add the clock manually.";
            // 
            // lblAutoSearch
            // 
            this.lblAutoSearch.Location = new System.Drawing.Point(32, 48);
            this.lblAutoSearch.Name = "lblAutoSearch";
            this.lblAutoSearch.Size = new System.Drawing.Size(288, 80);
            this.lblAutoSearch.TabIndex = 2;
            this.lblAutoSearch.Text = "**A broadcase message will be sent over the network to search for existing clocks" +
                ". If a clock does not respond to the broadcase message, you will still have to a" +
                "dd it manually.";
            // 
            // rbManual
            // 
            this.rbManual.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbManual.Location = new System.Drawing.Point(16, 128);
            this.rbManual.Name = "rbManual";
            this.rbManual.Size = new System.Drawing.Size(304, 24);
            this.rbManual.TabIndex = 1;
            this.rbManual.Text = "** Add new clock manually";
            // 
            // rbSearch
            // 
            this.rbSearch.Checked = true;
            this.rbSearch.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbSearch.Location = new System.Drawing.Point(16, 24);
            this.rbSearch.Name = "rbSearch";
            this.rbSearch.Size = new System.Drawing.Size(304, 24);
            this.rbSearch.TabIndex = 0;
            this.rbSearch.TabStop = true;
            this.rbSearch.Text = "** Search for new clock";
            // 
            // pnlStep2
            // 
            this.pnlStep2.Controls.Add(this.lvNewClocks);
            this.pnlStep2.Location = new System.Drawing.Point(392, 72);
            this.pnlStep2.Name = "pnlStep2";
            this.pnlStep2.Size = new System.Drawing.Size(328, 256);
            this.pnlStep2.TabIndex = 1;
            // 
            // lvNewClocks
            // 
            this.lvNewClocks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvNewClocks.CheckBoxes = true;
            this.lvNewClocks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lvNewClocks.FullRowSelect = true;
            this.lvNewClocks.GridLines = true;
            this.lvNewClocks.HideSelection = false;
            this.lvNewClocks.Location = new System.Drawing.Point(8, 8);
            this.lvNewClocks.MultiSelect = false;
            this.lvNewClocks.Name = "lvNewClocks";
            this.lvNewClocks.Size = new System.Drawing.Size(314, 242);
            this.lvNewClocks.TabIndex = 0;
            this.lvNewClocks.UseCompatibleStateImageBehavior = false;
            this.lvNewClocks.View = System.Windows.Forms.View.Details;
            this.lvNewClocks.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvNewClocks_ItemChecked);
            this.lvNewClocks.DoubleClick += new System.EventHandler(this.lvNewClocks_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Mac Address";
            this.columnHeader1.Width = 146;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Ip Address";
            this.columnHeader2.Width = 163;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(8, 80);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(300, 210);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 10;
            this.pictureBox1.TabStop = false;
            // 
            // pnlStep3
            // 
            this.pnlStep3.Controls.Add(this.propClock);
            this.pnlStep3.Location = new System.Drawing.Point(728, 72);
            this.pnlStep3.Name = "pnlStep3";
            this.pnlStep3.Size = new System.Drawing.Size(320, 256);
            this.pnlStep3.TabIndex = 2;
            // 
            // propClock
            // 
            this.propClock.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.propClock.LineColor = System.Drawing.SystemColors.ScrollBar;
            this.propClock.Location = new System.Drawing.Point(0, 0);
            this.propClock.Name = "propClock";
            this.propClock.PropertySort = System.Windows.Forms.PropertySort.Alphabetical;
            this.propClock.Size = new System.Drawing.Size(317, 256);
            this.propClock.TabIndex = 0;
            this.propClock.ToolbarVisible = false;
            // 
            // lblInstruction
            // 
            this.lblInstruction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInstruction.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblInstruction.Location = new System.Drawing.Point(16, 16);
            this.lblInstruction.Name = "lblInstruction";
            this.lblInstruction.Size = new System.Drawing.Size(992, 40);
            this.lblInstruction.TabIndex = 3;
            this.lblInstruction.Text = "** You can search for new clocks on the network or add one manually.  Select th" +
                "e appropriate action and press the next button.";
            this.lblInstruction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnHelp.Location = new System.Drawing.Point(8, 360);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 5;
            this.btnHelp.Text = "**&Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnBack.Location = new System.Drawing.Point(752, 360);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 23);
            this.btnBack.TabIndex = 2;
            this.btnBack.Text = "**&Back";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnNext.Location = new System.Drawing.Point(840, 360);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 3;
            this.btnNext.Text = "**&Next";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(928, 360);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "**&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // WtSeparator
            // 
            this.WtSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.WtSeparator.Location = new System.Drawing.Point(8, 344);
            this.WtSeparator.Name = "WtSeparator";
            this.WtSeparator.Size = new System.Drawing.Size(1000, 3);
            this.WtSeparator.TabIndex = 9;
            this.WtSeparator.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Location = new System.Drawing.Point(8, 64);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1000, 3);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            // 
            // pinger
            // 
            this.pinger.PingTimeout = 5000;
            this.pinger.PingCompleted += new Pelmevia.Net.PingCompletedEventHandler(this.pinger_PingCompleted);
            this.pinger.PingError += new Pelmevia.Net.PingErrorEventHandler(this.pinger_PingError);
            // 
            // FormNewClock
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(1016, 399);
            this.Controls.Add(this.pnlStep3);
            this.Controls.Add(this.pnlStep2);
            this.Controls.Add(this.pnlStep1);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.WtSeparator);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.lblInstruction);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(392, 384);
            this.Name = "FormNewClock";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "** FormNewClock";
            this.Load += new System.EventHandler(this.FormNewClock_Load);
            this.pnlStep1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.pnlStep2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlStep3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

		#region Fields
		/// <summary>
		/// Indexed by m_nPanel (0, 1, 2) and filled in FormNewClock_Load, so HideAllPanels relies
		/// on the form having loaded first.
		/// </summary>
		private System.Windows.Forms.Panel[] panels = new System.Windows.Forms.Panel[3];
		/// <summary>
		/// The discovered clock currently being set up, taken from a checked list item's Tag in
		/// DoStep; null when no discovered clock applies, which makes EditClockRecord_Unsafe build
		/// blank settings.
		/// </summary>
		private PelmeviaTime.ClockInfo		m_SelectedClockInfo = null;
		
		/// <summary>
		/// Index of the visible step panel: 0 is the choice, 1 the list, 2 the settings grid.
		/// </summary>
		private int						m_nPanel = 0;
		/// <summary>
		/// How many clocks this run will add: 1 for a manual or empty-search run, otherwise the
		/// number of checked list items.
		/// </summary>
		private int						m_nSelectedClocks = 0;
		/// <summary>
		/// Zero-based position, among the checked items, of the clock now shown in the grid;
		/// btnNext_Click advances it after each stored clock until it reaches m_nSelectedClocks -
		/// 1.
		/// </summary>
		private int						m_nCurrentClock = 0;
		/// <summary>
		/// Set to Yes by FindNewClocks_Unsafe when nothing new was found and the user chose to go
		/// on, telling DoStep to advance straight to the settings panel.
		/// </summary>
		private DialogResult			m_nThreadRet = DialogResult.No;
		/// <summary>
		/// Address the grid held when it was filled. ValidateClock contacts the clock at this
		/// address, and StoreNewClockRecord compares it with the edited value to decide whether the
		/// device's address must change; it is empty for manual entries, which skips both.
		/// </summary>
		private string					m_sOldIpAddress = "";
		/// <summary>
		/// Clock time read in EditClockRecord_Unsafe; StoreNewClockRecord writes a time to the
		/// clock only when the grid value differs from this one.
		/// </summary>
		private DateTime				m_dtOldTime = DateTime.Now;
		/// <summary>
		/// Pinger created in InitializeComponent and used by ValidateClock and
		/// CheckForExistingIpAddressOnNetwork; its error event feeds m_bPingTimedOut.
		/// </summary>
		private Pelmevia.Net.Ping			pinger;
		/// <summary>
		/// Cleared before each ping and set by pinger_PingError on a timeout, so callers can read
		/// it after PingHost to tell a silent address from one that answered.
		/// </summary>
		private bool					m_bPingTimedOut = false;

		/// <summary>
		/// Addresses that ValidateClock refuses as already used; nothing in this class adds to it,
		/// so it must be filled from outside before the check can reject anything.
		/// </summary>
		public ArrayList				alClockIPList = new ArrayList();
		/// <summary>
		/// Settings for the clock being added, shown in propClock. EditClockRecord_Unsafe replaces
		/// it with a fresh table for each clock, and ValidateClock and StoreNewClockRecord read the
		/// edited values back by their language-string keys.
		/// </summary>
		private PropertyTable			m_bagProperties = new PropertyTable();
		#endregion

		#region Constructors
		/// <summary>
		/// Constructor
		/// </summary>
		public FormNewClock()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}	// End Constructor
		#endregion

        #region Methods

        /// <summary>
        /// This method hides all the panels
        /// </summary>
        private void HideAllPanels()
        {
            foreach (Panel panel in this.panels)
            {
                panel.Visible = false;
            }

        }	// End HideAllPanels
        /// <summary>
        /// Replaces the designer's placeholder texts with localized strings and chooses the wait
        /// image; in LORRITOR mode the first list column, the option texts and the image all
        /// differ.
        /// </summary>
        private void LoadStrings()
        {
            this.Icon = PelmeviaMembers.AppIcon;
            this.pictureBox1.Image = WtImages.Wasptime_Connect_Wait;

            // Stays hidden until DoStep shows it around a background step.
            this.pictureBox1.Visible = false;

            this.Text				= WtLanguageStrings.TITLE_NEW_CLOCK;

            this.btnNext.Text		= WtLanguageStrings.BTN_NEXT;
            this.btnBack.Text		= WtLanguageStrings.BTN_BACK;
            this.btnHelp.Text		= WtLanguageStrings.BTNHELP;
            this.btnCancel.Text		= WtLanguageStrings.BTN_CANCEL;
            this.rbManual.Text		= WtLanguageStrings.RB_ADD_CLOCK_MANUALLY;
            this.rbSearch.Text		= WtLanguageStrings.RB_SEARCH_FOR_NEW_CLOCKS;
            this.lblInstruction.Text= WtLanguageStrings.MSG_SEARCH_OR_ADD;

            // LORRITOR mode shows descriptions instead of MAC addresses in the first column and uses
            // its own texts and image.
            if (PelmeviaTime.Members.IsLORRITOR)
            {
                this.columnHeader1.Text = WtLanguageStrings.LV_COL_DESCRIPTION;
                this.lblAutoSearch.Text		= WtLanguageStrings.MSG_AUTO_SEARCH_LORRITOR;
                this.lblManualAdd.Text		= WtLanguageStrings.MSG_MANUAL_ADD_LORRITOR;
                this.pictureBox1.Image		= WtImages.LORRITOR_Wasptime_Connect_Wait;
            }
            else
            {
                this.columnHeader1.Text = WtLanguageStrings.LV_COL_MACADDRESS;
                this.lblAutoSearch.Text		= WtLanguageStrings.MSG_AUTO_SEARCH;
                this.lblManualAdd.Text		= WtLanguageStrings.MSG_MANUAL_ADD;
            }
            this.columnHeader2.Text = WtLanguageStrings.LV_COL_IPADDRESS;


        }	// End LoadStrings
        /// <summary>
        /// Turns the three side-by-side design panels into one stacked wizard page. After this only
        /// pnlStep1 is visible, the form is narrowed to that panel's width, and the buttons are
        /// respaced.
        /// </summary>
        private void FormNewClock_Load(object sender, System.EventArgs e)
        {
            LoadStrings();
            // Place in a array for easier managment
            this.panels[0] = this.pnlStep1;
            this.panels[1] = this.pnlStep2;
            this.panels[2] = this.pnlStep3;

            // Hide all the panels.  This will allow the panels to be placed one on
            // top of the other so they are all the same place
            HideAllPanels();

            // Show the first panel
            this.pnlStep1.Visible = true;

            // Tweak the layout of the form
            this.Width = this.pnlStep1.Left + this.pnlStep1.Width + 16;

            // This will make the first panel resizeable
            this.pnlStep1.Anchor = ((System.Windows.Forms.AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                | AnchorStyles.Left)
                | AnchorStyles.Right)));

            // Place the second and third panels on tope of the first panel.
            this.pnlStep2.Top = this.pnlStep3.Top = this.pnlStep1.Top;
            // Steps 2 and 3 take pnlStep1's position and anchoring, so moving between steps only
            // changes which panel is visible.
            this.pnlStep2.Left = this.pnlStep3.Left = this.pnlStep1.Left;
            // Width comes from the form's new width: pnlStep1 at Left 8 and Width 360 asks for a
            // form 8 + 360 + 16 = 384 wide, and if it reads back as 384 these panels get 364.
            this.pnlStep2.Width = this.pnlStep3.Width = this.Width - 20;
            this.pnlStep2.Anchor = this.pnlStep3.Anchor = this.pnlStep1.Anchor;

            // center the buttons
            this.btnBack.Left = ((this.btnCancel.Left - this.btnHelp.Left) / 3) + this.btnHelp.Left;
            // Spaces Back and Next at thirds of the gap between Help and Cancel; for example, Help
            // at 8 and Cancel at 308 give a gap of 300, so Back goes to 108 and Next to 208.
            this.btnNext.Left = ((this.btnCancel.Left - this.btnHelp.Left) / 3) + this.btnBack.Left;

            // Adjust the buttons
            SetButtonState();

            // Center the window
            CenterToParent();

        }	// End FormNewClock_Load
        /// <summary>
        /// Advances the wizard. On the last panel it instead validates and stores the clock in the
        /// grid, then either closes with OK after the last selected clock or stays on the settings
        /// panel for the next one.
        /// </summary>
        private void btnNext_Click(object sender, System.EventArgs e)
        {
            if (this.m_nPanel < this.panels.Length - 1)
            {
                this.m_nPanel++;
            }
            else if (this.m_nPanel == this.panels.Length - 1)
            {
                // Each check shows its own message on failure and the wizard stays where it is so
                // the grid can be corrected; ValidateClock runs first, so nothing is stored for a
                // clock that fails validation.
                if (ValidateClock() && StoreNewClockRecord())
                {
                    // Example: with three checked clocks m_nSelectedClocks is 3, so the dialog
                    // closes after storing the clock at index 2, while indexes 0 and 1 move on to
                    // the next clock.
                    if (this.m_nCurrentClock == this.m_nSelectedClocks - 1)
                    {
                        DialogResult = DialogResult.OK;
                        Close();
                        return;
                    }
                    else
                    {
                        // m_nPanel stays at 2, so the DoStep call below reloads the grid for the
                        // next checked clock.
                        this.m_nCurrentClock++;
                    }
                }
                else
                {
                    return;
                }
            }

            // Check to see if we are to go tho step 3
            if (rbManual.Checked && m_nPanel == 1)
            {
                // Manual mode never shows the list: leaving panel 0 lands on 1 and is pushed on to
                // 2 with a single clock at index 0.
                m_nPanel++;
                this.m_nSelectedClocks = 1;
                this.m_nCurrentClock = 0;
            }

            // Hide all the panels
            HideAllPanels();

            // Show the current panel
            panels[this.m_nPanel].Visible = true;

            // Runs the work for the panel now showing: the search for panel 1, loading the grid
            // for panel 2.
            DoStep(true);

        }	// End btnNext_Click
        /// <summary>
        /// Steps back one panel and does nothing on the first. DoStep also calls it directly to
        /// return to the list, even though the Back button itself is disabled on panel 2.
        /// </summary>
        private void btnBack_Click(object sender, System.EventArgs e)
        {
            if (this.m_nPanel > 0)
            {
                this.m_nPanel--;
            }
            else
            {
                return;
            }

            // Check to see if we are to go back to step 1
            if (rbManual.Checked && m_nPanel == 1)
            {
                // Mirrors the skip in btnNext_Click: in manual mode panel 1 is passed over on the
                // way back to 0.
                this.m_nPanel--;
            }

            // Hide all the panels
            this.HideAllPanels();

            // Show the current panel
            this.panels[m_nPanel].Visible = true;

            // With bNext false DoStep only refreshes the buttons (and the instruction on panel 0),
            // so returning to the list keeps the earlier search results instead of searching
            // again.
            DoStep(false);

        }	// End btnBack_Click
        /// <summary>
        /// Derives the buttons from m_nPanel, the checked list items and the clock counters, so it
        /// is re-run whenever any of these change.
        /// </summary>
        private void SetButtonState()
        {
            switch (this.m_nPanel)
            {
                case 0:
                    this.btnBack.Enabled = false;
                    this.btnNext.Enabled = true;
                    this.btnNext.Text = WtLanguageStrings.BTN_NEXT;
                    break;
                case 1:
                    this.btnBack.Enabled = true;
                    // Next on the list panel needs at least one checked clock;
                    // lvNewClocks_ItemChecked re-runs this method as boxes change.
                    this.btnNext.Enabled = (this.lvNewClocks.CheckedItems != null && this.lvNewClocks.CheckedItems.Count > 0);
                    this.btnNext.Text = WtLanguageStrings.BTN_NEXT;
                    break;
                case 2:
                    // Back is disabled on the settings panel, so once clocks are being set up the
                    // user can only go on or cancel.
                    this.btnBack.Enabled = false;
                    this.btnNext.Enabled = true;
                    // Example: with 2 clocks selected, index 0 shows Next and index 1 shows
                    // Finish. Before DoStep has set the count in search mode it can still be 0,
                    // and the later calls in DoStep correct the label.
                    if (this.m_nCurrentClock == this.m_nSelectedClocks - 1)
                    {
                        this.btnNext.Text = WtLanguageStrings.BTN_FINISH;
                    }
                    else
                    {
                        this.btnNext.Text = WtLanguageStrings.BTN_NEXT;
                    }
                    break;

            }
            this.btnCancel.Enabled = true;
            this.btnHelp.Enabled = true;

        }	// End SetButtonState
        /// <summary>
        /// Does the work for the panel in m_nPanel. The slow parts start a thread whose method
        /// hands its work back to the form through Invoke, so the work itself runs on the UI thread
        /// while this method spins Application.DoEvents until the thread ends. Exceptions are only
        /// logged, and the cursor is restored in every case.
        /// </summary>
        private void DoStep(bool bNext)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                // Set the state of the buttons
                this.SetButtonState();

                System.Threading.Thread thread = null;

                switch (this.m_nPanel)
                {
                    case 0:
                        this.lblInstruction.Text = WtLanguageStrings.MSG_SEARCH_OR_ADD;
                        break;
                    case 1:
                        if (bNext)
                        {
                            PelmeviaLogger.Log(WtLogLevel.Debug, "In Clock Setup Step 1");

                            // Disable the controls
                            UIHelpers.EnableButtons(this.Controls, false);

                            // Find new clocks
                            thread = new Thread(new ThreadStart(this.FindNewClocks));
                            // FindNewClocks marshals straight back to this thread, so the list
                            // items and m_nThreadRet are complete once IsAlive turns false.
                            thread.Start();

                            this.pictureBox1.Visible = true;
                            this.pictureBox1.BringToFront();

                            // Without DoEvents the UI thread would never process the Invoke
                            // request, and the worker would wait on it indefinitely.
                            while (thread.IsAlive)
                            {
                                Application.DoEvents();
                            }
                            this.pictureBox1.SendToBack();
                            this.pictureBox1.Visible = false;
                            this.pnlStep2.BackColor = SystemColors.Control;

                            // Yes means the search found nothing and the user chose to go on;
                            // btnNext_Click then moves to panel 2, where the empty list makes
                            // DoStep set up a single blank clock.
                            if (m_nThreadRet == DialogResult.Yes)
                            {
                                this.btnNext_Click(null, null);
                                return;
                            }
                            // Set the state of the buttons
                            this.SetButtonState();
                        }
                        break;
                    case 2:
                        if (bNext)
                        {
                            PelmeviaLogger.Log(WtLogLevel.Debug, "In Clock Setup Step 2");
                            // Reached when no box is checked, for example after a double-click on
                            // an unchecked item; OK cancels the whole wizard and Cancel returns to
                            // the list.
                            if (rbSearch.Checked && lvNewClocks.Items.Count > 0 && lvNewClocks.CheckedItems.Count == 0)
                            {
                                DialogResult dlgRet = MessageBox.Show(
                                    WtLanguageStrings.MSG_NO_SELECTED_CLOCKS,
                                    WtLanguageStrings.TITLE_NEW_CLOCK,
                                    MessageBoxButtons.OKCancel,
                                    MessageBoxIcon.Question);
                                if (dlgRet == DialogResult.OK)
                                {
                                    this.btnCancel_Click(null,null);
                                    return;
                                }
                                else
                                {
                                    this.btnBack_Click(null,null);
                                    return;
                                }
                            }

                            if (rbSearch.Checked)
                            {
                                // If we have atleast on item in the list view
                                if (this.lvNewClocks.Items.Count > 0)
                                {
                                    // LORRITOR mode allows only one clock to be set up at a time.
                                    if (PelmeviaTime.Members.IsLORRITOR && this.lvNewClocks.CheckedItems.Count > 1)
                                    {
                                        MessageBox.Show(WtLanguageStrings.MSG_SELECT_ONE_CLOCK,
                                            WtLanguageStrings.TITLE_NEW_CLOCK,
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        this.btnBack_Click(null,null);
                                        return;
                                    }
                                    // Get the number of selected clocks
                                    this.m_nSelectedClocks = this.lvNewClocks.CheckedItems.Count;

                                    // Get the current selected clock
                                    this.m_SelectedClockInfo = (PelmeviaTime.ClockInfo)this.lvNewClocks.CheckedItems[this.m_nCurrentClock].Tag;
                                }
                                else // We don't find any new clocks
                                {
                                    // Empty search result: one clock with no discovered data, so
                                    // the grid gets blank settings.
                                    this.m_nSelectedClocks = 1;
                                    this.m_SelectedClockInfo = null;
                                    this.m_nCurrentClock = 0;
                                }
                            }
                            // Hide the property grid
                            this.propClock.Visible = false;
                            // Disable all the controls
                            UIHelpers.EnableButtons(this.Controls, false);

                            PelmeviaLogger.Log(WtLogLevel.Debug, "Clock Setup Step 2: Creating Edit Clock Record Thread");
                            // The thread runs EditClockRecord, which marshals
                            // EditClockRecord_Unsafe to this thread; the DoEvents loop below lets
                            // that call run.
                            thread = new Thread(new ThreadStart(this.EditClockRecord));
                            thread.Start();

                            this.pictureBox1.Visible = true;
                            this.pictureBox1.BringToFront();

                            while (thread.IsAlive)
                            {
                                Application.DoEvents();
                            }

                            this.pictureBox1.SendToBack();
                            this.pictureBox1.Visible = false;
                            this.pnlStep3.BackColor = SystemColors.Control;

                            // Set the state of the buttons
                            this.SetButtonState();
                            // The grid is bound only now because the edit step replaces
                            // m_bagProperties with a new table each time.
                            this.propClock.SelectedObject = m_bagProperties;
                            this.propClock.Visible = true;
                            
                            // Captured before the user edits anything: a discovered clock gives
                            // its found address here and a manual entry an empty string, which
                            // ValidateClock and StoreNewClockRecord then compare against.
                            m_sOldIpAddress = (string)m_bagProperties[WtLanguageStrings.PROP_IPADDRESS];

                            PelmeviaLogger.Log(WtLogLevel.Debug, "Clock Setup Step 2: Creating Edit Clock Record Thread End");
                            // Set the state of the buttons
                            this.SetButtonState();
                        }
                        break;
                }
                PelmeviaLogger.Log(WtLogLevel.Debug, "End Clock Setup DoStep");

            }
            catch (Exception Ex)
            {
                // Only the message is logged; the wizard stays on whatever panel it had reached.
                PelmeviaLogger.Log(WtLogLevel.Fatal, Ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }	// End DoStep

        /// <summary>
        /// Only a timeout matters here: it sets m_bPingTimedOut for the caller of PingHost, while
        /// any error is written to the console.
        /// </summary>
        private void pinger_PingError(object sender, PingErrorEventArgs e)
        {
            Console.WriteLine (e.ToString());
            if (e.ErrorType == PingResponseType.Timeout)
            {
                m_bPingTimedOut = true;
            }
            
        }	// End pinger_PingError
        
        private void pinger_PingCompleted(object sender, PingCompletedEventArgs e)
        {
            e.PingResponse.ToString();
        }	// End pinger_PingCompleted

        /// <summary>
        /// Checks the grid's settings before anything is stored, showing a message and returning
        /// false at the first broken rule. The duplicate-address check runs first, and then the
        /// clock type text from the grid selects the per-type rules.
        /// </summary>
        private bool ValidateClock()
        {
            PelmeviaLogger.Log(WtLogLevel.Debug, "In Validate Clock");

            Cursor = Cursors.WaitCursor;

            string sIpAddress	= (string)m_bagProperties[WtLanguageStrings.PROP_IPADDRESS];
            // The device is contacted at the address it had when the grid was filled, because an
            // edited address is not applied to it until StoreNewClockRecord.
            string sHost		= m_sOldIpAddress;

            PelmeviaTime.ClockInfo info = new ClockInfo();
            info.ClockType = ClockSettings.GetClockTypeId((string)m_bagProperties[WtLanguageStrings.PROP_CLOCK_TYPE]);
            info.IpAddress = sHost;
            info.Port      = PelmeviaTime.ClockUtils.GetDefaultClockPort(info.ClockType);

            int nStatus = ClockSettings.GetClockStatusId((string)m_bagProperties[WtLanguageStrings.PROP_STATUS]);

            string strTimeFormat = (string)m_bagProperties[WtLanguageStrings.PROP_TIME_FORMAT];

            // Checks the edited address, so changing a clock to an address already in the list is
            // refused.
            if (this.alClockIPList.Contains(sIpAddress))
            {
                MessageBox.Show(WtLanguageStrings.MSG_IPADDRESS_ALREADY_USED, WtLanguageStrings.CLOCK_SETTINGS, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Cursor = Cursors.Default;

                return false;
            }
            // Only Velocity accepts the 24-hour format. Flash_LORRITOR, Iris, Flash_STD and
            // unrecognised types must use 12-hour, and an unrecognised type must also be inactive.
            switch (info.ClockType)
            {
                case (int)ClockType.Flash_LORRITOR:
                    if (strTimeFormat.Equals(WtLanguageStrings.PROP_24_HOUR_FORMAT))
                    {
                        MessageBox.Show (WtLanguageStrings.MSG_CANNOT_SET_TIME_FORMAT, WtLanguageStrings.CLOCK_SETTINGS, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Cursor = Cursors.Default;

                        return false;
                    }
                    // Read the clock time and ping the ip address of the clock to make sure device is there
                    DateTime dt;
                    try
                    {
                        // An empty old address, as with a manual entry, skips the device check, so
                        // such a clock passes on its time format alone.
                        if (!info.IpAddress.Equals(string.Empty))
                        {
                            // Starts at the null date so that a GetClockTime that fails or throws
                            // counts as no answer in the check below.
                            dt = PelmeviaDateTime.GetNullDate();
                            try
                            {
                                dt = Members.m_RemoteObject.GetClockTime(info);
                            }
                            catch {}
                            
                            // No time came back. A ping then chooses between two messages (the
                            // device answers but gives no time, or nothing answers), and
                            // validation fails either way.
                            if (PelmeviaDateTime.IsNullDate(dt))
                            {
                                m_bPingTimedOut = false;
                                // The flag was cleared just before, so a timeout from an earlier
                                // ping is not read as this one's.
                                pinger.PingHost(info.IpAddress, 1);
                                
                                if (!m_bPingTimedOut)
                                {
                                    MessageBox.Show(this, WtLanguageStrings.MSG_NO_TIME_PING_OK, WtLanguageStrings.ERROR_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else
                                {
                                    MessageBox.Show(this, WtLanguageStrings.MSG_NO_TIME_PING_FAILED, WtLanguageStrings.ERROR_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                Cursor = Cursors.Default;

                                return false;
                            }
                        }
                        info.IpAddress = sIpAddress;

                        Cursor = Cursors.Default;
                        return true;
                    }
                    catch (Exception Ex)
                    {
                        MessageBox.Show(Ex.ToString ());
                        Cursor = Cursors.Default;
                        return false;
                    }
                // Velocity has no format or device check here, so it always passes.
                case (int)ClockType.Velocity:
                    Cursor = Cursors.Default;
                    return true;
                case (int)ClockType.Iris:
                    if (strTimeFormat.Equals(WtLanguageStrings.PROP_24_HOUR_FORMAT))
                    {
                        MessageBox.Show (WtLanguageStrings.MSG_CANNOT_SET_TIME_FORMAT, WtLanguageStrings.CLOCK_SETTINGS, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Cursor = Cursors.Default;

                        return false;
                    }
                    Cursor = Cursors.Default;
                    return true;
                case (int)ClockType.Flash_STD:
                    if (strTimeFormat.Equals(WtLanguageStrings.PROP_24_HOUR_FORMAT))
                    {
                        MessageBox.Show (WtLanguageStrings.MSG_CANNOT_SET_TIME_FORMAT, WtLanguageStrings.CLOCK_SETTINGS, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Cursor = Cursors.Default;

                        return false;
                    }
                    Cursor = Cursors.Default;
                    return true;
                default:
                    if (nStatus == (int)ClockStatus.Active)
                    {
                        MessageBox.Show (WtLanguageStrings.MSG_UNKNOWN_CLOCK_MUST_BE_INACTIVE, WtLanguageStrings.TITLE_NEW_CLOCK, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        Cursor = Cursors.Default;

                        return false;
                    }
                    if (strTimeFormat.Equals(WtLanguageStrings.PROP_24_HOUR_FORMAT))
                    {
                        MessageBox.Show (WtLanguageStrings.MSG_CANNOT_SET_TIME_FORMAT, WtLanguageStrings.CLOCK_SETTINGS, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Cursor = Cursors.Default;

                        return false;
                    }
                    Cursor = Cursors.Default;
                    return true;
            }

        }

        #region Thread-Safe Finds of new clocks

        // This delegate enables asynchronous calls for FindNewClocks_Unsafe.
        private delegate void WtThreadSafeCall_FindNewClocks();

        // This method is a thread safe wrapper to the private
        // FindNewClocks_Unsafe method.
        private void FindNewClocks()
        {
            // Determine if your need to call Invoke (Control.InvokeRequired)
            if (this.InvokeRequired)
            {
                // Invoke needed - create a iwcCallback delegate
                WtThreadSafeCall_FindNewClocks wascCallback = new WtThreadSafeCall_FindNewClocks(this.FindNewClocks);

                //Invoke the delegate method
                this.Invoke(wascCallback, new object[] {});
            }
            else
            {
                //Invoke NOT needed - make call directly
                FindNewClocks_Unsafe();
            }
        }	// End FindNewClocks
        
        /// <summary>
        /// Runs on the UI thread by way of FindNewClocks. It asks the remote object for clocks on
        /// the network and lists only those whose MAC address has no stored clock row. When there
        /// are none, it asks whether to go on, setting m_nThreadRet on Yes and closing the wizard
        /// on No.
        /// </summary>
        private void FindNewClocks_Unsafe()
        {
            this.Cursor = Cursors.WaitCursor;
            this.lvNewClocks.Visible = false;
            this.lblInstruction.Text = WtLanguageStrings.MSG_SEARCHING_FOR_NEW_CLOCKS;
            try
            {
                // Clear the items
                this.lvNewClocks.Items.Clear();
                // A null result is treated like an empty one, leaving nRows at 0.
                ArrayList	ary = Members.m_RemoteObject.SearchForClocks();
                int nRows = 0;

                if (ary != null)
                {
                    foreach (PelmeviaTime.ClockInfo info in ary)
                    {
                        WtClock tableChecker = new WtClock();
                        // Looks the clock up by clock_address, which is given the MAC address; a
                        // false Retrieve is taken to mean the clock is not stored yet.
                        tableChecker.AddKeyField("clock_address");
                        tableChecker.ClockAddress = info.MacAddress;
                        tableChecker.ShouldThrowRetrieveError = false;
                        if (!tableChecker.Retrieve ()) // The clock does not exist in the db. 
                        {
                            ListViewItem item = new ListViewItem();
                            // In LORRITOR mode the first column shows the description, matching the
                            // header chosen in LoadStrings.
                            if (PelmeviaTime.Members.IsLORRITOR)
                            {
                                item.Text = info.Description;
                            }
                            else
                            {
                                item.Text = info.MacAddress;
                            }
                            item.SubItems.Add(info.IpAddress);
                            // The ClockInfo rides on the item so that DoStep can take the clock
                            // back from CheckedItems.
                            item.Tag		  = info;

                            this.lvNewClocks.Items.Add(item);	

                            nRows ++;
                        }
                    }
                }
                // Example: three clocks answer but all three are already stored, so nothing is
                // listed and the user gets the no-clocks question.
                if (nRows == 0)
                {
                    if (MessageBox.Show(WtLanguageStrings.MSG_NO_CLOCKS_FOUND, WtLanguageStrings.CAPTION_NO_CLOCK_FOUND, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        this.m_nThreadRet = DialogResult.Yes;
                    }
                    else
                    {
                        // Answering No closes the form with Cancel from inside the search.
                        this.btnCancel_Click (null, null);
                    }
                }
                else
                {
                    this.lblInstruction.Text = WtLanguageStrings.MSG_SELECT_CLOCK_AND_NEXT;
                }
            }
            catch (SocketException se)
            {
                // Connection errors get a fixed message; m_nThreadRet is not set here, so DoStep
                // does not advance on its account.
                MessageBox.Show(WtLanguageStrings.ERROR_NO_CONNECTION_SOCKET,
                    WtLanguageStrings.TITLE_NEW_CLOCK, MessageBoxButtons.OK, MessageBoxIcon.Error);
                PelmeviaLogger.Log(WtLogLevel.Fatal, se.ToString ());
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString(),
                    WtLanguageStrings.TITLE_NEW_CLOCK, MessageBoxButtons.OK, MessageBoxIcon.Error);
                PelmeviaLogger.Log(WtLogLevel.Fatal, e.ToString ());
            }
            finally
            {
                this.Cursor = Cursors.Default;
                // The list is hidden during the search and shown again whatever the outcome.
                this.lvNewClocks.Visible = true;
            }
        }
        #endregion

        #region Thread-Safe Edit Clock Record

        // This delegate enables asynchronous calls for EditClockRecord_Unsafe.
        private delegate void WtThreadSafeCall_EditClockRecord();

        // This method is a thread safe wrapper to the private
        // EditClockRecord_Unsafe method.
        private void EditClockRecord()
        {
            // On the worker thread this is true, so the call is re-sent to the UI thread; Invoke
            // blocks the worker until EditClockRecord_Unsafe has run there.
            if (this.InvokeRequired)
            {
                // Invoke needed - create a iwcCallback delegate
                WtThreadSafeCall_EditClockRecord wascCallback_EditClockRecord = new WtThreadSafeCall_EditClockRecord(this.EditClockRecord);

                //Invoke the delegate method
                try
                {
                    this.Invoke(wascCallback_EditClockRecord, new object[] {});
                }
                catch (Exception Ex)
                {
                    // An exception from the invoked method comes back through Invoke and is logged
                    // here, so the worker thread still ends and DoStep's wait loop finishes.
                    PelmeviaLogger.Log(WtLogLevel.Fatal, Ex.ToString ());
                }
            }
            else
            {
                //Invoke NOT needed - make call directly
                EditClockRecord_Unsafe();
            }
        }	// End EditClockRecord
        
        /// <summary>
        /// Builds a fresh settings table for the clock in m_SelectedClockInfo, or a blank one when
        /// it is null. For a discovered clock it asks the device for its type, loads the matching
        /// property set, fills in its addresses and type name from the clock type table, and reads
        /// its current time into both the grid and m_dtOldTime.
        /// </summary>
        private void EditClockRecord_Unsafe()
        {
            PelmeviaLogger.Log(WtLogLevel.Debug, "In Edit Clock Record");
            int nClockType = 0;
            
            // Create a new properties list
            m_bagProperties = new PropertyTable ();

            if (this.m_SelectedClockInfo != null)
            {
                PelmeviaLogger.Log(WtLogLevel.Debug, "DetermineClockType");

                nClockType = PelmeviaTime.Members.m_RemoteObject.DetermineClockType(this.m_SelectedClockInfo.IpAddress, this.m_SelectedClockInfo.Port);

                // The two flags passed to LoadPropertyBag depend on the detected type:
                // Flash_LORRITOR passes true and false, Velocity false and true, and every other
                // type false and false.
                switch (nClockType)
                {
                    case (int)ClockType.Flash_LORRITOR:
                        ClockSettings.LoadPropertyBag(m_bagProperties, true, false);
                        break;
                    case (int)ClockType.Velocity:
                        ClockSettings.LoadPropertyBag(m_bagProperties, false,  true);
                        break;
                    case (int)ClockType.Flash_STD:
                        ClockSettings.LoadPropertyBag(m_bagProperties, false, false);
                        break;
                    default :
                        // Load the clock settings into the properties grid
                        ClockSettings.LoadPropertyBag(m_bagProperties, false, false);
                        break;
                }
            }
            else
            {
                ClockSettings.LoadPropertyBag(m_bagProperties);
            }
            PelmeviaLogger.Log(WtLogLevel.Debug, "DetermineClockType Done");
            // Load the clock settings into the properties grid
            m_bagProperties[WtLanguageStrings.PROP_IPADDRESS]		= "";
            m_bagProperties[WtLanguageStrings.PROP_MACADDRESS]		= "";

            if (PelmeviaTime.Members.IsLORRITOR && this.m_SelectedClockInfo != null)
            {
                m_bagProperties[WtLanguageStrings.PROP_DESCRIPTION]	= m_SelectedClockInfo.Description;
            }
            else
            {
                m_bagProperties[WtLanguageStrings.PROP_DESCRIPTION]	= WtLanguageStrings.PROP_ENTER_NEW_DESCRIPTION;
            }

            // Defaults for every new entry: no auto download, the select-a-type placeholder,
            // Active status and 12-hour format.
            m_bagProperties[WtLanguageStrings.PROP_AUTO_DOWNLOAD]	= false;
            m_bagProperties[WtLanguageStrings.PROP_CLOCK_TYPE]		= WtLanguageStrings.PROP_SELECT_CLOCK_TYPE;
            m_bagProperties[WtLanguageStrings.PROP_STATUS]			= ClockSettings.GetClockStatusDescription((int)ClockStatus.Active);
            m_bagProperties[WtLanguageStrings.PROP_TIME_FORMAT]		= WtLanguageStrings.PROP_12_HOUR_FORMAT;

            // Determine the time zone the local pc is located
            Pelmevia.Utility.TimeZoneInfo.TimeZoneInformation info = Pelmevia.Utility.TimeZoneInfo.GetTimeZoneFromKey(Pelmevia.Utility.TimeZoneInfo.LocalTimeZoneKey);
            // StoreNewClockRecord later turns this display name back into a time zone with
            // GetTimeZoneFromName.
            string strTimeZone = Pelmevia.Utility.TimeZoneInfo.GetTimeZoneDisplayName(info.Key);

            // Set the local time zone to the property grid 
            m_bagProperties["Time Zone"] = strTimeZone;

            if (this.m_SelectedClockInfo != null)
            {
                this.lblInstruction.Text = WtLanguageStrings.MSG_RETRIEVE_CLOCK_SETTING + this.m_SelectedClockInfo.IpAddress;
                // Load the clock settings into the properties grid
                m_bagProperties[WtLanguageStrings.PROP_IPADDRESS]	= this.m_SelectedClockInfo.IpAddress;
                m_bagProperties[WtLanguageStrings.PROP_MACADDRESS]	= this.m_SelectedClockInfo.MacAddress;

                WtClockType tableClockType	= new WtClockType();
                tableClockType.AddKeyField	("clock_type_id");
                // The detected type id is the key; when no row matches, the grid keeps the
                // select-a-type placeholder.
                tableClockType.ClockTypeId	= nClockType;

                if (tableClockType.Retrieve())
                {
                    m_bagProperties[WtLanguageStrings.PROP_CLOCK_TYPE]		= tableClockType.ClockTypeDescription;
                }

                // The ClockInfo now carries the detected type id for the GetClockTime call below.
                this.m_SelectedClockInfo.ClockType	= tableClockType.ClockTypeId;

                // Get the clock time of the clock to be add
                m_dtOldTime = Members.m_RemoteObject.GetClockTime(this.m_SelectedClockInfo);
                // The same value goes to m_dtOldTime and to the grid, so an unedited time compares
                // equal in StoreNewClockRecord and is not written back to the clock.
                m_bagProperties[WtLanguageStrings.PROP_CLOCK_TIME]		= m_dtOldTime;

                this.lblInstruction.Text = String.Format (WtLanguageStrings.MSG_EDIT_CLOCK_RECORD, this.m_SelectedClockInfo.IpAddress);

            }
            else
            {
                this.lblInstruction.Text = String.Format (WtLanguageStrings.MSG_EDIT_CLOCK_RECORD, "");
            }

        }	// End EditClockRecord
        #endregion

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        /// <summary>
        /// Acts like Next when an item is selected; if that item is not checked, DoStep's
        /// no-selection prompt deals with it.
        /// </summary>
        private void lvNewClocks_DoubleClick(object sender, System.EventArgs e)
        {
            // If an item is selected
            if (this.lvNewClocks.SelectedItems.Count > 0)
            {
                btnNext_Click (null, null);
            }
        }
        private void lvNewClocks_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
        {
            // Set the state of the buttons
            this.SetButtonState();
        }
        /// <summary>
        /// Sends the new address to the device reached through info; a negative return code counts
        /// as failure and is reported to the user.
        /// </summary>
        private bool ChangeClockIpAddress (PelmeviaTime.ClockInfo info, string sNewIp)
        {
            int nRet = PelmeviaTime.Members.m_RemoteObject.RI_SetIpAddress(info, sNewIp);

            // Set the ip address to the clock
            if (nRet < 0)
            {
                // Display a message to the user
                MessageBox.Show (this, WtLanguageStrings.MSG_IPADDRESS_CHANGED_FAILED, WtLanguageStrings.ERROR_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

                return false;
            }

            return true;
        }	// End ChangeClockIpAddress

        /// <summary>
        /// This method adds a new clock into database
        /// </summary>
        private bool StoreNewClockRecord()
        {
            // Order matters: the device's address is changed first, then its time, then its time
            // format (Velocity only), and the database row is inserted only after all of these
            // succeed, so a device failure leaves nothing stored.
            try
            {
                // Add the clock into the database
                PelmeviaLogger.Log(WtLogLevel.Debug, "In StoreNewClockRecord");
                WtClock tableClock = new WtClock ();
                tableClock.ClockDescription		= (string)m_bagProperties[WtLanguageStrings.PROP_CLOCK_TIME_DESC];
                tableClock.ClockType			= ClockSettings.GetClockTypeId	((string)m_bagProperties[WtLanguageStrings.PROP_CLOCK_TYPE]);
                tableClock.ClockActiveInd		= ClockSettings.GetClockStatusId((string)m_bagProperties[WtLanguageStrings.PROP_STATUS]);
                tableClock.ClockAddress			= (string)m_bagProperties[WtLanguageStrings.PROP_MACADDRESS];
                tableClock.ClockIpAddress		= (string)m_bagProperties[WtLanguageStrings.PROP_IPADDRESS];
                // This replaces the value assigned from PROP_CLOCK_TIME_DESC above, so the stored
                // description is the grid's description property.
                tableClock.ClockDescription		= (string)m_bagProperties[WtLanguageStrings.PROP_DESCRIPTION];
                // The value is set as a bool in EditClockRecord_Unsafe, whose text is True or
                // False; True maps to 1 and anything else to 0.
                tableClock.ClockAutoPoll		= m_bagProperties[WtLanguageStrings.PROP_AUTO_DOWNLOAD].ToString().Equals("True") ? 1 : 0;
                // Any text other than the 12-hour label is stored as the 24-hour format.
                tableClock.ClockTimeFormat		= m_bagProperties[WtLanguageStrings.PROP_TIME_FORMAT].ToString().Equals(WtLanguageStrings.PROP_12_HOUR_FORMAT) ? (int)ClockTimeFormat.TIME_FORMAT_12_HOUR : (int)ClockTimeFormat.TIME_FORMAT_24_HOUR;

                string strTimeZone				= (string)m_bagProperties["Time Zone"];

                tableClock.ClockTimeZone		= Pelmevia.Utility.TimeZoneInfo.GetTimeZoneFromName(strTimeZone);
                ClockInfo info = new ClockInfo ();
                info.IpAddress = tableClock.ClockIpAddress;
                info.MacAddress = tableClock.ClockAddress;
                info.Port = PelmeviaTime.ClockUtils.GetDefaultClockPort(tableClock.ClockType);
                info.ClockType = tableClock.ClockType;

                // An empty old address, as with a manual entry, or an unchanged one skips the
                // address change.
                if (m_sOldIpAddress.Length > 0 && !m_sOldIpAddress.Equals(tableClock.ClockIpAddress))
                {
                    // Scan to make sure no other device is using the ip address
                    if (tableClock.ClockType == (int)ClockType.Iris)
                    {
                        // Only Iris clocks are pinged first; a reply at the new address means
                        // another device holds it, and the store stops.
                        if (CheckForExistingIpAddressOnNetwork(tableClock.ClockIpAddress))
                        {
                            return false;
                        }
                    }

                    // The device still answers at the old address, so info points there for the
                    // change and then at the new one for the time-format step; for example, old
                    // address A and new B send the change to A and the format to B.
                    string s = info.IpAddress; // New IP
                    info.IpAddress = m_sOldIpAddress;

                    if (!ChangeClockIpAddress(info, s))
                    {
                        return false;
                    }
                    info.IpAddress = s;
                }

                // Update the clock time
                if (m_bagProperties[WtLanguageStrings.PROP_CLOCK_TIME] != null)
                {
                    System.Console.WriteLine(m_dtOldTime.ToString());
                    System.Console.WriteLine(((DateTime)m_bagProperties[WtLanguageStrings.PROP_CLOCK_TIME]).ToString());

                    // Only an edited time is written, judged against the value read in
                    // EditClockRecord_Unsafe.
                    if (m_dtOldTime != (DateTime)m_bagProperties[WtLanguageStrings.PROP_CLOCK_TIME])
                    {
                        if (!ClockSetupUtils.UpdateClockTime(tableClock, (DateTime) m_bagProperties[WtLanguageStrings.PROP_CLOCK_TIME]))
                        {
                            return false;
                        }
                    }
                }

                // Update the time foramt
                if (tableClock.ClockType == (int)ClockType.Velocity)
                {
                    // Set the time format of the clock
                    if (Members.m_RemoteObject.SetTimeFormat(info, tableClock.ClockTimeFormat) < 0)
                    {
                        MessageBox.Show(WtLanguageStrings.MSG_SET_CLOCK_TIME_FORMAT_FAILED,
                            WtLanguageStrings.ERROR_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

                        return false;
                    }
                }
                // Reached only after every device step has succeeded.
                tableClock.Insert ();

            }
            catch (Exception Ex)
            {
                MessageBox.Show (Ex.ToString ());
                return false;
            }
            return true;

        }	// End StoreNewClockRecord
        /// <summary>
        /// Returns true, after a message, when the address already answers a ping: no timeout
        /// flagged and a Normal result. A timeout or any other result means the address looks free.
        /// </summary>
        private bool CheckForExistingIpAddressOnNetwork(string sHost)
        {
            m_bPingTimedOut = false;

            PingResponse response = pinger.PingHost (sHost, 1);

            if (!m_bPingTimedOut && (response.PingResult == PingResponseType.Normal))
            {
                MessageBox.Show(this, WtLanguageStrings.MSG_IPADDRESS_ALREADY_USED, WtLanguageStrings.ERROR_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);

                return true;
            }

            return false;

        }	// End CheckForExistingIpAddressOnNetwork
        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            PelmeviaHelp.ShowHelpTopic(PelmeviaHelp.HelpTopics.SetupClock_ConnectClock_Form);

        }	// End btnHelp_Click
        /// <summary>
        /// Escape cancels the wizard and F1 opens help, so neither key reaches the default dialog
        /// handling; any other key is passed on to it.
        /// </summary>
        protected override bool ProcessDialogKey(System.Windows.Forms.Keys keyData)
        {
            bool bProcessed = false;

            // Override the escape key and F1
            if (keyData == Keys.Escape)
            {
                this.btnCancel_Click(null,null);
                bProcessed = true;
            }
            else if (keyData == Keys.F1)
            {
                bProcessed = true;
                btnHelp_Click(null,null);
            }


            // Check to see what else was pressed
            if (!bProcessed)
            {
                bProcessed = base.ProcessDialogKey (keyData);
            }

            return bProcessed;
        }	// End ProcessDialogKey

        #endregion
    }
}
