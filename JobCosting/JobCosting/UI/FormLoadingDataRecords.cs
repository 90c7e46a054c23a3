/*
 * Shows a window with a wait message above a progress bar, both inside a panel. The panel and
 * progress bar are public fields that outside code can reach. The constructor builds the controls,
 * then swaps the label's placeholder text for a language string.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Xml.XPath;
using System.Xml.Xsl;

using PelviRix;
using Pelmevia.Utility;


namespace Pelmevia.JobCosting.UI
{
	/// <summary>
	/// Summary description for FormLoadingDataRecords.
	/// </summary>
	public class FormLoadingDataRecords : System.Windows.Forms.Form
	{
		public System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.Container components = null;
		public System.Windows.Forms.ProgressBar progressBar1;
		public FormLoadingDataRecords()
		{
			InitializeComponent();
			// Must follow InitializeComponent, which creates label1.
			LoadLanguageStrings();
		}

		private void LoadLanguageStrings()
		{
			try
			{
				this.label1.Text = WtLanguageStrings.MESSAGE_PLEASE_WAIT_LOADING;
			}
			catch (Exception x)
			{
				// On failure, the label keeps its designer placeholder text.
				PelmeviaMisc.HandleException(x, false);
			}			
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.label1 = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.progressBar1);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Location = new System.Drawing.Point(16, 16);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(616, 456);
			this.panel1.TabIndex = 0;
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(56, 200);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(488, 16);
			this.progressBar1.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(56, 176);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(496, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "**Please wait until the database records are loaded...";
			// 
			// FormLoadingDataRecords
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(872, 678);
			this.Controls.Add(this.panel1);
			this.Name = "FormLoadingDataRecords";
			this.Text = "FormLoadingDataRecords";
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
