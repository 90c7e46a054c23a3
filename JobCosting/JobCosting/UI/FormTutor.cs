/*
 * Builds a tutorial screen of four clickable step tiles, each with an arrow, a title and a
 * description, laid over a background graphic, plus a clock. InitializeComponent creates the
 * controls with designer resource images and "**" placeholder texts, and OnLoadForm then swaps in
 * WtImages pictures and WtLanguageStrings texts. Hovering a tile draws a yellow frame that
 * MouseLeave wipes with a repaint. Clicking step 1 opens a help topic, and the other three tiles
 * forward to handlers on JobCostingMainForm.ApplicationMainForm for subprojects, projects and
 * backup. A timer keeps the clock label showing the server time.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

using Pelmevia.Utility;
using PelviRix;

#pragma warning disable 0618

namespace Pelmevia.JobCosting.UI
{
	public class FormTutor : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panelStep2;
		private System.Windows.Forms.Panel panelStep1;
		/// <summary>
		/// Public container that holds every step control and the clock; it covers 776x704 of the
		/// form's 936x766 client area.
		/// </summary>
		public System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblTime;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Panel panelArrow1;
		private System.Windows.Forms.Panel panelArrow2;
		private System.Windows.Forms.Panel panelArrow4;
		private System.Windows.Forms.Panel panelArrow3;
		private System.Windows.Forms.Label lblStep1;
		private System.Windows.Forms.Label labelStep1Desc;
		private System.Windows.Forms.Label labelStep2Desc;
		private System.Windows.Forms.Label labelStep3Desc;
		private System.Windows.Forms.Label labelStep4Desc;
		private System.Windows.Forms.Label lblStep2;
		private System.Windows.Forms.Label lblStep3;
		private System.Windows.Forms.Label lblStep4;
		private System.Windows.Forms.Panel panelClock;
		private System.Windows.Forms.Panel panelStep4;
		private System.Windows.Forms.Panel panelStep3;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		public FormTutor()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The timer was created with components as its container, so disposing components also
			// disposes timer1.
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
		/// Replaces every designer image; all four arrow panels share the same Round_arrow image.
		/// </summary>
		private void LoadImages()
		{
			this.panel1.BackgroundImage = WtImages.main_graphic;
			this.panelArrow1.BackgroundImage = WtImages.Round_arrow;
			this.panelArrow2.BackgroundImage = WtImages.Round_arrow;
			this.panelArrow3.BackgroundImage = WtImages.Round_arrow;
			this.panelArrow4.BackgroundImage = WtImages.Round_arrow;
			this.panelStep1.BackgroundImage = WtImages.TutorStep1;
			this.panelStep2.BackgroundImage = WtImages.TutorStep2;
			this.panelStep3.BackgroundImage = WtImages.TutorStep3;
			this.panelStep4.BackgroundImage = WtImages.TutorStep4;
			// Same yellow as the hover frame drawn by FrameIt.
			this.lblTime.ForeColor = System.Drawing.Color.FromArgb(255,222,31); //Yellow;
			

		}
		/// <summary>
		/// Titles and descriptions are set in pairs by step number, so step N's title and
		/// description always come from the matching pair of keys.
		/// </summary>
		private void LoadLanguageStrings()
		{
			this.lblStep1.Text = WtLanguageStrings.FORM_TUTOR_LABEL_STEP1;
			this.lblStep2.Text = WtLanguageStrings.FORM_TUTOR_LABEL_STEP2;
			this.lblStep3.Text = WtLanguageStrings.FORM_TUTOR_LABEL_STEP3;
			this.lblStep4.Text = WtLanguageStrings.FORM_TUTOR_LABEL_STEP4;

			this.labelStep1Desc.Text = WtLanguageStrings.FORM_TUTOR_LABEL_STEPDESC1;
			this.labelStep2Desc.Text = WtLanguageStrings.FORM_TUTOR_LABEL_STEPDESC2;
			this.labelStep3Desc.Text = WtLanguageStrings.FORM_TUTOR_LABEL_STEPDESC3;
			this.labelStep4Desc.Text = WtLanguageStrings.FORM_TUTOR_LABEL_STEPDESC4;


		}
		/// <summary>
		/// Must be called after construction; it replaces the designer images and the "**"
		/// placeholder texts with the app's resources.
		/// </summary>
		public void OnLoadForm()
		{
			LoadImages();
			LoadLanguageStrings();	
		}
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormTutor));
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panelClock = new System.Windows.Forms.Panel();
			this.lblTime = new System.Windows.Forms.Label();
			this.labelStep4Desc = new System.Windows.Forms.Label();
			this.labelStep3Desc = new System.Windows.Forms.Label();
			this.labelStep2Desc = new System.Windows.Forms.Label();
			this.labelStep1Desc = new System.Windows.Forms.Label();
			this.lblStep4 = new System.Windows.Forms.Label();
			this.lblStep3 = new System.Windows.Forms.Label();
			this.lblStep2 = new System.Windows.Forms.Label();
			this.lblStep1 = new System.Windows.Forms.Label();
			this.panelArrow4 = new System.Windows.Forms.Panel();
			this.panelArrow3 = new System.Windows.Forms.Panel();
			this.panelArrow2 = new System.Windows.Forms.Panel();
			this.panelArrow1 = new System.Windows.Forms.Panel();
			this.panelStep4 = new System.Windows.Forms.Panel();
			this.panelStep2 = new System.Windows.Forms.Panel();
			this.panelStep1 = new System.Windows.Forms.Panel();
			this.panelStep3 = new System.Windows.Forms.Panel();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.panel1.SuspendLayout();
			this.panelClock.SuspendLayout();
			this.SuspendLayout();
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.ForeColor = System.Drawing.Color.Orange;
			this.label3.Location = new System.Drawing.Point(132, 505);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(136, 23);
			this.label3.TabIndex = 11;
			this.label3.Text = "Employees";
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.ForeColor = System.Drawing.Color.Orange;
			this.label2.Location = new System.Drawing.Point(444, 289);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(184, 23);
			this.label2.TabIndex = 9;
			this.label2.Text = "Projects/Tasks";
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.Orange;
			this.label1.Location = new System.Drawing.Point(204, 249);
			this.label1.Name = "label1";
			this.label1.TabIndex = 7;
			this.label1.Text = "Clients";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.panelClock);
			this.panel1.Controls.Add(this.labelStep4Desc);
			this.panel1.Controls.Add(this.labelStep3Desc);
			this.panel1.Controls.Add(this.labelStep2Desc);
			this.panel1.Controls.Add(this.labelStep1Desc);
			this.panel1.Controls.Add(this.lblStep4);
			this.panel1.Controls.Add(this.lblStep3);
			this.panel1.Controls.Add(this.lblStep2);
			this.panel1.Controls.Add(this.lblStep1);
			this.panel1.Controls.Add(this.panelArrow4);
			this.panel1.Controls.Add(this.panelArrow3);
			this.panel1.Controls.Add(this.panelArrow2);
			this.panel1.Controls.Add(this.panelArrow1);
			this.panel1.Controls.Add(this.panelStep4);
			this.panel1.Controls.Add(this.panelStep2);
			this.panel1.Controls.Add(this.panelStep1);
			this.panel1.Controls.Add(this.panelStep3);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(776, 704);
			this.panel1.TabIndex = 0;
			// 
			// panelClock
			// 
			this.panelClock.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelClock.BackgroundImage")));
			this.panelClock.Controls.Add(this.lblTime);
			this.panelClock.Location = new System.Drawing.Point(288, 624);
			this.panelClock.Name = "panelClock";
			this.panelClock.Size = new System.Drawing.Size(128,56);
			this.panelClock.TabIndex = 16;
			// 
			// lblTime
			// 
			this.lblTime.BackColor = System.Drawing.Color.Black;
			this.lblTime.Font = new System.Drawing.Font("Verdana", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.lblTime.ForeColor = System.Drawing.Color.Yellow;
			this.lblTime.Location = new System.Drawing.Point(13, 13);
			this.lblTime.Name = "lblTime";
			this.lblTime.Size = new System.Drawing.Size(103, 26);
			this.lblTime.TabIndex = 0;
			this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelStep4Desc
			// 
			this.labelStep4Desc.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelStep4Desc.Location = new System.Drawing.Point(576, 616);
			this.labelStep4Desc.Name = "labelStep4Desc";
			this.labelStep4Desc.Size = new System.Drawing.Size(184, 56);
			this.labelStep4Desc.TabIndex = 15;
			this.labelStep4Desc.Text = "**Backup Data";
			// 
			// labelStep3Desc
			// 
			this.labelStep3Desc.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelStep3Desc.Location = new System.Drawing.Point(576, 504);
			this.labelStep3Desc.Name = "labelStep3Desc";
			this.labelStep3Desc.Size = new System.Drawing.Size(184, 56);
			this.labelStep3Desc.TabIndex = 11;
			this.labelStep3Desc.Text = "**Create Projects";
			// 
			// labelStep2Desc
			// 
			this.labelStep2Desc.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelStep2Desc.Location = new System.Drawing.Point(576, 384);
			this.labelStep2Desc.Name = "labelStep2Desc";
			this.labelStep2Desc.Size = new System.Drawing.Size(184, 56);
			this.labelStep2Desc.TabIndex = 7;
			this.labelStep2Desc.Text = "**Create task Templates";
			// 
			// labelStep1Desc
			// 
			this.labelStep1Desc.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelStep1Desc.Location = new System.Drawing.Point(576, 272);
			this.labelStep1Desc.Name = "labelStep1Desc";
			this.labelStep1Desc.Size = new System.Drawing.Size(184, 56);
			this.labelStep1Desc.TabIndex = 3;
			this.labelStep1Desc.Text = "**QuickStart Guide";
			// 
			// lblStep4
			// 
			this.lblStep4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblStep4.ForeColor = System.Drawing.Color.Brown;
			this.lblStep4.Location = new System.Drawing.Point(576, 592);
			this.lblStep4.Name = "lblStep4";
			this.lblStep4.Size = new System.Drawing.Size(184, 23);
			this.lblStep4.TabIndex = 14;
			this.lblStep4.Text = "**Step 4";
			// 
			// lblStep3
			// 
			this.lblStep3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblStep3.ForeColor = System.Drawing.Color.Brown;
			this.lblStep3.Location = new System.Drawing.Point(576, 480);
			this.lblStep3.Name = "lblStep3";
			this.lblStep3.Size = new System.Drawing.Size(184, 23);
			this.lblStep3.TabIndex = 10;
			this.lblStep3.Text = "**Step 3";
			// 
			// lblStep2
			// 
			this.lblStep2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblStep2.ForeColor = System.Drawing.Color.Brown;
			this.lblStep2.Location = new System.Drawing.Point(576, 360);
			this.lblStep2.Name = "lblStep2";
			this.lblStep2.Size = new System.Drawing.Size(184, 23);
			this.lblStep2.TabIndex = 6;
			this.lblStep2.Text = "**Step 2";
			// 
			// lblStep1
			// 
			this.lblStep1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblStep1.ForeColor = System.Drawing.Color.Brown;
			this.lblStep1.Location = new System.Drawing.Point(576, 248);
			this.lblStep1.Name = "lblStep1";
			this.lblStep1.Size = new System.Drawing.Size(184, 23);
			this.lblStep1.TabIndex = 2;
			this.lblStep1.Text = "**Step 1";
			// 
			// panelArrow4
			// 
			this.panelArrow4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelArrow4.BackgroundImage")));
			this.panelArrow4.Location = new System.Drawing.Point(536, 592);
			this.panelArrow4.Name = "panelArrow4";
			this.panelArrow4.Size = new System.Drawing.Size(32, 32);
			this.panelArrow4.TabIndex = 13;
			// 
			// panelArrow3
			// 
			this.panelArrow3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelArrow3.BackgroundImage")));
			this.panelArrow3.Location = new System.Drawing.Point(536, 480);
			this.panelArrow3.Name = "panelArrow3";
			this.panelArrow3.Size = new System.Drawing.Size(32, 32);
			this.panelArrow3.TabIndex = 9;
			// 
			// panelArrow2
			// 
			this.panelArrow2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelArrow2.BackgroundImage")));
			this.panelArrow2.Location = new System.Drawing.Point(536, 360);
			this.panelArrow2.Name = "panelArrow2";
			this.panelArrow2.Size = new System.Drawing.Size(32, 32);
			this.panelArrow2.TabIndex = 5;
			// 
			// panelArrow1
			// 
			this.panelArrow1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelArrow1.BackgroundImage")));
			this.panelArrow1.Location = new System.Drawing.Point(536, 248);
			this.panelArrow1.Name = "panelArrow1";
			this.panelArrow1.Size = new System.Drawing.Size(32, 32);
			this.panelArrow1.TabIndex = 1;
			// 
			// panelStep4
			// 
			this.panelStep4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelStep4.BackgroundImage")));
			this.panelStep4.Location = new System.Drawing.Point(440, 576);
			this.panelStep4.Name = "panelStep4";
			this.panelStep4.Size = new System.Drawing.Size(88, 88);
			this.panelStep4.TabIndex = 12;
			this.panelStep4.Click += new System.EventHandler(this.panelStep3_Click);
			this.panelStep4.MouseEnter += new System.EventHandler(this.panelStep1_MouseEnter);
			this.panelStep4.MouseLeave += new System.EventHandler(this.panelStep1_MouseLeave);
			// 
			// panelStep2
			// 
			this.panelStep2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelStep2.BackgroundImage")));
			this.panelStep2.Location = new System.Drawing.Point(440, 344);
			this.panelStep2.Name = "panelStep2";
			this.panelStep2.Size = new System.Drawing.Size(88, 88);
			this.panelStep2.TabIndex = 4;
			this.panelStep2.Click += new System.EventHandler(this.panelStep2_Click);
			this.panelStep2.MouseEnter += new System.EventHandler(this.panelStep1_MouseEnter);
			this.panelStep2.MouseLeave += new System.EventHandler(this.panelStep1_MouseLeave);
			// 
			// panelStep1
			// 
			this.panelStep1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelStep1.BackgroundImage")));
			this.panelStep1.Location = new System.Drawing.Point(440, 232);
			this.panelStep1.Name = "panelStep1";
			this.panelStep1.Size = new System.Drawing.Size(88, 88);
			this.panelStep1.TabIndex = 0;
			this.panelStep1.Click += new System.EventHandler(this.panelStep1_Click);
			this.panelStep1.Paint += new System.Windows.Forms.PaintEventHandler(this.panelStep1_Paint);
			this.panelStep1.MouseEnter += new System.EventHandler(this.panelStep1_MouseEnter);
			this.panelStep1.MouseLeave += new System.EventHandler(this.panelStep1_MouseLeave);
			// 
			// panelStep3
			// 
			this.panelStep3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelStep3.BackgroundImage")));
			this.panelStep3.Location = new System.Drawing.Point(440, 464);
			this.panelStep3.Name = "panelStep3";
			this.panelStep3.Size = new System.Drawing.Size(88, 88);
			this.panelStep3.TabIndex = 8;
			this.panelStep3.Click += new System.EventHandler(this.panel2_Click);
			this.panelStep3.MouseEnter += new System.EventHandler(this.panelStep1_MouseEnter);
			this.panelStep3.MouseLeave += new System.EventHandler(this.panelStep1_MouseLeave);
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 10;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// FormTutor
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(936, 766);
			this.Controls.Add(this.panel1);
			this.Name = "FormTutor";
			this.Text = "FormTutor";
			this.panel1.ResumeLayout(false);
			this.panelClock.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		/// <summary>
		/// Draws straight onto the panel outside Paint, so the frame lasts only until the next
		/// repaint; MouseLeave relies on that to clear it.
		/// </summary>
		private void FrameIt (Panel panelStep1)
		{
			// Both the Graphics and the Pen are disposed at the end of the block, so each hover
			// creates and frees them again.
			using (Graphics aGraphic=panelStep1.CreateGraphics())
			using (Pen aPen = new Pen(Color.FromArgb(255, 222, 31),3))
			{
				Rectangle aRect = new Rectangle(new Point(0,0),panelStep1.Size);
				// Keeps the 3-pixel pen inside the panel: an 88x88 panel gets a frame at (3,3)
				// sized 82x82.
				aRect.Inflate(-3,-3);
				aGraphic.DrawRectangle(aPen,aRect);
			}
		}
		private void panelStep1_MouseEnter(object sender, System.EventArgs e)
		{
			// Shared by all four step panels, so it must only be attached to a Panel.
			Panel aPanel=((Panel)sender);
			// Draws only once per entry, so anything that repaints the panel while the mouse stays
			// over it removes the frame until the mouse leaves and re-enters.
			FrameIt(aPanel);
			
			
		}

		private void panelStep1_MouseLeave(object sender, System.EventArgs e)
		{
			Panel aPanel=((Panel)sender);
			// Repaints the panel from its background image, erasing the frame.
			aPanel.Refresh();
		}

		/// <summary>
		/// Ticks every 10 ms on the UI thread, so each server-time call holds up the form while it
		/// runs.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			DateTime now = PelmeviaMisc.GetServerTime();
			// ToLongTimeString formats the time with the current culture's long time pattern, and
			// the label centres the result inside the clock panel.
			lblTime.Text=PelmeviaMisc.GetServerTime().ToLongTimeString();
		}

		private void panelStep1_Click(object sender, System.EventArgs e)
		{
			// Step 1 opens a help topic instead of calling a main-form command like the other
			// tiles.
			PelmeviaHelp.ShowHelpTopic(5);
		}

	

		private void panelStep1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		
		}

		private void panelStep2_Click(object sender, System.EventArgs e)
		{
			// Passes the main form's own task item as sender, so the click behaves as if that item
			// had been chosen.
			JobCostingMainForm.ApplicationMainForm.OnClickSubProjects(JobCostingMainForm.ApplicationMainForm.taskItemSubprojects,e);
		}

		/// <summary>
		/// Handles clicks on panelStep3.
		/// </summary>
		private void panel2_Click(object sender, System.EventArgs e)
		{
			// Follows the same pattern as panelStep2_Click, but passes the main form's projects
			// task item.
			JobCostingMainForm.ApplicationMainForm.OnClickProjects(JobCostingMainForm.ApplicationMainForm.taskItemProjects,e);

		}

		/// <summary>
		/// Handles clicks on panelStep4.
		/// </summary>
		private void panelStep3_Click(object sender, System.EventArgs e)
		{
			// Passes the main form's backup task item as sender, so the backup runs as if that
			// item had been chosen.
			JobCostingMainForm.ApplicationMainForm.OnClickBackupDatabase(JobCostingMainForm.ApplicationMainForm.taskItemBackup,e);
		}
	}
}
