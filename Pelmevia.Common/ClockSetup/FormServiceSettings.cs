/*
 * Reads the time server's name and port from the current user's registry into two text boxes when
 * the dialog loads. Search runs the service locator and reads the same registry values again. OK
 * stores the values through SaveSettings and closes with DialogResult OK only when they are valid;
 * otherwise it shows a warning and the dialog stays open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Pelmevia.Utility;
using PelviRix;

namespace ClockSetup
{
	/// <summary>
	/// Edits where the time server is found: the current user's Options "Time Server Name" and
	/// "Time Server Port" under the program's registry key. Search looks for the server on the
	/// network (PelmeviaServiceLocator) and shows what it found; OK stores the values.
	/// </summary>
	public class FormServiceSettings : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblServer;
		private System.Windows.Forms.TextBox txtServer;
		private System.Windows.Forms.Label lblPort;
		private System.Windows.Forms.TextBox txtPort;
		private System.Windows.Forms.Button btnSearch;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;

		public FormServiceSettings()
		{
			InitializeComponent();
		}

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
		private void InitializeComponent()
		{
			this.lblServer = new System.Windows.Forms.Label();
			this.txtServer = new System.Windows.Forms.TextBox();
			this.lblPort = new System.Windows.Forms.Label();
			this.txtPort = new System.Windows.Forms.TextBox();
			this.btnSearch = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblServer
			// 
			this.lblServer.Location = new System.Drawing.Point(12, 18);
			this.lblServer.Size = new System.Drawing.Size(110, 16);
			this.lblServer.TabIndex = 0;
			this.lblServer.Text = "Time server &name:";
			// 
			// txtServer
			// 
			this.txtServer.Location = new System.Drawing.Point(124, 15);
			this.txtServer.Size = new System.Drawing.Size(176, 20);
			this.txtServer.TabIndex = 1;
			// 
			// lblPort
			// 
			this.lblPort.Location = new System.Drawing.Point(12, 50);
			this.lblPort.Size = new System.Drawing.Size(110, 16);
			this.lblPort.TabIndex = 2;
			this.lblPort.Text = "Time server &port:";
			// 
			// txtPort
			// 
			this.txtPort.Location = new System.Drawing.Point(124, 47);
			this.txtPort.MaxLength = 5;
			this.txtPort.Size = new System.Drawing.Size(64, 20);
			this.txtPort.TabIndex = 3;
			// 
			// btnSearch
			// 
			this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSearch.Location = new System.Drawing.Point(12, 86);
			this.btnSearch.TabIndex = 4;
			this.btnSearch.Text = "&Search";
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// btnOK
			// 
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOK.Location = new System.Drawing.Point(144, 86);
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(225, 86);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Cancel";
			// 
			// FormServiceSettings
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(312, 121);
			this.Controls.Add(this.lblServer);
			this.Controls.Add(this.txtServer);
			this.Controls.Add(this.lblPort);
			this.Controls.Add(this.txtPort);
			this.Controls.Add(this.btnSearch);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormServiceSettings";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Time Server";
			this.Load += new System.EventHandler(this.FormServiceSettings_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void FormServiceSettings_Load(object sender, System.EventArgs e)
		{
			if (PelmeviaMembers.AppIcon != null)
				this.Icon = PelmeviaMembers.AppIcon;
			// Replaces the caption and button texts set at design time with language strings; the
			// Search button and the labels keep their design-time texts.
			this.Text = WtLanguageStrings.CAPTION_SERVICE_CONNECTION;
			this.btnOK.Text = WtLanguageStrings.BUTTON_OK;
			this.btnCancel.Text = WtLanguageStrings.BUTTON_CANCEL;
			ReadSettings();
		}

		private void ReadSettings()
		{
			txtServer.Text = PelmeviaRegistry.GetCurrentUserRegistryValueAsString("Options", "Time Server Name", "");
			int nPort = PelmeviaRegistry.GetCurrentUserRegistryValueAsInt("Options", "Time Server Port", 0);
			// A port that is missing or 0 shows as an empty box rather than "0".
			txtPort.Text = nPort > 0 ? nPort.ToString() : "";
		}

		/// <summary>
		/// Stores the server name and port; false (and nothing stored) when the name is empty or
		/// the port is not a number from 1 to 65535.
		/// </summary>
		public bool SaveSettings(string sServer, string sPort)
		{
			int nPort;
			// For example, "  srv " with "8080" stores "srv" and 8080. An empty name, or a port of
			// "0", "70000" or "abc", returns false before anything is written.
			if (sServer == null || sServer.Trim().Length == 0 || !int.TryParse(sPort, out nPort) || nPort < 1 || nPort > 65535)
				return false;
			PelmeviaRegistry.SetCurrentUserRegistryValue("Options", "Time Server Name", sServer.Trim());
			PelmeviaRegistry.SetCurrentUserRegistryValue("Options", "Time Server Port", nPort);
			return true;
		}

		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				// ReadSettings then shows whatever the registry holds after the search. An
				// exception is only logged, and the text boxes keep their contents.
				PelmeviaServiceLocator.AutoPollingService(PelmeviaServiceLocator.ServiceType.WaspTime, "Time");
				ReadSettings();
			}
			catch (Exception ex)
			{
				PelmeviaLogger.Log(WtLogLevel.Error, "Service search: " + ex.Message);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if (SaveSettings(txtServer.Text, txtPort.Text))
			{
				// Setting DialogResult before Close lets the caller of ShowDialog see OK.
				this.DialogResult = DialogResult.OK;
				Close();
			}
			else
			{
				MessageBox.Show("Enter the time server's name and a port from 1 to 65535.", this.Text,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
	}
}
