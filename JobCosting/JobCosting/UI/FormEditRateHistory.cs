/*
 * Edits a single rate-history record in a small dialog. On Load it localizes the captions,
 * switches the date picker to the current culture's short date pattern, centers itself over the
 * form two levels up the caller chain, and copies the record's effective date and rate into the
 * controls. OK writes the fields back into the same record object, sets Success to whether that
 * worked, and closes. Cancel closes without touching the record. The caller must set
 * RateHistoryRecord, CallerForm and NewRecord before the form loads, and read Success after it
 * closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using System.Resources;
using Pelmevia.DataAccess;
using PelviRix;
using Pelmevia.Utility;
using Pelmevia.Generated;

namespace Pelmevia.JobCosting.UI
{
	/// <summary>
	/// Summary description for FormEditRateHistory.
	/// </summary>
	public class FormEditRateHistory : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ToolTip toolTip1;
		private System.ComponentModel.IContainer components;
		private Button btnOK;
		private Button btnCancel;
		private Button btnHelp;

		private System.Windows.Forms.Form m_fCaller;
		public System.Windows.Forms.Form CallerForm
		{
			get
			{
				return m_fCaller;
			}
			set
			{
				m_fCaller = value;
			}
		}

		/// <summary>
		/// Passed unchanged to PelmeviaHelp.ShowHelpTopic, so -1 goes through if the caller never
		/// sets a topic.
		/// </summary>
		private int m_nHelpTopicID = -1;
		public int HelpTopicID
		{
			get
			{
				return m_nHelpTopicID;
			}
			set
			{
				m_nHelpTopicID = value;
			}
		}

		private WtDateTimePicker datetimeRate;
		private TextBox txtRate;
		private WtJobRateHistory m_RateHistory;
		private Label lblDateTime;
		private Label lblRate;

		public WtJobRateHistory RateHistoryRecord
		{
			get
			{
				return m_RateHistory;
			}
			set
			{
				m_RateHistory = value;
			}
		}

		private GroupBox groupBox1;

		/// <summary>
		/// Only picks the window title, and is read once during Load, so it must be set before the
		/// form is shown.
		/// </summary>
		private bool m_NewRecord;
		public bool NewRecord
		{
			get
			{
				return m_NewRecord;
			}
			set
			{
				m_NewRecord = value;
			}
		}

		/// <summary>
		/// Stays false after Cancel; after OK it holds the result of CopyFieldsToRecord, so
		/// unparsable rate text leaves it false even though the form still closes.
		/// </summary>
		private bool m_bSuccess;
		public bool Success
		{
			get
			{
				return m_bSuccess;
			}
			set
			{
				m_bSuccess = value;
			}
		}

		/// <summary>
		/// Cleared while the base class handles a key, so a key routed back into this override is
		/// passed straight to the base instead of being mapped to a button again.
		/// </summary>
		private bool m_bProcessKeys = true;
		public FormEditRateHistory()
		{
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormEditRateHistory));
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.lblDateTime = new System.Windows.Forms.Label();
			this.datetimeRate = new Pelmevia.Utility.WtDateTimePicker();
			this.lblRate = new System.Windows.Forms.Label();
			this.txtRate = new System.Windows.Forms.TextBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip( this.components );
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) );
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOK.Location = new System.Drawing.Point( 152, 192 );
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 6;
			this.btnOK.Text = "**OK";
			this.toolTip1.SetToolTip( this.btnOK, "**Edit/Add the new rate" );
			this.btnOK.Click += new System.EventHandler( this.btnOK_Click );
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) );
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point( 240, 192 );
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "**Cancel";
			this.toolTip1.SetToolTip( this.btnCancel, "**Cancel current operation" );
			this.btnCancel.Click += new System.EventHandler( this.btnCancel_Click );
			// 
			// btnHelp
			// 
			this.btnHelp.Anchor = ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) );
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point( 16, 192 );
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.TabIndex = 5;
			this.btnHelp.Text = "**Help";
			this.toolTip1.SetToolTip( this.btnHelp, "**Help" );
			this.btnHelp.Click += new System.EventHandler( this.btnHelp_Click );
			// 
			// lblDateTime
			// 
			this.lblDateTime.Location = new System.Drawing.Point( 16, 24 );
			this.lblDateTime.Name = "lblDateTime";
			this.lblDateTime.Size = new System.Drawing.Size( 200, 23 );
			this.lblDateTime.TabIndex = 0;
			this.lblDateTime.Text = "**Date Time";
			this.lblDateTime.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// datetimeRate
			// 
			this.datetimeRate.CustomFormat = "";
			this.datetimeRate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.datetimeRate.Location = new System.Drawing.Point( 16, 48 );
			this.datetimeRate.Name = "datetimeRate";
			this.datetimeRate.TabIndex = 1;
			this.datetimeRate.Value = new System.DateTime( 2005, 2, 8, 0, 0, 0, 0 );
			// 
			// lblRate
			// 
			this.lblRate.Location = new System.Drawing.Point( 16, 96 );
			this.lblRate.Name = "lblRate";
			this.lblRate.Size = new System.Drawing.Size( 200, 23 );
			this.lblRate.TabIndex = 2;
			this.lblRate.Text = "**Rate";
			this.lblRate.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtRate
			// 
			this.txtRate.Location = new System.Drawing.Point( 16, 120 );
			this.txtRate.Name = "txtRate";
			this.txtRate.Size = new System.Drawing.Size( 200, 20 );
			this.txtRate.TabIndex = 3;
			this.txtRate.Text = "";
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point( 16, 168 );
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size( 296, 8 );
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			// 
			// FormEditRateHistory
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
			this.ClientSize = new System.Drawing.Size( 330, 232 );
			this.Controls.Add( this.groupBox1 );
			this.Controls.Add( this.txtRate );
			this.Controls.Add( this.lblRate );
			this.Controls.Add( this.datetimeRate );
			this.Controls.Add( this.lblDateTime );
			this.Controls.Add( this.btnHelp );
			this.Controls.Add( this.btnCancel );
			this.Controls.Add( this.btnOK );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size( 336, 264 );
			this.Name = "FormEditRateHistory";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "**FormEditRateHistory";
			this.Load += new System.EventHandler( this.FormEditRateHistory_Load );
			this.ResumeLayout( false );
		}
		#endregion

		private void LoadLanguageStrings()
		{
			try
			{
				this.SuspendLayout();

				this.lblDateTime.Text = WtLanguageStrings.FORM_RATEHISTORY_DATETIME;
				this.lblRate.Text = WtLanguageStrings.FORM_RATEHISTORY_RATE;

				this.btnHelp.Text = WtLanguageStrings.BTNHELP;
				this.btnOK.Text = WtLanguageStrings.BUTTON_OK;
				this.btnCancel.Text = WtLanguageStrings.BUTTON_CANCEL0;

				if(NewRecord)
				{
					this.Text = WtLanguageStrings.FORM_RATEHISTORY_TITLE_NEW;
				}
				else
				{
					this.Text = WtLanguageStrings.FORM_RATEHISTORY_TITLE_EDIT;
				}

				this.ResumeLayout();
			}
			catch( Exception ex )
			{
				PelmeviaMisc.HandleException( ex, false );		
			}
		}

		/// <summary>
		/// Maps Escape, F1 and Return to Cancel, Help and OK; Return presses OK even while typing
		/// in txtRate, and all other keys go to the base handling.
		/// </summary>
		protected override bool ProcessDialogKey( Keys keyData )
		{
			bool bReturn = false;

			if ( m_bProcessKeys )
			{
				if ( keyData == Keys.Escape )
				{
					this.btnCancel.PerformClick();
	        
					bReturn = true;
				}
				else
				{
					if ( keyData == Keys.F1 )
					{
						this.btnHelp.PerformClick();
	        
						bReturn = true;
					}
					else
					{
						if ( keyData == Keys.Return )
						{
							this.btnOK.PerformClick();
	        
							bReturn = true;
						}
					}
				}
			}

			if ( !bReturn )
			{
				m_bProcessKeys = false;
				bReturn = base.ProcessDialogKey( keyData );
				m_bProcessKeys = true;
			}

			return bReturn;
		}

		private void CenterForm()
		{
			try
			{
				// Assumes the caller is a FormEmployees whose own CallerForm is set; otherwise the
				// cast or the null access throws, the handler reports it, and the form keeps its
				// default position. Example: outer form at (100,50) sized 800x600 and this form
				// 336x264 gives X = 100+400-168 = 332 and Y = 50+300-132 = 218.
				FormEmployees fEmployees = (FormEmployees) this.CallerForm;
				System.Windows.Forms.Form fAdmin = fEmployees.CallerForm;
				this.Location = new Point( fAdmin.Location.X + fAdmin.Width / 2 - this.Width / 2, fAdmin.Location.Y + fAdmin.Height / 2 - this.Height / 2 );
			}
			catch( Exception ex )
			{
				PelmeviaMisc.HandleException( ex, false );		
			}
		}

		private void InitFieldsLayout()
		{
			try
			{
				datetimeRate.Format = DateTimePickerFormat.Custom;
				// Shows only the date part; any time in the record's value is still kept in
				// datetimeRate.Value.
				datetimeRate.CustomFormat = System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern;
			}
			catch( Exception ex )
			{
				PelmeviaMisc.HandleException( ex, false );		
			}
		}

		private void FormEditRateHistory_Load(object sender, EventArgs e)
		{
			try
			{
                LoadLanguageStrings();
                InitFieldsLayout();
                CenterForm();

                CopyRecordToFields();
			}
			catch( Exception ex )
			{
				PelmeviaMisc.HandleException( ex, false );
			}
		}

		private bool CopyRecordToFields()
		{
			bool bReturn = false;

			try
			{
				datetimeRate.Value = RateHistoryRecord.RateEffectiveDate;
				this.txtRate.Text = FormCommon.getStrFloat2( RateHistoryRecord.Rate );

				bReturn = true;
			}
			catch( Exception ex )
			{
				PelmeviaMisc.HandleException( ex, false );
			}

			return bReturn;
		}

		private bool CopyFieldsToRecord()
		{
			bool bReturn = false;

			try 
			{
				RateHistoryRecord.RateEffectiveDate = datetimeRate.Value;
				// Parsed with the current culture, so "12,50" reads as 12.5 where comma is the
				// decimal separator; empty or non-numeric text throws, the handler reports it and
				// false is returned. The date has already been written by then, so the record
				// keeps the new date with its old rate.
				RateHistoryRecord.Rate = Convert.ToDecimal( this.txtRate.Text, CultureInfo.CurrentCulture );

				bReturn = true;
			}
			catch( Exception ex )
			{
				PelmeviaMisc.HandleException( ex, false );
			}

			return bReturn;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			try
			{
				Success = CopyFieldsToRecord();
                // Runs whether or not the copy succeeded; callers tell the two cases apart only
                // through Success.
                Close();
			}
			catch( Exception ex )
			{
				PelmeviaMisc.HandleException( ex, false );		
			}

		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();	
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
			try
			{
				PelmeviaHelp.ShowHelpTopic( HelpTopicID );
			}
			catch( Exception ex )
			{
				PelmeviaMisc.HandleException( ex, false );
			}
		}


	}
}
