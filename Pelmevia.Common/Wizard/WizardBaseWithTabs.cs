/*
 * A Windows Forms dialog base that spreads a run of overall wizard steps across up to ten tab
 * pages and maps between overall steps, tab numbers and steps within a tab. A derived class first
 * sets TotalUsedTabs, which allocates three 1-based arrays, then gives each tab a step count
 * through SetNoOfStepsOnThisTab, which fills in the first step of every later tab and the total.
 * On Load the form sizes its status panels and drops the pages past the used count.
 * FindWhichTabIamOn, TurnToTabPage, ProcessStep and ValidateStep turn an overall step into a tab,
 * a page position or a 1-based tab step, and hand tab steps to the virtual hooks. The form cannot
 * be closed while m_bThreadAlive is set.
 */
using System;
using Pelmevia.Utility;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using System.Drawing;

namespace Pelmevia.Wizard{

	#region class WizardBaseWithTabs
	/// <summary>
	/// Base form for step-by-step wizards laid out on tab pages.
	/// </summary>
	public class WizardBaseWithTabs : System.Windows.Forms.Form{

		#region constants
		//********************   constants  *******************
		protected const int kMaxTabs = 10;
		//********************   constants  *******************
		#endregion

		#region 				_________windows form designer fields 
		protected System.Windows.Forms.Button WtBackButton;
		protected System.Windows.Forms.GroupBox WtSeparator;
		protected System.Windows.Forms.Button WtNextButton;
		protected System.Windows.Forms.Button WtCancelButton;
		protected System.Windows.Forms.Button WtHelpButton;
		protected System.Windows.Forms.PictureBox pictureBox1;
		protected System.Windows.Forms.StatusBar WizardStatusBar;
		protected System.Windows.Forms.StatusBarPanel statusBarPanel1;
		protected System.Windows.Forms.TabPage WtTabPage1;
		protected System.Windows.Forms.TabPage WtTabPage2;
		protected System.Windows.Forms.TabPage WtTabPage3;
		protected System.Windows.Forms.TabPage WtTabPage4;
		protected System.Windows.Forms.TabPage WtTabPage5;
		protected System.Windows.Forms.TabPage WtTabPage6;
		protected System.Windows.Forms.TabPage WtTabPage7;
		protected System.Windows.Forms.TabPage WtTabPage8;
		protected System.Windows.Forms.TabPage WtTabPage9;
		protected System.Windows.Forms.TabPage WtTabPage10;
		/// <summary>
		/// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// A page's index here is its logical tab number minus one, less one more for each earlier
		/// tab whose step count is zero.
		/// </summary>
		protected System.Windows.Forms.TabControl WtTabControl;
		#endregion

		#region                 __________windows fields
		

		// the first step and the current step of each TabPage
		private int[] m_arFirstStepOfThisTab,
					  m_arCurrentStepOfThisTab;
		///////////////
		protected System.Windows.Forms.Label lblSubject1;
		protected System.Windows.Forms.Label lblSubject2;
		protected System.Windows.Forms.Label lblSubject3;
		protected System.Windows.Forms.Label lblSubject4;
		protected  System.Windows.Forms.Label lblSubject5;
		protected  System.Windows.Forms.Label lblDetails2;
		protected  System.Windows.Forms.Label lblDetails3;
		protected  System.Windows.Forms.Label lblDetails4;
		protected  System.Windows.Forms.Label lblDetails5;
		protected  System.Windows.Forms.Label lblStepIndicator1;
		protected  System.Windows.Forms.Label lblStepIndicator2;
		protected  System.Windows.Forms.Label lblStepIndicator3;
		protected  System.Windows.Forms.Label lblStepIndicator4;
		protected  System.Windows.Forms.Label lblStepIndicator5;
		protected  System.Windows.Forms.StatusBarPanel statusBarPanel2;
		protected System.Windows.Forms.Label lblStepIndicator6;
		protected System.Windows.Forms.Label label1;
		protected System.Windows.Forms.Label label2;
		protected System.Windows.Forms.Label label3;
		protected System.Windows.Forms.Label label4;
		protected System.Windows.Forms.Label lblSubject6;
		protected System.Windows.Forms.Label lblSubject7;
		protected System.Windows.Forms.Label lblSubject8;
		protected System.Windows.Forms.Label lblSubject9;
		protected System.Windows.Forms.Label lblSubject10;
		protected System.Windows.Forms.Label lblDetails6;
		protected System.Windows.Forms.Label lblDetails7;
		protected System.Windows.Forms.Label lblDetails8;
		protected System.Windows.Forms.Label lblDetails9;
		protected System.Windows.Forms.Label lblDetails10;
		/// <summary>
		/// Step count per logical tab, indexed from 1 and sized TotalUsedTabs+1; a zero entry marks
		/// a tab whose page has been removed.
		/// </summary>
		private  int[] m_arNoOfStepsOnThisTab;
		protected System.Threading.Thread m_tProcess;
		/// <summary>
		/// The arrays stay null until the TotalUsedTabs setter runs, so the step accessors and
		/// FindWhichTabIamOn throw before then. HideUnUsedTabs does not read the arrays, so with
		/// this default of kMaxTabs it removes no page.
		/// </summary>
		private  	int m_nTotalUsedTabs = kMaxTabs;
		/// <summary>
		/// Before any count is set this reads 1; afterwards it is the sum of all per-tab counts.
		/// </summary>
		private  	int m_nTotalSteps = 1; 
		private 	int m_nCurrentStep = 1;
	    #endregion
	    

		


		#region                 __________accessors and accessors fields
		//*************************     Accessors     ********************
		protected  System.Windows.Forms.Label lblDetails1;
		/// <summary>
		/// Cancel reads this flag; while it is true, every attempt to close the form is refused.
		/// </summary>
		protected bool m_bThreadAlive;


		#region public accessors

		/// <summary>
		/// Tabs are numbered from 1 and index 0 of each array is unused. TotalUsedTabs must be set
		/// first, since it allocates the arrays. A count of zero removes that tab's page at once,
		/// so each tab should be given zero only once.
		/// </summary>
		protected void SetNoOfStepsOnThisTab(int nTab, int nSteps){
			// first of all, if the number of steps of this tab is 0, get rid of it
			if(nSteps==0) 
			{
				// first we have to verify that all the preceding tabs to this one 
				// had actuallyy started off with a step
				int nTabInArray = nTab;						// 1 --> 1
				// Earlier tabs with zero steps are already removed, so each one shifts this page's
				// position down by one. For example, with tabs 2 and 3 empty, tab 4 sits at index
				// 1.
				for(int i=1; i<nTab; i++){					// 1 < 4
					if(m_arNoOfStepsOnThisTab[i]==0){		// m[1]=5, m[2]=0, m[3]=0,
						nTabInArray--;
					}										// 3        2		1
				}											// nt=4  -> 3 -> 2 -> 1

				WtTabControl.Controls.RemoveAt(nTabInArray-1);
				// The arrays keep their length, so the loops below still walk every logical tab,
				// including removed ones. Only the used-page count drops, which is the number of
				// pages HideUnUsedTabs keeps on Load.
				m_nTotalUsedTabs --;
			}

			m_arNoOfStepsOnThisTab[nTab] = nSteps;

			// Later tabs start where the previous tab ends, and their current step is reset to
			// that start. For example, counts 3,2,0,4 give first steps 1,4,6,6.
			if(nTab < m_arNoOfStepsOnThisTab.GetUpperBound(0)){
				for(int i=nTab+1; i<=m_arNoOfStepsOnThisTab.GetUpperBound(0);i++){
					m_arFirstStepOfThisTab[i] = m_arFirstStepOfThisTab[i-1] + m_arNoOfStepsOnThisTab[i-1];
					m_arCurrentStepOfThisTab[i] = m_arFirstStepOfThisTab[i];
				}
			}

			// update the m_nTotalSteps count
			m_nTotalSteps = 0;
			// Removed tabs add zero, so counts 3,2,0,4 give a total of 9.
			for(int i=1; i<=m_arNoOfStepsOnThisTab.GetUpperBound(0); i++){
				m_nTotalSteps += m_arNoOfStepsOnThisTab[i];
			}
		}


		/// <summary>
		/// Index 0 always holds zero; a tab number past TotalUsedTabs throws
		/// IndexOutOfRangeException.
		/// </summary>
		protected int GetNoOfStepsOnThisTab(int nTab){
				return m_arNoOfStepsOnThisTab[nTab];
		}

		protected int GetFirstStepOfThisTab(int nTab){
			// the following fn returns the field m_arFirstStepOfThisTab[nTab] 
				return m_arFirstStepOfThisTab[nTab];
		}


		protected int GetCurrentStepOfThisTab(int nTab){
			// the following fn returns the field m_arCurrentStepOfThisTab[nTab] 
				return m_arCurrentStepOfThisTab[nTab];

		}

		protected void SetStatusPanel1Text(string sStatus){
			statusBarPanel1.Text = sStatus;
		}


		#endregion


		#region private accessors
		//```````````````
		protected int TotalUsedTabs{
			// After zero-step tabs are removed, this can be smaller than the length of the arrays.
			get {return m_nTotalUsedTabs;}
			// Values above kMaxTabs are capped. The arrays are reallocated, so every count set
			// earlier is lost. Each tab starts with zero steps and first steps 1,2,3,…
			set{
				if(value > kMaxTabs){
					value = kMaxTabs;
				}
				m_nTotalUsedTabs = value;
				//  allot space for the array of #steps in each Tabs
				m_arFirstStepOfThisTab = new int[m_nTotalUsedTabs+1];
				m_arNoOfStepsOnThisTab = new int[m_nTotalUsedTabs+1];
				m_arCurrentStepOfThisTab = new int[m_nTotalUsedTabs+1];

				// Until counts are set, cnt equals i, so each tab's first step is its own number
				// and FindWhichTabIamOn maps step n to tab n.
				int cnt = 0;
				for(int i=1; i<=m_nTotalUsedTabs; i++){
					m_arNoOfStepsOnThisTab[i] = 0;
					cnt = cnt + 1;
					m_arFirstStepOfThisTab[i] = cnt;
					m_arCurrentStepOfThisTab[i] = cnt;
				}
			}
		}
		//```````````````
		protected int TotalSteps{get{ return m_nTotalSteps;}}
		//```````````````
		protected int CurrentStep{
			get {return m_nCurrentStep;}
			set{
				m_nCurrentStep = value;
				// The setter only records the step in its tab's slot. It does not turn the page or
				// call ProcessStep, so the caller must do that.
				this.UpdateCurrentStepOfThisTabArray(value);
			}
		}
		//****************************************************
		#endregion
				    
		#endregion
		



		#region 				___________public methods 

		public WizardBaseWithTabs(){
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		protected override void Dispose( bool disposing ){
			if( disposing ){
				if (components != null){
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region 				___________windows form designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent(){
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WizardBaseWithTabs));
			this.WtBackButton = new System.Windows.Forms.Button();
			this.WtSeparator = new System.Windows.Forms.GroupBox();
			this.WtNextButton = new System.Windows.Forms.Button();
			this.WtCancelButton = new System.Windows.Forms.Button();
			this.WtHelpButton = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.WtTabControl = new System.Windows.Forms.TabControl();
			this.WtTabPage1 = new System.Windows.Forms.TabPage();
			this.lblStepIndicator1 = new System.Windows.Forms.Label();
			this.lblDetails1 = new System.Windows.Forms.Label();
			this.lblSubject1 = new System.Windows.Forms.Label();
			this.WtTabPage3 = new System.Windows.Forms.TabPage();
			this.lblStepIndicator3 = new System.Windows.Forms.Label();
			this.lblDetails3 = new System.Windows.Forms.Label();
			this.lblSubject3 = new System.Windows.Forms.Label();
			this.WtTabPage5 = new System.Windows.Forms.TabPage();
			this.lblStepIndicator5 = new System.Windows.Forms.Label();
			this.lblDetails5 = new System.Windows.Forms.Label();
			this.lblSubject5 = new System.Windows.Forms.Label();
			this.WtTabPage7 = new System.Windows.Forms.TabPage();
			this.label1 = new System.Windows.Forms.Label();
			this.lblDetails7 = new System.Windows.Forms.Label();
			this.lblSubject7 = new System.Windows.Forms.Label();
			this.WtTabPage9 = new System.Windows.Forms.TabPage();
			this.label3 = new System.Windows.Forms.Label();
			this.lblDetails9 = new System.Windows.Forms.Label();
			this.lblSubject9 = new System.Windows.Forms.Label();
			this.WtTabPage2 = new System.Windows.Forms.TabPage();
			this.lblStepIndicator2 = new System.Windows.Forms.Label();
			this.lblDetails2 = new System.Windows.Forms.Label();
			this.lblSubject2 = new System.Windows.Forms.Label();
			this.WtTabPage4 = new System.Windows.Forms.TabPage();
			this.lblStepIndicator4 = new System.Windows.Forms.Label();
			this.lblDetails4 = new System.Windows.Forms.Label();
			this.lblSubject4 = new System.Windows.Forms.Label();
			this.WtTabPage6 = new System.Windows.Forms.TabPage();
			this.lblStepIndicator6 = new System.Windows.Forms.Label();
			this.lblDetails6 = new System.Windows.Forms.Label();
			this.lblSubject6 = new System.Windows.Forms.Label();
			this.WtTabPage8 = new System.Windows.Forms.TabPage();
			this.label2 = new System.Windows.Forms.Label();
			this.lblDetails8 = new System.Windows.Forms.Label();
			this.lblSubject8 = new System.Windows.Forms.Label();
			this.WtTabPage10 = new System.Windows.Forms.TabPage();
			this.label4 = new System.Windows.Forms.Label();
			this.lblDetails10 = new System.Windows.Forms.Label();
			this.lblSubject10 = new System.Windows.Forms.Label();
			this.WizardStatusBar = new System.Windows.Forms.StatusBar();
			this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanel2 = new System.Windows.Forms.StatusBarPanel();
			this.WtTabControl.SuspendLayout();
			this.WtTabPage1.SuspendLayout();
			this.WtTabPage3.SuspendLayout();
			this.WtTabPage5.SuspendLayout();
			this.WtTabPage7.SuspendLayout();
			this.WtTabPage9.SuspendLayout();
			this.WtTabPage2.SuspendLayout();
			this.WtTabPage4.SuspendLayout();
			this.WtTabPage6.SuspendLayout();
			this.WtTabPage8.SuspendLayout();
			this.WtTabPage10.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
			this.SuspendLayout();
			// 
			// WtBackButton
			// 
			this.WtBackButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.WtBackButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.WtBackButton.Location = new System.Drawing.Point(352, 384);
			this.WtBackButton.Name = "WtBackButton";
			this.WtBackButton.TabIndex = 42;
			this.WtBackButton.Text = "** &Back";
			this.WtBackButton.Click += new System.EventHandler(this.WtBackButton_Click);
			// 
			// WtSeparator
			// 
			this.WtSeparator.Location = new System.Drawing.Point(8, 368);
			this.WtSeparator.Name = "WtSeparator";
			this.WtSeparator.Size = new System.Drawing.Size(600, 3);
			this.WtSeparator.TabIndex = 45;
			this.WtSeparator.TabStop = false;
			// 
			// WtNextButton
			// 
			this.WtNextButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.WtNextButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.WtNextButton.Location = new System.Drawing.Point(440, 384);
			this.WtNextButton.Name = "WtNextButton";
			this.WtNextButton.TabIndex = 41;
			this.WtNextButton.Text = "** &Next";
			this.WtNextButton.Click += new System.EventHandler(this.WtNextButton_Click);
			// 
			// WtCancelButton
			// 
			this.WtCancelButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.WtCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.WtCancelButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.WtCancelButton.Location = new System.Drawing.Point(528, 384);
			this.WtCancelButton.Name = "WtCancelButton";
			this.WtCancelButton.TabIndex = 43;
			this.WtCancelButton.Text = "** &Cancel";
			this.WtCancelButton.Click += new System.EventHandler(this.WtCancelButton_Click);
			// 
			// WtHelpButton
			// 
			this.WtHelpButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.WtHelpButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.WtHelpButton.Location = new System.Drawing.Point(8, 384);
			this.WtHelpButton.Name = "WtHelpButton";
			this.WtHelpButton.TabIndex = 44;
			this.WtHelpButton.Text = "** &Help";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pictureBox1.Location = new System.Drawing.Point(8, 8);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(128, 344);
			this.pictureBox1.TabIndex = 40;
			this.pictureBox1.TabStop = false;
			// 
			// WtTabControl
			// 
			this.WtTabControl.Controls.Add(this.WtTabPage1);
			this.WtTabControl.Controls.Add(this.WtTabPage2);
			this.WtTabControl.Controls.Add(this.WtTabPage3);
			this.WtTabControl.Controls.Add(this.WtTabPage4);
			this.WtTabControl.Controls.Add(this.WtTabPage5);
			this.WtTabControl.Controls.Add(this.WtTabPage6);
			this.WtTabControl.Controls.Add(this.WtTabPage7);
			this.WtTabControl.Controls.Add(this.WtTabPage8);
			this.WtTabControl.Controls.Add(this.WtTabPage9);
			this.WtTabControl.Controls.Add(this.WtTabPage10);
			this.WtTabControl.Location = new System.Drawing.Point(144, 8);
			this.WtTabControl.Name = "WtTabControl";
			this.WtTabControl.SelectedIndex = 0;
			this.WtTabControl.Size = new System.Drawing.Size(464, 352);
			this.WtTabControl.TabIndex = 48;
			// 
			// WtTabPage1
			// 
			this.WtTabPage1.Controls.Add(this.lblStepIndicator1);
			this.WtTabPage1.Controls.Add(this.lblDetails1);
			this.WtTabPage1.Controls.Add(this.lblSubject1);
			this.WtTabPage1.Location = new System.Drawing.Point(4, 22);
			this.WtTabPage1.Name = "WtTabPage1";
			this.WtTabPage1.Size = new System.Drawing.Size(456, 326);
			this.WtTabPage1.TabIndex = 0;
			this.WtTabPage1.Text = "** Wt1";
			// 
			// lblStepIndicator1
			// 
			this.lblStepIndicator1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblStepIndicator1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblStepIndicator1.Location = new System.Drawing.Point(16, 296);
			this.lblStepIndicator1.Name = "lblStepIndicator1";
			this.lblStepIndicator1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lblStepIndicator1.Size = new System.Drawing.Size(424, 16);
			this.lblStepIndicator1.TabIndex = 54;
			// 
			// lblDetails1
			// 
			this.lblDetails1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblDetails1.Location = new System.Drawing.Point(16, 64);
			this.lblDetails1.Name = "lblDetails1";
			this.lblDetails1.Size = new System.Drawing.Size(424, 248);
			this.lblDetails1.TabIndex = 53;
			// 
			// lblSubject1
			// 
			this.lblSubject1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSubject1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblSubject1.Location = new System.Drawing.Point(16, 16);
			this.lblSubject1.Name = "lblSubject1";
			this.lblSubject1.Size = new System.Drawing.Size(424, 40);
			this.lblSubject1.TabIndex = 52;
			// 
			// WtTabPage3
			// 
			this.WtTabPage3.Controls.Add(this.lblStepIndicator3);
			this.WtTabPage3.Controls.Add(this.lblDetails3);
			this.WtTabPage3.Controls.Add(this.lblSubject3);
			this.WtTabPage3.Location = new System.Drawing.Point(4, 22);
			this.WtTabPage3.Name = "WtTabPage3";
			this.WtTabPage3.Size = new System.Drawing.Size(456, 326);
			this.WtTabPage3.TabIndex = 2;
			this.WtTabPage3.Text = "** Wt3";
			// 
			// lblStepIndicator3
			// 
			this.lblStepIndicator3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblStepIndicator3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblStepIndicator3.Location = new System.Drawing.Point(16, 296);
			this.lblStepIndicator3.Name = "lblStepIndicator3";
			this.lblStepIndicator3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lblStepIndicator3.Size = new System.Drawing.Size(424, 16);
			this.lblStepIndicator3.TabIndex = 53;
			// 
			// lblDetails3
			// 
			this.lblDetails3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblDetails3.Location = new System.Drawing.Point(16, 48);
			this.lblDetails3.Name = "lblDetails3";
			this.lblDetails3.Size = new System.Drawing.Size(432, 40);
			this.lblDetails3.TabIndex = 51;
			// 
			// lblSubject3
			// 
			this.lblSubject3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSubject3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblSubject3.Location = new System.Drawing.Point(16, 16);
			this.lblSubject3.Name = "lblSubject3";
			this.lblSubject3.Size = new System.Drawing.Size(432, 20);
			this.lblSubject3.TabIndex = 50;
			// 
			// WtTabPage5
			// 
			this.WtTabPage5.Controls.Add(this.lblStepIndicator5);
			this.WtTabPage5.Controls.Add(this.lblDetails5);
			this.WtTabPage5.Controls.Add(this.lblSubject5);
			this.WtTabPage5.Location = new System.Drawing.Point(4, 22);
			this.WtTabPage5.Name = "WtTabPage5";
			this.WtTabPage5.Size = new System.Drawing.Size(456, 326);
			this.WtTabPage5.TabIndex = 4;
			this.WtTabPage5.Text = "** Wt5";
			// 
			// lblStepIndicator5
			// 
			this.lblStepIndicator5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblStepIndicator5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblStepIndicator5.Location = new System.Drawing.Point(16, 296);
			this.lblStepIndicator5.Name = "lblStepIndicator5";
			this.lblStepIndicator5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lblStepIndicator5.Size = new System.Drawing.Size(424, 16);
			this.lblStepIndicator5.TabIndex = 53;
			// 
			// lblDetails5
			// 
			this.lblDetails5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblDetails5.Location = new System.Drawing.Point(16, 48);
			this.lblDetails5.Name = "lblDetails5";
			this.lblDetails5.Size = new System.Drawing.Size(432, 40);
			this.lblDetails5.TabIndex = 51;
			// 
			// lblSubject5
			// 
			this.lblSubject5.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSubject5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblSubject5.Location = new System.Drawing.Point(16, 16);
			this.lblSubject5.Name = "lblSubject5";
			this.lblSubject5.Size = new System.Drawing.Size(432, 20);
			this.lblSubject5.TabIndex = 50;
			// 
			// WtTabPage7
			// 
			this.WtTabPage7.Controls.Add(this.label1);
			this.WtTabPage7.Controls.Add(this.lblDetails7);
			this.WtTabPage7.Controls.Add(this.lblSubject7);
			this.WtTabPage7.Location = new System.Drawing.Point(4, 22);
			this.WtTabPage7.Name = "WtTabPage7";
			this.WtTabPage7.Size = new System.Drawing.Size(456, 326);
			this.WtTabPage7.TabIndex = 6;
			this.WtTabPage7.Text = "** Wt7";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label1.Location = new System.Drawing.Point(16, 296);
			this.label1.Name = "label1";
			this.label1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.label1.Size = new System.Drawing.Size(424, 16);
			this.label1.TabIndex = 55;
			// 
			// lblDetails7
			// 
			this.lblDetails7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblDetails7.Location = new System.Drawing.Point(16, 48);
			this.lblDetails7.Name = "lblDetails7";
			this.lblDetails7.Size = new System.Drawing.Size(432, 40);
			this.lblDetails7.TabIndex = 51;
			// 
			// lblSubject7
			// 
			this.lblSubject7.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSubject7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblSubject7.Location = new System.Drawing.Point(16, 16);
			this.lblSubject7.Name = "lblSubject7";
			this.lblSubject7.Size = new System.Drawing.Size(432, 20);
			this.lblSubject7.TabIndex = 50;
			// 
			// WtTabPage9
			// 
			this.WtTabPage9.Controls.Add(this.label3);
			this.WtTabPage9.Controls.Add(this.lblDetails9);
			this.WtTabPage9.Controls.Add(this.lblSubject9);
			this.WtTabPage9.Location = new System.Drawing.Point(4, 22);
			this.WtTabPage9.Name = "WtTabPage9";
			this.WtTabPage9.Size = new System.Drawing.Size(456, 326);
			this.WtTabPage9.TabIndex = 8;
			this.WtTabPage9.Text = "** Wt9";
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label3.Location = new System.Drawing.Point(16, 296);
			this.label3.Name = "label3";
			this.label3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.label3.Size = new System.Drawing.Size(424, 16);
			this.label3.TabIndex = 55;
			// 
			// lblDetails9
			// 
			this.lblDetails9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblDetails9.Location = new System.Drawing.Point(16, 48);
			this.lblDetails9.Name = "lblDetails9";
			this.lblDetails9.Size = new System.Drawing.Size(432, 40);
			this.lblDetails9.TabIndex = 51;
			// 
			// lblSubject9
			// 
			this.lblSubject9.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSubject9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblSubject9.Location = new System.Drawing.Point(16, 16);
			this.lblSubject9.Name = "lblSubject9";
			this.lblSubject9.Size = new System.Drawing.Size(432, 20);
			this.lblSubject9.TabIndex = 50;
			// 
			// WtTabPage2
			// 
			this.WtTabPage2.Controls.Add(this.lblStepIndicator2);
			this.WtTabPage2.Controls.Add(this.lblDetails2);
			this.WtTabPage2.Controls.Add(this.lblSubject2);
			this.WtTabPage2.Location = new System.Drawing.Point(4, 22);
			this.WtTabPage2.Name = "WtTabPage2";
			this.WtTabPage2.Size = new System.Drawing.Size(456, 326);
			this.WtTabPage2.TabIndex = 1;
			this.WtTabPage2.Text = "** Wt2";
			// 
			// lblStepIndicator2
			// 
			this.lblStepIndicator2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblStepIndicator2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblStepIndicator2.Location = new System.Drawing.Point(16, 304);
			this.lblStepIndicator2.Name = "lblStepIndicator2";
			this.lblStepIndicator2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lblStepIndicator2.Size = new System.Drawing.Size(424, 16);
			this.lblStepIndicator2.TabIndex = 52;
			// 
			// lblDetails2
			// 
			this.lblDetails2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblDetails2.Location = new System.Drawing.Point(16, 48);
			this.lblDetails2.Name = "lblDetails2";
			this.lblDetails2.Size = new System.Drawing.Size(432, 120);
			this.lblDetails2.TabIndex = 51;
			// 
			// lblSubject2
			// 
			this.lblSubject2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSubject2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblSubject2.Location = new System.Drawing.Point(16, 16);
			this.lblSubject2.Name = "lblSubject2";
			this.lblSubject2.Size = new System.Drawing.Size(432, 20);
			this.lblSubject2.TabIndex = 50;
			// 
			// WtTabPage4
			// 
			this.WtTabPage4.Controls.Add(this.lblStepIndicator4);
			this.WtTabPage4.Controls.Add(this.lblDetails4);
			this.WtTabPage4.Controls.Add(this.lblSubject4);
			this.WtTabPage4.Location = new System.Drawing.Point(4, 22);
			this.WtTabPage4.Name = "WtTabPage4";
			this.WtTabPage4.Size = new System.Drawing.Size(456, 326);
			this.WtTabPage4.TabIndex = 3;
			this.WtTabPage4.Text = "** Wt4";
			// 
			// lblStepIndicator4
			// 
			this.lblStepIndicator4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblStepIndicator4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblStepIndicator4.Location = new System.Drawing.Point(16, 296);
			this.lblStepIndicator4.Name = "lblStepIndicator4";
			this.lblStepIndicator4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lblStepIndicator4.Size = new System.Drawing.Size(424, 16);
			this.lblStepIndicator4.TabIndex = 53;
			// 
			// lblDetails4
			// 
			this.lblDetails4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblDetails4.Location = new System.Drawing.Point(16, 48);
			this.lblDetails4.Name = "lblDetails4";
			this.lblDetails4.Size = new System.Drawing.Size(432, 40);
			this.lblDetails4.TabIndex = 49;
			// 
			// lblSubject4
			// 
			this.lblSubject4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSubject4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblSubject4.Location = new System.Drawing.Point(16, 16);
			this.lblSubject4.Name = "lblSubject4";
			this.lblSubject4.Size = new System.Drawing.Size(432, 20);
			this.lblSubject4.TabIndex = 48;
			// 
			// WtTabPage6
			// 
			this.WtTabPage6.Controls.Add(this.lblStepIndicator6);
			this.WtTabPage6.Controls.Add(this.lblDetails6);
			this.WtTabPage6.Controls.Add(this.lblSubject6);
			this.WtTabPage6.Location = new System.Drawing.Point(4, 22);
			this.WtTabPage6.Name = "WtTabPage6";
			this.WtTabPage6.Size = new System.Drawing.Size(456, 326);
			this.WtTabPage6.TabIndex = 5;
			this.WtTabPage6.Text = "** Wt6";
			// 
			// lblStepIndicator6
			// 
			this.lblStepIndicator6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblStepIndicator6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblStepIndicator6.Location = new System.Drawing.Point(16, 296);
			this.lblStepIndicator6.Name = "lblStepIndicator6";
			this.lblStepIndicator6.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lblStepIndicator6.Size = new System.Drawing.Size(424, 16);
			this.lblStepIndicator6.TabIndex = 54;
            // 
            // lblDetails6
			// 
			this.lblDetails6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblDetails6.Location = new System.Drawing.Point(16, 48);
			this.lblDetails6.Name = "lblDetails6";
			this.lblDetails6.Size = new System.Drawing.Size(432, 40);
			this.lblDetails6.TabIndex = 51;
			// 
			// lblSubject6
			// 
			this.lblSubject6.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSubject6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblSubject6.Location = new System.Drawing.Point(16, 16);
			this.lblSubject6.Name = "lblSubject6";
			this.lblSubject6.Size = new System.Drawing.Size(432, 20);
			this.lblSubject6.TabIndex = 50;
			// 
			// WtTabPage8
			// 
			this.WtTabPage8.Controls.Add(this.label2);
			this.WtTabPage8.Controls.Add(this.lblDetails8);
			this.WtTabPage8.Controls.Add(this.lblSubject8);
			this.WtTabPage8.Location = new System.Drawing.Point(4, 22);
			this.WtTabPage8.Name = "WtTabPage8";
			this.WtTabPage8.Size = new System.Drawing.Size(456, 326);
			this.WtTabPage8.TabIndex = 7;
			this.WtTabPage8.Text = "** Wt8";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label2.Location = new System.Drawing.Point(16, 296);
			this.label2.Name = "label2";
			this.label2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.label2.Size = new System.Drawing.Size(424, 16);
			this.label2.TabIndex = 55;
			// 
			// lblDetails8
			// 
			this.lblDetails8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblDetails8.Location = new System.Drawing.Point(16, 48);
			this.lblDetails8.Name = "lblDetails8";
			this.lblDetails8.Size = new System.Drawing.Size(432, 40);
			this.lblDetails8.TabIndex = 51;
			// 
			// lblSubject8
			// 
			this.lblSubject8.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSubject8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblSubject8.Location = new System.Drawing.Point(16, 16);
			this.lblSubject8.Name = "lblSubject8";
			this.lblSubject8.Size = new System.Drawing.Size(432, 20);
			this.lblSubject8.TabIndex = 50;
			// 
			// WtTabPage10
			// 
			this.WtTabPage10.Controls.Add(this.label4);
			this.WtTabPage10.Controls.Add(this.lblDetails10);
			this.WtTabPage10.Controls.Add(this.lblSubject10);
			this.WtTabPage10.Location = new System.Drawing.Point(4, 22);
			this.WtTabPage10.Name = "WtTabPage10";
			this.WtTabPage10.Size = new System.Drawing.Size(456, 326);
			this.WtTabPage10.TabIndex = 9;
			this.WtTabPage10.Text = "** Wt10";
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label4.Location = new System.Drawing.Point(16, 296);
			this.label4.Name = "label4";
			this.label4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.label4.Size = new System.Drawing.Size(424, 16);
			this.label4.TabIndex = 55;
			// 
			// lblDetails10
			// 
			this.lblDetails10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblDetails10.Location = new System.Drawing.Point(16, 48);
			this.lblDetails10.Name = "lblDetails10";
			this.lblDetails10.Size = new System.Drawing.Size(432, 40);
			this.lblDetails10.TabIndex = 51;
			// 
			// lblSubject10
			// 
			this.lblSubject10.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSubject10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblSubject10.Location = new System.Drawing.Point(16, 16);
			this.lblSubject10.Name = "lblSubject10";
			this.lblSubject10.Size = new System.Drawing.Size(432, 20);
			this.lblSubject10.TabIndex = 50;
			// 
			// WizardStatusBar
			// 
			this.WizardStatusBar.Cursor = System.Windows.Forms.Cursors.Default;
			this.WizardStatusBar.Dock = System.Windows.Forms.DockStyle.None;
			this.WizardStatusBar.Location = new System.Drawing.Point(0, 421);
			this.WizardStatusBar.Name = "WizardStatusBar";
			this.WizardStatusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																							   this.statusBarPanel1,
																							   this.statusBarPanel2});
			this.WizardStatusBar.ShowPanels = true;
			this.WizardStatusBar.Size = new System.Drawing.Size(616, 24);
			this.WizardStatusBar.SizingGrip = false;
			this.WizardStatusBar.TabIndex = 50;
			// 
			// statusBarPanel1
			// 
			this.statusBarPanel1.Text = "** statusBarPanel1";
			// 
			// statusBarPanel2
			// 
			this.statusBarPanel2.Text = "** statusBarPanel2";
			// 
			// WizardBaseWithTabs
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(616, 445);
			this.Controls.Add(this.WizardStatusBar);
			this.Controls.Add(this.WtTabControl);
			this.Controls.Add(this.WtBackButton);
			this.Controls.Add(this.WtSeparator);
			this.Controls.Add(this.WtNextButton);
			this.Controls.Add(this.WtCancelButton);
			this.Controls.Add(this.WtHelpButton);
			this.Controls.Add(this.pictureBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "WizardBaseWithTabs";
			this.Text = "** WizardBaseWithTabs";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.WizardBaseWithTabs_Closing);
			this.Load += new System.EventHandler(this.WizardBaseWithTabs_Load);
			this.WtTabControl.ResumeLayout(false);
			this.WtTabPage1.ResumeLayout(false);
			this.WtTabPage3.ResumeLayout(false);
			this.WtTabPage5.ResumeLayout(false);
			this.WtTabPage7.ResumeLayout(false);
			this.WtTabPage9.ResumeLayout(false);
			this.WtTabPage2.ResumeLayout(false);
			this.WtTabPage4.ResumeLayout(false);
			this.WtTabPage6.ResumeLayout(false);
			this.WtTabPage8.ResumeLayout(false);
			this.WtTabPage10.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#endregion

		#region 				___________private methods 
		private void HideUnUsedTabs(){
			if(m_nTotalUsedTabs <= kMaxTabs){
				// Pages are removed from the end so that lower indexes stay valid. With 10 pages
				// and 4 used, indexes 9 down to 4 go.
				for(int nnn=WtTabControl.TabPages.Count; nnn>=0; nnn--){
					// nnn starts at Count, so the first pass removes index Count-1, and nnn equal
					// to zero never removes anything.
					if (nnn > m_nTotalUsedTabs) {
						//  remove the ith tab since we wont be using it
						int ii = nnn - 1;
						WtTabControl.TabPages.Remove(WtTabControl.TabPages[ii]);
					}
				}
			}
			else{
				// The TotalUsedTabs setter caps its value at kMaxTabs, so this branch only resets
				// the count.
				m_nTotalUsedTabs = kMaxTabs;
			}
		}

		private void WtNextButton_Click(object sender, System.EventArgs e){
		}

		/// <summary>
		/// The scan runs from the last tab down, so an empty tab that shares its first step with
		/// the next tab is skipped. With first steps 1,4,6,6, step 6 maps to tab 4. A step below
		/// every first step yields the last tab.
		/// </summary>
		protected int FindWhichTabIamOn(int nCurrentStep){
		
			int nRetTabNo = this.m_arFirstStepOfThisTab.GetUpperBound(0);
			for( int i=m_arFirstStepOfThisTab.GetUpperBound(0); i>=1; i-- ){
				// if we have crossed the boundary --> go to next tabpage
				if(nCurrentStep >= m_arFirstStepOfThisTab[i]){ 
					nRetTabNo = i;
					break;
				}
			}
			return nRetTabNo;
		}

		/// <summary>
		/// This maps a logical tab number to its page position by skipping earlier empty tabs. If
		/// no page matches, the selection stays as it is.
		/// </summary>
		protected void TurnToTabPage(int nTabPageNo){
			// since some tabs before this one might have been removed, the count of tabs can be
			// smaller than nTabPageNo. We decrement nTabPageNo for each removed tab before it.
			for(int i= nTabPageNo - 1; i>=1; i--){
				// Only the tabs before the requested one are counted. With tab 2 empty, tab 3
				// becomes page position 2.
				if(m_arNoOfStepsOnThisTab[i]==0){
					nTabPageNo -= 1;
				}
			}

			for(int i=0; i<WtTabControl.TabPages.Count; i++){
				if(nTabPageNo==i+1){
					WtTabControl.SelectedTab = WtTabControl.TabPages[i];
				}
			}
		}

		private void WtBackButton_Click(object sender, System.EventArgs e){
		}
		private void WtCancelButton_Click(object sender, System.EventArgs e){
			this.DialogResult = DialogResult.Cancel;
			// Close raises the Closing handler, which can refuse and leave the form open.
			this.Close();
		}


		#endregion
		
		#region 				___________virtual methods 

		/// <summary>
		/// Closing is refused while m_bThreadAlive is set. This also applies to the Cancel button,
		/// which goes through Close.
		/// </summary>
		private void WizardBaseWithTabs_Closing(object sender, System.ComponentModel.CancelEventArgs e){
			if(!this.Cancel()){
				//  we should never close the dialog box while the processing thread is alive
				e.Cancel = true;
				return;
			}
			else{
				e.Cancel = false;
			}
		}

		/// <summary>
		/// Returns false while m_bThreadAlive is set. Otherwise, and also when an exception is
		/// caught, it returns true, which lets the form close.
		/// </summary>
		private bool Cancel(){
			try{
				if(m_bThreadAlive){
					return false;
				}
				else{
					return true;
				}
			}
			catch(Exception){
				return true;
			}
		}

		private void WizardBaseWithTabs_Load(object sender, System.EventArgs e){
			UIHelpers.SetFlatStyleToSystem(this.Controls);
			this.InitializeForm();

			// This runs on Load rather than in the constructor, so a derived class's TotalUsedTabs
			// setting is already in place.
			this.HideUnUsedTabs();
		}

		private void InitializeForm(){
			// The second panel takes the remainder so the two widths add up to the bar's width.
			// For example, 615 splits into 307 and 308.
			statusBarPanel1.Width = WizardStatusBar.Width / 2;
			statusBarPanel2.Width = WizardStatusBar.Width - statusBarPanel1.Width;
			statusBarPanel1.Text = string.Empty;
			statusBarPanel2.Text = string.Empty;
			this.StartPosition = FormStartPosition.CenterScreen;
		}

		///
		///  converts the overall step into the step within the tab and lets the inherited class process it
		///
		protected void ProcessStep(int nCurrentTab, int nCurrentStep){
			// This turns the overall step into a 1-based step within the tab. With first step 4,
			// overall step 5 becomes tab step 2.
			this.ProcessTabStep(nCurrentTab, nCurrentStep - this.GetFirstStepOfThisTab(nCurrentTab) + 1 );
		}
		/// <summary>
		/// Override hook that receives the logical tab and a 1-based step within it; the base does
		/// nothing. ProcessStep does no range check, so a step outside the tab arrives as zero, a
		/// negative number or a value past the tab's count.
		/// </summary>
		protected virtual void ProcessTabStep(int nTab, int nTabStep){ }

		///
		///  converts the overall step into the step within the tab and lets the inherited class validate it
		///
		private bool ValidateStep( int nCurrentTab, int nCurrentStep ){
			// With first step 6, overall step 7 becomes tab step 2. The result is whatever the
			// override returns.
			return this.ValidateTabStep(nCurrentTab, nCurrentStep - this.GetFirstStepOfThisTab(nCurrentTab) + 1 );
		}
		/// <summary>
		/// The base accepts every step.
		/// </summary>
		protected virtual bool ValidateTabStep(int nTab, int nTabStep){ return true;}

		/// <summary>
		/// Override hook; the base does nothing.
		/// </summary>
		protected virtual void HideAllControls(){}

		//****************************************************
		#endregion

		
		#region 				___________protected methods 

		protected void UpdateCurrentStepOfThisTabArray(int nCurrentStep){
		
			int nTabBeingLookedAt = this.FindWhichTabIamOn(nCurrentStep);

			// we dont need to update if the this tab is already completed
			if(m_arCurrentStepOfThisTab[nTabBeingLookedAt] < m_arFirstStepOfThisTab[nTabBeingLookedAt] + m_arNoOfStepsOnThisTab[nTabBeingLookedAt] ){
				m_arCurrentStepOfThisTab[nTabBeingLookedAt] = nCurrentStep;
			}
		}

		/// <summary>
		/// Exactly one of nWidth and nHeight must be zero or less; that one is computed. Otherwise
		/// the method returns false and changes neither.
		/// </summary>
		protected bool AutoCalcLabelSize(string sText, System.Drawing.Font fntLabel, ref int nWidth, ref int nHeight){
			bool bDynamicCalcWidth , bDynamicCalcHeight ;
			bDynamicCalcWidth = (nWidth <= 0);
			bDynamicCalcHeight = (nHeight <= 0);
		
			// When both values or neither are given, the method returns false before it creates a
			// Graphics.
			if( (bDynamicCalcWidth==false && bDynamicCalcHeight==false) 
				|| (bDynamicCalcWidth==true && bDynamicCalcHeight==true) ){
				return false;
			}
			
			Graphics g = this.CreateGraphics();
			SizeF xSize;
			if(bDynamicCalcWidth){
				// Measured without a width, the text stays on one line.
				xSize = g.MeasureString(sText, fntLabel);
				// The measured single-line area is spread over the given height. For example,
				// 300x15 with height 45 gives width 100.
				nWidth = Convert.ToInt32( xSize.Height * xSize.Width / nHeight );
			}
			if(bDynamicCalcHeight){
				// Given a width, the text wraps to it, and the wrapped height is returned rounded.
				xSize = g.MeasureString(sText, fntLabel, nWidth);
				nHeight = Convert.ToInt32( xSize.Height );
			}		

			return true;
		}

		#endregion

	}
	#endregion
}
