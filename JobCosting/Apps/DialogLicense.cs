/*
 * Shows a license-key entry dialog. On load it localizes captions, then, depending on
 * WtBcKey.WtDemoMode, shows either registration instructions with a clickable link and the current
 * key, or the registered-user text. OK classifies both the stored PelmeviaMembers.LicenseKey and
 * the typed key with WtBcKey.GetKeyNumber. It saves the typed key, stripped of dashes and spaces,
 * only when that pair of key types is allowed. Every outcome goes through DisplayKeyMessage, which
 * either closes the dialog with OK or returns focus to the key box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using PelviRix;
using Pelmevia.Utility;

namespace Pelmevia.Apps
{
	public class DialogLicense : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox WtSeparator;
		private System.Windows.Forms.Button WtCancelButton;
		private System.Windows.Forms.Button WtOKButton;
		private System.Windows.Forms.Button WtHelpButton;
		private System.Windows.Forms.Label KeyLabel;
		private System.Windows.Forms.TextBox KeyEdit;
		private System.Windows.Forms.ToolTip TheToolTip;
		private System.Windows.Forms.Label labelInstructions;
		private System.Windows.Forms.LinkLabel labelLink;
		private System.Windows.Forms.TextBox lbSerialNumber;
		private System.ComponentModel.IContainer components;

		private bool m_bExpire;
		public DialogLicense()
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
				if(components != null)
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
			this.WtSeparator = new System.Windows.Forms.GroupBox();
			this.WtCancelButton = new System.Windows.Forms.Button();
			this.WtOKButton = new System.Windows.Forms.Button();
			this.WtHelpButton = new System.Windows.Forms.Button();
			this.KeyLabel = new System.Windows.Forms.Label();
			this.KeyEdit = new System.Windows.Forms.TextBox();
			this.TheToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.labelInstructions = new System.Windows.Forms.Label();
			this.labelLink = new System.Windows.Forms.LinkLabel();
			this.lbSerialNumber = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// WtSeparator
			// 
			this.WtSeparator.Location = new System.Drawing.Point(8, 168);
			this.WtSeparator.Name = "WtSeparator";
			this.WtSeparator.Size = new System.Drawing.Size(288, 3);
			this.WtSeparator.TabIndex = 19;
			this.WtSeparator.TabStop = false;
			// 
			// WtCancelButton
			// 
			this.WtCancelButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.WtCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.WtCancelButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.WtCancelButton.Location = new System.Drawing.Point(224, 184);
			this.WtCancelButton.Name = "WtCancelButton";
			this.WtCancelButton.TabIndex = 17;
			this.WtCancelButton.Text = "** &Cancel";
			// 
			// WtOKButton
			// 
			this.WtOKButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.WtOKButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.WtOKButton.Location = new System.Drawing.Point(136, 184);
			this.WtOKButton.Name = "WtOKButton";
			this.WtOKButton.TabIndex = 16;
			this.WtOKButton.Text = "** &OK";
			this.WtOKButton.Click += new System.EventHandler(this.WtOKButton_Click);
			// 
			// WtHelpButton
			// 
			this.WtHelpButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.WtHelpButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.WtHelpButton.Location = new System.Drawing.Point(8, 184);
			this.WtHelpButton.Name = "WtHelpButton";
			this.WtHelpButton.TabIndex = 18;
			this.WtHelpButton.Text = "** &Help";
			this.WtHelpButton.Click += new System.EventHandler(this.WtHelpButton_Click);
			// 
			// KeyLabel
			// 
			this.KeyLabel.Location = new System.Drawing.Point(16, 128);
			this.KeyLabel.Name = "KeyLabel";
			this.KeyLabel.TabIndex = 20;
			this.KeyLabel.Text = "** &Serial Number:";
			// 
			// KeyEdit
			// 
			this.KeyEdit.Location = new System.Drawing.Point(120, 128);
			this.KeyEdit.Name = "KeyEdit";
			this.KeyEdit.Size = new System.Drawing.Size(176, 20);
			this.KeyEdit.TabIndex = 21;
			this.KeyEdit.Text = "";
			// 
			// labelInstructions
			// 
			this.labelInstructions.Location = new System.Drawing.Point(16, 8);
			this.labelInstructions.Name = "labelInstructions";
			this.labelInstructions.Size = new System.Drawing.Size(288, 56);
			this.labelInstructions.TabIndex = 22;
			this.labelInstructions.Text = "** Instructions";
			// 
			// labelLink
			// 
			this.labelLink.Location = new System.Drawing.Point(16, 72);
			this.labelLink.Name = "labelLink";
			this.labelLink.Size = new System.Drawing.Size(288, 16);
			this.labelLink.TabIndex = 23;
			this.labelLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.labelLink_LinkClicked);
			// 
			// lbSerialNumber
			// 
			this.lbSerialNumber.BackColor = System.Drawing.SystemColors.Control;
			this.lbSerialNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lbSerialNumber.Location = new System.Drawing.Point(16, 96);
			this.lbSerialNumber.Name = "lbSerialNumber";
			this.lbSerialNumber.ReadOnly = true;
			this.lbSerialNumber.Size = new System.Drawing.Size(288, 13);
			this.lbSerialNumber.TabIndex = 24;
			this.lbSerialNumber.TabStop = false;
			this.lbSerialNumber.Text = "";
			// 
			// DialogLicense
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(314, 215);
			this.Controls.Add(this.lbSerialNumber);
			this.Controls.Add(this.labelInstructions);
			this.Controls.Add(this.labelLink);
			this.Controls.Add(this.KeyEdit);
			this.Controls.Add(this.KeyLabel);
			this.Controls.Add(this.WtSeparator);
			this.Controls.Add(this.WtCancelButton);
			this.Controls.Add(this.WtOKButton);
			this.Controls.Add(this.WtHelpButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DialogLicense";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "** DialogLicense";
			this.Load += new System.EventHandler(this.DialogLicense_Load);
			this.ResumeLayout(false);

		}
		#endregion
		public bool Expire
		{
			get
			{
				return this.m_bExpire;
			}
			set
			{
				this.m_bExpire = value;
			}
		}
		private void SetupForm()
		{
			string sLabel;

			this.Icon = PelmeviaMembers.AppIcon;
			this.Text = WtLanguageStrings.DIALOG_LICENSE_TITLE;
			this.WtCancelButton.Text = WtLanguageStrings.DIALOG_CANCEL;
			this.WtHelpButton.Text = WtLanguageStrings.DIALOG_HELP;
			this.WtOKButton.Text = WtLanguageStrings.DIALOG_OK;

			sLabel = WtLanguageStrings.DIALOG_LICENSE_KEY_LABEL;
			// Removes the '&' mnemonic marker so the text can be reused as plain text in
			// lbSerialNumber below, which also leaves KeyLabel without an Alt access key.
			sLabel = sLabel.Replace("&", "");

			this.KeyLabel.Text = sLabel;
			this.TheToolTip.SetToolTip(this.KeyEdit, WtLanguageStrings.DIALOG_LICENSE_KEY_TOOLTIP);

			// In demo mode KeyLabel gets a different string, after the stripped label has been
			// used as the prefix of the current-key line.
			if (WtBcKey.WtDemoMode)
			{
				this.labelLink.Visible = true;
				this.labelInstructions.Text = WtLanguageStrings.LICENSE_INSTRUCTIONS;
				this.labelLink.Text = WtLanguageStrings.LICENSE_REGISTER_LINK;
				// One link spans the whole text and carries that same text as LinkData, which
				// labelLink_LinkClicked opens.
				this.labelLink.Links.Add(0, labelLink.Text.Length, WtLanguageStrings.LICENSE_REGISTER_LINK);
				this.KeyEdit.Text = "";
				this.lbSerialNumber.Text = sLabel + " " + PelmeviaMembers.LicenseKey;
				this.KeyLabel.Text = WtLanguageStrings.LICENSE_KEY_LABEL;
			}
			else
			{
				this.labelLink.Visible = false;
				this.labelInstructions.Text = WtLanguageStrings.LICENSE_REGISTERED_INSTRUCTIONS;
			}
			// Puts the caret in the key box when the form appears.
			this.ActiveControl = this.KeyEdit;
		}

		private void DialogLicense_Load(object sender, System.EventArgs e)
		{
			this.SetupForm();
		}

		private void WtHelpButton_Click(object sender, System.EventArgs e)
		{
			PelmeviaHelp.ShowHelpTopic((int)WTHELP_TOPICS.LICENSE_KEY);
		}
		protected override bool ProcessDialogKey(Keys keyData)
		{
			bool bRet = false;

			// keyData is passed by ref, so the helper can replace the key before the Escape and F1
			// tests below.
			UIHelpers.TabOrEnter(this.Controls, ref keyData);

			if (keyData == Keys.Escape)
			{
				this.DialogResult = DialogResult.Cancel;
				this.Close();
				bRet = true;
			}
			else if (keyData == Keys.F1)
			{
				bRet = true;
				WtHelpButton_Click(null, null);
			}

			if (!bRet)
				bRet = base.ProcessDialogKey(keyData);

			return bRet;
		}

		private void WtOKButton_Click(object sender, System.EventArgs e)
		{
			int iType = WtBcKey.GetKeyNumber(this.KeyEdit.Text);
			string sKeyCheck = PelmeviaMembers.LicenseKey;
			// Dashes and spaces are removed so the stored key is classified in the same form in
			// which a new key is saved below.
			sKeyCheck = sKeyCheck.Replace("-", "");
			sKeyCheck = sKeyCheck.Replace(" ", "");

			// A stored key of any type other than PC_KEY or NVD_KEY gets the bad-key message,
			// which leaves the dialog open for another try. With a stored PC_KEY, an entered
			// PC_KEY or NVD_KEY is accepted; with a stored NVD_KEY, only NVD_KEY is. Rejections
			// inside this branch still close the dialog with OK.
			if (WtBcKey.GetKeyNumber(sKeyCheck) == (int)WtBcKey.KEY_TYPE.PC_KEY ||
				WtBcKey.GetKeyNumber(sKeyCheck) == (int)WtBcKey.KEY_TYPE.NVD_KEY)
			{
				bool bKeyOK = false;
				if (WtBcKey.GetKeyNumber(sKeyCheck) == (int)WtBcKey.KEY_TYPE.PC_KEY)
				{
					if (iType == (int)WtBcKey.KEY_TYPE.PC_KEY || iType == (int)WtBcKey.KEY_TYPE.NVD_KEY)
						bKeyOK = true;
					else
						DisplayKeyMessage(WtLanguageStrings.LICENSE_REGISTRATION_NEST_NOT_ALLOWED, WtLanguageStrings.DIALOG_LICENSE_TITLE, true);
				}
				else if (WtBcKey.GetKeyNumber(sKeyCheck) == (int)WtBcKey.KEY_TYPE.NVD_KEY)
				{
					if (iType == (int)WtBcKey.KEY_TYPE.PC_KEY)
						DisplayKeyMessage(WtLanguageStrings.LICENSE_REGISTRATION_DISABLE_NOT_ALLOWED, WtLanguageStrings.DIALOG_LICENSE_TITLE, true);
					else if (iType == (int)WtBcKey.KEY_TYPE.NVD_KEY)
						bKeyOK = true;
					else
						DisplayKeyMessage(WtLanguageStrings.LICENSE_REGISTRATION_NEST_NOT_ALLOWED, WtLanguageStrings.DIALOG_LICENSE_TITLE, true);
				}

				if (bKeyOK)
				{
					string sKey = this.KeyEdit.Text.Replace("-", "");
					sKey = sKey.Replace(" ", "");

					PelmeviaMembers.LicenseKey = sKey;

					DisplayKeyMessage(WtLanguageStrings.DIALOG_LICENSE_GOOD_KEY, WtLanguageStrings.DIALOG_LICENSE_TITLE, true);
				}
			}
			else
			{
				DisplayKeyMessage(WtLanguageStrings.DIALOG_LICENSE_BAD_KEY, WtLanguageStrings.DIALOG_LICENSE_TITLE, false);
			}
		}
		private void DisplayKeyMessage(string sMessage, string sTitle, bool bDone)
		{
			MessageBoxIcon icon;
			// bDone selects both the icon and whether the dialog closes with OK or stays open with
			// focus back on the key box.
			if (bDone)
				icon = MessageBoxIcon.Asterisk;
			else
				icon = MessageBoxIcon.Hand;

			MessageBox.Show(sMessage, sTitle, MessageBoxButtons.OK, icon);
			if (bDone)
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			else
			{
				this.KeyEdit.Focus();
			}
		}

		private void labelLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			labelLink.Links[labelLink.Links.IndexOf(e.Link)].Visited = true;
			// Navigate to a URL.
			try
			{
				string sLink = e.Link.LinkData.ToString();

				// LinkData that lacks "http" anywhere, compared case-insensitively, gets a web
				// scheme prefixed before the shell opens it, and any failure to start is ignored.
				if (sLink.ToLower().IndexOf("http") < 0)
					sLink = "http://" + sLink;

				System.Diagnostics.Process.Start(sLink);
			}
			catch (System.Exception)
			{
			}
		}
	}
}
