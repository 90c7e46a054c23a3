/*
 * Runs a wizard that copies fingerprint data from the master clock to the other clocks the user
 * picks. The constructor takes the clock list. On load, the form shrinks to one panel's width,
 * stacks the three step panels in one spot, finds the source clock and fills the destination list.
 * m_nPanel holds the current step: Next and Back change it, and DoStep then shows the matching
 * panel, collects the checked destinations and, on step three, downloads the source's badges on a
 * worker thread. The final Next runs the transfer on another worker thread while the UI thread
 * pumps messages, then closes the form with OK.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;

using Pelmevia;
using Pelmevia.Utility;
using Pelmevia.Generated;
using PelmeviaTime;
using PelviRix;

namespace ClockSetup
{
	/// <summary>
	/// Three-step wizard: pick destination clocks, choose all or selected users, then pick badges
	/// read from the master clock. With All Users the third step is skipped.
	/// </summary>
	class FormTransferFP : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblInstruction;
		private System.Windows.Forms.GroupBox WtSeparator;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ListView lvDestinationClocks;
		private System.Windows.Forms.RadioButton rbSelectedUsers;
		private System.Windows.Forms.RadioButton rbAllUsers;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ListView lvUsers;
		/// <summary>
		/// Set in LoadDestinationClocks. Both worker threads read its IP, address and type to build
		/// the ClockInfo they send.
		/// </summary>
		private WtViewClocks m_SourceClock;

		private DialogResult m_nThreadRet = DialogResult.No;
		private Panel pnlStep1;
		private Panel pnlStep2;
		/// <summary>
		/// Indexed by m_nPanel, so slot i holds the panel for step i. It is filled in the Load
		/// handler.
		/// </summary>
		private Panel[] panels = new Panel[3];
		private Panel pnlStep3;
		private System.Windows.Forms.Label lblSelectedUsers;
		private System.Windows.Forms.Label lblAllUsers;
		/// <summary>
		/// Replaced by the list passed to the constructor. Every entry is cast to WtViewClocks when
		/// read.
		/// </summary>
		private ArrayList m_BioClockList = new ArrayList();
		
		/// <summary>
		/// Current step index, from 0 to 2. Next raises it and Back lowers it, and SetButtonState
		/// and DoStep switch on it.
		/// </summary>
		private int m_nPanel;
		/// <summary>
		/// Clocks the transfer writes to, taken from the checked rows when step two is entered.
		/// </summary>
		private ArrayList m_DestinationClocks = new ArrayList();
		/// <summary>
		/// Badge numbers passed to the transfer. It is filled only when Selected Users is chosen.
		/// </summary>
		private ArrayList m_UserList = new ArrayList();
		private Pelmevia.PropertyBag.UI.PropertyTable m_bagProperties = new Pelmevia.PropertyBag.UI.PropertyTable();

		public FormTransferFP(ArrayList alBioClockList)
		{
			InitializeComponent();
			// LoadDestinationClocks reads this list in the Load handler, so it must be set before
			// the form is shown.
			this.m_BioClockList = alBioClockList;		
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);		
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormTransferFP));
			this.pnlStep1 = new System.Windows.Forms.Panel();
			this.lvDestinationClocks = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pnlStep2 = new System.Windows.Forms.Panel();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.lblSelectedUsers = new System.Windows.Forms.Label();
			this.lblAllUsers = new System.Windows.Forms.Label();
			this.rbSelectedUsers = new System.Windows.Forms.RadioButton();
			this.rbAllUsers = new System.Windows.Forms.RadioButton();
			this.lblInstruction = new System.Windows.Forms.Label();
			this.btnHelp = new System.Windows.Forms.Button();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.WtSeparator = new System.Windows.Forms.GroupBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.pnlStep3 = new System.Windows.Forms.Panel();
			this.lvUsers = new System.Windows.Forms.ListView();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.pnlStep1.SuspendLayout();
			this.pnlStep2.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.pnlStep3.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlStep1
			// 
			this.pnlStep1.Controls.Add(this.lvDestinationClocks);
			this.pnlStep1.Location = new System.Drawing.Point(8, 64);
			this.pnlStep1.Name = "pnlStep1";
			this.pnlStep1.Size = new System.Drawing.Size(360, 272);
			this.pnlStep1.TabIndex = 1;
			// 
			// lvDestinationClocks
			// 
			this.lvDestinationClocks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lvDestinationClocks.CheckBoxes = true;
			this.lvDestinationClocks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								   this.columnHeader1,
																								   this.columnHeader2});
			this.lvDestinationClocks.FullRowSelect = true;
			this.lvDestinationClocks.GridLines = true;
			this.lvDestinationClocks.HideSelection = false;
			this.lvDestinationClocks.Location = new System.Drawing.Point(8, 8);
			this.lvDestinationClocks.MultiSelect = false;
			this.lvDestinationClocks.Name = "lvDestinationClocks";
			this.lvDestinationClocks.Size = new System.Drawing.Size(346, 258);
			this.lvDestinationClocks.TabIndex = 0;
			this.lvDestinationClocks.View = System.Windows.Forms.View.Details;
			this.lvDestinationClocks.DoubleClick += new System.EventHandler(this.lvDestinationClocks_DoubleClick);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "**Ip Address";
			this.columnHeader1.Width = 150;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "**Description";
			this.columnHeader2.Width = 190;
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
			// pnlStep2
			// 
			this.pnlStep2.Controls.Add(this.groupBox2);
			this.pnlStep2.Location = new System.Drawing.Point(376, 64);
			this.pnlStep2.Name = "pnlStep2";
			this.pnlStep2.Size = new System.Drawing.Size(360, 272);
			this.pnlStep2.TabIndex = 2;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.lblSelectedUsers);
			this.groupBox2.Controls.Add(this.lblAllUsers);
			this.groupBox2.Controls.Add(this.rbSelectedUsers);
			this.groupBox2.Controls.Add(this.rbAllUsers);
			this.groupBox2.Location = new System.Drawing.Point(4, 24);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(348, 216);
			this.groupBox2.TabIndex = 3;
			this.groupBox2.TabStop = false;
			// 
			// lblSelectedUsers
			// 
			this.lblSelectedUsers.Location = new System.Drawing.Point(40, 144);
			this.lblSelectedUsers.Name = "lblSelectedUsers";
			this.lblSelectedUsers.Size = new System.Drawing.Size(296, 48);
			this.lblSelectedUsers.TabIndex = 5;
			this.lblSelectedUsers.Text = "**Choose this option if you want to add the clock manually.";
			// 
			// lblAllUsers
			// 
			this.lblAllUsers.Location = new System.Drawing.Point(40, 56);
			this.lblAllUsers.Name = "lblAllUsers";
			this.lblAllUsers.Size = new System.Drawing.Size(296, 48);
			this.lblAllUsers.TabIndex = 4;
			this.lblAllUsers.Text = "**A broadcase message will be sent over the network to search for existing clocks" +
				". If a clock does not respond to the broadcase message, you will still have to a" +
				"dd it manually.";
			// 
			// rbSelectedUsers
			// 
			this.rbSelectedUsers.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbSelectedUsers.Location = new System.Drawing.Point(24, 120);
			this.rbSelectedUsers.Name = "rbSelectedUsers";
			this.rbSelectedUsers.Size = new System.Drawing.Size(272, 24);
			this.rbSelectedUsers.TabIndex = 1;
			this.rbSelectedUsers.Text = "**Selected Users";
			// 
			// rbAllUsers
			// 
			this.rbAllUsers.Checked = true;
			this.rbAllUsers.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbAllUsers.Location = new System.Drawing.Point(24, 32);
			this.rbAllUsers.Name = "rbAllUsers";
			this.rbAllUsers.Size = new System.Drawing.Size(272, 24);
			this.rbAllUsers.TabIndex = 0;
			this.rbAllUsers.TabStop = true;
			this.rbAllUsers.Text = "** All Users";
			// 
			// lblInstruction
			// 
			this.lblInstruction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)); 
			this.lblInstruction.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblInstruction.Location = new System.Drawing.Point(16, 16);
			this.lblInstruction.Name = "lblInstruction";
			this.lblInstruction.Size = new System.Drawing.Size(1134, 32);
			this.lblInstruction.TabIndex = 3;
			this.lblInstruction.Text = "** You can search for new clocks on the network or add one manually.  Select the" +
				" appropriate action and press the next button.";
			this.lblInstruction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnHelp
			// 
			this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))); 
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point(8, 360);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.TabIndex = 5;
			this.btnHelp.Text = "**&Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// btnBack
			// 
			this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnBack.Location = new System.Drawing.Point(894, 360);
			this.btnBack.Name = "btnBack";
			this.btnBack.TabIndex = 2;
			this.btnBack.Text = "**&Back";
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// btnNext
			// 
			this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))); 
			this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnNext.Location = new System.Drawing.Point(982, 360);
			this.btnNext.Name = "btnNext";
			this.btnNext.TabIndex = 3;
			this.btnNext.Text = "**&Next";
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))); 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(1070, 360);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "**&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// WtSeparator
			// 
			this.WtSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.WtSeparator.Location = new System.Drawing.Point(8, 344);
			this.WtSeparator.Name = "WtSeparator";
			this.WtSeparator.Size = new System.Drawing.Size(1142, 3);
			this.WtSeparator.TabIndex = 9;
			this.WtSeparator.TabStop = false;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Location = new System.Drawing.Point(8, 56);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(1142, 3);
			this.groupBox1.TabIndex = 9;
			this.groupBox1.TabStop = false;
			// 
			// pnlStep3
			// 
			this.pnlStep3.Controls.Add(this.lvUsers);
			this.pnlStep3.Location = new System.Drawing.Point(744, 64);
			this.pnlStep3.Name = "pnlStep3";
			this.pnlStep3.Size = new System.Drawing.Size(360, 272);
			this.pnlStep3.TabIndex = 11;
			// 
			// lvUsers
			// 
			this.lvUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lvUsers.CheckBoxes = true;
			this.lvUsers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																					  this.columnHeader5,
																					  this.columnHeader6});
			this.lvUsers.FullRowSelect = true;
			this.lvUsers.GridLines = true;
			this.lvUsers.HideSelection = false;
			this.lvUsers.Location = new System.Drawing.Point(8, 8);
			this.lvUsers.MultiSelect = false;
			this.lvUsers.Name = "lvUsers";
			this.lvUsers.Size = new System.Drawing.Size(346, 258);
			this.lvUsers.TabIndex = 0;
			this.lvUsers.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "**Ip Address";
			this.columnHeader5.Width = 150;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "**Description";
			this.columnHeader6.Width = 190;
			// 
			// FormTransferFP
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1158, 399);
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
			this.Name = "FormTransferFP";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "** FormTransferFP";
			this.Load += new System.EventHandler(this.FormNewClock_Load);
			this.pnlStep1.ResumeLayout(false);
			this.pnlStep2.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.pnlStep3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region helpers
		/// <summary>
		/// Callers then show the panel they want, or leave all of them hidden while the wait
		/// animation runs.
		/// </summary>
		private void HideAllPanels()
		{
			foreach(Panel pnl in panels)
				pnl.Visible = false;
		}

		/// <summary>
		/// Replaces the designer texts with localized strings and swaps in the animated wait image,
		/// which stays hidden until a worker thread runs.
		/// </summary>
		private void LoadStrings()
		{
			this.Icon = PelmeviaMembers.AppIcon;
			this.pictureBox1.Image = WtImages.ClockSetupWaitAnimated;
			this.pictureBox1.Visible = false;

			//form's title
			this.Text = WtLanguageStrings.TITLE_TRANSFER_FINGERPRINT;
			
			//buttons
			this.btnNext.Text = WtLanguageStrings.BTN_NEXT;
			this.btnBack.Text = WtLanguageStrings.BTN_BACK;
			this.btnHelp.Text = WtLanguageStrings.BTNHELP;
			this.btnCancel.Text = WtLanguageStrings.BTN_CANCEL;
			
			//labels
			this.lblInstruction.Text = WtLanguageStrings.MSG_PICK_DESTINATION_CLOCKS;

			//radio buttons
			this.rbAllUsers.Text = WtLanguageStrings.RB_ALL_USERS_FP;
			this.rbSelectedUsers.Text = WtLanguageStrings.RB_SELECTED_USERS_FP;

			//listview headers
			this.columnHeader1.Text = WtLanguageStrings.LV_COL_IPADDRESS;
			this.columnHeader2.Text = WtLanguageStrings.LV_COL_DESCRIPTION;

			// The user list shows a badge number and an employee name, so its headers differ from
			// the designer's.
			this.columnHeader5.Text = WtLanguageStrings.LV_COL_USER;
			this.columnHeader6.Text = WtLanguageStrings.LV_COL_USER_NAME;

			this.lblAllUsers.Text = WtLanguageStrings.MSG_ALL_USER_FP;
			this.lblSelectedUsers.Text = WtLanguageStrings.MSG_SELECTED_USER_FP;
		}

		private void FormNewClock_Load(object sender, EventArgs e)
		{
			LoadStrings();

			// The panel array starts as nulls, so it must be filled before HideAllPanels walks it.
			this.panels[0] = this.pnlStep1;			
			this.panels[1] = this.pnlStep2;
			this.panels[2] = this.pnlStep3;

			this.HideAllPanels();

			this.pnlStep1.Visible = true;

			// Sizes the form to fit step one only, e.g. 8 + 360 + 16 = 384; the designer lays the
			// three panels side by side.
			this.Width = this.pnlStep1.Left + this.pnlStep1.Width + 16;

			// Step one grows with the form on all sides, and steps two and three copy this anchor
			// below.
			pnlStep1.Anchor = 
				AnchorStyles.Top| AnchorStyles.Left |
				AnchorStyles.Right | AnchorStyles.Bottom;

			// Stacks steps two and three on top of step one so only the visible one shows.
			this.pnlStep2.Top = this.pnlStep3.Top = this.pnlStep1.Top;
			this.pnlStep2.Left = this.pnlStep3.Left = this.pnlStep1.Left;

			// Steps two and three are 20 pixels narrower than the form, so a 384-pixel form gives
			// them 364.
			this.pnlStep2.Width = this.pnlStep3.Width = this.Width - 20;
			this.pnlStep2.Anchor = this.pnlStep3.Anchor = this.pnlStep1.Anchor;

			// Splits the gap between Help and Cancel into thirds. For example, Help at 8 and
			// Cancel at 308 put Back at 108 and Next at 208.
			this.btnBack.Left = (this.btnCancel.Left-btnHelp.Left)/3 + btnHelp.Left;
			this.btnNext.Left = (this.btnCancel.Left-btnHelp.Left)/3 + btnBack.Left;

			// Runs after the panels are placed, so step one's list is filled before it first
			// shows. SetButtonState then sees m_nPanel at 0 and disables Back.
			this.LoadDestinationClocks();
			this.SetButtonState();

			this.CenterToParent();
		}

		private void LoadDestinationClocks()
		{
			// The first clock marked as master is the source. The wizard reads its fields later,
			// so the list must contain one.
			for(int i=0; i<m_BioClockList.Count; i+=1)
			{
				WtViewClocks clockView = (WtViewClocks)m_BioClockList[i];

				if(clockView.ClockMasterInd == (int)ClockMasterIndValues.EnumClockMasterIndValues.Clock)
				{
					m_SourceClock = clockView;
					break;
				}
			}
			this.pnlStep1.Visible = true;
			this.lblInstruction.Text = WtLanguageStrings.MSG_PICK_DESTINATION_CLOCKS;

			// Cleared first so that a second call does not duplicate rows.
			this.lvDestinationClocks.Items.Clear();

			for(int i=0; i<m_BioClockList.Count; i+=1)
			{
				WtViewClocks clockView = (WtViewClocks)m_BioClockList[i];

				// Only clocks with no master role are offered as destinations, and each starts
				// checked.
				if(clockView.ClockMasterInd == (int)ClockMasterIndValues.EnumClockMasterIndValues.None)
				{
					ListViewItem item = new ListViewItem();
					// The Tag keeps the clock record so DoStep can rebuild m_DestinationClocks
					// from the checked rows.
					item.Tag = clockView;
					item.Text = clockView.ClockIpAddress;
					item.Checked = true;

					item.SubItems.Add(clockView.ClockDescription);
				
					this.lvDestinationClocks.Items.Add(item);
				}
			}
		}
		#endregion

		/// <summary>
		/// Advances the wizard or, on the last step, finishes it. With Selected Users, Next from
		/// step 0 gives step 1; from step 1 it gives step 2 and DoStep downloads the badges; at
		/// step 2 the transfer runs. With All Users, step 1 is already the last step, so the badge
		/// step never runs.
		/// </summary>
		private void btnNext_Click(object sender, System.EventArgs e)
		{
			int utem;

			// utem sets the last step index: panels.Length - 2 = 1 with All Users, or
			// panels.Length - 1 = 2 with Selected Users.
			utem = 1;
			if(rbAllUsers.Checked)
				utem = 2;

			if(m_nPanel < this.panels.Length - utem)
				m_nPanel += 1;
			else
			{
				// Only the last step runs the transfer. If m_nPanel is past it, the transfer is
				// skipped but the form still closes with OK.
				if(m_nPanel == this.panels.Length - utem)
				{
					// With Selected Users, at least one badge must be ticked. The return keeps the
					// wizard on step three.
					if(rbSelectedUsers.Checked && lvUsers.CheckedItems.Count == 0)
					{
						MessageBox.Show(WtLanguageStrings.MSG_PICK_ONE_USER,
							WtLanguageStrings.TITLE_TRANSFER_FINGERPRINT,
							MessageBoxButtons.OK,
							MessageBoxIcon.Exclamation);						

						return;
					}
		
					// With All Users, m_UserList is left empty and is passed to the transfer that
					// way.
					if(rbSelectedUsers.Checked)
					{
						m_UserList.Clear();
				
						for(int i=0; i<lvUsers.CheckedItems.Count; i+=1)
						{
							// Only the badge number in the first column is sent, not the name.
							this.m_UserList.Add(lvUsers.CheckedItems[i].Text);
						}
					}

					HideAllPanels();
					// Buttons are disabled during the transfer, so a click that DoEvents hands on
					// cannot start a second one; the form closes when it ends.
					UIHelpers.EnableButtons(Controls, false);
					System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(TransferFingerPrints));
					thread.Start();

					this.pictureBox1.Visible = true;
					this.pictureBox1.BringToFront();
					// Keeps the message loop pumping so the wait animation repaints while the
					// worker thread runs.
					while(thread.IsAlive == true)
						Application.DoEvents();

					this.pictureBox1.SendToBack();
					this.pictureBox1.Visible = false;
				}
				// Reached only after the worker thread has ended, because the loop above waits for
				// it.
				this.DialogResult = DialogResult.OK;
				this.Close();
				return;
			}
			// DoStep reads the new m_nPanel and shows that step's panel.
			this.DoStep(true);
		}
		
		/// <summary>
		/// Moves one step back and shows that panel; at step 0 it does nothing. DoStep(false) then
		/// refreshes the buttons, and back at step one it repeats that step's check and rebuilds
		/// the destination list.
		/// </summary>
		private void btnBack_Click(object sender, System.EventArgs e)
		{
			if(m_nPanel > 0)
				m_nPanel -= 1;
			else
				return;

			HideAllPanels();
			this.panels[m_nPanel].Visible = true;
			this.DoStep(false);
		}

		/// <summary>
		/// Sets Back and Next from m_nPanel, so step 0 has no Back. On step 2, Next reads Finish
		/// only when All Users is ticked.
		/// </summary>
		private void SetButtonState()
		{
			switch(m_nPanel)
			{
				case 0:
					btnBack.Enabled = false;
					btnNext.Enabled = true;
					btnNext.Text = WtLanguageStrings.BTN_NEXT;
					break;
				case 1:
					btnBack.Enabled = true;
					btnNext.Enabled = true;
					btnNext.Text = WtLanguageStrings.BTN_NEXT;
					break;
				case 2:
					btnBack.Enabled = true;
					btnNext.Enabled = true;
					if(rbAllUsers.Checked)
						btnNext.Text = WtLanguageStrings.BTN_FINISH;
					else
						btnNext.Text = WtLanguageStrings.BTN_NEXT;
					break;
				case 3:
					btnBack.Enabled = true;
					btnNext.Enabled = true;
					btnNext.Text = WtLanguageStrings.BTN_FINISH;
					break;
			}
			// Cancel and Help are enabled on every call, whatever the step.
			btnCancel.Enabled = true;
			btnHelp.Enabled = true;
		}

		/// <summary>
		/// Runs the work for the step in m_nPanel after Next or Back has changed it.
		/// </summary>
		private void DoStep(bool bNext)
		{
			SetButtonState();

			System.Threading.Thread thread = null;

			switch(m_nPanel)
			{
				case 0:
					this.lblInstruction.Text = WtLanguageStrings.MSG_PICK_DESTINATION_CLOCKS;
					break;
				case 1:
					HideAllPanels();

					if(lvDestinationClocks.CheckedItems.Count == 0)
					{
						MessageBox.Show(WtLanguageStrings.MSG_PICK_ONE_DESTINATION_CLOCK,
							WtLanguageStrings.TITLE_TRANSFER_FINGERPRINT,
							MessageBoxButtons.OK,
							MessageBoxIcon.Exclamation);						

						// Drops back to step one, which decrements m_nPanel and shows pnlStep1
						// again.
						btnBack_Click(null, null);
						return;
					}
					pnlStep2.Visible = true;

					// Rebuilt from the checked items each time step two is entered, so going back
					// and changing the ticks takes effect.
					m_DestinationClocks.Clear();

					for(int i=0; i<lvDestinationClocks.CheckedItems.Count; i+=1)
					{
						this.m_DestinationClocks.Add((WtViewClocks)lvDestinationClocks.CheckedItems[i].Tag);
					}
					
					this.lblInstruction.Text = WtLanguageStrings.MSG_PICK_USER;
					break;
				case 2:
					HideAllPanels();

					// Buttons are disabled during the user download and turned back on by the
					// SetButtonState call below.
					UIHelpers.EnableButtons(Controls, false);

					// Fills lvUsers with the source clock's badges, while the loop below waits for
					// the thread to end.
					thread = new System.Threading.Thread(new System.Threading.ThreadStart(RetrieveAllUsers));
					thread.Start();

					this.pictureBox1.Visible = true;
					this.pictureBox1.BringToFront();
					while(thread.IsAlive == true)
						Application.DoEvents();

					this.pictureBox1.SendToBack();
					this.pictureBox1.Visible = false;

					// Shown even if the download failed, in which case the list may be empty or
					// hold only the rows added before the error.
					pnlStep3.Visible = true;

					if(m_nThreadRet == DialogResult.Yes)
						btnNext.PerformClick();

					this.SetButtonState();

					break;
			}
		}

		/// <summary>
		/// Also reached from Escape. Setting DialogResult before Close returns Cancel to a
		/// ShowDialog caller.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void lvDestinationClocks_DoubleClick(object sender, System.EventArgs e)
		{
			// Double-clicking a clock acts like pressing Next.
			if(lvDestinationClocks.SelectedItems.Count > 0)
				this.btnNext_Click(null, null);
		}

		#region threads
		/// <summary>
		/// Runs on a worker thread. It builds the source clock's connection details, with the port
		/// set to the default for the clock's type, asks the remote object for its badge list and
		/// adds one row per badge. An exception ends the loop and shows its full text, and rows
		/// added before it stay.
		/// </summary>
		private void RetrieveAllUsers()
		{
			ClockInfo clock = new ClockInfo();
			clock.IpAddress = m_SourceClock.ClockIpAddress;
			clock.MacAddress = m_SourceClock.ClockAddress;
			clock.Port = ClockUtils.GetDefaultClockPort(m_SourceClock.ClockType);
			clock.ClockType = m_SourceClock.ClockType;

			try
			{
				ArrayList list = Members.m_RemoteObject.GetUserList(clock);

				// The list view belongs to the UI thread, which pumps messages until this thread
				// ends, so the changes are handed to it.
				this.Invoke((MethodInvoker)delegate { this.lvUsers.Items.Clear(); });
			
				for(int i=0; i<list.Count; i+=1)
				{
					//retrieve info for display
					WtEmployee employee = new WtEmployee();
					// Each badge from the clock is looked up by badge number and active record status
					// to show the employee name.
					employee.AddKeyField("badge_no");
					employee.BadgeNo = list[i].ToString();

					employee.AddKeyField("record_status");
					employee.RecordStatus = (int)RecordStatusValues.EnumRecordStatusValues.Active;

					employee.ShouldThrowRetrieveError = false;
					employee.Retrieve();

					ListViewItem item = new ListViewItem();
					item.Text = list[i].ToString();
					// The name reads as last name, a comma, then first and middle names, for
					// example "Last, First M".
					item.SubItems.Add(employee.EmpLname + ", " + employee.EmpFname + " " + employee.EmpMname);
					// item is declared inside the loop, so each delegate adds its own row.
					this.Invoke((MethodInvoker)delegate { this.lvUsers.Items.Add(item); });
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// Uses the same source for every destination. One message box is shown per clock, with a
		/// result of 0 counted as success. An exception stops the remaining clocks and shows its
		/// full text.
		/// </summary>
		private void TransferFingerPrints()
		{
			try
			{
				ClockInfo sourceClock = new ClockInfo();
				sourceClock.IpAddress = m_SourceClock.ClockIpAddress;
				sourceClock.MacAddress = m_SourceClock.ClockAddress;
				sourceClock.Port = ClockUtils.GetDefaultClockPort(m_SourceClock.ClockType);
				sourceClock.ClockType = m_SourceClock.ClockType;

				foreach(WtViewClocks clockView in m_DestinationClocks)
				{
					ClockInfo destinationClock = new ClockInfo();
					destinationClock.IpAddress = clockView.ClockIpAddress;
					destinationClock.MacAddress = clockView.ClockAddress;
					// Each destination's port is the default for its own clock type, which may
					// differ from the source's.
					destinationClock.Port = ClockUtils.GetDefaultClockPort(clockView.ClockType);
					destinationClock.ClockType = clockView.ClockType;

					// m_UserList is empty for All Users. MessageBox.Show blocks this thread, so
					// the next clock is not started until the user closes the current message.
					int result = Members.m_RemoteObject.TransferFingerPrints(sourceClock, destinationClock, m_UserList);
					if(result == 0)
					{
						MessageBox.Show(
							string.Format(WtLanguageStrings.MSG_XFER_FP_SUCCEED, clockView.ClockDescription, clockView.ClockIpAddress),
							WtLanguageStrings.TITLE_TRANSFER_FINGERPRINT,
							MessageBoxButtons.OK,
							MessageBoxIcon.Information);
					}
					else
					{
						MessageBox.Show(
							string.Format(WtLanguageStrings.MSG_XFER_FP_FAILED, clockView.ClockDescription, clockView.ClockIpAddress),
							WtLanguageStrings.TITLE_TRANSFER_FINGERPRINT,
							MessageBoxButtons.OK,
							MessageBoxIcon.Error);
					}
				}
			}	
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}
		#endregion

		#region Help
		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			PelmeviaHelp.ShowHelpTopic(PelmeviaHelp.HelpTopics.TransferFingerPrints);
		}
		#endregion

		#region keyboard handling
		protected override bool ProcessDialogKey(Keys keyData)
		{
			bool key_pressed = false;

			// Escape cancels the wizard and F1 opens help. Any other key goes to the base
			// handling.
			if (keyData == Keys.Escape)
			{
				this.btnCancel_Click(null, null);
				key_pressed = true;		
			}
			else if(keyData == Keys.F1)
			{
				key_pressed = true;
				this.btnHelp_Click(null, null);
			}
			if(key_pressed == false)
			{
				key_pressed = base.ProcessDialogKey(keyData);
			}
			// Returning true tells the form the key was handled, so it is not processed further.
			return key_pressed;
		}
		#endregion
	}
}
