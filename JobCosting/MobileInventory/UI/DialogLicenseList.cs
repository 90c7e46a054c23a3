/*
 * Lists each distinct license key in a read-only dialog and reports which mobile platforms the
 * registry marks as enabled. On load it localizes captions and calls PopulateLicenseListBox. That
 * method starts with PelmeviaMembers.LicenseKey, then reads the Options values License1, License2
 * and so on, normalizing each key and adding one formatted line per new key. The three platform
 * labels start with the not-installed text and switch when the matching WtRegistry setting is YES.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using PelviRix;
using static Pelmevia.Utility.PelmeviaMisc;
using Pelmevia.Utility;

namespace Pelmevia.MobileInventory.UI
{
	public class DialogLicenseList : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button OK;
		private System.Windows.Forms.ListBox LicenseList;
		private System.Windows.Forms.GroupBox WtSeparator;
		private System.Windows.Forms.Label lblPPC;
		private System.Windows.Forms.Label lblPalm;
		private System.Windows.Forms.Label lblWDT2200;
		private System.ComponentModel.Container components = null;

		public DialogLicenseList()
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
			this.OK = new System.Windows.Forms.Button();
			this.LicenseList = new System.Windows.Forms.ListBox();
			this.WtSeparator = new System.Windows.Forms.GroupBox();
			this.lblPPC = new System.Windows.Forms.Label();
			this.lblPalm = new System.Windows.Forms.Label();
			this.lblWDT2200 = new System.Windows.Forms.Label();
			this.SuspendLayout();

			this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OK.Location = new System.Drawing.Point(220, 304);
			this.OK.Name = "OK";
			this.OK.TabIndex = 0;
			this.OK.Text = "** OK";
			this.OK.Click += new System.EventHandler(this.OK_Click);

			this.LicenseList.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LicenseList.ItemHeight = 14;
			this.LicenseList.Location = new System.Drawing.Point(8, 16);
			this.LicenseList.Name = "LicenseList";
			this.LicenseList.Size = new System.Drawing.Size(528, 186);
			this.LicenseList.TabIndex = 1;
			this.LicenseList.SelectedIndexChanged += new System.EventHandler(this.LicenseList_SelectedIndexChanged);

			this.WtSeparator.Location = new System.Drawing.Point(8, 288);
			this.WtSeparator.Name = "WtSeparator";
			this.WtSeparator.Size = new System.Drawing.Size(528, 3);
			this.WtSeparator.TabIndex = 56;
			this.WtSeparator.TabStop = false;

			this.lblPPC.Location = new System.Drawing.Point(20, 212);
			this.lblPPC.Name = "lblPPC";
			this.lblPPC.Size = new System.Drawing.Size(500, 16);
			this.lblPPC.TabIndex = 57;
			this.lblPPC.Text = "label1";

			this.lblPalm.Location = new System.Drawing.Point(20, 232);
			this.lblPalm.Name = "lblPalm";
			this.lblPalm.Size = new System.Drawing.Size(500, 20);
			this.lblPalm.TabIndex = 58;
			this.lblPalm.Text = "label1";

			this.lblWDT2200.Location = new System.Drawing.Point(20, 256);
			this.lblWDT2200.Name = "lblWDT2200";
			this.lblWDT2200.Size = new System.Drawing.Size(500, 20);
			this.lblWDT2200.TabIndex = 59;
			this.lblWDT2200.Text = "label2";

			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(542, 341);
			this.Controls.Add(this.lblPalm);
			this.Controls.Add(this.lblPPC);
			this.Controls.Add(this.WtSeparator);
			this.Controls.Add(this.LicenseList);
			this.Controls.Add(this.OK);
			this.Controls.Add(this.lblWDT2200);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DialogLicenseList";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "** DialogLicenseList";
			this.Load += new System.EventHandler(this.DialogLicenseList_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void DialogLicenseList_Load(object sender, System.EventArgs e)
		{
			///////////////////////////////////////
			// Setup languages specific strings
			///////////////////////////////////////
			OK.Text = WtLanguageStrings.DIALOG_OK;
			this.Text = WtLanguageStrings.DIALOG_ABOUT_LICENSE_TITLE;

			lblPPC.Text = WtLanguageStrings.LICENSE_MSG_PPC_Installed_Not;
			lblPalm.Text = WtLanguageStrings.LICENSE_MSG_PALM_Installed_Not;
			lblWDT2200.Text = WtLanguageStrings.LICENSE_MSG_WDT2200_Installed_Not;

			PopulateLicenseListBox();
		}
		private void PopulateLicenseListBox()
		{
			int i = 0;
			Hashtable htCheck = new Hashtable();

			lblPPC.Text = WtLanguageStrings.LICENSE_MSG_PPC_Installed_Not;
			lblPalm.Text = WtLanguageStrings.LICENSE_MSG_PALM_Installed_Not;
			lblWDT2200.Text = WtLanguageStrings.LICENSE_MSG_WDT2200_Installed_Not;

			// The loop stops at the first empty value. An empty current key ends it before any
			// registry value is read, and a missing License2 hides License3 and later.
			while (true)
			{
				string sKey = "";
				if (i == 0)
					sKey = PelmeviaMembers.LicenseKey;
				else
					sKey = PelmeviaRegistry.GetRegistryValueAsString("Options", "License" + i, "");

				if (sKey.Length > 0)
				{
					sKey = sKey.Replace("-", "");
					sKey = sKey.Replace(" ", "");
					sKey = sKey.Trim();
					// Keys are compared after normalization, so "ABCD-1234" and "ABCD1234" are
					// listed once.
					if (!htCheck.ContainsKey(sKey))
					{
						htCheck.Add(sKey, sKey);

						int iType;
						int iCount, iMCount;
						string sMsg = "";
						iType = WtBcKey.GetKeyNumber(sKey);
						// Only key type 20 yields a PC count from GetPCLicenseNo; every type shows
						// a mobile count of 0.
						switch (iType)
						{
							case 20:
								iCount = WtBcKey.GetPCLicenseNo(sKey);
								iMCount = 0;
								break;
							default:
								iCount = 0;
								iMCount = 0;
								break;
						}

						// Re-inserts dashes in groups of 4-5-5-5, because each insert index counts
						// the dashes already added: a 19-character key becomes
						// "AAAA-BBBBB-CCCCC-DDDDD".
						if (sKey.Length == 19)
						{
							sKey = sKey.Insert(4, "-");
							sKey = sKey.Insert(10, "-");
							sKey = sKey.Insert(16, "-");
						}

						sKey = sKey.Replace(@"\t", "");
						sMsg = sMsg.Trim().PadRight(15, ' ').Substring(0, 15);

						// Padding the counts to widths 4 and 3 in the fixed-width font keeps the
						// columns aligned, and the tab before the key expands because UseTabStops
						// is set.
						LicenseList.Items.Add(iCount.ToString().PadLeft(4, ' ') + " " + WtLanguageStrings.LICENSE_MSG_PC + "," + 
							iMCount.ToString().PadLeft(3, ' ') + " " + WtLanguageStrings.LICENSE_MSG_MOBILE + ": \t" + sKey);
					}
				}
				else if (sKey.Length == 0)
					break;

				i++;
			}

			// The compare ignores case, so "Yes" or "yes" also count as enabled.
			if (WtRegistry.PalmEnabled.ToUpper() == "YES")
				lblPalm.Text = WtLanguageStrings.LICENSE_MSG_PALM_Installed;

			if (WtRegistry.WDTEnabled.ToUpper() == "YES")
				lblWDT2200.Text = WtLanguageStrings.LICENSE_MSG_WDT2200_Installed;

			if (WtRegistry.PocketPCEnabled.ToUpper() == "YES")
				lblPPC.Text = WtLanguageStrings.LICENSE_MSG_PPC_Installed;

			LicenseList.UseTabStops = true;

		}

		private void OK_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void LicenseList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}
	}
}
