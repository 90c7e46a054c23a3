/*
 * A top-most wait dialog shows a message and moves a small bitmap of the application icon along an
 * arc on each timer tick. It closes itself after a fixed number of ticks. Load sets the message
 * from nPrintingType and resets the tick count, Activated starts the timer, and Closing hides the
 * animated picture and restores the cursor.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Threading;
using System.Security.Cryptography;

using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;


using Pelmevia.Utility;


namespace Pelmevia.MiviTor
{
	public class PleaseWait : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label MsgLabel;
		private System.Windows.Forms.PictureBox WaspPicture;
		public PleaseWait()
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PleaseWait));
			this.MsgLabel = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.WaspPicture = new System.Windows.Forms.PictureBox();
			this.pbAnimated = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// MsgLabel
			// 
			this.MsgLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.MsgLabel.ForeColor = System.Drawing.SystemColors.WindowText;
			this.MsgLabel.Location = new System.Drawing.Point(48, 24);
			this.MsgLabel.Name = "MsgLabel";
			this.MsgLabel.Size = new System.Drawing.Size(296, 48);
			this.MsgLabel.TabIndex = 0;
			this.MsgLabel.Text = "**Printing receipt, please wait...";
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// WaspPicture
			// 
			this.WaspPicture.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.WaspPicture.Location = new System.Drawing.Point(20, 148);
			this.WaspPicture.Name = "WaspPicture";
			this.WaspPicture.Size = new System.Drawing.Size(16, 16);
			this.WaspPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.WaspPicture.TabIndex = 2;
			this.WaspPicture.TabStop = false;
			this.WaspPicture.Visible = false;
			// 
			// pbAnimated
			// 
			this.pbAnimated.Location = new System.Drawing.Point(376, 128);
			this.pbAnimated.Name = "pbAnimated";
			this.pbAnimated.Size = new System.Drawing.Size(296, 60);
			this.pbAnimated.TabIndex = 3;
			this.pbAnimated.TabStop = false;
			// 
			// PleaseWait
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(392, 190);
			this.Controls.Add(this.pbAnimated);
			this.Controls.Add(this.WaspPicture);
			this.Controls.Add(this.MsgLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PleaseWait";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "**PleaseWait";
			this.TopMost = true;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.PleaseWait_Closing);
			this.Load += new System.EventHandler(this.PleaseWait_Load);
			this.Activated += new System.EventHandler(this.PleaseWait_Activated);
			this.ResumeLayout(false);

		}
		#endregion

		private void PleaseWait_Load(object sender, System.EventArgs e)
		{
			this.Refresh();
			this.Text="Progress Dialog";
			this.Icon = PelmeviaMembers.AppIcon;
			// Zero gets the three-dot message and any other value gets one dot.
			if (nPrintingType == 0)
			{
				MsgLabel.Text = "Please Wait...";
			}
			else
			{
				MsgLabel.Text = "Please Wait.";
			}
			WaspPicture.Image=Icon.ToBitmap();
			// Counts timer ticks from zero again for the 1800-tick self-close.
			nTime=0;
			Cursor.Current=Cursors.WaitCursor;
		}

		private void ProgressStart(ThreadStart vThread)
		{
			System.Threading.Thread		WaspThread=new System.Threading.Thread(vThread);
			WaspThread.Name="print_receipt";
			try
			{
				WaspThread.Start();
				Cursor.Current=Cursors.WaitCursor;
			}
			catch (Exception)
			{
				WaspThread.Abort();
				Cursor.Current=Cursors.Default;
				pbAnimated.Visible=false;
			}
		}

		private void ShowAnimation()
		{
			pbAnimated.Visible= true;
		}

		public int nPrintingType=0;
		int			nTime;
		private void PleaseWait_Activated(object sender, System.EventArgs e)
		{
			this.Refresh();
			this.timer1.Enabled=true;
		}

		double c;
		private System.Windows.Forms.PictureBox pbAnimated;
		int			nLoop;

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			nTime++;

			double r1;
			double r2;
			double d;
			r1 = (this.Width - WaspPicture.Width) / 2;
			r2 = (this.Height - WaspPicture.Height) / 2;
			// The arc's radius d fits a circle through both side points and the top point, with
			// its centre h = d - r2 below the chord; for example, r1=4 and r2=2 give d=5 and h=3.
			d = (r1*r1 + r2*r2) / 2.0 / r2;
			double h = d - r2;
			double c0;
			c0 = Math.Asin(h/d);
			nLoop++;
			if (nLoop > 100) nLoop = 0;
			// nLoop runs 0 to 100 and wraps, so the angle sweeps from c0 in 100 steps and then
			// jumps back.
			c = c0 + nLoop * (3.14 - 2.2 * c0) / 100;
			//change picture position
			WaspPicture.Left = this.Width / 2 + (int)(d*Math.Cos(c));
			WaspPicture.Top = this.Height + (int)h / 2 - (int)(d*Math.Sin(c));
			WaspPicture.Visible=true;
			// With the timer's default 100 ms interval, 1800 ticks is about three minutes.
			if (nTime == 1800)
			{
				this.Close();
			}
		}

		private void PleaseWait_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			pbAnimated.Visible=false;
			Cursor.Current=Cursors.Default;
		}
	}
}
